// Stand-in of DevExpress.XtraEditors.Repository (not the real library): each editor's Properties object, and the
// stand-alone items a list's columns name. An item that belongs to a control forwards the settings the dialogs make to
// the Windows Forms control; a stand-alone item (created with no control) only stores them. BeginInit/EndInit do
// nothing.
using System.Collections.Generic;
using System.Collections.ObjectModel;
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

        /// <summary>Stored only, except where a control says it reads it (RadioGroup).</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>Stored only.</summary>
        public bool AutoHeight { get; set; } = true;
        public string Name { get; set; }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(IEnumerable<RepositoryItem> items) { foreach (var i in items) Add(i); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox owner;
        private bool readOnly, textLocked;

        public RepositoryItemTextEdit() { }
        public RepositoryItemTextEdit(TextBox owner) { this.owner = owner; }

        public bool ReadOnly { get => readOnly; set { readOnly = value; Apply(); } }
        /// <summary>Stored only: the dialogs check the typed text themselves when the box is left.</summary>
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        /// <summary>Stored only: an empty box shows nothing.</summary>
        public string NullText { get; set; }
        /// <summary>Stored only.</summary>
        public DefaultBoolean AllowNullInput { get; set; }

        /// <summary>The box takes no typing while ReadOnly or while a subclass locks its text.</summary>
        internal bool TextLocked { set { textLocked = value; Apply(); } }

        private void Apply() { if (owner != null) owner.ReadOnly = readOnly || textLocked; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit(TextBox owner, EditorButtonCollection buttons) : base(owner) { Buttons = buttons; }
        public EditorButtonCollection Buttons { get; }

        /// <summary>Anything but Standard stops typing in the box; its buttons still work.</summary>
        public TextEditStyles TextEditStyle
        {
            get => textEditStyle;
            set { textEditStyle = value; TextLocked = value != TextEditStyles.Standard; }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox owner;
        private string caption;

        public RepositoryItemCheckEdit() { }
        public RepositoryItemCheckEdit(CheckBox owner) { this.owner = owner; }

        public string Caption
        {
            get => owner != null ? owner.Text : caption;
            set { caption = value; if (owner != null) owner.Text = value; }
        }
        /// <summary>Stored only.</summary>
        public bool AutoWidth { get; set; }
        /// <summary>Stored only.</summary>
        public bool FullFocusRect { get; set; }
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

    /// <summary>BorderStyle NoBorder takes the group's frame away; Appearance.BackColor is applied when the group is
    /// created, if Appearance.Options.UseBackColor is set.</summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly Panel owner;
        private BorderStyles borderStyle;

        public RepositoryItemRadioGroup(Panel owner, RadioGroupItemCollection items)
        {
            this.owner = owner;
            Items = items;
        }
        public RadioGroupItemCollection Items { get; }

        public BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                owner.BorderStyle = value == BorderStyles.NoBorder
                    ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }
}
