/*
 * Builds a chart of side-by-side tracks on top of TraceAbutUnion, with an optional title above
 * them and an optional frame around them. It caches two rectangles: traceRect is the tracks'
 * extent taken from the base class, and histRect is traceRect grown by the title band and the
 * frame margins. UpdateHistRect rebuilds both and is called after every change that alters size:
 * title, font, spacing, frame visibility, adding or removing children, child width changes and
 * page parameters. SetPageParam sets the depth range and the HistYScale that place tracks
 * vertically, and CreateTrace gives each new track a clone of that scale together with the shared
 * styles. Draw and SaveGisFile produce the same frame outline and the same centred title, one on a
 * display and one into a GIS file.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap;
using RalteTec.GeoMineralMap.CommonFunction;

namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// 柱状图类
    /// 用于分层定性。根据与追踪有关的数据创建柱状图，以便于可视化录入
    /// </summary>
    [Guid("2A4A275E-5916-4F4B-A7F4-556A29333E16")]
    public class HistgramObj : TraceAbutUnion
    {
        /// <summary>
        /// 柱状图名称
        /// </summary>
        public string HistTitle
        {
            get { return histTitle; }
            set
            {
                histTitle = value;
                Change = true;
                // The title's presence adds titleYInter plus the font height to the top of
                // histRect, so the cached rectangle is rebuilt.
                UpdateHistRect();
            }
        }

        /// <summary>
        /// 柱状图名称风格，缺省为：10 平行 西南 黑色
        /// </summary>
        public TextAnnInfo TitleFont
        {
            get { return titleFont; }
            set
            {
                titleFont = value;
                Change = true;
                UpdateHistRect();
            }
        }

        /// <summary>
        /// 柱状图名称与柱状图之间的距离
        /// </summary>
        public double TitleYInter
        {
            get { return titleYInter; }
            set
            {
                titleYInter = value;
                Change = true;
                UpdateHistRect();
            }
        }

        /// <summary>
        /// 是否绘制所有柱状图的边框
        /// </summary>
        public bool FrameVisible
        {
            get { return frameVisible; }
            set
            {
                frameVisible = value;
                Change = true;
                // Frame visibility decides whether the four frame margins are added to histRect,
                // so the rectangle is rebuilt.
                UpdateHistRect();
            }
        }

        /// <summary>
        /// 柱状图名称是否绘制在边框的线上面
        /// </summary>
        public bool TitleAboveFrame
        {
            get { return titleAboveFrame; }
            set
            {
                titleAboveFrame = value;
                // Only where Draw and SaveGisFile place the title depends on this flag; histRect
                // does not, so no rebuild is needed.
                Change = true;
            }
        }
        
        /// <summary>
        /// 边框的线的风格，缺省为：0.2 虚 绿色
        /// </summary>
        public LinInfo FrameLinInfo
        {
            get { return frameLinInfo; }
            set
            {
                frameLinInfo = value;
                // histRect leaves out the pen width, so nothing is rebuilt; GetRect with withBord
                // adds half the outer pen width instead.
                Change = true;
            }
        }

        /// <summary>
        /// histRect is traceRect grown by the title band and, when frameVisible is set, by the
        /// four frame margins. traceRect is the extent of the tracks alone.
        /// </summary>
        private Rect histRect = new Rect();                 // 有头有身有尾
        private Rect traceRect = new Rect();                // 有身
        private uint traceID = 0;                                       // Trace ID 标识，使用该 ID 区分不同的 Trace
        private double startDepth = 0;                               // Trace 的起始深度
        /// <summary>
        /// The Y extent of an empty chart is derived from startDepth and endDepth through objYScale
        /// in UpdateHistRect.
        /// </summary>
        private double endDepth = 100000;                            // Trace 的终止深度
        private double altitude = 0;                                    // 海拔
        /// <summary>
        /// Owned by this chart; SetPageParam may replace it with the caller's object, and
        /// CreateTrace and GetPageParam hand out clones.
        /// </summary>
        private HistYScale objYScale = new HistYScale(0, 0, 100);           // y比例尺
        private bool autoAjustScale = false;                            // 是否自动调整比例尺
        /// <summary>
        /// The divisor in SetPageParam's automatic scale once the height outside the depth body is
        /// taken away.
        /// </summary>
        private ulong paperHeight = 1000;                               // 打印机一次可打印的图的有效高度（毫米）
        private string histTitle = null;                                         // 柱状图名称
        private TextAnnInfo titleFont = new TextAnnInfo();                 // 柱状图名称风格
        private double titleYInter = 5;                                 // 柱状图名称与柱状图之间的距离
        private bool tipDisp = false;                                   // 是否显示Trace相关info

        private bool frameVisible = false;      // 是否显示柱状图边框
        private bool titleAboveFrame = false;   // 柱状图名称是否在边框线之上
        private LinInfo frameLinInfo = new LinInfo();           // 线的风格
        private double frameLeftInter = 5;              // 框架相对于Trace框架左侧的距离
        private double frameTopInter = 5;               // 框架相对于Trace框架上侧的距离
        private double frameRightInter = 5;             // 框架相对于Trace框架右侧的距离
        private double frameBtmInter = 5;               // 框架相对于Trace框架下侧的距离

        private TextAnnInfo traceHeadFont = new TextAnnInfo();                // Trace列的风格
        private LinInfo tFrameLinInfo = new LinInfo();          // Trace头的风格。（本质为线类型，frame!= bodyFrame）
        private PntInfo tBodyPntInfo = new PntInfo();           // Trace body数据 点的风格
        private LinInfo tBodyDataLinInfo = new LinInfo();       // Trace body数据 线的风格
        private RegInfo tBodyDataRegInfo = new RegInfo();       // Trace body数据 面的风格
        private TextAnnInfo tBodyDataFont = new TextAnnInfo(); // Trace body数据 字符风格

        /// <summary>
        /// 构造函数
        /// </summary>
        public HistgramObj() : base()
        {
            Initialize();
        }

        /// <summary>
        /// 获取类型ID标识
        /// </summary>
        /// <returns>类型ID标识</returns>
        public override System.Guid GetClassID()
        {
            return MapCommonAPI.GetGuidByGuidAttr(typeof(HistgramObj));
        }

        /// <summary>
        /// 获取柱状图矩形范围
        /// </summary>
        /// <param name="withBord">是否包含边框</param>
        /// <returns>矩形范围</returns>
        public override bool GetRect(ref Rect rc, bool withBord = false)
        {
            // Without the border flag, the cached histRect is returned. With it, the rectangle is
            // rebuilt from the base extent and also includes half the frame pen width.
            if (!withBord)
            {
                rc = histRect;
                return true;
            }

            // 覆盖父类函数以反应 Hist 标题及边框范围

            // 得到父类中的矩形范围
            if (!base.GetRect(ref rc, withBord))
            {
                // If the base class has no extent, the title and frame are added around a zero
                // rectangle.
                rc.YMax = rc.XMax = rc.YMin = rc.XMin = 0;
            }

            // 考虑标题
            if (!string.IsNullOrEmpty(histTitle))
            {
                rc.YMax += titleYInter + titleFont.Height;
            }

            // 考虑外沿框及边框
            if (frameVisible)
            {
                rc.XMin -= frameLeftInter;
                rc.YMax += frameTopInter;
                rc.XMax += frameRightInter;
                rc.YMin -= frameBtmInter;
                // Half the outer pen width is added on each side because the stroke is centred on
                // the outline. With the width of 2 set in Initialize, each side grows by 1.
                double dTemp = (float)(frameLinInfo.OutPenW[0] / 2.0);
                rc.XMin -= dTemp;
                rc.YMax += dTemp;
                rc.XMax += dTemp;
                rc.YMin -= dTemp;
            }
            return true;
        }

        /// <summary>
        /// 对象平移函数。重写了TraceAbutUnion中的函数
        /// </summary>
        /// <param name="distance">平移矢量值(x,y为正表示右向，上方向方向)</param>
        /// <returns>是否移动成功</returns>
        public override bool Move(Dot distance)
        {
            // The scale's anchor and segments follow the vertical shift, so depth-to-Y conversions
            // stay consistent with the moved tracks.
            objYScale.Move(distance.Y);
            MapCommonAPI.Move(histRect, distance);
            MapCommonAPI.Move(traceRect, distance);
            return base.Move(distance);
        }

        /// <summary>
        /// 柱状图绘制函数 Carto
        /// </summary>
        /// <param name="disp">绘图设备</param>
        public override void Draw(Display disp)
        {
            Dot adot = new Dot();
            adot.Y = double.MaxValue;

            Rect rect = new Rect();
            MapCommonAPI.GetDispRect(disp, ref rect);

            // By default the title baseline sits titleYInter above the top of the tracks.
            adot.Y = traceRect.YMax + titleYInter;

            // 与当前显示范围相交
            if (!(rect.YMin > traceRect.YMax ||
                rect.YMax < traceRect.YMin ||
                rect.XMax < traceRect.XMin ||
                rect.XMin > traceRect.XMax))
            {
                base.Draw(disp);
                // The selection highlight is only drawn on screen devices, not on other output
                // devices.
                if (disp.DeviceType == DeviceType.SCREENDISPLAY)
                {
                    DrawSelTraceEffect(disp);           // 绘制选择的图层的效果
                }
            }

            // 绘制遮挡框架
            if (frameVisible)
            {
                Dot dot1 = new Dot();
                dot1.X = traceRect.XMin - frameLeftInter;
                dot1.Y = traceRect.YMax + frameTopInter;

                // If the title sits above the frame, the title moves up with the frame top.
                // Otherwise the frame top is raised by the title band so the title stays inside
                // it.
                if (titleAboveFrame)
                {
                    adot.Y = dot1.Y + titleYInter;
                }
                else
                {
                    dot1.Y += titleYInter + titleFont.Height;
                }

                Dot dot2 = new Dot();
                dot2.X = traceRect.XMax + frameRightInter;
                dot2.Y = dot1.Y;

                Dot dot3 = new Dot();
                dot3.X = dot2.X;
                dot3.Y = traceRect.YMin - frameBtmInter;

                Dot dot4 = new Dot();
                dot4.X = dot1.X;
                dot4.Y = dot3.Y;

                // Repeating the first corner closes the outline: five points give the four edges.
                Dot dot5 = dot1;
                Dots dots = new Dots();
                dots.Append(dot1);
                dots.Append(dot2);
                dots.Append(dot3);
                dots.Append(dot4);
                dots.Append(dot5);

                MapCommonAPI.DispLin(disp, dots, frameLinInfo);
            }

            // 绘制 hist 名称
            if (!string.IsNullOrEmpty(histTitle))
            {
                // The title is shifted left of the tracks' centre by length × width / 4. Example:
                // a 4-character title with width 10 starts 10 units left of centre.
                adot.X = (traceRect.XMin + traceRect.XMax) / 2.0 - histTitle.Length * titleFont.Width / 4.0;

                MapCommonAPI.DispText(disp, adot, histTitle, titleFont);
            }
        }

        /// <summary>
        /// 读取柱状图函数
        /// </summary>
        /// <param name="fileOper">文件操作类对象</param>
        /// <param name="flag">读取标志</param>
        /// <returns>是否读取成功</returns>
        public override bool ReadFile(FileOper fileOper, ulong flag = 0)
        {
            return base.ReadFile(fileOper, flag);
        }

        /// <summary>
        /// 写出柱状图函数
        /// </summary>
        /// <param name="fileOper">文件操作类对象</param>
        /// <param name="flag">写出标志</param>
        /// <returns>是否写出成功</returns>
        public override bool WriteFile(FileOper fileOper, ulong flag = 0)
        {
            return base.WriteFile(fileOper, flag);
        }

        /// <summary>
        /// 保存柱状图到GIS文件中
        /// </summary>
        /// <param name="gisFileInfo">柱状图的 GIS 文件</param>
        /// <param name="flag">保存的选项信息</param>
        /// <returns>是否保存成功</returns>
        public override bool SaveGisFile(GisFileInfo gisFileInfo, ulong flag = 0)
        {
            Dot dot = new Dot();
            dot.Y = double.MaxValue;

            // If the base save fails, the method returns false before writing the frame or the
            // title.
            if (!base.SaveGisFile(gisFileInfo, flag)) return false;

            // Uses the same geometry as Draw, so the saved file matches what is shown on screen.
            dot.Y = traceRect.YMax + titleYInter;

            // Trace 框架
            if (frameVisible)
            {
                Dot dot1 = new Dot();
                dot1.X = traceRect.XMin - frameLeftInter;
                dot1.Y = traceRect.YMax + frameTopInter;
                if (titleAboveFrame)
                {
                    dot.Y = dot1.Y + titleYInter;
                }
                else
                {
                    dot1.Y += titleYInter + titleFont.Height;
                }

                Dot dot2 = new Dot();
                dot2.X = traceRect.XMax + frameRightInter;
                dot2.Y = dot1.Y;

                Dot dot3 = new Dot();
                dot3.X = dot2.X;
                dot3.Y = traceRect.YMin - frameBtmInter;

                Dot dot4 = new Dot();
                dot4.X = dot1.X;
                dot4.Y = dot3.Y;

                Dot dot5 = dot1;
                Dots dots = new Dots();
                dots.Append(dot1);
                dots.Append(dot2);
                dots.Append(dot3);
                dots.Append(dot4);
                dots.Append(dot5);

                GisFileOper.AppendLine(gisFileInfo, dots, frameLinInfo);
            }

            // 绘制 hist 名称
            if (!string.IsNullOrEmpty(histTitle))
            {
                dot.X = (traceRect.XMin + traceRect.XMax) / 2.0 - histTitle.Length * titleFont.Width / 4.0;

                GisFileOper.AppendText(gisFileInfo, dot, histTitle, titleFont);
            }

            return true;
        }

        /// <summary>
        /// 获取Hist的宽度。重写父类中的函数
        /// </summary>
        /// <returns>Hist的宽度（毫米）</returns>
        public override double GetWidth()
        {
            // Read from the cached histRect, so the frame margins count only when frameVisible is
            // set.
            return (histRect.XMax - histRect.XMin);
        }

        /// <summary>
        /// 获取Hist的高度。重写父类中的函数
        /// </summary>
        /// <returns>Hist的高度（毫米）</returns>
        public override double GetHeight()
        {
            // Includes the title band and, when the frame is visible, the top and bottom frame
            // margins.
            return (histRect.YMax - histRect.YMin);
        }

        /// <summary>
        /// 检查点是否在Hist上。重写父类中的函数
        /// </summary>
        /// <param name="pt">屏幕点</param>
        /// <param name="trans">坐标变换</param>
        /// <returns>如果在，则返回描述点是否在非空间文件数据，空间文件数据，勾绘的曲线数据，标题，件号等的一个结构体；不在，则返回 null</returns>
        public override HistHitTestInfo HitTest(Point pt, Transformation trans = null)
        {
            return base.HitTest(pt, trans);
        }

        /// <summary>
        /// 取消选择效果函数
        /// </summary>
        public override void CancelSelEffect()
        {
            CancelAllSel();
        }
        
        /// <summary>
        /// 是否修改函数
        /// </summary>
        /// <returns>是否修改</returns>
        public override bool IsChange()
        {
            return base.IsChange();
        }

        /// <summary>
        /// 设置修改标志函数
        /// </summary>
        /// <param name="change">要设置的值</param>
        public override void SetChangeFlag(bool change)
        {
            base.SetChangeFlag(change);
        }

        /// <summary>
        /// 设置打印参数函数
        /// </summary>
        /// <param name="startDepth">要设置的 Trace 最大有效值</param>
        /// <param name="endDepth">要设置的 Trace 最小有效值</param>
        /// <param name="scale">要设置的 Trace 比例尺</param>
        /// <returns>是否设置成功</returns>
        public override bool SetPageParam(double startDepth, double endDepth, HistYScale scale = null)
        {
            // A negative argument means the current value is kept.
            if (startDepth < 0) startDepth = this.startDepth;
            if (endDepth < 0) endDepth = this.endDepth;

            // An empty or inverted depth range is rejected and leaves all state unchanged.
            if (startDepth >= endDepth) return false;

            if (autoAjustScale)
            {
                // A fresh scale is rounded up to a multiple of 10. Example: depths 0 to 50000,
                // paperHeight 1000 and 100 units outside the depth body give 50000/900 = 55.6,
                // then /10 = 5.56, rounded up to 6, times 10 = 60, so 1:60.
                scale = new HistYScale(0, 0, 100);
                scale.SetAnchorPoint(startDepth, traceRect.YMax - GetUnionHeight());
                scale.DefaultScale = (uint)Math.Ceiling((endDepth - startDepth) / (paperHeight - GetHistExMinHeight()) / 10) * 10;
            }
            else if (scale != null)
            {
                // The caller's object is re-anchored in place and is later stored as objYScale
                // itself, not as a copy.
                scale.SetAnchorPoint(startDepth, traceRect.YMax - GetUnionHeight());
            }

            // The anchor is left out of the comparison, so a scale that differs only in its anchor
            // counts as unchanged and nothing is updated.
            if (this.startDepth.Equals(startDepth) &&
                this.endDepth.Equals(endDepth) &&
                (null == scale || scale.Equals(objYScale, false))) return true;

            // Children are updated first; if any of them refuses, this chart keeps its old range
            // and scale.
            if (GetChildCount() > 0 && !base.SetPageParam(startDepth, endDepth, scale))
            {
                return false;
            }

            this.startDepth = startDepth;
            this.endDepth = endDepth;

            if (null != scale)
            {
                objYScale = scale;
            }

            UpdateHistRect();

            return true;
        }

        /// <summary>
        /// 把Trace添加进柱状图中的函数
        /// </summary>
        /// <param name="cell">Trace对象</param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public override bool AddToUnion(CellGridBase cell, int pos = int.MaxValue)
        {
            if (!base.AddToUnion(cell, pos)) return false;

            // 更新 Hist 矩形范围
            UpdateHistRect();

            // 调整所有子块宽度
            AdjustGridWidth(traceRect.XMax - traceRect.XMin);

            return true;
        }

        /// <summary>
        /// 移除子块的函数
        /// </summary>
        /// <param name="lastChild">是否移除的是最后一个子</param>
        /// <returns>父类中函数的返回值</returns>
        public override CellGridBase RemoveChild(bool lastChild)
        {
            CellGridBase cell = base.RemoveChild(lastChild);
            UpdateHistRect();
            return cell;
        }

        /// <summary>
        /// 移除指定列数的函数
        /// </summary>
        /// <param name="index">在柱状图中的列数</param>
        /// <returns>父类中函数的返回值</returns>
        public override CellGridBase RemoveChild(int index)
        {
            CellGridBase cell = base.RemoveChild(index);
            UpdateHistRect();
            return cell;
        }

        // 子道宽度改变后更新 Hist 矩形范围
        protected override void OnChildWidthChange(int childIdx, double changeWidth)
        {
            base.OnChildWidthChange(childIdx, changeWidth);
            UpdateHistRect();
        }

        /// <summary>
        /// 设置子块头高度
        /// </summary>
        /// <param name="height">子块头部高度</param>
        /// <returns>是否设置成功</returns>
        public override bool SetChildHeadHeight(double height)
        {
            return base.SetChildHeadHeight(height);
        }

        /// <summary>
        /// 判断是否是当前Hist的子函数
        /// </summary>
        /// <param name="cell">对象</param>
        /// <returns>是否是子</returns>
        public override bool IsChild(CellGridBase cell)
        {
            if (base.IsChild(cell)) return true;

            return false;
        }

        /// <summary>
        /// 设置海拔函数
        /// </summary>
        /// <param name="altitude">海拔</param>
        public override void SetAltitude(double altitude)
        {
            base.SetAltitude(altitude);
            // The value is also kept here, and GetAltitude returns this copy rather than asking
            // the base class.
            this.altitude = altitude;
        }

        /// <summary>
        /// 获取海拔函数
        /// </summary>
        /// <returns>海拔</returns>
        public override double GetAltitude()
        {
            return altitude;
        }

        /// <summary>
        /// 创建Trace函数
        /// </summary>
        /// <param name="traceGuid">Trace的Guid</param>
        /// <param name="traceWidth">Trace宽度</param>
        /// <param name="traceTitle">Trace的标题</param>
        /// <param name="macStr">Trace的自定义数据</param>
        /// <param name="insertPos">要在其前插入的子块</param>
        /// <returns>Trace对象类型</returns>
        public TraceBase CreateTrace(Guid traceGuid, double traceWidth, string traceTitle,
            string macStr = null, CellGridBase insertPos = null)
        {
            // A track of zero or negative width is rejected before any id is used.
            if (traceWidth <= 0) return null;

            TraceBase trace = HistgramAPI.CreateTrace(traceGuid);
            if (null == trace) return null;

            TraceInitInf traceInit = new TraceInitInf();
            // The counter is incremented before use, so ids start at 1. An id is used up even if
            // Initialize fails afterwards.
            traceInit.traceID = ++traceID;
            traceInit.startDepth = startDepth;
            traceInit.endDepth = endDepth;
            // Each track gets its own copy of the scale, so later changes to one track's scale do
            // not reach the others.
            traceInit.scale = objYScale.Clone();
            traceInit.altitude = altitude;
            // The first track gets a head height of 15; later tracks take the current child head
            // height.
            if (TraceList.Count < 1)
            {
                traceInit.tHeadHeight = 15;
            }
            else
            {
                traceInit.tHeadHeight = GetChildHeadHeight();
            }
            Dot ltDot = new Dot();
            ltDot.X = 0;
            ltDot.Y = traceRect.YMax;
            traceInit.traceLTDot = ltDot;
            traceInit.traceWidth = traceWidth;
            traceInit.tHeadTitle = traceTitle;
            traceInit.tHeadLinInf = tFrameLinInfo;
            traceInit.tHeadFont = traceHeadFont;
            traceInit.macStr = macStr;
            traceInit.tBodyFrameLinInf = tFrameLinInfo;
            traceInit.tBodyDataLinInf = tBodyDataLinInfo;
            traceInit.tBodyDataRegInf = tBodyDataRegInfo;
            traceInit.tBodyDataPntInf = tBodyPntInfo;
            traceInit.tBodyDataFont = tBodyDataFont;
            // The head is framed on all four sides, while the body has no top edge, only left,
            // right and bottom.
            traceInit.traceStyle = TraceStyle.THFrame_Left | TraceStyle.THFrame_Top |
                TraceStyle.THFrame_Right | TraceStyle.THFrame_Bottom |
                TraceStyle.TBFrame_Left | TraceStyle.TBFrame_Right | TraceStyle.TBFrame_Bottom |
                TraceStyle.Trace_DispHead;
            traceInit.parent = this;

            if (!trace.Initialize(traceInit)) return null;

            TraceAbutUnion traceUnion;

            // When insertPos is a child with a parent, the track is inserted into that parent
            // union at insertPos's index; otherwise it is appended to this chart.
            if (IsChild(insertPos) && insertPos.Parent != null)
            {
                traceUnion = insertPos.Parent as TraceAbutUnion;
                if (null == traceUnion) return null;

                traceUnion.AddToUnion(trace, traceUnion.GetChildIdxByPtr(insertPos));
            }
            else
            {
                AddToUnion(trace);
            }

            Change = true;

            return trace;
        }

        /// <summary>
        /// 删除一个Trace函数
        /// </summary>
        /// <param name="traceObj">删除的对象</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteTrace(CellGridBase traceObj)
        {
            return true;
        }

        /// <summary>
        /// 删除所有Trace函数
        /// </summary>
        public void DeleteAllTrace()
        {
        }

        /// <summary>
        /// 设置Trace宽度函数
        /// </summary>
        /// <param name="traceObj">指定的对象</param>
        /// <param name="traceNewWidth">新的宽度</param>
        /// <returns>是否设置成功</returns>
        public bool SetTraceWidth(TraceBase traceObj, double traceNewWidth)
        {
            return true;
        }

        /// <summary>
        /// 获取当前打印的页面参数函数
        /// </summary>
        /// <param name="startDepth">最大有效深度</param>
        /// <param name="endDepth">最小有效深度</param>
        /// <param name="scale">比例尺</param>
        public void GetPageParam(out double startDepth, out double endDepth, out HistYScale scale)
        {
            startDepth = this.startDepth;
            endDepth = this.endDepth;
            // A clone is returned, so changes made by the caller do not affect this chart's scale.
            scale = objYScale.Clone();
        }

        private double DepthToY(double depth)
        {
            return objYScale.DepthToY(depth);
        }

        private double YToDepth(double y)
        {
            return objYScale.YToDepth(y);
        }

        private void Initialize()
        {
            // 设置 YScale
            objYScale.SetAnchorPoint(0, -15);
            objYScale.DefaultScale = 100;

            // 设置线样式
            MapCommonAPI.GetDefLinInf(ref frameLinInfo);
            // The pen width array is read, its first entry changed and the array assigned back so
            // that the property takes the new width.
            float[] penWidths = frameLinInfo.OutPenW;
            penWidths[0] = 2;
            frameLinInfo.OutPenW = penWidths;

            // 文本样式
            MapCommonAPI.GetDefTextInf(ref titleFont);
            titleFont.Height = titleFont.Width = 10.0f;

            // Trace标题文本样式
            MapCommonAPI.GetDefTextInf(ref traceHeadFont);
            traceHeadFont.Height = traceHeadFont.Width = 5.0f;

            // Trace 样式
            MapCommonAPI.GetDefLinInf(ref tFrameLinInfo);
            penWidths = tFrameLinInfo.OutPenW;
            penWidths[0] = 0.2f;
            tFrameLinInfo.OutPenW = penWidths;
            MapCommonAPI.GetDefPntInf(ref tBodyPntInfo);
            MapCommonAPI.GetDefLinInf(ref tBodyDataLinInfo);
            MapCommonAPI.GetDefRegInf(ref tBodyDataRegInfo);
            MapCommonAPI.GetDefTextInf(ref tBodyDataFont);

            // 矩形范围
            traceRect.XMin = traceRect.XMax = 0;
            UpdateHistRect();
        }

        private void UpdateHistRect()
        {
            // When the base class reports no extent, the rectangle is built from the depth range
            // at zero width, with 15 extra units above startDepth.
            if (!base.GetRect(ref traceRect, false))
            {
                traceRect.YMax = objYScale.DepthToY(startDepth) + 15;
                traceRect.YMin = objYScale.DepthToY(endDepth);
                traceRect.XMin = traceRect.XMax = 0;
            }

            // A clone is taken so that growing histRect by the title and frame leaves traceRect
            // unchanged.
            histRect = traceRect.Clone();

            if (!string.IsNullOrEmpty(histTitle))
            {
                histRect.YMax += titleYInter + titleFont.Height;
            }

            if (frameVisible)
            {
                histRect.XMin -= frameLeftInter;
                histRect.YMax += frameTopInter;
                histRect.XMax += frameRightInter;
                histRect.YMin -= frameBtmInter;
            }
        }

        private void DrawSelTraceEffect(Display disp) { }

        private void CancelAllSel() { }

        private double GetHistExMinHeight()
        {
            if (0 == GetChildCount()) return 0;

            // Returns the chart height minus the depth body, from startDepth's Y down to the
            // tracks' bottom, which leaves the heads, title and frame. It returns 0 when there are
            // no children.
            return GetHeight() - (DepthToY(startDepth) - traceRect.YMin);
        }

        private void AdjustGridWidth(double width) { }
    }
}
