namespace RalteTecPluginModelingFun
{
    partial class EarthGPhotoPutIn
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.textTexture = new DevExpress.XtraEditors.TextEdit();
            this.textImage = new DevExpress.XtraEditors.ButtonEdit();
            this.textREG = new DevExpress.XtraEditors.ButtonEdit();
            this.textLine = new DevExpress.XtraEditors.ButtonEdit();
            this.textMdlName = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textTexture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textREG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMdlName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.textTexture);
            this.groupControl1.Controls.Add(this.textImage);
            this.groupControl1.Controls.Add(this.textREG);
            this.groupControl1.Controls.Add(this.textLine);
            this.groupControl1.Controls.Add(this.textMdlName);
            this.groupControl1.Controls.Add(this.label5);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Location = new System.Drawing.Point(7, 7);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(410, 172);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "导入参数";
            // 
            // textTexture
            // 
            this.textTexture.EditValue = "1.0";
            this.textTexture.Location = new System.Drawing.Point(84, 138);
            this.textTexture.Name = "textTexture";
            this.textTexture.Size = new System.Drawing.Size(100, 21);
            this.textTexture.TabIndex = 9;
            // 
            // textImage
            // 
            this.textImage.Location = new System.Drawing.Point(84, 111);
            this.textImage.Name = "textImage";
            this.textImage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textImage.Properties.ReadOnly = true;
            this.textImage.Size = new System.Drawing.Size(318, 21);
            this.textImage.TabIndex = 7;
            this.textImage.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textImage_ButtonClick);
            // 
            // textREG
            // 
            this.textREG.Location = new System.Drawing.Point(84, 84);
            this.textREG.Name = "textREG";
            this.textREG.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textREG.Properties.ReadOnly = true;
            this.textREG.Size = new System.Drawing.Size(318, 21);
            this.textREG.TabIndex = 5;
            this.textREG.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textREG_ButtonClick);
            // 
            // textLine
            // 
            this.textLine.Location = new System.Drawing.Point(84, 57);
            this.textLine.Name = "textLine";
            this.textLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textLine.Properties.ReadOnly = true;
            this.textLine.Size = new System.Drawing.Size(318, 21);
            this.textLine.TabIndex = 3;
            this.textLine.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textLine_ButtonClick);
            // 
            // textMdlName
            // 
            this.textMdlName.EditValue = "地球物理图片模型";
            this.textMdlName.Location = new System.Drawing.Point(84, 30);
            this.textMdlName.Name = "textMdlName";
            this.textMdlName.Size = new System.Drawing.Size(318, 21);
            this.textMdlName.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "纹理大小：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "图片文件：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "区数据：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "剖面线：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "模型名称：";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(261, 186);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(342, 186);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // EarthGPhotoPutIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 216);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EarthGPhotoPutIn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "地球物理图片导入";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textTexture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textREG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMdlName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit textMdlName;
        private DevExpress.XtraEditors.ButtonEdit textLine;
        private DevExpress.XtraEditors.ButtonEdit textREG;
        private DevExpress.XtraEditors.ButtonEdit textImage;
        private DevExpress.XtraEditors.TextEdit textTexture;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
