using System;
using System.Windows.Forms;

namespace RalteTec.G3DStratRegModel
{
    /// <summary>
    /// 距离反比插值参数设置对话框
    /// </summary>
    public partial class DlgDistInvParaSet : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 搜索半径
        /// </summary>
        public double lSearchRadius;
        /// <summary>
        /// 网格间距，搜索半径无效时的默认值
        /// </summary>
        private double dGridSpacing;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="gridSpacing">网格间距</param>
        /// <param name="power">距离幂次</param>
        public DlgDistInvParaSet(double gridSpacing, double power)
        {
            InitializeComponent();
            dGridSpacing = gridSpacing;
        }

        /// <summary>
        /// 显示调用者设置的参数
        /// </summary>
        private void DlgDistInvParaSet_Load(object sender, EventArgs e)
        {
            // The caller sets lSearchRadius after construction; a radius of 0 or less is replaced
            // by the grid spacing.
            if (lSearchRadius <= 0)
            {
                lSearchRadius = dGridSpacing;
            }
            textGridSpacing.Text = dGridSpacing.ToString();
            textSearchRadius.Text = lSearchRadius.ToString();
        }

        /// <summary>
        /// 确定：保存搜索半径
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            double radius = 0;
            if (!double.TryParse(textSearchRadius.Text.Trim(), out radius) || radius <= 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("搜索半径必须是大于0的数值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            lSearchRadius = radius;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
