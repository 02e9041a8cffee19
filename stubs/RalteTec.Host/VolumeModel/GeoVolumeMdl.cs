// Stand-in of the host's volume model engine (RalteTec.Geologic.Model.VolumeModel): no 3D
// rendering. A model holds its grid (VolumeFile) and a view whose state the getters return; the
// scene view draws each visible model from above.
using System;
using System.Collections.Generic;
using System.IO;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.Geologic.Model.VolumeModel
{
    public enum VRenderMode
    {
        VRM_VOLUME = 0, RM_RENDER_VOLUME = 0, NORMAL = 0,
        VRM_PLANE = 1, RM_RENDER_SLICE = 1
    }

    public class GeoRangeInfo : IDisposable
    {
        public double MinX { get; set; }
        public double MaxX { get; set; }
        public double MinY { get; set; }
        public double MaxY { get; set; }
        public double MinZ { get; set; }
        public double MaxZ { get; set; }
        public GeoRangeInfo Copy() { return (GeoRangeInfo)MemberwiseClone(); }
        public void Dispose() { }
    }

    public class GeoVolumeBaseInfo : IDisposable
    {
        public string MldName { get; set; }
        public string CreateTime { get; set; }
        public GeoRangeInfo Range { get; set; } = new GeoRangeInfo();
        public int Lod { get; set; }
        public int Row { get; set; }
        public int Col { get; set; }
        public int Slice { get; set; }
        /// <summary>1 for a regular grid (a volume class), 0 for scattered samples.</summary>
        public int IsRegular { get; set; }
        public long Totol { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double InvalidateValue { get; set; }
        public string Describtion { get; set; }

        public GeoVolumeBaseInfo Clone()
        {
            GeoVolumeBaseInfo c = (GeoVolumeBaseInfo)MemberwiseClone();
            c.Range = Range.Copy();
            return c;
        }

        public void Dispose() { }

        internal static GeoVolumeBaseInfo Of(VolumeFile v, string name, string path)
        {
            double min, max;
            v.GetMinMax(out min, out max);
            return new GeoVolumeBaseInfo
            {
                MldName = name,
                CreateTime = path != null && File.Exists(path) ? File.GetLastWriteTime(path).ToString("yyyy-MM-dd HH:mm:ss") : "",
                Range = new GeoRangeInfo { MinX = v.XMin, MaxX = v.XMax, MinY = v.YMin, MaxY = v.YMax, MinZ = v.ZMin, MaxZ = v.ZMax },
                Row = v.Nx, Col = v.Ny, Slice = v.Nz, IsRegular = 1, Totol = v.Values.Length,
                MinValue = min, MaxValue = max, InvalidateValue = v.Invalid, Describtion = "属性体模型"
            };
        }
    }

    /// <summary>A volume model shown in the scene.</summary>
    public class GeoVolumeMdl : IDisposable
    {
        private static long nextId = 1;
        private GeoViewAnalysis view;

        public long ModelID { get; private set; }
        public string URL { get; private set; }
        public string Name { get; private set; }
        public bool Visible { get; private set; }
        internal VolumeFile Data { get; private set; }
        internal GeoVolumeBaseInfo BaseInfo { get; private set; }

        public GeoVolumeMdl() { ModelID = nextId++; }

        /// <summary>Binds the model to the volume class at the URL (the render node handle is not needed here).</summary>
        public int SetDataInfo(string url, long handle) { return Bind(url); }

        public int SetDataInfo(string url, string name) { return Bind(url); }

        /// <summary>Binds the model to a data source's preview grid.</summary>
        public int SetDataInfo(GeoDataSource source)
        {
            if (source == null || source.GetBaseInfo() == null) return 0;
            Data = source.PreviewGrid();
            BaseInfo = source.GetBaseInfo().Clone();
            URL = source.SourceUrl;
            Name = BaseInfo.MldName;
            return 1;
        }

        private int Bind(string url)
        {
            string path = GdbStore.PathOf(url);
            if (!VolumeFile.IsVolumeFile(path)) return 0;
            Data = VolumeFile.Load(path);
            URL = url;
            Name = Path.GetFileName(path);
            BaseInfo = GeoVolumeBaseInfo.Of(Data, Name, path);
            return 1;
        }

        /// <summary>Makes the model's view and puts it in the scene; returns the model ID (0 when unbound).</summary>
        public int CreateModel()
        {
            if (Data == null) return 0;
            view = new GeoViewAnalysis(this);
            SceneControl.AddModel(this);
            HostApplication.Log("CreateModel " + URL);
            return (int)ModelID;
        }

        public void SetVisible(bool visible)
        {
            Visible = visible;
            HostApplication.Log("ModelVisible " + URL + " " + visible);
            SceneControl.Redraw();
        }

        /// <summary>Brings the model into view.</summary>
        public void DbClick() { SceneControl.ZoomTo(this); }

        public GeoViewAnalysis GetViewAnalysis() { return view; }

        public void Dispose()
        {
            if (view == null && Data == null) return;
            SceneControl.RemoveModel(this);
            HostApplication.Log("DisposeModel " + URL);
            view = null;
            Data = null;
        }
    }
}
