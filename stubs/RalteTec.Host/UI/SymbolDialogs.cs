// Stand-in of the host's symbol and colour pickers (RalteTec.UI.Controls): plain forms with a
// number box per value and OK/Cancel.
using System;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.UI.Controls
{
    public class SymbolNumber
    {
        public int No, SubNo;
    }

    /// <summary>A small OK/Cancel form the pickers share.</summary>
    public class PickerForm : Form
    {
        protected readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };

        public PickerForm(string title)
        {
            Text = title;
            Width = 280; Height = 220;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(panel);
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Name = "btnOK" };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Name = "btnCancel" };
            AcceptButton = ok; CancelButton = cancel;
            Load += (s, e) => { panel.Controls.Add(ok); panel.Controls.Add(cancel); };
        }

        protected NumericUpDown AddNumber(string label, string name, int value, int max)
        {
            panel.Controls.Add(new Label { Text = label, AutoSize = true });
            NumericUpDown n = new NumericUpDown { Name = name, Minimum = 0, Maximum = max, Value = Math.Max(0, Math.Min(max, value)) };
            panel.Controls.Add(n);
            return n;
        }
    }

    public class SymbolSelectFormEx : PickerForm
    {
        private readonly NumericUpDown no, subNo;

        public SymbolSelectFormEx(SystemLibrary lib, SymbolGeomType type, bool showPreview, int no, int subNo)
            : base(type == SymbolGeomType.Pattern ? "图案选择" : type == SymbolGeomType.Line ? "线型选择" : "子图选择")
        {
            this.no = AddNumber("编号", "numNo", no, 100000);
            this.subNo = AddNumber("子编号", "numSubNo", subNo, 100000);
        }

        public SymbolNumber SelectSymbolNumber
        {
            get { return new SymbolNumber { No = (int)no.Value, SubNo = (int)subNo.Value }; }
        }
    }

    public class ColorSelectForm : PickerForm
    {
        private NumericUpDown number;

        public ColorSelectForm() : base("颜色选择") { }

        public void Init(ColorLibrary lib, object selected)
        {
            number = AddNumber("颜色号", "numColor", selected is int ? (int)selected : 1, 100000);
            Panel swatch = new Panel { Width = 40, Height = 20, BackColor = Palette.Get((int)number.Value) };
            number.ValueChanged += (s, e) => swatch.BackColor = Palette.Get((int)number.Value);
            panel.Controls.Add(swatch);
        }

        public int SelectColorNumber { get { return number == null ? 0 : (int)number.Value; } }
    }
}
