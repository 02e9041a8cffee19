/*
 * Keeps an ordered left-to-right row of child cells, which may be traces or nested unions, and
 * treats the row as one cell. Moving, drawing, GIS saving, change tracking, head height and
 * altitude are passed down to the children, often recursively through nested unions. Adding,
 * removing or resizing a child shifts every later sibling sideways through AdjustChildPos, so the
 * children stay side by side. GetRect, Draw and GetChildIdxOnDot rely on that order, because they
 * read only the first and last children or search the list by X.
 */
using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoObjects.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// 道联合体
    /// </summary>
    public abstract class TraceAbutUnion : CellGridBase
    {
        /// <summary>
        /// The children are held in ascending X order. AddToUnion and the index-based RemoveChild
        /// keep that order and the spacing between children.
        /// </summary>
        private List<CellGridBase> traceList = new List<CellGridBase>();

        /// <summary>
        /// Returns the internal list itself. Edits made through it skip the sideways shifting and
        /// the Parent and Change bookkeeping that AddToUnion and RemoveChild perform.
        /// </summary>
        public List<CellGridBase> TraceList
        {
            get { return traceList; }
        }

        protected TraceAbutUnion()
        {
        }

        // 获取外包矩形，如果没有任何子道，返回false
        public override bool GetRect(ref Rect rc, bool withBord = false)
        {
            // The X range runs from the first child's rectangle to the last child's XMax, and the
            // Y range comes from the first child only. An empty union, or a first or last child
            // that has no rectangle, resets rc through InitRectRange and returns false.
            int cnt = this.traceList.Count;
            if (this.traceList != null && cnt >= 1)
            {
                Rect rcSon = new Rect();
                if (this.traceList[0].GetRect(ref rcSon, withBord))
                {
                    rc = rcSon;
                    if (this.traceList[cnt - 1].GetRect(ref rcSon, withBord))
                    {
                        rc.XMax = rcSon.XMax;
                        return true;
                    }
                }
            }
            MapCommonAPI.InitRectRange(ref rc);
            return false;
        }

        // 移动道联合体
        public override bool Move(Dot distance)
        {
            if (null == distance)
                return false;
            // Stops at the first child that fails to move. Children already moved keep their new
            // position, and Change is left as it was.
            foreach (CellGridBase childCell in this.traceList)
            {
                if (!childCell.Move(distance))
                {
                    return false;
                }
            }
            this.Change = true;
            return true;
        }

        public override void Draw(GeoMap.Display disp)
        {
            int cnt = traceList.Count;
            if (cnt < 1) return;
          
            Rect dispRect = new Rect();
            Rect toRect = new Rect();
            MapCommonAPI.GetDispRect(disp, ref dispRect);
            // Skips children wholly left of the display from the front and wholly right of it from
            // the back. For example, with five children and only children 1 to 3 visible, idxFirst
            // ends at 1 and idxLast at 3. If nothing is visible, idxFirst passes idxLast and
            // nothing is drawn.
            int idxFirst = 0, idxLast = cnt - 1;
            foreach (CellGridBase cell in this.traceList)
            {
                if (cell.GetRect(ref toRect)&&toRect.XMax >= dispRect.XMin)
                {
                    break;
                }
                idxFirst++;
            }
            for (; idxFirst <= idxLast; idxLast--)
            {
                if (traceList[idxLast].GetRect(ref toRect) && toRect.XMin <= dispRect.XMax)
                {
                    break;
                }
            }
            for (; idxFirst <= idxLast; idxFirst++)
            {
                traceList[idxFirst].Draw(disp);
            }
        }


        // 文件读取
        public override bool ReadFile(FileOper fileOper, ulong flag = 0)
        {
            return true;
        }

        // 文件保存
        public override bool WriteFile(FileOper fileOper, ulong flag = 0)
        {
            return true;
        }

        public override bool SaveGisFile(GisFileInfo gisFileInfo, ulong flag = 0)
        {
            // Saves the children in list order and stops at the first failure.
            foreach (CellGridBase cell in this.traceList)
            {
                if (!cell.SaveGisFile(gisFileInfo, flag))
                    return false;
            }
            return true;
        }

        // 道联合体测试
        public override HistHitTestInfo HitTest(System.Drawing.Point pt, GeoMap.Transformation trans = null)
        {
            return new HistHitTestInfo();
        }

        // 道联合体判断是否修改
        public override bool IsChange()
        {
            // Looks one level down only. It reads each child's own Change flag, not its IsChange,
            // so a change deeper inside a nested union is not seen here.
            if (this.Change) return true;
            foreach (CellGridBase cell in this.traceList)
            {
                if (cell.Change)
                    return true;
            }
            return false;
        }

        // 修改道联合体对象修改标志
        public override void SetChangeFlag(bool change)
        {
            // Clearing the flag also clears every direct child's flag. Setting it marks only the
            // union itself.
            this.Change = change;
            if (!change)
            {
                foreach (CellGridBase cell in this.traceList)
                {
                    cell.Change = change;
                }
            }
        }

        // 递归方式设置页面参数
        public virtual bool SetPageParam(double startDepth, double endDepth, HistYScale scale = null)
        {
            // The result is the last child's result, and an empty union gives false. A child that
            // is neither a trace nor a union ends the loop at once with false, so any children
            // after it keep their old page settings.
            bool bRes = false;
            foreach (CellGridBase cell in this.traceList)
            {
                if (cell is TraceBase)
                {
                    bRes = (cell as TraceBase).SetPageParam(startDepth, endDepth, scale);
                }
                else if (cell is TraceAbutUnion)
                {
                    bRes = (cell as TraceAbutUnion).SetPageParam(startDepth, endDepth, scale);
                }
                else
                    return false;
            }
            return bRes;
        }

        // 添加子道
        public virtual bool AddToUnion(CellGridBase cell, int pos = int.MaxValue)
        {
            // pos defaults to int.MaxValue, which appends. Only traces and unions are accepted.
            if (null == cell) return false;
            if (!(cell is TraceBase) && !(cell is TraceAbutUnion))
                return false;

            cell.Parent = this;
            cell.Change = true;
            // The first child is added where it is, without being moved or given a head height.
            if (this.traceList.Count < 1)  // 第一个子元素
            {
                this.traceList.Add(cell);
                return true;
            }

            // 找到要添加子道的前面一个道或联合体的x坐标，用于另外子道或联合体的移动位置
            double width = 0;
            // The new child takes the head height of the current first child, so every child in
            // the row has the same head height. Its width then decides how far later siblings
            // shift, or how far left a child inserted at the front is placed.
            if (cell is TraceBase)
            {
                (cell as TraceBase).SetTraceHeadHeight(this.GetChildHeadHeight());
                width = (cell as TraceBase).GetWidth();
            }
            else if (cell is TraceAbutUnion)
            {
                (cell as TraceAbutUnion).SetUnionHeight(this.GetChildHeadHeight());
                width = (cell as TraceAbutUnion).GetWidth();
            }
            
            Dot dot = new Dot();
            Rect rectFore = new Rect();
            // Any negative pos inserts at the front, and the new child's right edge lines up with
            // the old first child's XMin.
            if (pos < 0) // 插入第一个位置
            {
                this.traceList[0].GetRect(ref rectFore, false);
                dot.X = rectFore.XMin - width;
                dot.Y = rectFore.YMax;
                this.traceList.Insert(0, cell);
            }
            else if (pos >= this.traceList.Count)
            {
                // The new child starts at the old last child's right edge, XMax.
                this.traceList[this.traceList.Count - 1].GetRect(ref rectFore, false);
                dot.X = rectFore.XMax;
                dot.Y = rectFore.YMax;
                this.traceList.Add(cell);
            }
            else
            {
                // The occupant's rectangle is read before the shift, so XMin is its old left edge.
                // For example, with children at X 0 to 10 and 10 to 25, inserting a child of width
                // 5 at pos 1 moves the old second child to 15 to 30 and places the new child at X
                // 10.
                this.traceList[pos].GetRect(ref rectFore, false);
                this.traceList.Insert(pos, cell);
                dot.X = width;
                dot.Y = 0;
                this.AdjustChildPos(pos + 1, dot);
                dot.X = rectFore.XMin;
                dot.Y = rectFore.YMax;
            }
            cell.MoveTo(dot);
            this.Change = true;
            return true;
        }

        // 合并到联合体(只有同一轴或不同线道才能作合并联合体, 用户坐标只存在于子道)
        public virtual bool MergeToUnion(CellGridBase cell)
        {
            return true;
        }

        // 删除子道或联合体, 如果删除成功，返回被删除的子道或联合体
        public virtual CellGridBase RemoveChild(bool lastChild)
        {
            int cnt = this.traceList.Count;
            if (cnt < 1)
                return null;
            // Removing from either end moves no sibling, so no gap opens inside the row.
            CellGridBase cell = null;
            if (lastChild)
            {
                cell = this.traceList[cnt - 1];
                this.traceList.RemoveAt(cnt - 1);
            }
            else
            {
                cell = this.traceList[0];
                this.traceList.RemoveAt(0);
            }
            cell.Parent = null;
            this.Change = true;
            return cell;
        }

        // 删除子道或联合体, 如果删除成功，返回被删除的子道或联合体
        public virtual CellGridBase RemoveChild(int index)
        {
            if (index < 0 || index >= this.traceList.Count)
                return null;
            CellGridBase cell = this.traceList[index];
            if (cell != null)
            {
                // Later siblings are shifted left by the removed width while the cell is still in
                // the list. For example, with widths 10, 15 and 20 at X 0, 10 and 25, removing
                // index 1 moves the third child to X 10.
                Dot dot = new Dot(-cell.GetWidth(), 0);
                this.AdjustChildPos(index + 1, dot);
                this.traceList.RemoveAt(index);
                cell.Parent = null;
                this.Change = true;
                return cell;
            }
            return null;
        }

        // 把其他联合体中的子道删除，放到另一个联合体中（带位置的）
        public virtual bool ChangeChildUnion(TraceAbutUnion newUnion, CellGridBase child, int pos = int.MaxValue)
        {
            return true;
        }

        // 子联合体(子道)交换位置
        public virtual bool ExChangePos(CellGridBase childFir, CellGridBase childSec)
        {
            return true;
        }

        // 取消子联合体
        public virtual bool CancelChildUnion(int index)
        {
            return true;
        }

        // 取消子联合体
        public virtual bool CancelChildUnion(TraceAbutUnion union)
        {
            // A union that is not a child gives index -1 to the index overload.
            return CancelChildUnion(this.GetChildIdxByPtr(union));
        }

        // 设置联合体高度(除去底边距离)
        public virtual bool SetUnionHeight(double height)
        {
            // A union's height is its children's head height, so setting it recurses through
            // nested unions.
            return this.SetChildHeadHeight(height);
        }

        // 获取联合体的高度
        public virtual double GetUnionHeight()
        {
            return this.GetChildHeadHeight();
        }

        // 设置子道头高度 相同于联合体的高度
        public virtual bool SetChildHeadHeight(double height)
        {
            bool ret = false;
            // An empty union or a negative height changes nothing and returns false. Otherwise the
            // result is that of the last child handled, and a child of any other type leaves the
            // result unchanged.
            if (this.traceList.Count < 1 || height < 0)
                return ret;

            foreach (CellGridBase cell in this.traceList)
            {
                if(cell is TraceBase)
                {
                    ret = (cell as TraceBase).SetTraceHeadHeight(height);
                }
                else if(cell is TraceAbutUnion)
                {
                    ret = (cell as TraceAbutUnion).SetUnionHeight(height);
                }
            }
            return ret;
        }

        // 获取第一个子道或联合体的头高度
        public virtual double GetChildHeadHeight()
        {
            // Reads only the first child and recurses through GetUnionHeight when that child is a
            // union. An empty union or a first child of another type gives 0.
            if (this.traceList.Count < 1)
                return 0;
            CellGridBase first = this.traceList[0];
            if(first != null)
            {
                if(first is TraceBase)
                {
                    return (first as TraceBase).GetTraceHeadHeight();
                }
                else if(first is TraceAbutUnion)
                {
                    return (first as TraceAbutUnion).GetUnionHeight();
                }
            }
            return 0;
        }

        // 子道或联合体宽度改变事件,changeWidth表示对宽度的改变值 
        protected virtual void OnChildWidthChange(int childIdx, double changeWidth)
        {
            // 其后的子道或联合体随宽度的改变而移动
            this.AdjustChildPos(childIdx + 1, new Dot(changeWidth, 0));
        }

        // 子道或联合体头度改变事件
        protected virtual void OnChildHeadHeightChange(int childIdx, double changeHeight)
        {
        }

        // 清除道联合体数据
        public override void ClearData()
        {
        }

        // 判断cell是否为子联合体
        public virtual bool IsChild(CellGridBase cell)
        {
            // Walks up the Parent chain starting at cell itself. It is true when cell is this
            // union or is nested at any depth below it.
            for (; cell != null; cell = cell.Parent)
            {
                if (this == cell)
                {
                    return true;
                }
            }
            return false;
        }

        public virtual void SetAltitude(double altitude)
        {
            // Passes the same altitude to every trace, recursing into nested unions. Null children
            // are skipped.
            foreach (CellGridBase cell in this.traceList)
            {
                if (cell != null)
                {
                    if (cell is TraceBase)
                    {
                        (cell as TraceBase).Altitude = altitude;
                    }
                    else if (cell is TraceAbutUnion)
                    {
                        (cell as TraceAbutUnion).SetAltitude(altitude);
                    }
                }
            }
        }

        // 获取首个道或联合体的高程
        public virtual double GetAltitude()
        {
            // Like the head height, the altitude is taken from the first child, recursing through
            // nested unions. An empty union gives 0.
            if (this.traceList.Count < 1)
                return 0;
            CellGridBase cell = this.traceList[0];
            if (cell != null)
            {
                if (cell is TraceBase)
                {
                    return (cell as TraceBase).Altitude;
                }
                else if (cell is TraceAbutUnion)
                {
                    return (cell as TraceAbutUnion).GetAltitude();
                }
            }
            return 0;
        }

        public override bool OnNotifyMessage(CellGridBase src, HistMsgType msgType, object wParam, object lParam)
        {
            return true;
        }

        // ==============================================================================
        // 道或联合体访问方法
        // ==============================================================================
        // 获取道联合体子道或联合体数目
        public int GetChildCount()
        {
            return this.traceList.Count;
        }

        // 取得整个联合体的矩形区 (不分页，左右子道外矩形集合)
        public bool GetUnionRect(ref Rect rcUnion)
        {
            // A null reference is replaced with a new Rect before it is filled.
            if(null == rcUnion)
                rcUnion = new Rect();
            if (!GetChildHeadRect(ref rcUnion))
            {
                return false;
            }
            // The height comes from the children's head height, not from the head rectangle's own
            // Y range.
            rcUnion.YMax = rcUnion.YMin + this.GetUnionHeight();
            return true;
        }

        // 获取子道或联合体的头矩形区
        public bool GetChildHeadRect(ref Rect rcChildHead)
        {
            if(null == rcChildHead)
                rcChildHead = new Rect();
            // Reports success after making sure the reference is not null, without changing the
            // rectangle's bounds.
            return true;
        }

        // 设置某子道宽度
        public bool SetChildWidth(int index, double width)
        {
            if (index < 0 || index >= this.traceList.Count)
                return false;
            CellGridBase cell = this.traceList[index];
            if (cell != null)
            {
                // The difference is taken before SetWidth, while GetWidth still returns the old
                // width. For example, widening from 10 to 14 shifts every later sibling right by
                // 4. If SetWidth fails, nothing is shifted.
                double diff = width - cell.GetWidth();
                if (!cell.SetWidth(width))
                {
                    return false;
                }
                OnChildWidthChange(index, diff);
                return true;
            }
            return false;
        }

        // 设置某子道宽度
        public bool SetChildWidth(CellGridBase child, double width)
        {
            // A child that is not in the union gives index -1, which returns false.
            return SetChildWidth(this.GetChildIdxByPtr(child), width);
        }

        // 获取某子道或联合体宽度
        public double GetChildWidth(int index)
        {
            // An index out of range gives width 0 instead of an exception.
            if (index < 0 || index >= this.traceList.Count)
                return 0;
            return this.traceList[index].GetWidth();
        }

        // 根据横坐标获取子道在traceList_中的位置
        public int GetChildIdxOnDot(Dot dot)
        {
            if (null == dot) return -1;
            int idxFind = -1;
            Rect tmpRect = new Rect();
            // A point outside the union, an empty union, or a probed child without a rectangle
            // yields -1.
            if (!GetRect(ref tmpRect, false) || !MapCommonAPI.IsDotOnRect(dot, tmpRect))// 传入的点不在道联合体内
            { 
                return idxFind;
            }
            // A binary search over children that lie in X order. dot.X equal to a child's XMin
            // sends the search left, so a point on a shared border belongs to the left child. For
            // example, with children at 0 to 10 and 10 to 20, X 10 gives index 0 and X 10.5 gives
            // index 1.
            CellGridBase targetChild = null;
            int idxLow = 0;
            int idxHigh = this.traceList.Count - 1;
            idxFind = (idxLow + idxHigh) >> 1;
            while (idxLow <= idxHigh)
            {
                targetChild = this.traceList[idxFind];
                if (!targetChild.GetRect(ref tmpRect, false))
                    return -1;
                if (dot.X <= tmpRect.XMin)
                {
                    idxHigh = idxFind - 1;
                }
                else if(dot.X > tmpRect.XMax)
                {
                    idxLow = idxFind + 1;
                }
                else
                {
                    break;
                }
                idxFind = (idxLow + idxHigh) >> 1;
            }
            return idxFind;
        }

        // 根据横坐标获取子道或联合体指针
        public CellGridBase GetChildOnDot(Dot dot)
        {
            return null;
        }

        // 根据指针获取子道或联合体在traceList中的位置
        public int GetChildIdxByPtr(CellGridBase cell)
        {
            // A null cell or one not in the list gives -1.
            if (null == cell) return -1;
            return this.traceList.IndexOf(cell);
        }

        // 根据位置获取子道或联合体指针
        public CellGridBase GetChildPtrByIdx(int index)
        {
            // An index out of range gives null instead of an exception.
            if (index < 0 || index >= this.traceList.Count)
                return null;
            return this.traceList[index];
        }

        // 根据坐标获取子道(左右任一边都可)
        public TraceBase GetTraceOnDot(Dot dot)
        {
            if (null == dot) return null;
            return null;
        }

        // 根据道ID获取道(左右任意道都可)
        public TraceBase GetTraceByID(uint traceID)
        {
            return null;
        }

        // 移动从idxStart到索引结束的所有子道及子联合体
        protected bool AdjustChildPos(int idxStart, Dot distance)
        {
            // An idxStart at or past the end moves nothing and returns true. A failed move stops
            // the loop, and children moved before it stay moved.
            while (idxStart < traceList.Count)
            {
                if (!traceList[idxStart++].Move(distance))
                {
                    return false;
                }
            }
            return true;
        }

        public bool RemoveChild(CellGridBase child)
        {
            // Returns true once the child is found. It goes through the index overload, so later
            // siblings shift left to close the gap.
            int idx = GetChildIdxByPtr(child);
            if (idx < 0)
                return false;
            RemoveChild(idx);
            return true;
        }
    }
}
