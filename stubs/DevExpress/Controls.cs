// Stand-in of DevExpress.XtraEditors.Controls (not the real library): editor buttons, radio items, the button event
// and the style enums the dialogs set.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo }

    /// <summary>Whether the text part of a ButtonEdit or ComboBoxEdit takes typing: only Standard does.</summary>
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder }

    /// <summary>Kind is stored only: a ButtonEdit shows "..." per button, a ComboBoxEdit its own arrow.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; }
    }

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
