namespace RalteTec.G3DAttrModeling.Plugin
{
    partial class DlgXYCut
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.textBoxCurX = new DevExpress.XtraEditors.TextEdit();
            this.labelMaxX = new System.Windows.Forms.Label();
            this.labelMinX = new System.Windows.Forms.Label();
            this.trackBarX = new DevExpress.XtraEditors.TrackBarControl();
            this.labelMaxY = new System.Windows.Forms.Label();
            this.labelMinY = new System.Windows.Forms.Label();
            this.textBoxCurY = new DevExpress.XtraEditors.TextEdit();
            this.trackBarY = new DevExpress.XtraEditors.TrackBarControl();
            this.labelMaxAngle = new System.Windows.Forms.Label();
            this.labelMinAngle = new System.Windows.Forms.Label();
            this.textBoxCurAngle = new DevExpress.XtraEditors.TextEdit();
            this.trackBarAngle = new DevExpress.XtraEditors.TrackBarControl();
            this.radioGroupModelSide = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroupDisMode = new DevExpress.XtraEditors.RadioGroup();
            this.buttonSaveModel = new DevExpress.XtraEditors.SimpleButton();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonReset = new DevExpress.XtraEditors.SimpleButton();
            this.label8 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCurX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCurY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCurAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupModelSide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDisMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxCurX
            // 
            this.textBoxCurX.Location = new System.Drawing.Point(118, 54);
            this.textBoxCurX.Name = "textBoxCurX";
            this.textBoxCurX.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textBoxCurX.Properties.Mask.EditMask = "\\-?[0-9]+(\\.[0-9]+)?";
            this.textBoxCurX.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxCurX.Properties.Mask.ShowPlaceHolders = false;
            this.textBoxCurX.Size = new System.Drawing.Size(100, 21);
            this.textBoxCurX.TabIndex = 5;
            this.textBoxCurX.Leave += new System.EventHandler(this.textBoxCurX_Leave);
            // 
            // labelMaxX
            // 
            this.labelMaxX.AutoSize = true;
            this.labelMaxX.Location = new System.Drawing.Point(252, 57);
            this.labelMaxX.Name = "labelMaxX";
            this.labelMaxX.Size = new System.Drawing.Size(36, 14);
            this.labelMaxX.TabIndex = 2;
            this.labelMaxX.Text = "maxX";
            // 
            // labelMinX
            // 
            this.labelMinX.AutoSize = true;
            this.labelMinX.Location = new System.Drawing.Point(20, 57);
            this.labelMinX.Name = "labelMinX";
            this.labelMinX.Size = new System.Drawing.Size(33, 14);
            this.labelMinX.TabIndex = 1;
            this.labelMinX.Text = "minX";
            // 
            // trackBarX
            // 
            this.trackBarX.EditValue = null;
            this.trackBarX.Location = new System.Drawing.Point(9, 26);
            this.trackBarX.Name = "trackBarX";
            this.trackBarX.Properties.Maximum = 100;
            this.trackBarX.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarX.Size = new System.Drawing.Size(313, 45);
            this.trackBarX.TabIndex = 4;
            this.trackBarX.EditValueChanged += new System.EventHandler(this.trackBarX_EditValueChanged);
            // 
            // labelMaxY
            // 
            this.labelMaxY.AutoSize = true;
            this.labelMaxY.Location = new System.Drawing.Point(252, 57);
            this.labelMaxY.Name = "labelMaxY";
            this.labelMaxY.Size = new System.Drawing.Size(37, 14);
            this.labelMaxY.TabIndex = 2;
            this.labelMaxY.Text = "maxY";
            // 
            // labelMinY
            // 
            this.labelMinY.AutoSize = true;
            this.labelMinY.Location = new System.Drawing.Point(19, 57);
            this.labelMinY.Name = "labelMinY";
            this.labelMinY.Size = new System.Drawing.Size(34, 14);
            this.labelMinY.TabIndex = 1;
            this.labelMinY.Text = "minY";
            // 
            // textBoxCurY
            // 
            this.textBoxCurY.Location = new System.Drawing.Point(118, 54);
            this.textBoxCurY.Name = "textBoxCurY";
            this.textBoxCurY.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textBoxCurY.Properties.Mask.EditMask = "\\-?[0-9]+(\\.[0-9]+)?";
            this.textBoxCurY.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxCurY.Properties.Mask.ShowPlaceHolders = false;
            this.textBoxCurY.Size = new System.Drawing.Size(100, 21);
            this.textBoxCurY.TabIndex = 6;
            this.textBoxCurY.Leave += new System.EventHandler(this.textBoxCurY_Leave);
            // 
            // trackBarY
            // 
            this.trackBarY.EditValue = null;
            this.trackBarY.Location = new System.Drawing.Point(9, 26);
            this.trackBarY.Name = "trackBarY";
            this.trackBarY.Properties.Maximum = 100;
            this.trackBarY.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarY.Size = new System.Drawing.Size(313, 45);
            this.trackBarY.TabIndex = 5;
            this.trackBarY.EditValueChanged += new System.EventHandler(this.trackBarY_EditValueChanged);
            // 
            // labelMaxAngle
            // 
            this.labelMaxAngle.AutoSize = true;
            this.labelMaxAngle.Location = new System.Drawing.Point(267, 57);
            this.labelMaxAngle.Name = "labelMaxAngle";
            this.labelMaxAngle.Size = new System.Drawing.Size(34, 14);
            this.labelMaxAngle.TabIndex = 2;
            this.labelMaxAngle.Text = "180°";
            // 
            // labelMinAngle
            // 
            this.labelMinAngle.AutoSize = true;
            this.labelMinAngle.Location = new System.Drawing.Point(20, 57);
            this.labelMinAngle.Name = "labelMinAngle";
            this.labelMinAngle.Size = new System.Drawing.Size(20, 14);
            this.labelMinAngle.TabIndex = 1;
            this.labelMinAngle.Text = "0°";
            // 
            // textBoxCurAngle
            // 
            this.textBoxCurAngle.Location = new System.Drawing.Point(118, 50);
            this.textBoxCurAngle.Name = "textBoxCurAngle";
            this.textBoxCurAngle.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textBoxCurAngle.Properties.Mask.EditMask = "\\-?[0-9]+(\\.[0-9]+)?";
            this.textBoxCurAngle.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxCurAngle.Properties.Mask.ShowPlaceHolders = false;
            this.textBoxCurAngle.Size = new System.Drawing.Size(100, 21);
            this.textBoxCurAngle.TabIndex = 7;
            this.textBoxCurAngle.Leave += new System.EventHandler(this.textBoxCurAngle_Leave);
            // 
            // trackBarAngle
            // 
            this.trackBarAngle.EditValue = null;
            this.trackBarAngle.Location = new System.Drawing.Point(9, 26);
            this.trackBarAngle.Name = "trackBarAngle";
            this.trackBarAngle.Properties.Maximum = 100;
            this.trackBarAngle.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarAngle.Size = new System.Drawing.Size(313, 45);
            this.trackBarAngle.TabIndex = 6;
            this.trackBarAngle.EditValueChanged += new System.EventHandler(this.trackBarAngle_EditValueChanged);
            // 
            // radioGroupModelSide
            // 
            this.radioGroupModelSide.Location = new System.Drawing.Point(81, 31);
            this.radioGroupModelSide.Name = "radioGroupModelSide";
            this.radioGroupModelSide.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "左侧"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "右侧")});
            this.radioGroupModelSide.Size = new System.Drawing.Size(137, 26);
            this.radioGroupModelSide.TabIndex = 26;
            this.radioGroupModelSide.EditValueChanged += new System.EventHandler(this.radioGroupModelSide_EditValueChanged);
            // 
            // radioGroupDisMode
            // 
            this.radioGroupDisMode.Location = new System.Drawing.Point(81, 63);
            this.radioGroupDisMode.Name = "radioGroupDisMode";
            this.radioGroupDisMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "体"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "切片")});
            this.radioGroupDisMode.Size = new System.Drawing.Size(137, 26);
            this.radioGroupDisMode.TabIndex = 25;
            this.radioGroupDisMode.EditValueChanged += new System.EventHandler(this.radioGroupDisMode_EditValueChanged);
            // 
            // buttonSaveModel
            // 
            this.buttonSaveModel.Location = new System.Drawing.Point(240, 65);
            this.buttonSaveModel.Name = "buttonSaveModel";
            this.buttonSaveModel.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveModel.TabIndex = 1;
            this.buttonSaveModel.Text = "保存模型";
            this.buttonSaveModel.Click += new System.EventHandler(this.buttonSaveModel_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "显示模式:";
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(240, 32);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(75, 23);
            this.buttonReset.TabIndex = 0;
            this.buttonReset.Text = "还原模型";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 14);
            this.label8.TabIndex = 0;
            this.label8.Text = "模型方位:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.textBoxCurX);
            this.groupControl1.Controls.Add(this.labelMaxX);
            this.groupControl1.Controls.Add(this.labelMinX);
            this.groupControl1.Controls.Add(this.trackBarX);
            this.groupControl1.Location = new System.Drawing.Point(3, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(330, 85);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "X坐标";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.textBoxCurY);
            this.groupControl2.Controls.Add(this.labelMaxY);
            this.groupControl2.Controls.Add(this.labelMinY);
            this.groupControl2.Controls.Add(this.trackBarY);
            this.groupControl2.Location = new System.Drawing.Point(3, 89);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(330, 85);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Y坐标";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.textBoxCurAngle);
            this.groupControl3.Controls.Add(this.labelMaxAngle);
            this.groupControl3.Controls.Add(this.labelMinAngle);
            this.groupControl3.Controls.Add(this.trackBarAngle);
            this.groupControl3.Location = new System.Drawing.Point(3, 178);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(330, 85);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.Text = "方位角";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.radioGroupModelSide);
            this.groupControl4.Controls.Add(this.label8);
            this.groupControl4.Controls.Add(this.radioGroupDisMode);
            this.groupControl4.Controls.Add(this.buttonReset);
            this.groupControl4.Controls.Add(this.buttonSaveModel);
            this.groupControl4.Controls.Add(this.label7);
            this.groupControl4.Location = new System.Drawing.Point(3, 267);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(330, 98);
            this.groupControl4.TabIndex = 3;
            this.groupControl4.Text = "其他参数";
            // 
            // DlgXYCut
            // 
            this.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 368);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DlgXYCut";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "任意平面切割";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgXYCut_FormClosed);
            this.Shown += new System.EventHandler(this.DlgXYCut_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCurX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCurY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCurAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupModelSide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDisMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelMaxX;
        private System.Windows.Forms.Label labelMinX;
        private System.Windows.Forms.Label labelMaxY;
        private System.Windows.Forms.Label labelMinY;
        private System.Windows.Forms.Label labelMaxAngle;
        private System.Windows.Forms.Label labelMinAngle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.TrackBarControl trackBarX;
        private DevExpress.XtraEditors.TrackBarControl trackBarY;
        private DevExpress.XtraEditors.TrackBarControl trackBarAngle;
        private DevExpress.XtraEditors.RadioGroup radioGroupModelSide;
        private DevExpress.XtraEditors.RadioGroup radioGroupDisMode;
        private DevExpress.XtraEditors.SimpleButton buttonSaveModel;
        private DevExpress.XtraEditors.SimpleButton buttonReset;
        private DevExpress.XtraEditors.TextEdit textBoxCurX;
        private DevExpress.XtraEditors.TextEdit textBoxCurY;
        private DevExpress.XtraEditors.TextEdit textBoxCurAngle;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
    }
}
