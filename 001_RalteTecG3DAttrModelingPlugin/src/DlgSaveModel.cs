/*
 * Collects the settings for saving a model: whether the raster holds colour or attribute values,
 * the grid's row and column counts, a raster target, and optional paths for vector, text and 3D
 * section output. The constructor sets default values and builds a raster name from the current
 * geodatabase. The check-box and path-button handlers open save dialogs and copy each chosen
 * target into a read-only text box and its public field. The OK handler reads every text box back
 * into the fields and validates them before setting DialogResult.OK, so callers should read the
 * public m_ fields only after the dialog returns OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;

namespace RalteTec.G3DAttrModeling.Plugin
{
    public partial class DlgSaveModel : DevExpress.XtraEditors.XtraForm
    {
        // type=0，颜色值；type=1，属性值
        public int m_RasType = 0;   
        /// <summary>
        /// Default grid size; the designer limits both spin editors to 10–1000, so 160 lies in
        /// range.
        /// </summary>
        public int m_Row = 160;
        public int m_Col = 160;

        /// <summary>
        /// Output targets; BUTTON_OK_Click overwrites all four from their text boxes, so the text
        /// boxes are what counts at close.
        /// </summary>
        public string m_strPath = "";
        public string m_strSfcls = "";
        public string m_strText = "";
        public string m_strSur = "";
        public DlgSaveModel()
        {
            InitializeComponent();
            // Assigning the spin values raises EditValueChanged, which writes the same numbers
            // back into m_Row and m_Col.
            spinEditRow.Value = m_Row;
            spinEditCol.Value = m_Col;
            radioGroupAtt.SelectedIndex = 0;
            // The designer starts these boxes checked, so unchecking here raises each
            // CheckedChanged handler, which clears its text box and returns without opening a
            // dialog.
            CHECKBOX_3D_SUR.Checked = false;
            CHECKBOX_SFCLS.Checked = false;
            CHECKBOX_TEXT.Checked = false;
            SetDefaultModelSaveUrl();
        }


        //设置默认模型保存路径
        private void SetDefaultModelSaveUrl()
        {
            DataBase dataBase = new DataBase();

            Geologic.Model.ObjCls.Geo_MapGlobeInfo gmgi = new Geologic.Model.ObjCls.Geo_MapGlobeInfo();
            Geologic.Model.ObjCls.GeoMappingCfg gmCfg = new Geologic.Model.ObjCls.GeoMappingCfg();

            string strName = "CNTModel";
            int num = 1;

            gmCfg.GetGMGC(ref gmgi);

            dataBase = DataBase.OpenByURL(gmgi.szCurGDBURL);

            // Tries "CNTModel", then "CNTModel_1", "CNTModel_2" and so on, advancing while
            // XClsIsExist returns a negative value for the current name.
            while (dataBase.XClsIsExist(XClsType.XCLS_SIMPLE_RAS_CLASS, strName) < 0)
            {
                strName = "CNTModel_" + (num++).ToString();
            }

            // The default raster target is the current database URL plus "/ras/" plus the chosen
            // name.
            TEXTBOX_PATH.Text = gmgi.szCurGDBURL + "/ras/" + strName;

            m_strPath = TEXTBOX_PATH.Text;
        }

        private void BUTTON_PATH_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 生成矢量数据
        /// </summary>
        private void CHECKBOX_SFCLS_CheckedChanged(object sender, EventArgs e)
        {
            bool bCheck = this.CHECKBOX_SFCLS.Checked;
            if (!bCheck)
            {
                this.TEXTBOX_SFCLS.Text = "";
                return;
            }

            // On cancel the box stays checked with an empty path, and BUTTON_OK_Click then asks
            // for a vector name.
            RalteTec.UI.Controls.GDBSaveFileDialog dlg = new RalteTec.UI.Controls.GDBSaveFileDialog();
            RalteTec.GeoDataBase.SFeatureCls sfcls = new RalteTec.GeoDataBase.SFeatureCls();
            dlg.Title = "保存";
            dlg.Filter = "区简单要素类|sfcls";
            dlg.CanOverwrite = true;
            dlg.SaveRdsInRcat = true;
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                dlg.Close();
                return;
            }
            // If Open succeeds the class already exists and must have polygon geometry to be kept;
            // if Open fails the name is taken as a new class and accepted without a check.
            bCheck = sfcls.Open(dlg.FileName);
            if (bCheck)
            {
                bCheck = sfcls.GeomType == RalteTec.GeoObjects.GeomType.GT_Polygon;
                if (bCheck)
                {
                    m_strSfcls = dlg.FileName;
                    this.TEXTBOX_SFCLS.Text = dlg.FileName;
                }
                else
                {
                    m_strSfcls = "";
                    this.TEXTBOX_SFCLS.Text = "";
                    DevExpress.XtraEditors.XtraMessageBox.Show("请选择区简单要素类！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                }
                sfcls.Close();
            }
            else
            {
                // A name that cannot be opened is treated as a new class to be created.
                m_strSfcls = dlg.FileName;
                this.TEXTBOX_SFCLS.Text = dlg.FileName;
            }

            dlg.Close();
        }

        /// <summary>
        /// 生成文本文件
        /// </summary>
        private void CHECKBOX_TEXT_CheckedChanged(object sender, EventArgs e)
        {
            bool bCheck = this.CHECKBOX_TEXT.Checked;
            if (!bCheck)
            {
                this.TEXTBOX_TEXT.Text = "";
                return;
            }

            RalteTec.UI.Controls.GDBSaveFileDialog dlg = new RalteTec.UI.Controls.GDBSaveFileDialog();
            dlg.Title = "保存";
            dlg.Filter = "文本文件(*.txt)|*.txt";
            dlg.CanOverwrite = true;
            dlg.SaveRdsInRcat = true;
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                dlg.Close();
                return;
            }

            // No check is made on a text file, so any name confirmed in the dialog is accepted.
            m_strText = dlg.FileName;
            this.TEXTBOX_TEXT.Text = dlg.FileName;
            dlg.Close();
        }

        /// <summary>
        /// 生成三维剖面
        /// </summary>
        private void CHECKBOX_3D_SUR_CheckedChanged(object sender, EventArgs e)
        {
            bool bCheck = this.CHECKBOX_3D_SUR.Checked;
            if (!bCheck)
            {
                this.TEXTBOX_3D_SUR.Text = "";
                return;
            }

            RalteTec.UI.Controls.GDBSaveFileDialog dlg = new RalteTec.UI.Controls.GDBSaveFileDialog();
            RalteTec.GeoDataBase.SFeatureCls sfcls = new RalteTec.GeoDataBase.SFeatureCls();
            dlg.Title = "保存";
            dlg.Filter = "面简单要素类|sfcls";
            dlg.CanOverwrite = true;
            dlg.SaveRdsInRcat = true;
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                dlg.Close();
                return;
            }

            // Same rule as the vector handler: an existing class must be a polygon class, while a
            // name that cannot be opened is accepted as new.
            bCheck = sfcls.Open(dlg.FileName);
            if (bCheck)
            {
                bCheck = sfcls.GeomType == RalteTec.GeoObjects.GeomType.GT_Polygon;
                if (bCheck)
                {
                    m_strSur = dlg.FileName;
                    this.TEXTBOX_3D_SUR.Text = dlg.FileName;
                }
                else
                {
                    m_strSur = "";
                    this.TEXTBOX_3D_SUR.Text = "";
                    DevExpress.XtraEditors.XtraMessageBox.Show("请选择面简单要素类！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                }
                sfcls.Close();
            }
            else
            {
                m_strSur = dlg.FileName;
                this.TEXTBOX_3D_SUR.Text = dlg.FileName;
            }

            dlg.Close();
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void BUTTON_OK_Click(object sender, EventArgs e)
        {
            m_strPath = TEXTBOX_PATH.Text;
            m_strSfcls = TEXTBOX_SFCLS.Text;
            m_strText = TEXTBOX_TEXT.Text;
            m_strSur = TEXTBOX_3D_SUR.Text;

            // The raster path is filled by SetDefaultModelSaveUrl, so this first check passes
            // whenever that default or a chosen path remains.
            if (m_strPath.Length < 1 && m_strText.Length < 1 && m_strSur.Length < 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请设置栅格数据集名称，或文本文件路径，或三维剖面路径！", "提示");
            }
            else if (CHECKBOX_SFCLS.Checked && m_strSfcls.Length < 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请设置矢量数据名称！", "提示");
            }
            else if (CHECKBOX_TEXT.Checked && m_strText.Length < 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请设置文本文件路径！", "提示");
            }
            else if (CHECKBOX_3D_SUR.Checked && m_strSur.Length < 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请设置三维剖面路径路径！", "提示");
            }
            else
                DialogResult = DialogResult.OK;
        }


        //栅格数据类型
        private void radioGroupAtt_SelectedIndexChanged(object sender, EventArgs e)
        {
            //生成属性数据时，不能选择生成矢量数据
            m_RasType = this.radioGroupAtt.SelectedIndex;

            // Unchecking raises CHECKBOX_SFCLS_CheckedChanged, which clears the text box, and
            // disabling the box stops the user from checking it again while attribute mode is
            // selected.
            if (m_RasType == 1)
            {
                this.CHECKBOX_SFCLS.Checked = false;
                this.TEXTBOX_SFCLS.Text = "";
                m_strSfcls = "";
                CHECKBOX_SFCLS.Enabled = false;
            }
            else
            {
                CHECKBOX_SFCLS.Enabled = true;
            }
        }

        private void spinEditRow_EditValueChanged(object sender, EventArgs e)
        {
            // The designer keeps the value between 10 and 1000, so the cast to int cannot
            // overflow.
            m_Row = (int)this.spinEditRow.Value;
        }

        private void spinEditCol_EditValueChanged(object sender, EventArgs e)
        {
            m_Col = (int)this.spinEditCol.Value;
        }

        /// <summary>
        /// The designer sets this button's DialogResult to Cancel, so a click closes the dialog
        /// without running the checks in BUTTON_OK_Click.
        /// </summary>
        private void BUTTON_CANCEL_Click(object sender, EventArgs e)
        {

        }

        private void TEXTBOX_PATH_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            RalteTec.UI.Controls.GDBSaveFileDialog dlg = new RalteTec.UI.Controls.GDBSaveFileDialog();
            dlg.Title = "保存";
            dlg.Filter = "栅格数据集|ras";
            dlg.CanOverwrite = true;
            dlg.SaveRdsInRcat = true;
            // A cancelled dialog leaves the previous path in place, and no check is made on the
            // chosen raster name.
            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                m_strPath = dlg.FileName;
                this.TEXTBOX_PATH.Text = dlg.FileName;
            }
            
            dlg.Close();
        }
    }
}
