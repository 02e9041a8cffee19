/*
 * Draws and saves a trace of imported borehole model layers, each layer's extra data being a
 * TMdlLayImportData kept in the base layer list. Drawing and saving both walk an inclusive index
 * range of layers and build, for each, a full-width rectangle clipped to the trace depth range,
 * its bottom line and its name label. The results are either displayed or appended to a GIS file
 * group. Until Initialize succeeds the three body styles are null.
 */
using System;
using System.Runtime.InteropServices;
using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// 导入的模型层（钻孔的一层）：层代码、层名、顶底深度及填充颜色
    /// </summary>
    public struct TMdlLayImportData
    {
        public string layCode;
        public string layName;
        public double topDepth;
        public double btmDepth;
        /// <summary>填充颜色号，小于1时用道身数据区样式</summary>
        public int fillClr;
    }

    /// <summary>
    /// 数据模式分层数据道：每层画为从顶到底的填充区、底界线及层名
    /// </summary>
    [Guid("5C0B3E4B-2F0A-4C6B-9B7E-7D2A1E6F3A10")]
    public class TraceMdlLayer : TraceLayerTemplate<TMdlLayImportData>
    {
        /// <summary>
        /// Set only by a successful Initialize; the save and label code allows for a null region
        /// style and font.
        /// </summary>
        private LinInfo layLinInf = null;
        private RegInfo layRegInf = null;
        private TextAnnInfo layFont = null;

        /// <summary>
        /// The ID passed to the base comes from this class's Guid attribute, so changing the
        /// attribute changes the trace type's identity.
        /// </summary>
        public TraceMdlLayer() : base(MapCommonAPI.GetGuidByGuidAttr(typeof(TraceMdlLayer)))
        {
        }

        /// <summary>
        /// 初始化道块，并保存道身数据区的线、区、文本样式
        /// </summary>
        public override bool Initialize(TraceInitInf traceInitInf)
        {
            if (!base.Initialize(traceInitInf))
            {
                return false;
            }
            layLinInf = traceInitInf.tBodyDataLinInf;
            layRegInf = traceInitInf.tBodyDataRegInf;
            layFont = traceInitInf.tBodyDataFont;
            return true;
        }

        public override bool SetLayerData(int idxLay, object objData)
        {
            // Rejects an index outside the list and any object that is not a TMdlLayImportData,
            // null included, without touching the change flag.
            if (idxLay < 0 || idxLay >= layDataList.Count || !(objData is TMdlLayImportData))
            {
                return false;
            }
            TLayerData layData = layDataList[idxLay];
            layData.tLayExtData = (TMdlLayImportData)objData;
            // The entry is read, edited and written back so the list holds the new extra data.
            layDataList[idxLay] = layData;
            SetChangeFlag(true);
            return true;
        }

        public override bool GetLayerData(int idxLay, ref object objData)
        {
            if (idxLay < 0 || idxLay >= layDataList.Count)
            {
                return false;
            }
            // The struct is boxed into objData, so the caller gets a copy; editing it does not
            // change the layer.
            objData = layDataList[idxLay].tLayExtData;
            return true;
        }

        /// <summary>
        /// 道块显示：道头、道身框线及显示范围内的各层
        /// </summary>
        public override void Draw(GeoMap.Display disp)
        {
            // Head and frames go first so the layers are painted over them.
            base.Draw(disp);
            int startIdx, endIdx;
            if (!GetDataIdxInDispRange(disp, out startIdx, out endIdx))
            {
                return;
            }
            for (int i = startIdx; i <= endIdx; i++)
            {
                Dots dots = GetLayerRegion(i);
                MapCommonAPI.DispReg(disp, dots, layRegInf, layDataList[i].tLayExtData.fillClr);
                MapCommonAPI.DispLin(disp, GetLayerBtmLine(i), layLinInf);
                MapCommonAPI.DispText(disp, GetLayerTextDot(i), GetLayerText(i), layFont);
            }
        }

        /// <summary>
        /// 保存道块及道身内的各层到GIS文件
        /// </summary>
        public override bool SaveGisFile(GisFileInfo gisFileInfo, ulong flag = 0)
        {
            if (!base.SaveGisFile(gisFileInfo, flag))
            {
                return false;
            }
            int startIdx, endIdx;
            if (!GetDataIdxInTraceBody(out startIdx, out endIdx))
            {
                // A trace with no layers in its body still counts as saved.
                return true;
            }
            for (int i = startIdx; i <= endIdx; i++)
            {
                RegInfo regInfo = null;
                // Each layer starts from the default region style, takes pattern and fill colour
                // from the body style if there is one, then its own colour if above 0; body colour
                // 5 with layer colour 0 gives 5, with layer colour 12 gives 12.
                MapCommonAPI.GetDefRegInf(ref regInfo);
                if (layRegInf != null)
                {
                    regInfo.PatID = layRegInf.PatID;
                    regInfo.FillClr = layRegInf.FillClr;
                }
                if (layDataList[i].tLayExtData.fillClr > 0)
                {
                    regInfo.FillClr = layDataList[i].tLayExtData.fillClr;
                }
                GisFileOper.AppendReg(gisFileInfo, GetLayerRegion(i), regInfo);
                GisFileOper.AppendLine(gisFileInfo, GetLayerBtmLine(i), layLinInf);
                GisFileOper.AppendText(gisFileInfo, GetLayerTextDot(i), GetLayerText(i), layFont);
            }
            return true;
        }

        /// <summary>
        /// 层在道身内的顶、底Y坐标
        /// </summary>
        private void GetLayerY(int idxLay, out double topY, out double btmY)
        {
            // Depths are clipped to the trace's start and end depth: a layer from 10 to 30 in a
            // trace from 20 to 100 is drawn from 20 to 30.
            topY = DepthToY(Math.Max(layDataList[idxLay].tLayBaseData.topDepth, startDepth));
            btmY = DepthToY(Math.Min(layDataList[idxLay].tLayBaseData.btmDepth, endDepth));
        }

        private Dots GetLayerRegion(int idxLay)
        {
            double topY, btmY;
            GetLayerY(idxLay, out topY, out btmY);
            // Five points close the ring back at the top-left corner; the rectangle spans the full
            // body width.
            Dots dots = new Dots();
            dots.Append(TraceBodyRect.XMin, topY);
            dots.Append(TraceBodyRect.XMax, topY);
            dots.Append(TraceBodyRect.XMax, btmY);
            dots.Append(TraceBodyRect.XMin, btmY);
            dots.Append(TraceBodyRect.XMin, topY);
            return dots;
        }

        private Dots GetLayerBtmLine(int idxLay)
        {
            double topY, btmY;
            GetLayerY(idxLay, out topY, out btmY);
            Dots dots = new Dots();
            dots.Append(TraceBodyRect.XMin, btmY);
            dots.Append(TraceBodyRect.XMax, btmY);
            return dots;
        }

        /// <summary>
        /// 层名的位置：层的左侧中部
        /// </summary>
        private Dot GetLayerTextDot(int idxLay)
        {
            double topY, btmY;
            GetLayerY(idxLay, out topY, out btmY);
            double height = layFont == null ? 0 : layFont.Height;
            // Y is the layer middle less half the font height: top 100, bottom 80, height 4 gives
            // (100+80-4)/2 = 88, and with no font it is the exact middle; X sits 0.5 inside the
            // left edge.
            return new Dot(TraceBodyRect.XMin + 0.5, (topY + btmY - height) / 2);
        }

        private string GetLayerText(int idxLay)
        {
            TMdlLayImportData data = layDataList[idxLay].tLayExtData;
            // A null or empty layer name falls back to the layer code.
            return string.IsNullOrEmpty(data.layName) ? data.layCode : data.layName;
        }
    }
}
