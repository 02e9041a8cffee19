using System;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.Scene3D;
using RalteTec.Geologic.Model.VolumeModel;
using DevExpress.XtraEditors;

namespace RalteTec.G3DAttrModeling.Plugin.RendersetDialog
{
    public class QueryInfo : DevExpress.XtraEditors.XtraForm
    {
        private ModelInfoEventHandler mdlinfo;
        public QueryInfo()
        {
            InitializeComponent();

            // 初始化配置
            InitDialog();
        }

        private void InitDialog()
        {
            string[][] strArray = new string[16][];
            DataGridView.ColumnCount = 2;
            DataGridView.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            DataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            for (int i = 0; i < strArray.Length; i++)
            {
                strArray[i] = new string[2];
            }
            strArray[0][0] = "名称(url)";
            strArray[1][0] = "创建时间";
            strArray[2][0] = "xmin";
            strArray[3][0] = "xmax";
            strArray[4][0] = "ymin";
            strArray[5][0] = "ymax";
            strArray[6][0] = "zmin";
            strArray[7][0] = "zmax";
            strArray[8][0] = "金字塔层";
            strArray[9][0] = "行数";
            strArray[10][0] = "列数";
            strArray[11][0] = "切片数";
            strArray[12][0] = "最小值";
            strArray[13][0] = "最大值";
            strArray[14][0] = "无效值";
            strArray[15][0] = "描述信息";
            for (int i = 0; i < strArray.Length; i++)
            {
                DataGridView.Rows.Add(strArray[i]);
            }
        }

        /// <summary>
        /// 设置模型信息参数
        /// </summary>
        /// <param name="baseInfo"></param>
        public void setModelSource(GeoVolumeBaseInfo baseInfo)
        {
            if (baseInfo == null)
                return;
            DataGridView.Rows[0].Cells[1].Value = baseInfo.MldName;
            DataGridView.Rows[1].Cells[1].Value = baseInfo.CreateTime;
            DataGridView.Rows[2].Cells[1].Value = Convert.ToString(baseInfo.Range.MinX);
            DataGridView.Rows[3].Cells[1].Value = Convert.ToString(baseInfo.Range.MaxX);
            DataGridView.Rows[4].Cells[1].Value = Convert.ToString(baseInfo.Range.MinY);
            DataGridView.Rows[5].Cells[1].Value = Convert.ToString(baseInfo.Range.MaxY);
            DataGridView.Rows[6].Cells[1].Value = Convert.ToString(baseInfo.Range.MinZ);
            DataGridView.Rows[7].Cells[1].Value = Convert.ToString(baseInfo.Range.MaxZ);
            DataGridView.Rows[8].Cells[1].Value = Convert.ToString(baseInfo.Lod);
            DataGridView.Rows[9].Cells[1].Value = Convert.ToString(baseInfo.Row);
            DataGridView.Rows[10].Cells[1].Value = Convert.ToString(baseInfo.Col);
            DataGridView.Rows[11].Cells[1].Value = Convert.ToString(baseInfo.Slice);
            DataGridView.Rows[12].Cells[1].Value = Convert.ToString(baseInfo.MinValue);
            DataGridView.Rows[13].Cells[1].Value = Convert.ToString(baseInfo.MaxValue);
            DataGridView.Rows[14].Cells[1].Value = Convert.ToString(baseInfo.InvalidateValue);
            DataGridView.Rows[15].Cells[1].Value = baseInfo.Describtion;
            DataGridView.AutoResizeColumn(1);
        }

        public void MousePickStart(RalteTec.Scene3D.SceneControl ctrl)
        {
            if (MenuBarModelingAndAnalysis.mousepick != null)
            {
                MenuBarModelingAndAnalysis.mousepick = null;
            }
            MenuBarModelingAndAnalysis.mousepick = new MousePick(ctrl);
            mdlinfo = new ModelInfoEventHandler(GetVolMdlByModelInfo);
            MenuBarModelingAndAnalysis.mousepick.mdlinfo += mdlinfo;
            ctrl.SetActiveTool(MenuBarModelingAndAnalysis.mousepick);
            MenuBarModelingAndAnalysis.mousepick.Start();
        }

        private void GetVolMdlByModelInfo(ModelInfo info)
        {
            GeoVolumeMdl pVolume = null;
            GeoVolMdlPick.GetVolMdlByModelInfo(info, ref pVolume);
            if (pVolume != null)
            {
                GeoViewAnalysis pViewAnalysis = pVolume.GetViewAnalysis();
                if (pViewAnalysis == null)
                    return;
                GeoVolumeBaseInfo pBaseInfo = new GeoVolumeBaseInfo();
                pViewAnalysis.GetVolumeBaseInfo(ref pBaseInfo);
                {
                    setModelSource(pBaseInfo);
                }
            }
        }

        private void BUTTON_OK_Click(object sender, EventArgs e)
        {
            MenuBarModelingAndAnalysis.mousepick.Stop();
            if (mdlinfo != null)
            {
                MenuBarModelingAndAnalysis.mousepick.mdlinfo -= mdlinfo;
                mdlinfo = null;
            }
            MenuBarModelingAndAnalysis.mousepick = null;
            this.Close();
        }

        private void QueryInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MenuBarModelingAndAnalysis.mousepick != null)
            {
                MenuBarModelingAndAnalysis.mousepick.Stop();
                if(mdlinfo != null)
                {
                    MenuBarModelingAndAnalysis.mousepick.mdlinfo -= mdlinfo;
                    mdlinfo = null;
                }
              
                MenuBarModelingAndAnalysis.mousepick = null;
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGridView = new System.Windows.Forms.DataGridView();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataGridView
            // 
            this.DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView.ColumnHeadersVisible = false;
            this.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView.Location = new System.Drawing.Point(2, 23);
            this.DataGridView.Name = "DataGridView";
            this.DataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.DataGridView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridView.RowTemplate.Height = 23;
            this.DataGridView.Size = new System.Drawing.Size(288, 297);
            this.DataGridView.TabIndex = 2;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.DataGridView);
            this.groupControl1.Location = new System.Drawing.Point(2, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(292, 322);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "模型信息参数";
            // 
            // simpleButton1
            // 
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton1.Location = new System.Drawing.Point(214, 328);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "确定";
            this.simpleButton1.Click += new System.EventHandler(this.BUTTON_OK_Click);
            // 
            // QueryInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 361);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "体模型属性信息";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QueryInfo_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private DataGridView DataGridView;
        private GroupControl groupControl1;
        private SimpleButton simpleButton1;
        #endregion
    }
}
