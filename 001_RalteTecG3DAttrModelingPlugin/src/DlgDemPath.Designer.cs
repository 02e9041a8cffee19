namespace RalteTec.G3DAttrModeling.Plugin
{
    partial class DlgDemPath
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
            this.checkBoxDem = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxBound = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxDemPath = new DevExpress.XtraEditors.TextEdit();
            this.textBoxBound = new DevExpress.XtraEditors.TextEdit();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDemPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBound.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxDem
            // 
            this.checkBoxDem.EditValue = true;
            this.checkBoxDem.Location = new System.Drawing.Point(6, 9);
            this.checkBoxDem.Name = "checkBoxDem";
            this.checkBoxDem.Properties.Caption = "地形约束";
            this.checkBoxDem.Size = new System.Drawing.Size(75, 19);
            this.checkBoxDem.TabIndex = 8;
            this.checkBoxDem.CheckedChanged += new System.EventHandler(this.checkBoxDem_CheckedChanged);
            // 
            // checkBoxBound
            // 
            this.checkBoxBound.EditValue = true;
            this.checkBoxBound.Location = new System.Drawing.Point(6, 40);
            this.checkBoxBound.Name = "checkBoxBound";
            this.checkBoxBound.Properties.Caption = "边界约束";
            this.checkBoxBound.Size = new System.Drawing.Size(75, 19);
            this.checkBoxBound.TabIndex = 9;
            this.checkBoxBound.CheckedChanged += new System.EventHandler(this.checkBoxBound_CheckedChanged);
            // 
            // textBoxDemPath
            // 
            this.textBoxDemPath.Location = new System.Drawing.Point(77, 7);
            this.textBoxDemPath.Name = "textBoxDemPath";
            this.textBoxDemPath.Properties.ReadOnly = true;
            this.textBoxDemPath.Size = new System.Drawing.Size(170, 21);
            this.textBoxDemPath.TabIndex = 10;
            // 
            // textBoxBound
            // 
            this.textBoxBound.Location = new System.Drawing.Point(77, 39);
            this.textBoxBound.Name = "textBoxBound";
            this.textBoxBound.Properties.ReadOnly = true;
            this.textBoxBound.Size = new System.Drawing.Size(170, 21);
            this.textBoxBound.TabIndex = 11;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(91, 66);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(172, 66);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "取消";
            // 
            // DlgDemPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(253, 93);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxBound);
            this.Controls.Add(this.textBoxDemPath);
            this.Controls.Add(this.checkBoxBound);
            this.Controls.Add(this.checkBoxDem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgDemPath";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "约束数据参数设置";
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxBound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDemPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBound.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.CheckEdit checkBoxDem;
        private DevExpress.XtraEditors.CheckEdit checkBoxBound;
        private DevExpress.XtraEditors.TextEdit textBoxDemPath;
        private DevExpress.XtraEditors.TextEdit textBoxBound;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
