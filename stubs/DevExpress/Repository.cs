// Stand-in of DevExpress.XtraEditors.Repository (not the real library): each editor's Properties object. It forwards the
// settings the dialogs make to the Windows Forms control it belongs to; BeginInit/EndInit do nothing.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox owner;
        public RepositoryItemTextEdit(TextBox owner) { this.owner = owner; }

        public bool ReadOnly { get => owner.ReadOnly; set => owner.ReadOnly = value; }
        /// <summary>Stored only: the dialogs check the typed text themselves when the box is left.</summary>
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit(TextBox owner, EditorButtonCollection buttons) : base(owner) { Buttons = buttons; }
        public EditorButtonCollection Buttons { get; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox owner;
        public RepositoryItemCheckEdit(CheckBox owner) { this.owner = owner; }

        public string Caption { get => owner.Text; set => owner.Text = value; }
    }

    /// <summary>DevExpress semantics: MinValue and MaxValue both 0 means no limits.</summary>
    public class RepositoryItemSpinEdit : RepositoryItem
    {
        private readonly SpinEdit owner;
        private decimal min, max;
        public RepositoryItemSpinEdit(SpinEdit owner) { this.owner = owner; Apply(); }

        /// <summary>Stored only: NumericUpDown has its own spin buttons.</summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public decimal MinValue { get => min; set { min = value; Apply(); } }
        public decimal MaxValue { get => max; set { max = value; Apply(); } }

        private void Apply()
        {
            decimal lo = min, hi = max;
            if (lo == 0 && hi == 0) { lo = decimal.MinValue; hi = decimal.MaxValue; }
            if (hi < lo) hi = lo;
            if (lo > owner.Maximum) { owner.Maximum = hi; owner.Minimum = lo; }
            else { owner.Minimum = lo; owner.Maximum = hi; }
        }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private readonly TrackBar owner;
        public RepositoryItemTrackBar(TrackBar owner) { this.owner = owner; }

        public int Maximum { get => owner.Maximum; set => owner.Maximum = value; }
        public TickStyle TickStyle { get => owner.TickStyle; set => owner.TickStyle = value; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup(RadioGroupItemCollection items) { Items = items; }
        public RadioGroupItemCollection Items { get; }
    }
}
