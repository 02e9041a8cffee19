/*
 * Edits the font name, colour number and size of the coordinate-grid labels for a caller that
 * reads the result back. The public fields start from GeoVolumeModeSingle's static settings and
 * fill the controls in the constructor. Only OK copies the control values back and sets
 * DialogResult.OK, so the caller should check that result before reading the fields.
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
    /// Settings of the coordinate grid: font name, colour and size. They are read back when the
    /// dialog closes, and the next showCoorGrid draws with them; Cancel keeps the earlier values.
    /// </summary>
    public class DlgGridParamSet : XtraForm
    {
        private IContainer components = null;
        private GroupControl groupControl1;
        private ComboBox comboBoxFont;
        private SpinEdit spinEditColor;
        private SpinEdit spinEditSize;
        private Label label1;
        private Label label2;
        private Label label3;
        private SimpleButton buttonOK;
        private SimpleButton buttonCancel;
        private GeoViewAnalysis viewAnalysis;
        /// <summary>
        /// Set once per instance, so a dialog created before the static settings change shows the
        /// older values.
        /// </summary>
        public string fontName = GeoVolumeModeSingle.fontName;
        public int fontCol = GeoVolumeModeSingle.fontColor;
        public float fontScale = GeoVolumeModeSingle.fontSize;

        public DlgGridParamSet()
        {
            this.InitializeComponent();
            this.comboBoxFont.Text = this.fontName;
            this.spinEditColor.Value = this.fontCol;
            this.spinEditSize.Value = (decimal)this.fontScale;
        }

        public void setGeoViewAnalysis(ref GeoViewAnalysis view)
        {
            this.viewAnalysis = view;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only font names are refused, and the dialog stays open with the
            // fields unchanged.
            if (this.comboBoxFont.Text.Trim().Length < 1)
            {
                XtraMessageBox.Show("请输入字体！", "提示");
                return;
            }
            this.fontName = this.comboBoxFont.Text.Trim();
            // The spin boxes limit colour to 0–1000 and size to 1–100; the int cast drops any
            // fraction, e.g. 12.7 becomes 12.
            this.fontCol = (int)this.spinEditColor.Value;
            this.fontScale = (float)this.spinEditSize.Value;
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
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
            this.comboBoxFont = new ComboBox();
            this.spinEditColor = new SpinEdit();
            this.spinEditSize = new SpinEdit();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.buttonOK = new SimpleButton();
            this.buttonCancel = new SimpleButton();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.spinEditColor.Properties.BeginInit();
            this.spinEditSize.Properties.BeginInit();
            base.SuspendLayout();
            this.groupControl1.Controls.Add(this.comboBoxFont);
            this.groupControl1.Controls.Add(this.spinEditColor);
            this.groupControl1.Controls.Add(this.spinEditSize);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Location = new Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(0xe6, 0x6e);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "坐标网格注记";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 0x1e);
            this.label1.Name = "label1";
            this.label1.Text = "字体：";
            this.comboBoxFont.Items.AddRange(new object[] { "宋体", "黑体", "楷体", "仿宋", "Arial" });
            this.comboBoxFont.Location = new Point(0x46, 0x1b);
            this.comboBoxFont.Name = "comboBoxFont";
            this.comboBoxFont.Size = new Size(0x8c, 0x14);
            this.comboBoxFont.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 0x37);
            this.label2.Name = "label2";
            this.label2.Text = "颜色号：";
            this.spinEditColor.Location = new Point(0x46, 0x34);
            this.spinEditColor.Name = "spinEditColor";
            this.spinEditColor.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinEditColor.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditColor.Size = new Size(0x8c, 0x15);
            this.spinEditColor.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 0x50);
            this.label3.Name = "label3";
            this.label3.Text = "大小：";
            this.spinEditSize.Location = new Point(0x46, 0x4d);
            this.spinEditSize.Name = "spinEditSize";
            this.spinEditSize.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.spinEditSize.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinEditSize.Size = new Size(0x8c, 0x15);
            this.spinEditSize.TabIndex = 2;
            this.buttonOK.Location = new Point(0x3a, 0x78);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(0x4b, 0x17);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Location = new Point(0x95, 0x78);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x4b, 0x17);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0xec, 0x96);
            base.Controls.Add(this.groupControl1);
            base.Controls.Add(this.buttonOK);
            base.Controls.Add(this.buttonCancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DlgGridParamSet";
            base.TopMost = true;
            this.Text = "坐标网格设置";
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.spinEditColor.Properties.EndInit();
            this.spinEditSize.Properties.EndInit();
            base.ResumeLayout(false);
        }
    }
}
