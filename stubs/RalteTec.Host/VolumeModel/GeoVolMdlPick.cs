// Stand-in of the host's model picking (RalteTec.Geologic.Model.VolumeModel.GeoVolMdlPick): it maps
// the scene view's pixels to the models from above; the point query reports the value at the point
// on standard output and keeps it.
using System;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.Geologic.Model.VolumeModel
{
    public static class GeoVolMdlPick
    {
        private static bool pointQuery;
        private static GeoVolumeMdl dynamicMdl;

        public static void VolMdlPointQuery(bool on) { pointQuery = on; }

        /// <summary>Reports the value of the model at the pixel; 1 when a model was hit.</summary>
        public static int PointQuery_MousePnt(int x, int y)
        {
            Dot3D pos = null;
            GeoVolumeMdl mdl = pointQuery && SceneControl.Current != null ? SceneControl.Current.HitModel(x, y, out pos) : null;
            if (mdl == null) return 0;
            double value = mdl.Data.ValueAt(pos.X, pos.Y, pos.Z);
            HostApplication.Log(string.Format("PointQuery {0} {1} {2} = {3}", pos.X, pos.Y, pos.Z, value));
            return 1;
        }

        public static void VolMdlDynamicAnalyze(bool on, GeoVolumeMdl mdl) { dynamicMdl = on ? mdl : null; }

        /// <summary>While the button is down, cuts the model at the mouse: its display range ends at the mouse's X.</summary>
        public static int DynamicAnalyze_MouseMove(IntPtr hwnd, int mousedown, int x, int y)
        {
            SceneControl ctrl = Control.FromHandle(hwnd) as SceneControl ?? SceneControl.Current;
            if (dynamicMdl == null || mousedown != 1 || ctrl == null || dynamicMdl.GetViewAnalysis() == null) return 0;
            GeoViewAnalysis view = dynamicMdl.GetViewAnalysis();
            double lx = 0, ly = 0;
            ctrl.Transformation.WpToLp(x, y, ref lx, ref ly);
            GeoRangeInfo full = view.getRange(), shown = view.getDisplayRange();
            if (lx <= full.MinX || lx >= full.MaxX || ly < full.MinY || ly > full.MaxY) return 0;
            shown.MaxX = lx;
            view.setDisplayRange(shown);
            return 1;
        }

        /// <summary>The point of the visible model under the pixel; 1 when one was hit.</summary>
        public static int GetDot3DByMouseXY(int x, int y, ref Dot3D dot)
        {
            Dot3D pos;
            if (SceneControl.Current == null || SceneControl.Current.HitModel(x, y, out pos) == null) return 0;
            dot = pos;
            return 1;
        }

        public static int GetVolMdlByModelInfo(ModelInfo info, ref GeoVolumeMdl mdl)
        {
            foreach (GeoVolumeMdl m in SceneControl.Models)
                if (info != null && m.ModelID == info.ModelID) { mdl = m; return 1; }
            return 0;
        }
    }
}
