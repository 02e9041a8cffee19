/*
 * Shows the borehole codes it is given in a list, with a count in the heading label, and closes on
 * the close button or Esc.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RalteTecPluginModelingFun.钻孔分区图建模
{
    /// <summary>
    /// 显示不符合标准层序的钻孔列表
    /// </summary>
    public partial class ShowZKLayerInfo : DevExpress.XtraEditors.XtraForm
    {
        private List<string> holeCodeList;  //不符合标准层序的钻孔编码

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="holeCodes">不符合标准层序的钻孔编码</param>
        public ShowZKLayerInfo(List<string> holeCodes)
        {
            InitializeComponent();
            // The list is copied, so later changes to the caller's list do not reach the dialog. A
            // null argument becomes an empty list, so Load shows no rows and a count of 0.
            holeCodeList = holeCodes == null ? new List<string>() : new List<string>(holeCodes);
        }

        /// <summary>
        /// 填充钻孔列表
        /// </summary>
        private void ShowZKLayerInfo_Load(object sender, EventArgs e)
        {
            listBoxHoles.Items.Clear();
            foreach (string code in holeCodeList)
            {
                listBoxHoles.Items.Add(code);
            }
            // This replaces the designer's label text. For example, three codes give
            // "下列3个钻孔不符合标准层序：".
            labelTip.Text = "下列" + holeCodeList.Count.ToString() + "个钻孔不符合标准层序：";
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
