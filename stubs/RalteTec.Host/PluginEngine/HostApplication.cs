// Stand-in of the host application: not the host, only its part that the plug-ins see. It holds
// the state manager, the plug-in container, the open layers and the views; each state change is
// printed as one line on standard output.
using System;
using System.Collections.Generic;
using System.IO;
using RalteTec.G3DMapping.Com;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.Geologic.Map;
using RalteTec.GISControl;
using RalteTec.Scene3D;

namespace RalteTec.PluginEngine
{
    public class HostApplication : IApplication
    {
        private MapLayer activeLayer;
        private readonly Dictionary<MapLayer, GMSimpleLayer> gmLayers = new Dictionary<MapLayer, GMSimpleLayer>();

        public HostApplication()
        {
            Current = this;
            MapView = new MapControl();
            SceneView = new SceneControl();
            LayerTree = new XtraEditTreeControl();
            LayerTree.LayerChosen += layer => ActiveLayer = layer;
        }

        public StateManager StateManager { get; } = new StateManager();
        public PluginContainer PluginContainer { get; } = new PluginContainer();
        public event ApplicationLoadedHandler ApplicationLoadedEvent;
        public event ApplicationClosingHandler ApplicationClosingEvent;

        public MapControl MapView { get; private set; }
        public SceneControl SceneView { get; private set; }
        public XtraEditTreeControl LayerTree { get; private set; }
        public Map Map { get { return MapView.ActiveMap; } }

        /// <summary>The application the start made.</summary>
        public static HostApplication Current { get; private set; }

        /// <summary>The current GDB: the active layer's, else the first opened.</summary>
        public string CurrentGdbUrl { get; set; }

        /// <summary>The layer chosen in the layer tree; choosing one raises StateChangedEvent.</summary>
        public MapLayer ActiveLayer
        {
            get { return activeLayer; }
            set
            {
                activeLayer = value;
                string gdb = value == null ? null : ComFunClass.GetGDBPath(value.URL);
                if (gdb != null) CurrentGdbUrl = gdb;
                GMSimpleLayer gm = value == null ? null : LayerOf(value);
                SceneView.GetScene(0).ActiveLayer = gm == null ? null : gm.m_g3dLayer;
                Log("ActiveLayer " + (value == null ? "" : value.URL));
                StateManager.OnStateChanged(this, new StateEventArgs());
            }
        }

        /// <summary>Prints one host state change on standard output.</summary>
        public static void Log(string line) { Console.WriteLine("[host] " + line); }

        /// <summary>The layer as the plug-ins see it; a volume class is also a 3D layer of the scene.</summary>
        public GMSimpleLayer LayerOf(MapLayer layer)
        {
            GMSimpleLayer gm;
            if (!gmLayers.TryGetValue(layer, out gm))
            {
                bool is3D = layer.IsVolume;
                gm = new GMSimpleLayer { m_geoType = layer.LayerType, m_dim = is3D ? 3 : 2, m_mapLayer = layer };
                gm.m_g3dLayer = is3D ? SceneView.GetScene(0).AddLayer(layer.URL) : null;
                gmLayers[layer] = gm;
            }
            return gm;
        }

        /// <summary>Opens a layer over the class at the URL.</summary>
        public MapLayer AddLayer(string url)
        {
            MapLayer layer = OpenLayer(url);
            ShowLayers();
            return layer;
        }

        private MapLayer OpenLayer(string url)
        {
            MapLayer layer = new MapLayer(url);
            Map.Layers.Add(layer);
            LayerOf(layer);
            if (CurrentGdbUrl == null) CurrentGdbUrl = ComFunClass.GetGDBPath(url);
            Log("AddLayer " + url);
            return layer;
        }

        private void ShowLayers()
        {
            LayerTree.ShowLayers(Map);
            MapView.Invalidate();
        }

        /// <summary>Opens every class of every GDB under the root as a layer.</summary>
        public void OpenGdbRoot(string root)
        {
            GdbStore.Root = Path.GetFullPath(root);
            foreach (string gdbDir in Directory.GetDirectories(GdbStore.Root))
            {
                DataBase db = DataBase.OpenByURL(GdbStore.Prefix + Path.GetFileName(gdbDir));
                List<int> ds = db.GetXclses(XClsType.DataSet, 0);
                ds.Insert(0, 0);
                foreach (int d in ds)
                    foreach (XClsType t in new[] { XClsType.SFCls, XClsType.ACls, XClsType.OCls, XClsType.XCLS_SIMPLE_RAS_CLASS })
                        foreach (int id in db.GetXclses(t, d))
                            OpenLayer(db.GetXclsURL(id));
            }
            ShowLayers();
        }

        public void RaiseLoaded()
        {
            Log("ApplicationLoaded");
            ApplicationLoadedEvent?.Invoke();
        }

        public void RaiseClosing()
        {
            Log("ApplicationClosing");
            ApplicationClosingEvent?.Invoke(new ApplicationClosingEventArgs());
        }
    }
}
