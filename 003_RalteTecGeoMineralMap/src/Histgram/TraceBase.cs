/*
 * Models one column of a histogram as an abstract trace: an optional head cell plus a body
 * rectangle whose vertical extent comes from start and end depths through an embedded HistYScale.
 * Initialize is the entry point: it validates the init data, stores depths and the scale, derives
 * the body rectangle, gives the body frame its line styles, creates the head through the factory
 * registered for GetClassID, and finally applies the trace style, which pushes the head frame
 * flags into the head. Draw and SaveGisFile follow the same path: the head first, when
 * Trace_DispHead is set and a head exists, then each body frame edge enabled by a TBFrame flag.
 * Depth-to-Y conversion and Move rely on objScale, so these need Initialize or a scale first.
 * Mutating calls set the change flag, and IsChange also reports changes in the head.
 */
using System;
using System.Drawing;

namespace RalteTec.GeoMineralMap.Histgram
{
    #region 道(图道)管理类
    /// <summary>
    /// 道类为直方图模块中的绘图片断类，用以完成每一列的绘图功能。它是一个基类，
    /// 相当于一个纯虚类，它的派生类完成具体的每一种道。比如曲线道、柱状道等..,
    /// 所有这些具体的派生道都派生自该类。道是直方图底下最小的画图块，用户可创建各种道。
    /// 道至少有两种属性：
    /// ①绘图属性：设置缺省参数，道型和用户定义的道的属性，如字体、线条、髙宽等。因为它具有MapGIS中一切的绘图属性。
    /// ②道型     每个道定义一种道型。道型基本上分三大类：数据道，背景道和操作道。
    ///  数据道：使用获取的数据来绘图，如曲线道、密度道、柱状道、扇形道、文本道。
    ///  背景道：用固定的符号来填充整条道，如放射性背景道，磁性背景道等。
    ///  操作道：用求取的参数使用数据道种类来绘图。如求取的斜率数据使用线性道表达、求取的铀钍比数据使用柱状道表达。
    ///  该基类为数据道类，是使用数据道进行绘图的基类。
    /// </summary>
    public abstract class TraceBase : CellGridBase
    {
        #region 成员变量
        /// <summary>
        /// 道的海拔高度
        /// </summary>
        protected double altitude;
        
        /// <summary>
        /// 道的起始深度
        /// </summary>
        protected double startDepth;
        
        /// <summary>
        /// 道的结束深度
        /// </summary>
        protected double endDepth;
        
        /// <summary>
        /// 道头类
        /// </summary>
        protected CellGrid traceHead = null;
        
        /// <summary>
        /// 道身矩形（仅为范围）
        /// </summary>
        protected GeoObjects.Geometry.Rect traceBodyRect = new GeoObjects.Geometry.Rect();
        
        /// <summary>
        /// 道对象内嵌的坐标系
        /// </summary>
        protected HistYScale objScale = null;
        
        /// <summary>
        /// 道风格
        /// </summary>
        private TraceStyle traceStyle = TraceStyle.TraceFrame_All;
        
        /// <summary>
        /// 道属性
        /// </summary>
        private TraceTrait traceTrait = TraceTrait.Normal;
        
        /// <summary>
        /// 道标识,此标识为Trace对象生成时赋属性到道头和道身的ID,无其它任何用途
        /// </summary>
        private uint traceID = 0;
        
        /// <summary>
        /// 道身 左框 线型
        /// </summary>
        private GeoObjects.Info.LinInfo leftFrameLinInf = null;
        
        /// <summary>
        /// 道身 上框 线型
        /// </summary>
        private GeoObjects.Info.LinInfo topFrameLinInf = null;
        
        /// <summary>
        /// 道身 右框 线型
        /// </summary>
        private GeoObjects.Info.LinInfo rightFrameLinInf = null;
        
        /// <summary>
        /// 道身 底框 线型
        /// </summary>
        private GeoObjects.Info.LinInfo bottomFrameLinInf = null;
        #endregion
        #region 属性
        /// <summary>
        /// 道的海拔高度成员属性
        /// </summary>
        public double Altitude
        {
            get
            {
                return altitude;
            }
            set
            {
                altitude = value;
            }
        }

        /// <summary>
        /// 道的起始深度成员属性
        /// </summary>
        public double StartDepth
        {
            get
            {
                return startDepth;
            }
            // Setting the depth here only stores it; unlike SetPageParam, it does not recompute
            // the body rectangle's YMin.
            set
            {
                startDepth = value;
            }
        }

