// Stand-in of DevExpress.XtraEditors RadioGroup (not the real library): a Panel holding one RadioButton per item of
// Properties.Items, laid out in a row. EditValue is the selected item's Value; setting EditValue or SelectedIndex in code
// selects the matching item and fires SelectedIndexChanged and EditValueChanged, as DevExpress does.
// Properties.BorderStyle and Properties.Appearance.BackColor apply to the Panel.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Derives from Panel, unlike DevExpress, where RadioGroup is a BaseEdit editor, so BaseEdit
    /// members that are not declared here do not exist.
    /// </summary>
    public class RadioGroup : Panel
    {
        private object editValue;
        private int selectedIndex = -1;

        public RadioGroup()
        {
            BorderStyle = BorderStyle.FixedSingle;
            var items = new RadioGroupItemCollection();
            items.Changed += Rebuild;
            Properties = new RepositoryItemRadioGroup(this, items);
        }

        public RepositoryItemRadioGroup Properties { get; }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                int old = selectedIndex;
                selectedIndex = IndexOf(value);
                ShowSelection();
                if (selectedIndex != old) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>-1 when EditValue matches no item.</summary>
        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < 0 || value >= Properties.Items.Count) value = -1;
                if (value == selectedIndex) return;
                object old = editValue;
                selectedIndex = value;
                editValue = value < 0 ? null : Properties.Items[value].Value;
                ShowSelection();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                if (!Equals(old, editValue)) EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private int IndexOf(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
                if (Equals(Properties.Items[i].Value, value)) return i;
            return -1;
        }

        private void Rebuild()
        {
            Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var rb = new RadioButton { Text = Properties.Items[i].Description, AutoCheck = false };
                rb.Click += (s, e) => SelectedIndex = index;
                Controls.Add(rb);
            }
            selectedIndex = IndexOf(editValue);
            ShowSelection();
            LayoutItems();
        }

        private void ShowSelection()
        {
            for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == selectedIndex;
        }

        private void LayoutItems()
        {
            int n = Controls.Count;
            if (n == 0) return;
            int w = ClientSize.Width / n;
            for (int i = 0; i < n; i++) Controls[i].SetBounds(i * w, 0, w, ClientSize.Height);
        }

        protected override void OnCreateControl()
        {
            if (Properties.Appearance.Options.UseBackColor) BackColor = Properties.Appearance.BackColor;
            base.OnCreateControl();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutItems();
        }
    }
}
