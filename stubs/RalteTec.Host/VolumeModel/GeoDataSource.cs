// Stand-in of the host's modelling engine (RalteTec.Geologic.Model.VolumeModel.GeoDataSource):
// modelling writes a volume class into the target GDB whose cells take the nearest sample's value
// (or the source volume's cell value); no real interpolation.
using System;
using System.Collections.Generic;
using System.IO;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PluginEngine;

namespace RalteTec.Geologic.Model.VolumeModel
{
    public enum GeoInterpolateType { Nearest, InverseDistance, Kriging }

    public class GeoDataSource : IDisposable
    {
        /// <summary>The grid a scattered source is shown and modelled on when no size is given.</summary>
        public const int DefaultGridSize = 20;

        private VolumeFile volume;
        private readonly List<double[]> samples = new List<double[]>();
        private GeoVolumeBaseInfo baseInfo;

        public string SourceUrl { get; private set; }

        /// <summary>Uses a point class's points (x y z) and the value field as the source.</summary>
        public bool SetSampleSource(string url, string valueField)
        {
            SFeatureCls cls = new SFeatureCls();
            if (!cls.Open(url)) return false;
            int f = cls.FieldNames.FindIndex(n => n == valueField);
            samples.Clear();
            if (f >= 0)
                foreach (KeyValuePair<long, ClassRow> row in cls.Rows())
                    foreach (List<Dot3D> part in ClassFile.ParseGeom(row.Value.Geometry))
                        foreach (Dot3D d in part)
                            samples.Add(new[] { d.X, d.Y, d.Z, GdbStore.ToDouble(row.Value.Values[f]) });
            cls.Close();
            if (samples.Count == 0) return false;
            volume = null;
            SourceUrl = url;
            GeoRangeInfo r = new GeoRangeInfo { MinX = double.MaxValue, MinY = double.MaxValue, MinZ = double.MaxValue, MaxX = double.MinValue, MaxY = double.MinValue, MaxZ = double.MinValue };
            double min = double.MaxValue, max = double.MinValue;
            foreach (double[] s in samples)
            {
                r.MinX = Math.Min(r.MinX, s[0]); r.MaxX = Math.Max(r.MaxX, s[0]);
                r.MinY = Math.Min(r.MinY, s[1]); r.MaxY = Math.Max(r.MaxY, s[1]);
                r.MinZ = Math.Min(r.MinZ, s[2]); r.MaxZ = Math.Max(r.MaxZ, s[2]);
                min = Math.Min(min, s[3]); max = Math.Max(max, s[3]);
            }
            if (r.MaxZ <= r.MinZ) r.MaxZ = r.MinZ + 1;
            baseInfo = new GeoVolumeBaseInfo
            {
                MldName = Path.GetFileName(GdbStore.PathOf(url)), Range = r, Row = DefaultGridSize, Col = DefaultGridSize,
                Slice = DefaultGridSize, IsRegular = 0, Totol = samples.Count, MinValue = min, MaxValue = max,
                InvalidateValue = -9999, Describtion = "离散点数据"
            };
            return true;
        }

        /// <summary>Uses a volume class as the source.</summary>
        public bool SetVolumeSource(string url)
        {
            string path = GdbStore.PathOf(url);
            if (!VolumeFile.IsVolumeFile(path)) return false;
            volume = VolumeFile.Load(path);
            samples.Clear();
            SourceUrl = url;
            baseInfo = GeoVolumeBaseInfo.Of(volume, Path.GetFileName(path), path);
            return true;
        }

        public GeoVolumeBaseInfo GetBaseInfo() { return baseInfo; }

        /// <summary>The grid the source is shown on: the volume itself, or the default grid of nearest samples.</summary>
        internal VolumeFile PreviewGrid()
        {
            if (volume != null) return volume;
            return Grid(baseInfo.Range, baseInfo.Row, baseInfo.Col, baseInfo.Slice);
        }

        private VolumeFile Grid(GeoRangeInfo r, int nx, int ny, int nz)
        {
            VolumeFile g = new VolumeFile
            {
                Nx = Math.Max(1, nx), Ny = Math.Max(1, ny), Nz = Math.Max(1, nz),
                XMin = r.MinX, XMax = r.MaxX, YMin = r.MinY, YMax = r.MaxY, ZMin = r.MinZ, ZMax = r.MaxZ,
                Invalid = baseInfo.InvalidateValue
            };
            g.Values = new double[g.Nx * g.Ny * g.Nz];
            for (int z = 0; z < g.Nz; z++)
                for (int y = 0; y < g.Ny; y++)
                    for (int x = 0; x < g.Nx; x++)
                        g.Values[g.Index(x, y, z)] = Sample(g.CellX(x), g.CellY(y), g.CellZ(z));
            return g;
        }

        private double Sample(double x, double y, double z)
        {
            if (volume != null) return volume.ValueAt(x, y, z);
            double best = double.MaxValue, value = baseInfo.InvalidateValue;
            foreach (double[] s in samples)
            {
                double d = (s[0] - x) * (s[0] - x) + (s[1] - y) * (s[1] - y) + (s[2] - z) * (s[2] - z);
                if (d < best) { best = d; value = s[3]; }
            }
            return value;
        }

        /// <summary>Models the range on a grid of sx x sy x sz cells into the GDB; returns the class URL ("" on failure).</summary>
        public string volumeInterModeling(string name, GeoInterpolateType type, GeoRangeInfo range, string gdbUrl, string demUrl,
            string boxUrl, int nx, int ny, int nz, int sx, int sy, int sz, int lod)
        {
            if (baseInfo == null || range == null) return "";
            return Write(name, gdbUrl, Grid(range, sx, sy, sz));
        }

        /// <summary>Models the range on the source's own grid.</summary>
        public string volumeNoInterModeling(string name, GeoRangeInfo range, string gdbUrl, string demUrl, string boxUrl, int lod)
        {
            if (baseInfo == null || range == null) return "";
            int nx = volume != null ? Math.Max(1, (int)Math.Round((range.MaxX - range.MinX) / volume.Dx)) : baseInfo.Row;
            int ny = volume != null ? Math.Max(1, (int)Math.Round((range.MaxY - range.MinY) / volume.Dy)) : baseInfo.Col;
            int nz = volume != null ? Math.Max(1, (int)Math.Round((range.MaxZ - range.MinZ) / volume.Dz)) : baseInfo.Slice;
            return Write(name, gdbUrl, Grid(range, nx, ny, nz));
        }

        /// <summary>Writes the grid as ras/&lt;name&gt; (a free name: _1, _2 ... added) of the GDB.</summary>
        private static string Write(string name, string gdbUrl, VolumeFile grid)
        {
            DataBase db = DataBase.OpenByURL(gdbUrl);
            if (db == null || string.IsNullOrEmpty(name)) return "";
            string path = db.FreeClassPath(XClsType.XCLS_SIMPLE_RAS_CLASS, name);
            grid.Save(path);
            db.IdOf(path);
            string url = GdbStore.UrlOf(path);
            HostApplication.Log("Modeling " + url);
            return url;
        }

        public void Dispose() { }
    }
}