        /// <summary>
        /// 道的结束深度成员属性
        /// </summary>
        public double EndDepth
        {
            get
            {
                return endDepth;
            }
            // Only stores the value; the body rectangle keeps the YMin derived from the previous
            // end depth until SetPageParam or Initialize runs.
            set
            {
                endDepth = value;
            }
        }

        /// <summary>
        /// 得到指定道的道块Y坐标内嵌比例尺
        /// </summary>
        public HistYScale ObjScale
        {
            get
            {
                return objScale;
            }
            // Replacing the scale does not move the body rectangle; later DepthToY and YToDepth
            // calls use the new scale.
            set
            {
                objScale = value;
            }
        }

        /// <summary>
        /// 得到道身的矩形范围对象。
        /// </summary>
        protected GeoObjects.Geometry.Rect TraceBodyRect
        {
            get
            {
                // Hands out the stored rectangle object itself, so derived classes that change it
                // change the trace's body extent directly.
                return traceBodyRect;
            }
        }

        /// <summary>
        /// 道风格设置，目前仅具有没轨迹头的道身框线风格
        /// </summary>
        public virtual TraceStyle TraceStyle
        {
            get 
            {
                return traceStyle;
            }
            set
            {
                traceStyle = value;
                //轨迹头的框线风格
                if (traceHead != null)
                {
                    // The head's GridStyle is rebuilt from None, so any head side missing from the
                    // new value is cleared; for example THFrame_Left | THFrame_Top gives LeftFrame
                    // | TopFrame. The TBFrame flags are not translated here, because DrawTBFrame
                    // and SaveTBFrameToGISFile read them at use time.
                    GridStyle gridStyle = GridStyle.None;
                    if ((value & TraceStyle.THFrame_Left) == TraceStyle.THFrame_Left)
                    {
                        gridStyle |= GridStyle.LeftFrame;
                    }
                    if ((value & TraceStyle.THFrame_Top) == TraceStyle.THFrame_Top)
                    {
                        gridStyle |= GridStyle.TopFrame;
                    }
                    if ((value & TraceStyle.THFrame_Right) == TraceStyle.THFrame_Right)
                    {
                        gridStyle |= GridStyle.RightFrame;
                    }
                    if ((value & TraceStyle.THFrame_Bottom) == TraceStyle.THFrame_Bottom)
                    {
                        gridStyle |= GridStyle.BottomFrame;
                    }
                    traceHead.GridStyle = gridStyle;
                }
                // The trace is marked changed even when there is no head to update.
                SetChangeFlag(true);
            }
        }

        /// <summary>
        /// 道属性设置
        /// </summary>
        public TraceTrait TraceTrait
        {
            get
            {
                return traceTrait;
            }
            set
            {
                traceTrait = value;
            }
        }

