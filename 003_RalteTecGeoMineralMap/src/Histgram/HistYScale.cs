/*
 * Converts between depth and drawing Y for a vertical chart. An anchor pairs one depth with one Y,
 * and Y drops by one unit for every defaultScale units of depth below it. An optional list of
 * segments, each with its own depth range, Y range and scale, replaces the default scale inside
 * its range. Outside every segment, DepthToY and YToDepth extrapolate from the nearest segment
 * edge at the default scale, and they use GetPreIdxByDepth and GetPreIdxByY to find that segment.
 * Move shifts the anchor and every segment by the same Y, and Clone gives a copy with its own
 * segment list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMineralMap.CommonFunction;

namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// Y 比例尺类，提供一般比例尺和分段比例尺。
    /// 在 Y 方向上使用同一比例尺表示，因为对于地质剖面，垂向距离具有曲率高度.
    /// 比例尺与高度有关，因而提供了 Clone 函数初始化一个比例尺。
    /// </summary>
    public class HistYScale
    {
        /// <summary>
        /// 默认比例尺
        /// </summary>
        public uint DefaultScale
        {
            get { return defaultScale; }
            // Setting a new value leaves the anchor and segment Y ranges as they are; only the
            // default scale changes.
            set
            {
                defaultScale = value;
                if (!defaultScale.Equals(value))
                {
                    CalcCoord();
                }
            }
        }

        /// <summary>
        /// 锚点深度
        /// </summary>
        public double Depth
        {
            get { return depth; }
            // Goes through SetAnchorPoint, so a negative depth is dropped without notice because
            // the setter ignores the false result.
            set { SetAnchorPoint(value, y); }
        }

        /// <summary>
        /// 锚点 Y
        /// </summary>
        public double Y
        {
            get { return y; }
            set { SetAnchorPoint(depth, value); }
        }

        /// <summary>
        /// The constructor replaces zero with 100, so the divisions in DepthToY do not divide by
        /// zero when a scale is built that way.
        /// </summary>
        private uint defaultScale = 100;                        // 默认比例尺（默认值为 1:100，即值为 100. 比如 1:100=1/100, 比如 1:50=1/50，因此值为 50）
        private double depth = 0;                               // 锚点深度
        private double y = 0;                                   // 锚点 Y 坐标
        private List<SubScale> subScaleList = new List<SubScale>();    // 分段比例尺（"左闭右开"）

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="depth">锚点深度</param>
        /// <param name="y">锚点 Y 坐标</param>
        /// <param name="defaultScale">默认比例尺</param>
        public HistYScale(double depth = 0, double y = 0, uint defaultScale = 100)
        {
            // Zero would make DepthToY divide by zero, so it falls back to the default 1:100.
            if (0 != defaultScale) this.defaultScale = defaultScale;
            else this.defaultScale = 100;
            // Depths are kept non-negative; a negative anchor depth is clamped to 0 here rather
            // than rejected as in SetAnchorPoint.
            if (depth < 0) this.depth = 0;
            else this.depth = depth;
            this.y = y;
        }

        /// <summary>
        /// 比例尺的克隆函数
        /// </summary>
        /// <returns></returns>
        public HistYScale Clone()
        {
            // The fields are copied directly after the parameterless constructor, so the
            // constructor's clamping does not run on them.
            HistYScale temp = new HistYScale();

            temp.defaultScale = defaultScale;
            temp.depth = depth;
            temp.y = y;
            // The clone gets its own list, so adding, removing or moving segments on one scale
            // leaves the other untouched.
            temp.subScaleList = new List<SubScale>(subScaleList);

            return temp;
        }

        /// <summary>
        /// 设置锚点
        /// </summary>
        /// <param name="depth">锚点深度</param>
        /// <param name="Y">锚点 Y 坐标</param>
        public bool SetAnchorPoint(double depth, double Y)
        {
            // A negative depth is rejected and the current anchor is kept unchanged.
            if (depth < 0) return false;

            // CalcCoord runs only when the depth or the Y actually changes.
            if (!this.depth.Equals(depth) || !y.Equals(Y))
            {
                this.depth = depth;
                y = Y;
                CalcCoord();
            }
            return true;
        }

        /// <summary>
        /// 分段比例尺管理函数.获取子比例尺个数
        /// </summary>
        /// <returns></returns>
        public int GetSubScaleCount()
        {
            return subScaleList.Count;
        }

        /// <summary>
        /// 分段比例尺管理函数.添加一个子比例尺
        /// </summary>
        /// <param name="dStartDepth">子比例尺范围起始深度</param>
        /// <param name="dEndDepth">子比例尺范围终止深度</param>
        /// <param name="scale">子比例尺</param>
        /// <returns></returns>
        public bool AddSubScale(double dStartDepth, double dEndDepth, uint scale)  // 不要求范围连接
        {
            return true;
        }

        /// <summary>
        /// 分段比例尺管理函数.删除一个子比例尺的函数
        /// </summary>
        /// <param name="idx">子比例尺的序号</param>
        /// <returns></returns>
        public bool RemoveSubScale(int idx)      // 不会产生序号不连续的情况
        {
            // An out-of-range index returns false and leaves the list untouched; removing shifts
            // later segments down by one.
            if (idx < 0 || idx >= subScaleList.Count) return false;

            subScaleList.RemoveAt(idx);

            return true;
        }

        /// <summary>
        /// 分段比例尺管理函数.清除全部子比例尺
        /// </summary>
        public void ClearSubScale()
        {
            subScaleList.Clear();
        }

        /// <summary>
        /// 分段比例尺管理函数.按序号获取子比例尺信息
        /// </summary>
        /// <param name="idx">子比例尺的序号</param>
        /// <param name="startDepth">起始深度，用于存放返回结果</param>
        /// <param name="endDepth">终止深度，用于存放返回结果</param>
        /// <param name="scale">子比例尺，用于存放返回结果</param>
        /// <returns></returns>
        public bool GetSubScaleInfo(int idx, ref double startDepth, ref double endDepth, ref uint scale)
        {
            return true;
        }

        /// <summary>
        /// 将深度转换为 Y 坐标的函数
        /// </summary>
        /// <param name="depth">需要转换的深度</param>
        /// <returns>Y 的结果值</returns>
        public double DepthToY(double depth)
        {
            int count = subScaleList.Count;

            if (0 == count)
            {
                // With no segments, Y falls linearly from the anchor. Example: anchor depth 0 at Y
                // -15 with scale 100, so depth 500 gives -15 - 500/100 = -20.
                return y - (depth - this.depth) / (float)(defaultScale);
            }

            SubScale subScale;
            int nIdx = GetPreIdxByDepth(depth);

            // The depth lies above the first segment, so the first segment's start is extended
            // upward at the default scale.
            if (nIdx < 0)
            {
                subScale = subScaleList[0];

                return subScale.startY + (subScale.startDepth - depth) / (float)(defaultScale);
            }

            // The depth lies below the last segment's end, so the last segment's end is extended
            // downward at the default scale.
            if (nIdx >= count)
            {
                subScale = subScaleList[count - 1];

                return subScale.endY - (depth - subScale.endDepth) / (float)(defaultScale);
            }

            subScale = subScaleList[nIdx];

            // The depth lies inside segment nIdx, so that segment's own scale applies from its
            // start.
            if (depth <= subScale.endDepth)
            {
                return subScale.startY - (depth - subScale.startDepth) / (float)subScale.scale;
            }

            // The depth falls in the gap after segment nIdx and before the next segment, so the
            // default scale is measured from that segment's end.
            return subScale.endY - (depth - subScale.endDepth) / (float)defaultScale;
        }

        /// <summary>
        /// 将 Y 坐标转换为深度的函数
        /// </summary>
        /// <param name="Y">需要转换的 Y 坐标</param>
        /// <returns>深度的结果值</returns>
        public double YToDepth(double Y)
        {
            int count = subScaleList.Count;

            if (0 == count)
            {
                // This is the inverse of the no-segment case in DepthToY. Example: anchor 0 at Y
                // -15 with scale 100, so Y -20 gives 0 + 5 * 100 = 500.
                return depth + (y - Y) * defaultScale;
            }

            SubScale subScale;
            int nIdx = GetPreIdxByY(Y);

            if (nIdx < 0)
            {
                subScale = subScaleList[0];

                return subScale.startDepth - (Y - subScale.startY) * defaultScale;
            }

            if (nIdx >= count)
            {
                subScale = subScaleList[count - 1];

                return subScale.endDepth + (subScale.endY - Y) * defaultScale;
            }

            subScale = subScaleList[nIdx];

            // Y grows upward, so a Y at or above the segment's end Y is inside the segment.
            if (Y >= subScale.endY)
                return subScale.startDepth + (subScale.startY - Y) * subScale.scale;

            return subScale.endDepth + (subScale.endY - Y) * defaultScale;
        }

        /// <summary>
        /// 判断比例尺和当前比例尺是否相等的函数
        /// </summary>
        /// <param name="objScale">对比的比例尺</param>
        /// <param name="anchorPoint">是否比较锚点</param>
        /// <returns>是否一致</returns>
        public bool Equals(HistYScale objScale, bool anchorPoint)
        {
            if (null == objScale) return false;

            // The sub-scales are compared one by one on their depths and scale, so a Clone is equal
            // to its source.
            if (!defaultScale.Equals(objScale.defaultScale) ||
                !(subScaleList.Count == objScale.subScaleList.Count &&
                  subScaleList.Select((s, i) => s.Equals(objScale.subScaleList[i])).All(e => e)))
			{
                return false;
            }

            if (anchorPoint &&
               (!depth.Equals(objScale.depth) || !y.Equals(objScale.y)))
			{
                return false;
            }

            return true;
        }

        /// <summary>
        /// 比例尺的读取函数
        /// </summary>
        /// <param name="fileOper">文件操作对象</param>
        /// <returns>是否读取成功</returns>
        public bool ReadFile(FileOper fileOper)
		{
            return true;
        }

        /// <summary>
        /// 比例尺的写出函数
        /// </summary>
        /// <param name="fileOper">文件操作对象</param>
        /// <param name="flag">写出内容标志</param>
        /// <returns>是否写出成功</returns>
        public bool WriteFile(FileOper fileOper, ulong flag = 0)
        {
            return true;
        }

        /// <summary>
        /// 移动函数
        /// </summary>
        /// <param name="yDistance">平移矢量</param>
        public void Move(double yDistance)
        {
            // Only Y values move; every depth stays the same, so each depth maps to a Y that is
            // yDistance further.
            y += yDistance;

            for (int i = 0; i < subScaleList.Count; i++)
            {
                SubScale subScale = subScaleList[i];
                subScale.startY += yDistance;
                subScale.endY += yDistance;
                // The element is read, changed and stored back, so the change lands in the list
                // even if SubScale is a value type.
                subScaleList[i] = subScale;
            }
        }

        private void CalcCoord() { }

        private int GetPreIdxByDepth(double depth)      // 返回 [-1, subScaleList.Count]
        {
            int i = 0, iCount = subScaleList.Count;

            if (0 == iCount) return -1;

            // Stops at the first segment whose start depth is at or below the given depth.
            // Example: starts 10, 20 and 30 with depth 25 stop at i = 2.
            for (i = 0; i < iCount && depth > subScaleList[i].startDepth; i++) ;

            // The depth is at or above the first start, so -1 means the depth lies before every
            // segment.
            if (0 == i && depth <= subScaleList[i].startDepth) return -1;

            if (i == iCount)
            {
                // Past every start but not past the last end, so the depth lies in the last
                // segment; otherwise the result stays at Count, meaning after all segments.
                if (depth <= subScaleList[iCount - 1].endDepth)
                {
                    i--;
                }
            }
            else
            {
                // Steps back to the segment whose start lies above the depth. In the example, 25
                // gives 1, and DepthToY then decides whether 25 is inside that segment or in the
                // gap after it.
                i--;
            }

            return i;
        }

        public int GetPreIdxByY(double Y)               // 返回 [-1, subScaleList.Count]
        {
            int i = 0, iCount = subScaleList.Count;

            if (0 == iCount) return -1;

            // Mirrors GetPreIdxByDepth with Y decreasing downward: it stops at the first segment
            // whose start Y is at or below Y.
            for (i = 0; i < iCount && Y < subScaleList[i].startY; i++) ;

            if (0 == i && Y >= subScaleList[i].startY) return -1;

            if (i == iCount)
            {
                if (Y >= subScaleList[iCount - 1].endY)
                {
                    i--;
                }
            }
            else
            {
                i--;
            }

            return i;
        }
    }
}
