using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.UI.Controls;

namespace RalteTec.G3DAttrModeling.Plugin.ModelingDialog
{
    /// <summary>
    /// 属性体建模数据源选择对话框：选择离散点数据（点简单要素类及其属性字段）或体模型数据，
    /// 以及建模范围的选取方式（对话框设定，或在预览模型上拉框）。
    /// OK closes the dialog only after the source was set into the data source given to the
    /// constructor; GVbaseinfo is then the source's base info.
    /// </summary>
    public partial class DlgXQModel : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 数据类型：0 离散点数据，1 体模型数据
        /// </summary>
        private const int TypeSample = 0;
        private const int TypeVolume = 1;

        /// <summary>
        /// 建模数据源，由调用者传入，确定时设置其数据
        /// </summary>
        private GeoDataSource m_DataSource;
        private GeoVolumeBaseInfo m_GVbaseinfo = null;
        /// <summary>
        /// The type, URL and field the data source was last set from; a change of any of them
        /// makes the source be set again.
        /// </summary>
        private string m_strLoaded = null;
        private int m_IRes = 0;
        /// <summary>
        /// 用户指定的建模范围（绝对坐标），null 表示全部范围
        /// </summary>
        private Rect m_SelRect = null;

        public DlgXQModel(ref GeoDataSource ds)
        {
            InitializeComponent();
            if (ds == null)
            {
                ds = new GeoDataSource();
            }
            m_DataSource = ds;
            // Selecting the first items runs the change handlers, which set the enabled state of
            // the field list and of the range boxes.
            radioGroupType.SelectedIndex = TypeSample;
            radioGroupMode.SelectedIndex = 0;
            CHECKBOX_RANGE.Checked = false;
            UpdateRangeState();
        }

        /// <summary>
        /// 选区方式：小于1 在对话框中设定范围后直接配置参数建模；大于等于1 在预览模型上拉框选区
        /// </summary>
        public int IRes
        {
            get { return m_IRes; }
        }

        /// <summary>
        /// 数据源的基本信息（确定后有效）
        /// </summary>
        public GeoVolumeBaseInfo GVbaseinfo
        {
            get { return m_GVbaseinfo; }
        }

        /// <summary>
        /// 建模范围。非规则数据（IsRegular &lt; 1）：数据范围的比例 0..1，未指定时为 (0,0,1,1)；
        /// 规则数据：绝对坐标，未指定时为 null（全部范围）。
        /// </summary>
        public Rect GetSelectRect()
        {
            if (m_GVbaseinfo == null)
            {
                return null;
            }
            if (m_GVbaseinfo.IsRegular >= 1)
            {
                return m_SelRect == null ? null : new Rect(m_SelRect.XMin, m_SelRect.YMin, m_SelRect.XMax, m_SelRect.YMax);
            }
            if (m_SelRect == null)
            {
                return new Rect(0, 0, 1, 1);
            }
            GeoRangeInfo range = m_GVbaseinfo.Range;
            return new Rect(Fraction(m_SelRect.XMin, range.MinX, range.MaxX, 0),
                            Fraction(m_SelRect.YMin, range.MinY, range.MaxY, 0),
                            Fraction(m_SelRect.XMax, range.MinX, range.MaxX, 1),
                            Fraction(m_SelRect.YMax, range.MinY, range.MaxY, 1));
        }

        /// <summary>
        /// The share of the way from min to max; a range of zero width gives the default.
        /// </summary>
        private static double Fraction(double v, double min, double max, double def)
        {
            if (max - min <= 0)
            {
                return def;
            }
            return Math.Max(0.0, Math.Min(1.0, (v - min) / (max - min)));
        }