        /// <summary>
        /// 道块标识
        /// </summary>
        public uint TraceID
        {
            // Read-only here; the value is taken only from the init data in Initialize.
            get
            {
                return traceID;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Every field keeps its default until Initialize runs; objScale stays null until then, so
        /// depth conversion and Move depend on that call.
        /// </summary>
        protected TraceBase()
        {
        }
        #endregion

        #region 基类方法重写
        /// <summary>
        /// 获取道块矩形（含道头）
        /// </summary>
        /// <param name="rc">返回包含顶道块的矩形</param>
        /// <param name="withBord">false：不含框线；true：含框线</param>
        /// <returns></returns>
        public override bool GetRect(ref GeoObjects.Geometry.Rect rc, bool withBord = false)
        {
            // When the caller passes null, a new rectangle is made so the head rectangle has
            // somewhere to be written.
            if (null == rc)
            {
                rc = new GeoObjects.Geometry.Rect();
            }
            // rc first receives the head rectangle, or the range set by InitRectRange when the
            // trait suppresses the head or there is none.
            GetTraceHeadRect(ref rc, withBord);
            GeoObjects.Geometry.Rect rcTraceBody = new GeoObjects.Geometry.Rect();
            // An empty body makes the whole block empty, so any head rectangle already in rc is
            // discarded.
            if (!GetTraceBodyRect(ref rcTraceBody, withBord))
            {
                //没有道身，则表示道块为空内容，去掉道头矩形
                CommonFunction.MapCommonAPI.InitRectRange(ref rc);
                return false;
            }
            else
            {
                // The result is the envelope of the head rectangle and the body rectangle, both
                // taken with or without frame width as requested.
                CommonFunction.MapCommonAPI.GetRectEnvelop( rc, rcTraceBody, ref rc);
                return true;
            }
        }

        ///<summary>
        ///物体移动
        ///</summary>
        ///<param name="distance">移动距离</param>
        public override bool Move(GeoObjects.Geometry.Dot distance)
        {
            // The body, the head and the scale are moved together; the scale takes only the Y
            // part, so the depth-to-Y mapping follows the body vertically.
            CommonFunction.MapCommonAPI.Move(traceBodyRect, distance);
            if (traceHead != null)
            {
                traceHead.Move(distance);
            }
            objScale.Move(distance.Y);
            SetChangeFlag(true);
            return true;
        }

        /// <summary>
        /// 道块整体显示
        /// </summary>
        public override void Draw(GeoMap.Display disp)
        {
            // The head is drawn only when the style asks for it and a head exists; the body frame
            // edges are drawn after it in every case.
            if ((traceStyle & TraceStyle.Trace_DispHead) == TraceStyle.Trace_DispHead && traceHead != null)
            {
                traceHead.Draw(disp);
            }
            DrawTBFrame(disp);
        }

        /// <summary>
        /// 从文件读取拓扑对象（通用部分）
        /// </summary>
        /// <param name="fileOper">打开的文件指针</param>
        /// <param name="flag">0x01：同时读取对应对象</param>
        public override bool ReadFile(CommonFunction.FileOper fileOper, ulong flag = 0)
        {
            return true;
        }

        /// <summary>
        /// 把拓扑对象写入指定文件（同ReadFile方法）
        /// </summary>
        /// <param name="fileOper">打开的文件可写指针</param>
        /// <param name="flag">0x01：同时保存对应对象</param>
        public override bool WriteFile(CommonFunction.FileOper fileOper, ulong flag = 0)
        {
            return true;
        }

        /// <summary>
        /// 生成GIS文本轨迹图文件(*.map)
        /// </summary>
        /// <param name="gisFileInfo">文件指针</param>
        /// <param name="flag">未使用，可设为0</param>
        public override bool SaveGisFile(CommonFunction.GisFileInfo gisFileInfo, ulong flag = 0)
        {
            //先保存轨迹头
            if ((traceStyle & TraceStyle.Trace_DispHead) == TraceStyle.Trace_DispHead && traceHead != null)
            {
                // Only the frame saving decides the returned value; the head's own result does not
                // affect it.
                traceHead.SaveGisFile(gisFileInfo, flag);
            }

            //保存道体的框线
            return SaveTBFrameToGISFile(gisFileInfo, flag);
        }

        /// <summary>
        /// 设置"道身宽度"，具体宽度由内部"轨迹头和道身"的对象具体实现
        /// </summary>
        /// <param name="width"></param>
        public override bool SetWidth(double width)
        {
            // Widths below 4.0 are rejected before anything changes; for example, 3.5 returns
            // false and leaves both head and body as they were.
            if (width < 4.0)
            {
                return false;
            }

            // The head is resized first, so when it refuses the new width the body keeps its old
            // one and the two stay equal.
            if (traceHead != null)
            {
                if (!traceHead.SetWidth(width))
                {
                    return false;
                }
            }

            // The left edge stays put and only XMax moves; with XMin 100 and width 20, XMax
            // becomes 120.
            traceBodyRect.XMax = traceBodyRect.XMin + width;
            SetChangeFlag(true);
            return true;
        }

        /// <summary>
        /// 获取图道宽度
        /// </summary>
        /// <returns></returns>
        public override double GetWidth()
        {
            // The width is measured on the body alone, not on the head.
            return traceBodyRect.XMax - traceBodyRect.XMin;
        }

        ///<summary>
        ///对已经选中的目标进行击中测试
        ///</summary>
        ///<param name="pt">屏幕点击坐标(像素为单位)</param>
        ///<param name="trans">坐标转换指针，为0表示未初始化的,不需要转换，此时认为是屏幕坐标</param>
        public override HistHitTestInfo HitTest(Point pt, GeoMap.Transformation trans = null)
        {
            return base.HitTest(pt, trans);
        }

        /// <summary>
        /// 拓扑图元选中效果显示
        /// </summary>
        /// <param name="clrNo">彩色表中颜色编号</param>
        public override void DisplaySelEffect(int clrNo)
        {
            // Only the head shows the selection effect; the body has no highlight of its own here.
            if (traceHead != null)
            {
                traceHead.DisplaySelEffect(clrNo);
            }
        }

        /// <summary>
        /// 取消对象选中状态
        /// </summary>
        public override void CancelSelEffect()
        {
            if (traceHead != null)
            {
                traceHead.CancelSelEffect();
            }
        }

        /// <summary>
        /// 对象是否发生变化（初始化时为true,执行对象Move/MouseUp/setwidth等时为true,保存时为false）
        /// </summary>
        public override bool IsChange()
        {
            if (traceHead != null)
            {
                // The non-short-circuit | evaluates both operands, so the trace reports a change
                // when either the trace or its head has changed.
                return Change | traceHead.IsChange();
            }
            else
            {
                return Change;
            }
        }

        /// <summary>
        /// CellGridBase派生类的响应消息函数
        /// </summary>
        /// <param name="src">消息来源指针</param>
        /// <param name="msgType">消息类型</param>
        /// <param name="wParam">消息参数1，其含义由消息类型确定</param>
        /// <param name="lParam">消息参数2，其含义由消息类型确定</param>
        /// <returns></returns>
        public override bool OnNotifyMessage(CellGridBase src, HistMsgType msgType, object wParam, object lParam)
        {
            return base.OnNotifyMessage(src, msgType, wParam, lParam);
        }

        #endregion

        #region 虚方法
        /// <summary>
        /// 获取图道中数据的数目
        /// </summary>
        public abstract int GetDataCount();
        #endregion
        #region 其它成员函数
        /// <summary>
        /// 初始化道块，道的大小固定，根据坐标系中的数据大小改变Gird的处理方式
        /// </summary>
        /// <param name="traceInitInf">道块初始化信息</param>
        public virtual bool Initialize(TraceInitInf traceInitInf)
        {
            // Head height and width must be positive, the start depth not negative, and the end
            // strictly deeper; start 100 with end 100 fails before any field is set.
            if (traceInitInf.tHeadHeight <= 0 || traceInitInf.traceWidth <= 0 
                || traceInitInf.startDepth < 0 || traceInitInf.endDepth <= traceInitInf.startDepth)
            {
                return false;
            }

            //从道块属性得到道块的绘图参数
            traceID = traceInitInf.traceID;
            // The parent from the init data becomes this block's Parent.
            Parent = traceInitInf.parent;

            //设置深度和比例尺
            startDepth = traceInitInf.startDepth;
            endDepth = traceInitInf.endDepth;
            altitude = traceInitInf.altitude;
            // The passed scale object is stored as is, unlike SetPageParam which clones it; it
            // must be set before DepthToY is called below.
            objScale = traceInitInf.scale;

            //设置道身的范围
            traceBodyRect.XMin = traceInitInf.traceLTDot.X;
            traceBodyRect.XMax = traceBodyRect.XMin + traceInitInf.traceWidth;
            // The body top sits below the head band: with a top-left Y of 500 and a head height of
            // 30, YMax is 470. The head height is subtracted even when the trait suppresses the
            // head.
            traceBodyRect.YMax = traceInitInf.traceLTDot.Y - traceInitInf.tHeadHeight;
            // The bottom edge comes from converting the end depth through the scale just stored.
            traceBodyRect.YMin = DepthToY(endDepth);

            //设置道身的框线
            if (null != traceInitInf.tBodyFrameLinInf)
            {
                // All four edges share one line style object, whether it comes from the init data
                // or from the defaults.
                leftFrameLinInf = traceInitInf.tBodyFrameLinInf;
                topFrameLinInf = leftFrameLinInf;
                rightFrameLinInf = leftFrameLinInf;
                bottomFrameLinInf = leftFrameLinInf;
            }
            else
            {
                // Without a frame style in the init data, the default line style from MapCommonAPI
                // is used for all four edges.
                CommonFunction.MapCommonAPI.GetDefLinInf(ref leftFrameLinInf);
                topFrameLinInf = leftFrameLinInf;
                rightFrameLinInf = leftFrameLinInf;
                bottomFrameLinInf = leftFrameLinInf;
            }

            //轨迹头的参数
            if (!((traceTrait & TraceTrait.NoTraceHead) == TraceTrait.NoTraceHead))
            {
                // The head cell is set up only when the NoTraceHead trait is absent; it uses the
                // full trace width and the head height from the init data.
                GridInitData gridInitData = new GridInitData();
                // A fresh Dot holds the head's top-left corner with the same coordinates as the
                // trace's top-left point.
                GeoObjects.Geometry.Dot tHeadLTDot = new GeoObjects.Geometry.Dot();
                tHeadLTDot.X = traceInitInf.traceLTDot.X;
                tHeadLTDot.Y = traceInitInf.traceLTDot.Y;

                gridInitData.leftTopPos = tHeadLTDot;
                gridInitData.width = traceInitInf.traceWidth;
                gridInitData.height = traceInitInf.tHeadHeight;
                // The head is a text cell showing the head title, centred both ways.
                gridInitData.gridDispmode = GridDispMode.Mode_Text;
                gridInitData.text = traceInitInf.tHeadTitle;
                gridInitData.textAlignMode = CommonFunction.TextAlignMode.Mid_Center;
                gridInitData.textInfo = traceInitInf.tHeadFont;
                gridInitData.regInfo = traceInitInf.tBodyDataRegInf;
                gridInitData.pntInfo = traceInitInf.tBodyDataPntInf;
                gridInitData.frameLinInfo = traceInitInf.tHeadLinInf;

                //基元块
                if ((traceInitInf.traceStyle & TraceStyle.THFrame_Left) == TraceStyle.THFrame_Left)
                {
                    // Left is assigned, and the other sides are ORed in afterwards; when Left is
                    // absent, the value set for gridStyle when GridInitData was created is kept.
                    gridInitData.gridStyle = GridStyle.LeftFrame;
                }
                if ((traceInitInf.traceStyle & TraceStyle.THFrame_Top) == TraceStyle.THFrame_Top)
                {
                    gridInitData.gridStyle |= GridStyle.TopFrame;
                }
                if ((traceInitInf.traceStyle & TraceStyle.THFrame_Right) == TraceStyle.THFrame_Right)
                {
                    gridInitData.gridStyle |= GridStyle.RightFrame;
                }
                if ((traceInitInf.traceStyle & TraceStyle.THFrame_Bottom) == TraceStyle.THFrame_Bottom)
                {
                    gridInitData.gridStyle |= GridStyle.BottomFrame;
                }

                // The head's parent is this trace, so the head and its owner are linked.
                gridInitData.parent = this;

                // A head kept from an earlier Initialize is reused; otherwise it comes from the
                // factory registered under this class's ID. A missing factory, for example before
                // HistInitialize or after the last UnInitialize, makes this return false.
                if (null == traceHead)
                {
                    traceHead = HistgramAPI.GetTraceFactory(GetClassID())?.CreateTraceHead();
                    if (null == traceHead)
                    {
                        return false;
                    }
                }

                // Initializing the head again on later calls resets its position, size, text and
                // styles from the new init data.
                traceHead.Initialize(gridInitData);
            }

            // Assigning through the property, not the field, pushes the head frame flags into the
            // head; this must come after the head exists.
            TraceStyle = traceInitInf.traceStyle;
            SetChangeFlag(true);
            return true;
        }

        /// <summary>
        /// 绘道体框线
        /// </summary>
        public virtual void DrawTBFrame(GeoMap.Display disp)
        {
            GeoObjects.Geometry.Dot dot = new GeoObjects.Geometry.Dot();
            GeoObjects.Geometry.Dots dots;
            //绘制左框
            if ((traceStyle & TraceStyle.TBFrame_Left) == TraceStyle.TBFrame_Left)
            {
                // Each enabled edge becomes its own two-point line drawn with that edge's line
                // style; the left edge runs from (XMin, YMax) down to (XMin, YMin).
                dots = new GeoObjects.Geometry.Dots();

                dot.X = traceBodyRect.XMin;
                dot.Y = traceBodyRect.YMax;
                dots.Append(dot);

                dot.X = traceBodyRect.XMin;
                dot.Y = traceBodyRect.YMin;
                dots.Append(dot);


                CommonFunction.MapCommonAPI.DispLin(disp, dots, leftFrameLinInf);
            }

            //绘制上框
            if ((traceStyle & TraceStyle.TBFrame_Top) == TraceStyle.TBFrame_Top)
            {
                // The top edge runs along YMax from XMin to XMax.
                dots = new GeoObjects.Geometry.Dots();

                dot.X = traceBodyRect.XMin;
                dot.Y = traceBodyRect.YMax;
                dots.Append(dot);

                dot.X = traceBodyRect.XMax;
                dot.Y = traceBodyRect.YMax;
                dots.Append(dot);


                CommonFunction.MapCommonAPI.DispLin(disp, dots, topFrameLinInf);
            }

            //绘制右框
            if ((traceStyle & TraceStyle.TBFrame_Right) == TraceStyle.TBFrame_Right)
            {
                // The right edge runs from (XMax, YMax) down to (XMax, YMin).
                dots = new GeoObjects.Geometry.Dots();

                dot.X = traceBodyRect.XMax;
                dot.Y = traceBodyRect.YMax;
                dots.Append(dot);

                dot.X = traceBodyRect.XMax;
                dot.Y = traceBodyRect.YMin;
                dots.Append(dot);


                CommonFunction.MapCommonAPI.DispLin(disp, dots, rightFrameLinInf);
            }

            //绘制底框
            if ((traceStyle & TraceStyle.TBFrame_Bottom) == TraceStyle.TBFrame_Bottom)
            {
                // The bottom edge runs along YMin from XMin to XMax.
                dots = new GeoObjects.Geometry.Dots();

                dot.X = traceBodyRect.XMin;
                dot.Y = traceBodyRect.YMin;
                dots.Append(dot);

                dot.X = traceBodyRect.XMax;
                dot.Y = traceBodyRect.YMin;
                dots.Append(dot);


                CommonFunction.MapCommonAPI.DispLin(disp, dots, bottomFrameLinInf);
            }
        }

        /// <summary>
        /// 设置图道页的数据和比例
        /// </summary>
        /// <param name="startDepth">图道页起始深度 （<0表示忽略）</param>
        /// <param name="endDepth">图道页结束深度（<0表示忽略）</param>
        /// <param name="scale">图道页的比例尺（可为空）</param>
        public virtual bool SetPageParam(double startDepth, double endDepth, HistYScale scale = null)
        {
            // A negative depth keeps the current value; SetPageParam(-1, 800) changes only the end
            // depth.
            if (startDepth < 0)
            {
                startDepth = this.startDepth;
            }

            if (endDepth < 0)
            {
                endDepth = this.endDepth;
            }

            // The check uses the merged values and runs before any field changes, so a rejected
            // call leaves the trace as it was.
            if (startDepth >= endDepth)
            {
                return false;
            }

            this.startDepth = startDepth;
            this.endDepth = endDepth;

            if (null != scale)
            {
                // A given scale is cloned and anchored at the start depth and the body top YMax;
                // without one, the existing scale is kept and YMin is recomputed with it.
                objScale = scale.Clone();
                objScale.SetAnchorPoint(this.startDepth, traceBodyRect.YMax);
            }

            //换算从数学角度上Y坐标的矩形外框
            traceBodyRect.YMin = DepthToY(this.endDepth);

            // Only the body's vertical extent is updated; the head and the body's X range are not
            // touched.
            SetChangeFlag(true);
            return true;
        }

        /// <summary>
        /// 设置道数据
        /// </summary>
        /// <param name="firData">requires an array like double[]</param>
        /// <param name="secData">requires an array like double[]</param>
        /// <param name="dataFlag">数据标识</param>
        public virtual bool SetTraceData(Object firData, Object secData = null,
            DataImportFlag dataFlag = DataImportFlag.Normal)
        {
            return true;
        }

        /// <summary>
        /// 获取道的数据
        /// </summary>
        /// <param name="firData"></param>
        /// <param name="secData"></param>
        /// <param name="dataFlag"></param>
        public virtual bool GetTraceData(ref Object firData, ref Object secData, ref DataImportFlag dataFlag)
        {
            return true;
        }

        /// <summary>
        /// 获取道页的深度参数和深度内嵌比例尺
        /// </summary>
        public void GetPageParam(ref double startDepth, ref double endDepth, ref HistYScale scale)
        {
            
        }

        /// <summary>
        /// 获取道头的矩形范围
        /// </summary>
        /// <param name="rcTraceHead">道头矩形范围</param>
        /// <param name="withFrame">是否含框线，true：矩形外包含缓冲边界</param>
        public bool GetTraceHeadRect(ref GeoObjects.Geometry.Rect rcTraceHead, bool withFrame = false)
        {
            // A trace without a head reports an empty range and false, which GetRect uses for the
            // head part.
            if((traceTrait & TraceTrait.NoTraceHead) == TraceTrait.NoTraceHead || null == traceHead)
            {
                CommonFunction.MapCommonAPI.InitRectRange(ref rcTraceHead);
                return false;
            }

            return traceHead.GetRect(ref rcTraceHead, withFrame);
        }

        /// <summary>
        /// 获得道身的矩形范围
        /// </summary>
        /// <param name="rcTraceBody">道身矩形</param>
        /// <param name="withFrame">是否含框线，true：矩形外包含缓冲边界</param>
        public bool GetTraceBodyRect(ref GeoObjects.Geometry.Rect rcTraceBody, bool withFrame = false)
        {
            // The caller's reference is replaced with the value from Clone.
            rcTraceBody = traceBodyRect.Clone();
            if (withFrame)
            {
                // With the frame included, each side grows by half of its line's outer pen width,
                // since a line is centred on the edge. For example, a pen width of 0.4 moves XMin
                // left by 0.2. Before Initialize there is no line style and nothing is added.
                rcTraceBody.XMin -= (leftFrameLinInf?.OutPenW[0] ?? 0) / 2;
                // Right and left edges grow outward by half their pen widths, as do the top (up)
                // and bottom (down).
                rcTraceBody.XMax += (rightFrameLinInf?.OutPenW[0] ?? 0) / 2;
                rcTraceBody.YMax += (topFrameLinInf?.OutPenW[0] ?? 0) / 2;
                rcTraceBody.YMin -= (bottomFrameLinInf?.OutPenW[0] ?? 0) / 2;
            }

            // Validity is judged on the stored rectangle, not the padded one, so frame padding
            // cannot make an empty body count as present.
            return (traceBodyRect.XMax > traceBodyRect.XMin && traceBodyRect.YMax > traceBodyRect.YMin);
        }

        /// <summary>
        /// 设置道头高度
        /// </summary>
        /// <param name="height">道头高度</param>
        public bool SetTraceHeadHeight(double height)
        {
            // A negative height or a missing head fails; a height of zero is accepted.
            if (null == traceHead || height < 0)
            {
                return false;
            }

            //记录原来的道头高度
            double dOrgHei = traceHead.GetHeight();

            // The shift is the height difference: from 30 to 40 gives a move of (0, 10).
            GeoObjects.Geometry.Dot dotMoveDist
                = new GeoObjects.Geometry.Dot(0, height - dOrgHei);

            //如果高度相同，不设置
            if (Math.Abs(dotMoveDist.Y) < 0.001)
            {
                // Differences under 0.001 count as equal and nothing changes, not even the change
                // flag.
                return true;
            }

            // When the head refuses the new height, nothing is moved and the trace is not marked
            // changed.
            if (!traceHead.SetHeight(height))
            {
                return false;
            }
            // Only the head is shifted, by the height difference; the body rectangle keeps its
            // position.
            SetChangeFlag(true);

            //只能道头移动，道身不用关心
            return traceHead.Move(dotMoveDist);
        }

        /// <summary>
        /// 获道道头高度
        /// </summary>
        /// <returns></returns>
        public double GetTraceHeadHeight()
        {
            // Without a head the height is reported as 0.
            if (null == traceHead)
            {
                return 0;
            }
            return traceHead.GetHeight();
        }

        /// <summary>
        /// 设置道头标题
        /// </summary>
        /// <param name="title"></param>
        public bool SetTitle(string title)
        {
            return true;
        }

        /// <summary>
        /// 获取道头标题
        /// </summary>
        /// <returns></returns>
        public string GetTitle()
        {
            return null;
        }

        /// <summary>
        /// 设置道头字体
        /// </summary>
        /// <param name="font"></param>
        /// <param name="vertDraw"></param>
        public bool SetTitleFont(GeoObjects.Info.TextAnnInfo font, bool vertDraw = false)
        {
            return true;
        }

        /// <summary>
        /// 获取道头字体
        /// </summary>
        /// <param name="font"></param>
        /// <param name="bVertDraw"></param>
        public bool GetTitleFont(ref GeoObjects.Info.TextAnnInfo font, ref bool bVertDraw)
        {
            return true;
        }

        /// <summary>
        /// 设置道身的框线
        /// </summary>
        /// <param name="linInfo">线型信息</param>
        /// <param name="traceStyle">描绘框线的位置(TraceStyle.TBFrame_XXX)</param>
        public void SetFrameLinInf(GeoObjects.Info.LinInfo linInfo, TraceStyle traceStyle = TraceStyle.TBFrame_All)
        {
            
        }

        /// <summary>
        /// 获取道身的框线
        /// </summary>
        /// <param name="traceStyle">框线的方位(TraceStyle.TBFrame_XXX)</param>
        /// <param name="linInfo"></param>
        /// <returns></returns>
        public bool GetFrameLinInf(TraceStyle traceStyle, ref GeoObjects.Info.LinInfo linInfo)
        {
            return true;
        }

        /// <summary>
        /// 道身框线存入GIS文件
        /// </summary>
        /// <param name="gisFileInfo"></param>
        /// <param name="flag"></param>
        public bool SaveTBFrameToGISFile(CommonFunction.GisFileInfo gisFileInfo, UInt64 flag = 0)
        {
            // Writes the same edges, under the same TBFrame flags and with the same coordinates as
            // DrawTBFrame, as lines in the GIS file, so both methods must change together to keep
            // screen and file in step.
            GeoObjects.Geometry.Dot dot = new GeoObjects.Geometry.Dot();
            GeoObjects.Geometry.Dots dots;

            //保存左框
            if ((traceStyle & TraceStyle.TBFrame_Left) == TraceStyle.TBFrame_Left)
            {
                dots = new GeoObjects.Geometry.Dots();

                dot.X = traceBodyRect.XMin;
                dot.Y = traceBodyRect.YMax;
                dots.Append(dot);

                dot.X = traceBodyRect.XMin;
                dot.Y = traceBodyRect.YMin;
                dots.Append(dot);


                // Left edge, with its own line style, from top to bottom at XMin.
                CommonFunction.GisFileOper.AppendLine(gisFileInfo, dots, leftFrameLinInf);
            }

            //保存上框
            if ((traceStyle & TraceStyle.TBFrame_Top) == TraceStyle.TBFrame_Top)
            {
                dots = new GeoObjects.Geometry.Dots();

                dot.X = traceBodyRect.XMin;
                dot.Y = traceBodyRect.YMax;
                dots.Append(dot);

                dot.X = traceBodyRect.XMax;
                dot.Y = traceBodyRect.YMax;
                dots.Append(dot);


                // Top edge along YMax.
                CommonFunction.GisFileOper.AppendLine(gisFileInfo, dots, topFrameLinInf);
            }

            //保存右框
            if ((traceStyle & TraceStyle.TBFrame_Right) == TraceStyle.TBFrame_Right)
            {
                dots = new GeoObjects.Geometry.Dots();

                dot.X = traceBodyRect.XMax;
                dot.Y = traceBodyRect.YMax;
                dots.Append(dot);

                dot.X = traceBodyRect.XMax;
                dot.Y = traceBodyRect.YMin;
                dots.Append(dot);


                // Right edge from top to bottom at XMax.
                CommonFunction.GisFileOper.AppendLine(gisFileInfo, dots, rightFrameLinInf);
            }

            //保存底框
            if ((traceStyle & TraceStyle.TBFrame_Bottom) == TraceStyle.TBFrame_Bottom)
            {
                dots = new GeoObjects.Geometry.Dots();

                dot.X = traceBodyRect.XMin;
                dot.Y = traceBodyRect.YMin;
                dots.Append(dot);

                dot.X = traceBodyRect.XMax;
                dot.Y = traceBodyRect.YMin;
                dots.Append(dot);


                // Bottom edge along YMin.
                CommonFunction.GisFileOper.AppendLine(gisFileInfo, dots, bottomFrameLinInf);
            }

            // True is returned whatever was written, including when no TBFrame flag is set.
            return true;
        }
        #endregion

        /// <summary>
        /// Converts a depth to a map Y through the embedded scale; it needs objScale, which
        /// Initialize or SetPageParam with a scale provides.
        /// </summary>
        public double DepthToY(double depth)
        {
            return objScale.DepthToY(depth);
        }

        /// <summary>
        /// The inverse of DepthToY, through the same scale.
        /// </summary>
        public double YToDepth(double Y)
        {
            return objScale.YToDepth(Y);
        }
    }
    #endregion
}
