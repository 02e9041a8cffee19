namespace RalteTec.G3DAttrModeling.Plugin.ModelingDialog
{
    partial class DlgXQModel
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControlSource = new DevExpress.XtraEditors.GroupControl();
            this.radioGroupType = new DevExpress.XtraEditors.RadioGroup();
            this.label1 = new System.Windows.Forms.Label();
            this.BUTTONEDIT_URL = new DevExpress.XtraEditors.ButtonEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxField = new System.Windows.Forms.ComboBox();
            this.groupControlRegion = new DevExpress.XtraEditors.GroupControl();
            this.radioGroupMode = new DevExpress.XtraEditors.RadioGroup();
            this.CHECKBOX_RANGE = new DevExpress.XtraEditors.CheckEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.TEXTBOX_XMIN = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.TEXTBOX_XMAX = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.TEXTBOX_YMIN = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.TEXTBOX_YMAX = new DevExpress.XtraEditors.TextEdit();
            this.BUTTON_OK = new DevExpress.XtraEditors.SimpleButton();
            this.BUTTON_CANCEL = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSource)).BeginInit();
            this.groupControlSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BUTTONEDIT_URL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRegion)).BeginInit();
            this.groupControlRegion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_RANGE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_XMIN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_XMAX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_YMIN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_YMAX.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControlSource
            // 
            this.groupControlSource.Controls.Add(this.radioGroupType);
            this.groupControlSource.Controls.Add(this.label1);
            this.groupControlSource.Controls.Add(this.BUTTONEDIT_URL);
            this.groupControlSource.Controls.Add(this.label2);
            this.groupControlSource.Controls.Add(this.comboBoxField);
            this.groupControlSource.Location = new System.Drawing.Point(7, 3);
            this.groupControlSource.Name = "groupControlSource";
            this.groupControlSource.Size = new System.Drawing.Size(346, 115);
            this.groupControlSource.TabIndex = 0;
            this.groupControlSource.Text = "建模数据";
            // 
            // radioGroupType
            // 
            this.radioGroupType.Location = new System.Drawing.Point(10, 24);
            this.radioGroupType.Name = "radioGroupType";
            this.radioGroupType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "离散点数据"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "体模型数据")});
            this.radioGroupType.Size = new System.Drawing.Size(326, 25);
            this.radioGroupType.TabIndex = 0;
            this.radioGroupType.SelectedIndexChanged += new System.EventHandler(this.radioGroupType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "数据路径:";
            // 
            // BUTTONEDIT_URL
            // 
            this.BUTTONEDIT_URL.Location = new System.Drawing.Point(80, 56);
            this.BUTTONEDIT_URL.Name = "BUTTONEDIT_URL";
            this.BUTTONEDIT_URL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BUTTONEDIT_URL.Size = new System.Drawing.Size(256, 21);
            this.BUTTONEDIT_URL.TabIndex = 2;
            this.BUTTONEDIT_URL.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BUTTONEDIT_URL_ButtonClick);
            this.BUTTONEDIT_URL.TextChanged += new System.EventHandler(this.BUTTONEDIT_URL_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "属性字段:";
            // 
            // comboBoxField
            // 
            this.comboBoxField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxField.FormattingEnabled = true;
            this.comboBoxField.Location = new System.Drawing.Point(80, 84);
            this.comboBoxField.Name = "comboBoxField";
            this.comboBoxField.Size = new System.Drawing.Size(256, 22);
            this.comboBoxField.TabIndex = 4;
            this.comboBoxField.SelectedIndexChanged += new System.EventHandler(this.comboBoxField_SelectedIndexChanged);
            // 
            // groupControlRegion
            // 
            this.groupControlRegion.Controls.Add(this.radioGroupMode);
            this.groupControlRegion.Controls.Add(this.CHECKBOX_RANGE);
            this.groupControlRegion.Controls.Add(this.label3);
            this.groupControlRegion.Controls.Add(this.TEXTBOX_XMIN);
            this.groupControlRegion.Controls.Add(this.label4);
            this.groupControlRegion.Controls.Add(this.TEXTBOX_XMAX);
            this.groupControlRegion.Controls.Add(this.label5);
            this.groupControlRegion.Controls.Add(this.TEXTBOX_YMIN);
            this.groupControlRegion.Controls.Add(this.label6);
            this.groupControlRegion.Controls.Add(this.TEXTBOX_YMAX);
            this.groupControlRegion.Location = new System.Drawing.Point(7, 123);
            this.groupControlRegion.Name = "groupControlRegion";
            this.groupControlRegion.Size = new System.Drawing.Size(346, 140);
            this.groupControlRegion.TabIndex = 1;
            this.groupControlRegion.Text = "建模范围";
            // 
            // radioGroupMode
            // 
            this.radioGroupMode.Location = new System.Drawing.Point(10, 24);
            this.radioGroupMode.Name = "radioGroupMode";
            this.radioGroupMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "参数设置建模"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "预览模型拉框选区")});
            this.radioGroupMode.Size = new System.Drawing.Size(326, 25);
            this.radioGroupMode.TabIndex = 0;
            this.radioGroupMode.SelectedIndexChanged += new System.EventHandler(this.radioGroupMode_SelectedIndexChanged);
            // 
            // CHECKBOX_RANGE
            // 
            this.CHECKBOX_RANGE.EditValue = false;
            this.CHECKBOX_RANGE.Location = new System.Drawing.Point(8, 56);
            this.CHECKBOX_RANGE.Name = "CHECKBOX_RANGE";
            this.CHECKBOX_RANGE.Properties.Caption = "指定建模范围";
            this.CHECKBOX_RANGE.Size = new System.Drawing.Size(120, 19);
            this.CHECKBOX_RANGE.TabIndex = 1;
            this.CHECKBOX_RANGE.CheckedChanged += new System.EventHandler(this.CHECKBOX_RANGE_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "X范围:";
            // 
            // TEXTBOX_XMIN
            // 
            this.TEXTBOX_XMIN.Location = new System.Drawing.Point(80, 83);
            this.TEXTBOX_XMIN.Name = "TEXTBOX_XMIN";
            this.TEXTBOX_XMIN.Size = new System.Drawing.Size(115, 21);
            this.TEXTBOX_XMIN.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(202, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 14);
            this.label4.TabIndex = 4;
            this.label4.Text = "~";
            // 
            // TEXTBOX_XMAX
            // 
            this.TEXTBOX_XMAX.Location = new System.Drawing.Point(221, 83);
            this.TEXTBOX_XMAX.Name = "TEXTBOX_XMAX";
            this.TEXTBOX_XMAX.Size = new System.Drawing.Size(115, 21);
            this.TEXTBOX_XMAX.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 14);
            this.label5.TabIndex = 6;
            this.label5.Text = "Y范围:";
            // 
            // TEXTBOX_YMIN
            // 
            this.TEXTBOX_YMIN.Location = new System.Drawing.Point(80, 110);
            this.TEXTBOX_YMIN.Name = "TEXTBOX_YMIN";
            this.TEXTBOX_YMIN.Size = new System.Drawing.Size(115, 21);
            this.TEXTBOX_YMIN.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(202, 113);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(16, 14);
            this.label6.TabIndex = 8;
            this.label6.Text = "~";
            // 
            // TEXTBOX_YMAX
            // 
            this.TEXTBOX_YMAX.Location = new System.Drawing.Point(221, 110);
            this.TEXTBOX_YMAX.Name = "TEXTBOX_YMAX";
            this.TEXTBOX_YMAX.Size = new System.Drawing.Size(115, 21);
            this.TEXTBOX_YMAX.TabIndex = 9;
            // 
            // BUTTON_OK
            // 
            this.BUTTON_OK.Location = new System.Drawing.Point(197, 270);
            this.BUTTON_OK.Name = "BUTTON_OK";
            this.BUTTON_OK.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_OK.TabIndex = 2;
            this.BUTTON_OK.Text = "确定";
            this.BUTTON_OK.Click += new System.EventHandler(this.BUTTON_OK_Click);
            // 
            // BUTTON_CANCEL
            // 
            this.BUTTON_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BUTTON_CANCEL.Location = new System.Drawing.Point(278, 270);
            this.BUTTON_CANCEL.Name = "BUTTON_CANCEL";
            this.BUTTON_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_CANCEL.TabIndex = 3;
            this.BUTTON_CANCEL.Text = "取消";
            // 
            // DlgXQModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 300);
            this.Controls.Add(this.BUTTON_CANCEL);
            this.Controls.Add(this.BUTTON_OK);
            this.Controls.Add(this.groupControlRegion);
            this.Controls.Add(this.groupControlSource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgXQModel";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "属性体模型数据选择";
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSource)).EndInit();
            this.groupControlSource.ResumeLayout(false);
            this.groupControlSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BUTTONEDIT_URL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRegion)).EndInit();
            this.groupControlRegion.ResumeLayout(false);
            this.groupControlRegion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_RANGE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_XMIN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_XMAX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_YMIN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_YMAX.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl groupControlSource;
        private DevExpress.XtraEditors.RadioGroup radioGroupType;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.ButtonEdit BUTTONEDIT_URL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxField;
        private DevExpress.XtraEditors.GroupControl groupControlRegion;
        private DevExpress.XtraEditors.RadioGroup radioGroupMode;
        private DevExpress.XtraEditors.CheckEdit CHECKBOX_RANGE;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_XMIN;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_XMAX;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_YMIN;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_YMAX;
        private DevExpress.XtraEditors.SimpleButton BUTTON_OK;
        private DevExpress.XtraEditors.SimpleButton BUTTON_CANCEL;
    }
}
