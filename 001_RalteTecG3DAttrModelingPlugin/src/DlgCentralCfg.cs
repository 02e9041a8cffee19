/*
 * Lets the user pick one horizontal section height of the model held by a GeoViewAnalysis and view
 * it in plane render mode, with a text box and a 0–100 slider kept in step. The view must be set
 * through setGeoViewAnalysis before the form is shown. On Shown, DataUpdate reads the Z range and
 * the current slice height, and every later change goes through ShowSection, which clamps, renders
 * and updates both inputs. SliceAltitude holds the last height applied.
 */
using DevExpress.XtraEditors;
using RalteTec.Geologic.Model.VolumeModel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.G3DAttrModeling.Plugin
{
    /// <summary>
    /// 中段面建模: shows the model's horizontal section at the elevation entered, as DlgAxisCut's
    /// slice mode does, and saves it through SaveModel.
    /// </summary>
    public class DlgCentralCfg : XtraForm
    {
        private IContainer components = null;
        private GroupControl groupControl1;
        private TextEdit textBoxHeight;
        private TrackBarControl trackBarHeight;
        private Label label1;
        private Label labelMin;
        private Label labelMax;
        private SimpleButton buttonReset;
        private SimpleButton buttonSaveModel;
        private SimpleButton buttonClose;
        private GeoViewAnalysis viewAnalysis;
        /// <summary>
        /// Z range of the model from getRange, refreshed by every DataUpdate and used as the bounds
        /// for clamping, input checks and the slider scale.
        /// </summary>
        private double MinHeight;
        private double MaxHeight;
        private double SliceAltitude;

        public DlgCentralCfg()
        {
            this.InitializeComponent();
        }

        public void setGeoViewAnalysis(ref GeoViewAnalysis view)
        {
            this.viewAnalysis = view;
        }

        /// <summary>
        /// Reads the model's height range and shows the section at the view's slice height.
        /// </summary>
        public void DataUpdate()
        {
            GeoRangeInfo range = this.viewAnalysis.getRange();
            this.MinHeight = range.MinZ;
            this.MaxHeight = range.MaxZ;
            this.labelMin.Text = this.MinHeight.ToString("0.00");
            this.labelMax.Text = this.MaxHeight.ToString("0.00");
            this.ShowSection(this.viewAnalysis.getSliceHeight());
        }

        /// <summary>
        /// Shows the section at the height, clamped to the model's range.
        /// </summary>
        private void ShowSection(double height)
        {
            // Clamps to [MinHeight, MaxHeight]; e.g. range 100–300 and height 350 gives 300.
            this.SliceAltitude = Math.Max(this.MinHeight, Math.Min(this.MaxHeight, height));
            this.viewAnalysis.setRenderMode(VRenderMode.VRM_PLANE);
            this.viewAnalysis.setSliceHeight(this.SliceAltitude);
            this.textBoxHeight.Text = this.SliceAltitude.ToString("0.00");
            // A flat model, with MaxHeight equal to MinHeight, would divide by zero, so the slider
            // is left as it is. Example: range 100–300 and slice 150 give 50 × 100 / 200 = 25; the
            // cast truncates, so 151.5 also gives 25.
            if (this.MaxHeight > this.MinHeight)
            {
                this.trackBarHeight.Value = (int)((this.SliceAltitude - this.MinHeight) * 100.0 / (this.MaxHeight - this.MinHeight));
            }
        }

        private void DlgCentralCfg_Shown(object sender, EventArgs e)
        {
            // With no view there is nothing to show, so the form closes before DataUpdate could
            // use the null reference.
            if (this.viewAnalysis == null)
            {
                base.Close();
                return;
            }
            this.DataUpdate();
        }

        private void textBoxHeight_Leave(object sender, EventArgs e)
        {
            double result = 0.0;
            // Input that does not parse or is out of range is rejected rather than clamped, and
            // the box is reset to the last applied height.
            if (double.TryParse(this.textBoxHeight.Text, out result) && result >= this.MinHeight && result <= this.MaxHeight)
            {
                this.ShowSection(result);
            }
            else
            {
                XtraMessageBox.Show(string.Format("中段高程的范围是[{0},{1}]，请输入正确！", this.MinHeight, this.MaxHeight), "提示");
                this.textBoxHeight.Text = this.SliceAltitude.ToString("0.00");
            }
        }

        private void trackBarHeight_EditValueChanged(object sender, EventArgs e)
        {
            // Changes that arrive while the height box has focus are ignored, so the slider does
            // not override a value being typed.
            if (this.viewAnalysis == null || this.textBoxHeight.Focused)
            {
                return;
            }
            double height = this.MinHeight + this.trackBarHeight.Value * (this.MaxHeight - this.MinHeight) / 100.0;
            // Applies only if the slider height differs from the current slice by at least 1% of
            // the range, which stops the value set inside ShowSection from feeding back. With
            // range 100–300 and slice 151.5, the slider holds 25, which maps back to 150, and the
            // 1.5 difference is under 2, so 151.5 is kept.
            if (Math.Abs(height - this.SliceAltitude) * 100.0 >= this.MaxHeight - this.MinHeight)
            {
                this.ShowSection(height);
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            this.viewAnalysis.ResetDispaly();
            // After the reset, DataUpdate re-reads the range and slice height from the view and
            // redraws the section.
            this.DataUpdate();
        }

        private void buttonSaveModel_Click(object sender, EventArgs e)
        {
            SaveModel.SaveVolumeModel(this.viewAnalysis);
        }

        private void buttonClose_Click(object sender, EventArgs e)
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

        private void InitializeComponent()
        {
            this.groupControl1 = new GroupControl();
            this.textBoxHeight = new TextEdit();
            this.trackBarHeight = new TrackBarControl();
            this.label1 = new Label();
            this.labelMin = new Label();
            this.labelMax = new Label();
            this.buttonReset = new SimpleButton();
            this.buttonSaveModel = new SimpleButton();
            this.buttonClose = new SimpleButton();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.textBoxHeight.Properties.BeginInit();
            this.trackBarHeight.BeginInit();
            this.trackBarHeight.Properties.BeginInit();
            base.SuspendLayout();
            this.groupControl1.Controls.Add(this.textBoxHeight);
            this.groupControl1.Controls.Add(this.trackBarHeight);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.labelMin);
            this.groupControl1.Controls.Add(this.labelMax);
            this.groupControl1.Location = new Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(0x105, 0x78);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "中段面";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 0x1e);
            this.label1.Name = "label1";
            this.label1.Text = "中段高程：";
            this.textBoxHeight.Location = new Point(0x50, 0x1b);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textBoxHeight.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textBoxHeight.Size = new Size(0x64, 0x15);
            this.textBoxHeight.TabIndex = 0;
            this.textBoxHeight.Leave += new EventHandler(this.textBoxHeight_Leave);
            this.trackBarHeight.Location = new Point(8, 0x38);
            this.trackBarHeight.Name = "trackBarHeight";
            this.trackBarHeight.Properties.Maximum = 100;
            this.trackBarHeight.Properties.TickStyle = TickStyle.None;
            this.trackBarHeight.Size = new Size(0xf4, 0x2d);
            this.trackBarHeight.TabIndex = 1;
            this.trackBarHeight.EditValueChanged += new EventHandler(this.trackBarHeight_EditValueChanged);
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new Point(8, 0x62);
            this.labelMin.Name = "labelMin";
            this.labelMin.Text = "0";
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new Point(0xc8, 0x62);
            this.labelMax.Name = "labelMax";
            this.labelMax.Text = "100";
            this.buttonReset.Location = new Point(8, 0x82);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new Size(0x4b, 0x17);
            this.buttonReset.TabIndex = 1;
            this.buttonReset.Text = "还原模型";
            this.buttonReset.Click += new EventHandler(this.buttonReset_Click);
            this.buttonSaveModel.Location = new Point(0x5e, 0x82);
            this.buttonSaveModel.Name = "buttonSaveModel";
            this.buttonSaveModel.Size = new Size(0x4b, 0x17);
            this.buttonSaveModel.TabIndex = 2;
            this.buttonSaveModel.Text = "保存模型";
            this.buttonSaveModel.Click += new EventHandler(this.buttonSaveModel_Click);
            this.buttonClose.Location = new Point(0xb4, 0x82);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(0x4b, 0x17);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "关闭";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x10c, 0xa0);
            base.Controls.Add(this.groupControl1);
            base.Controls.Add(this.buttonReset);
            base.Controls.Add(this.buttonSaveModel);
            base.Controls.Add(this.buttonClose);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DlgCentralCfg";
            base.TopMost = true;
            this.Text = "中段面建模";
            base.Shown += new EventHandler(this.DlgCentralCfg_Shown);
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.textBoxHeight.Properties.EndInit();
            this.trackBarHeight.Properties.EndInit();
            this.trackBarHeight.EndInit();
            base.ResumeLayout(false);
        }
    }
}
