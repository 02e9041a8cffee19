// Stand-in of the host's 3D scene view (RalteTec.Scene3D): no 3D rendering. The scene view draws
// each visible volume model as its XY display range seen from above (and the simple rectangles
// shown with it); picks map a pixel to X/Y through the same top-down transformation. Mouse events
// go to the active tool.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.VolumeModel;

namespace RalteTec.Scene3D
{
    /// <summary>A 3D layer of the scene.</summary>
    public class G3DLayer
    {
        private readonly Scene scene;
        internal G3DLayer(Scene scene, string url) { this.scene = scene; URL = url; }
        public string URL { get; private set; }
        public int GetLayerRenderIndex() { return scene.Layers.IndexOf(this); }
    }

    /// <summary>The render node of a 3D layer.</summary>
    public class Render3DNode
    {
        internal Render3DNode(int index) { Handle = new IntPtr(index + 1); }
        public IntPtr Handle { get; private set; }
    }

    public class Scene
    {
        internal readonly List<G3DLayer> Layers = new List<G3DLayer>();
        /// <summary>The active layer when it is a 3D layer of this scene.</summary>
        public G3DLayer ActiveLayer { get; internal set; }

        public G3DLayer AddLayer(string url)
        {
            G3DLayer layer = new G3DLayer(this, url);
            Layers.Add(layer);
            return layer;
        }
    }

    public class SceneControl : UserControl
    {
        private static readonly List<GeoVolumeMdl> models = new List<GeoVolumeMdl>();
        private static SceneControl current;
        private readonly Scene scene = new Scene();
        private readonly Transformation trans = new Transformation();
        private BasTool activeTool;
        private bool fitted;

        public SceneControl()
        {
            BackColor = Color.Black;
            DoubleBuffered = true;
            current = this;
        }

        /// <summary>The host's scene view.</summary>
        public static SceneControl Current { get { return current; } }
        /// <summary>The models put in the scene, shown or not.</summary>
        public static IList<GeoVolumeMdl> Models { get { return models.AsReadOnly(); } }
        public Transformation Transformation { get { return trans; } }
        public BasTool ActiveTool { get { return activeTool; } }

        internal static void AddModel(GeoVolumeMdl mdl) { if (!models.Contains(mdl)) models.Add(mdl); Redraw(); }
        internal static void RemoveModel(GeoVolumeMdl mdl) { models.Remove(mdl); Redraw(); }
        internal static void Redraw() { if (current != null) current.Invalidate(); }

        internal static void ZoomTo(GeoVolumeMdl mdl)
        {
            if (current == null || mdl.GetViewAnalysis() == null) return;
            GeoRangeInfo r = mdl.GetViewAnalysis().getRange();
            double mx = (r.MaxX - r.MinX) * 0.05, my = (r.MaxY - r.MinY) * 0.05;
            current.trans.Fit(new Rect(r.MinX - mx, r.MinY - my, r.MaxX + mx, r.MaxY + my), current.ClientSize.Width, current.ClientSize.Height);
            current.fitted = true;
            current.Invalidate();
        }

        public Scene GetScene(int index) { return index == 0 ? scene : null; }
        public int GetSceneNum() { return 1; }

        public Render3DNode GetRenderNode(Scene sn, uint renderIndex, int lod)
        {
            return sn != null && renderIndex < sn.Layers.Count ? new Render3DNode((int)renderIndex) : null;
        }

        public void SetActiveTool(BasTool tool)
        {
            if (activeTool != null && activeTool != tool) activeTool.Deactivate();
            activeTool = tool;
        }

        public void EnableInputTool(bool enable) { RalteTec.PluginEngine.HostApplication.Log("EnableInputTool " + enable); }
        public void StopCustomDisplay() { Invalidate(); }
        public void StopTool() { if (activeTool != null) activeTool.Stop(); }

        /// <summary>The visible model under a pixel and the point hit (its top, or the slice in plane mode).</summary>
        public GeoVolumeMdl HitModel(int x, int y, out Dot3D pos)
        {
            double lx = 0, ly = 0;
            trans.WpToLp(x, y, ref lx, ref ly);
            for (int i = models.Count - 1; i >= 0; i--)
            {
                GeoVolumeMdl m = models[i];
                GeoViewAnalysis v = m.GetViewAnalysis();
                if (!m.Visible || v == null) continue;
                GeoRangeInfo r = v.getDisplayRange();
                if (lx < r.MinX || lx > r.MaxX || ly < r.MinY || ly > r.MaxY) continue;
                pos = new Dot3D(lx, ly, v.getRenderMode() == VRenderMode.VRM_PLANE ? v.getSliceHeight() : r.MaxZ);
                return m;
            }
            pos = null;
            return null;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            trans.SetDeviceSize(ClientSize.Width, ClientSize.Height);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!fitted)
            {
                GeoVolumeMdl first = models.Find(m => m.Visible);
                if (first == null) return;
                ZoomTo(first);
            }
            Graphics g = e.Graphics;
            foreach (GeoVolumeMdl m in models)
            {
                GeoViewAnalysis v = m.GetViewAnalysis();
                if (!m.Visible || v == null) continue;
                RectangleF rc = Pixels(v.getDisplayRange());
                using (Brush b = new SolidBrush(v.getRenderMode() == VRenderMode.VRM_PLANE ? Color.SteelBlue : Color.SeaGreen))
                    g.FillRectangle(b, rc);
                g.DrawRectangle(Pens.White, rc.X, rc.Y, rc.Width, rc.Height);
                g.DrawString(m.Name, Font, Brushes.White, rc.X + 2, rc.Y + 2);
                foreach (GeoRangeInfo r in v.SimpleModels.Values)
                {
                    RectangleF s = Pixels(r);
                    g.DrawRectangle(Pens.Yellow, s.X, s.Y, s.Width, s.Height);
                }
            }
        }

        private RectangleF Pixels(GeoRangeInfo r)
        {
            double x0 = 0, y0 = 0, x1 = 0, y1 = 0;
            trans.LpToDp(r.MinX, r.MaxY, ref x0, ref y0);
            trans.LpToDp(r.MaxX, r.MinY, ref x1, ref y1);
            return new RectangleF((float)x0, (float)y0, (float)(x1 - x0), (float)(y1 - y0));
        }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (activeTool != null) activeTool.OnMouseDown(this, e); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (activeTool != null) activeTool.OnMouseMove(this, e); }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (activeTool == null) return;
            activeTool.OnMouseUp(this, e);
            if (e.Button == MouseButtons.Right && activeTool != null) activeTool.OnContextMenu(e.X, e.Y);
        }

        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); if (activeTool != null) activeTool.OnKeyDown(this, e); }
    }
}
