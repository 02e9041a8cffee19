/*
 * Lists the boreholes inside a rectangle or polygon, lets the user untick some, and builds a
 * borehole model from the ticked codes at a chosen save path. A caller creates the form with
 * CreateObject, calls one SetPath overload, then shows the form. SetPath stores the borehole and
 * layer addresses that buttonOK_Click later uses, so it must run first. Both overloads open the
 * borehole source, query it, close it and pass the array to FillHoleList. FillHoleList is the only
 * place that sets the grid rows and nHoleCount. On success the model is added to the host scene
 * and the form closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;

namespace RalteTec_G3DMapping_Plugin
{
    /// <summary>
    /// 钻孔三维建模窗口：列出矩形或多边形范围内的钻孔，勾选后生成钻孔模型并加入场景
    /// </summary>
    public partial class G3DBHModeling : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 范围内的钻孔数
        /// </summary>
        public int nHoleCount = 0;

        private IApplication app;       //宿主程序
        /// <summary>
        /// Both addresses are set only by SetPath and read only by buttonOK_Click. They stay empty
        /// if SetPath was never called.
        /// </summary>
        private string holeStr = "";    //钻孔数据地址
        private string holeLayStr = ""; //钻孔分层数据地址

        /// <summary>
        /// 构造函数，请用CreateObject创建
        /// </summary>
        private G3DBHModeling(IApplication hook)
        {
            // app may be null. buttonOK_Click then still saves the model but skips adding it to a
            // scene.
            app = hook;
            InitializeComponent();

            // The default save path is a class named 钻孔模型 in the current GDB.
            Geo_MapGlobeInfo info = new Geo_MapGlobeInfo();
            GeoMappingCfg cfg = new GeoMappingCfg();
            // GetGMGC fills info through ref, and cfg is released straight after this single read.
            cfg.GetGMGC(ref info);
            cfg.Dispose();
            // With no current GDB URL the path stays blank. buttonOK_Click then refuses to run
            // until the user picks a path with the editor button.
            if (info != null && !string.IsNullOrEmpty(info.szCurGDBURL))
            {
                textSavePath.Text = info.szCurGDBURL + "/sfcls/钻孔模型";
            }
        }

        /// <summary>
        /// 创建钻孔建模窗口
        /// </summary>
        /// <param name="hook">宿主程序，模型生成后加入其场景</param>
        public static G3DBHModeling CreateObject(IApplication hook)
        {
            // The constructor is private, so this is the only way to build the form.
            return new G3DBHModeling(hook);
        }

        /// <summary>
        /// 设置建模范围(矩形)
        /// </summary>
        /// <param name="rect">范围</param>
        /// <param name="zkStr">钻孔地址</param>
        /// <param name="zkLay">钻孔分层地址</param>
        public void SetPath(Rect rect, string zkStr, string zkLay)
        {
            holeStr = zkStr;
            holeLayStr = zkLay;
            // The count is reset before any early exit; FillHoleList sets it again on every path.
            nHoleCount = 0;
            BHole bHole = new BHole();
            // An Open result below 1 is treated as failure. FillHoleList(null, 0) then clears the
            // grid and shows 共0个钻孔.
            if (rect == null || bHole.Open(zkStr) < 1)
            {
                FillHoleList(null, 0);
                return;
            }
            // Two passes: the first call only counts, the second fills an array of that size.
            BHData[] zkData = null;
            int num = bHole.GetDataByRect(rect, ref zkData, 0);
            if (num > 0)
            {
                zkData = new BHData[num];
                // num is replaced by the second call's result, and FillHoleList uses that as the
                // row count.
                num = bHole.GetDataByRect(rect, ref zkData, num);
            }
            // The source is closed on every path that opened it, including when the count is 0.
            bHole.Close();
            FillHoleList(zkData, num);
        }

        /// <summary>
        /// 设置建模范围(多边形)
        /// </summary>
        /// <param name="polygon">多边形节点</param>
        /// <param name="zkStr">钻孔地址</param>
        /// <param name="zkLay">钻孔分层地址</param>
        public void SetPath(Dots polygon, string zkStr, string zkLay)
        {
            holeStr = zkStr;
            holeLayStr = zkLay;
            nHoleCount = 0;
            BHole bHole = new BHole();
            // Fewer than three nodes cannot bound an area, so such input gives an empty list, as
            // does a failed open.
            if (polygon == null || polygon.Count < 3 || bHole.Open(zkStr) < 1)
            {
                FillHoleList(null, 0);
                return;
            }
            int iDotCount = polygon.Count;
            // Only each node's X and Y are copied into a plain Dot array, which GetDataByReg takes
            // together with the count.
            Dot[] pDotArray = new Dot[iDotCount];
            for (int i = 0; i < iDotCount; i++)
            {
                pDotArray[i] = new Dot(polygon.GetItem(i).X, polygon.GetItem(i).Y);
            }
            // Same two-pass query as the rectangle, over the polygon.
            BHData[] zkData = null;
            int num = bHole.GetDataByReg(pDotArray, iDotCount, ref zkData, 0);
            if (num > 0)
            {
                zkData = new BHData[num];
                num = bHole.GetDataByReg(pDotArray, iDotCount, ref zkData, num);
            }
            bHole.Close();
            FillHoleList(zkData, num);
        }

        /// <summary>
        /// 填充钻孔列表，全部勾选
        /// </summary>
        private void FillHoleList(BHData[] zkData, int num)
        {
            dataGridView.Rows.Clear();
            // A null array or a negative count gives 0 rows; for example, a failed SetPath passes
            // (null, 0).
            if (zkData == null || num < 0)
            {
                num = 0;
            }
            for (int i = 0; i < num; i++)
            {
                int index = dataGridView.Rows.Add();
                // Every row starts ticked, so by default all listed holes are modelled. Cell
                // indexes follow the designer column order: check, code, X, Y, Z, depth.
                // GetCheckedCodes reads cells 0 and 1 by index, so reordering the columns changes
                // what it reads.
                dataGridView.Rows[index].Cells[0].Value = true;
                dataGridView.Rows[index].Cells[1].Value = zkData[i].strHoleCode;
                dataGridView.Rows[index].Cells[2].Value = zkData[i].d3dBBHCoord.X.ToString();
                dataGridView.Rows[index].Cells[3].Value = zkData[i].d3dBBHCoord.Y.ToString();
                dataGridView.Rows[index].Cells[4].Value = zkData[i].d3dBBHCoord.Z.ToString();
                dataGridView.Rows[index].Cells[5].Value = zkData[i].dDepth.ToString();
            }
            // nHoleCount counts the listed rows, not the ticked ones.
            nHoleCount = num;
            labelCount.Text = "共" + num.ToString() + "个钻孔";
        }

        /// <summary>
        /// 获取勾选的钻孔编码
        /// </summary>
        private List<string> GetCheckedCodes()
        {
            // Commit a check box the user is still editing before reading the column.
            dataGridView.EndEdit();
            List<string> codes = new List<string>();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                object check = row.Cells[0].Value;
                // The type test skips cells whose value is not a bool, and rows with no code are
                // skipped as well. For example, 5 rows with 2 unticked give 3 codes.
                if (check is bool && (bool)check && row.Cells[1].Value != null)
                {
                    codes.Add(row.Cells[1].Value.ToString());
                }
            }
            return codes;
        }

        /// <summary>
        /// 选择模型保存路径
        /// </summary>
        private void textSavePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The editor is read only, so this dialog is the only way to change the path. It
            // starts from the current text.
            GDBSaveFileDialog savedlg = new GDBSaveFileDialog();
            savedlg.Title = "保存";
            savedlg.Filter = "体简单要素类|sfcls";
            savedlg.CanOverwrite = true;
            savedlg.SaveRdsInRcat = true;
            savedlg.FileName = textSavePath.Text;
            // Cancelling or returning an empty name keeps the previous path.
            if (savedlg.ShowDialog() == DialogResult.OK && savedlg.FileName.Length > 0)
            {
                textSavePath.Text = savedlg.FileName;
            }
            savedlg.Dispose();
        }

        /// <summary>
        /// 确定：生成钻孔模型并加入场景
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            List<string> codes = GetCheckedCodes();
            // The checks run in order: at least one ticked hole, then a non-blank path. Each stops
            // with a warning before any model is built.
            if (codes.Count < 1)
            {
                XtraMessageBox.Show("请至少勾选一个钻孔！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string saveUrl = textSavePath.Text.Trim();
            if (saveUrl.Length == 0)
            {
                XtraMessageBox.Show("请设置模型保存路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The host writes one record per layer of each chosen hole; 0 means nothing was written.
            int n = RalteTec.Geologic.Model.TraitModel.BHoleModeling.CreateHoleModel(holeStr, holeLayStr, codes, saveUrl);
            // On failure the form stays open, so the user can change the selection or path and try
            // again.
            if (n < 1)
            {
                XtraMessageBox.Show("生成钻孔模型失败，请检查钻孔分层数据和保存路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The model is already saved at saveUrl; this step only adds it to the host scene.
            if (app != null)
            {
                GMRunTime.AddModel(app, saveUrl, false);
            }
            // DialogResult.OK tells a caller using ShowDialog that a model was built.
            // buttonCancel_Click sets Cancel instead.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
