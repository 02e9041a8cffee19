namespace RalteTec_G3DMapping_Plugin
{
    partial class G3DZKInformation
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.textBoxHolePath = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxRemark = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxZKType = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxY = new DevExpress.XtraEditors.TextEdit();
            this.textBoxX = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxZ = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDepth = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxBHole = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHolePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxZKType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxHolePath);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.textBoxRemark);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.textBoxZKType);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBoxY);
            this.groupBox1.Controls.Add(this.textBoxX);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBoxZ);
            this.groupBox1.Controls.Add(this.textBoxDepth);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBoxBHole);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(571, 160);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "基本信息";
            // 
            // textBoxHolePath
            // 
            this.textBoxHolePath.Location = new System.Drawing.Point(75, 128);
            this.textBoxHolePath.Name = "textBoxHolePath";
            this.textBoxHolePath.Properties.ReadOnly = true;
            this.textBoxHolePath.Size = new System.Drawing.Size(485, 21);
            this.textBoxHolePath.TabIndex = 15;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 131);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 14);
            this.label11.TabIndex = 14;
            this.label11.Text = "钻孔路径：";
            // 
            // textBoxRemark
            // 
            this.textBoxRemark.Location = new System.Drawing.Point(360, 47);
            this.textBoxRemark.Name = "textBoxRemark";
            this.textBoxRemark.Properties.ReadOnly = true;
            this.textBoxRemark.Size = new System.Drawing.Size(200, 21);
            this.textBoxRemark.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(314, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 14);
            this.label8.TabIndex = 12;
            this.label8.Text = "描述：";
            // 
            // textBoxZKType
            // 
            this.textBoxZKType.Location = new System.Drawing.Point(75, 101);
            this.textBoxZKType.Name = "textBoxZKType";
            this.textBoxZKType.Properties.ReadOnly = true;
            this.textBoxZKType.Size = new System.Drawing.Size(90, 21);
            this.textBoxZKType.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 14);
            this.label9.TabIndex = 10;
            this.label9.Text = "钻孔类型：";
            // 
            // textBoxY
            // 
            this.textBoxY.Location = new System.Drawing.Point(230, 74);
            this.textBoxY.Name = "textBoxY";
            this.textBoxY.Properties.ReadOnly = true;
            this.textBoxY.Size = new System.Drawing.Size(76, 21);
            this.textBoxY.TabIndex = 9;
            // 
            // textBoxX
            // 
            this.textBoxX.Location = new System.Drawing.Point(230, 47);
            this.textBoxX.Name = "textBoxX";
            this.textBoxX.Properties.ReadOnly = true;
            this.textBoxX.Size = new System.Drawing.Size(76, 21);
            this.textBoxX.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(174, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 14);
            this.label7.TabIndex = 8;
            this.label7.Text = "纵坐标：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(174, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 14);
            this.label6.TabIndex = 6;
            this.label6.Text = "横坐标：";
            // 
            // textBoxZ
            // 
            this.textBoxZ.Location = new System.Drawing.Point(75, 74);
            this.textBoxZ.Name = "textBoxZ";
            this.textBoxZ.Properties.ReadOnly = true;
            this.textBoxZ.Size = new System.Drawing.Size(90, 21);
            this.textBoxZ.TabIndex = 5;
            // 
            // textBoxDepth
            // 
            this.textBoxDepth.Location = new System.Drawing.Point(75, 47);
            this.textBoxDepth.Name = "textBoxDepth";
            this.textBoxDepth.Properties.ReadOnly = true;
            this.textBoxDepth.Size = new System.Drawing.Size(90, 21);
            this.textBoxDepth.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "钻孔标高：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "钻孔孔深：";
            // 
            // comboBoxBHole
            // 
            this.comboBoxBHole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBHole.FormattingEnabled = true;
            this.comboBoxBHole.Location = new System.Drawing.Point(75, 21);
            this.comboBoxBHole.MaxDropDownItems = 10;
            this.comboBoxBHole.Name = "comboBoxBHole";
            this.comboBoxBHole.Size = new System.Drawing.Size(143, 22);
            this.comboBoxBHole.TabIndex = 1;
            this.comboBoxBHole.SelectedIndexChanged += new System.EventHandler(this.comboBoxBHole_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "钻孔编码：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dataGridView);
            this.groupBox2.Location = new System.Drawing.Point(2, 166);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(571, 228);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "分层信息";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new System.Drawing.Point(6, 24);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(559, 198);
            this.dataGridView.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(492, 400);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "关闭";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // G3DZKInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(575, 430);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G3DZKInformation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "钻孔信息查询";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.G3DZKInformation_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHolePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxZKType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxBHole;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit textBoxDepth;
        private DevExpress.XtraEditors.TextEdit textBoxZ;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.TextEdit textBoxX;
        private DevExpress.XtraEditors.TextEdit textBoxY;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.TextEdit textBoxZKType;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.TextEdit textBoxRemark;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit textBoxHolePath;
        private System.Windows.Forms.DataGridView dataGridView;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
    }
}