        //数据类型切换
        private void radioGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only sample points need a value field; the chosen class no longer fits the new
            // type, so it is cleared.
            comboBoxField.Enabled = radioGroupType.SelectedIndex == TypeSample;
            BUTTONEDIT_URL.Text = "";
            LoadFields();
            InvalidateSource();
        }

        //选择建模数据
        private void BUTTONEDIT_URL_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBOpenFileDialog openFile = new GDBOpenFileDialog();
            openFile.Multiselect = false;
            if (radioGroupType.SelectedIndex == TypeVolume)
            {
                openFile.Title = "选择体模型数据";
                openFile.Filter = "体模型|ras";
            }
            else
            {
                openFile.Title = "选择离散点数据";
                openFile.Filter = "点简单要素类|sfclsp";
            }
            if (System.Windows.Forms.DialogResult.OK == openFile.ShowDialog())
            {
                if (radioGroupType.SelectedIndex == TypeSample && !IsPointClass(openFile.FileName))
                {
                    XtraMessageBox.Show("请选择点简单要素类！", "提示", MessageBoxButtons.OK);
                }
                else
                {
                    BUTTONEDIT_URL.Text = openFile.FileName;
                }
            }
            openFile.Close();
        }

        private void BUTTONEDIT_URL_TextChanged(object sender, EventArgs e)
        {
            LoadFields();
            InvalidateSource();
        }

        private void comboBoxField_SelectedIndexChanged(object sender, EventArgs e)
        {
            InvalidateSource();
        }

        //选区方式切换
        private void radioGroupMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateRangeState();
        }

        //指定建模范围
        private void CHECKBOX_RANGE_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box sets the source so that its full range can be shown for editing;
            // a source that cannot be set unchecks the box again.
            if (CHECKBOX_RANGE.Checked && !LoadSource(true))
            {
                CHECKBOX_RANGE.Checked = false;
                return;
            }
            UpdateRangeState();
        }

        /// <summary>
        /// The range boxes take input only when the region is set in this dialog and the range box
        /// is checked.
        /// </summary>
        private void UpdateRangeState()
        {
            bool inDialog = radioGroupMode.SelectedIndex < 1;
            CHECKBOX_RANGE.Enabled = inDialog;
            bool edit = inDialog && CHECKBOX_RANGE.Checked;
            TEXTBOX_XMIN.Enabled = edit;
            TEXTBOX_XMAX.Enabled = edit;
            TEXTBOX_YMIN.Enabled = edit;
            TEXTBOX_YMAX.Enabled = edit;
        }

        /// <summary>
        /// 读取点简单要素类的属性字段
        /// </summary>
        private void LoadFields()
        {
            string old = comboBoxField.SelectedItem as string;
            comboBoxField.Items.Clear();
            if (radioGroupType.SelectedIndex != TypeSample)
            {
                return;
            }
            string url = BUTTONEDIT_URL.Text.Trim();
            if (url.Length < 1)
            {
                return;
            }
            SFeatureCls featureCls = new SFeatureCls();
            if (featureCls.Open(url) == true)
            {
                if (featureCls.GeomType == GeomType.Pnt)
                {
                    foreach (string name in featureCls.FieldNames)
                    {
                        comboBoxField.Items.Add(name);
                    }
                }
                featureCls.Close();
            }
            // The field chosen before is kept when the new class has it too.
            int index = old == null ? -1 : comboBoxField.Items.IndexOf(old);
            if (index < 0 && comboBoxField.Items.Count > 0)
            {
                index = 0;
            }
            comboBoxField.SelectedIndex = index;
        }

        private static bool IsPointClass(string url)
        {
            return ParameterSet.IsSFClsOf(url, GeomType.Pnt, GeomType.Pnt);
        }

        private string SourceKey()
        {
            return radioGroupType.SelectedIndex + "|" + BUTTONEDIT_URL.Text.Trim() + "|" + (comboBoxField.SelectedItem as string);
        }

        /// <summary>
        /// After a change of type, class or field: if the range is being edited, the source is set
        /// anew and its range shown (or the boxes cleared when it cannot be set). LoadSource sets
        /// it again whenever the choice differs from the one set.
        /// </summary>
        private void InvalidateSource()
        {
            if (CHECKBOX_RANGE.Checked && !LoadSource(false))
            {
                TEXTBOX_XMIN.Text = "";
                TEXTBOX_XMAX.Text = "";
                TEXTBOX_YMIN.Text = "";
                TEXTBOX_YMAX.Text = "";
            }
        }

        /// <summary>
        /// 设置数据源并取得基本信息；已按当前选择设置过则直接返回 true。
        /// On success the range boxes show the source's full range.
        /// </summary>
        private bool LoadSource(bool showMsg)
        {
            string key = SourceKey();
            if (m_GVbaseinfo != null && key == m_strLoaded)
            {
                return true;
            }
            m_GVbaseinfo = null;
            m_strLoaded = null;

            string url = BUTTONEDIT_URL.Text.Trim();
            if (url.Length < 1)
            {
                if (showMsg) XtraMessageBox.Show("请选择建模数据！", "提示", MessageBoxButtons.OK);
                return false;
            }
            bool bSet;
            if (radioGroupType.SelectedIndex == TypeSample)
            {
                if (!IsPointClass(url))
                {
                    if (showMsg) XtraMessageBox.Show("请选择点简单要素类！", "提示", MessageBoxButtons.OK);
                    return false;
                }
                string field = comboBoxField.SelectedItem as string;
                if (string.IsNullOrEmpty(field))
                {
                    if (showMsg) XtraMessageBox.Show("请选择属性字段！", "提示", MessageBoxButtons.OK);
                    return false;
                }
                bSet = m_DataSource.SetSampleSource(url, field);
            }
            else
            {
                bSet = m_DataSource.SetVolumeSource(url);
            }
            GeoVolumeBaseInfo info = bSet ? m_DataSource.GetBaseInfo() : null;
            if (info == null)
            {
                if (showMsg) XtraMessageBox.Show("建模数据设置失败，请检查数据！", "提示", MessageBoxButtons.OK);
                return false;
            }
            m_GVbaseinfo = info;
            m_strLoaded = key;
            GeoRangeInfo range = info.Range;
            TEXTBOX_XMIN.Text = Convert.ToString(range.MinX);
            TEXTBOX_XMAX.Text = Convert.ToString(range.MaxX);
            TEXTBOX_YMIN.Text = Convert.ToString(range.MinY);
            TEXTBOX_YMAX.Text = Convert.ToString(range.MaxY);
            return true;
        }

        /// <summary>
        /// Reads one side of the typed range; it must be a number within [min, max] of the data.
        /// </summary>
        private static bool ReadRange(TextEdit boxMin, TextEdit boxMax, double min, double max, string axis, out double vMin, out double vMax)
        {
            vMax = 0;
            if (!double.TryParse(boxMin.Text, out vMin) || !double.TryParse(boxMax.Text, out vMax))
            {
                XtraMessageBox.Show(axis + "范围请输入正确的格式！", "提示", MessageBoxButtons.OK);
                return false;
            }
            double eps = Math.Max(Math.Abs(max - min), 1.0) * 1e-9;
            if (vMin < min - eps || vMax > max + eps)
            {
                XtraMessageBox.Show(string.Format("{0}范围应在[{1},{2}]之内！", axis, min, max), "提示", MessageBoxButtons.OK);
                return false;
            }
            if (vMin >= vMax && max > min)
            {
                XtraMessageBox.Show(axis + "范围的最小值应小于最大值！", "提示", MessageBoxButtons.OK);
                return false;
            }
            vMin = Math.Max(vMin, min);
            vMax = Math.Min(vMax, max);
            return true;
        }

        private void BUTTON_OK_Click(object sender, EventArgs e)
        {
            // Each failed check leaves the dialog open with a message.
            if (!LoadSource(true))
            {
                return;
            }
            m_IRes = radioGroupMode.SelectedIndex < 1 ? 0 : 1;
            m_SelRect = null;
            if (m_IRes < 1 && CHECKBOX_RANGE.Checked)
            {
                GeoRangeInfo range = m_GVbaseinfo.Range;
                double xmin, xmax, ymin, ymax;
                if (!ReadRange(TEXTBOX_XMIN, TEXTBOX_XMAX, range.MinX, range.MaxX, "X", out xmin, out xmax))
                {
                    return;
                }
                if (!ReadRange(TEXTBOX_YMIN, TEXTBOX_YMAX, range.MinY, range.MaxY, "Y", out ymin, out ymax))
                {
                    return;
                }
                m_SelRect = new Rect(xmin, ymin, xmax, ymax);
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
