/*
 * Modal dialog that collects the parameters for tracing an iso-volume from a volume model: a
 * subdivision count and an attribute range. The caller sets the model through SetGeoViewAnalysis
 * and then calls InitDialog, which reads the model's value range and grid size to set the input
 * bounds. The two range text boxes and the 0–100 range slider mirror each other, and both map
 * linearly onto the model's min..max. Leaving any box checks its value and puts back the last
 * accepted value if the input is bad. The public fields mSubNum, m_MinAtt and m_MaxAtt hold the
 * chosen parameters.
 */
using DevExpress.XtraEditors;
using RalteTec.Geologic.Model.VolumeModel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.G3DAttrModeling.Plugin.RendersetDialog
{
    public class TraceIsoVolume : XtraForm
    {
        private IContainer components = null;
        private SimpleButton BUTTON_TRANCE;
        private SimpleButton BUTTON_CANCLE;
        private GroupControl groupControl1;
        private TextEdit TEXTBOX_MAXATT;
        private TextEdit TEXTBOX_MINATT;
        private TextEdit TEXTBOX_NUM;
        private Label label3;
        private Label labelMax;
        private Label labelMin;
        private RangeTrackBarControl rangeTrackBarControl;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Chosen subdivision count. The count box's Leave handler stores only values from 0 to
        /// m_lMaxNum here.
        /// </summary>
        public int mSubNum = 0;
        /// <summary>
        /// Upper bound for the subdivision count, computed in InitDialog from the grid size.
        /// </summary>
        private int m_lMaxNum = 0;
        /// <summary>
        /// Chosen attribute range. It stays within mdMinAtt..mdMaxAtt when it is set from a box or
        /// from the slider.
        /// </summary>
        public double m_MinAtt = 0.0;
        public double m_MaxAtt = 0.0;
        /// <summary>
        /// The model's full value range, fixed by InitDialog. These values are the 0 and 100 ends
        /// of the slider.
        /// </summary>
        private double mdMinAtt = 0.0;
        private double mdMaxAtt = 0.0;
        private GeoViewAnalysis ViewAnalysis;


        public TraceIsoVolume()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Must be called after SetGeoViewAnalysis. With no model it shows a message and returns 0.
        /// Otherwise it loads the bounds, resets the count to 0 and the range to the full range,
        /// and returns 1.
        /// </summary>
        public long InitDialog()
        {
            if (this.ViewAnalysis == null)
            {
                XtraMessageBox.Show("请设置体模型！", "提示");
                return 0L;
            }
            GeoVolumeBaseInfo pInfo = new GeoVolumeBaseInfo();
            this.ViewAnalysis.GetVolumeBaseInfo(ref pInfo);
            this.mdMinAtt = pInfo.MinValue;
            this.mdMaxAtt = pInfo.MaxValue;
            // Headroom a 32-bit index leaves after the grid's cells. For example, a 64×64×64 grid
            // has 262144 cells, so num = 16384.
            double num = Math.Pow(2.0, 32.0) / pInfo.Col / pInfo.Row / pInfo.Slice;
            this.m_lMaxNum = 0;
            // Counts the halvings until num is 2 or less: 16384 needs 13, so m_lMaxNum becomes 13.
            // A grid of 2^31 cells or more leaves num at or below 2, and the count stays 0.
            while (num > 2.0)
            {
                num /= 2.0;
                this.m_lMaxNum++;
            }
            // Integer division by three: 13 gives 4, and 8^4 = 4096 still fits within the 16384
            // headroom.
            this.m_lMaxNum /= 3;
            this.TEXTBOX_NUM.Text = "0";
            this.m_MinAtt = this.mdMinAtt;
            this.TEXTBOX_MINATT.Text = Convert.ToString(this.m_MinAtt);
            this.m_MaxAtt = this.mdMaxAtt;
            this.TEXTBOX_MAXATT.Text = Convert.ToString(this.m_MaxAtt);
            // The slider's end labels show the fixed model range, not the current selection.
            this.labelMin.Text = this.TEXTBOX_MINATT.Text;
            this.labelMax.Text = this.TEXTBOX_MAXATT.Text;
            return 1L;
        }

        public void SetGeoViewAnalysis(GeoViewAnalysis view)
        {
            this.ViewAnalysis = view;
        }

        /// <summary>
        /// Accepts only an integer from 0 to m_lMaxNum. Anything else shows a message and puts back
        /// the last accepted mSubNum.
        /// </summary>
        private void TEXTBOX_NUM_Leave(object sender, EventArgs e)
        {
            int result = 0;
            string str = string.Format("属性值的范围是[0,{0}],", this.m_lMaxNum);
            if (int.TryParse(this.TEXTBOX_NUM.Text, out result))
            {
                if ((result >= 0) && (result <= this.m_lMaxNum))
                {
                    this.mSubNum = result;
                }
                else
                {
                    XtraMessageBox.Show(str + "请输入正确！", "提示");
                    this.TEXTBOX_NUM.Text = Convert.ToString(this.mSubNum);
                }
            }
            else
            {
                XtraMessageBox.Show("请输入正确的格式！", "提示");
                this.TEXTBOX_NUM.Text = Convert.ToString(this.mSubNum);
            }
        }

        private void TEXTBOX_MINATT_Leave(object sender, EventArgs e)
        {
            double result = 0.0;
            DevExpress.XtraEditors.Repository.TrackBarRange value = new DevExpress.XtraEditors.Repository.TrackBarRange();
            string str = string.Format("属性值的范围是[{0},{1}],", this.mdMinAtt, this.mdMaxAtt);
            if (double.TryParse(this.TEXTBOX_MINATT.Text, out result))
            {
                if ((result <= this.mdMaxAtt) && (result >= this.mdMinAtt))
                {
                    this.m_MinAtt = result;
                    // Reads the whole range and changes only its lower end, so the upper thumb
                    // stays where it is.
                    value = this.rangeTrackBarControl.Value;
                    // Maps the value onto the slider's 0–100 scale, truncated toward zero. With a
                    // range of 10..60, a value of 35 gives 50.
                    value.Minimum = (int)(((100.0 * (result - this.mdMinAtt)) / (this.mdMaxAtt - this.mdMinAtt)));
                    this.rangeTrackBarControl.Value = value;
                }
                else
                {
                    XtraMessageBox.Show(str + "请输入正确!", "提示");
                    this.TEXTBOX_MINATT.Text = Convert.ToString(this.m_MinAtt);
                }
            }
            else
            {
                XtraMessageBox.Show("请输入正确的格式！", "提示");
                this.TEXTBOX_MINATT.Text = Convert.ToString(this.m_MinAtt);
            }
        }

        private void TEXTBOX_MAXATT_Leave(object sender, EventArgs e)
        {
            double result = 0.0;
            DevExpress.XtraEditors.Repository.TrackBarRange value = new DevExpress.XtraEditors.Repository.TrackBarRange();
            string str = string.Format("属性值的范围是[{0},{1}],", this.mdMinAtt, this.mdMaxAtt);
            if (double.TryParse(this.TEXTBOX_MAXATT.Text, out result))
            {
                if ((result <= this.mdMaxAtt) && (result >= this.mdMinAtt))
                {
                    this.m_MaxAtt = result;
                    value = this.rangeTrackBarControl.Value;
                    // Same mapping for the upper thumb: with a range of 10..60, a value of 60
                    // gives 100.
                    value.Maximum = (int)(((100.0 * (result - this.mdMinAtt)) / (this.mdMaxAtt - this.mdMinAtt)));
                    this.rangeTrackBarControl.Value = value;
                }
                else
                {
                    XtraMessageBox.Show(str + "请输入正确！", "提示");
                    this.TEXTBOX_MAXATT.Text = Convert.ToString(this.m_MaxAtt);
                }
            }
            else
            {
                XtraMessageBox.Show("请输入正确的格式！", "提示");
                this.TEXTBOX_MAXATT.Text = Convert.ToString(this.m_MaxAtt);
            }
        }

        /// <summary>
        /// TryParse leaves result at 0 on failure, so a count that can't be parsed is stored as 0.
        /// The button's DialogResult of OK then closes the dialog.
        /// </summary>
        private void BUTTON_TRANCE_Click(object sender, EventArgs e)
        {
            int result = 0;
            if (this.TEXTBOX_NUM.Text.Length < 1)
            {
                XtraMessageBox.Show("请输入细分次数！", "提示");
            }
            else
            {
                int.TryParse(this.TEXTBOX_NUM.Text, out result);
                this.mSubNum = result;
            }
        }


        private void BUTTON_CANCLE_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Inverse of the boxes' mapping: with a range of 10..60, thumb positions 50 and 100 give
        /// 35 and 60. The boxes are refreshed from the result, so values chosen by the slider fall
        /// on hundredths of the range.
        /// </summary>
        private void rangeTrackBarControl_ValueChanged(object sender, EventArgs e)
        {
            int minPos = this.rangeTrackBarControl.Value.Minimum;
            int maxPos = this.rangeTrackBarControl.Value.Maximum;
            this.m_MinAtt = ((minPos * (this.mdMaxAtt - this.mdMinAtt)) / 100.0) + this.mdMinAtt;
            this.m_MaxAtt = ((maxPos * (this.mdMaxAtt - this.mdMinAtt)) / 100.0) + this.mdMinAtt;
            this.TEXTBOX_MAXATT.Text = Convert.ToString(this.m_MaxAtt);
            this.TEXTBOX_MINATT.Text = Convert.ToString(this.m_MinAtt);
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
        /// Masks limit the count box to digits and the range boxes to optionally signed decimals.
        /// The slider spans 0 to 100 and starts at the full range.
        /// </summary>
        private void InitializeComponent()
        {
            this.BUTTON_TRANCE = new SimpleButton();
            this.BUTTON_CANCLE = new SimpleButton();
            this.groupControl1 = new GroupControl();
            this.TEXTBOX_MAXATT = new TextEdit();
            this.TEXTBOX_MINATT = new TextEdit();
            this.TEXTBOX_NUM = new TextEdit();
            this.label3 = new Label();
            this.labelMax = new Label();
            this.labelMin = new Label();
            this.rangeTrackBarControl = new RangeTrackBarControl();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.TEXTBOX_MAXATT.Properties.BeginInit();
            this.TEXTBOX_MINATT.Properties.BeginInit();
            this.TEXTBOX_NUM.Properties.BeginInit();
            this.rangeTrackBarControl.BeginInit();
            this.rangeTrackBarControl.Properties.BeginInit();
            base.SuspendLayout();
            this.BUTTON_TRANCE.DialogResult = DialogResult.OK;
            this.BUTTON_TRANCE.Location = new Point(0x62, 0x8b);
            this.BUTTON_TRANCE.Name = "BUTTON_TRANCE";
            this.BUTTON_TRANCE.Size = new Size(0x4b, 0x17);
            this.BUTTON_TRANCE.TabIndex = 1;
            this.BUTTON_TRANCE.Text = "确定";
            this.BUTTON_TRANCE.Click += new EventHandler(this.BUTTON_TRANCE_Click);
            this.TEXTBOX_NUM.Leave += new EventHandler(this.TEXTBOX_NUM_Leave);
            this.TEXTBOX_MINATT.Leave += new EventHandler(this.TEXTBOX_MINATT_Leave);
            this.TEXTBOX_MAXATT.Leave += new EventHandler(this.TEXTBOX_MAXATT_Leave);
            this.rangeTrackBarControl.ValueChanged += new EventHandler(this.rangeTrackBarControl_ValueChanged);
            this.BUTTON_CANCLE.DialogResult = DialogResult.Cancel;
            this.BUTTON_CANCLE.Location = new Point(0xbd, 0x8b);
            this.BUTTON_CANCLE.Name = "BUTTON_CANCLE";
            this.BUTTON_CANCLE.Size = new Size(0x4b, 0x17);
            this.BUTTON_CANCLE.TabIndex = 2;
            this.BUTTON_CANCLE.Text = "取消";
            this.BUTTON_CANCLE.Click += new EventHandler(this.BUTTON_CANCLE_Click);
            this.groupControl1.Controls.Add(this.TEXTBOX_MAXATT);
            this.groupControl1.Controls.Add(this.TEXTBOX_MINATT);
            this.groupControl1.Controls.Add(this.TEXTBOX_NUM);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.labelMax);
            this.groupControl1.Controls.Add(this.labelMin);
            this.groupControl1.Controls.Add(this.rangeTrackBarControl);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Location = new Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(0x105, 130);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "参数";
            this.TEXTBOX_MAXATT.Location = new Point(0xb0, 0x36);
            this.TEXTBOX_MAXATT.Name = "TEXTBOX_MAXATT";
            this.TEXTBOX_MAXATT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TEXTBOX_MAXATT.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TEXTBOX_MAXATT.Properties.Mask.EditMask = "\\-?[0-9]+(\\.[0-9]+)?";
            this.TEXTBOX_MAXATT.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TEXTBOX_MAXATT.Properties.Mask.ShowPlaceHolders = false;
            this.TEXTBOX_MAXATT.Size = new Size(0x4e, 0x15);
            this.TEXTBOX_MAXATT.TabIndex = 2;
            this.TEXTBOX_MINATT.Location = new Point(70, 0x36);
            this.TEXTBOX_MINATT.Name = "TEXTBOX_MINATT";
            this.TEXTBOX_MINATT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TEXTBOX_MINATT.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TEXTBOX_MINATT.Properties.Mask.EditMask = "\\-?[0-9]+(\\.[0-9]+)?";
            this.TEXTBOX_MINATT.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TEXTBOX_MINATT.Properties.Mask.ShowPlaceHolders = false;
            this.TEXTBOX_MINATT.Size = new Size(0x4e, 0x15);
            this.TEXTBOX_MINATT.TabIndex = 1;
            this.TEXTBOX_NUM.Location = new Point(70, 0x1b);
            this.TEXTBOX_NUM.Name = "TEXTBOX_NUM";
            this.TEXTBOX_NUM.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TEXTBOX_NUM.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TEXTBOX_NUM.Properties.Mask.EditMask = "[0-9]+";
            this.TEXTBOX_NUM.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TEXTBOX_NUM.Properties.Mask.ShowPlaceHolders = false;
            this.TEXTBOX_NUM.Size = new Size(0x4e, 0x15);
            this.TEXTBOX_NUM.TabIndex = 0;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x9a, 0x39);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x10, 14);
            this.label3.TabIndex = 0x16;
            this.label3.Text = "~";
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new Point(0xb8, 0x70);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new Size(0x26, 14);
            this.labelMax.TabIndex = 0x15;
            this.labelMax.Text = "label4";
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new Point(0x10, 0x70);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new Size(0x26, 14);
            this.labelMin.TabIndex = 20;
            this.labelMin.Text = "label3";
            this.rangeTrackBarControl.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 100);
            this.rangeTrackBarControl.Location = new Point(7, 0x51);
            this.rangeTrackBarControl.Name = "rangeTrackBarControl";
            this.rangeTrackBarControl.Properties.Maximum = 100;
            this.rangeTrackBarControl.Properties.TickStyle = TickStyle.None;
            this.rangeTrackBarControl.Size = new Size(0xf3, 0x2d);
            this.rangeTrackBarControl.TabIndex = 3;
            this.rangeTrackBarControl.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 100);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 0x39);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x3b, 14);
            this.label2.TabIndex = 0x12;
            this.label2.Text = "追踪范围:";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(7, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x3b, 14);
            this.label1.TabIndex = 0x11;
            this.label1.Text = "细分次数:";
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x10a, 170);
            base.Controls.Add(this.groupControl1);
            base.Controls.Add(this.BUTTON_CANCLE);
            base.Controls.Add(this.BUTTON_TRANCE);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "TraceIsoVolume";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "等值体追踪";
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.TEXTBOX_MAXATT.Properties.EndInit();
            this.TEXTBOX_MINATT.Properties.EndInit();
            this.TEXTBOX_NUM.Properties.EndInit();
            this.rangeTrackBarControl.Properties.EndInit();
            this.rangeTrackBarControl.EndInit();
            base.ResumeLayout(false);
        }
    }
}
