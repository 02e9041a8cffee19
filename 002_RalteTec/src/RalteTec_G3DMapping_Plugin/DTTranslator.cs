/*
 * Moves borehole records between a list and a DevExpress TreeList. Model2DataTable shows each
 * BHoleInfo as a checked root row and stores the object itself in the node's Tag. GetSelectedModel
 * reads the checked rows back out of those Tags.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Map;
using RalteTec.MapEditor.Plugin;
using DevExpress.XtraTreeList.Nodes;

using SectChrtFunDeposit;
using DevExpress.XtraTreeList;

namespace RalteTec_G3DMapping_Plugin
{
   public class DTTranslator
    {
        /// <summary>
        /// 模型数据转树视图
        /// </summary>
        public static int Model2DataTable(TreeList tree, IList<BHoleInfo> drillInfo)
        {
            if (null != tree)
            {
                tree.ClearNodes();
                TreeListNode tln = null;
                for(int i= 0 ;i < drillInfo.Count;++ i)
                {
                    BHoleInfo bhtemp = drillInfo[i];
                    // Columns are code, X, Y, Z of the borehole coordinate, depth, type and
                    // remark; parent -1 adds the node at root level.
                    tln = tree.AppendNode(new object[] { bhtemp.strHoleCode, bhtemp.d3dBBHCoord.X, bhtemp.d3dBBHCoord.Y, bhtemp.d3dBBHCoord.Z, bhtemp.dDepth, bhtemp.sHoleType, bhtemp.strRemark}, -1, bhtemp);
                    tln.Checked = true;
                }
                tree.BestFitColumns();
                // Since the tree was cleared first, this equals drillInfo.Count.
                return tree.AllNodesCount;

            }
            return 0;
        }


        /// <summary>
        /// 取出树视图中勾选的模型数据
        /// </summary>
        public static List<BHoleInfo> GetSelectedModel(TreeList tree)
        {
            if (null != tree)
            {
                List<BHoleInfo> result = new List<BHoleInfo>();

                // Only root nodes are walked, which covers every node Model2DataTable adds.
                var enumerator = tree.Nodes.GetEnumerator();
                enumerator.Reset();
                while (enumerator.MoveNext())
                {
                    var tln = (TreeListNode)enumerator.Current;
                    if (null != tln && tln.Checked)
                    {
                        result.Add((BHoleInfo)tln.Tag);

                    }
                } return result;

            }
            // A null tree gives null rather than an empty list, so callers must check for it.
            return null;
           
        }
    }
}
