using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.VolumeModel;



namespace RalteTec.G3DAttrModeling.Plugin.RendersetDialog
{
    /// <summary>
    /// 等值线追踪对话框
    /// </summary>

	public class TraceIsoLine : XtraForm
	{
        /// <summary>
        /// 各切片是否追踪等值线
        /// </summary>
        public bool[] m_bCheck;
        /// <summary>
        /// 当前体模型的视图分析对象
        /// </summary>
        GeoViewAnalysis ViewAnalysis;

        private System.Windows.Forms.DataGridView DataGridView;
        private DevExpress.XtraEditors.SimpleButton BUTTON_TRACE_ISO_LINE;

        /// <summary>
        /// 是否全选
        /// </summary>
        private bool mbSelectAll = false;

        /// <summary>
        /// 当前体模型的切片数目
        /// </summary>
        private int nSlice = 0;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private bool handDo = false;
		public TraceIsoLine()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 初始化窗口，设置窗口中的控件的初始值
        /// </summary>
        public long InitDialog()
        {
            System.Windows.Forms.DataGridViewCheckBoxColumn dgvSelect = new DataGridViewCheckBoxColumn();
            dgvSelect.Width = 80;
            dgvSelect.HeaderText = "追踪等值线";
            dgvSelect.CellTemplate = new DataGridViewCheckBoxCell();
            DataGridView.Columns.Add(dgvSelect);

            System.Windows.Forms.DataGridViewTextBoxColumn dgHighResol = new DataGridViewTextBoxColumn();
            dgHighResol.Width = 130;
            dgHighResol.HeaderText = "高分辨率";
            DataGridView.Columns.Add(dgHighResol);
            DataGridView.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            DataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            if (ViewAnalysis == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请设置体模型！", "提示");
                return 0;
            }

            //为选择对话框添加列表项
            GeoVolumeBaseInfo tempVolumeInfo = new GeoVolumeBaseInfo();
            ViewAnalysis.GetVolumeBaseInfo(ref tempVolumeInfo);
            nSlice = tempVolumeInfo.Slice;
            m_bCheck = new bool[nSlice];

            string sNum = "";
            int j = 0;
            for (int i = 0; i < nSlice; i++)
            {
                m_bCheck[i] = false;
                j = DataGridView.Rows.Add();
                DataGridView.Rows[i].Cells[0].Value = false;
                sNum = string.Format("高的分辨率值{0}", i + 1); ;
                DataGridView.Rows[j].Cells[1].Value = sNum;

            }
            return 1;
        }


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 全选的事件响应
        /// </summary>
        public void OnSelAll(Object sender, System.EventArgs e)
        {
            for (int i = 0; i < nSlice; i++)
            {
                DataGridView.Rows[i].Cells[0].Value = true;
            }
            mbSelectAll = true;

        }

        /// <summary>
        /// 反选的事件响应
        /// </summary>
        public void OnSelOther(Object sender, System.EventArgs e)
        {
            for (int i = 0; i < nSlice; i++)
            {
                DataGridView.Rows[i].Cells[0].Value = !((bool)DataGridView.Rows[i].Cells[0].Value);
            }
        }

        /// <summary>
        /// 设置当前体模型的视图分析对象
        /// </summary>
        /// <param name="view">视图分析对象</param>
        public void SetGeoViewAnalysis(GeoViewAnalysis view)
        {
            ViewAnalysis = view;
        }

        /// <summary>
        /// 选择按钮的事件响应
        /// </summary>
        private void BUTTON_SELECT_Click(object sender, System.EventArgs e)
        {
            mbSelectAll = (!mbSelectAll);
        }

        /// <summary>
        /// 点击确定按钮的事件响应
        /// </summary>
        private void BUTTON_TRACE_ISO_LINE_Click(object sender, System.EventArgs e)
        {
            // 判断用户在选择列表中的选择情况
            for (int i = 0; i < nSlice; i++)
            {
                m_bCheck[i] = DataGridView.Rows[i].Cells[0].Value.Equals(true);
            }
        }

        private void InitializeComponent()
        {      
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGridView = new System.Windows.Forms.DataGridView();
            this.BUTTON_TRACE_ISO_LINE = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // DataGridView
            // 
            this.DataGridView.AllowUserToAddRows = false;
            this.DataGridView.AllowUserToDeleteRows = false;
            this.DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView.Location = new System.Drawing.Point(2, 23);
            this.DataGridView.Name = "DataGridView";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.DataGridView.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridView.RowTemplate.Height = 23;
            this.DataGridView.Size = new System.Drawing.Size(244, 306);
            this.DataGridView.TabIndex = 0;
            this.DataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellContentClick);
            this.DataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellContentDoubleClick);
            // 
            // BUTTON_TRACE_ISO_LINE
            // 
            this.BUTTON_TRACE_ISO_LINE.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BUTTON_TRACE_ISO_LINE.Location = new System.Drawing.Point(168, 341);
            this.BUTTON_TRACE_ISO_LINE.Name = "BUTTON_TRACE_ISO_LINE";
            this.BUTTON_TRACE_ISO_LINE.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_TRACE_ISO_LINE.TabIndex = 4;
            this.BUTTON_TRACE_ISO_LINE.Text = "追等值线";
            this.BUTTON_TRACE_ISO_LINE.Click += new System.EventHandler(this.BUTTON_TRACE_ISO_LINE_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.DataGridView);
            this.groupControl1.Location = new System.Drawing.Point(4, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(248, 331);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "可选择列表";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(12, 341);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "全选";
            this.checkEdit1.Size = new System.Drawing.Size(75, 19);
            this.checkEdit1.TabIndex = 6;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // TraceIsoLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 368);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.BUTTON_TRACE_ISO_LINE);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TraceIsoLine";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "等值线追踪";
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (handDo)
            {
                handDo = false;
                return;
            }

            foreach (DataGridViewRow r in DataGridView.Rows)
            {
                r.Cells[0].Value = checkEdit1.Checked;
            }
            if (checkEdit1.Checked)
            {
                mbSelectAll = true;
            }
            else
            {
                mbSelectAll = false;
            }
        }

        private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0) return;

            //实现对"全选"实际作用
            int NumRow = DataGridView.Rows.Count;
            if (NumRow <= 0) return;

            int DoneNum = 0;
            foreach (DataGridViewRow r in DataGridView.Rows)
            {
                DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);//将单元格的编辑作用到绑定的数据源上
                DataGridView.EndEdit();

                DataGridViewCheckBoxCell checkCell = r.Cells[0] as DataGridViewCheckBoxCell;
                if (checkCell == null)
                {
                    continue;
                }
                bool blcheck = Convert.ToBoolean(checkCell.Value);
                if (blcheck == true)
                {
                    DoneNum++;
                }
            }

            handDo = true;
            if (DoneNum == NumRow)
            {
                mbSelectAll = true;
                checkEdit1.Checked = true;
            }
            else
            {
                mbSelectAll = false;
                checkEdit1.Checked = false;
            }
            handDo = false;
        }

        private void DataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView_CellContentClick(sender, e);
        }
    }
}
