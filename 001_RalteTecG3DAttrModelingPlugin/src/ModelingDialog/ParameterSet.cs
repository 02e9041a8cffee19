/*
 * Collects the modelling parameters for an attribute volume model from the sample data it is
 * given. The caller sets the sample facts and defaults, calls InitDialog, shows the dialog modally
 * and reads the getters only after it returns OK. BUTTON_OK_Click checks, in order, the name, the
 * target database, the terrain constraint, the boundary constraint and the interpolation method.
 * It commits only when every check passes. CHECKBOX_INTER decides which controls are live.
 * Non-regular data locks interpolation on, and the constraint check boxes decide whether a path is
 * needed at all.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.UI.Controls;

namespace RalteTec.G3DAttrModeling.Plugin.ModelingDialog
{
    /// <summary>
    /// 属性体建模参数设置对话框。The setters only store their values; InitDialog puts them into
    /// the controls, and OK copies the controls back into the values the getters return.
    /// </summary>
    public partial class ParameterSet : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 插值方法，与插值方法列表的顺序一致
        /// </summary>
        private static readonly GeoInterpolateType[] IntpTypes =
        {
            GeoInterpolateType.Nearest, GeoInterpolateType.InverseDistance, GeoInterpolateType.Kriging
        };

        //样本信息
        private int m_PointNum = 0;
        /// <summary>
        /// Stays null until setSampleRange; InitDialog then leaves the three range boxes empty.
        /// </summary>
        private GeoRangeInfo m_Range = null;
        //数据结构：小于1 非规则（离散点），大于等于1 规则网格
        private int m_IsRegular = 0;

        //建模参数
        private string m_ModelName = "";
        /// <summary>
        /// The constraint URLs stay empty unless their check box was ticked when OK passed.
        /// </summary>
        private string m_DemUrl = "";
        /// <summary>
        /// Same rule as m_DemUrl: empty means no boundary constraint.
        /// </summary>
        private string m_BoxUrl = "";
        /// <summary>
        /// Empty until InitDialog looks up the current database or OK stores the typed one.
        /// </summary>
        private string m_GDBUrl = "";
        /// <summary>
        /// Copied back on every successful OK, whether or not interpolation is chosen.
        /// </summary>
        private int m_LOD = 0;
        /// <summary>
        /// Starts true, so IsNeedInter returns true if OK never succeeded.
        /// </summary>
        private bool m_bNeedInter = true;
        /// <summary>
        /// The default is entry 1 of IntpTypes; the combo shows it after construction.
        /// </summary>
        private GeoInterpolateType m_IntpType = GeoInterpolateType.InverseDistance;
        /// <summary>
        /// These keep the setter values when OK passes without interpolation.
        /// </summary>
        private int m_BlockX = 1, m_BlockY = 1, m_BlockZ = 1;
        /// <summary>
        /// Grid size, sent out in the same order that getModelingDataSize returns it.
        /// </summary>
        private int m_Row = 1, m_Col = 1, m_Slice = 1;

        public ParameterSet()
        {
            InitializeComponent();
            // Selects the combo entry matching the default type, index 1 here.
            comboBoxIntpType.SelectedIndex = Array.IndexOf(IntpTypes, m_IntpType);
            // The designer leaves both constraint boxes checked; unchecking them runs their
            // handlers, which disable and clear the path boxes.
            CHECKBOX_DEM.Checked = false;
            CHECKBOX_BOX.Checked = false;
        }

        #region 参数传入

        public void setPointNum(int num)
        {
            m_PointNum = num;
        }

        public void setBlockNum(int nx, int ny, int nz)
        {
            m_BlockX = nx;
            m_BlockY = ny;
            m_BlockZ = nz;
        }

        public void setSampleRange(GeoRangeInfo range)
        {
            m_Range = range;
        }

        public void SetModelName(string name)
        {
            // Null becomes empty, so InitDialog and getName never handle null.
            m_ModelName = name ?? "";
        }

        public void setDataStructType(int isRegular)
        {
            // Any value below 1 counts as discrete points, and 1 or more as a regular grid.
            m_IsRegular = isRegular;
        }

        public void setModelingDataSize(int row, int col, int slice)
        {
            m_Row = row;
            m_Col = col;
            m_Slice = slice;
        }

        public void setLOD(int lod)
        {
            m_LOD = lod;
        }

        #endregion

        /// <summary>
        /// 用设置的参数初始化对话框；目标数据库默认为当前数据库。
        /// </summary>
        public void InitDialog()
        {
            TEXTBOX_POINTNUM.Text = Convert.ToString(m_PointNum);
            // Uses the same below-1 threshold as the interpolation lock further down.
            TEXTBOX_STRUCT.Text = m_IsRegular < 1 ? "离散点数据" : "规则网格数据";
            if (m_Range != null)
            {
                // Each axis reads as "min ~ max", for example "0 ~ 250".
                TEXTBOX_RANGEX.Text = Convert.ToString(m_Range.MinX) + " ~ " + Convert.ToString(m_Range.MaxX);
                TEXTBOX_RANGEY.Text = Convert.ToString(m_Range.MinY) + " ~ " + Convert.ToString(m_Range.MaxY);
                TEXTBOX_RANGEZ.Text = Convert.ToString(m_Range.MinZ) + " ~ " + Convert.ToString(m_Range.MaxZ);
            }
            else
            {
                TEXTBOX_RANGEX.Text = "";
                TEXTBOX_RANGEY.Text = "";
                TEXTBOX_RANGEZ.Text = "";
            }

            TEXTBOX_NAME.Text = m_ModelName;
            // The lookup runs only while no URL is stored, so after a successful OK a later
            // InitDialog keeps the chosen database.
            if (m_GDBUrl.Length < 1)
            {
                Geologic.Model.ObjCls.Geo_MapGlobeInfo gmgi = new Geologic.Model.ObjCls.Geo_MapGlobeInfo();
                Geologic.Model.ObjCls.GeoMappingCfg gmCfg = new Geologic.Model.ObjCls.GeoMappingCfg();
                // GetGMGC fills gmgi through the ref argument; a null current URL becomes empty
                // instead of reaching the text box.
                gmCfg.GetGMGC(ref gmgi);
                m_GDBUrl = gmgi.szCurGDBURL ?? "";
            }
            TEXTBOX_GDB.Text = m_GDBUrl;
            // The spin boxes clamp values outside their limits (a grid count of 0 becomes 1).
            spinEditLOD.Value = m_LOD;
            spinEditBlockX.Value = m_BlockX;
            spinEditBlockY.Value = m_BlockY;
            spinEditBlockZ.Value = m_BlockZ;
            spinEditRow.Value = m_Row;
            spinEditCol.Value = m_Col;
            spinEditSlice.Value = m_Slice;
            // Reselects the stored method; after an OK that chose Kriging this gives index 2.
            comboBoxIntpType.SelectedIndex = Array.IndexOf(IntpTypes, m_IntpType);

            // 非规则数据必须插值建模；规则数据默认按原网格建模，可选择重新插值
            if (m_IsRegular < 1)
            {
                CHECKBOX_INTER.Checked = true;
                // Locked so the user cannot switch off interpolation for discrete points.
                CHECKBOX_INTER.Enabled = false;
            }
            else
            {
                // Regular data starts unticked on every InitDialog, even if the last OK chose
                // interpolation.
                CHECKBOX_INTER.Checked = false;
                CHECKBOX_INTER.Enabled = true;
            }
            // CheckedChanged fires only when the value actually changes, so the explicit call
            // keeps the enabled states right when Checked was already what we set.
            UpdateInterState();
        }

        #region 参数读取

        public string getName()
        {
            return m_ModelName;
        }

        public string GetDemUrl()
        {
            return m_DemUrl;
        }

        public string GetBoxUrl()
        {
            return m_BoxUrl;
        }

        public string GetGDBURL()
        {
            return m_GDBUrl;
        }

        public int getLOD()
        {
            return m_LOD;
        }

        /// <summary>
        /// OK computes this value rather than copying the check box, so discrete data always yields
        /// true.
        /// </summary>
        public bool IsNeedInter()
        {
            return m_bNeedInter;
        }

        /// <summary>
        /// Returns the setter values unless an OK with interpolation replaced them.
        /// </summary>
        public void getBlockNum(ref int nx, ref int ny, ref int nz)
        {
            nx = m_BlockX;
            ny = m_BlockY;
            nz = m_BlockZ;
        }

        public void getModelingDataSize(ref int row, ref int col, ref int slice)
        {
            row = m_Row;
            col = m_Col;
            slice = m_Slice;
        }

        public GeoInterpolateType getIntpType()
        {
            return m_IntpType;
        }

        #endregion

        /// <summary>
        /// The interpolation method, block counts and grid size apply only when interpolating.
        /// </summary>
        private void UpdateInterState()
        {
            bool bInter = CHECKBOX_INTER.Checked;
            comboBoxIntpType.Enabled = bInter;
            spinEditBlockX.Enabled = bInter;
            spinEditBlockY.Enabled = bInter;
            spinEditBlockZ.Enabled = bInter;
            spinEditRow.Enabled = bInter;
            spinEditCol.Enabled = bInter;
            spinEditSlice.Enabled = bInter;
        }

        private void CHECKBOX_INTER_CheckedChanged(object sender, EventArgs e)
        {
            UpdateInterState();
        }

        private void CHECKBOX_DEM_CheckedChanged(object sender, EventArgs e)
        {
            BUTTONEDIT_DEM.Enabled = CHECKBOX_DEM.Checked;
            if (!CHECKBOX_DEM.Checked)
            {
                // Clearing the box means that ticking it again starts with no path and OK asks for
                // one.
                BUTTONEDIT_DEM.Text = "";
            }
        }

        private void CHECKBOX_BOX_CheckedChanged(object sender, EventArgs e)
        {
            BUTTONEDIT_BOX.Enabled = CHECKBOX_BOX.Checked;
            if (!CHECKBOX_BOX.Checked)
            {
                // Same clearing rule as the terrain box.
                BUTTONEDIT_BOX.Text = "";
            }
        }

        /// <summary>
        /// 地形约束：面简单要素类
        /// </summary>
        private static bool IsDemClass(string url)
        {
            // Passing Surface twice accepts only surface classes.
            return IsSFClsOf(url, GeomType.Surface, GeomType.Surface);
        }

        /// <summary>
        /// 边界约束：区或面简单要素类
        /// </summary>
        private static bool IsBoxClass(string url)
        {
            return IsSFClsOf(url, GeomType.Reg, GeomType.Surface);
        }

        /// <summary>
        /// Opens the class only to read its geometry type. It returns false when the class cannot
        /// be opened, and it closes the class only after a successful open. Both the browse buttons
        /// and OK call it, so a path typed by hand is checked at OK as well.
        /// </summary>
        internal static bool IsSFClsOf(string url, GeomType type1, GeomType type2)
        {
            SFeatureCls featureCls = new SFeatureCls();
            if (featureCls.Open(url) != true)
            {
                return false;
            }
            bool bOk = featureCls.GeomType == type1 || featureCls.GeomType == type2;
            featureCls.Close();
            return bOk;
        }

        private void BUTTONEDIT_DEM_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBOpenFileDialog openFile = new GDBOpenFileDialog();
            openFile.Title = "选择地形约束";
            openFile.Filter = "面简单要素类|sfclss";
            openFile.Multiselect = false;
            if (System.Windows.Forms.DialogResult.OK == openFile.ShowDialog())
            {
                // A picked class of the wrong geometry is rejected, and the box keeps its earlier
                // text.
                if (IsDemClass(openFile.FileName))
                {
                    BUTTONEDIT_DEM.Text = openFile.FileName;
                }
                else
                {
                    XtraMessageBox.Show("请选择面简单要素类！", "提示", MessageBoxButtons.OK);
                }
            }
            // Runs whether the user picked a file or cancelled.
            openFile.Close();
        }

        private void BUTTONEDIT_BOX_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBOpenFileDialog openFile = new GDBOpenFileDialog();
            openFile.Title = "选择边界约束";
            openFile.Filter = "区简单要素类;面简单要素类|sfclsr;sfclss";
            openFile.Multiselect = false;
            if (System.Windows.Forms.DialogResult.OK == openFile.ShowDialog())
            {
                if (IsBoxClass(openFile.FileName))
                {
                    BUTTONEDIT_BOX.Text = openFile.FileName;
                }
                else
                {
                    XtraMessageBox.Show("请选择区或面简单要素类！", "提示", MessageBoxButtons.OK);
                }
            }
            openFile.Close();
        }

        private void BUTTON_OK_Click(object sender, EventArgs e)
        {
            // Every check that fails shows a message and leaves the dialog open; the stored values
            // change only once all checks pass.
            string name = TEXTBOX_NAME.Text.Trim();
            // The name is trimmed first, so an all-blank name is rejected.
            if (name.Length < 1)
            {
                XtraMessageBox.Show("请输入模型名称！", "提示", MessageBoxButtons.OK);
                return;
            }
            string gdbUrl = TEXTBOX_GDB.Text.Trim();
            // The URL must open through DataBase.OpenByURL; a null result counts as invalid.
            if (gdbUrl.Length < 1 || DataBase.OpenByURL(gdbUrl) == null)
            {
                XtraMessageBox.Show("请设置有效的目标数据库！", "提示", MessageBoxButtons.OK);
                return;
            }
            string demUrl = "";
            if (CHECKBOX_DEM.Checked)
            {
                demUrl = BUTTONEDIT_DEM.Text.Trim();
                // A ticked constraint with an empty path fails before its class type is checked.
                if (demUrl.Length < 1)
                {
                    XtraMessageBox.Show("请设置约束数据路径！", "提示", MessageBoxButtons.OK);
                    return;
                }
                if (!IsDemClass(demUrl))
                {
                    XtraMessageBox.Show("地形约束请选择面简单要素类！", "提示", MessageBoxButtons.OK);
                    return;
                }
            }
            string boxUrl = "";
            // An unticked constraint leaves boxUrl empty and skips both checks.
            if (CHECKBOX_BOX.Checked)
            {
                boxUrl = BUTTONEDIT_BOX.Text.Trim();
                if (boxUrl.Length < 1)
                {
                    XtraMessageBox.Show("请设置约束数据路径！", "提示", MessageBoxButtons.OK);
                    return;
                }
                if (!IsBoxClass(boxUrl))
                {
                    XtraMessageBox.Show("边界约束请选择区或面简单要素类！", "提示", MessageBoxButtons.OK);
                    return;
                }
            }
            // 非规则数据只能插值建模
            bool bInter = m_IsRegular < 1 || CHECKBOX_INTER.Checked;
            // An unselected method matters only when the model is interpolated.
            if (bInter && comboBoxIntpType.SelectedIndex < 0)
            {
                XtraMessageBox.Show("请选择插值方法！", "提示", MessageBoxButtons.OK);
                return;
            }

            m_ModelName = name;
            m_GDBUrl = gdbUrl;
            m_DemUrl = demUrl;
            m_BoxUrl = boxUrl;
            // The (int) cast drops any fraction of the spin value.
            m_LOD = (int)spinEditLOD.Value;
            m_bNeedInter = bInter;
            // Without interpolation the method, block counts and grid size keep their earlier
            // values.
            if (bInter)
            {
                m_IntpType = IntpTypes[comboBoxIntpType.SelectedIndex];
                m_BlockX = (int)spinEditBlockX.Value;
                m_BlockY = (int)spinEditBlockY.Value;
                m_BlockZ = (int)spinEditBlockZ.Value;
                m_Row = (int)spinEditRow.Value;
                m_Col = (int)spinEditCol.Value;
                m_Slice = (int)spinEditSlice.Value;
            }
            // Setting DialogResult closes the modal form, so ShowDialog returns OK only from this
            // line.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
