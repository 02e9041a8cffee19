/*
 * A map tool lets the user drag a rectangle over a MapControl with the left mouse button and draws
 * it in blue while dragging. On release it converts the rectangle from window pixels to map
 * coordinates and raises GetRect with the result. Start installs the tool and creates the drawing
 * objects again if needed. Stop removes the tool and disposes those objects, so Start must run
 * before the tool is used again.
 */
using System;
using RalteTec.GISControl;
using System.Windows.Forms;
using System.Drawing;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap;
using RalteTec.Geologic.Map;

namespace RalteTec.G3DStratRegModel
{
    public class PickRect:GISBasTool//画框选择类
    {
        private MapControl control = null;
        private Graphics graphics2D = null;
        SolidBrush brush=null;
        Transformation Trans = null;
        Rectangle rect;
        Point startPoint;
        public GMSimpleLayer activeLayer;
        public delegate void GISRectHandler(Rect rc);
   
        public event GISRectHandler GetRect;
        public PickRect(MapControl ctrl,GMSimpleLayer active)
        {
            control = ctrl;
            graphics2D = Graphics.FromHwnd(control.ViewHandle);
            brush = new SolidBrush(System.Drawing.Color.Blue);
            rect=new Rectangle();
            activeLayer = active;

        }
        public override int OnMouseDown(object sender, MouseEventArgs e)//鼠标压下
        {
            if (e.Button == MouseButtons.Left)
            {
                // A new drag starts with no size, so a click without moving reports an empty area.
                rect.X = e.X;
                rect.Y = e.Y;
                rect.Width = rect.Height = 0;
                startPoint = new Point(e.X, e.Y);
            }
            return base.OnMouseDown(sender, e);
        }
        public override int OnMouseUp(object sender, MouseEventArgs e)//鼠标弹起
        {
            if (e.Button == MouseButtons.Left)
            {
                control.Refresh();
                TranseRect();
            }

            return base.OnMouseUp(sender, e);
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)//鼠标滚动
        {
            return base.OnMouseWheel(sender, e);
        }
        public override int OnMouseMove(object sender, MouseEventArgs e){//鼠标移动
            if (e.Button == MouseButtons.Left)
            {
                // Min and Abs keep the rectangle's size positive whichever way the mouse moves;
                // for example, a start of (100,80) and a mouse at (40,120) give X=40, Y=80,
                // Width=60, Height=40.
                rect.X = Math.Min(e.X, startPoint.X);
                rect.Y = Math.Min(e.Y, startPoint.Y);
                rect.Width = Math.Abs(e.X - startPoint.X);
                rect.Height = Math.Abs(e.Y - startPoint.Y);
                // The refresh comes before the fill so the map is redrawn first and only the
                // current rectangle is painted over it.
                control.Refresh();//矩形实时显示
                graphics2D.FillRectangle(brush, rect);
            }
                return base.OnMouseMove(sender, e);
        }

        private void TranseRect()
        {
            double dX1 = 0;
            double dY1 = 0;

            Rect rc = new Rect();
            Trans = control.Transformation;
            // Without a transformation nothing is converted and GetRect is not raised.
            if (Trans == null)
                return;

            // Window Y grows downward, so the bottom-left pixel corner gives XMin/YMin and the
            // top-right corner gives XMax/YMax.
            Trans.WpToLp(rect.X, rect.Bottom, ref dX1, ref dY1);
            rc.XMin = dX1;
            rc.YMin = dY1;
            Trans.WpToLp(rect.Right, rect.Y, ref dX1, ref dY1);
            rc.XMax = dX1;
            rc.YMax = dY1;
            if (GetRect!=null)
                GetRect(rc);
        }
        public void Start()//设置画框工具
        {
            // Stop disposes and nulls these objects, so they are rebuilt here when the tool is
            // started again.
            graphics2D = graphics2D ?? Graphics.FromHwnd(control.ViewHandle);
            brush = brush ?? new SolidBrush(System.Drawing.Color.Blue);
            control.SetBasTool(this);
        }
        public void Stop()//停止画框工具
        {
             control.SetBasTool(null);
             graphics2D.Dispose();
             brush.Dispose();
             graphics2D = null;
             brush = null;
        }
    }  
}
