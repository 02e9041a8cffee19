// Stand-in of DevExpress.XtraEditors TextEdit, ButtonEdit and MemoEdit (not the real library): a TextBox, a TextBox
// holding a small "..." button per EditorButton, and a multi-line TextBox, with only the members the dialogs use. Masks
// are stored, not enforced.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>EditValue is the text; EditValueChanged fires with every change of it, from code or from the user, as
    /// DevExpress does.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = CreateProperties();
            TextChanged += (s, e) => EditValueChanged?.Invoke(this, e);
        }

        public RepositoryItemTextEdit Properties { get; }

        public event EventHandler EditValueChanged;

        /// <summary>Null means the empty text.</summary>
        public object EditValue { get => Text; set => Text = value == null ? "" : value.ToString(); }

        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit(this);
    }

    public class ButtonEdit : TextEdit
    {
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;

        protected override RepositoryItemTextEdit CreateProperties()
        {
            var buttons = new EditorButtonCollection();
            buttons.Added += AddButton;
            return new RepositoryItemButtonEdit(this, buttons);
        }

        private void AddButton(EditorButton editorButton)
        {
            var button = new Button { Text = "...", Dock = DockStyle.Right, Width = 20, TabStop = false, Cursor = Cursors.Default };
            button.Click += (s, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(editorButton));
            Controls.Add(button);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx, Numeric }

    public enum AutoCompleteType { Default, Strong }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
    }
}
