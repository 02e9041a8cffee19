/*
 * A read-only dialog that lists the boreholes inside a rectangle and shows one hole at a time.
 * InitData opens a hole store and a layer store and records whether each opened. It then queries
 * the hole store by rectangle and loads the returned codes into the combo box. Choosing a code
 * reads that hole's coordinates, depth, type and remark, then its layer rows, into the text boxes
 * and the grid. The layer store is optional: if it fails, only the grid stays empty. Both stores
 * are closed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.TraitModel;

namespace RalteTec_G3DMapping_Plugin
{
    /// <summary>
    /// 钻孔信息查询窗口：只读显示矩形范围内钻孔的基本信息与分层信息
    /// </summary>
    public partial class G3DZKInformation : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 范围内的钻孔数
        /// </summary>
        public int nHoleCount = 0;

        /// <summary>
        /// Opened in InitData, queried by rectangle and by code, and closed in FormClosed.
        /// </summary>
        private BHole bHole;
        /// <summary>
        /// Used only to fill the grid, so a failed open hides the layer rows but not the basic hole
        /// fields.
        /// </summary>
        private BHoleLay bHoleLay;
        private string holeStr = "";    //钻孔数据地址
        private string holeLayStr = ""; //钻孔分层数据地址
        /// <summary>
        /// Codes from the last successful rectangle query, in the same order as the combo items.
        /// </summary>
        private List<string> hCodeList;
        /// <summary>
        /// initSuccess0 guards every hole lookup and initSuccess1 every layer lookup. Both stay
        /// false until InitData runs.
        /// </summary>
        private bool initSuccess0, initSuccess1;

        /// <summary>
        /// 构造函数
        /// </summary>
        public G3DZKInformation()
        {
            InitializeComponent();
            hCodeList = new List<string>();
            bHole = new BHole();
            bHoleLay = new BHoleLay();
            initSuccess0 = false;
            initSuccess1 = false;
            // The columns are built here, before any selection can add rows. A second call would
            // add a second set of columns.
            InitGridView();
        }

        /// <summary>
        /// 处理数据
        /// </summary>
        /// <param name="rect">查询区域</param>
        /// <param name="zkStr">钻孔地址</param>
        /// <param name="zkLay">钻孔分层地址</param>
        public void InitData(Rect rect, string zkStr, string zkLay)
        {
            holeStr = zkStr;
            holeLayStr = zkLay;
            textBoxHolePath.Text = holeStr;
            // Reset first, so a failed open or an empty range reports 0 rather than an earlier
            // count.
            nHoleCount = 0;
            // A store counts as ready only when Open returns at least 1 and isOpen also reports
            // true.
            initSuccess0 = bHole.Open(holeStr) >= 1 && bHole.isOpen();
            initSuccess1 = bHoleLay.Open(holeLayStr) >= 1 && bHoleLay.isOpen();
            // In this case hCodeList and the combo keep their earlier contents, and nHoleCount
            // stays 0.
            if (!initSuccess0 || rect == null)
            {
                return;
            }
            GetZKSelHoleCode(rect);
        }

        /// <summary>
        /// 获取范围内的钻孔列表
        /// </summary>
        private bool GetZKSelHoleCode(Rect rect)
        {
            // Two passes: the first call only counts, the second fills an array of that size.
            BHData[] zkData = null;
            int num = bHole.GetDataByRect(rect, ref zkData, 0);
            if (num <= 0)
            {
                return false;
            }
            zkData = new BHData[num];
            // The second return value is taken as the real count, so only the entries actually
            // filled are read.
            num = bHole.GetDataByRect(rect, ref zkData, num);
            if (num <= 0)
            {
                return false;
            }
            // The old codes are cleared only after both calls succeed. A failed query keeps the
            // previous list.
            hCodeList.Clear();
            for (int i = 0; i < num; i++)
            {
                hCodeList.Add(zkData[i].strHoleCode);
            }
            InitComBox();
            nHoleCount = num;
            return true;
        }

        /// <summary>
        /// 初始化钻孔编码下拉列表
        /// </summary>
        private void InitComBox()
        {
            comboBoxBHole.Items.Clear();
            foreach (string str in hCodeList)
            {
                comboBoxBHole.Items.Add(str);
            }
            // Selecting the first hole shows its data at once.
            if (comboBoxBHole.Items.Count >= 1)
            {
                comboBoxBHole.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 初始化分层数据表
        /// </summary>
        private void InitGridView()
        {
            // Same columns as the edit window: number, code, level, name, top, bottom, zenith,
            // azimuth, description, pattern, background colour.
            dataGridView.Columns.Add("C1", "层号");
            dataGridView.Columns.Add("C3", "层编码");
            dataGridView.Columns.Add("C6", "层级别");
            dataGridView.Columns.Add("C2", "层名称");
            dataGridView.Columns.Add("C5", "层顶埋深");
            dataGridView.Columns.Add("C4", "层底埋深");
            dataGridView.Columns.Add("C8", "天顶角");
            dataGridView.Columns.Add("C9", "方位角");
            dataGridView.Columns.Add("C7", "层描述");
            dataGridView.Columns.Add("C11", "图案");
            dataGridView.Columns.Add("C10", "背景色");
            foreach (DataGridViewColumn col in dataGridView.Columns)
            {
                // Fixed, unsortable columns keep row i in step with layer number i + 1.
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                col.ReadOnly = true;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// 清空钻孔信息
        /// </summary>
        private void ClearHoleInfo()
        {
            textBoxX.Text = "";
            textBoxY.Text = "";
            textBoxZ.Text = "";
            textBoxDepth.Text = "";
            textBoxZKType.Text = "";
            textBoxRemark.Text = "";
            dataGridView.Rows.Clear();
        }

        /// <summary>
        /// 改变钻孔编码
        /// </summary>
        private void comboBoxBHole_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first means a failed lookup leaves blank fields instead of the previous
            // hole's values.
            ClearHoleInfo();
            if (!initSuccess0 || comboBoxBHole.SelectedIndex < 0)
            {
                return;
            }
            string holeCode = comboBoxBHole.Items[comboBoxBHole.SelectedIndex].ToString();

            BHData holeData = new BHData();
            // If the code lookup fails, the basic fields stay blank, but the layer rows are still
            // loaded.
            if (bHole.GetDataByCode(holeCode, ref holeData) >= 1)
            {
                textBoxX.Text = holeData.d3dBBHCoord.X.ToString();
                textBoxY.Text = holeData.d3dBBHCoord.Y.ToString();
                textBoxZ.Text = holeData.d3dBBHCoord.Z.ToString();
                textBoxDepth.Text = holeData.dDepth.ToString();
                textBoxZKType.Text = holeData.sHoleType.ToString();
                textBoxRemark.Text = holeData.strRemark;
            }

            //展现分层数据
            if (!initSuccess1 || !bHoleLay.isOpen())
            {
                return;
            }
            BHLayData[] data = null;
            // The same count-then-fill pattern as GetZKSelHoleCode, keyed by hole code.
            int num = bHoleLay.GetData(holeCode, ref data, 0);
            if (num <= 0)
            {
                return;
            }
            data = new BHLayData[num];
            num = bHoleLay.GetData(holeCode, ref data, num);
            for (int i = 0; i < num; i++)
            {
                int index = dataGridView.Rows.Add();
                DataGridViewRow row = dataGridView.Rows[index];
                // The layer number is the 1-based position in the returned order, not a stored
                // field.
                row.Cells[0].Value = (i + 1).ToString();
                row.Cells[1].Value = data[i].strStratCode;
                row.Cells[2].Value = data[i].strStratLevel;
                row.Cells[3].Value = data[i].strStratName;
                // Depths are shown with four decimals and angles with two. Pattern and colour
                // appear as raw integers.
                row.Cells[4].Value = data[i].dTopDepth.ToString("0.0000");
                row.Cells[5].Value = data[i].dBtmDepth.ToString("0.0000");
                row.Cells[6].Value = data[i].fZenith.ToString("0.00");
                row.Cells[7].Value = data[i].fAzimuth.ToString("0.00");
                row.Cells[8].Value = data[i].strLayDes;
                row.Cells[9].Value = data[i].lPatNO.ToString();
                row.Cells[10].Value = data[i].lBKClr.ToString();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void G3DZKInformation_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Both stores are closed even when their open failed.
            bHole.Close();
            bHoleLay.Close();
        }
    }
}
