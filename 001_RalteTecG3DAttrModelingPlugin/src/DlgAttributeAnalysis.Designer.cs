namespace RalteTec.G3DAttrModeling.Plugin
{
    partial class DlgAttributeAnalysis
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMaxAttr = new System.Windows.Forms.Label();
            this.labelMinAttr = new System.Windows.Forms.Label();
            this.checkBoxAlpha = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxManual = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxManualAlpha = new DevExpress.XtraEditors.TextEdit();
            this.textBoxRightValue = new DevExpress.XtraEditors.TextEdit();
            this.textBoxLeftValue = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.rangeTrackBarControl = new DevExpress.XtraEditors.RangeTrackBarControl();
            this.trackBarManualAlpha = new DevExpress.XtraEditors.TrackBarControl();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAlpha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxManual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxManualAlpha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRightValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeftValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarManualAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarManualAlpha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMaxAttr
            // 
            this.labelMaxAttr.AutoSize = true;
            this.labelMaxAttr.Location = new System.Drawing.Point(238, 89);
            this.labelMaxAttr.Name = "labelMaxAttr";
            this.labelMaxAttr.Size = new System.Drawing.Size(43, 14);
            this.labelMaxAttr.TabIndex = 2;
            this.labelMaxAttr.Text = "最大值";
            // 
            // labelMinAttr
            // 
            this.labelMinAttr.AutoSize = true;
            this.labelMinAttr.Location = new System.Drawing.Point(13, 89);
            this.labelMinAttr.Name = "labelMinAttr";
            this.labelMinAttr.Size = new System.Drawing.Size(43, 14);
            this.labelMinAttr.TabIndex = 0;
            this.labelMinAttr.Text = "最小值";
            // 
            // checkBoxAlpha
            // 
            this.checkBoxAlpha.EditValue = true;
            this.checkBoxAlpha.Location = new System.Drawing.Point(190, 175);
            this.checkBoxAlpha.Name = "checkBoxAlpha";
            this.checkBoxAlpha.Properties.Caption = "启用Alpha效果";
            this.checkBoxAlpha.Size = new System.Drawing.Size(106, 19);
            this.checkBoxAlpha.TabIndex = 21;
            this.checkBoxAlpha.CheckedChanged += new System.EventHandler(this.checkBoxAlpha_CheckedChanged);
            // 
            // checkBoxManual
            // 
            this.checkBoxManual.EditValue = true;
            this.checkBoxManual.Location = new System.Drawing.Point(14, 175);
            this.checkBoxManual.Name = "checkBoxManual";
            this.checkBoxManual.Properties.Caption = "启用透明效果";
            this.checkBoxManual.Size = new System.Drawing.Size(97, 19);
            this.checkBoxManual.TabIndex = 20;
            this.checkBoxManual.CheckedChanged += new System.EventHandler(this.checkBoxManual_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(189, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 14);
            this.label1.TabIndex = 19;
            this.label1.Text = "~";
            // 
            // textBoxManualAlpha
            // 
            this.textBoxManualAlpha.Location = new System.Drawing.Point(102, 109);
            this.textBoxManualAlpha.Name = "textBoxManualAlpha";
            this.textBoxManualAlpha.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textBoxManualAlpha.Properties.Mask.EditMask = "[0-9]+";
            this.textBoxManualAlpha.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxManualAlpha.Properties.Mask.ShowPlaceHolders = false;
            this.textBoxManualAlpha.Size = new System.Drawing.Size(75, 21);
            this.textBoxManualAlpha.TabIndex = 1;
            this.textBoxManualAlpha.Leave += new System.EventHandler(this.textBoxManualAlpha_Leave);
            // 
            // textBoxRightValue
            // 
            this.textBoxRightValue.Location = new System.Drawing.Point(211, 32);
            this.textBoxRightValue.Name = "textBoxRightValue";
            this.textBoxRightValue.Properties.Mask.EditMask = "f5";
            this.textBoxRightValue.Properties.ReadOnly = true;
            this.textBoxRightValue.Size = new System.Drawing.Size(75, 21);
            this.textBoxRightValue.TabIndex = 17;
            // 
            // textBoxLeftValue
            // 
            this.textBoxLeftValue.Location = new System.Drawing.Point(102, 32);
            this.textBoxLeftValue.Name = "textBoxLeftValue";
            this.textBoxLeftValue.Properties.Mask.EditMask = "f5";
            this.textBoxLeftValue.Properties.ReadOnly = true;
            this.textBoxLeftValue.Size = new System.Drawing.Size(75, 21);
            this.textBoxLeftValue.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "透明度设置:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "属性过滤范围:";
            // 
            // rangeTrackBarControl
            // 
            this.rangeTrackBarControl.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 100);
            this.rangeTrackBarControl.Location = new System.Drawing.Point(28, 58);
            this.rangeTrackBarControl.Name = "rangeTrackBarControl";
            this.rangeTrackBarControl.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Value;
            this.rangeTrackBarControl.Properties.Maximum = 100;
            this.rangeTrackBarControl.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.rangeTrackBarControl.Size = new System.Drawing.Size(253, 45);
            this.rangeTrackBarControl.TabIndex = 0;
            this.rangeTrackBarControl.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 100);
            this.rangeTrackBarControl.EditValueChanged += new System.EventHandler(this.rangeTrackBarControl_EditValueChanged);
            // 
            // trackBarManualAlpha
            // 
            this.trackBarManualAlpha.EditValue = null;
            this.trackBarManualAlpha.Location = new System.Drawing.Point(28, 136);
            this.trackBarManualAlpha.Name = "trackBarManualAlpha";
            this.trackBarManualAlpha.Properties.Maximum = 100;
            this.trackBarManualAlpha.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarManualAlpha.Size = new System.Drawing.Size(253, 45);
            this.trackBarManualAlpha.TabIndex = 15;
            this.trackBarManualAlpha.EditValueChanged += new System.EventHandler(this.trackBarManualAlpha_EditValueChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(143, 211);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确认";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(224, 211);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.checkBoxAlpha);
            this.groupControl1.Controls.Add(this.textBoxManualAlpha);
            this.groupControl1.Controls.Add(this.checkBoxManual);
            this.groupControl1.Controls.Add(this.trackBarManualAlpha);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.textBoxRightValue);
            this.groupControl1.Controls.Add(this.label5);
            this.groupControl1.Controls.Add(this.textBoxLeftValue);
            this.groupControl1.Controls.Add(this.labelMinAttr);
            this.groupControl1.Controls.Add(this.labelMaxAttr);
            this.groupControl1.Controls.Add(this.rangeTrackBarControl);
            this.groupControl1.Location = new System.Drawing.Point(3, 1);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(301, 204);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "属性值分析";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(183, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 22;
            this.label2.Text = "[0,255]";
            // 
            // DlgAttributeAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(306, 236);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DlgAttributeAnalysis";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "体模型属性值分析";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgAttributeAnalysis_FormClosed);
            this.Shown += new System.EventHandler(this.DlgAttributeAnalyze_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAlpha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxManual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxManualAlpha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRightValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLeftValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarManualAlpha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarManualAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion



        private System.Windows.Forms.Label labelMaxAttr;
        private System.Windows.Forms.Label labelMinAttr;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.RangeTrackBarControl rangeTrackBarControl;
        private DevExpress.XtraEditors.TrackBarControl trackBarManualAlpha;
        private DevExpress.XtraEditors.TextEdit textBoxLeftValue;
        private DevExpress.XtraEditors.TextEdit textBoxRightValue;
        private DevExpress.XtraEditors.TextEdit textBoxManualAlpha;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.CheckEdit checkBoxAlpha;
        private DevExpress.XtraEditors.CheckEdit checkBoxManual;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label2;
    }
}
