/*
 * Modal picker that lists hole IDs and reports the one chosen. The caller passes the IDs to the
 * constructor or to HoleIdList. The Load handler copies them into the list box when the form is
 * first shown. OK stores the highlighted entry in SelectedItem before closing with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.Profile.CtrlUI
{
    /// <summary>
    /// 钻孔过滤筛选窗口,主要用于用户对当前工程多个钻孔进行筛选,使结果集中符合用户要求的钻孔
    /// </summary>
    public partial class BoreHoleFilterForm : XtraForm
    {
        private IList<string> _holeIdList = null;   //钻孔ID信息列表
        /// <summary>
        /// Stays null after Cancel, or when OK is pressed with no list or with nothing selected.
        /// </summary>
        private string _select = null;   //筛选选中的钻孔编号

        /// <summary>
        /// 构造一个钻孔过滤筛选窗体
        /// </summary>
        public BoreHoleFilterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造一个钻孔过滤筛选窗体
        /// </summary>
        public BoreHoleFilterForm(IList<string> holeIdList)
            : this()
        {
            _holeIdList = holeIdList;
        }

        /// <summary>
        /// 放弃按钮事件处理
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and ShowDialog returns this value.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 确定按钮事件处理
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (null != _holeIdList)
            {
                // The as-string cast yields null when no row is selected.
                _select = listBox_HoleIdList.SelectedItem as string;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 获得或设置钻孔ID列表
        /// </summary>
        public IList<string> HoleIdList
        {
            get { return _holeIdList; }
            // Only read in Load, so assigning after the form has been shown does not change the
            // list box.
            set { _holeIdList = value; }
        }

        /// <summary>
        /// 获取选中的钻孔编号
        /// </summary>
        public string SelectedItem
        {
            get { return _select; }
        }

        private void BoreHoleFilterForm_Load(object sender, EventArgs e)
        {
            if (null != _holeIdList)
            {
                // Cleared first so the box holds exactly the given IDs, in list order.
                listBox_HoleIdList.Items.Clear();
                foreach (string id in _holeIdList)
                {
                    listBox_HoleIdList.Items.Add(id);
                }
            }
        }
    }
}
