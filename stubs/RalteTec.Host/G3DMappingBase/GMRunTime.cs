// Stand-in of the host's runtime access (RalteTec.G3DMappingBase.GMRunTime and CtrlType): the
// host's views, its active layer and adding models, answered from the stand-in application.
using System;
using System.Windows.Forms;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;

namespace RalteTec.G3DMappingBase
{
    /// <summary>The host's views; the parts spell the scene view and the map view several ways, and those share one value.</summary>
    public enum CtrlType
    {
        SCENE = 1, SceneControl = 1, ctScene = 1, G3DMapControl = 1,
        TREE = 2,
        CTL_MAP = 3, CTL_G3D = 3,
        CtrlType_RectSelect = 4
    }

    public static class GMRunTime
    {
        private static HostApplication Host(IApplication app) { return app as HostApplication; }

        public static Control GetMapControl(IApplication app, CtrlType type)
        {
            HostApplication host = Host(app);
            if (host == null) return null;
            switch (type)
            {
                case CtrlType.SCENE: return host.SceneView;
                case CtrlType.TREE: return host.LayerTree;
                case CtrlType.CTL_MAP: return host.MapView;
                default: return null;
            }
        }

        /// <summary>The layer chosen in the layer tree, or null.</summary>
        public static GMSimpleLayer GetActiveLayer(IApplication app)
        {
            HostApplication host = Host(app);
            return host == null || host.ActiveLayer == null ? null : host.LayerOf(host.ActiveLayer);
        }

        /// <summary>The active layer; the stand-in keeps one active layer, and its layer type tells its kind.</summary>
        public static GMSimpleLayer GetActiveLayerByClsGeoType(IApplication app, GeomType type)
        {
            return GetActiveLayer(app);
        }

        public static object GetGMLayerByURL(IApplication app, string url)
        {
            HostApplication host = Host(app);
            if (host == null) return null;
            foreach (GeoMap.MapLayer layer in host.Map.Layers)
                if (string.Equals(layer.URL, url, StringComparison.OrdinalIgnoreCase)) return host.LayerOf(layer);
            return null;
        }

        /// <summary>Opens the class at the URL as a layer (in the scene too when it is a 3D model).</summary>
        public static bool AddModel(IApplication app, string url, bool fit)
        {
            HostApplication host = Host(app);
            if (host == null || string.IsNullOrEmpty(url)) return false;
            host.AddLayer(url);
            return true;
        }

        /// <summary>Opens every class of the data set with the ID in the GDB as layers.</summary>
        public static bool AddDSMode(IApplication app, string gdbUrl, int dsID, bool fit)
        {
            HostApplication host = Host(app);
            GeoDataBase.DataBase db = host == null ? null : GeoDataBase.DataBase.OpenByURL(gdbUrl);
            if (db == null || dsID < 1) return false;
            foreach (GeoDataBase.XClsType t in new[] { GeoDataBase.XClsType.SFCls, GeoDataBase.XClsType.ACls })
                foreach (int id in db.GetXclses(t, dsID)) host.AddLayer(db.GetXclsURL(id));
            return true;
        }

        /// <summary>Shows or hides a view; the stand-in keeps its views shown and notes the request.</summary>
        public static void SetViewShow(IApplication app, CtrlType type, bool show)
        {
            HostApplication.Log("SetViewShow " + type + " " + show);
        }

        /// <summary>Opens the class with the ID in the current GDB as a layer.</summary>
        public static bool AddModel(IApplication app, int id, bool fit)
        {
            HostApplication host = Host(app);
            GeoDataBase.DataBase db = host == null ? null : GeoDataBase.DataBase.OpenByURL(host.CurrentGdbUrl);
            string url = db == null ? null : db.GetXclsURL(id);
            return url != null && AddModel(app, url, fit);
        }
    }
}
