// Stand-in of DevExpress.XtraEditors RangeTrackBarControl and its Repository types (not the real library): a Panel
// holding two TrackBars, the upper one for the range's Minimum and the lower one for its Maximum. Value is a
// TrackBarRange; ValueChanged and EditValueChanged fire when it changes, from code or from the user.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RangeTrackBarControl : Panel, ISupportInitialize
    {
        private readonly TrackBar minBar = new TrackBar { AutoSize = false, Dock = DockStyle.Top };
        private readonly TrackBar maxBar = new TrackBar { AutoSize = false, Dock = DockStyle.Fill };
        private TrackBarRange range;
        private bool updating, initializing;

        public RangeTrackBarControl()
        {
            Properties = new RepositoryItemRangeTrackBar(minBar, maxBar);
            Controls.Add(maxBar);
            Controls.Add(minBar);
            minBar.ValueChanged += (s, e) => FromUser(minBar.Value, Math.Max(minBar.Value, range.Maximum));
            maxBar.ValueChanged += (s, e) => FromUser(Math.Min(maxBar.Value, range.Minimum), maxBar.Value);
        }

        public RepositoryItemRangeTrackBar Properties { get; }

        public event EventHandler ValueChanged;
        public event EventHandler EditValueChanged;

        /// <summary>Each end is clamped to 0..Properties.Maximum (from EndInit on, when initializing).</summary>
        public TrackBarRange Value
        {
            get => range;
            set
            {
                var v = initializing ? value : new TrackBarRange(Clamp(value.Minimum), Clamp(value.Maximum));
                bool changed = v.Minimum != range.Minimum || v.Maximum != range.Maximum;
                range = v;
                updating = true;
                minBar.Value = Clamp(v.Minimum);
                maxBar.Value = Clamp(v.Maximum);
                updating = false;
                if (!changed) return;
                ValueChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The Value boxed; null means the empty range (0, 0).</summary>
        public object EditValue { get => range; set => Value = value == null ? default(TrackBarRange) : (TrackBarRange)value; }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Value = range; }

        private int Clamp(int v) => Math.Max(minBar.Minimum, Math.Min(minBar.Maximum, v));

        private void FromUser(int min, int max)
        {
            if (!updating) Value = new TrackBarRange(min, max);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Unlike the DevExpress control, which draws both thumbs on one track, the two bars
            // here split the height: the upper bar takes half, rounded down, and the lower one
            // fills the rest, so a control 41 pixels tall gives bars of 20 and 21.
            minBar.Height = ClientSize.Height / 2;
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public struct TrackBarRange
    {
        public TrackBarRange(int minimum, int maximum) { Minimum = minimum; Maximum = maximum; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public override string ToString() => Minimum + "," + Maximum;
    }

    public enum ExportMode { Default, Value }

    public class RepositoryItemRangeTrackBar : RepositoryItem
    {
        private readonly TrackBar minBar, maxBar;
        internal RepositoryItemRangeTrackBar(TrackBar minBar, TrackBar maxBar) { this.minBar = minBar; this.maxBar = maxBar; }

        public int Maximum { get => minBar.Maximum; set { minBar.Maximum = value; maxBar.Maximum = value; } }
        public TickStyle TickStyle { get => minBar.TickStyle; set { minBar.TickStyle = value; maxBar.TickStyle = value; } }
        /// <summary>Stored only.</summary>
        public ExportMode ExportMode { get; set; }
    }
}
