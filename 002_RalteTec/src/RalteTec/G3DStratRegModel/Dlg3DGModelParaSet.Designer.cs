namespace RalteTec.G3DStratRegModel
{
    partial class Dlg3DGModelParaSet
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl10 = new DevExpress.XtraEditors.GroupControl();
            this.checkHEI = new DevExpress.XtraEditors.CheckEdit();
            this.checkMap = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl9 = new DevExpress.XtraEditors.GroupControl();
            this.comboStrat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
            this.btnSetImplPara = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroupImpl = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.textSavePath = new DevExpress.XtraEditors.ButtonEdit();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.textBuffer = new DevExpress.XtraEditors.TextEdit();
            this.textFPos = new DevExpress.XtraEditors.TextEdit();
            this.textDepth = new DevExpress.XtraEditors.TextEdit();
            this.textToler = new DevExpress.XtraEditors.TextEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroupExp = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.textbTexY = new DevExpress.XtraEditors.TextEdit();
            this.textbTexX = new DevExpress.XtraEditors.TextEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.radioGroupTexture = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.textGridNumY = new DevExpress.XtraEditors.TextEdit();
            this.textGridNumX = new DevExpress.XtraEditors.TextEdit();
            this.textGridDistY = new DevExpress.XtraEditors.TextEdit();
            this.textGridDistX = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.textRGNFile = new DevExpress.XtraEditors.ButtonEdit();
            this.radioGroupSelRange = new DevExpress.XtraEditors.RadioGroup();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.listHoleLayerOrder = new System.Windows.Forms.ListView();
            this.listLCHoleInfo = new System.Windows.Forms.ListView();
            this.buttonCheckLayOrder = new DevExpress.XtraEditors.SimpleButton();
            this.buttonMakeSect = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAllNoSel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonReverseSel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSelAll = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl12 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboCMB_DCMC = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupControl11 = new DevExpress.XtraEditors.GroupControl();
            this.buttonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCreateVBH = new DevExpress.XtraEditors.SimpleButton();
            this.buttonConnectDB = new DevExpress.XtraEditors.SimpleButton();
            this.checkUnitSetZScale = new DevExpress.XtraEditors.CheckEdit();
            this.checkSelAll = new DevExpress.XtraEditors.CheckEdit();
            this.checkFilter = new DevExpress.XtraEditors.CheckEdit();
            this.textPublicPath = new DevExpress.XtraEditors.TextEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).BeginInit();
            this.groupControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkHEI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).BeginInit();
            this.groupControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboStrat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
            this.groupControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupImpl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textSavePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBuffer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textToler.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textbTexY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textbTexX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupTexture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textGridNumY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textGridNumX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textGridDistY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textGridDistX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textRGNFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSelRange.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).BeginInit();
            this.groupControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCMB_DCMC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl11)).BeginInit();
            this.groupControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkUnitSetZScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSelAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPublicPath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(7, 7);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(465, 506);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.groupControl10);
            this.xtraTabPage1.Controls.Add(this.groupControl9);
            this.xtraTabPage1.Controls.Add(this.groupControl8);
            this.xtraTabPage1.Controls.Add(this.groupControl7);
            this.xtraTabPage1.Controls.Add(this.groupControl6);
            this.xtraTabPage1.Controls.Add(this.groupControl5);
            this.xtraTabPage1.Controls.Add(this.groupControl4);
            this.xtraTabPage1.Controls.Add(this.groupControl3);
            this.xtraTabPage1.Controls.Add(this.groupControl2);
            this.xtraTabPage1.Controls.Add(this.groupControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(459, 479);
            this.xtraTabPage1.Text = "地质模型参数";
            // 
            // groupControl10
            // 
            this.groupControl10.Controls.Add(this.checkHEI);
            this.groupControl10.Controls.Add(this.checkMap);
            this.groupControl10.Location = new System.Drawing.Point(310, 340);
            this.groupControl10.Name = "groupControl10";
            this.groupControl10.Size = new System.Drawing.Size(144, 79);
            this.groupControl10.TabIndex = 7;
            this.groupControl10.Text = "设置约束数据";
            // 
            // checkHEI
            // 
            this.checkHEI.Location = new System.Drawing.Point(5, 54);
            this.checkHEI.Name = "checkHEI";
            this.checkHEI.Properties.Caption = "高程数据约束";
            this.checkHEI.Size = new System.Drawing.Size(100, 19);
            this.checkHEI.TabIndex = 1;
            // 
            // checkMap
            // 
            this.checkMap.Location = new System.Drawing.Point(5, 27);
            this.checkMap.Name = "checkMap";
            this.checkMap.Properties.Caption = "分区图约束";
            this.checkMap.Size = new System.Drawing.Size(85, 19);
            this.checkMap.TabIndex = 0;
            // 
            // groupControl9
            // 
            this.groupControl9.Controls.Add(this.comboStrat);
            this.groupControl9.Location = new System.Drawing.Point(310, 250);
            this.groupControl9.Name = "groupControl9";
            this.groupControl9.Size = new System.Drawing.Size(144, 84);
            this.groupControl9.TabIndex = 6;
            this.groupControl9.Text = "地层级别";
            // 
            // comboStrat
            // 
            this.comboStrat.Location = new System.Drawing.Point(5, 39);
            this.comboStrat.Name = "comboStrat";
            this.comboStrat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboStrat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboStrat.Size = new System.Drawing.Size(123, 21);
            this.comboStrat.TabIndex = 0;
            // 
            // groupControl8
            // 
            this.groupControl8.Controls.Add(this.btnSetImplPara);
            this.groupControl8.Controls.Add(this.radioGroupImpl);
            this.groupControl8.Location = new System.Drawing.Point(310, 109);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new System.Drawing.Size(144, 135);
            this.groupControl8.TabIndex = 5;
            this.groupControl8.Text = "插值算法";
            // 
            // btnSetImplPara
            // 
            this.btnSetImplPara.Location = new System.Drawing.Point(66, 34);
            this.btnSetImplPara.Name = "btnSetImplPara";
            this.btnSetImplPara.Size = new System.Drawing.Size(62, 23);
            this.btnSetImplPara.TabIndex = 3;
            this.btnSetImplPara.Text = "插值参数";
            this.btnSetImplPara.Click += new System.EventHandler(this.btnSetImplPara_Click);
            // 
            // radioGroupImpl
            // 
            this.radioGroupImpl.Location = new System.Drawing.Point(5, 25);
            this.radioGroupImpl.Name = "radioGroupImpl";
            this.radioGroupImpl.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "B样条"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "距离反比"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "一级自然邻近点")});
            this.radioGroupImpl.Size = new System.Drawing.Size(131, 105);
            this.radioGroupImpl.TabIndex = 4;
            this.radioGroupImpl.SelectedIndexChanged += new System.EventHandler(this.radioGroupImpl_SelectedIndexChanged);
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.textSavePath);
            this.groupControl7.Location = new System.Drawing.Point(7, 425);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(447, 51);
            this.groupControl7.TabIndex = 3;
            this.groupControl7.Text = "结果模型";
            // 
            // textSavePath
            // 
            this.textSavePath.Location = new System.Drawing.Point(7, 25);
            this.textSavePath.Name = "textSavePath";
            this.textSavePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textSavePath.Properties.ReadOnly = true;
            this.textSavePath.Size = new System.Drawing.Size(435, 21);
            this.textSavePath.TabIndex = 22;
            this.textSavePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textSavePath_ButtonClick);
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.textBuffer);
            this.groupControl6.Controls.Add(this.textFPos);
            this.groupControl6.Controls.Add(this.textDepth);
            this.groupControl6.Controls.Add(this.textToler);
            this.groupControl6.Controls.Add(this.label22);
            this.groupControl6.Controls.Add(this.label25);
            this.groupControl6.Controls.Add(this.label23);
            this.groupControl6.Controls.Add(this.label24);
            this.groupControl6.Location = new System.Drawing.Point(8, 340);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(296, 79);
            this.groupControl6.TabIndex = 2;
            this.groupControl6.Text = "钻孔范围";
            // 
            // textBuffer
            // 
            this.textBuffer.Location = new System.Drawing.Point(204, 52);
            this.textBuffer.Name = "textBuffer";
            this.textBuffer.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Strong;
            this.textBuffer.Properties.Mask.EditMask = "[0-9]+\\.[0-9]+";
            this.textBuffer.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBuffer.Properties.Mask.ShowPlaceHolders = false;
            this.textBuffer.Size = new System.Drawing.Size(78, 21);
            this.textBuffer.TabIndex = 21;
            this.textBuffer.EditValueChanged += new System.EventHandler(this.textBuffer_EditValueChanged);
            // 
            // textFPos
            // 
            this.textFPos.Location = new System.Drawing.Point(204, 26);
            this.textFPos.Name = "textFPos";
            this.textFPos.Properties.Mask.EditMask = "f3";
            this.textFPos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textFPos.Properties.Mask.ShowPlaceHolders = false;
            this.textFPos.Size = new System.Drawing.Size(78, 21);
            this.textFPos.TabIndex = 20;
            this.textFPos.EditValueChanged += new System.EventHandler(this.textFPos_EditValueChanged);
            // 
            // textDepth
            // 
            this.textDepth.Location = new System.Drawing.Point(58, 52);
            this.textDepth.Name = "textDepth";
            this.textDepth.Properties.Mask.EditMask = "f3";
            this.textDepth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textDepth.Properties.Mask.ShowPlaceHolders = false;
            this.textDepth.Size = new System.Drawing.Size(68, 21);
            this.textDepth.TabIndex = 19;
            this.textDepth.EditValueChanged += new System.EventHandler(this.textDepth_EditValueChanged);
            // 
            // textToler
            // 
            this.textToler.Location = new System.Drawing.Point(58, 26);
            this.textToler.Name = "textToler";
            this.textToler.Properties.Mask.EditMask = "f5";
            this.textToler.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textToler.Properties.Mask.ShowPlaceHolders = false;
            this.textToler.Size = new System.Drawing.Size(68, 21);
            this.textToler.TabIndex = 10;
            this.textToler.EditValueChanged += new System.EventHandler(this.textToler_EditValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(139, 55);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 14);
            this.label22.TabIndex = 18;
            this.label22.Text = "缓冲半径:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(2, 27);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(59, 14);
            this.label25.TabIndex = 15;
            this.label25.Text = "平差系数:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(139, 32);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(59, 14);
            this.label23.TabIndex = 17;
            this.label23.Text = "歼灭位置:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(2, 56);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(59, 14);
            this.label24.TabIndex = 16;
            this.label24.Text = "延展深度:";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.radioGroupExp);
            this.groupControl5.Location = new System.Drawing.Point(171, 199);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(133, 80);
            this.groupControl5.TabIndex = 2;
            this.groupControl5.Text = "延展类型";
            // 
            // radioGroupExp
            // 
            this.radioGroupExp.Location = new System.Drawing.Point(5, 25);
            this.radioGroupExp.Name = "radioGroupExp";
            this.radioGroupExp.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "绝对抹平"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "相对抹平")});
            this.radioGroupExp.Size = new System.Drawing.Size(114, 50);
            this.radioGroupExp.TabIndex = 4;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.textbTexY);
            this.groupControl4.Controls.Add(this.textbTexX);
            this.groupControl4.Controls.Add(this.label20);
            this.groupControl4.Controls.Add(this.label21);
            this.groupControl4.Location = new System.Drawing.Point(8, 282);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(296, 52);
            this.groupControl4.TabIndex = 1;
            this.groupControl4.Text = "纹理比例";
            // 
            // textbTexY
            // 
            this.textbTexY.Location = new System.Drawing.Point(204, 26);
            this.textbTexY.Name = "textbTexY";
            this.textbTexY.Properties.Mask.EditMask = "[0-9]+\\.[0-9]+";
            this.textbTexY.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textbTexY.Size = new System.Drawing.Size(78, 21);
            this.textbTexY.TabIndex = 9;
            // 
            // textbTexX
            // 
            this.textbTexX.Location = new System.Drawing.Point(57, 26);
            this.textbTexX.Name = "textbTexX";
            this.textbTexX.Properties.Mask.EditMask = "[0-9]+\\.[0-9]+";
            this.textbTexX.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textbTexX.Properties.Mask.ShowPlaceHolders = false;
            this.textbTexX.Size = new System.Drawing.Size(69, 21);
            this.textbTexX.TabIndex = 8;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(155, 28);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(43, 14);
            this.label20.TabIndex = 7;
            this.label20.Text = "Y方向:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 28);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(42, 14);
            this.label21.TabIndex = 6;
            this.label21.Text = "X方向:";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.radioGroupTexture);
            this.groupControl3.Location = new System.Drawing.Point(7, 199);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(158, 80);
            this.groupControl3.TabIndex = 1;
            this.groupControl3.Text = "地层面材质";
            // 
            // radioGroupTexture
            // 
            this.radioGroupTexture.Location = new System.Drawing.Point(6, 25);
            this.radioGroupTexture.Name = "radioGroupTexture";
            this.radioGroupTexture.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "侧面显示颜色"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "侧面显示纹理")});
            this.radioGroupTexture.Size = new System.Drawing.Size(141, 51);
            this.radioGroupTexture.TabIndex = 3;
            this.radioGroupTexture.SelectedIndexChanged += new System.EventHandler(this.radioGroupTexture_SelectedIndexChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.textGridNumY);
            this.groupControl2.Controls.Add(this.textGridNumX);
            this.groupControl2.Controls.Add(this.textGridDistY);
            this.groupControl2.Controls.Add(this.textGridDistX);
            this.groupControl2.Controls.Add(this.label12);
            this.groupControl2.Controls.Add(this.label13);
            this.groupControl2.Controls.Add(this.label15);
            this.groupControl2.Controls.Add(this.label14);
            this.groupControl2.Location = new System.Drawing.Point(8, 108);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(297, 85);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "地层面网格划分";
            // 
            // textGridNumY
            // 
            this.textGridNumY.Location = new System.Drawing.Point(204, 56);
            this.textGridNumY.Name = "textGridNumY";
            this.textGridNumY.Properties.Mask.EditMask = "[1-9]+[0-9]+";
            this.textGridNumY.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textGridNumY.Properties.Mask.ShowPlaceHolders = false;
            this.textGridNumY.Size = new System.Drawing.Size(78, 21);
            this.textGridNumY.TabIndex = 14;
            this.textGridNumY.EditValueChanged += new System.EventHandler(this.textGridNumY_EditValueChanged);
            // 
            // textGridNumX
            // 
            this.textGridNumX.Location = new System.Drawing.Point(204, 28);
            this.textGridNumX.Name = "textGridNumX";
            this.textGridNumX.Properties.Mask.EditMask = "[1-9]+[0-9]+";
            this.textGridNumX.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textGridNumX.Properties.Mask.ShowPlaceHolders = false;
            this.textGridNumX.Size = new System.Drawing.Size(78, 21);
            this.textGridNumX.TabIndex = 13;
            this.textGridNumX.EditValueChanged += new System.EventHandler(this.textGridNumX_EditValueChanged);
            // 
            // textGridDistY
            // 
            this.textGridDistY.Location = new System.Drawing.Point(57, 56);
            this.textGridDistY.Name = "textGridDistY";
            this.textGridDistY.Properties.Mask.EditMask = "[0-9]+\\.[0-9]+";
            this.textGridDistY.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textGridDistY.Properties.Mask.ShowPlaceHolders = false;
            this.textGridDistY.Size = new System.Drawing.Size(69, 21);
            this.textGridDistY.TabIndex = 12;
            this.textGridDistY.EditValueChanged += new System.EventHandler(this.textGridDistY_EditValueChanged);
            // 
            // textGridDistX
            // 
            this.textGridDistX.Location = new System.Drawing.Point(57, 29);
            this.textGridDistX.Name = "textGridDistX";
            this.textGridDistX.Properties.Mask.EditMask = "[0-9]+\\.[0-9]+";
            this.textGridDistX.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textGridDistX.Properties.Mask.ShowPlaceHolders = false;
            this.textGridDistX.Size = new System.Drawing.Size(69, 21);
            this.textGridDistX.TabIndex = 3;
            this.textGridDistX.EditValueChanged += new System.EventHandler(this.textGridDistX_EditValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(128, 59);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 14);
            this.label12.TabIndex = 11;
            this.label12.Text = "Y方向网格数:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(129, 31);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(78, 14);
            this.label13.TabIndex = 10;
            this.label13.Text = "X方向网格数:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 34);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 14);
            this.label15.TabIndex = 8;
            this.label15.Text = "X间距:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 59);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(43, 14);
            this.label14.TabIndex = 9;
            this.label14.Text = "Y间距:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.textRGNFile);
            this.groupControl1.Controls.Add(this.radioGroupSelRange);
            this.groupControl1.Location = new System.Drawing.Point(7, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(447, 100);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "钻孔范围";
            // 
            // textRGNFile
            // 
            this.textRGNFile.Location = new System.Drawing.Point(121, 63);
            this.textRGNFile.Name = "textRGNFile";
            this.textRGNFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textRGNFile.Properties.ReadOnly = true;
            this.textRGNFile.Size = new System.Drawing.Size(310, 21);
            this.textRGNFile.TabIndex = 1;
            this.textRGNFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textRGNFile_ButtonClick);
            // 
            // radioGroupSelRange
            // 
            this.radioGroupSelRange.Location = new System.Drawing.Point(6, 28);
            this.radioGroupSelRange.Name = "radioGroupSelRange";
            this.radioGroupSelRange.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "鼠标交互（用鼠标拉框、多边形或线路缓冲区）"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "选择范围区文件")});
            this.radioGroupSelRange.Size = new System.Drawing.Size(433, 67);
            this.radioGroupSelRange.TabIndex = 0;
            this.radioGroupSelRange.SelectedIndexChanged += new System.EventHandler(this.radioGroupSelRange_SelectedIndexChanged);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.listHoleLayerOrder);
            this.xtraTabPage2.Controls.Add(this.listLCHoleInfo);
            this.xtraTabPage2.Controls.Add(this.buttonCheckLayOrder);
            this.xtraTabPage2.Controls.Add(this.buttonMakeSect);
            this.xtraTabPage2.Controls.Add(this.buttonAllNoSel);
            this.xtraTabPage2.Controls.Add(this.buttonReverseSel);
            this.xtraTabPage2.Controls.Add(this.buttonSelAll);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(459, 479);
            this.xtraTabPage2.Text = "设置钻孔参数";
            // 
            // listHoleLayerOrder
            // 
            this.listHoleLayerOrder.Location = new System.Drawing.Point(350, 50);
            this.listHoleLayerOrder.Name = "listHoleLayerOrder";
            this.listHoleLayerOrder.Size = new System.Drawing.Size(89, 415);
            this.listHoleLayerOrder.TabIndex = 11;
            this.listHoleLayerOrder.UseCompatibleStateImageBehavior = false;
            // 
            // listLCHoleInfo
            // 
            this.listLCHoleInfo.Location = new System.Drawing.Point(16, 50);
            this.listLCHoleInfo.Name = "listLCHoleInfo";
            this.listLCHoleInfo.Size = new System.Drawing.Size(328, 415);
            this.listLCHoleInfo.TabIndex = 12;
            this.listLCHoleInfo.UseCompatibleStateImageBehavior = false;
            // 
            // buttonCheckLayOrder
            // 
            this.buttonCheckLayOrder.Location = new System.Drawing.Point(354, 21);
            this.buttonCheckLayOrder.Name = "buttonCheckLayOrder";
            this.buttonCheckLayOrder.Size = new System.Drawing.Size(75, 23);
            this.buttonCheckLayOrder.TabIndex = 10;
            this.buttonCheckLayOrder.Text = "检查层序";
            this.buttonCheckLayOrder.Click += new System.EventHandler(this.buttonCheckLayOrder_Click);
            // 
            // buttonMakeSect
            // 
            this.buttonMakeSect.Location = new System.Drawing.Point(269, 21);
            this.buttonMakeSect.Name = "buttonMakeSect";
            this.buttonMakeSect.Size = new System.Drawing.Size(75, 23);
            this.buttonMakeSect.TabIndex = 9;
            this.buttonMakeSect.Text = "生成剖面";
            this.buttonMakeSect.Click += new System.EventHandler(this.buttonMakeSect_Click);
            // 
            // buttonAllNoSel
            // 
            this.buttonAllNoSel.Location = new System.Drawing.Point(183, 21);
            this.buttonAllNoSel.Name = "buttonAllNoSel";
            this.buttonAllNoSel.Size = new System.Drawing.Size(75, 23);
            this.buttonAllNoSel.TabIndex = 8;
            this.buttonAllNoSel.Text = "全不选";
            this.buttonAllNoSel.Click += new System.EventHandler(this.buttonAllNoSel_Click);
            // 
            // buttonReverseSel
            // 
            this.buttonReverseSel.Location = new System.Drawing.Point(97, 21);
            this.buttonReverseSel.Name = "buttonReverseSel";
            this.buttonReverseSel.Size = new System.Drawing.Size(75, 23);
            this.buttonReverseSel.TabIndex = 7;
            this.buttonReverseSel.Text = "反  选";
            this.buttonReverseSel.Click += new System.EventHandler(this.buttonReverseSel_Click);
            // 
            // buttonSelAll
            // 
            this.buttonSelAll.Location = new System.Drawing.Point(16, 21);
            this.buttonSelAll.Name = "buttonSelAll";
            this.buttonSelAll.Size = new System.Drawing.Size(75, 23);
            this.buttonSelAll.TabIndex = 6;
            this.buttonSelAll.Text = "全  选";
            this.buttonSelAll.Click += new System.EventHandler(this.buttonSelAll_Click);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.groupControl12);
            this.xtraTabPage3.Controls.Add(this.groupControl11);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(459, 479);
            this.xtraTabPage3.Text = "选择剖面数据";
            // 
            // groupControl12
            // 
            this.groupControl12.Controls.Add(this.textEdit1);
            this.groupControl12.Controls.Add(this.comboBoxEdit2);
            this.groupControl12.Controls.Add(this.comboCMB_DCMC);
            this.groupControl12.Controls.Add(this.label19);
            this.groupControl12.Controls.Add(this.label17);
            this.groupControl12.Controls.Add(this.label18);
            this.groupControl12.Location = new System.Drawing.Point(5, 371);
            this.groupControl12.Name = "groupControl12";
            this.groupControl12.Size = new System.Drawing.Size(451, 104);
            this.groupControl12.TabIndex = 1;
            this.groupControl12.Text = "剖面信息";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(313, 31);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(100, 21);
            this.textEdit1.TabIndex = 9;
            // 
            // comboBoxEdit2
            // 
            this.comboBoxEdit2.Location = new System.Drawing.Point(78, 71);
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit2.Size = new System.Drawing.Size(100, 21);
            this.comboBoxEdit2.TabIndex = 8;
            // 
            // comboCMB_DCMC
            // 
            this.comboCMB_DCMC.Location = new System.Drawing.Point(79, 27);
            this.comboCMB_DCMC.Name = "comboCMB_DCMC";
            this.comboCMB_DCMC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboCMB_DCMC.Size = new System.Drawing.Size(100, 21);
            this.comboCMB_DCMC.TabIndex = 7;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(240, 34);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 14);
            this.label19.TabIndex = 6;
            this.label19.Text = "采点间距:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(14, 34);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 14);
            this.label17.TabIndex = 3;
            this.label17.Text = "地层名称:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(14, 74);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 14);
            this.label18.TabIndex = 5;
            this.label18.Text = "地层编码:";
            // 
            // groupControl11
            // 
            this.groupControl11.Controls.Add(this.buttonSearch);
            this.groupControl11.Controls.Add(this.buttonCreateVBH);
            this.groupControl11.Controls.Add(this.buttonConnectDB);
            this.groupControl11.Controls.Add(this.checkUnitSetZScale);
            this.groupControl11.Controls.Add(this.checkSelAll);
            this.groupControl11.Controls.Add(this.checkFilter);
            this.groupControl11.Controls.Add(this.textPublicPath);
            this.groupControl11.Controls.Add(this.label16);
            this.groupControl11.Location = new System.Drawing.Point(5, 3);
            this.groupControl11.Name = "groupControl11";
            this.groupControl11.Size = new System.Drawing.Size(451, 363);
            this.groupControl11.TabIndex = 0;
            this.groupControl11.Text = "剖面信息";
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(377, 29);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(36, 23);
            this.buttonSearch.TabIndex = 11;
            this.buttonSearch.Text = "搜索";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonCreateVBH
            // 
            this.buttonCreateVBH.Location = new System.Drawing.Point(331, 67);
            this.buttonCreateVBH.Name = "buttonCreateVBH";
            this.buttonCreateVBH.Size = new System.Drawing.Size(82, 23);
            this.buttonCreateVBH.TabIndex = 10;
            this.buttonCreateVBH.Text = "应用剖面数据";
            // 
            // buttonConnectDB
            // 
            this.buttonConnectDB.Location = new System.Drawing.Point(331, 29);
            this.buttonConnectDB.Name = "buttonConnectDB";
            this.buttonConnectDB.Size = new System.Drawing.Size(36, 23);
            this.buttonConnectDB.TabIndex = 9;
            this.buttonConnectDB.Text = "...";
            this.buttonConnectDB.Click += new System.EventHandler(this.buttonConnectDB_Click);
            // 
            // checkUnitSetZScale
            // 
            this.checkUnitSetZScale.Location = new System.Drawing.Point(194, 71);
            this.checkUnitSetZScale.Name = "checkUnitSetZScale";
            this.checkUnitSetZScale.Properties.Caption = "统设纵向比例尺";
            this.checkUnitSetZScale.Size = new System.Drawing.Size(113, 19);
            this.checkUnitSetZScale.TabIndex = 8;
            // 
            // checkSelAll
            // 
            this.checkSelAll.Location = new System.Drawing.Point(99, 71);
            this.checkSelAll.Name = "checkSelAll";
            this.checkSelAll.Properties.Caption = "全选";
            this.checkSelAll.Size = new System.Drawing.Size(75, 19);
            this.checkSelAll.TabIndex = 7;
            // 
            // checkFilter
            // 
            this.checkFilter.Location = new System.Drawing.Point(18, 71);
            this.checkFilter.Name = "checkFilter";
            this.checkFilter.Properties.Caption = "过滤";
            this.checkFilter.Size = new System.Drawing.Size(75, 19);
            this.checkFilter.TabIndex = 6;
            // 
            // textPublicPath
            // 
            this.textPublicPath.Location = new System.Drawing.Point(79, 31);
            this.textPublicPath.Name = "textPublicPath";
            this.textPublicPath.Size = new System.Drawing.Size(228, 21);
            this.textPublicPath.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 34);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 14);
            this.label16.TabIndex = 4;
            this.label16.Text = "公共路径:";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(305, 514);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(392, 514);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Dlg3DGModelParaSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(479, 542);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.xtraTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Dlg3DGModelParaSet";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "钻孔分区图建模";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Dlg3DGModelParaSet_FormClosed);
            this.Shown += new System.EventHandler(this.Dlg3DGModelParaSet_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).EndInit();
            this.groupControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkHEI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkMap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl9)).EndInit();
            this.groupControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboStrat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
            this.groupControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupImpl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textSavePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBuffer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textToler.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupExp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textbTexY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textbTexX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupTexture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textGridNumY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textGridNumX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textGridDistY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textGridDistX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textRGNFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSelRange.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).EndInit();
            this.groupControl12.ResumeLayout(false);
            this.groupControl12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCMB_DCMC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl11)).EndInit();
            this.groupControl11.ResumeLayout(false);
            this.groupControl11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkUnitSetZScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSelAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPublicPath.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.RadioGroup radioGroupExp;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.RadioGroup radioGroupTexture;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit textGridNumY;
        private DevExpress.XtraEditors.TextEdit textGridNumX;
        private DevExpress.XtraEditors.TextEdit textGridDistY;
        private DevExpress.XtraEditors.TextEdit textGridDistX;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.ButtonEdit textRGNFile;
        private DevExpress.XtraEditors.RadioGroup radioGroupSelRange;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.TextEdit textBuffer;
        private DevExpress.XtraEditors.TextEdit textFPos;
        private DevExpress.XtraEditors.TextEdit textDepth;
        private DevExpress.XtraEditors.TextEdit textToler;
        private DevExpress.XtraEditors.ButtonEdit textSavePath;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraEditors.RadioGroup radioGroupImpl;
        private DevExpress.XtraEditors.SimpleButton btnSetImplPara;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.CheckEdit checkHEI;
        private DevExpress.XtraEditors.CheckEdit checkMap;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private DevExpress.XtraEditors.ComboBoxEdit comboStrat;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private System.Windows.Forms.ListView listHoleLayerOrder;
        private System.Windows.Forms.ListView listLCHoleInfo;
        private DevExpress.XtraEditors.SimpleButton buttonCheckLayOrder;
        private DevExpress.XtraEditors.SimpleButton buttonMakeSect;
        private DevExpress.XtraEditors.SimpleButton buttonAllNoSel;
        private DevExpress.XtraEditors.SimpleButton buttonReverseSel;
        private DevExpress.XtraEditors.SimpleButton buttonSelAll;
        private DevExpress.XtraEditors.GroupControl groupControl12;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit comboCMB_DCMC;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.SimpleButton buttonCreateVBH;
        private DevExpress.XtraEditors.SimpleButton buttonConnectDB;
        private DevExpress.XtraEditors.CheckEdit checkUnitSetZScale;
        private DevExpress.XtraEditors.CheckEdit checkSelAll;
        private DevExpress.XtraEditors.CheckEdit checkFilter;
        private DevExpress.XtraEditors.TextEdit textPublicPath;
        private System.Windows.Forms.Label label16;
        private DevExpress.XtraEditors.SimpleButton buttonSearch;
        private DevExpress.XtraEditors.TextEdit textbTexY;
        private DevExpress.XtraEditors.TextEdit textbTexX;
    }
}
