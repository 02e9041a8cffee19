// Stand-in of DevExpress.XtraEditors ComboBoxEdit, its Items and its Properties (not the real library): a ComboBox
// whose value is EditValue, as in DevExpress. EditValue may hold anything, an item or not; SelectedIndex is the index
// of the item equal to it (-1 if none), and setting SelectedIndex or SelectedItem sets EditValue to that item (null
// for -1). The box shows the item equal to EditValue, else the item with the same text, else (Standard style only)
// the text itself. SelectedIndexChanged and EditValueChanged fire on changes made in code too.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ComboBox
    {
        private object editValue;
        private int lastIndex = -1;
        private bool showing;

        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this, new ComboBoxItemCollection(this));
        }

        public RepositoryItemComboBox Properties { get; }

        public event EventHandler EditValueChanged;

        public object EditValue { get => editValue; set => SetValue(value); }

        public new int SelectedIndex
        {
            get => Properties.Items.IndexOf(editValue);
            set => SetValue(value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null);
        }

        /// <summary>Null when EditValue is no item; setting a value that is no item sets EditValue to null.</summary>
        public new object SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : Properties.Items[i]; }
            set => SelectedIndex = Properties.Items.IndexOf(value);
        }

        /// <summary>SelectedIndexChanged fires when EditValue changes or when SelectedIndex differs from what it was at
        /// the previous set (items added since may have moved it).</summary>
        private void SetValue(object value)
        {
            bool changed = !Equals(editValue, value);
            editValue = value;
            if (changed) ShowValue();
            int index = SelectedIndex;
            if (changed || index != lastIndex)
            {
                lastIndex = index;
                base.OnSelectedIndexChanged(EventArgs.Empty);
            }
            if (changed) EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Applies a change of Properties.Items to the list shown; EditValue stays as it is.</summary>
        internal void ChangeShownItems(Action<IList> change)
        {
            showing = true;
            change(base.Items);
            ShowValue();
        }

        internal void SetStyle(ComboBoxStyle style)
        {
            showing = true;
            DropDownStyle = style;
            ShowValue();
        }

        private void ShowValue()
        {
            showing = true;
            int index = SelectedIndex;
            if (index < 0 && editValue != null) index = base.FindStringExact(editValue.ToString());
            base.SelectedIndex = index;
            if (index < 0 && DropDownStyle == ComboBoxStyle.DropDown) base.Text = editValue?.ToString() ?? "";
            showing = false;
        }

        /// <summary>The user picked an item from the list.</summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (showing) return;
            int i = base.SelectedIndex;
            SetValue(i < 0 ? null : base.Items[i]);
        }

        /// <summary>The user typed (Standard style only): the text becomes EditValue.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (showing || DropDownStyle != ComboBoxStyle.DropDown || base.SelectedIndex >= 0) return;
            if (Text != (editValue?.ToString() ?? "")) SetValue(Text);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The Items of a ComboBoxEdit; each change is mirrored into the list the ComboBox shows.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        private readonly ComboBoxEdit owner;
        internal ComboBoxItemCollection(ComboBoxEdit owner) { this.owner = owner; }

        public void AddRange(object[] items) { foreach (var i in items) Add(i); }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            owner.ChangeShownItems(l => l.Insert(index, item));
        }

        protected override void SetItem(int index, object item)
        {
            base.SetItem(index, item);
            owner.ChangeShownItems(l => l[index] = item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.ChangeShownItems(l => l.RemoveAt(index));
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.ChangeShownItems(l => l.Clear());
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBoxEdit owner;
        private TextEditStyles textEditStyle;

        internal RepositoryItemComboBox(ComboBoxEdit owner, ComboBoxItemCollection items)
        {
            this.owner = owner;
            Items = items;
        }

        public ComboBoxItemCollection Items { get; }
        /// <summary>Stored only: the ComboBox has its own drop-down arrow.</summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        /// <summary>Standard lets the user type any text; the other styles allow only picking an item.</summary>
        public TextEditStyles TextEditStyle
        {
            get => textEditStyle;
            set
            {
                textEditStyle = value;
                owner.SetStyle(value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList);
            }
        }

        public int DropDownRows { get => owner.MaxDropDownItems; set => owner.MaxDropDownItems = value; }
    }
}
