/*
 * Builds the standard layer table for the active borehole layer from its hole and layer data. The
 * steps run in order: refuse if the table exists, open the hole and layer classes, create the
 * table, fetch every hole, then walk each hole's layers and append one record per new code. All
 * three classes are closed before the count is reported.
 */
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.TraitModel;

namespace RalteTec.G3DStratRegModel
{
    public partial class CmdCreateStdLayer
    {
        /// <summary>
        /// Creates the standard layer table of the active borehole layer (its URL with "/sfcls/" as
        /// "/ocls/" plus ".Std", which modelling reads): one record per layer code of the holes'
        /// layers, with the level code, colour and pattern the first layer of that code carries.
        /// </summary>
        public void OnClick()
        {
            // Without an active map layer the command does nothing and shows no message.
            if (Activelayer == null || Activelayer.m_mapLayer == null)
            {
                return;
            }
            string url = Activelayer.m_mapLayer.URL;
            // Every "/sfcls/" is replaced, so "a/sfcls/B" becomes "a/ocls/B.Std".
            string stdUrl = (url + ".Std").Replace("/sfcls/", "/ocls/");
            ObjectCls stdCls = new ObjectCls();
            // An existing table is never overwritten; it is opened only as a test and then closed.
            if (stdCls.Open(stdUrl))
            {
                stdCls.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show("标准层表已存在！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            BHole bHole = new BHole();
            BHoleLay bHoleLay = new BHoleLay();
            // Each Open or Create signals failure with a value below 1. The || stops at the first
            // failure, so the table is not created if either source fails to open.
            if (bHole.Open(url) < 1 || bHoleLay.Open(url + ".Lay") < 1 || stdCls.Create(stdUrl) < 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("无法创建标准层表！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            Rect all = new Rect();
            // A rectangle spanning the whole double range selects every hole.
            all.XMin = all.YMin = double.MinValue;
            all.XMax = all.YMax = double.MaxValue;
            BHData[] holes = null;
            // The first call, with size 0, only returns the count; the second call fills an array
            // of that size.
            int holeNum = bHole.GetDataByRect(all, ref holes, 0);
            holes = new BHData[holeNum];
            bHole.GetDataByRect(all, ref holes, holeNum);
            List<string> codes = new List<string>();
            for (int i = 0; i < holeNum; i++)
            {
                BHLayData[] layers = null;
                bHoleLay.GetDataFast(holes[i].strHoleCode, ref layers, null);
                foreach (BHLayData layer in layers)
                {
                    // Empty codes are skipped. The first layer seen with a code sets that code's
                    // level, colour and pattern, so hole order decides which values win.
                    if (string.IsNullOrEmpty(layer.strStratCode) || codes.Contains(layer.strStratCode))
                    {
                        continue;
                    }
                    codes.Add(layer.strStratCode);
                    Record record = new Record();
                    record.SetValue("分层编码", layer.strStratCode);
                    record.SetValue("分层级别", layer.strStratLevel);
                    record.SetValue("背景色", layer.lBKClr);
                    record.SetValue("填充图案", layer.lPatNO);
                    stdCls.Append(record);
                }
            }
            stdCls.Close();
            bHole.Close();
            bHoleLay.Close();
            // The count equals the number of records appended.
            DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("标准层表已创建，共{0}层。", codes.Count), "提示", System.Windows.Forms.MessageBoxButtons.OK);
        }
    }
}
