// Stand-in of the host's map document (RalteTec.GeoMap.Map and MapLayer): the layers the host has
// open, each over one class of the stand-in GDB.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.VolumeModel;

namespace RalteTec.GeoMap
{
    public class MapLayer
    {
        public MapLayer(string url) { URL = url; Visible = true; }

        public string URL { get; private set; }
        public bool Visible { get; set; }
        public string Name { get { return URL.Substring(URL.Replace('\\', '/').LastIndexOf('/') + 1); } }

        /// <summary>The class kind from the URL: sfcls, acls, ocls or ras.</summary>
        public string Kind
        {
            get
            {
                string[] p = URL.Replace('\\', '/').Split('/');
                return p.Length > 1 ? p[p.Length - 2] : "";
            }
        }

        /// <summary>The layer's class, opened anew on each call so it shows what the GDB holds now.</summary>
        public XClass OpenClass()
        {
            XClass c = Kind == "acls" ? (XClass)new AnnotationCls() : Kind == "sfcls" ? new SFeatureCls() : null;
            if (c == null || !c.Open(URL)) return null;
            return c;
        }

        /// <summary>Whether the class is a volume model (or raster): the scene shows it as a 3D layer.</summary>
        public bool IsVolume { get { return VolumeFile.IsVolumeFile(GdbStore.PathOf(URL)); } }

        /// <summary>The layer type the class file states (2052 for a borehole class ...).</summary>
        public int LayerType
        {
            get
            {
                string p = GdbStore.PathOf(URL);
                return p != null && System.IO.File.Exists(p) ? ClassFile.Load(p).LayerType : 0;
            }
        }
    }

    public class Map
    {
        private readonly List<MapLayer> layers = new List<MapLayer>();

        public int LayerCount { get { return layers.Count; } }
        public MapLayer get_Layer(int i) { return layers[i]; }
        public IList<MapLayer> Layers { get { return layers; } }
    }
}
