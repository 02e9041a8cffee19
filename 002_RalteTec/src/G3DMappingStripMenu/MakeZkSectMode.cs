/*
 * Lets the user draw a polyline on the 3D map and passes it to a section dialog. A left press
 * starts capture. While capture is on, each release of any button other than the right one appends
 * the point, converted from window to logical coordinates. Mouse moves draw a rubber-band segment
 * from the last point, and a PostRefresh handler redraws the segments already fixed. A right
 * release ends capture: with two or more points, DoSect opens the section form, writes the section
 * XML, restores the view and removes the active tool; with fewer, the points are thrown away. A
 * left double-click clears the line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GISControl;
using System.Drawing;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using SectChrtFunDeposit;
using RalteTec.Geologic.Model;

namespace G3DMappingStripMenu
{
    /// <summary>
    /// 圈图制作钻孔剖面
    /// </summary>
    public class MakeZkSectMode : CustomToolStripMenu
    {
        /// <summary>
        /// GDI+ 绘图对象
        /// </summary>
        private System.Drawing.Graphics graphics2D=null;
        /// <summary>
        /// 上一次的屏幕坐标系点
        /// </summary>
        private System.Drawing.Point oldPnt;
        /// <summary>
        /// 画笔
        /// </summary>
        private System.Drawing.Pen pen=null;
        /// <summary>
        /// 坐标变换对象
        /// </summary>
        private Transformation Trans;
        /// <summary>
        /// 点集
        /// </summary>
        private System.Collections.Generic.List<System.Drawing.Point> Pnts=null;
        /// <summary>
        /// 是否捕捉
        /// </summary>
        public bool bCatch;
        /// <summary>
        /// 点集
        /// </summary>
        public Dots Line = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public MakeZkSectMode(IApplication app):base(app)
        {
            // The graphics object is tied to the control's view window. It is used only by Show
            // and is checked for null in the mouse handlers.
            graphics2D = Graphics.FromHwnd(control.ViewHandle);
            pen = new Pen(Color.Blue);
            Pnts = new List<Point>();
            Line = new Dots();
            bCatch = false;
            control.MouseWheelZoom = true;
            // The handler stays attached for the life of this instance. Any refresh, including the
            // ones done while the line is being drawn, redraws the line built so far.
            control.PostRefresh+=new MapControl.PostRefreshEventHandle(control_PostRefresh);
        }
        void control_PostRefresh(object sender, EventArgs e)
        {
            DrawLine();
        }

        /// <summary>
        /// 响应右键菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        //---------------------------------------------------------------------
        public override int OnContextMenu(int X, int Y)
        {
            // While capture is on, a right-click shows no menu and returns 1, so that the right
            // release can finish the line in OnMouseUp.
            if (bCatch)
            {
                return 1;
            }
            return base.OnContextMenu(X, Y);
        }
        /// <summary>
        /// 双击事件
        /// </summary>
        /// <returns></returns>
        //---------------------------------------------------------------------
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Both the screen point list and the logical line are emptied and capture is
                // stopped. The refresh then erases anything drawn.
                Pnts.Clear();
                bCatch = false;
                Line.Clear();
                control.Refresh();
            }
            return base.OnMouseDbClick(sender, e);
        }
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The press point is saved for every button, but only the left button turns capture
            // on.
            oldPnt.X = e.X;
            oldPnt.Y = e.Y;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                bCatch = true;
            }
            return base.OnMouseDown(sender, e);
        }
        /// <summary>
        /// 生成剖面
        /// </summary>
        //--------------------------------------------------------------------
        public void DoSect()
        {
            // Without an active layer or its map layer there is no URL to give the form, so
            // nothing happens. OnMouseUp still clears the line afterwards.
            if (Activelayer == null)
            {
                return;
            }
            if (Activelayer.m_mapLayer == null)
            {
                return;
            }
            string url = Activelayer.m_mapLayer.URL;
            //在此处产生剖面图
            RalteTec_G3DMapping_Plugin.SectPropertyForm pfrm = new RalteTec_G3DMapping_Plugin.SectPropertyForm(App);
            pfrm.URL = url;
            pfrm.DotSet = Line;
            if (pfrm.ShowDialog() == DialogResult.OK)
            {
                System.Windows.Forms.MessageBox.Show("生成剖面完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            // The section arguments are written whichever way the dialog closes. The completion
            // message appears only when the dialog returns OK.
            UrbanSectParam args = pfrm.SectArgs;
            SectChartFunAPI.WriteSectXml(args);
            pfrm.Dispose();

            //显示缺省图层
            GMRunTime.SetViewShow(App, CtrlType.CTL_MAP, false);
            if (control != null) { control.Restore(); }
            control.SetBasTool(null);
        }
        /// <summary>
        /// 鼠标松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        //--------------------------------------------------------------------
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // A right release ends capture only if one is running. A right release outside capture
            // goes straight to the base handler.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && bCatch == true)
            {
                bCatch = false;
                // A section needs at least two points, that is, one segment. Zero or one point is
                // discarded and the view redrawn.
                if (Line.Count <= 1)
                {
                    Line.Clear();
                    control.Refresh();
                    return base.OnMouseUp(sender, e);
                }
                DoSect();

                Line.Clear();
                control.Refresh();
            }

            // After a finished or discarded line, and whenever capture is off, nothing is
            // appended.
            if (bCatch == false)
            {
                return base.OnMouseUp(sender, e);
            }

            if (graphics2D == null)
            {
                return 0;
            }
            double lpX = 0, lpY = 0;

            // Points are stored in logical map units so that the line stays in place when the view
            // is zoomed or panned. For example, two left clicks append two Dots, and DrawLine then
            // draws one segment between them.
            control.Transformation.WpToLp(e.X, e.Y, ref lpX, ref lpY);
            Line.Append(new Dot(lpX, lpY));
            oldPnt = new System.Drawing.Point(e.X, e.Y);
            return base.OnMouseUp(sender, e);
        }
        /// <summary>
        /// 绘制线
        /// </summary>
        //--------------------------------------------------------------------
        private void DrawLine()
        {
            // N stored points give N−1 segments, drawn in field-coordinate units to match the
            // stored Dots.
            if (Line.Count < 2)
            {
                return;
            }
            EditXORDraw xor = new EditXORDraw(control.Display);
            xor.Begin();
            xor.SetPen(1, 5);
            xor.SetUnitMode(UnitMode.FieldCoordUnit);
            for (int i = 0; i < Line.Count - 1; i++)
            {
                xor.DrawLine(Line.GetItem(i), Line.GetItem(i + 1), false);
            }
            xor.EndNoBlt();
        }
        /// <summary>
        /// 滚轮响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return base.OnMouseWheel(sender, e);
        }
        /// <summary>
        /// MouseMove
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The rubber band is drawn only while capture is on and at least one point exists,
            // because it starts at the last stored point.
            if (bCatch == false)
            {
                return base.OnMouseMove(sender, e);
            }

            if (graphics2D == null)
            {
                return 0;
            }
            if (Line.Count < 1)
            {
                return 0;
            }
            // The view is refreshed before drawing, so each move shows one segment from the last
            // point to the cursor rather than a trail of old ones.
            control.TryRefresh();
            {
                EditXORDraw xor = new EditXORDraw(control.Display);
                xor.Begin();
                xor.SetPen(1, 5);
                xor.SetUnitMode(UnitMode.FieldCoordUnit);
                double x1 = 0, y1 = 0;
                double tmpX = 0, tmpY = 0;

                x1 = Line.GetItem(Line.Count - 1).X;
                y1 = Line.GetItem(Line.Count - 1).Y;
                control.Transformation.WpToLp(e.X, e.Y, ref tmpX, ref tmpY);

                xor.DrawLine(new Dot(x1, y1), new Dot(tmpX, tmpY), false);
                xor.EndNoBlt();
            }
            // While capture is on, the base move handler is not called.
            return 0;
        }
        /// <summary>
        /// 线转换
        /// </summary>
        //------------------------------------------------------------------
        public void TranseDot()
        {
            // Rebuilds the logical line from the screen points, throwing away any Dots already in
            // Line.
            Trans = control.Transformation;
            if (Trans == null)
            {
                return;
            }
            double x = 0, y = 0;
            Line.Clear();
            for (int i = 0; i < Pnts.Count; ++i)
            {
                Trans.WpToLp(Pnts[i].X, Pnts[i].Y, ref x, ref y);
                Line.Append(new Dot(x, y));
            }
        }
        public void ReverseTranseDot()
        {
            // The reverse conversion cuts coordinates to whole pixels: a window x of 12.7 becomes
            // 12.
            Trans = control.Transformation;
            if (Trans == null)
            {
                return;
            }
            double x = 0, y = 0;
            Pnts.Clear();
            for (int i = 0; i < Line.Count; ++i)
            {
                Trans.LpToWp(Line.GetItem(i).X, Line.GetItem(i).Y, ref x, ref y);
                Pnts.Add(new Point((int)x, (int)y));
            }
        }
        /// <summary>
        /// 绘制
        /// </summary>
        //------------------------------------------------------------------
        public void Show()
        {
            control.Refresh();
            // After a refresh, the screen points are drawn with the blue GDI+ pen, which needs at
            // least two points to form a line.
            if (Pnts.Count < 2)
            {
                return;
            }
            graphics2D.DrawLines(pen, Pnts.ToArray());
        }
    }
}
