// Stand-in of the host's drawing surface (RalteTec.GeoMap.Display and Transformation): draws
// through GDI+ on a Graphics; logical (map) coordinates have Y up, device (window) pixels Y down.
using System;
using System.Collections.Generic;
using System.Drawing;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMap
{
    public enum DeviceType { SCREENDISPLAY }
    public enum SymbolGeomType { Point, Line, Pattern }

    /// <summary>Logical to device mapping: a scale and the logical point at the device origin.</summary>
    public class Transformation
    {
        private double scale = 1, x0, y0;
        private int width = 1, height = 1;

        public double Scale { get { return scale; } }

        /// <summary>Shows the logical rectangle whole and centred in a device of the given size.</summary>
        public void Fit(Rect rc, int w, int h)
        {
            width = Math.Max(1, w); height = Math.Max(1, h);
            double dx = Math.Max(rc.XMax - rc.XMin, 1e-9), dy = Math.Max(rc.YMax - rc.YMin, 1e-9);
            scale = Math.Min(width / dx, height / dy);
            x0 = (rc.XMin + rc.XMax) / 2 - width / 2.0 / scale;
            y0 = (rc.YMin + rc.YMax) / 2 + height / 2.0 / scale;
        }

        public void SetDeviceSize(int w, int h) { width = Math.Max(1, w); height = Math.Max(1, h); }

        /// <summary>Zooms by a factor about a device point.</summary>
        public void Zoom(double factor, double px, double py)
        {
            double lx = 0, ly = 0;
            WpToLp(px, py, ref lx, ref ly);
            scale *= factor;
            x0 = lx - px / scale; y0 = ly + py / scale;
        }

        /// <summary>Moves the view by a device offset.</summary>
        public void Pan(double dxPixels, double dyPixels) { x0 -= dxPixels / scale; y0 += dyPixels / scale; }

        public Transformation Clone() { return (Transformation)MemberwiseClone(); }

        /// <summary>The logical rectangle the device shows.</summary>
        public Rect GetDispRect()
        {
            return new Rect(x0, y0 - height / scale, x0 + width / scale, y0);
        }

        public void LpToDp(double x, double y, ref double dx, ref double dy) { dx = (x - x0) * scale; dy = (y0 - y) * scale; }

        public void LpToDp(ref Dots dots)
        {
            for (int i = 0; i < dots.Count; i++)
            {
                Dot d = dots.GetItem(i);
                double dx = 0, dy = 0;
                LpToDp(d.X, d.Y, ref dx, ref dy);
                d.X = dx; d.Y = dy;
            }
        }

        public void LpToWp(double x, double y, ref double wx, ref double wy) { LpToDp(x, y, ref wx, ref wy); }
        public void WpToLp(double wx, double wy, ref double x, ref double y) { x = x0 + wx / scale; y = y0 - wy / scale; }
    }

    /// <summary>The colour numbers of the stand-in's system library.</summary>
    public static class Palette
    {
        private static readonly Color[] colors =
        {
            Color.White, Color.Black, Color.Red, Color.Green, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta,
            Color.Gray, Color.White, Color.LightYellow, Color.Orange, Color.SaddleBrown, Color.LightGreen,
            Color.LightBlue, Color.Pink
        };

        public static Color Get(int n)
        {
            if (n >= 0 && n < colors.Length) return colors[n];
            int h = n * 2654435 & 0xFFFFFF;
            return Color.FromArgb(255, (h >> 16) & 0xFF, (h >> 8) & 0xFF, h & 0xFF);
        }
    }

    /// <summary>A drawing surface in device pixels; sizes in infos are logical units, scaled by the transformation.</summary>
    public class Display
    {
        private readonly Transformation trans;
        private Graphics g;
        private Func<Graphics> source;
        private PointF current;

        public Display(Transformation trans, Func<Graphics> graphicsSource) { this.trans = trans; source = graphicsSource; }

        /// <summary>A display over an image: the logical rectangle fills it.</summary>
        public static Display FromImage(Image img, Rect logical)
        {
            Transformation t = new Transformation();
            t.Fit(logical, img.Width, img.Height);
            return new Display(t, () => Graphics.FromImage(img));
        }

        public DeviceType DeviceType { get { return DeviceType.SCREENDISPLAY; } }
        public Transformation GetTransformation() { return trans; }

        public void Begin()
        {
            if (g == null) g = source();
            if (g != null) g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        }

        public void End()
        {
            if (g != null) g.Dispose();
            g = null;
        }

        private float Px(double logical) { return (float)Math.Max(1, logical * trans.Scale); }

        private static PointF[] Points(List<Dot> dots)
        {
            return dots.ConvertAll(d => new PointF((float)d.X, (float)d.Y)).ToArray();
        }

        public bool DrawPoint(Dot d, PntInfo info, int color)
        {
            if (g == null || d == null) return false;
            float r = Px(info == null ? 2 : info.Height / 2);
            int c = color > 0 ? color : info != null && info.OutClr != null && info.OutClr.Length > 0 ? info.OutClr[0] : 1;
            using (Brush b = new SolidBrush(Palette.Get(c))) g.FillEllipse(b, (float)d.X - r, (float)d.Y - r, 2 * r, 2 * r);
            return true;
        }

        public bool DrawLine(GeoVarLine line, LinInfo info, int color)
        {
            if (g == null || line == null || line.items.Count < 2) return false;
            int c = color > 0 ? color : info != null && info.OutClr != null && info.OutClr.Length > 0 ? info.OutClr[0] : 1;
            float w = info != null && info.OutPenW != null && info.OutPenW.Length > 0 ? (float)(info.OutPenW[0] * trans.Scale) : 1;
            using (Pen p = new Pen(Palette.Get(c), Math.Max(1, w))) g.DrawLines(p, Points(line.items));
            return true;
        }

        public bool DrawReg(GeoPolygon reg, RegInfo info, int color)
        {
            if (g == null || reg == null || reg.Dots == null) return false;
            int c = color > 0 ? color : info != null ? info.FillClr : 1;
            using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                foreach (List<Dot3D> ring in reg.Parts())
                    if (ring.Count > 2) path.AddPolygon(Points(ring.ConvertAll(d => new Dot(d.X, d.Y))));
                using (Brush b = new SolidBrush(Palette.Get(c))) g.FillPath(b, path);
            }
            return true;
        }

        public bool DrawText(Dot d, string text, TextAnnInfo info)
        {
            if (info == null) return false;
            return DrawText(d, text, info.Height, info.Width, 0, 0, info.Angle, info.Space, 0, info.Color, 0, false);
        }

        /// <summary>Draws a text with its lower-left corner at the device point; height in logical units.</summary>
        public bool DrawText(Dot d, string text, double height, double width, short zt, short zx, double angle,
            double space, double hvpl, double color, double extScale, bool fill)
        {
            if (g == null || d == null || string.IsNullOrEmpty(text)) return false;
            float px = Math.Max(1f, (float)(height * trans.Scale));
            using (Font f = new Font(FontFamily.GenericSansSerif, px, GraphicsUnit.Pixel))
            using (Brush b = new SolidBrush(Palette.Get((int)color)))
            {
                string[] rows = text.Replace("\r\n", "\n").Split('\n');
                for (int i = 0; i < rows.Length; i++)
                    g.DrawString(rows[i], f, b, (float)d.X, (float)d.Y - px * (rows.Length - i) * 1.2f);
            }
            return true;
        }

        public void MoveTo(Dot d) { current = new PointF((float)d.X, (float)d.Y); }

        public bool Arc(GeoArc arc)
        {
            Dots dots = arc == null ? null : arc.Get2Dots();
            if (g == null || dots == null || dots.Count < 2) return false;
            using (Pen p = new Pen(Color.Black)) g.DrawLines(p, Points(dots.items));
            return true;
        }

        public bool Rect(Rect rc)
        {
            if (g == null || rc == null) return false;
            using (Pen p = new Pen(Color.Black))
                g.DrawRectangle(p, (float)Math.Min(rc.XMin, rc.XMax), (float)Math.Min(rc.YMin, rc.YMax),
                    (float)Math.Abs(rc.XMax - rc.XMin), (float)Math.Abs(rc.YMax - rc.YMin));
            return true;
        }

        public bool RectFill(Rect rc)
        {
            if (g == null || rc == null) return false;
            g.FillRectangle(Brushes.Black, (float)Math.Min(rc.XMin, rc.XMax), (float)Math.Min(rc.YMin, rc.YMax),
                (float)Math.Abs(rc.XMax - rc.XMin), (float)Math.Abs(rc.YMax - rc.YMin));
            return true;
        }

        public bool Circle(double r)
        {
            if (g == null) return false;
            using (Pen p = new Pen(Color.Black)) g.DrawEllipse(p, current.X - (float)r, current.Y - (float)r, 2 * (float)r, 2 * (float)r);
            return true;
        }

        public bool CircleFill(double r)
        {
            if (g == null) return false;
            g.FillEllipse(Brushes.Black, current.X - (float)r, current.Y - (float)r, 2 * (float)r, 2 * (float)r);
            return true;
        }
    }

    public class ColorLibrary { }

    public class SystemLibrary
    {
        private readonly ColorLibrary colors = new ColorLibrary();
        public ColorLibrary GetColorLibrary() { return colors; }
    }

    public class SystemLibrarys
    {
        private static readonly SystemLibrarys libs = new SystemLibrarys();
        private readonly SystemLibrary def = new SystemLibrary();
        public static SystemLibrarys GetSystemLibrarys() { return libs; }
        public SystemLibrary GetDefaultSystemLibrary() { return def; }
    }
}

namespace RalteTec.GeoMap.EditUtility
{
    public static class GisMath
    {
        public static bool IsNodeInRect(Dot3D d, Rect rc)
        {
            return d != null && rc != null && d.X >= Math.Min(rc.XMin, rc.XMax) && d.X <= Math.Max(rc.XMin, rc.XMax)
                && d.Y >= Math.Min(rc.YMin, rc.YMax) && d.Y <= Math.Max(rc.YMin, rc.YMax);
        }
    }
}
