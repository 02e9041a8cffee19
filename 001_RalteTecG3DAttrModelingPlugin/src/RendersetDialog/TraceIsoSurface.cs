/*
 * Lets the user pick an iso-value and a surface type within the value range of a volume model. The
 * text box and the 0..100 slider are two views of mdAttribute, and each one rewrites the other.
 * The caller reads mnType and mdAttribute after the dialog closes.
 */
using DevExpress.XtraEditors;
using RalteTec.Geologic.Model.VolumeModel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.G3DAttrModeling.Plugin.RendersetDialog
{
    /// <summary>
    /// Dialog for tracing an iso-value surface; InitDialog must run after SetGeoViewAnalysis and
    /// before the dialog is shown. mnType is the surface type, mdAttribute the value traced.
    /// </summary>
    public class TraceIsoSurface : XtraForm
    {
        private IContainer components = null;
        private SimpleButton BUTTON_TRANCE;
        private SimpleButton BUTTON_CANCLE;
        private GroupControl groupControl1;
        private RadioGroup radioGroupType;
        private TextEdit TEXTBOX_ATT;
        private TrackBarControl trackBarAtt;
        private Label labelMin;
        private Label labelMax;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Takes the radio item index, 0 or 1.
        /// </summary>
        public int mnType = 0;
        public double mdAttribute = 0.0;
        /// <summary>
        /// The range comes from the model's base info and bounds every accepted value.
        /// </summary>
        private double mdMinAtt = 0.0;
        private double mdMaxAtt = 0.0;
        /// <summary>
        /// Null until SetGeoViewAnalysis; InitDialog refuses to run without it.
        /// </summary>
        private GeoViewAnalysis ViewAnalysis;

        public TraceIsoSurface()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns 1 when the model's attribute range was read, 0 when no view has been set.
        /// </summary>
        public long InitDialog()
        {
            if (this.ViewAnalysis == null)
            {
                XtraMessageBox.Show("请设置体模型！", "提示");
                return 0L;
            }
            GeoVolumeBaseInfo pInfo = new GeoVolumeBaseInfo();
            // GetVolumeBaseInfo fills pInfo through the ref argument.
            this.ViewAnalysis.GetVolumeBaseInfo(ref pInfo);
            this.mdMinAtt = pInfo.MinValue;
            this.mdMaxAtt = pInfo.MaxValue;
            // The surface starts at the middle of the range.
            this.mdAttribute = (this.mdMinAtt + this.mdMaxAtt) / 2.0;
            this.TEXTBOX_ATT.Text = Convert.ToString(this.mdAttribute);
            // 50 marks the middle of the range. If the handler runs, 50 maps back to the same
            // midpoint.
            this.trackBarAtt.Value = 50;
            this.labelMin.Text = Convert.ToString(this.mdMinAtt);
            this.labelMax.Text = Convert.ToString(this.mdMaxAtt);
            this.radioGroupType.SelectedIndex = 0;
            return 1L;
        }

        public void SetGeoViewAnalysis(GeoViewAnalysis view)
        {
            this.ViewAnalysis = view;
        }

        /// <summary>
        /// The typed value must lie in the model's value range; the slider follows it as a
        /// percentage of that range.
        /// </summary>
        private void TEXTBOX_ATT_Leave(object sender, EventArgs e)
        {
            double result = 0.0;
            string str = string.Format("属性值的范围是[{0},{1}],", this.mdMinAtt, this.mdMaxAtt);
            // Text that does not parse, or lies outside [min, max], restores the last accepted
            // value.
            if (double.TryParse(this.TEXTBOX_ATT.Text, out result) && result >= this.mdMinAtt && result <= this.mdMaxAtt)
            {
                this.mdAttribute = result;
                if (this.mdMaxAtt > this.mdMinAtt)
                {
                    // Skipped when min equals max, which avoids dividing by zero. With range
                    // 10..30, typing 15 gives (5*100/20) = 25.
                    this.trackBarAtt.Value = (int)((result - this.mdMinAtt) * 100.0 / (this.mdMaxAtt - this.mdMinAtt));
                }
                this.TEXTBOX_ATT.Text = Convert.ToString(this.mdAttribute);
            }
            else
            {
                XtraMessageBox.Show(str + "请输入正确！", "提示");
                this.TEXTBOX_ATT.Text = Convert.ToString(this.mdAttribute);
            }
        }

        /// <summary>
        /// Maps the slider's 0..100 onto the model range.
        /// </summary>
        private void trackBarAtt_EditValueChanged(object sender, EventArgs e)
        {
            // While the text box has focus, slider changes leave the value alone. Otherwise the
            // percentage maps back: range 10..30 at 25 gives 15, and range 0..3 at 33 gives 0.99,
            // not a typed 1.
            if (this.TEXTBOX_ATT.Focused)
            {
                return;
            }
            this.mdAttribute = this.trackBarAtt.Value * (this.mdMaxAtt - this.mdMinAtt) / 100.0 + this.mdMinAtt;
            this.TEXTBOX_ATT.Text = Convert.ToString(this.mdAttribute);
        }

        private void radioGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (-1) is treated as type 0.
            this.mnType = this.radioGroupType.SelectedIndex < 0 ? 0 : this.radioGroupType.SelectedIndex;
        }

        private void BUTTON_TRANCE_Click(object sender, EventArgs e)
        {
            // Runs the typed text through the same range check, so mdAttribute holds the last
            // accepted value.
            this.TEXTBOX_ATT_Leave(sender, e);
        }

        private void BUTTON_CANCLE_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The slider spans 0..100, which matches the percentage mapping used by the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.BUTTON_TRANCE = new SimpleButton();
            this.BUTTON_CANCLE = new SimpleButton();
            this.groupControl1 = new GroupControl();
            this.radioGroupType = new RadioGroup();
            this.TEXTBOX_ATT = new TextEdit();
            this.trackBarAtt = new TrackBarControl();
            this.labelMin = new Label();
            this.labelMax = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.radioGroupType.Properties.BeginInit();
            this.TEXTBOX_ATT.Properties.BeginInit();
            this.trackBarAtt.BeginInit();
            this.trackBarAtt.Properties.BeginInit();
            base.SuspendLayout();
            this.BUTTON_TRANCE.DialogResult = DialogResult.OK;
            this.BUTTON_TRANCE.Location = new Point(0x62, 0xa8);
            this.BUTTON_TRANCE.Name = "BUTTON_TRANCE";
            this.BUTTON_TRANCE.Size = new Size(0x4b, 0x17);
            this.BUTTON_TRANCE.TabIndex = 1;
            this.BUTTON_TRANCE.Text = "确定";
            this.BUTTON_TRANCE.Click += new EventHandler(this.BUTTON_TRANCE_Click);
            this.BUTTON_CANCLE.DialogResult = DialogResult.Cancel;
            this.BUTTON_CANCLE.Location = new Point(0xbd, 0xa8);
            this.BUTTON_CANCLE.Name = "BUTTON_CANCLE";
            this.BUTTON_CANCLE.Size = new Size(0x4b, 0x17);
            this.BUTTON_CANCLE.TabIndex = 2;
            this.BUTTON_CANCLE.Text = "取消";
            this.BUTTON_CANCLE.Click += new EventHandler(this.BUTTON_CANCLE_Click);
            this.groupControl1.Controls.Add(this.radioGroupType);
            this.groupControl1.Controls.Add(this.TEXTBOX_ATT);
            this.groupControl1.Controls.Add(this.trackBarAtt);
            this.groupControl1.Controls.Add(this.labelMin);
            this.groupControl1.Controls.Add(this.labelMax);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Location = new Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(0x105, 0xa0);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "参数";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 0x1e);
            this.label1.Name = "label1";
            this.label1.Text = "面类型：";
            this.radioGroupType.Location = new Point(70, 0x18);
            this.radioGroupType.Name = "radioGroupType";
            this.radioGroupType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "等值面"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "封闭等值面")});
            this.radioGroupType.Size = new Size(0xb8, 0x1c);
            this.radioGroupType.TabIndex = 0;
            this.radioGroupType.SelectedIndexChanged += new EventHandler(this.radioGroupType_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 0x44);
            this.label2.Name = "label2";
            this.label2.Text = "属性值：";
            this.TEXTBOX_ATT.Location = new Point(70, 0x41);
            this.TEXTBOX_ATT.Name = "TEXTBOX_ATT";
            this.TEXTBOX_ATT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TEXTBOX_ATT.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TEXTBOX_ATT.Size = new Size(0x4e, 0x15);
            this.TEXTBOX_ATT.TabIndex = 1;
            this.TEXTBOX_ATT.Leave += new EventHandler(this.TEXTBOX_ATT_Leave);
            this.trackBarAtt.Location = new Point(8, 0x5e);
            this.trackBarAtt.Name = "trackBarAtt";
            this.trackBarAtt.Properties.Maximum = 100;
            this.trackBarAtt.Properties.TickStyle = TickStyle.None;
            this.trackBarAtt.Size = new Size(0xf4, 0x2d);
            this.trackBarAtt.TabIndex = 2;
            this.trackBarAtt.EditValueChanged += new EventHandler(this.trackBarAtt_EditValueChanged);
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new Point(8, 0x8a);
            this.labelMin.Name = "labelMin";
            this.labelMin.Text = "0";
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new Point(0xc8, 0x8a);
            this.labelMax.Name = "labelMax";
            this.labelMax.Text = "100";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x10c, 0xc6);
            base.Controls.Add(this.groupControl1);
            base.Controls.Add(this.BUTTON_CANCLE);
            base.Controls.Add(this.BUTTON_TRANCE);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "TraceIsoSurface";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "等值面追踪";
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.radioGroupType.Properties.EndInit();
            this.TEXTBOX_ATT.Properties.EndInit();
            this.trackBarAtt.Properties.EndInit();
            this.trackBarAtt.EndInit();
            base.ResumeLayout(false);
        }
    }
}
