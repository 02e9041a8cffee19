namespace RalteTec_G3DMapping_Plugin
{
    partial class G3DBHEdit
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
            this.textBoxDES = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxHoleLayPath = new DevExpress.XtraEditors.TextEdit();
            this.textBoxHolePath = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.checkBoxAddNewZK = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxAddNewZkCode = new DevExpress.XtraEditors.TextEdit();
            this.labelAddNewZK = new DevExpress.XtraEditors.LabelControl();
            this.textBoxZKType = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxfAvail = new DevExpress.XtraEditors.TextEdit();
            this.textBoxY = new DevExpress.XtraEditors.TextEdit();
            this.textBoxX = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxZ = new DevExpress.XtraEditors.TextEdit();
            this.textBoxDepth = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.buttonDelHole = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxBHole = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.buttonClearLayer = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDelLayer = new DevExpress.XtraEditors.SimpleButton();
            this.buttonInsertLayer = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAddLayer = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancle = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDES.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHoleLayPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHolePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAddNewZK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAddNewZkCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxZKType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxfAvail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBHole.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.textBoxDES);
            this.groupBox1.Controls.Add(this.simpleButton1);
            this.groupBox1.Controls.Add(this.textBoxHoleLayPath);
            this.groupBox1.Controls.Add(this.textBoxHolePath);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.checkBoxAddNewZK);
            this.groupBox1.Controls.Add(this.textBoxAddNewZkCode);
            this.groupBox1.Controls.Add(this.labelAddNewZK);
            this.groupBox1.Controls.Add(this.textBoxZKType);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.textBoxfAvail);
            this.groupBox1.Controls.Add(this.textBoxY);
            this.groupBox1.Controls.Add(this.textBoxX);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxZ);
            this.groupBox1.Controls.Add(this.textBoxDepth);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.buttonDelHole);
            this.groupBox1.Controls.Add(this.comboBoxBHole);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(571, 173);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "基本信息";
            // 
            // textBoxDES
            // 
            this.textBoxDES.Location = new System.Drawing.Point(348, 52);
            this.textBoxDES.Name = "textBoxDES";
            this.textBoxDES.Size = new System.Drawing.Size(212, 39);
            this.textBoxDES.TabIndex = 29;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(314, 97);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 28;
            this.simpleButton1.Text = "点信息";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // textBoxHoleLayPath
            // 
            this.textBoxHoleLayPath.Location = new System.Drawing.Point(69, 148);
            this.textBoxHoleLayPath.Name = "textBoxHoleLayPath";
            this.textBoxHoleLayPath.Properties.ReadOnly = true;
            this.textBoxHoleLayPath.Size = new System.Drawing.Size(491, 21);
            this.textBoxHoleLayPath.TabIndex = 27;
            this.textBoxHoleLayPath.Visible = false;
            // 
            // textBoxHolePath
            // 
            this.textBoxHolePath.Location = new System.Drawing.Point(69, 124);
            this.textBoxHolePath.Name = "textBoxHolePath";
            this.textBoxHolePath.Properties.ReadOnly = true;
            this.textBoxHolePath.Size = new System.Drawing.Size(491, 21);
            this.textBoxHolePath.TabIndex = 26;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 150);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 14);
            this.label12.TabIndex = 25;
            this.label12.Text = "分层路径：";
            this.label12.Visible = false;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 127);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 14);
            this.label11.TabIndex = 24;
            this.label11.Text = "钻孔路径：";
            // 
            // checkBoxAddNewZK
            // 
            this.checkBoxAddNewZK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxAddNewZK.Location = new System.Drawing.Point(314, 28);
            this.checkBoxAddNewZK.Name = "checkBoxAddNewZK";
            this.checkBoxAddNewZK.Properties.Caption = "新建钻孔";
            this.checkBoxAddNewZK.Size = new System.Drawing.Size(74, 19);
            this.checkBoxAddNewZK.TabIndex = 22;
            this.checkBoxAddNewZK.CheckedChanged += new System.EventHandler(this.checkBoxAddNewZK_CheckedChanged);
            // 
            // textBoxAddNewZkCode
            // 
            this.textBoxAddNewZkCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxAddNewZkCode.EditValue = "ZK001";
            this.textBoxAddNewZkCode.Location = new System.Drawing.Point(454, 27);
            this.textBoxAddNewZkCode.Name = "textBoxAddNewZkCode";
            this.textBoxAddNewZkCode.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.textBoxAddNewZkCode.Size = new System.Drawing.Size(106, 21);
            this.textBoxAddNewZkCode.TabIndex = 21;
            // 
            // labelAddNewZK
            // 
            this.labelAddNewZK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelAddNewZK.Location = new System.Drawing.Point(388, 30);
            this.labelAddNewZK.Name = "labelAddNewZK";
            this.labelAddNewZK.Size = new System.Drawing.Size(60, 14);
            this.labelAddNewZK.TabIndex = 20;
            this.labelAddNewZK.Text = "钻孔编码：";
            // 
            // textBoxZKType
            // 
            this.textBoxZKType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxZKType.Location = new System.Drawing.Point(69, 100);
            this.textBoxZKType.Name = "textBoxZKType";
            this.textBoxZKType.Properties.Mask.BeepOnError = true;
            this.textBoxZKType.Properties.Mask.EditMask = "d";
            this.textBoxZKType.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxZKType.Size = new System.Drawing.Size(77, 21);
            this.textBoxZKType.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label9.Location = new System.Drawing.Point(8, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 14);
            this.label9.TabIndex = 16;
            this.label9.Text = "钻孔类型：";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label8.Location = new System.Drawing.Point(314, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 14);
            this.label8.TabIndex = 13;
            this.label8.Text = "描述：";
            // 
            // textBoxfAvail
            // 
            this.textBoxfAvail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxfAvail.Location = new System.Drawing.Point(223, 100);
            this.textBoxfAvail.Name = "textBoxfAvail";
            this.textBoxfAvail.Properties.Mask.BeepOnError = true;
            this.textBoxfAvail.Size = new System.Drawing.Size(77, 21);
            this.textBoxfAvail.TabIndex = 12;
            this.textBoxfAvail.DoubleClick += new System.EventHandler(this.textBoxfAvail_DoubleClick);
            // 
            // textBoxY
            // 
            this.textBoxY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxY.Location = new System.Drawing.Point(223, 76);
            this.textBoxY.Name = "textBoxY";
            this.textBoxY.Properties.Mask.BeepOnError = true;
            this.textBoxY.Properties.Mask.EditMask = "[0-9]\\d*\\.\\d*";
            this.textBoxY.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxY.Size = new System.Drawing.Size(77, 21);
            this.textBoxY.TabIndex = 12;
            // 
            // textBoxX
            // 
            this.textBoxX.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxX.Location = new System.Drawing.Point(223, 52);
            this.textBoxX.Name = "textBoxX";
            this.textBoxX.Properties.Mask.BeepOnError = true;
            this.textBoxX.Properties.Mask.EditMask = "[0-9]\\d*\\.\\d*";
            this.textBoxX.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxX.Size = new System.Drawing.Size(77, 21);
            this.textBoxX.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label10.Location = new System.Drawing.Point(174, 101);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 14);
            this.label10.TabIndex = 10;
            this.label10.Text = "可靠性：";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.Location = new System.Drawing.Point(174, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 14);
            this.label7.TabIndex = 10;
            this.label7.Text = "纵坐标：";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.Location = new System.Drawing.Point(174, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 14);
            this.label6.TabIndex = 9;
            this.label6.Text = "横坐标：";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.Location = new System.Drawing.Point(149, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "米";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.Location = new System.Drawing.Point(150, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "米";
            // 
            // textBoxZ
            // 
            this.textBoxZ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxZ.Location = new System.Drawing.Point(69, 76);
            this.textBoxZ.Name = "textBoxZ";
            this.textBoxZ.Properties.Mask.BeepOnError = true;
            this.textBoxZ.Properties.Mask.EditMask = "[0-9]\\d*\\.\\d*";
            this.textBoxZ.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxZ.Size = new System.Drawing.Size(77, 21);
            this.textBoxZ.TabIndex = 6;
            // 
            // textBoxDepth
            // 
            this.textBoxDepth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxDepth.Location = new System.Drawing.Point(69, 52);
            this.textBoxDepth.Name = "textBoxDepth";
            this.textBoxDepth.Properties.Mask.BeepOnError = true;
            this.textBoxDepth.Properties.Mask.EditMask = "[0-9]\\d*\\.\\d*";
            this.textBoxDepth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxDepth.Size = new System.Drawing.Size(77, 21);
            this.textBoxDepth.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.Location = new System.Drawing.Point(8, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "钻孔标高：";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.Location = new System.Drawing.Point(8, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "钻孔埋深：";
            // 
            // buttonDelHole
            // 
            this.buttonDelHole.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonDelHole.Location = new System.Drawing.Point(223, 26);
            this.buttonDelHole.Name = "buttonDelHole";
            this.buttonDelHole.Size = new System.Drawing.Size(75, 23);
            this.buttonDelHole.TabIndex = 2;
            this.buttonDelHole.Text = "删除";
            this.buttonDelHole.Click += new System.EventHandler(this.buttonDelHole_Click);
            // 
            // comboBoxBHole
            // 
            this.comboBoxBHole.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxBHole.EditValue = "ZK001";
            this.comboBoxBHole.Location = new System.Drawing.Point(69, 27);
            this.comboBoxBHole.Name = "comboBoxBHole";
            this.comboBoxBHole.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxBHole.Properties.DropDownRows = 10;
            this.comboBoxBHole.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBHole.Size = new System.Drawing.Size(143, 21);
            this.comboBoxBHole.TabIndex = 1;
            this.comboBoxBHole.SelectedIndexChanged += new System.EventHandler(this.comboBoxBHole_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.Location = new System.Drawing.Point(8, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "钻孔编码：";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.dataGridView);
            this.groupBox2.Controls.Add(this.buttonClearLayer);
            this.groupBox2.Controls.Add(this.buttonDelLayer);
            this.groupBox2.Controls.Add(this.buttonInsertLayer);
            this.groupBox2.Controls.Add(this.buttonAddLayer);
            this.groupBox2.Location = new System.Drawing.Point(2, 149);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(571, 250);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "分层信息";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new System.Drawing.Point(6, 50);
            this.dataGridView.Name = "dataGridView";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.Size = new System.Drawing.Size(560, 198);
            this.dataGridView.TabIndex = 5;
            // 
            // buttonClearLayer
            // 
            this.buttonClearLayer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonClearLayer.Location = new System.Drawing.Point(483, 26);
            this.buttonClearLayer.Name = "buttonClearLayer";
            this.buttonClearLayer.Size = new System.Drawing.Size(75, 23);
            this.buttonClearLayer.TabIndex = 4;
            this.buttonClearLayer.Text = "清空分层";
            this.buttonClearLayer.Click += new System.EventHandler(this.buttonClearLayer_Click);
            // 
            // buttonDelLayer
            // 
            this.buttonDelLayer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonDelLayer.Location = new System.Drawing.Point(402, 26);
            this.buttonDelLayer.Name = "buttonDelLayer";
            this.buttonDelLayer.Size = new System.Drawing.Size(75, 23);
            this.buttonDelLayer.TabIndex = 3;
            this.buttonDelLayer.Text = "删除分层";
            this.buttonDelLayer.Click += new System.EventHandler(this.buttonDelLayer_Click);
            // 
            // buttonInsertLayer
            // 
            this.buttonInsertLayer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonInsertLayer.Location = new System.Drawing.Point(321, 26);
            this.buttonInsertLayer.Name = "buttonInsertLayer";
            this.buttonInsertLayer.Size = new System.Drawing.Size(75, 23);
            this.buttonInsertLayer.TabIndex = 2;
            this.buttonInsertLayer.Text = "插入分层";
            this.buttonInsertLayer.Click += new System.EventHandler(this.buttonInsertLayer_Click);
            // 
            // buttonAddLayer
            // 
            this.buttonAddLayer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonAddLayer.Location = new System.Drawing.Point(240, 26);
            this.buttonAddLayer.Name = "buttonAddLayer";
            this.buttonAddLayer.Size = new System.Drawing.Size(75, 23);
            this.buttonAddLayer.TabIndex = 1;
            this.buttonAddLayer.Text = "添加分层";
            this.buttonAddLayer.Click += new System.EventHandler(this.buttonAddLayer_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonOK.Location = new System.Drawing.Point(390, 401);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancle
            // 
            this.buttonCancle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCancle.Location = new System.Drawing.Point(484, 401);
            this.buttonCancle.Name = "buttonCancle";
            this.buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.buttonCancle.TabIndex = 3;
            this.buttonCancle.Text = "取消";
            this.buttonCancle.Click += new System.EventHandler(this.buttonCancle_Click);
            // 
            // simpleButtonUpdate
            // 
            this.simpleButtonUpdate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.simpleButtonUpdate.Location = new System.Drawing.Point(291, 401);
            this.simpleButtonUpdate.Name = "simpleButtonUpdate";
            this.simpleButtonUpdate.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonUpdate.TabIndex = 4;
            this.simpleButtonUpdate.Text = "更新";
            this.simpleButtonUpdate.Click += new System.EventHandler(this.simpleButtonUpdate_Click);
            // 
            // G3DBHEdit
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(572, 425);
            this.Controls.Add(this.simpleButtonUpdate);
            this.Controls.Add(this.buttonCancle);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "G3DBHEdit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "钻孔编辑";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.G3DBHEdit_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDES.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHoleLayPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHolePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAddNewZK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxAddNewZkCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxZKType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxfAvail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBHole.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxBHole;
        private DevExpress.XtraEditors.SimpleButton buttonDelHole;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.TextEdit textBoxZ;
        private DevExpress.XtraEditors.TextEdit textBoxDepth;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.LabelControl label7;
        public DevExpress.XtraEditors.TextEdit textBoxY;
        public DevExpress.XtraEditors.TextEdit textBoxX;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.SimpleButton buttonClearLayer;
        private DevExpress.XtraEditors.SimpleButton buttonDelLayer;
        private DevExpress.XtraEditors.SimpleButton buttonInsertLayer;
        private DevExpress.XtraEditors.SimpleButton buttonAddLayer;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancle;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.TextEdit textBoxZKType;
        private DevExpress.XtraEditors.LabelControl labelAddNewZK;
        private DevExpress.XtraEditors.TextEdit textBoxAddNewZkCode;
        private System.Windows.Forms.DataGridView dataGridView;
        private DevExpress.XtraEditors.LabelControl label11;
        private DevExpress.XtraEditors.LabelControl label12;
        private DevExpress.XtraEditors.TextEdit textBoxHoleLayPath;
        private DevExpress.XtraEditors.TextEdit textBoxHolePath;
        private DevExpress.XtraEditors.TextEdit textBoxfAvail;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.CheckEdit checkBoxAddNewZK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUpdate;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.MemoEdit textBoxDES;
    }
}
