/*
 * A dialog that gathers the parameters for a section chart along a drawn line, picks boreholes
 * near that line, and calls SectChartFunAPI.NewSectChart. On load it points the chart API at the
 * hole URL, reads saved parameters into _sectArgs or falls back to defaults, and pushes them into
 * the controls through typed properties. It then derives a save path from the current database and
 * runs a first buffer search. The properties turn control text into numbers and yield 0 when
 * parsing fails. On OK the input is checked, the properties are copied back into _sectArgs, and
 * database and login details from the URL are added. After a chart is made, the new dataset is
 * found by name and added to the map. _sectArgs, _holeInfoList and _gdbPath are the state shared
 * across these handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.GeoMap;
using System.Data;
using RalteTec.GeoMineralMap;
using DevExpress.XtraEditors;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin;
using RalteTec.GeoDataBase;
using RalteTec.UI.Controls;
using SectChrtFunDeposit;
using DevExpress.XtraTreeList.Columns;

namespace RalteTec_G3DMapping_Plugin
{
    /// <summary>
    /// 生成剖面图
    /// </summary>
    public class SectPropertyForm : Form
    {
        /// <summary>
        /// The database URL, set in Load or by the folder picker. It is the base of the save path
        /// and is passed to AddDSMode.
        /// </summary>
        private string _gdbPath = null;
        /// <summary>
        /// The hole data URL. Load hands it to the chart API, and btn_Ok_Click parses the database
        /// and server from it.
        /// </summary>
        private string _url = null;
        /// <summary>
        /// The line the section follows. While it is null the buffer search does nothing.
        /// </summary>
        private RalteTec.GeoObjects.Geometry.Dots _dotSet = null;
        /// <summary>
        /// Round-tripped: filled from saved settings in Load, overwritten from the controls in
        /// btn_Ok_Click, then passed by ref to NewSectChart.
        /// </summary>
        private UrbanSectParam _sectArgs = new UrbanSectParam();
        /// <summary>
        /// Holes found by the last search. It is replaced by the checked tree rows during
        /// validation and again just before the chart call.
        /// </summary>
        private List<BHoleInfo> _holeInfoList = new List<BHoleInfo>();
        /// <summary>
        /// Global settings read in Load. Its szCurGDBURL gives the database used for the default
        /// save path.
        /// </summary>
        private Geo_MapGlobeInfo mapGlobeinfo;
        /// <summary>
        /// A value set here before Load is passed by ref to ReadSectXml. If reading fails, only the
        /// default fields listed in Load are written over it.
        /// </summary>
        public UrbanSectParam SectArgs
        {
            get { return _sectArgs; }
            set { _sectArgs = value; }
        }
        public string URL
        {
            get { return _url; }
            set { _url = value; }
        }
        public RalteTec.GeoObjects.Geometry.Dots DotSet
        {
            get { return _dotSet; }
            set { _dotSet = value; }
        }
        /// <summary>
        /// These read and write the edit boxes directly. Nothing is cached, so the values always
        /// match what is shown.
        /// </summary>
        public string SectName { get { return edit_Title.Text; } set { edit_Title.Text = value; } }
        public string Unit { get { return edit_Unit.Text; } set { edit_Unit.Text = value; } }
        public string Author { get { return edit_Author.Text; } set { edit_Author.Text = value; } }
        /// <summary>
        /// An empty or unparsable box yields 0. The mask only admits positive integers, but it does
        /// not stop the box from being empty.
        /// </summary>
        public int XScale { get { int ret = 0; int.TryParse(edit_XScale.Text, out ret); return ret; } set { edit_XScale.Text = value.ToString(); } }
        public int YScale { get { int ret = 0; int.TryParse(edit_YScale.Text, out ret); return ret; } set { edit_YScale.Text = value.ToString(); } }
        public int TitleFontSize { get { int ret = 0; int.TryParse(edit_TitleFont.Text, out ret); return ret; } set { edit_TitleFont.Text = value.ToString(); } }
        public int LabelFontSize { get { int ret = 0; int.TryParse(edit_HoleFont.Text, out ret); return ret; } set { edit_HoleFont.Text = value.ToString(); } }
        /// <summary>
        /// EditValue may be a string item ("4") or an int from the setter. ToString handles both,
        /// and null gives 0.
        /// </summary>
        public int HoleLevel { get { int ret = 0; if (null != cmb_HoleLevel.EditValue) int.TryParse(cmb_HoleLevel.EditValue.ToString(), out ret); return ret; } set { cmb_HoleLevel.EditValue = value; } }
        public bool DrawHole { get { return chk_DrawHole.Checked; } set { chk_DrawHole.Checked = value; } }
        /// <summary>
        /// Yields 0 whenever the hole column is not drawn, even if the box still contains a width.
        /// </summary>
        public double HoleWidth { get { double ret = 0; if (DrawHole) double.TryParse(edit_DrawHole.Text, out ret); return ret; } set { edit_DrawHole.Text = value.ToString(); } }
        public bool GeoDrawAlgo { get { return chk_GeoDraw.Checked; } set { chk_GeoDraw.Checked = value; } }
        public bool HRuler { get { return chk_HRuler.Checked; } set { chk_HRuler.Checked = value; } }
        public bool VRuler { get { return chk_VRuler.Checked; } set { chk_VRuler.Checked = value; } }
        /// <summary>
        /// The raw combo index, which is -1 with no selection. btn_Ok_Click adds 1, so no selection
        /// is stored as 0.
        /// </summary>
        public int VRulerLocation { get { return cmb_VRuler.SelectedIndex; } set { cmb_VRuler.SelectedIndex = value; } }
        public bool LinkAuto { get { return chk_AutoLink.Checked; } set { chk_AutoLink.Checked = value; } }
        /// <summary>
        /// Parsed the same way as HoleLevel. It returns the chosen level even when automatic
        /// linking is unchecked.
        /// </summary>
        public int LinkAutoLevel { get { int ret = 0; if (null != cmb_AutoLevel.EditValue) int.TryParse(cmb_AutoLevel.EditValue.ToString(), out ret); return ret; } set { cmb_AutoLevel.EditValue = value; } }
        public bool Smooth { get { return chk_Smooth.Checked; } set { chk_Smooth.Checked = value; } }
        /// <summary>
        /// The raw combo index, which is -1 when nothing is selected.
        /// </summary>
        public int SmoothLevel { get { return cmb_SmoothLevel.SelectedIndex; } set { cmb_SmoothLevel.SelectedIndex = value; } }
        /// <summary>
        /// The getter reads the radio group's EditValue (0 = automatic, 1 = extend to a boundary
        /// line), but the setter writes SelectedIndex. The two agree only while the items stay in
        /// the order 0, 1.
        /// </summary>
        public bool ExpandAuto { get { int ret = 0; int.TryParse(radioGp_Expand.EditValue.ToString(), out ret); return 0 == ret; } set { radioGp_Expand.SelectedIndex = value ? 0 : 1; } }
        /// <summary>
        /// Returns null in automatic mode, whatever text the box still holds. btn_Ok_Click stores
        /// this value, and SectPropertyForm_Load treats a null or empty m_strUrlESRLin as automatic
        /// mode, so the two stay consistent.
        /// </summary>
        public string BoundaryURL { get { if (ExpandAuto) return null; else return btnEdit_Expand.Text; } set { btnEdit_Expand.Text = value; } }
        /// <summary>
        /// The editor blocks typing, so the text comes only from UpdateWorkPath or this setter.
        /// </summary>
        public string DsURL { get { return btnEdit_SavePath.Text; } set { btnEdit_SavePath.Text = value; } }
        /// <summary>
        /// An empty box gives 0. The same value drives the search and is saved as m_dBufR.
        /// </summary>
        public double BufferRadius { get { double ret = 0; double.TryParse(edit_Radius.Text, out ret); return ret; } set { edit_Radius.Text = value.ToString(); } }
        /// <summary>
        /// The host application, passed to AddDSMode when the new dataset is added to the map.
        /// </summary>
        public RalteTec.PluginEngine.IApplication App;
        #region 构造函数
        public SectPropertyForm(RalteTec.PluginEngine.IApplication hook)
        {
            this.App = hook;
            this.InitializeComponent();
        }
        /// <summary>
        /// Stores the hole data URL and the drawn line that the search and the chart use.
        /// SectPropertyForm_Load reads both.
        /// </summary>
        public SectPropertyForm(string url, RalteTec.GeoObjects.Geometry.Dots dotSet, RalteTec.PluginEngine.IApplication hook)
            : this(hook)
        {
            this._url = url;
            this._dotSet = dotSet;
        }
        #endregion

        #region 窗体控件消息处理
        /// <summary>
        /// 取消对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, this closes it. Nothing is copied into
            // _sectArgs.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 绘制深度标尺复选框选中状态变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_VRuler_CheckedChanged(object sender, EventArgs e)
        {
            // This only enables the combo. VRulerLocation still returns its index while the box is
            // unchecked.
            cmb_VRuler.Enabled = chk_VRuler.Checked;
        }
        /// <summary>
        /// 绘制钻孔柱复选框选中状态变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_DrawHole_CheckedChanged(object sender, EventArgs e)
        {
            edit_DrawHole.Enabled = chk_DrawHole.Checked;
        }
        /// <summary>
        /// 自动连接地层线复选框选中状态变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_AutoLink_CheckedChanged(object sender, EventArgs e)
        {
            cmb_AutoLevel.Enabled = chk_AutoLink.Checked;
            // Picks the first level when linking is switched on with nothing selected, so
            // LinkAutoLevel does not fall back to 0.
            if (chk_AutoLink.Checked && (-1 == cmb_AutoLevel.SelectedIndex)) cmb_AutoLevel.SelectedIndex = 0;
        }
        /// <summary>
        /// 光滑地层线复选框选中状态变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_Smooth_CheckedChanged(object sender, EventArgs e)
        {
            cmb_SmoothLevel.Enabled = chk_Smooth.Checked;
            // Picks the first level so SmoothLevel does not return -1 and skip the value mapping
            // in btn_Ok_Click.
            if (chk_Smooth.Checked && (-1 == cmb_SmoothLevel.SelectedIndex)) cmb_SmoothLevel.SelectedIndex = 0;
        }
        /// <summary>
        /// 外推距离模式选项改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioGp_Expand_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = 0;
            // EditValue is the item's value (0 or 1), not its position. A parse failure gives 0,
            // which disables the picker.
            int.TryParse(radioGp_Expand.EditValue.ToString(), out idx);
            // The boundary-line picker is usable only in mode 1.
            btnEdit_Expand.Enabled = (1 == idx);
        }
        /// <summary>
        /// 重新搜索缓冲区中的钻孔
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Buffer_Click(object sender, EventArgs e)
        {
            // The tip is only a warning and the search still runs. An empty radius parses to 0.
            if ("".Equals(edit_Radius.Text)) this.ShowBalloonTip(edit_Radius, "缓冲半径为空", "提示");
            // Without a drawn line there is nothing to buffer, and the current list is kept.
            if (null == _dotSet) return;
            // The list is passed by ref and filled by the search, so old holes are cleared first.
            _holeInfoList.Clear();
            if (SectChartFunAPI.GetHoleListByLineBuf(_dotSet, ref _holeInfoList, BufferRadius))
            {
                // The tree is rebuilt only when the search reports success. On failure the
                // previous rows remain.
                DTTranslator.Model2DataTable(treeList_hole, _holeInfoList);
            }
        }
        /// <summary>
        /// 打开地质模型外包线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Expand_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBOpenFileDialog fileDlg = new GDBOpenFileDialog();
            fileDlg.StartPosition = FormStartPosition.CenterParent;
            fileDlg.Multiselect = false;
            // On OK the chosen name becomes the boundary text. On cancel the earlier text stays.
            if (DialogResult.OK == fileDlg.ShowDialog())
                btnEdit_Expand.Text = fileDlg.FileName;
            // The dialog is disposed whether or not a file was picked.
            fileDlg.Dispose();
        }
        /// <summary>
        /// 选择数据库路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_SavePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBSelectFolderDialog dlg = new RalteTec.UI.Controls.GDBSelectFolderDialog();
            dlg.Title = "选择数据库路径";
            dlg.FolderType = RalteTec.UI.Controls.FolderType.OpenType;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                // The new database replaces any path found in Load, and the save path is rebuilt
                // with the current title.
                _gdbPath = dlg.SelectedPath;
                UpdateWorkPath();
            }
            dlg.Dispose();
        }
        /// <summary>
        /// 根据剖面图图名更新路径参数框
        /// </summary>
        private void UpdateWorkPath()
        {
            // Until a database has been chosen or found, the path box is left as it is.
            if (null == _gdbPath || "".Equals(_gdbPath)) return;
            // The dataset path is the database path, then "/ds/", then the title. For example,
            // "D:/g" with the title "A" gives "D:/g/ds/A". Editing the title keeps this in step.
            btnEdit_SavePath.Text = _gdbPath + "/ds/" + edit_Title.Text;
        }
        /// <summary>
        /// 图名变更时，更新路径参数框内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void edit_Title_TextChanged(object sender, EventArgs e)
        {
            UpdateWorkPath();
        }
        /// <summary>
        /// 显示图钉
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="toolTip"></param>
        /// <param name="title"></param>
        private void ShowBalloonTip(Control ctl, string toolTip, string title)
        {
            // The hint starts from the controller's default settings. Every warning in this form
            // uses the error icon and points at the given control.
            DevExpress.Utils.ToolTipControllerShowEventArgs args = toolTipController.CreateShowArgs();
            args.ToolTip = toolTip;
            args.Title = title;
            args.IconType = DevExpress.Utils.ToolTipIconType.Error;
            args.ShowBeak = true;
            args.Rounded = true;
            args.ToolTipLocation = DevExpress.Utils.ToolTipLocation.TopRight;
            toolTipController.ShowHint(args, ctl);
        }
        /// <summary>
        /// 输入数据合法项检查
        /// </summary>
        /// <returns></returns>
        private bool IsInputLegal()
        {
            // The checks run in the order of the form, and only the first failure is shown.
            bool bLegal = (null != this.SectName) && !("".Equals(this.SectName));
            if (!bLegal)
            {
                this.ShowBalloonTip(edit_Title, "图名不能为空", "提示");
                return false;
            }
            if (!this.ExpandAuto)
            {
                // BoundaryURL returns the box text here, because automatic mode was ruled out just
                // above.
                bLegal = (null != this.BoundaryURL) && !("".Equals(this.BoundaryURL));
                if (!bLegal)
                {
                    this.ShowBalloonTip(btnEdit_Expand, "外推边界线不能为空", "提示");
                    return false;
                }
            }
            // Only the checked rows in the tree are taken. They replace any list from an earlier
            // search.
            _holeInfoList = DTTranslator.GetSelectedModel(this.treeList_hole);
            if (_holeInfoList.Count == 0)
            {
                this.ShowBalloonTip(this.treeList_hole, "钻孔列表不能为空", "提示");
                return false;
            }
            // Empty until a database is found in Load or picked with the folder button, so this
            // check fails in that case.
            bLegal = (null != this.DsURL) && !("".Equals(this.DsURL));
            if (!bLegal)
            {
                this.ShowBalloonTip(btnEdit_SavePath, "存储路径不能为空", "提示");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 生成剖面图按钮消息处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // On invalid input the dialog stays open with the hint shown, and _sectArgs is not
            // touched.
            if (false == IsInputLegal()) return;
            _sectArgs.m_szSectName = this.SectName;
            _sectArgs.m_strUnitName = this.Unit;
            _sectArgs.m_strPersonName = this.Author;
            // Scales and font sizes go from int to the fields. An empty box stores 0.
            _sectArgs.m_dScaleX = XScale;
            _sectArgs.m_dScaleY = YScale;
            _sectArgs.m_dTitleLabel = TitleFontSize;
            _sectArgs.m_dHoleLabel = LabelFontSize;
            _sectArgs.m_lHoleLvl = HoleLevel;
            _sectArgs.m_bDrawHist = DrawHole;
            _sectArgs.m_dHistWidth = HoleWidth;
            // The checkbox is stored as 1 or 0. Load maps 1 back to checked.
            _sectArgs.m_lGeoDraw = (short)(GeoDrawAlgo ? 1 : 0);
            _sectArgs.m_bDistanceRule = HRuler;
            _sectArgs.m_bDepthRule = VRuler;
            // The combo index (0 = left, 1 = right, 2 = both) is stored 1-based. Index 0 is saved
            // as 1 and index 2 as 3. SectPropertyForm_Load subtracts the 1 again.
            _sectArgs.m_nDepthRuleType = this.VRulerLocation + 1;
            // The level is stored even when linking is off, and the same holds for the smoothing
            // flag and value below.
            _sectArgs.m_bAutoLink = LinkAuto;
            _sectArgs.m_lSectLvl = LinkAutoLevel;
            _sectArgs.m_bSmooth = Smooth;
            // Maps the smoothing level to a value: 0 → 5, 1 → 10, 2 → 20. With no selection (-1),
            // m_dSmoothValue keeps whatever value was loaded.
            switch (this.SmoothLevel)
            {
                case 0: _sectArgs.m_dSmoothValue = 5; break;
                case 1: _sectArgs.m_dSmoothValue = 10; break;
                case 2: _sectArgs.m_dSmoothValue = 20; break;
            }
            // Null in automatic mode, which Load reads back as automatic.
            _sectArgs.m_strUrlESRLin = this.BoundaryURL;
            // Read from the box now, so it may differ from the radius used for the last search.
            _sectArgs.m_dBufR = BufferRadius;

            // The database, server name and login come from the URL passed in, not from the save
            // path.
            DataBase dataBase = GDBPUrlParse.GetDataBase(this.URL);
            if (null != dataBase)
            {
                _sectArgs.m_gdbName = dataBase.Name;
            }
            Server server = GDBPUrlParse.GetServer(this.URL);
            if (null != server)
            {
                // The first login entry is stored as the user and the second as the password. The
                // service name comes from the same server object.
                _sectArgs.m_strUser = server.LogIn[0];
                _sectArgs.m_strPswd = server.LogIn[1];
                _sectArgs.m_svcName = server.SvrName;
            }
            // Re-read so the chart uses exactly the rows checked at this moment.
            _holeInfoList = DTTranslator.GetSelectedModel(this.treeList_hole);
            try
            {
                // The native chart call may rewrite _sectArgs through ref.
                if (SectChartFunAPI.NewSectChart(ref _sectArgs, _dotSet, _holeInfoList, true))
                {
                    // The new dataset is located by its name, compared case-insensitively with the
                    // section name. Without a database for the URL none is found.
                    List<int> ds = null != dataBase ? dataBase.GetXclses(XClsType.DataSet, 0) : new List<int>();
                    int id = 0;
                    for (int i = 0; i < ds.Count; i++)
                    {
                        // dataBase is not null here, since ds is non-empty only when a database
                        // was found.
                        string name = dataBase.GetXclsName(XClsType.DataSet, ds[i]);
                        if (string.Compare(_sectArgs.m_szSectName, name, true) == 0)
                        {
                            id = ds[i];
                            break;
                        }
                    }
                    // An id of 0 means no dataset matched, and nothing is added to the map.
                    if (id >= 1)
                    {
                        // AddDSMode gets _gdbPath, the database chosen in Load or in the folder
                        // dialog, with the id found in the URL's database.
                        RalteTec.G3DMappingBase.GMRunTime.AddDSMode(this.App, _gdbPath, id, false);
                    }
                    // DialogResult is set before the form is disposed, so the caller can still read
                    // OK.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // A section that is not made ends the dialog as cancelling it does.
                    XtraMessageBox.Show("抱歉，生成剖面图失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.Cancel;
                }
                // Runs after both the success and the failure branch, so the form is released once
                // DialogResult is set.
                Dispose(true);
            }
            catch (System.AccessViolationException)
            {
                // Here only the message is shown. DialogResult is not set, Dispose is skipped, and
                // the form stays open.
                XtraMessageBox.Show("抱歉，生成剖面图失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        /// <summary>
        /// 窗体载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SectPropertyForm_Load(object sender, EventArgs e)
        {
            // The hole URL is set before ReadSectXml and before the initial hole search at the end
            // of this method, since both run through SectChartFunAPI.
            SectChartFunAPI.SetSectHoleUrl(this._url);    // 设置钻孔数据URL
            // If no saved parameters can be read, these defaults are used.
            if (!SectChartFunAPI.ReadSectXml(ref _sectArgs))       // 初始化剖面图参数
            {
                // Fallback values, used only when no saved parameters could be read. All other
                // fields keep what _sectArgs already held.
                _sectArgs.m_lHoleLvl = 4;
                _sectArgs.m_lSectLvl = 4;
                _sectArgs.m_dBufR = 100;
                _sectArgs.m_dScaleX = 1000;
                _sectArgs.m_dScaleY = 1000;
                _sectArgs.m_svcName = "剖面";
                _sectArgs.m_gdbName = "";
                _sectArgs.m_dSmoothValue = 10;
            }
            // Runs after the defaults, so a saved radius that is zero or near zero is also
            // replaced by 10.
            if (_sectArgs.m_dBufR <= 0.001) _sectArgs.m_dBufR = 10;
            //  初始化显示
            this.SectName = _sectArgs.m_szSectName;
            this.Unit = _sectArgs.m_strUnitName;
            this.Author = _sectArgs.m_strPersonName;
            // The double scales and font sizes are truncated to int for the boxes. For example,
            // 1000.0 shows as 1000.
            this.XScale = (int)_sectArgs.m_dScaleX;
            this.YScale = (int)_sectArgs.m_dScaleY;
            this.TitleFontSize = (int)_sectArgs.m_dTitleLabel;
            this.LabelFontSize = (int)_sectArgs.m_dHoleLabel;
            // The setter stores an int in EditValue, and the getter's ToString reads it back as
            // the same level.
            this.HoleLevel = _sectArgs.m_lHoleLvl;
            this.DrawHole = _sectArgs.m_bDrawHist;
            // DrawHole is set first, and its handler enables or disables the width box. The width
            // text is written in either case.
            this.HoleWidth = _sectArgs.m_dHistWidth;
            this.GeoDrawAlgo = 1 == _sectArgs.m_lGeoDraw;
            this.HRuler = _sectArgs.m_bDistanceRule;
            this.VRuler = _sectArgs.m_bDepthRule;
            // A stored type of 0 becomes index -1, which leaves the combo with no selection.
            this.VRulerLocation = _sectArgs.m_nDepthRuleType - 1;
            // LinkAuto is set before the level. If checking it selects index 0, the stored level
            // then overwrites that choice.
            this.LinkAuto = _sectArgs.m_bAutoLink;
            this.LinkAutoLevel = _sectArgs.m_lSectLvl;
            // Set before the smoothing switch for the same reason: the switch below replaces the
            // index 0 that the handler may pick.
            this.Smooth = _sectArgs.m_bSmooth;
            // The reverse of the mapping in btn_Ok_Click. The cast truncates, so 10.7 selects
            // level 1. Any other value leaves the combo as it is.
            switch ((int)_sectArgs.m_dSmoothValue)
            {
                case 5: this.SmoothLevel = 0; break;
                case 10: this.SmoothLevel = 1; break;
                case 20: this.SmoothLevel = 2; break;
            }
            // Null or empty means automatic extrapolation, which is the same rule BoundaryURL
            // follows when writing.
            if (null == _sectArgs.m_strUrlESRLin || "".Equals(_sectArgs.m_strUrlESRLin))
            {
                // The setter writes SelectedIndex, and its change handler enables or disables the
                // boundary picker to match.
                this.ExpandAuto = true;
            }
            else
            {
                this.ExpandAuto = false;
                // Written after automatic mode is turned off, so the text sits in an enabled
                // picker.
                this.BoundaryURL = _sectArgs.m_strUrlESRLin;
            }
            // This radius has already been through the defaults and the near-zero check, and the
            // startup search uses it.
            this.BufferRadius = _sectArgs.m_dBufR;
            //  根据ds的路径来自动填充钻孔数据的保存数据
            GeoMappingCfg cfg = new GeoMappingCfg();
            mapGlobeinfo = new Geo_MapGlobeInfo();
            // Fills mapGlobeinfo by ref with the global mapping settings.
            cfg.GetGMGC(ref mapGlobeinfo);

            Server server = new Server();
            // Uses the service name and login from _sectArgs. If the connection fails, _gdbPath
            // stays null and the save path stays empty until a folder is picked.
            bool flag = server.Connect(_sectArgs.m_svcName, _sectArgs.m_strUser, _sectArgs.m_strPswd);
            if (flag)
            {
                DataBase dataBase = DataBase.OpenByURL(mapGlobeinfo.szCurGDBURL);
                if (null != dataBase)
                {
                    // SectName was set earlier, while _gdbPath was still null, so its TextChanged
                    // call did nothing. That is why the path is built here.
                    _gdbPath = dataBase.URL;
                    UpdateWorkPath();
                }
            }
            // Searches once at startup, using the radius that was just written to the box.
            btn_Buffer_Click(sender, e);
        }

        private void treeList_hole_CustomDrawNodeIndicator(object sender, DevExpress.XtraTreeList.CustomDrawNodeIndicatorEventArgs e)
        {
            if (e.IsNodeIndicator)
            {
                // Indicator cells of other kinds give no IndicatorObjectInfoArgs and are left
                // unchanged.
                DevExpress.Utils.Drawing.IndicatorObjectInfoArgs arg = e.ObjectArgs
                    as DevExpress.Utils.Drawing.IndicatorObjectInfoArgs;
                if (null != arg)
                {
                    // Visible indices start at 0, so the row indicator numbers rows from 1.
                    int idx = this.treeList_hole.GetVisibleIndexByNode(e.Node) + 1;
                    arg.DisplayText = idx.ToString();
                }
            }
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip controller, so it is released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. Scale and font boxes accept only integers that start with
        /// 1–9, and width and radius accept non-negative decimals. The combo boxes, width box and
        /// boundary picker start disabled and are enabled by their handlers. The radio items carry
        /// the values 0 and 1 that ExpandAuto parses, and the hole tree shows check boxes for
        /// choosing holes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.group_Base = new DevExpress.XtraEditors.GroupControl();
            this.edit_Author = new DevExpress.XtraEditors.TextEdit();
            this.edit_Unit = new DevExpress.XtraEditors.TextEdit();
            this.edit_Title = new DevExpress.XtraEditors.TextEdit();
            this.lb_Author = new DevExpress.XtraEditors.LabelControl();
            this.lb_Unit = new DevExpress.XtraEditors.LabelControl();
            this.lb_Title = new DevExpress.XtraEditors.LabelControl();
            this.group_Draw = new DevExpress.XtraEditors.GroupControl();
            this.chk_GeoDraw = new DevExpress.XtraEditors.CheckEdit();
            this.chk_DrawHole = new DevExpress.XtraEditors.CheckEdit();
            this.cmb_HoleLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_HoleLevel = new DevExpress.XtraEditors.LabelControl();
            this.lb_HoleFont = new DevExpress.XtraEditors.LabelControl();
            this.lb_DrawHole = new DevExpress.XtraEditors.LabelControl();
            this.lb_TitleFont = new DevExpress.XtraEditors.LabelControl();
            this.edit_XScale = new DevExpress.XtraEditors.TextEdit();
            this.edit_DrawHole = new DevExpress.XtraEditors.TextEdit();
            this.edit_HoleFont = new DevExpress.XtraEditors.TextEdit();
            this.edit_TitleFont = new DevExpress.XtraEditors.TextEdit();
            this.lb_XSacle = new DevExpress.XtraEditors.LabelControl();
            this.edit_YScale = new DevExpress.XtraEditors.TextEdit();
            this.lb_YScale = new DevExpress.XtraEditors.LabelControl();
            this.group_Ruler = new DevExpress.XtraEditors.GroupControl();
            this.chk_VRuler = new DevExpress.XtraEditors.CheckEdit();
            this.chk_HRuler = new DevExpress.XtraEditors.CheckEdit();
            this.cmb_VRuler = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_VRuler = new DevExpress.XtraEditors.LabelControl();
            this.group_LayerLine = new DevExpress.XtraEditors.GroupControl();
            this.chk_Smooth = new DevExpress.XtraEditors.CheckEdit();
            this.chk_AutoLink = new DevExpress.XtraEditors.CheckEdit();
            this.cmb_SmoothLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_SmoothLevel = new DevExpress.XtraEditors.LabelControl();
            this.cmb_AutoLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_AutoLevel = new DevExpress.XtraEditors.LabelControl();
            this.group_Expand = new DevExpress.XtraEditors.GroupControl();
            this.btnEdit_Expand = new DevExpress.XtraEditors.ButtonEdit();
            this.radioGp_Expand = new DevExpress.XtraEditors.RadioGroup();
            this.group_HoleList = new DevExpress.XtraEditors.GroupControl();
            this.treeList_hole = new DevExpress.XtraTreeList.TreeList();
            this.zk_code = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.zk_x = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.zk_y = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.zk_z = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.zk_depth = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.zk_type = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.zk_detail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.lb_RadiusUnit = new DevExpress.XtraEditors.LabelControl();
            this.btn_Buffer = new DevExpress.XtraEditors.SimpleButton();
            this.edit_Radius = new DevExpress.XtraEditors.TextEdit();
            this.lb_Radius = new DevExpress.XtraEditors.LabelControl();
            this.lb_SavePath = new DevExpress.XtraEditors.LabelControl();
            this.btnEdit_SavePath = new DevExpress.XtraEditors.ButtonEdit();
            this.btn_Ok = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.group_Base)).BeginInit();
            this.group_Base.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Author.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Unit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Title.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_Draw)).BeginInit();
            this.group_Draw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_GeoDraw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_DrawHole.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_HoleLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_XScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_DrawHole.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_HoleFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_TitleFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_YScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_Ruler)).BeginInit();
            this.group_Ruler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_VRuler.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_HRuler.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_VRuler.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_LayerLine)).BeginInit();
            this.group_LayerLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Smooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_AutoLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_SmoothLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AutoLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_Expand)).BeginInit();
            this.group_Expand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit_Expand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGp_Expand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_HoleList)).BeginInit();
            this.group_HoleList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_hole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Radius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit_SavePath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // group_Base
            // 
            this.group_Base.Controls.Add(this.edit_Author);
            this.group_Base.Controls.Add(this.edit_Unit);
            this.group_Base.Controls.Add(this.edit_Title);
            this.group_Base.Controls.Add(this.lb_Author);
            this.group_Base.Controls.Add(this.lb_Unit);
            this.group_Base.Controls.Add(this.lb_Title);
            this.group_Base.Location = new System.Drawing.Point(12, 12);
            this.group_Base.Name = "group_Base";
            this.group_Base.Size = new System.Drawing.Size(395, 113);
            this.group_Base.TabIndex = 0;
            this.group_Base.Text = "基本属性";
            // 
            // edit_Author
            // 
            this.edit_Author.Location = new System.Drawing.Point(75, 81);
            this.edit_Author.Name = "edit_Author";
            this.edit_Author.Size = new System.Drawing.Size(296, 21);
            this.edit_Author.TabIndex = 2;
            // 
            // edit_Unit
            // 
            this.edit_Unit.Location = new System.Drawing.Point(75, 54);
            this.edit_Unit.Name = "edit_Unit";
            this.edit_Unit.Size = new System.Drawing.Size(296, 21);
            this.edit_Unit.TabIndex = 1;
            // 
            // edit_Title
            // 
            this.edit_Title.Location = new System.Drawing.Point(75, 27);
            this.edit_Title.Name = "edit_Title";
            this.edit_Title.Size = new System.Drawing.Size(296, 21);
            this.edit_Title.TabIndex = 0;
            this.edit_Title.TextChanged += new System.EventHandler(this.edit_Title_TextChanged);
            // 
            // lb_Author
            // 
            this.lb_Author.Location = new System.Drawing.Point(21, 83);
            this.lb_Author.Name = "lb_Author";
            this.lb_Author.Size = new System.Drawing.Size(40, 14);
            this.lb_Author.TabIndex = 0;
            this.lb_Author.Text = "制图人:";
            // 
            // lb_Unit
            // 
            this.lb_Unit.Location = new System.Drawing.Point(9, 56);
            this.lb_Unit.Name = "lb_Unit";
            this.lb_Unit.Size = new System.Drawing.Size(52, 14);
            this.lb_Unit.TabIndex = 0;
            this.lb_Unit.Text = "制图单位:";
            // 
            // lb_Title
            // 
            this.lb_Title.Location = new System.Drawing.Point(33, 29);
            this.lb_Title.Name = "lb_Title";
            this.lb_Title.Size = new System.Drawing.Size(28, 14);
            this.lb_Title.TabIndex = 0;
            this.lb_Title.Text = "图名:";
            // 
            // group_Draw
            // 
            this.group_Draw.Controls.Add(this.chk_GeoDraw);
            this.group_Draw.Controls.Add(this.chk_DrawHole);
            this.group_Draw.Controls.Add(this.cmb_HoleLevel);
            this.group_Draw.Controls.Add(this.lb_HoleLevel);
            this.group_Draw.Controls.Add(this.lb_HoleFont);
            this.group_Draw.Controls.Add(this.lb_DrawHole);
            this.group_Draw.Controls.Add(this.lb_TitleFont);
            this.group_Draw.Controls.Add(this.edit_XScale);
            this.group_Draw.Controls.Add(this.edit_DrawHole);
            this.group_Draw.Controls.Add(this.edit_HoleFont);
            this.group_Draw.Controls.Add(this.edit_TitleFont);
            this.group_Draw.Controls.Add(this.lb_XSacle);
            this.group_Draw.Controls.Add(this.edit_YScale);
            this.group_Draw.Controls.Add(this.lb_YScale);
            this.group_Draw.Location = new System.Drawing.Point(413, 12);
            this.group_Draw.Name = "group_Draw";
            this.group_Draw.Size = new System.Drawing.Size(195, 235);
            this.group_Draw.TabIndex = 1;
            this.group_Draw.Text = "绘图参数";
            // 
            // chk_GeoDraw
            // 
            this.chk_GeoDraw.Location = new System.Drawing.Point(9, 200);
            this.chk_GeoDraw.Name = "chk_GeoDraw";
            this.chk_GeoDraw.Properties.Caption = "使用阶地绘制算法";
            this.chk_GeoDraw.Size = new System.Drawing.Size(121, 19);
            this.chk_GeoDraw.TabIndex = 7;
            // 
            // chk_DrawHole
            // 
            this.chk_DrawHole.Location = new System.Drawing.Point(9, 169);
            this.chk_DrawHole.Name = "chk_DrawHole";
            this.chk_DrawHole.Properties.Caption = "绘制钻孔柱";
            this.chk_DrawHole.Size = new System.Drawing.Size(81, 19);
            this.chk_DrawHole.TabIndex = 5;
            this.chk_DrawHole.CheckedChanged += new System.EventHandler(this.chk_DrawHole_CheckedChanged);
            // 
            // cmb_HoleLevel
            // 
            this.cmb_HoleLevel.Location = new System.Drawing.Point(95, 140);
            this.cmb_HoleLevel.Name = "cmb_HoleLevel";
            this.cmb_HoleLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_HoleLevel.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmb_HoleLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_HoleLevel.Size = new System.Drawing.Size(66, 21);
            this.cmb_HoleLevel.TabIndex = 4;
            // 
            // lb_HoleLevel
            // 
            this.lb_HoleLevel.Location = new System.Drawing.Point(38, 143);
            this.lb_HoleLevel.Name = "lb_HoleLevel";
            this.lb_HoleLevel.Size = new System.Drawing.Size(52, 14);
            this.lb_HoleLevel.TabIndex = 0;
            this.lb_HoleLevel.Text = "钻孔级别:";
            // 
            // lb_HoleFont
            // 
            this.lb_HoleFont.Location = new System.Drawing.Point(14, 117);
            this.lb_HoleFont.Name = "lb_HoleFont";
            this.lb_HoleFont.Size = new System.Drawing.Size(76, 14);
            this.lb_HoleFont.TabIndex = 0;
            this.lb_HoleFont.Text = "钻孔字体大小:";
            // 
            // lb_DrawHole
            // 
            this.lb_DrawHole.Location = new System.Drawing.Point(165, 171);
            this.lb_DrawHole.Name = "lb_DrawHole";
            this.lb_DrawHole.Size = new System.Drawing.Size(20, 14);
            this.lb_DrawHole.TabIndex = 0;
            this.lb_DrawHole.Text = "mm";
            // 
            // lb_TitleFont
            // 
            this.lb_TitleFont.Location = new System.Drawing.Point(14, 91);
            this.lb_TitleFont.Name = "lb_TitleFont";
            this.lb_TitleFont.Size = new System.Drawing.Size(76, 14);
            this.lb_TitleFont.TabIndex = 0;
            this.lb_TitleFont.Text = "标题字体大小:";
            // 
            // edit_XScale
            // 
            this.edit_XScale.Location = new System.Drawing.Point(95, 36);
            this.edit_XScale.Name = "edit_XScale";
            this.edit_XScale.Properties.Mask.EditMask = "[1-9]\\d*";
            this.edit_XScale.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edit_XScale.Properties.NullText = "<限整数>";
            this.edit_XScale.Size = new System.Drawing.Size(66, 21);
            this.edit_XScale.TabIndex = 0;
            // 
            // edit_DrawHole
            // 
            this.edit_DrawHole.Enabled = false;
            this.edit_DrawHole.Location = new System.Drawing.Point(95, 168);
            this.edit_DrawHole.Name = "edit_DrawHole";
            this.edit_DrawHole.Properties.Mask.EditMask = "(0|([1-9]\\d*))(\\.\\d+)?";
            this.edit_DrawHole.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edit_DrawHole.Size = new System.Drawing.Size(66, 21);
            this.edit_DrawHole.TabIndex = 6;
            // 
            // edit_HoleFont
            // 
            this.edit_HoleFont.Location = new System.Drawing.Point(95, 114);
            this.edit_HoleFont.Name = "edit_HoleFont";
            this.edit_HoleFont.Properties.Mask.EditMask = "[1-9]\\d*";
            this.edit_HoleFont.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edit_HoleFont.Properties.NullText = "<限整数>";
            this.edit_HoleFont.Size = new System.Drawing.Size(66, 21);
            this.edit_HoleFont.TabIndex = 3;
            // 
            // edit_TitleFont
            // 
            this.edit_TitleFont.Location = new System.Drawing.Point(95, 88);
            this.edit_TitleFont.Name = "edit_TitleFont";
            this.edit_TitleFont.Properties.Mask.EditMask = "[1-9]\\d*";
            this.edit_TitleFont.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edit_TitleFont.Properties.NullText = "<限整数>";
            this.edit_TitleFont.Size = new System.Drawing.Size(66, 21);
            this.edit_TitleFont.TabIndex = 2;
            // 
            // lb_XSacle
            // 
            this.lb_XSacle.Location = new System.Drawing.Point(16, 39);
            this.lb_XSacle.Name = "lb_XSacle";
            this.lb_XSacle.Size = new System.Drawing.Size(74, 14);
            this.lb_XSacle.TabIndex = 0;
            this.lb_XSacle.Text = "X轴比例尺: 1:";
            // 
            // edit_YScale
            // 
            this.edit_YScale.Location = new System.Drawing.Point(95, 62);
            this.edit_YScale.Name = "edit_YScale";
            this.edit_YScale.Properties.Mask.EditMask = "[1-9]\\d*";
            this.edit_YScale.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edit_YScale.Properties.NullText = "<限整数>";
            this.edit_YScale.Size = new System.Drawing.Size(66, 21);
            this.edit_YScale.TabIndex = 1;
            // 
            // lb_YScale
            // 
            this.lb_YScale.Location = new System.Drawing.Point(15, 65);
            this.lb_YScale.Name = "lb_YScale";
            this.lb_YScale.Size = new System.Drawing.Size(75, 14);
            this.lb_YScale.TabIndex = 0;
            this.lb_YScale.Text = "Y轴比例尺: 1:";
            // 
            // group_Ruler
            // 
            this.group_Ruler.Controls.Add(this.chk_VRuler);
            this.group_Ruler.Controls.Add(this.chk_HRuler);
            this.group_Ruler.Controls.Add(this.cmb_VRuler);
            this.group_Ruler.Controls.Add(this.lb_VRuler);
            this.group_Ruler.Location = new System.Drawing.Point(12, 136);
            this.group_Ruler.Name = "group_Ruler";
            this.group_Ruler.Size = new System.Drawing.Size(395, 52);
            this.group_Ruler.TabIndex = 2;
            this.group_Ruler.Text = "标尺";
            // 
            // chk_VRuler
            // 
            this.chk_VRuler.Location = new System.Drawing.Point(188, 26);
            this.chk_VRuler.Name = "chk_VRuler";
            this.chk_VRuler.Properties.Caption = "绘制深度标尺";
            this.chk_VRuler.Size = new System.Drawing.Size(94, 19);
            this.chk_VRuler.TabIndex = 1;
            this.chk_VRuler.CheckedChanged += new System.EventHandler(this.chk_VRuler_CheckedChanged);
            // 
            // chk_HRuler
            // 
            this.chk_HRuler.Location = new System.Drawing.Point(7, 26);
            this.chk_HRuler.Name = "chk_HRuler";
            this.chk_HRuler.Properties.Caption = "绘制距离标尺";
            this.chk_HRuler.Size = new System.Drawing.Size(96, 19);
            this.chk_HRuler.TabIndex = 0;
            // 
            // cmb_VRuler
            // 
            this.cmb_VRuler.Enabled = false;
            this.cmb_VRuler.Location = new System.Drawing.Point(319, 25);
            this.cmb_VRuler.Name = "cmb_VRuler";
            this.cmb_VRuler.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_VRuler.Properties.Items.AddRange(new object[] {
            "左",
            "右",
            "左右"});
            this.cmb_VRuler.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_VRuler.Size = new System.Drawing.Size(66, 21);
            this.cmb_VRuler.TabIndex = 2;
            // 
            // lb_VRuler
            // 
            this.lb_VRuler.Location = new System.Drawing.Point(289, 28);
            this.lb_VRuler.Name = "lb_VRuler";
            this.lb_VRuler.Size = new System.Drawing.Size(28, 14);
            this.lb_VRuler.TabIndex = 0;
            this.lb_VRuler.Text = "位置:";
            // 
            // group_LayerLine
            // 
            this.group_LayerLine.Controls.Add(this.chk_Smooth);
            this.group_LayerLine.Controls.Add(this.chk_AutoLink);
            this.group_LayerLine.Controls.Add(this.cmb_SmoothLevel);
            this.group_LayerLine.Controls.Add(this.lb_SmoothLevel);
            this.group_LayerLine.Controls.Add(this.cmb_AutoLevel);
            this.group_LayerLine.Controls.Add(this.lb_AutoLevel);
            this.group_LayerLine.Location = new System.Drawing.Point(12, 195);
            this.group_LayerLine.Name = "group_LayerLine";
            this.group_LayerLine.Size = new System.Drawing.Size(395, 52);
            this.group_LayerLine.TabIndex = 3;
            this.group_LayerLine.Text = "地层线";
            // 
            // chk_Smooth
            // 
            this.chk_Smooth.Location = new System.Drawing.Point(198, 27);
            this.chk_Smooth.Name = "chk_Smooth";
            this.chk_Smooth.Properties.Caption = "光滑地层线";
            this.chk_Smooth.Size = new System.Drawing.Size(84, 19);
            this.chk_Smooth.TabIndex = 2;
            this.chk_Smooth.CheckedChanged += new System.EventHandler(this.chk_Smooth_CheckedChanged);
            // 
            // chk_AutoLink
            // 
            this.chk_AutoLink.Location = new System.Drawing.Point(7, 27);
            this.chk_AutoLink.Name = "chk_AutoLink";
            this.chk_AutoLink.Properties.Caption = "自动连接";
            this.chk_AutoLink.Size = new System.Drawing.Size(72, 19);
            this.chk_AutoLink.TabIndex = 0;
            this.chk_AutoLink.CheckedChanged += new System.EventHandler(this.chk_AutoLink_CheckedChanged);
            // 
            // cmb_SmoothLevel
            // 
            this.cmb_SmoothLevel.Enabled = false;
            this.cmb_SmoothLevel.Location = new System.Drawing.Point(319, 26);
            this.cmb_SmoothLevel.Name = "cmb_SmoothLevel";
            this.cmb_SmoothLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_SmoothLevel.Properties.Items.AddRange(new object[] {
            "低",
            "中",
            "高"});
            this.cmb_SmoothLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_SmoothLevel.Size = new System.Drawing.Size(66, 21);
            this.cmb_SmoothLevel.TabIndex = 3;
            // 
            // lb_SmoothLevel
            // 
            this.lb_SmoothLevel.Location = new System.Drawing.Point(289, 29);
            this.lb_SmoothLevel.Name = "lb_SmoothLevel";
            this.lb_SmoothLevel.Size = new System.Drawing.Size(28, 14);
            this.lb_SmoothLevel.TabIndex = 0;
            this.lb_SmoothLevel.Text = "程度:";
            // 
            // cmb_AutoLevel
            // 
            this.cmb_AutoLevel.Enabled = false;
            this.cmb_AutoLevel.Location = new System.Drawing.Point(117, 26);
            this.cmb_AutoLevel.Name = "cmb_AutoLevel";
            this.cmb_AutoLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_AutoLevel.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmb_AutoLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_AutoLevel.Size = new System.Drawing.Size(66, 21);
            this.cmb_AutoLevel.TabIndex = 1;
            // 
            // lb_AutoLevel
            // 
            this.lb_AutoLevel.Location = new System.Drawing.Point(87, 29);
            this.lb_AutoLevel.Name = "lb_AutoLevel";
            this.lb_AutoLevel.Size = new System.Drawing.Size(28, 14);
            this.lb_AutoLevel.TabIndex = 0;
            this.lb_AutoLevel.Text = "级别:";
            // 
            // group_Expand
            // 
            this.group_Expand.Controls.Add(this.btnEdit_Expand);
            this.group_Expand.Controls.Add(this.radioGp_Expand);
            this.group_Expand.Location = new System.Drawing.Point(12, 253);
            this.group_Expand.Name = "group_Expand";
            this.group_Expand.Size = new System.Drawing.Size(596, 52);
            this.group_Expand.TabIndex = 4;
            this.group_Expand.Text = "外推距离";
            // 
            // btnEdit_Expand
            // 
            this.btnEdit_Expand.Enabled = false;
            this.btnEdit_Expand.Location = new System.Drawing.Point(217, 25);
            this.btnEdit_Expand.Name = "btnEdit_Expand";
            this.btnEdit_Expand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEdit_Expand.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnEdit_Expand.Size = new System.Drawing.Size(369, 21);
            this.btnEdit_Expand.TabIndex = 1;
            this.btnEdit_Expand.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdit_Expand_ButtonClick);
            // 
            // radioGp_Expand
            // 
            this.radioGp_Expand.EditValue = 0;
            this.radioGp_Expand.Location = new System.Drawing.Point(5, 22);
            this.radioGp_Expand.Name = "radioGp_Expand";
            this.radioGp_Expand.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGp_Expand.Properties.Appearance.Options.UseBackColor = true;
            this.radioGp_Expand.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGp_Expand.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "自动计算"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "外推至边界线")});
            this.radioGp_Expand.Size = new System.Drawing.Size(217, 26);
            this.radioGp_Expand.TabIndex = 0;
            this.radioGp_Expand.SelectedIndexChanged += new System.EventHandler(this.radioGp_Expand_SelectedIndexChanged);
            // 
            // group_HoleList
            // 
            this.group_HoleList.Controls.Add(this.treeList_hole);
            this.group_HoleList.Controls.Add(this.lb_RadiusUnit);
            this.group_HoleList.Controls.Add(this.btn_Buffer);
            this.group_HoleList.Controls.Add(this.edit_Radius);
            this.group_HoleList.Controls.Add(this.lb_Radius);
            this.group_HoleList.Location = new System.Drawing.Point(12, 338);
            this.group_HoleList.Name = "group_HoleList";
            this.group_HoleList.Size = new System.Drawing.Size(596, 244);
            this.group_HoleList.TabIndex = 5;
            this.group_HoleList.Text = "钻孔列表";
            // 
            // treeList_hole
            // 
            this.treeList_hole.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.zk_code,
            this.zk_x,
            this.zk_y,
            this.zk_z,
            this.zk_depth,
            this.zk_type,
            this.zk_detail});
            this.treeList_hole.IndicatorWidth = 25;
            this.treeList_hole.Location = new System.Drawing.Point(0, 55);
            this.treeList_hole.Name = "treeList_hole";
            this.treeList_hole.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList_hole.OptionsMenu.EnableColumnMenu = false;
            this.treeList_hole.OptionsMenu.EnableFooterMenu = false;
            this.treeList_hole.OptionsView.ExpandButtonCentered = false;
            this.treeList_hole.OptionsView.ShowCheckBoxes = true;
            this.treeList_hole.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemCheckEdit1});
            this.treeList_hole.Size = new System.Drawing.Size(596, 189);
            this.treeList_hole.TabIndex = 2;
            this.treeList_hole.CustomDrawNodeIndicator += new DevExpress.XtraTreeList.CustomDrawNodeIndicatorEventHandler(this.treeList_hole_CustomDrawNodeIndicator);
            // 
            // zk_code
            // 
            this.zk_code.AppearanceCell.Options.UseTextOptions = true;
            this.zk_code.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.zk_code.AppearanceHeader.Options.UseTextOptions = true;
            this.zk_code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_code.Caption = "钻孔编码";
            this.zk_code.ColumnEdit = this.repositoryItemTextEdit1;
            this.zk_code.FieldName = "钻孔编码";
            this.zk_code.MinWidth = 32;
            this.zk_code.Name = "zk_code";
            this.zk_code.OptionsColumn.AllowEdit = false;
            this.zk_code.OptionsColumn.AllowFocus = false;
            this.zk_code.OptionsColumn.AllowMove = false;
            this.zk_code.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.zk_code.OptionsColumn.AllowSort = false;
            this.zk_code.Visible = true;
            this.zk_code.VisibleIndex = 0;
            this.zk_code.Width = 66;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // zk_x
            // 
            this.zk_x.AppearanceCell.Options.UseTextOptions = true;
            this.zk_x.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_x.AppearanceHeader.Options.UseTextOptions = true;
            this.zk_x.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_x.Caption = "X坐标";
            this.zk_x.ColumnEdit = this.repositoryItemTextEdit1;
            this.zk_x.FieldName = "X坐标";
            this.zk_x.Name = "zk_x";
            this.zk_x.OptionsColumn.AllowEdit = false;
            this.zk_x.OptionsColumn.AllowFocus = false;
            this.zk_x.OptionsColumn.AllowMove = false;
            this.zk_x.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.zk_x.OptionsColumn.AllowSort = false;
            this.zk_x.Visible = true;
            this.zk_x.VisibleIndex = 1;
            this.zk_x.Width = 82;
            // 
            // zk_y
            // 
            this.zk_y.AppearanceCell.Options.UseTextOptions = true;
            this.zk_y.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_y.AppearanceHeader.Options.UseTextOptions = true;
            this.zk_y.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_y.Caption = "Y坐标";
            this.zk_y.ColumnEdit = this.repositoryItemTextEdit1;
            this.zk_y.FieldName = "Y坐标";
            this.zk_y.Name = "zk_y";
            this.zk_y.OptionsColumn.AllowEdit = false;
            this.zk_y.OptionsColumn.AllowFocus = false;
            this.zk_y.OptionsColumn.AllowMove = false;
            this.zk_y.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.zk_y.OptionsColumn.AllowSort = false;
            this.zk_y.Visible = true;
            this.zk_y.VisibleIndex = 2;
            this.zk_y.Width = 82;
            // 
            // zk_z
            // 
            this.zk_z.AppearanceCell.Options.UseTextOptions = true;
            this.zk_z.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_z.AppearanceHeader.Options.UseTextOptions = true;
            this.zk_z.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_z.Caption = "孔口标高";
            this.zk_z.ColumnEdit = this.repositoryItemTextEdit1;
            this.zk_z.FieldName = "孔口标高";
            this.zk_z.Name = "zk_z";
            this.zk_z.OptionsColumn.AllowEdit = false;
            this.zk_z.OptionsColumn.AllowFocus = false;
            this.zk_z.OptionsColumn.AllowMove = false;
            this.zk_z.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.zk_z.OptionsColumn.AllowSort = false;
            this.zk_z.Visible = true;
            this.zk_z.VisibleIndex = 3;
            this.zk_z.Width = 81;
            // 
            // zk_depth
            // 
            this.zk_depth.AppearanceCell.Options.UseTextOptions = true;
            this.zk_depth.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_depth.AppearanceHeader.Options.UseTextOptions = true;
            this.zk_depth.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_depth.Caption = "钻孔深度";
            this.zk_depth.ColumnEdit = this.repositoryItemTextEdit1;
            this.zk_depth.FieldName = "钻孔深度";
            this.zk_depth.Name = "zk_depth";
            this.zk_depth.OptionsColumn.AllowEdit = false;
            this.zk_depth.OptionsColumn.AllowFocus = false;
            this.zk_depth.OptionsColumn.AllowMove = false;
            this.zk_depth.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.zk_depth.OptionsColumn.AllowSort = false;
            this.zk_depth.Visible = true;
            this.zk_depth.VisibleIndex = 4;
            this.zk_depth.Width = 82;
            // 
            // zk_type
            // 
            this.zk_type.AppearanceCell.Options.UseTextOptions = true;
            this.zk_type.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_type.AppearanceHeader.Options.UseTextOptions = true;
            this.zk_type.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_type.Caption = "钻孔类型";
            this.zk_type.ColumnEdit = this.repositoryItemTextEdit1;
            this.zk_type.FieldName = "钻孔类型";
            this.zk_type.Name = "zk_type";
            this.zk_type.OptionsColumn.AllowEdit = false;
            this.zk_type.OptionsColumn.AllowFocus = false;
            this.zk_type.OptionsColumn.AllowMove = false;
            this.zk_type.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.zk_type.OptionsColumn.AllowSort = false;
            this.zk_type.Visible = true;
            this.zk_type.VisibleIndex = 5;
            this.zk_type.Width = 83;
            // 
            // zk_detail
            // 
            this.zk_detail.AppearanceCell.Options.UseTextOptions = true;
            this.zk_detail.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_detail.AppearanceHeader.Options.UseTextOptions = true;
            this.zk_detail.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zk_detail.Caption = "钻孔描述";
            this.zk_detail.ColumnEdit = this.repositoryItemTextEdit1;
            this.zk_detail.FieldName = "钻孔描述";
            this.zk_detail.Name = "zk_detail";
            this.zk_detail.OptionsColumn.AllowEdit = false;
            this.zk_detail.OptionsColumn.AllowFocus = false;
            this.zk_detail.OptionsColumn.AllowMove = false;
            this.zk_detail.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.zk_detail.OptionsColumn.AllowSort = false;
            this.zk_detail.Visible = true;
            this.zk_detail.VisibleIndex = 6;
            this.zk_detail.Width = 82;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.AutoWidth = true;
            this.repositoryItemCheckEdit1.FullFocusRect = true;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // lb_RadiusUnit
            // 
            this.lb_RadiusUnit.Location = new System.Drawing.Point(482, 30);
            this.lb_RadiusUnit.Name = "lb_RadiusUnit";
            this.lb_RadiusUnit.Size = new System.Drawing.Size(10, 14);
            this.lb_RadiusUnit.TabIndex = 0;
            this.lb_RadiusUnit.Text = "m";
            // 
            // btn_Buffer
            // 
            this.btn_Buffer.Location = new System.Drawing.Point(511, 26);
            this.btn_Buffer.Name = "btn_Buffer";
            this.btn_Buffer.Size = new System.Drawing.Size(75, 23);
            this.btn_Buffer.TabIndex = 1;
            this.btn_Buffer.Text = "重新搜索";
            this.btn_Buffer.Click += new System.EventHandler(this.btn_Buffer_Click);
            // 
            // edit_Radius
            // 
            this.edit_Radius.Location = new System.Drawing.Point(412, 27);
            this.edit_Radius.Name = "edit_Radius";
            this.edit_Radius.Properties.Mask.EditMask = "(0|([1-9]\\d*))(\\.\\d+)?";
            this.edit_Radius.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.edit_Radius.Size = new System.Drawing.Size(66, 21);
            this.edit_Radius.TabIndex = 0;
            // 
            // lb_Radius
            // 
            this.lb_Radius.Location = new System.Drawing.Point(354, 30);
            this.lb_Radius.Name = "lb_Radius";
            this.lb_Radius.Size = new System.Drawing.Size(52, 14);
            this.lb_Radius.TabIndex = 0;
            this.lb_Radius.Text = "搜索半径:";
            // 
            // lb_SavePath
            // 
            this.lb_SavePath.Location = new System.Drawing.Point(12, 314);
            this.lb_SavePath.Name = "lb_SavePath";
            this.lb_SavePath.Size = new System.Drawing.Size(52, 14);
            this.lb_SavePath.TabIndex = 0;
            this.lb_SavePath.Text = "存储路径:";
            // 
            // btnEdit_SavePath
            // 
            this.btnEdit_SavePath.Location = new System.Drawing.Point(70, 311);
            this.btnEdit_SavePath.Name = "btnEdit_SavePath";
            this.btnEdit_SavePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnEdit_SavePath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnEdit_SavePath.Size = new System.Drawing.Size(538, 21);
            this.btnEdit_SavePath.TabIndex = 6;
            this.btnEdit_SavePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnEdit_SavePath_ButtonClick);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(380, 588);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 7;
            this.btn_Ok.Text = "确定";
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(533, 588);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 8;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // SectPropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 616);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btnEdit_SavePath);
            this.Controls.Add(this.lb_SavePath);
            this.Controls.Add(this.group_HoleList);
            this.Controls.Add(this.group_Expand);
            this.Controls.Add(this.group_LayerLine);
            this.Controls.Add(this.group_Ruler);
            this.Controls.Add(this.group_Draw);
            this.Controls.Add(this.group_Base);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SectPropertyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "剖面图参数";
            this.Load += new System.EventHandler(this.SectPropertyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.group_Base)).EndInit();
            this.group_Base.ResumeLayout(false);
            this.group_Base.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Author.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Unit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Title.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_Draw)).EndInit();
            this.group_Draw.ResumeLayout(false);
            this.group_Draw.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_GeoDraw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_DrawHole.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_HoleLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_XScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_DrawHole.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_HoleFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_TitleFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_YScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_Ruler)).EndInit();
            this.group_Ruler.ResumeLayout(false);
            this.group_Ruler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_VRuler.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_HRuler.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_VRuler.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_LayerLine)).EndInit();
            this.group_LayerLine.ResumeLayout(false);
            this.group_LayerLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_Smooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_AutoLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_SmoothLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_AutoLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_Expand)).EndInit();
            this.group_Expand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit_Expand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGp_Expand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.group_HoleList)).EndInit();
            this.group_HoleList.ResumeLayout(false);
            this.group_HoleList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_hole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Radius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEdit_SavePath.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.GroupControl group_Base;
        private DevExpress.XtraEditors.TextEdit edit_Author;
        private DevExpress.XtraEditors.TextEdit edit_Unit;
        private DevExpress.XtraEditors.TextEdit edit_Title;
        private DevExpress.XtraEditors.LabelControl lb_Author;
        private DevExpress.XtraEditors.LabelControl lb_Unit;
        private DevExpress.XtraEditors.LabelControl lb_Title;
        private DevExpress.XtraEditors.GroupControl group_Draw;
        private DevExpress.XtraEditors.TextEdit edit_YScale;
        private DevExpress.XtraEditors.LabelControl lb_YScale;
        private DevExpress.XtraEditors.TextEdit edit_TitleFont;
        private DevExpress.XtraEditors.TextEdit edit_XScale;
        private DevExpress.XtraEditors.LabelControl lb_TitleFont;
        private DevExpress.XtraEditors.LabelControl lb_XSacle;
        private DevExpress.XtraEditors.LabelControl lb_HoleFont;
        private DevExpress.XtraEditors.GroupControl group_Ruler;
        private DevExpress.XtraEditors.GroupControl group_LayerLine;
        private DevExpress.XtraEditors.GroupControl group_Expand;
        private DevExpress.XtraEditors.GroupControl group_HoleList;
        private DevExpress.XtraEditors.TextEdit edit_HoleFont;
        private DevExpress.XtraEditors.CheckEdit chk_GeoDraw;
        private DevExpress.XtraEditors.CheckEdit chk_DrawHole;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_HoleLevel;
        private DevExpress.XtraEditors.LabelControl lb_DrawHole;
        private DevExpress.XtraEditors.TextEdit edit_DrawHole;
        private DevExpress.XtraEditors.CheckEdit chk_VRuler;
        private DevExpress.XtraEditors.CheckEdit chk_HRuler;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_VRuler;
        private DevExpress.XtraEditors.LabelControl lb_VRuler;
        private DevExpress.XtraEditors.LabelControl lb_HoleLevel;
        private DevExpress.XtraEditors.CheckEdit chk_Smooth;
        private DevExpress.XtraEditors.CheckEdit chk_AutoLink;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_SmoothLevel;
        private DevExpress.XtraEditors.LabelControl lb_SmoothLevel;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_AutoLevel;
        private DevExpress.XtraEditors.LabelControl lb_AutoLevel;
        private DevExpress.XtraEditors.RadioGroup radioGp_Expand;
        private DevExpress.XtraEditors.ButtonEdit btnEdit_Expand;
        private DevExpress.XtraEditors.LabelControl lb_SavePath;
        private DevExpress.XtraEditors.ButtonEdit btnEdit_SavePath;
        private DevExpress.XtraEditors.SimpleButton btn_Ok;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.LabelControl lb_RadiusUnit;
        private DevExpress.XtraEditors.SimpleButton btn_Buffer;
        private DevExpress.XtraEditors.TextEdit edit_Radius;
        private DevExpress.XtraEditors.LabelControl lb_Radius;
        /// <summary>
        /// Used only by ShowBalloonTip.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipController;
        /// <summary>
        /// Filled by DTTranslator.Model2DataTable after each search. Its checked rows are the holes
        /// that are validated and charted.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList_hole;
        private DevExpress.XtraTreeList.Columns.TreeListColumn zk_code;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn zk_x;
        private DevExpress.XtraTreeList.Columns.TreeListColumn zk_y;
        private DevExpress.XtraTreeList.Columns.TreeListColumn zk_z;
        private DevExpress.XtraTreeList.Columns.TreeListColumn zk_depth;
        private DevExpress.XtraTreeList.Columns.TreeListColumn zk_type;
        private DevExpress.XtraTreeList.Columns.TreeListColumn zk_detail;
        #endregion
    }
}
