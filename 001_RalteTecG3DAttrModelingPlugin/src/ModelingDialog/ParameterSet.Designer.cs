namespace RalteTec.G3DAttrModeling.Plugin.ModelingDialog
{
    partial class ParameterSet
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
            this.groupControlSample = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new System.Windows.Forms.Label();
            this.TEXTBOX_STRUCT = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.TEXTBOX_POINTNUM = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.TEXTBOX_RANGEX = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.TEXTBOX_RANGEY = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.TEXTBOX_RANGEZ = new DevExpress.XtraEditors.TextEdit();
            this.groupControlModel = new DevExpress.XtraEditors.GroupControl();
            this.label6 = new System.Windows.Forms.Label();
            this.TEXTBOX_NAME = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.TEXTBOX_GDB = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.spinEditLOD = new DevExpress.XtraEditors.SpinEdit();
            this.groupControlConstraint = new DevExpress.XtraEditors.GroupControl();
            this.CHECKBOX_DEM = new DevExpress.XtraEditors.CheckEdit();
            this.BUTTONEDIT_DEM = new DevExpress.XtraEditors.ButtonEdit();
            this.CHECKBOX_BOX = new DevExpress.XtraEditors.CheckEdit();
            this.BUTTONEDIT_BOX = new DevExpress.XtraEditors.ButtonEdit();
            this.groupControlInter = new DevExpress.XtraEditors.GroupControl();
            this.CHECKBOX_INTER = new DevExpress.XtraEditors.CheckEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxIntpType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.spinEditBlockX = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditBlockY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditBlockZ = new DevExpress.XtraEditors.SpinEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.spinEditRow = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditCol = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditSlice = new DevExpress.XtraEditors.SpinEdit();
            this.BUTTON_OK = new DevExpress.XtraEditors.SimpleButton();
            this.BUTTON_CANCEL = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSample)).BeginInit();
            this.groupControlSample.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_STRUCT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_POINTNUM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_RANGEX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_RANGEY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_RANGEZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlModel)).BeginInit();
            this.groupControlModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_NAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_GDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLOD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConstraint)).BeginInit();
            this.groupControlConstraint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_DEM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BUTTONEDIT_DEM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_BOX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BUTTONEDIT_BOX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlInter)).BeginInit();
            this.groupControlInter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_INTER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlockX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlockY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlockZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSlice.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControlSample
            // 
            this.groupControlSample.Controls.Add(this.label1);
            this.groupControlSample.Controls.Add(this.TEXTBOX_STRUCT);
            this.groupControlSample.Controls.Add(this.label2);
            this.groupControlSample.Controls.Add(this.TEXTBOX_POINTNUM);
            this.groupControlSample.Controls.Add(this.label3);
            this.groupControlSample.Controls.Add(this.TEXTBOX_RANGEX);
            this.groupControlSample.Controls.Add(this.label4);
            this.groupControlSample.Controls.Add(this.TEXTBOX_RANGEY);
            this.groupControlSample.Controls.Add(this.label5);
            this.groupControlSample.Controls.Add(this.TEXTBOX_RANGEZ);
            this.groupControlSample.Location = new System.Drawing.Point(7, 3);
            this.groupControlSample.Name = "groupControlSample";
            this.groupControlSample.Size = new System.Drawing.Size(366, 135);
            this.groupControlSample.TabIndex = 0;
            this.groupControlSample.Text = "样本信息";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据类型:";
            // 
            // TEXTBOX_STRUCT
            // 
            this.TEXTBOX_STRUCT.Location = new System.Drawing.Point(80, 26);
            this.TEXTBOX_STRUCT.Name = "TEXTBOX_STRUCT";
            this.TEXTBOX_STRUCT.Properties.ReadOnly = true;
            this.TEXTBOX_STRUCT.Size = new System.Drawing.Size(100, 21);
            this.TEXTBOX_STRUCT.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(190, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "数据点数:";
            // 
            // TEXTBOX_POINTNUM
            // 
            this.TEXTBOX_POINTNUM.Location = new System.Drawing.Point(255, 26);
            this.TEXTBOX_POINTNUM.Name = "TEXTBOX_POINTNUM";
            this.TEXTBOX_POINTNUM.Properties.ReadOnly = true;
            this.TEXTBOX_POINTNUM.Size = new System.Drawing.Size(100, 21);
            this.TEXTBOX_POINTNUM.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "X范围:";
            // 
            // TEXTBOX_RANGEX
            // 
            this.TEXTBOX_RANGEX.Location = new System.Drawing.Point(80, 53);
            this.TEXTBOX_RANGEX.Name = "TEXTBOX_RANGEX";
            this.TEXTBOX_RANGEX.Properties.ReadOnly = true;
            this.TEXTBOX_RANGEX.Size = new System.Drawing.Size(275, 21);
            this.TEXTBOX_RANGEX.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "Y范围:";
            // 
            // TEXTBOX_RANGEY
            // 
            this.TEXTBOX_RANGEY.Location = new System.Drawing.Point(80, 80);
            this.TEXTBOX_RANGEY.Name = "TEXTBOX_RANGEY";
            this.TEXTBOX_RANGEY.Properties.ReadOnly = true;
            this.TEXTBOX_RANGEY.Size = new System.Drawing.Size(275, 21);
            this.TEXTBOX_RANGEY.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "Z范围:";
            // 
            // TEXTBOX_RANGEZ
            // 
            this.TEXTBOX_RANGEZ.Location = new System.Drawing.Point(80, 107);
            this.TEXTBOX_RANGEZ.Name = "TEXTBOX_RANGEZ";
            this.TEXTBOX_RANGEZ.Properties.ReadOnly = true;
            this.TEXTBOX_RANGEZ.Size = new System.Drawing.Size(275, 21);
            this.TEXTBOX_RANGEZ.TabIndex = 9;
            // 
            // groupControlModel
            // 
            this.groupControlModel.Controls.Add(this.label6);
            this.groupControlModel.Controls.Add(this.TEXTBOX_NAME);
            this.groupControlModel.Controls.Add(this.label7);
            this.groupControlModel.Controls.Add(this.TEXTBOX_GDB);
            this.groupControlModel.Controls.Add(this.label8);
            this.groupControlModel.Controls.Add(this.spinEditLOD);
            this.groupControlModel.Location = new System.Drawing.Point(7, 143);
            this.groupControlModel.Name = "groupControlModel";
            this.groupControlModel.Size = new System.Drawing.Size(366, 110);
            this.groupControlModel.TabIndex = 1;
            this.groupControlModel.Text = "模型参数";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "模型名称:";
            // 
            // TEXTBOX_NAME
            // 
            this.TEXTBOX_NAME.Location = new System.Drawing.Point(80, 26);
            this.TEXTBOX_NAME.Name = "TEXTBOX_NAME";
            this.TEXTBOX_NAME.Size = new System.Drawing.Size(275, 21);
            this.TEXTBOX_NAME.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 14);
            this.label7.TabIndex = 2;
            this.label7.Text = "目标数据库:";
            // 
            // TEXTBOX_GDB
            // 
            this.TEXTBOX_GDB.Location = new System.Drawing.Point(80, 53);
            this.TEXTBOX_GDB.Name = "TEXTBOX_GDB";
            this.TEXTBOX_GDB.Size = new System.Drawing.Size(275, 21);
            this.TEXTBOX_GDB.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 83);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 14);
            this.label8.TabIndex = 4;
            this.label8.Text = "LOD级数:";
            // 
            // spinEditLOD
            // 
            this.spinEditLOD.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLOD.Location = new System.Drawing.Point(80, 80);
            this.spinEditLOD.Name = "spinEditLOD";
            this.spinEditLOD.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditLOD.Properties.MaxValue = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.spinEditLOD.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLOD.Size = new System.Drawing.Size(80, 21);
            this.spinEditLOD.TabIndex = 5;
            // 
            // groupControlConstraint
            // 
            this.groupControlConstraint.Controls.Add(this.CHECKBOX_DEM);
            this.groupControlConstraint.Controls.Add(this.BUTTONEDIT_DEM);
            this.groupControlConstraint.Controls.Add(this.CHECKBOX_BOX);
            this.groupControlConstraint.Controls.Add(this.BUTTONEDIT_BOX);
            this.groupControlConstraint.Location = new System.Drawing.Point(7, 258);
            this.groupControlConstraint.Name = "groupControlConstraint";
            this.groupControlConstraint.Size = new System.Drawing.Size(366, 82);
            this.groupControlConstraint.TabIndex = 2;
            this.groupControlConstraint.Text = "约束条件";
            // 
            // CHECKBOX_DEM
            // 
            this.CHECKBOX_DEM.EditValue = true;
            this.CHECKBOX_DEM.Location = new System.Drawing.Point(8, 27);
            this.CHECKBOX_DEM.Name = "CHECKBOX_DEM";
            this.CHECKBOX_DEM.Properties.Caption = "地形约束";
            this.CHECKBOX_DEM.Size = new System.Drawing.Size(75, 19);
            this.CHECKBOX_DEM.TabIndex = 0;
            this.CHECKBOX_DEM.CheckedChanged += new System.EventHandler(this.CHECKBOX_DEM_CheckedChanged);
            // 
            // BUTTONEDIT_DEM
            // 
            this.BUTTONEDIT_DEM.Location = new System.Drawing.Point(90, 26);
            this.BUTTONEDIT_DEM.Name = "BUTTONEDIT_DEM";
            this.BUTTONEDIT_DEM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BUTTONEDIT_DEM.Properties.ReadOnly = true;
            this.BUTTONEDIT_DEM.Size = new System.Drawing.Size(265, 21);
            this.BUTTONEDIT_DEM.TabIndex = 1;
            this.BUTTONEDIT_DEM.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BUTTONEDIT_DEM_ButtonClick);
            // 
            // CHECKBOX_BOX
            // 
            this.CHECKBOX_BOX.EditValue = true;
            this.CHECKBOX_BOX.Location = new System.Drawing.Point(8, 54);
            this.CHECKBOX_BOX.Name = "CHECKBOX_BOX";
            this.CHECKBOX_BOX.Properties.Caption = "边界约束";
            this.CHECKBOX_BOX.Size = new System.Drawing.Size(75, 19);
            this.CHECKBOX_BOX.TabIndex = 2;
            this.CHECKBOX_BOX.CheckedChanged += new System.EventHandler(this.CHECKBOX_BOX_CheckedChanged);
            // 
            // BUTTONEDIT_BOX
            // 
            this.BUTTONEDIT_BOX.Location = new System.Drawing.Point(90, 53);
            this.BUTTONEDIT_BOX.Name = "BUTTONEDIT_BOX";
            this.BUTTONEDIT_BOX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BUTTONEDIT_BOX.Properties.ReadOnly = true;
            this.BUTTONEDIT_BOX.Size = new System.Drawing.Size(265, 21);
            this.BUTTONEDIT_BOX.TabIndex = 3;
            this.BUTTONEDIT_BOX.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BUTTONEDIT_BOX_ButtonClick);
            // 
            // groupControlInter
            // 
            this.groupControlInter.Controls.Add(this.CHECKBOX_INTER);
            this.groupControlInter.Controls.Add(this.label9);
            this.groupControlInter.Controls.Add(this.comboBoxIntpType);
            this.groupControlInter.Controls.Add(this.label10);
            this.groupControlInter.Controls.Add(this.spinEditBlockX);
            this.groupControlInter.Controls.Add(this.spinEditBlockY);
            this.groupControlInter.Controls.Add(this.spinEditBlockZ);
            this.groupControlInter.Controls.Add(this.label11);
            this.groupControlInter.Controls.Add(this.spinEditRow);
            this.groupControlInter.Controls.Add(this.spinEditCol);
            this.groupControlInter.Controls.Add(this.spinEditSlice);
            this.groupControlInter.Location = new System.Drawing.Point(7, 345);
            this.groupControlInter.Name = "groupControlInter";
            this.groupControlInter.Size = new System.Drawing.Size(366, 112);
            this.groupControlInter.TabIndex = 3;
            this.groupControlInter.Text = "插值参数";
            // 
            // CHECKBOX_INTER
            // 
            this.CHECKBOX_INTER.EditValue = true;
            this.CHECKBOX_INTER.Location = new System.Drawing.Point(8, 27);
            this.CHECKBOX_INTER.Name = "CHECKBOX_INTER";
            this.CHECKBOX_INTER.Properties.Caption = "插值建模";
            this.CHECKBOX_INTER.Size = new System.Drawing.Size(90, 19);
            this.CHECKBOX_INTER.TabIndex = 0;
            this.CHECKBOX_INTER.CheckedChanged += new System.EventHandler(this.CHECKBOX_INTER_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(130, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "插值方法:";
            // 
            // comboBoxIntpType
            // 
            this.comboBoxIntpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIntpType.FormattingEnabled = true;
            this.comboBoxIntpType.Items.AddRange(new object[] {
            "最近邻点",
            "反距离加权",
            "克里金"});
            this.comboBoxIntpType.Location = new System.Drawing.Point(200, 26);
            this.comboBoxIntpType.Name = "comboBoxIntpType";
            this.comboBoxIntpType.Size = new System.Drawing.Size(155, 22);
            this.comboBoxIntpType.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 57);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 14);
            this.label10.TabIndex = 3;
            this.label10.Text = "分块数(X,Y,Z):";
            // 
            // spinEditBlockX
            // 
            this.spinEditBlockX.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditBlockX.Location = new System.Drawing.Point(105, 54);
            this.spinEditBlockX.Name = "spinEditBlockX";
            this.spinEditBlockX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditBlockX.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditBlockX.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditBlockX.Size = new System.Drawing.Size(80, 21);
            this.spinEditBlockX.TabIndex = 4;
            // 
            // spinEditBlockY
            // 
            this.spinEditBlockY.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditBlockY.Location = new System.Drawing.Point(190, 54);
            this.spinEditBlockY.Name = "spinEditBlockY";
            this.spinEditBlockY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditBlockY.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditBlockY.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditBlockY.Size = new System.Drawing.Size(80, 21);
            this.spinEditBlockY.TabIndex = 5;
            // 
            // spinEditBlockZ
            // 
            this.spinEditBlockZ.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditBlockZ.Location = new System.Drawing.Point(275, 54);
            this.spinEditBlockZ.Name = "spinEditBlockZ";
            this.spinEditBlockZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditBlockZ.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditBlockZ.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditBlockZ.Size = new System.Drawing.Size(80, 21);
            this.spinEditBlockZ.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 14);
            this.label11.TabIndex = 7;
            this.label11.Text = "网格数(行,列,层):";
            // 
            // spinEditRow
            // 
            this.spinEditRow.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spinEditRow.Location = new System.Drawing.Point(105, 81);
            this.spinEditRow.Name = "spinEditRow";
            this.spinEditRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditRow.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinEditRow.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditRow.Size = new System.Drawing.Size(80, 21);
            this.spinEditRow.TabIndex = 8;
            // 
            // spinEditCol
            // 
            this.spinEditCol.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spinEditCol.Location = new System.Drawing.Point(190, 81);
            this.spinEditCol.Name = "spinEditCol";
            this.spinEditCol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditCol.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinEditCol.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditCol.Size = new System.Drawing.Size(80, 21);
            this.spinEditCol.TabIndex = 9;
            // 
            // spinEditSlice
            // 
            this.spinEditSlice.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spinEditSlice.Location = new System.Drawing.Point(275, 81);
            this.spinEditSlice.Name = "spinEditSlice";
            this.spinEditSlice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditSlice.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinEditSlice.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditSlice.Size = new System.Drawing.Size(80, 21);
            this.spinEditSlice.TabIndex = 10;
            // 
            // BUTTON_OK
            // 
            this.BUTTON_OK.Location = new System.Drawing.Point(217, 463);
            this.BUTTON_OK.Name = "BUTTON_OK";
            this.BUTTON_OK.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_OK.TabIndex = 4;
            this.BUTTON_OK.Text = "确定";
            this.BUTTON_OK.Click += new System.EventHandler(this.BUTTON_OK_Click);
            // 
            // BUTTON_CANCEL
            // 
            this.BUTTON_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BUTTON_CANCEL.Location = new System.Drawing.Point(298, 463);
            this.BUTTON_CANCEL.Name = "BUTTON_CANCEL";
            this.BUTTON_CANCEL.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_CANCEL.TabIndex = 5;
            this.BUTTON_CANCEL.Text = "取消";
            // 
            // ParameterSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 492);
            this.Controls.Add(this.BUTTON_CANCEL);
            this.Controls.Add(this.BUTTON_OK);
            this.Controls.Add(this.groupControlInter);
            this.Controls.Add(this.groupControlConstraint);
            this.Controls.Add(this.groupControlModel);
            this.Controls.Add(this.groupControlSample);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParameterSet";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "属性体建模参数设置";
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSample)).EndInit();
            this.groupControlSample.ResumeLayout(false);
            this.groupControlSample.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_STRUCT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_POINTNUM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_RANGEX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_RANGEY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_RANGEZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlModel)).EndInit();
            this.groupControlModel.ResumeLayout(false);
            this.groupControlModel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_NAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_GDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLOD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConstraint)).EndInit();
            this.groupControlConstraint.ResumeLayout(false);
            this.groupControlConstraint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_DEM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BUTTONEDIT_DEM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_BOX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BUTTONEDIT_BOX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlInter)).EndInit();
            this.groupControlInter.ResumeLayout(false);
            this.groupControlInter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CHECKBOX_INTER.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlockX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlockY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlockZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSlice.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl groupControlSample;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_STRUCT;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_POINTNUM;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_RANGEX;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_RANGEY;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_RANGEZ;
        private DevExpress.XtraEditors.GroupControl groupControlModel;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_NAME;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.TextEdit TEXTBOX_GDB;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.SpinEdit spinEditLOD;
        private DevExpress.XtraEditors.GroupControl groupControlConstraint;
        private DevExpress.XtraEditors.CheckEdit CHECKBOX_DEM;
        private DevExpress.XtraEditors.ButtonEdit BUTTONEDIT_DEM;
        private DevExpress.XtraEditors.CheckEdit CHECKBOX_BOX;
        private DevExpress.XtraEditors.ButtonEdit BUTTONEDIT_BOX;
        private DevExpress.XtraEditors.GroupControl groupControlInter;
        private DevExpress.XtraEditors.CheckEdit CHECKBOX_INTER;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBoxIntpType;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.SpinEdit spinEditBlockX;
        private DevExpress.XtraEditors.SpinEdit spinEditBlockY;
        private DevExpress.XtraEditors.SpinEdit spinEditBlockZ;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.SpinEdit spinEditRow;
        private DevExpress.XtraEditors.SpinEdit spinEditCol;
        private DevExpress.XtraEditors.SpinEdit spinEditSlice;
        private DevExpress.XtraEditors.SimpleButton BUTTON_OK;
        private DevExpress.XtraEditors.SimpleButton BUTTON_CANCEL;
    }
}
