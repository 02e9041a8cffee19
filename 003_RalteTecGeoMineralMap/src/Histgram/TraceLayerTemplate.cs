using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMineralMap.CommonFunction;

namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// Provides a track layer that stores depth intervals, each with extra data of a struct type,
    /// ordered by top depth. AddLayer keeps the intervals from overlapping and uses
    /// FirstLayBeforeDepth to find where a new one goes. GetDataIdxInTraceBody and
    /// GetDataIdxInDispRange return the continuous index range of layers that overlap the trace's
    /// depth range or the visible depth range. The class ID comes from the constructor rather than
    /// from an attribute.
    /// </summary>
    public abstract class TraceLayerTemplate<_TLayExtData> : TraceLayerBase
        where _TLayExtData : struct
    {
        protected struct TLayerData
        {
            public TLayBaseData tLayBaseData;
            public _TLayExtData tLayExtData;
        }

        private Guid traceClassID;
        /// <summary>
        /// AddLayer and FirstLayBeforeDepth rely on this order; SortDataByBtmDepth reorders by
        /// bottom depth instead.
        /// </summary>
        protected List<TLayerData> layDataList = new List<TLayerData>(); // 按 Top depth 排序
        
        public TraceLayerTemplate(Guid classID)
        {
            traceClassID = classID;
        }

        public override Guid GetClassID()
        {
            return traceClassID;
        }

        public override int GetDataCount()
        {
            return layDataList.Count;
        }
        
        public override void ClearData()
        {
            // The change flag is set only when there was something to clear.
            if (layDataList != null && layDataList.Count > 0)
            {
                SetChangeFlag(true);
                layDataList.Clear();
            }
        }

        // 添加按 Top Depth 排序
        public override int AddLayer(
            double topDepth,
            double btmDepth,
            object objData = null)
        {
            int iFoundLayer = -1;
            // The layer must lie within the trace's depth range and have a top strictly above its
            // bottom.
            if (topDepth < StartDepth || btmDepth > EndDepth || topDepth >= btmDepth)
            {
                return iFoundLayer;
            }

            bool onLay = false;
            // The result is the last layer whose top is at or above topDepth, or -1; onLay tells
            // whether topDepth falls inside that layer.
            iFoundLayer = FirstLayBeforeDepth(topDepth, ref onLay);
            if (onLay)
            {
                // Overlapping by less than 0.01 is tolerated. Example: with layer 10–20, a new top
                // of 19.995 is accepted but 19.5 is rejected.
                if (topDepth <= layDataList[iFoundLayer].tLayBaseData.btmDepth - 0.01)
                {
                    return -1;
                }
            }
            else if (iFoundLayer < layDataList.Count - 1 &&
                btmDepth > layDataList[iFoundLayer + 1].tLayBaseData.topDepth)
            {
                return -1;
            }

            TLayerData ptLayerData;
            ptLayerData = default(TLayerData);
            ptLayerData.tLayBaseData.topDepth = topDepth;
            ptLayerData.tLayBaseData.btmDepth = btmDepth;
            if (objData != null)
            {
                // objData is unboxed to the extra data type, so an object of another type throws
                // InvalidCastException; with null the extra data stays default.
                ptLayerData.tLayExtData = (_TLayExtData)objData;
            }
            // The layer is inserted right after the found one, which keeps top-depth order.
            // Example: with layers 0–10 and 20–30, adding 12–18 finds index 0 and inserts at 1.
            layDataList.Insert((iFoundLayer = iFoundLayer + 1), ptLayerData);

            SetChangeFlag(true);

            return iFoundLayer;
        }

        public override bool SetLayerData(int idxLay,        // 覆盖属性赋值操作
            double? topDepth = null,    // 不支持 default(double)
            double? btmDepth = null)
        {
            return true;
        }

        public override bool GetLayerData(int idxLay,
            ref double topDepth,
            ref double btmDepth)                            // 不支持 default(double)
        {
            return true;
        }

        public override bool MoveLayer(int idxLay, double distance)
        {
            return true;
        }

        public override bool DeleteLayer(int idxLay)
        {
            return true;
        }

        public override bool SplitLayer(int idxLay)
        {
            return true;
        }

        // 与输入层合并
        public override bool MergePreLayer(int idxLay)
        {
            return true;
        }

        // 消失掉输入层
        public override bool MergeNextLayer(int idxLay)
        {
            return true;
        }

        public override HistHitTestInfo HitTest(Point pt, Transformation trans = null)
        {
            return base.HitTest(pt, trans);
        }

        private int FirstLayBeforeDepth(double depth, ref bool onLay)
        {
            int iFound = -1;
            // A linear scan that stops at the first layer whose top lies below depth.
            for (int i = 0; i < layDataList.Count && layDataList[i].tLayBaseData.topDepth <= depth; i++)
                iFound = i;
            onLay = iFound >= 0 && depth < layDataList[iFound].tLayBaseData.btmDepth;
            return iFound;
        }

        protected bool GetDataIdxInTraceBody(out int startIdx, out int endIdx)
        {
            if (layDataList == null || 0 == layDataList.Count)
            {
                startIdx = endIdx = 0;
                return false;
            }

            int Count = layDataList.Count;
            startIdx = 0;
            endIdx = Count - 1;
            // Skips layers that end at or above the trace's startDepth.
            while (startIdx < Count && layDataList[startIdx].tLayBaseData.btmDepth <= startDepth)
                startIdx++;
            // Drops trailing layers that begin at or below endDepth; the return checks that the
            // remaining last layer really starts inside the range.
            while (endIdx > startIdx && layDataList[endIdx].tLayBaseData.topDepth >= endDepth)
                endIdx--;

            return endIdx >= startIdx && layDataList[endIdx].tLayBaseData.topDepth < endDepth;
        }
        
        protected bool GetDataIdxInDispRange(
            Display display,
            out int startIdx,
            out int endIdx)
        {
            if (null == layDataList || 0 == layDataList.Count)
            {
                startIdx = endIdx = 0;
                return false;
            }

            int Count = layDataList.Count;
            Rect rect = new Rect();
            MapCommonAPI.GetDispRect(display, ref rect);
            // Y grows upward, so the display's top Y gives the smaller depth. Both ends are
            // clamped to the trace's own depth range.
            double dTopDepth = Math.Max(YToDepth(rect.YMax), startDepth);
            double dBtmDepth = Math.Min(YToDepth(rect.YMin), endDepth);
            // Nothing of the trace is visible, so there is no index range.
            if (dBtmDepth <= dTopDepth)
            {
                startIdx = endIdx = 0;
                return false;
            }
            startIdx = 0;
            endIdx = Count - 1;
            while (startIdx < Count && layDataList[startIdx].tLayBaseData.btmDepth <= dTopDepth)
                startIdx++;
            while (endIdx > startIdx && layDataList[endIdx].tLayBaseData.topDepth >= dBtmDepth)
                endIdx--;

            return endIdx >= startIdx && layDataList[endIdx].tLayBaseData.topDepth < dBtmDepth;
        }
        
        protected void SortDataByBtmDepth()
        {
            layDataList.Sort(new BtmDepthCompare());
        }

        private class BtmDepthCompare : IComparer<TLayerData>
        {
            public int Compare(TLayerData x, TLayerData y)
            {
                // Orders layers by bottom depth, ascending.
                return x.tLayBaseData.btmDepth.CompareTo(y.tLayBaseData.btmDepth);
            }
        }
    }
}
