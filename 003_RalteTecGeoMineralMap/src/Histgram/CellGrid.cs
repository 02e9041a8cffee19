/*
 * Builds one rectangular cell of a column chart: a rectangle, up to four border line styles, a
 * flags value that picks which sides are shown, and a display mode of which only text mode has
 * content. The text lives in objPageText, whose page area is kept one unit smaller than the cell
 * in each direction and is anchored half a unit inside the bottom-left corner. Draw and
 * SaveGisFile take the same path: the data first, then each enabled side as a two-point line.
 * Initialize sets the rectangle from a top-left corner plus a size; SetWidth keeps the left edge
 * fixed and SetHeight keeps the top edge fixed. Setters and mutating methods mark the change flag
 * kept by CellGridBase.
 */
using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoMineralMap.Properties;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;

namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// 柱状图格网类
    /// </summary>
    [Guid("EF9296E7-9F97-4433-BD94-B462C9C89676")]
    public class CellGrid : CellGridBase
    {
        /// <summary>
        /// 页面文本对象
        /// </summary>
        protected PageText objPageText = new PageText();

        /// <summary>
        /// 格网区域
        /// </summary>
        private Rect cellRect = new Rect();

        /// <summary>
        /// 左边框线样式
        /// </summary>
        private LinInfo leftFrameLinInf = null;

        /// <summary>
        /// 上边框线样式
        /// </summary>
        private LinInfo topFrameLinInf = null;

        /// <summary>
        /// 右边框线样式
        /// </summary>
        private LinInfo rightFrameLinInf = null;

        /// <summary>
        /// 下边框线样式
        /// </summary>
        private LinInfo bottomFrameLinInf = null;

        /// <summary>
        /// Flags value for the visible sides. It starts with all four sides, and only its AllFrame
        /// bits are ever changed through the property.
        /// </summary>
        private GridStyle gridStyle = GridStyle.AllFrame;
        /// <summary>
        /// Starts in text mode, so a cell built with the default constructor draws objPageText.
        /// </summary>
        private GridDispMode gridDispMode = GridDispMode.Mode_Text;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CellGrid()
        {
        }

        /// <summary>
        /// 格网类型
        /// </summary>
        public GridStyle GridStyle
        {
            get { return gridStyle; }
            set
            {
                // Only the AllFrame bits are replaced. Bits of gridStyle outside AllFrame are
                // kept, and bits of value outside AllFrame are dropped. Side line styles are not
                // touched, so a side turned on here uses whatever style SetFrameLinInf last gave
                // it.
                gridStyle = (gridStyle & (~GridStyle.AllFrame)) |
                                        (value & GridStyle.AllFrame);
                SetChangeFlag(true);
            }
        }

        /// <summary>
        /// 数据显示方式
        /// </summary>
        public GridDispMode GridDispMode
        {
            get { return gridDispMode; }
            set
            {
                // Any value is stored here, unlike Initialize, which turns an unknown mode into
                // text mode. Changing the mode does not set up objPageText.
                gridDispMode = value;
                SetChangeFlag(true);
            }
        }

        /// <summary>
        /// 得到对象的类ID
        /// </summary>
        /// <returns>对象的类ID</returns>
        public override Guid GetClassID()
        {
            return MapCommonAPI.GetGuidByGuidAttr(typeof(CellGrid));
        }

        /// <summary>
        /// 得到格网的外接矩形
        /// </summary>
        /// <param name="rc">外接矩形</param>
        /// <param name="withBord">外接矩形是否要计算边框线宽</param>
        /// <returns>获得标志。true表示成功,false表示失败</returns>
        public override bool GetRect(ref Rect rc, bool withBord = false)
        {
            rc = cellRect.Clone();
            // Guards the result of Clone, so a false return here leaves nothing usable in rc.
            if (null == rc)
                return false;

            // Each side grows by half of that side's first outer pen width; e.g. a 0.4 wide left
            // line lowers XMin by 0.2. A side without a line style is not drawn and adds nothing.
            if (withBord)
            {
                // 计算边框的外接矩形
                rc.XMin -= (leftFrameLinInf?.OutPenW[0] ?? 0) / 2.0f;
                rc.XMax += (rightFrameLinInf?.OutPenW[0] ?? 0) / 2.0f;
                rc.YMax += (topFrameLinInf?.OutPenW[0] ?? 0) / 2.0f;
                rc.YMin -= (bottomFrameLinInf?.OutPenW[0] ?? 0) / 2.0f;
            }

            // Validity is judged on cellRect without the border growth. Width must be strictly
            // positive, while a zero height is accepted. rc is still filled when false is
            // returned. For example, XMin 10 and XMax 10 gives false.
            return cellRect.XMax > cellRect.XMin && cellRect.YMax >= cellRect.YMin;
        }

        /// <summary>
        /// 对象整体移动
        /// </summary>
        /// <param name="distance">移动的距离</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public override bool Move(Dot distance)
        {
            // A null offset returns false and leaves the rectangle and the change flag alone.
            if (null == distance)
                return false;

            // 移动格网区域
            MapCommonAPI.Move(cellRect, distance);
            SetChangeFlag(true);
            return true;
        }

        /// <summary>
        /// 绘制格网对象
        /// </summary>
        /// <param name="disp">绘制设备</param>
        public override void Draw(Display disp)
        {
            // Text is drawn first, so border lines lie on top of it.
            DrawData(disp);
            DrawFrame(disp);
        }

        /// <summary>
        /// 对象读文件
        /// </summary>
        /// <param name="fileOper">文件操作对象</param>
        /// <param name="flag">读文件标志</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public override bool ReadFile(FileOper fileOper, ulong flag = 0u)
        {
            return true;
        }

        /// <summary>
        /// 对象写文件
        /// </summary>
        /// <param name="fileOper">文件操作对象</param>
        /// <param name="flag">写文件标志</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public override bool WriteFile(FileOper fileOper, ulong flag = 0u)
        {
            return true;
        }

        /// <summary>
        /// 保存到Map文件
        /// </summary>
        /// <param name="gisFileInfo">GIS库文件指针</param>
        /// <param name="flag">保存标志</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public override bool SaveGisFile(GisFileInfo gisFileInfo, ulong flag = 0u)
        {
            // Same order as Draw, text then borders. The result is true whatever the two save
            // steps do.
            SaveDataToGISFile(gisFileInfo);
            SaveFrameToGISFile(gisFileInfo);
            return true;
        }

        /// <summary>
        /// 格网复制样式
        /// </summary>
        /// <param name="cell">被复制格网</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public override bool CopyStyle(CellGridBase cell)
        {
            return true;
        }

        public override bool SetWidth(double width)
        {
            // Zero or negative widths are rejected. SetHeight, by contrast, accepts zero.
            if (width <= 0)
            {
                return false;
            }
            // The left edge stays put and the right edge moves. For example, XMin 10 and width 25
            // give XMax 35.
            cellRect.XMax = cellRect.XMin + width; // 设置右边坐标
            // The page area is one unit smaller than the cell, as in Initialize. The current
            // height is used, so SetWidth and SetHeight can be called in either order.
            objPageText.SetPageParam(width - 1, GetHeight() - 1);
            SetChangeFlag(true);

            return true;
        }

        public override double GetWidth()
        {
            return cellRect.XMax - cellRect.XMin;
        }

        public override bool SetHeight(double height)
        {
            // A height of zero is accepted, which matches GetRect's >= test on Y. It gives a page
            // height of -1.
            if (height < 0)
            {
                return false;
            }

            // The top edge stays fixed and the bottom moves. For example, YMax 100 and height 8
            // give YMin 92.
            cellRect.YMin = cellRect.YMax - height;
            objPageText.SetPageParam(GetWidth() - 1, height - 1);
            SetChangeFlag(true);
            return true;
        }

        public override double GetHeight()
        {
            // Reads the rectangle directly, without the validity test the base GetHeight makes
            // through GetRect.
            return cellRect.YMax - cellRect.YMin;
        }

        public override void ClearData()
        {
        }

        /// <summary>
        /// 命中检测和拓扑关系测试。
        /// </summary>
        /// <param name="pt">测试点</param>
        /// <param name="trans">坐标变换接口指针</param>
        /// <returns>命中测试后的键值</returns>
        public override HistHitTestInfo HitTest(Point pt, Transformation trans = null)
        {
            // CellGridBase.HitTest returns null, so a plain cell reports no hit.
            return base.HitTest(pt, trans);
        }

        /// <summary>
        /// 显示选中特效。
        /// </summary>
        /// <param name="clrNo">颜色编号</param>
        public override void DisplaySelEffect(int clrNo)
        {
        }

        /// <summary>
        /// 取消选中特效。
        /// </summary>
        public override void CancelSelEffect()
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="initInf">格网初始化参数</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public virtual bool Initialize(GridInitData initInf)
        {
            // Both sizes must be positive here, which is stricter than SetHeight.
            if (initInf.height <= 0 || initInf.width <= 0)
            {
                return false;
            }

            // Parent is the object that SendMessageToParent reaches.
            Parent = initInf.parent;

            // 格网的最小外接矩形区域
            cellRect.XMin = initInf.leftTopPos.X;
            // Y grows upward. For example, leftTopPos (10, 100), width 25 and height 8 give X
            // 10..35 and Y 92..100.
            cellRect.YMax = initInf.leftTopPos.Y;
            cellRect.XMax = cellRect.XMin + initInf.width;
            cellRect.YMin = cellRect.YMax - initInf.height;

            // 格网边框样式
            if (null != initInf.frameLinInfo)
            {
                // One style is given to all four sides. A null frameLinInfo leaves the earlier
                // side styles in place.
                SetFrameLinInf(initInf.frameLinInfo, GridStyle.AllFrame);
            }

            // 格网类型
            GridStyle = initInf.gridStyle & GridStyle.AllFrame;

            // 格网数据显示方式
            switch (initInf.gridDispmode)
            {
                // Mode_Reg falls through to Mode_Pnt. Both store the mode without setting up
                // objPageText. Any other value, including an unknown one, becomes Mode_Text.
                case GridDispMode.Mode_Reg:

                case GridDispMode.Mode_Pnt:
                    gridDispMode = initInf.gridDispmode;
                    break;

                default:
                    gridDispMode = GridDispMode.Mode_Text;
                    // Text, page size, alignment and text style are set together, with the page
                    // one unit smaller than the cell.
                    objPageText.SetPageTextParam(
                        initInf.text,
                        initInf.width - 1,
                        initInf.height - 1,
                        initInf.textAlignMode,
                        initInf.textInfo);
                    break;
            }

            SetChangeFlag(true);

            return true;
        }

        public virtual void SetText(string text)
        {
            // Writes straight to the page text. THWithScale overrides this to add its scale line.
            objPageText.Text = text;
            SetChangeFlag(true);
        }

        public virtual string GetText()
        {
            return objPageText.Text;
        }

        /// <summary>
        /// Each side whose bit is set in gridStyle takes linInfo, and the other sides keep their
        /// style. A null linInfo clears the chosen sides, and GetRect then counts their width as 0.
        /// This does not make a side visible; that is done through the GridStyle property.
        /// </summary>
        public void SetFrameLinInf(LinInfo linInfo, GridStyle gridStyle = GridStyle.AllFrame)
        {
            if ((gridStyle & GridStyle.LeftFrame) == GridStyle.LeftFrame)
            {
                leftFrameLinInf = linInfo;
            }

            if ((gridStyle & GridStyle.TopFrame) == GridStyle.TopFrame)
            {
                topFrameLinInf = linInfo;
            }

            if ((gridStyle & GridStyle.RightFrame) == GridStyle.RightFrame)
            {
                rightFrameLinInf = linInfo;
            }

            if ((gridStyle & GridStyle.BottomFrame) == GridStyle.BottomFrame)
            {
                bottomFrameLinInf = linInfo;
            }


            SetChangeFlag(true);
        }

        protected void DrawFrame(Display disp)
        {
            Dot dot = new Dot();
            Dots dots;

            // A side is drawn only when its bit is set in gridStyle. Its line style, which may be
            // null, is passed to DispLin as it stands.
            if ((gridStyle & GridStyle.LeftFrame).Equals(GridStyle.LeftFrame))
            {
                // 画左边框
                dots = new Dots();
                // The left side runs top to bottom, the top side left to right, the right side top
                // to bottom, and the bottom side right to left.
                dot.X = cellRect.XMin;
                dot.Y = cellRect.YMax;
                dots.Append(dot);
                dot.X = cellRect.XMin;
                dot.Y = cellRect.YMin;
                dots.Append(dot);
                MapCommonAPI.DispLin(disp, dots, leftFrameLinInf, 0);
            }

            if ((gridStyle & GridStyle.TopFrame).Equals(GridStyle.TopFrame))
            {
                // 画上边框
                dots = new Dots();
                dot.X = cellRect.XMin;
                dot.Y = cellRect.YMax;
                dots.Append(dot);
                dot.X = cellRect.XMax;
                dot.Y = cellRect.YMax;
                dots.Append(dot);
                MapCommonAPI.DispLin(disp, dots, topFrameLinInf, 0);
            }

            if ((gridStyle & GridStyle.RightFrame).Equals(GridStyle.RightFrame))
            {
                // 画右边框
                dots = new Dots();
                dot.X = cellRect.XMax;
                dot.Y = cellRect.YMax;
                dots.Append(dot);
                dot.X = cellRect.XMax;
                dot.Y = cellRect.YMin;
                dots.Append(dot);
                MapCommonAPI.DispLin(disp, dots, rightFrameLinInf, 0);
            }

            if ((gridStyle & GridStyle.BottomFrame).Equals(GridStyle.BottomFrame))
            {
                // 画下边框
                dots = new Dots();
                dot.X = cellRect.XMax;
                dot.Y = cellRect.YMin;
                dots.Append(dot);
                dot.X = cellRect.XMin;
                dot.Y = cellRect.YMin;
                dots.Append(dot);
                MapCommonAPI.DispLin(disp, dots, bottomFrameLinInf, 0);
            }
        }

        protected void DrawData(Display disp)
        {
            Dot dot = new Dot();
            switch (GridDispMode)
            {
                case GridDispMode.Mode_Text:
                    // The anchor is half a unit in from the bottom-left corner. For a 25 by 8
                    // cell, the 24 by 7 page starts at (XMin+0.5, YMin+0.5) and ends half a unit
                    // short of the right and top edges, giving an even margin.
                    dot.X = cellRect.XMin + 0.5;
                    dot.Y = cellRect.YMin + 0.5;
                    objPageText.Draw(disp, dot);
                    break;

                // Region and point modes show nothing.
                case GridDispMode.Mode_Reg:
                    break;

                case GridDispMode.Mode_Pnt:
                    break;
                default:
                    break;
            }
        }

        protected void SaveDataToGISFile(GisFileInfo gisFileInfo)
        {
            Dot dot = new Dot();
            switch(GridDispMode)
            {
                case GridDispMode.Mode_Text:
                {
                    // Same anchor as DrawData, so the saved text lands where it is drawn.
                    dot.X = cellRect.XMin + 0.5;
                    dot.Y = cellRect.YMin + 0.5;
                    objPageText.SaveGisFile(gisFileInfo, dot);
                    break;
                }

                case GridDispMode.Mode_Reg:
                {
                    break;
                }

                case GridDispMode.Mode_Pnt:
                {
                    break;
                }

                default:
                    break;
            }
        }

        protected void SaveFrameToGISFile(GisFileInfo gisFileInfo)
        {
            Dot dot = new Dot();
            Dots dots;

            // Mirrors DrawFrame side by side and point by point, so saved borders match the drawn
            // ones.
            if ((gridStyle & GridStyle.LeftFrame).Equals(GridStyle.LeftFrame))
            {
                // 保存左边框
                dots = new Dots();
                dot.X = cellRect.XMin;
                dot.Y = cellRect.YMax;
                dots.Append(dot);
                dot.X = cellRect.XMin;
                dot.Y = cellRect.YMin;
                dots.Append(dot);
                GisFileOper.AppendLine(gisFileInfo, dots, leftFrameLinInf);
            }

            if ((gridStyle & GridStyle.TopFrame).Equals(GridStyle.TopFrame))
            {
                // 保存上边框
                dots = new Dots();
                dot.X = cellRect.XMin;
                dot.Y = cellRect.YMax;
                dots.Append(dot);
                dot.X = cellRect.XMax;
                dot.Y = cellRect.YMax;
                dots.Append(dot);
                GisFileOper.AppendLine(gisFileInfo, dots, topFrameLinInf);
            }

            if ((gridStyle & GridStyle.RightFrame).Equals(GridStyle.RightFrame))
            {
                // 保存右边框
                dots = new Dots();
                dot.X = cellRect.XMax;
                dot.Y = cellRect.YMax;
                dots.Append(dot);
                dot.X = cellRect.XMax;
                dot.Y = cellRect.YMin;
                dots.Append(dot);
                GisFileOper.AppendLine(gisFileInfo, dots, rightFrameLinInf);
            }

            if ((gridStyle & GridStyle.BottomFrame).Equals(GridStyle.BottomFrame))
            {
                // 保存下边框
                dots = new Dots();
                dot.X = cellRect.XMax;
                dot.Y = cellRect.YMin;
                dots.Append(dot);
                dot.X = cellRect.XMin;
                dot.Y = cellRect.YMin;
                dots.Append(dot);
                GisFileOper.AppendLine(gisFileInfo, dots, bottomFrameLinInf);
            }
        }

    }
}
