// Stand-in of the host's 2D map view (RalteTec.GISControl.MapControl): paints the map's layers
// plainly (points, lines, regions, texts) with a fit-to-window transformation. No symbols or styles.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl
{
    public class MapControl : UserControl
    {
        private readonly Transformation trans = new Transformation();
        private Bitmap buffer;
        private bool fitted;

        public MapControl()
        {
            ActiveMap = new Map();
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public Map ActiveMap { get; set; }
        public Transformation Transformation { get { return trans; } }

        /// <summary>A display over the view's current image, in the view's transformation.</summary>
        public Display Display
        {
            get { return new Display(trans, () => buffer == null ? null : Graphics.FromImage(buffer)); }
        }

        /// <summary>The logical extent of every visible layer's features.</summary>
        public Rect GetMapRange()
        {
            Rect rc = null;
            foreach (MapLayer layer in ActiveMap.Layers)
            {
                if (!layer.Visible) continue;
                XClass cls = layer.OpenClass();
                if (cls == null) continue;
                foreach (KeyValuePair<long, ClassRow> row in cls.Rows())
                    foreach (List<Dot3D> part in ClassFile.ParseGeom(row.Value.Geometry))
                        foreach (Dot3D d in part)
                        {
                            if (rc == null) rc = new Rect(d.X, d.Y, d.X, d.Y);
                            rc.XMin = Math.Min(rc.XMin, d.X); rc.XMax = Math.Max(rc.XMax, d.X);
                            rc.YMin = Math.Min(rc.YMin, d.Y); rc.YMax = Math.Max(rc.YMax, d.Y);
                        }
                cls.Close();
            }
            return rc;
        }

        /// <summary>Shows the whole map.</summary>
        public void Restore()
        {
            Rect rc = GetMapRange() ?? new Rect(0, 0, 100, 100);
            double mx = Math.Max((rc.XMax - rc.XMin) * 0.05, 1), my = Math.Max((rc.YMax - rc.YMin) * 0.05, 1);
            trans.Fit(new Rect(rc.XMin - mx, rc.YMin - my, rc.XMax + mx, rc.YMax + my), ClientSize.Width, ClientSize.Height);
            fitted = true;
            Refresh();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            trans.SetDeviceSize(ClientSize.Width, ClientSize.Height);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!fitted) { fitted = true; Restore(); }
            Size size = new Size(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
            if (buffer == null || buffer.Size != size)
            {
                if (buffer != null) buffer.Dispose();
                buffer = new Bitmap(size.Width, size.Height);
            }
            using (Graphics g = Graphics.FromImage(buffer)) g.Clear(BackColor);
            DrawLayers(Display);
            e.Graphics.DrawImageUnscaled(buffer, 0, 0);
            base.OnPaint(e);
        }

        /// <summary>Draws each visible layer's features on a display.</summary>
        public void DrawLayers(Display disp)
        {
            Transformation t = disp.GetTransformation();
            disp.Begin();
            foreach (MapLayer layer in ActiveMap.Layers)
            {
                if (!layer.Visible) continue;
                XClass cls = layer.OpenClass();
                if (cls == null) continue;
                GeomType type = cls is SFeatureCls ? ((SFeatureCls)cls).GeomType : GeomType.Ann;
                int textField = cls.FieldNames.FindIndex(f => f == "Text");
                foreach (KeyValuePair<long, ClassRow> row in cls.Rows())
                {
                    List<List<Dot3D>> parts = ClassFile.ParseGeom(row.Value.Geometry);
                    if (parts.Count == 0 || parts[0].Count == 0) continue;
                    string info = row.Value.Info;
                    switch (type)
                    {
                        case GeomType.Pnt:
                            foreach (Dot3D d in parts[0])
                                disp.DrawPoint(Device(t, d), new GeoObjects.Info.PntInfo { Height = 4 / t.Scale },
                                    (int)XClass.InfoValue(info, "color", 2));
                            break;
                        case GeomType.Lin:
                            foreach (List<Dot3D> part in parts)
                            {
                                Dots dots = new Dots();
                                foreach (Dot3D d in part) dots.Append(Device(t, d));
                                disp.DrawLine(new GeoVarLine(dots), null, (int)XClass.InfoValue(info, "color", 1));
                            }
                            break;
                        case GeomType.Reg:
                            List<Dots3D> rings = new List<Dots3D>();
                            foreach (List<Dot3D> part in parts)
                            {
                                Dots3D ring = new Dots3D();
                                foreach (Dot3D d in part) { Dot p = Device(t, d); ring.Append(p.X, p.Y, 0); }
                                rings.Add(ring);
                            }
                            disp.DrawReg(new GeoPolygon { Dots = rings.ToArray() }, null, (int)XClass.InfoValue(info, "fill", 14));
                            break;
                        default:
                            string text = textField >= 0 && textField < row.Value.Values.Length ? row.Value.Values[textField] : "";
                            disp.DrawText(Device(t, parts[0][0]), text, XClass.InfoValue(info, "height", 4), 0, 0, 0, 0, 0, 0,
                                XClass.InfoValue(info, "color", 1), 0, false);
                            break;
                    }
                }
                cls.Close();
            }
            disp.End();
        }

        private static Dot Device(Transformation t, Dot3D d)
        {
            double x = 0, y = 0;
            t.LpToDp(d.X, d.Y, ref x, ref y);
            return new Dot(x, y);
        }
    }
}
