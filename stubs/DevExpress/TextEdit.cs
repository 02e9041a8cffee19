// Stand-in of DevExpress.XtraEditors TextEdit and ButtonEdit (not the real library): a TextBox, and a TextBox holding a
// small "..." button per EditorButton, with only the members the dialogs use. Masks are stored, not enforced.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = CreateProperties(); }

        public RepositoryItemTextEdit Properties { get; }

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
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
    }
}
