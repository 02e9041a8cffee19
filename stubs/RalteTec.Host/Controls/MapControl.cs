// Stand-in of the host's 2D map view (RalteTec.GISControl.MapControl and GISBasTool): paints the
// map's layers plainly (points, lines, regions, texts) with a fit-to-window transformation; zoom,
// pan, restore and previous/next change that transformation; mouse events go to the active tool.
// No symbols or styles.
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
    /// <summary>A map tool: gets the map view's mouse and key events; 1 means handled.</summary>
    public class GISBasTool
    {
        public virtual int OnMouseDown(object sender, MouseEventArgs e) { return 0; }
        public virtual int OnMouseUp(object sender, MouseEventArgs e) { return 0; }
        public virtual int OnMouseMove(object sender, MouseEventArgs e) { return 0; }
        public virtual int OnMouseDbClick(object sender, MouseEventArgs e) { return 0; }
        public virtual int OnMouseWheel(object sender, MouseEventArgs e) { return 0; }
        public virtual int OnKeyUp(object sender, KeyEventArgs e) { return 0; }
        public virtual int OnContextMenu(int X, int Y) { return 0; }
    }

    public class MapControl : UserControl
    {
        private Transformation trans = new Transformation();
        private readonly Stack<Transformation> previous = new Stack<Transformation>(), next = new Stack<Transformation>();
        private Bitmap buffer;
        private bool fitted, panning;
        private Point panFrom;

        public delegate void PostRefreshEventHandle(object sender, EventArgs e);
        /// <summary>Raised after each repaint.</summary>
        public event PostRefreshEventHandle PostRefresh;

        public MapControl()
        {
            ActiveMap = new Map();
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public Map ActiveMap { get; set; }
        public Transformation Transformation { get { return trans; } }
        public IntPtr ViewHandle { get { return Handle; } }
        public bool MouseWheelZoom { get; set; }
        public GISBasTool ActiveTool { get; private set; }
        /// <summary>The feature being flashed: its layer and record ID.</summary>
        public MapLayer FlashLayer { get; private set; }
        public long FlashID { get; private set; }

        /// <summary>A display over the view's current image, in the view's transformation.</summary>
        public Display Display
        {
            get { return new Display(trans, () => buffer == null ? null : Graphics.FromImage(buffer)); }
        }

        public void SetBasTool(GISBasTool tool)
        {
            ActiveTool = tool;
            panning = false;
            PluginEngine.HostApplication.Log("SetBasTool " + (tool == null ? "" : tool.GetType().FullName));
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

        /// <summary>Keeps the current view for the previous-view list before a change.</summary>
        private void Remember()
        {
            previous.Push(trans.Clone());
            next.Clear();
        }

        private void Show(Transformation t)
        {
            trans = t;
            trans.SetDeviceSize(ClientSize.Width, ClientSize.Height);
            Refresh();
        }

        /// <summary>Shows the whole map.</summary>
        public void Restore()
        {
            if (fitted) Remember();
            FitAll();
            Refresh();
        }

        private void FitAll()
        {
            Rect rc = GetMapRange() ?? new Rect(0, 0, 100, 100);
            double mx = Math.Max((rc.XMax - rc.XMin) * 0.05, 1), my = Math.Max((rc.YMax - rc.YMin) * 0.05, 1);
            trans.Fit(new Rect(rc.XMin - mx, rc.YMin - my, rc.XMax + mx, rc.YMax + my), ClientSize.Width, ClientSize.Height);
            fitted = true;
        }

        public void ZoomIn() { Remember(); trans.Zoom(2, ClientSize.Width / 2.0, ClientSize.Height / 2.0); Refresh(); }
        public void ZoomOut() { Remember(); trans.Zoom(0.5, ClientSize.Width / 2.0, ClientSize.Height / 2.0); Refresh(); }

        /// <summary>Moves the view: the next left drag pans the map.</summary>
        public new void Move() { panning = true; Cursor = Cursors.Hand; }

        public void OnShowPreWnd()
        {
            if (previous.Count == 0) return;
            next.Push(trans.Clone());
            Show(previous.Pop());
        }

        public void OnShowNextWnd()
        {
            if (next.Count == 0) return;
            previous.Push(trans.Clone());
            Show(next.Pop());
        }

        public void TryRefresh() { Refresh(); }

        public void StartFlash(MapLayer layer, long id, int interval, int times, int width)
        {
            FlashLayer = layer;
            FlashID = id;
            Refresh();
        }

        public void EndFlash()
        {
            FlashLayer = null;
            FlashID = 0;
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
            if (!fitted) FitAll();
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
            PostRefresh?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Draws each visible layer's features on a display; the flashed feature in red.</summary>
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
                    bool flash = layer == FlashLayer && row.Key == FlashID;
                    switch (type)
                    {
                        case GeomType.Pnt:
                            foreach (Dot3D d in parts[0])
                                disp.DrawPoint(Device(t, d), new GeoObjects.Info.PntInfo { Height = (flash ? 10 : 4) / t.Scale },
                                    flash ? 2 : (int)XClass.InfoValue(info, "color", 2));
                            break;
                        case GeomType.Lin:
                            foreach (List<Dot3D> part in parts)
                            {
                                Dots dots = new Dots();
                                foreach (Dot3D d in part) dots.Append(Device(t, d));
                                disp.DrawLine(new GeoVarLine(dots), null, flash ? 2 : (int)XClass.InfoValue(info, "color", 1));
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
                            disp.DrawReg(new GeoPolygon { Dots = rings.ToArray() }, null, flash ? 2 : (int)XClass.InfoValue(info, "fill", 14));
                            break;
                        case GeomType.Ann:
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

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (panning && e.Button == MouseButtons.Left) { Remember(); panFrom = e.Location; return; }
            if (ActiveTool != null) ActiveTool.OnMouseDown(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (panning && e.Button == MouseButtons.Left)
            {
                trans.Pan(e.X - panFrom.X, e.Y - panFrom.Y);
                panFrom = e.Location;
                Refresh();
                return;
            }
            if (ActiveTool != null) ActiveTool.OnMouseMove(this, e);
        }

        /// <summary>A right button release also asks the tool for its context menu.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (panning && e.Button == MouseButtons.Left) return;
            GISBasTool tool = ActiveTool;
            if (tool == null) return;
            tool.OnMouseUp(this, e);
            if (e.Button == MouseButtons.Right && ActiveTool == tool) tool.OnContextMenu(e.X, e.Y);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (ActiveTool != null) ActiveTool.OnMouseDbClick(this, e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (MouseWheelZoom) { Remember(); trans.Zoom(e.Delta > 0 ? 1.25 : 0.8, e.X, e.Y); Refresh(); }
            if (ActiveTool != null) ActiveTool.OnMouseWheel(this, e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (ActiveTool != null) ActiveTool.OnKeyUp(this, e);
        }

        /// <summary>The tools show the context menu themselves, so the control's own showing of it is left out.</summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x007B) return;
            base.WndProc(ref m);
        }
    }
}
