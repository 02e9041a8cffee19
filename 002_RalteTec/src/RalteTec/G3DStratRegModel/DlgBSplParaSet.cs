using System;
using System.Windows.Forms;

namespace RalteTec.G3DStratRegModel
{
    /// <summary>
    /// B样条插值参数设置对话框
    /// </summary>
    public partial class DlgBSplParaSet : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// B样条层数
        /// </summary>
        public int lLayerNum;
        /// <summary>
        /// X方向控制点数
        /// </summary>
        public int lXdirectInfo;
        /// <summary>
        /// Y方向控制点数
        /// </summary>
        public int lYdirectInfo;
        /// <summary>
        /// 是否计算无效控制点
        /// </summary>
        public bool bIsCalInvalid;
        /// <summary>
        /// 计算参数M
        /// </summary>
        public int lcalM;
        /// <summary>
        /// 计算参数N
        /// </summary>
        public int lcalN;

        public DlgBSplParaSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示调用者设置的参数
        /// </summary>
        private void DlgBSplParaSet_Load(object sender, EventArgs e)
        {
            // The caller sets the fields after construction, so they are shown only now. A value
            // outside a box's range is clamped to it.
            spinLayerNum.Value = lLayerNum;
            spinXCtrlNum.Value = lXdirectInfo;
            spinYCtrlNum.Value = lYdirectInfo;
            checkCalInvalid.Checked = bIsCalInvalid;
            spinCalM.Value = lcalM;
            spinCalN.Value = lcalN;
        }

        /// <summary>
        /// 确定：保存编辑的参数
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            lLayerNum = (int)spinLayerNum.Value;
            lXdirectInfo = (int)spinXCtrlNum.Value;
            lYdirectInfo = (int)spinYCtrlNum.Value;
            bIsCalInvalid = checkCalInvalid.Checked;
            lcalM = (int)spinCalM.Value;
            lcalN = (int)spinCalN.Value;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
