namespace RalteTecPluginModelingFun.钻孔分区图建模
{
    partial class ShowZKLayerInfo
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
            this.listBoxHoles = new System.Windows.Forms.ListBox();
            this.labelTip = new System.Windows.Forms.Label();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.listBoxHoles);
            this.groupControl1.Controls.Add(this.labelTip);
            this.groupControl1.Location = new System.Drawing.Point(7, 7);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(240, 286);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "钻孔列表";
            // 
            // labelTip
            // 
            this.labelTip.AutoSize = true;
            this.labelTip.Location = new System.Drawing.Point(6, 25);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(151, 14);
            this.labelTip.TabIndex = 0;
            this.labelTip.Text = "下列钻孔不符合标准层序：";
            // 
            // listBoxHoles
            // 
            this.listBoxHoles.FormattingEnabled = true;
            this.listBoxHoles.ItemHeight = 14;
            this.listBoxHoles.Location = new System.Drawing.Point(6, 45);
            this.listBoxHoles.Name = "listBoxHoles";
            this.listBoxHoles.Size = new System.Drawing.Size(228, 228);
            this.listBoxHoles.TabIndex = 1;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(172, 300);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "关闭";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // ShowZKLayerInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(254, 330);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowZKLayerInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "钻孔层序检查";
            this.Load += new System.EventHandler(this.ShowZKLayerInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.ListBox listBoxHoles;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
    }
}
