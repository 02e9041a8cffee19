// Stand-in of the host's geologic layer types (RalteTec.Geologic.Map, RalteTec.Geologic.Model and
// RalteTec.Geologic.Model.ObjCls): a layer as the plug-ins see it, the layer type numbers they test,
// and the host's current GDB setting.
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.Geologic.Map
{
    public class GMSimpleLayer
    {
        /// <summary>The layer type its class states (3111 a volume model, 2052 boreholes ...).</summary>
        public int m_geoType;
        /// <summary>3 for a 3D model layer, else 2.</summary>
        public int m_dim;
        public MapLayer m_mapLayer;
        public G3DLayer m_g3dLayer;
    }

    public enum GMGeoLayerType
    {
        GeoPetroleumLayer = 3101,
        GeoModelLayer = 3111
    }
}

namespace RalteTec.Geologic.Model
{
    /// <summary>Layer types of the stratified models.</summary>
    public static class StratifyType
    {
        public const int Surface = 3101;
        public const int Material = 3111;
    }
}

namespace RalteTec.Geologic.Model.ObjCls
{
    public class Geo_MapGlobeInfo
    {
        public string szCurGDBURL;
    }

    /// <summary>The host's mapping settings: the current GDB.</summary>
    public class GeoMappingCfg : System.IDisposable
    {
        public void GetGMGC(ref Geo_MapGlobeInfo info)
        {
            if (info == null) info = new Geo_MapGlobeInfo();
            info.szCurGDBURL = HostApplication.Current == null ? null : HostApplication.Current.CurrentGdbUrl;
        }

        public void Dispose() { }
    }
}
