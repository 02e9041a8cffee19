namespace RalteTec.G3DStratRegModel
{
    partial class DlgBSplParaSet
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
            this.spinLayerNum = new DevExpress.XtraEditors.SpinEdit();
            this.labelLayerNum = new System.Windows.Forms.Label();
            this.spinXCtrlNum = new DevExpress.XtraEditors.SpinEdit();
            this.labelXCtrlNum = new System.Windows.Forms.Label();
            this.spinYCtrlNum = new DevExpress.XtraEditors.SpinEdit();
            this.labelYCtrlNum = new System.Windows.Forms.Label();
            this.spinCalM = new DevExpress.XtraEditors.SpinEdit();
            this.labelCalM = new System.Windows.Forms.Label();
            this.spinCalN = new DevExpress.XtraEditors.SpinEdit();
            this.labelCalN = new System.Windows.Forms.Label();
            this.checkCalInvalid = new DevExpress.XtraEditors.CheckEdit();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinLayerNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinXCtrlNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinYCtrlNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCalM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCalN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCalInvalid.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.spinLayerNum);
            this.groupControl1.Controls.Add(this.labelLayerNum);
            this.groupControl1.Controls.Add(this.spinXCtrlNum);
            this.groupControl1.Controls.Add(this.labelXCtrlNum);
            this.groupControl1.Controls.Add(this.spinYCtrlNum);
            this.groupControl1.Controls.Add(this.labelYCtrlNum);
            this.groupControl1.Controls.Add(this.spinCalM);
            this.groupControl1.Controls.Add(this.labelCalM);
            this.groupControl1.Controls.Add(this.spinCalN);
            this.groupControl1.Controls.Add(this.labelCalN);
            this.groupControl1.Controls.Add(this.checkCalInvalid);
            this.groupControl1.Location = new System.Drawing.Point(7, 7);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(262, 197);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "插值参数";
            // 
            // labelLayerNum
            // 
            this.labelLayerNum.AutoSize = true;
            this.labelLayerNum.Location = new System.Drawing.Point(10, 33);
            this.labelLayerNum.Name = "labelLayerNum";
            this.labelLayerNum.Size = new System.Drawing.Size(91, 14);
            this.labelLayerNum.TabIndex = 0;
            this.labelLayerNum.Text = "B样条层数：";
            // 
            // spinLayerNum
            // 
            this.spinLayerNum.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLayerNum.Location = new System.Drawing.Point(136, 30);
            this.spinLayerNum.Name = "spinLayerNum";
            this.spinLayerNum.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinLayerNum.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinLayerNum.Size = new System.Drawing.Size(116, 21);
            this.spinLayerNum.TabIndex = 1;
            // 
            // labelXCtrlNum
            // 
            this.labelXCtrlNum.AutoSize = true;
            this.labelXCtrlNum.Location = new System.Drawing.Point(10, 60);
            this.labelXCtrlNum.Name = "labelXCtrlNum";
            this.labelXCtrlNum.Size = new System.Drawing.Size(91, 14);
            this.labelXCtrlNum.TabIndex = 2;
            this.labelXCtrlNum.Text = "X方向控制点数：";
            // 
            // spinXCtrlNum
            // 
            this.spinXCtrlNum.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinXCtrlNum.Location = new System.Drawing.Point(136, 57);
            this.spinXCtrlNum.Name = "spinXCtrlNum";
            this.spinXCtrlNum.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinXCtrlNum.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinXCtrlNum.Size = new System.Drawing.Size(116, 21);
            this.spinXCtrlNum.TabIndex = 3;
            // 
            // labelYCtrlNum
            // 
            this.labelYCtrlNum.AutoSize = true;
            this.labelYCtrlNum.Location = new System.Drawing.Point(10, 87);
            this.labelYCtrlNum.Name = "labelYCtrlNum";
            this.labelYCtrlNum.Size = new System.Drawing.Size(91, 14);
            this.labelYCtrlNum.TabIndex = 4;
            this.labelYCtrlNum.Text = "Y方向控制点数：";
            // 
            // spinYCtrlNum
            // 
            this.spinYCtrlNum.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinYCtrlNum.Location = new System.Drawing.Point(136, 84);
            this.spinYCtrlNum.Name = "spinYCtrlNum";
            this.spinYCtrlNum.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinYCtrlNum.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinYCtrlNum.Size = new System.Drawing.Size(116, 21);
            this.spinYCtrlNum.TabIndex = 5;
            // 
            // checkCalInvalid
            // 
            this.checkCalInvalid.Location = new System.Drawing.Point(8, 111);
            this.checkCalInvalid.Name = "checkCalInvalid";
            this.checkCalInvalid.Properties.Caption = "计算无效控制点";
            this.checkCalInvalid.Size = new System.Drawing.Size(160, 19);
            this.checkCalInvalid.TabIndex = 6;
            // 
            // labelCalM
            // 
            this.labelCalM.AutoSize = true;
            this.labelCalM.Location = new System.Drawing.Point(10, 141);
            this.labelCalM.Name = "labelCalM";
            this.labelCalM.Size = new System.Drawing.Size(91, 14);
            this.labelCalM.TabIndex = 7;
            this.labelCalM.Text = "计算参数M：";
            // 
            // spinCalM
            // 
            this.spinCalM.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinCalM.Location = new System.Drawing.Point(136, 138);
            this.spinCalM.Name = "spinCalM";
            this.spinCalM.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinCalM.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinCalM.Size = new System.Drawing.Size(116, 21);
            this.spinCalM.TabIndex = 8;
            // 
            // labelCalN
            // 
            this.labelCalN.AutoSize = true;
            this.labelCalN.Location = new System.Drawing.Point(10, 168);
            this.labelCalN.Name = "labelCalN";
            this.labelCalN.Size = new System.Drawing.Size(91, 14);
            this.labelCalN.TabIndex = 9;
            this.labelCalN.Text = "计算参数N：";
            // 
            // spinCalN
            // 
            this.spinCalN.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinCalN.Location = new System.Drawing.Point(136, 165);
            this.spinCalN.Name = "spinCalN";
            this.spinCalN.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinCalN.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinCalN.Size = new System.Drawing.Size(116, 21);
            this.spinCalN.TabIndex = 10;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(113, 211);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(194, 211);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // DlgBSplParaSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 241);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgBSplParaSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "B样条插值参数设置";
            this.Load += new System.EventHandler(this.DlgBSplParaSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinLayerNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinXCtrlNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinYCtrlNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCalM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCalN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCalInvalid.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label labelLayerNum;
        private DevExpress.XtraEditors.SpinEdit spinLayerNum;
        private System.Windows.Forms.Label labelXCtrlNum;
        private DevExpress.XtraEditors.SpinEdit spinXCtrlNum;
        private System.Windows.Forms.Label labelYCtrlNum;
        private DevExpress.XtraEditors.SpinEdit spinYCtrlNum;
        private System.Windows.Forms.Label labelCalM;
        private DevExpress.XtraEditors.SpinEdit spinCalM;
        private System.Windows.Forms.Label labelCalN;
        private DevExpress.XtraEditors.SpinEdit spinCalN;
        private DevExpress.XtraEditors.CheckEdit checkCalInvalid;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
