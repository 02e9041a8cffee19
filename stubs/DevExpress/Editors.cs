// Stand-in of DevExpress.XtraEditors SimpleButton, GroupControl, CheckEdit, SpinEdit, TrackBarControl, LabelControl and
// ListBoxControl (not the real library): thin subclasses of Button, GroupBox, CheckBox, NumericUpDown, TrackBar, Label
// and ListBox, with only the members the dialogs use. As in DevExpress, the change events fire on changes made in code
// too (the Windows Forms bases already do so).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button { }

    /// <summary>Sizes itself to its text, as a DevExpress label does by default.</summary>
    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }

        public RepositoryItemCheckEdit Properties { get; }

        /// <summary>The check state as a bool; null reads as unchecked.</summary>
        public object EditValue { get => Checked; set => Checked = value != null && Convert.ToBoolean(value); }
    }

    /// <summary>Value and EditValue are decimal; a value past the limits is clamped, as DevExpress does. Typed text is
    /// taken before the value is read (Mono's NumericUpDown takes it late).</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties = new RepositoryItemSpinEdit(this);
            ValueChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }

        public RepositoryItemSpinEdit Properties { get; }

        public event EventHandler EditValueChanged;

        public new decimal Value { get { ValidateEditText(); return base.Value; } set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }

        public object EditValue { get => Value; set => Value = value == null ? 0m : Convert.ToDecimal(value); }
    }

    /// <summary>TrackBar already has BeginInit/EndInit and ValueChanged; EditValueChanged fires with it (Mono's TrackBar
    /// raises ValueChanged without calling OnValueChanged, hence the subscription).</summary>
    public class TrackBarControl : TrackBar
    {
        public TrackBarControl()
        {
            Properties = new RepositoryItemTrackBar(this);
            ValueChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }

        public RepositoryItemTrackBar Properties { get; }

        public event EventHandler EditValueChanged;

        /// <summary>Clamped to Minimum..Maximum instead of throwing.</summary>
        public new int Value { get => base.Value; set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }

        /// <summary>The position as an int; null means Minimum.</summary>
        public object EditValue { get => Value; set => Value = value == null ? Minimum : Convert.ToInt32(value); }
    }
}
