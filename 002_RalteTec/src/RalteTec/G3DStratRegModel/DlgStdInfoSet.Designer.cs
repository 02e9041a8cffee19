namespace RalteTec.G3DStratRegModel
{
    partial class DlgStdInfoSet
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
            this.listSTD = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.comboLIN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboPNT = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textREG = new DevExpress.XtraEditors.ButtonEdit();
            this.textLIN = new DevExpress.XtraEditors.ButtonEdit();
            this.textPNT = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLIN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPNT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textREG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLIN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPNT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // listSTD
            // 
            this.listSTD.FormattingEnabled = true;
            this.listSTD.ItemHeight = 14;
            this.listSTD.Location = new System.Drawing.Point(5, 26);
            this.listSTD.Name = "listSTD";
            this.listSTD.Size = new System.Drawing.Size(118, 270);
            this.listSTD.TabIndex = 10;
            this.listSTD.SelectedIndexChanged += new System.EventHandler(this.listSTD_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(134, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "高程字段";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(136, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "高程字段";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.listSTD);
            this.groupControl1.Location = new System.Drawing.Point(7, 7);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(128, 304);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "标准地层列表";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.comboLIN);
            this.groupControl2.Controls.Add(this.comboPNT);
            this.groupControl2.Controls.Add(this.textREG);
            this.groupControl2.Controls.Add(this.textLIN);
            this.groupControl2.Controls.Add(this.label2);
            this.groupControl2.Controls.Add(this.label1);
            this.groupControl2.Controls.Add(this.textPNT);
            this.groupControl2.Location = new System.Drawing.Point(141, 7);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(303, 304);
            this.groupControl2.TabIndex = 6;
            this.groupControl2.Text = "约束数据";
            // 
            // comboLIN
            // 
            this.comboLIN.Location = new System.Drawing.Point(198, 139);
            this.comboLIN.Name = "comboLIN";
            this.comboLIN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboLIN.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboLIN.Size = new System.Drawing.Size(100, 21);
            this.comboLIN.TabIndex = 7;
            this.comboLIN.SelectedIndexChanged += new System.EventHandler(this.comboLIN_SelectedIndexChanged);
            // 
            // comboPNT
            // 
            this.comboPNT.Location = new System.Drawing.Point(198, 62);
            this.comboPNT.Name = "comboPNT";
            this.comboPNT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboPNT.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboPNT.Size = new System.Drawing.Size(100, 21);
            this.comboPNT.TabIndex = 6;
            this.comboPNT.SelectedIndexChanged += new System.EventHandler(this.comboPNT_SelectedIndexChanged);
            // 
            // textREG
            // 
            this.textREG.Location = new System.Drawing.Point(6, 179);
            this.textREG.Name = "textREG";
            this.textREG.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textREG.Properties.ReadOnly = true;
            this.textREG.Size = new System.Drawing.Size(292, 21);
            this.textREG.TabIndex = 2;
            this.textREG.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textREG_ButtonClick);
            // 
            // textLIN
            // 
            this.textLIN.Location = new System.Drawing.Point(5, 102);
            this.textLIN.Name = "textLIN";
            this.textLIN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textLIN.Properties.ReadOnly = true;
            this.textLIN.Size = new System.Drawing.Size(292, 21);
            this.textLIN.TabIndex = 1;
            this.textLIN.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textLIN_ButtonClick);
            // 
            // textPNT
            // 
            this.textPNT.Location = new System.Drawing.Point(6, 34);
            this.textPNT.Name = "textPNT";
            this.textPNT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textPNT.Properties.ReadOnly = true;
            this.textPNT.Size = new System.Drawing.Size(292, 21);
            this.textPNT.TabIndex = 0;
            this.textPNT.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textPNT_ButtonClick);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(278, 318);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(369, 318);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // DlgStdInfoSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(452, 349);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DlgStdInfoSet";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置标准地层与约束数据";
            this.Shown += new System.EventHandler(this.DlgStdInfoSet_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLIN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPNT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textREG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textLIN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPNT.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listSTD;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.ButtonEdit textREG;
        private DevExpress.XtraEditors.ButtonEdit textLIN;
        private DevExpress.XtraEditors.ButtonEdit textPNT;
        private DevExpress.XtraEditors.ComboBoxEdit comboLIN;
        private DevExpress.XtraEditors.ComboBoxEdit comboPNT;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
