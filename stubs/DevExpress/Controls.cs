// Stand-in of DevExpress.XtraEditors.Controls (not the real library): editor buttons, radio items and the button event.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton { }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal event Action<EditorButton> Added;

        public void AddRange(IEnumerable<EditorButton> buttons) { foreach (var b in buttons) Add(b); }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; }
        public string Description { get; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal event Action Changed;

        public void AddRange(IEnumerable<RadioGroupItem> items) { foreach (var i in items) Add(i); }

        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, RadioGroupItem item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }
}
