namespace RalteTec.G3DAttrModeling.Plugin
{
    partial class DlgSaveModel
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

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.BUTTON_PATH = new DevExpress.XtraEditors.SimpleButton();
            this.TEXTBOX_PATH = new DevExpress.XtraEditors.ButtonEdit();
            this.spinEditCol = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditRow = new DevExpress.XtraEditors.SpinEdit();
            this.radioGroupAtt = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.TEXTBOX_SFCLS = new DevExpress.XtraEditors.TextEdit();
            this.CHECKBOX_SFCLS = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.CHECKBOX_TEXT = new DevExpress.XtraEditors.CheckEdit();
            this.TEXTBOX_TEXT = new DevExpress.XtraEditors.TextEdit();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.CHECKBOX_3D_SUR = new DevExpress.XtraEditors.CheckEdit();
            this.TEXTBOX_3D_SUR = new DevExpress.XtraEditors.TextEdit();
            this.BUTTON_OK = new DevExpress.XtraEditors.SimpleButton();
            this.BUTTON_CANCEL = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_PATH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupAtt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_SFCLS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_SFCLS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_TEXT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_TEXT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_3D_SUR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_3D_SUR.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 14);
            this.label3.TabIndex = 6;
            this.label3.Text = "输出结果:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(166, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "列数:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "行数:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.BUTTON_PATH);
            this.groupControl1.Controls.Add(this.TEXTBOX_PATH);
            this.groupControl1.Controls.Add(this.spinEditCol);
            this.groupControl1.Controls.Add(this.spinEditRow);
            this.groupControl1.Controls.Add(this.radioGroupAtt);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Location = new System.Drawing.Point(7, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(330, 114);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "栅格信息";
            // 
            // BUTTON_PATH
            // 
            this.BUTTON_PATH.Location = new System.Drawing.Point(286, 83);
            this.BUTTON_PATH.Name = "BUTTON_PATH";
            this.BUTTON_PATH.Size = new System.Drawing.Size(31, 23);
            this.BUTTON_PATH.TabIndex = 10;
            this.BUTTON_PATH.Text = "...";
            this.BUTTON_PATH.Click += new System.EventHandler(this.BUTTON_PATH_Click);
            // 
            // TEXTBOX_PATH
            // 
            this.TEXTBOX_PATH.Location = new System.Drawing.Point(75, 85);
            this.TEXTBOX_PATH.Name = "TEXTBOX_PATH";
            this.TEXTBOX_PATH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TEXTBOX_PATH.Properties.ReadOnly = true;
            this.TEXTBOX_PATH.Size = new System.Drawing.Size(203, 21);
            this.TEXTBOX_PATH.TabIndex = 9;
            this.TEXTBOX_PATH.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TEXTBOX_PATH_ButtonClick);
            // 
            // spinEditCol
            // 
            this.spinEditCol.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditCol.Location = new System.Drawing.Point(212, 58);
            this.spinEditCol.Name = "spinEditCol";
            this.spinEditCol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditCol.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditCol.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditCol.Size = new System.Drawing.Size(66, 21);
            this.spinEditCol.TabIndex = 8;
            this.spinEditCol.EditValueChanged += new System.EventHandler(this.spinEditCol_EditValueChanged);
            // 
            // spinEditRow
            // 
            this.spinEditRow.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditRow.Location = new System.Drawing.Point(51, 58);
            this.spinEditRow.Name = "spinEditRow";
            this.spinEditRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditRow.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spinEditRow.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditRow.Size = new System.Drawing.Size(66, 21);
            this.spinEditRow.TabIndex = 7;
            this.spinEditRow.EditValueChanged += new System.EventHandler(this.spinEditRow_EditValueChanged);
            // 
            // radioGroupAtt
            // 
            this.radioGroupAtt.Location = new System.Drawing.Point(13, 26);
            this.radioGroupAtt.Name = "radioGroupAtt";
            this.radioGroupAtt.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "颜色值"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "属性值")});
            this.radioGroupAtt.Size = new System.Drawing.Size(304, 25);
            this.radioGroupAtt.TabIndex = 0;
            this.radioGroupAtt.SelectedIndexChanged += new System.EventHandler(this.radioGroupAtt_SelectedIndexChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.TEXTBOX_SFCLS);
            this.groupControl2.Controls.Add(this.CHECKBOX_SFCLS);
            this.groupControl2.Location = new System.Drawing.Point(7, 122);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(330, 63);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "矢量信息";
            // 
            // TEXTBOX_SFCLS
            // 
            this.TEXTBOX_SFCLS.Location = new System.Drawing.Point(122, 29);
            this.TEXTBOX_SFCLS.Name = "TEXTBOX_SFCLS";
            this.TEXTBOX_SFCLS.Properties.ReadOnly = true;
            this.TEXTBOX_SFCLS.Size = new System.Drawing.Size(195, 21);
            this.TEXTBOX_SFCLS.TabIndex = 11;
            // 
            // CHECKBOX_SFCLS
            // 
            this.CHECKBOX_SFCLS.EditValue = true;
            this.CHECKBOX_SFCLS.Location = new System.Drawing.Point(6, 29);
            this.CHECKBOX_SFCLS.Name = "CHECKBOX_SFCLS";
            this.CHECKBOX_SFCLS.Properties.Caption = "生成矢量数据";
            this.CHECKBOX_SFCLS.Size = new System.Drawing.Size(109, 19);
            this.CHECKBOX_SFCLS.TabIndex = 0;
            this.CHECKBOX_SFCLS.CheckedChanged += new System.EventHandler(this.CHECKBOX_SFCLS_CheckedChanged);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.CHECKBOX_TEXT);
            this.groupControl3.Controls.Add(this.TEXTBOX_TEXT);
            this.groupControl3.Location = new System.Drawing.Point(7, 191);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(330, 58);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.Text = "文本信息";
            // 
            // CHECKBOX_TEXT
            // 
            this.CHECKBOX_TEXT.EditValue = true;
            this.CHECKBOX_TEXT.Location = new System.Drawing.Point(6, 28);
            this.CHECKBOX_TEXT.Name = "CHECKBOX_TEXT";
            this.CHECKBOX_TEXT.Properties.Caption = "生成文本文件";
            this.CHECKBOX_TEXT.Size = new System.Drawing.Size(109, 19);
            this.CHECKBOX_TEXT.TabIndex = 12;
            this.CHECKBOX_TEXT.CheckedChanged += new System.EventHandler(this.CHECKBOX_TEXT_CheckedChanged);
            // 
            // TEXTBOX_TEXT
            // 
            this.TEXTBOX_TEXT.Location = new System.Drawing.Point(122, 28);
            this.TEXTBOX_TEXT.Name = "TEXTBOX_TEXT";
            this.TEXTBOX_TEXT.Properties.ReadOnly = true;
            this.TEXTBOX_TEXT.Size = new System.Drawing.Size(195, 21);
            this.TEXTBOX_TEXT.TabIndex = 12;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.CHECKBOX_3D_SUR);
            this.groupControl4.Controls.Add(this.TEXTBOX_3D_SUR);
            this.groupControl4.Location = new System.Drawing.Point(7, 255);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(330, 62);
            this.groupControl4.TabIndex = 3;
            this.groupControl4.Text = "三维剖面";
            // 
            // CHECKBOX_3D_SUR
            // 
            this.CHECKBOX_3D_SUR.EditValue = true;
            this.CHECKBOX_3D_SUR.Location = new System.Drawing.Point(7, 31);
            this.CHECKBOX_3D_SUR.Name = "CHECKBOX_3D_SUR";
            this.CHECKBOX_3D_SUR.Properties.Caption = "生成三维剖面";
            this.CHECKBOX_3D_SUR.Size = new System.Drawing.Size(109, 19);
            this.CHECKBOX_3D_SUR.TabIndex = 13;
            this.CHECKBOX_3D_SUR.CheckedChanged += new System.EventHandler(this.CHECKBOX_3D_SUR_CheckedChanged);
            // 
            // TEXTBOX_3D_SUR
            // 
            this.TEXTBOX_3D_SUR.Location = new System.Drawing.Point(122, 31);
            this.TEXTBOX_3D_SUR.Name = "TEXTBOX_3D_SUR";
            this.TEXTBOX_3D_SUR.Properties.ReadOnly = true;
            this.TEXTBOX_3D_SUR.Size = new System.Drawing.Size(195, 21);
            this.TEXTBOX_3D_SUR.TabIndex = 13;
            // 
            // BUTTON_OK
            // 
            this.BUTTON_OK.Location = new System.Drawing.Point(176, 323);
            this.BUTTON_OK.Name = "BUTTON_OK";
            this.BUTTON_OK.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_OK.TabIndex = 8;
            this.BUTTON_OK.Text = "确定";
            this.BUTTON_OK.Click += new System.EventHandler(this.BUTTON_OK_Click);
            // 
            // BUTTON_CANCEL
            // 
            this.BUTTON_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BUTTON_CANCEL.Location = new System.Drawing.Point(262, 323);
            this.BUTTON_CANCEL.Name = "BUTTON_CANCEL";
            this.BUTTON_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_CANCEL.TabIndex = 9;
            this.BUTTON_CANCEL.Text = "取消";
            this.BUTTON_CANCEL.Click += new System.EventHandler(this.BUTTON_CANCEL_Click);
            // 
            // DlgSaveModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 351);
            this.Controls.Add(this.BUTTON_CANCEL);
            this.Controls.Add(this.BUTTON_OK);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSaveModel";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "保存模型参数设置";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_PATH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupAtt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_SFCLS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_SFCLS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_TEXT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_TEXT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_3D_SUR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_3D_SUR.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroupAtt;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.SpinEdit spinEditRow;
        private DevExpress.XtraEditors.SimpleButton BUTTON_PATH;
        private DevExpress.XtraEditors.ButtonEdit TEXTBOX_PATH;
        private DevExpress.XtraEditors.SpinEdit spinEditCol;
        private DevExpress.XtraEditors.CheckEdit CHECKBOX_SFCLS;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_SFCLS;
        private DevExpress.XtraEditors.CheckEdit CHECKBOX_TEXT;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_TEXT;
        private DevExpress.XtraEditors.CheckEdit CHECKBOX_3D_SUR;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_3D_SUR;
        private DevExpress.XtraEditors.SimpleButton BUTTON_OK;
        private DevExpress.XtraEditors.SimpleButton BUTTON_CANCEL;
    }
}
