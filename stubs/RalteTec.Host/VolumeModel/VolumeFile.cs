// Stand-in of the host's volume model storage: a volume ("Vol") or raster ("Ras") class is one
// text file: the kind and layer type, the names and values of its grid header, then the cell
// values (X fastest, then Y, then Z). Not the host's format.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using RalteTec.GeoDataBase;

namespace RalteTec.Geologic.Model.VolumeModel
{
    /// <summary>A regular grid of cell values over an XYZ range; a raster has one slice.</summary>
    public class VolumeFile
    {
        public string Kind = "Vol";
        public int LayerType = 3111;
        public int Nx = 1, Ny = 1, Nz = 1;
        public double XMin, XMax, YMin, YMax, ZMin, ZMax;
        public double Invalid = -9999;
        public double[] Values = new double[1];

        private static readonly string[] Header = { "nx", "ny", "nz", "xmin", "xmax", "ymin", "ymax", "zmin", "zmax", "invalid" };

        public static bool IsVolumeFile(string path)
        {
            if (path == null || !File.Exists(path)) return false;
            using (StreamReader r = new StreamReader(path))
            {
                string first = r.ReadLine() ?? "";
                return first.StartsWith("Vol\t") || first.StartsWith("Ras\t") || first == "Vol" || first == "Ras";
            }
        }

        public static VolumeFile Load(string path)
        {
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            VolumeFile v = new VolumeFile();
            string[] head = lines[0].Split('\t');
            v.Kind = head[0].Trim();
            if (head.Length > 1) int.TryParse(head[1], out v.LayerType);
            string[] names = lines[1].Split('\t'), vals = lines[2].Split('\t');
            Dictionary<string, double> h = new Dictionary<string, double>();
            for (int i = 0; i < names.Length && i < vals.Length; i++) h[names[i].Trim()] = GdbStore.ToDouble(vals[i]);
            v.Nx = (int)h["nx"]; v.Ny = (int)h["ny"]; v.Nz = h.ContainsKey("nz") ? (int)h["nz"] : 1;
            v.XMin = h["xmin"]; v.XMax = h["xmax"]; v.YMin = h["ymin"]; v.YMax = h["ymax"];
            v.ZMin = h.ContainsKey("zmin") ? h["zmin"] : 0; v.ZMax = h.ContainsKey("zmax") ? h["zmax"] : 0;
            v.Invalid = h.ContainsKey("invalid") ? h["invalid"] : -9999;
            v.Values = new double[v.Nx * v.Ny * v.Nz];
            int k = 0;
            for (int i = 3; i < lines.Length && k < v.Values.Length; i++)
                foreach (string s in lines[i].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                    if (k < v.Values.Length) v.Values[k++] = GdbStore.ToDouble(s);
            for (; k < v.Values.Length; k++) v.Values[k] = v.Invalid;
            return v;
        }

        public void Save(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            StringBuilder sb = new StringBuilder();
            sb.Append(Kind).Append('\t').Append(LayerType).Append('\n');
            sb.Append(string.Join("\t", Header)).Append('\n');
            sb.Append(string.Join("\t", new double[] { Nx, Ny, Nz, XMin, XMax, YMin, YMax, ZMin, ZMax, Invalid }.Select(GdbStore.Num))).Append('\n');
            for (int z = 0; z < Nz; z++)
                for (int y = 0; y < Ny; y++)
                {
                    for (int x = 0; x < Nx; x++)
                        sb.Append(x == 0 ? "" : " ").Append(GdbStore.Num(Values[Index(x, y, z)]));
                    sb.Append('\n');
                }
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        public int Index(int x, int y, int z) { return (z * Ny + y) * Nx + x; }
        public double Dx { get { return (XMax - XMin) / Nx; } }
        public double Dy { get { return (YMax - YMin) / Ny; } }
        public double Dz { get { return Nz > 0 && ZMax > ZMin ? (ZMax - ZMin) / Nz : 1; } }
        public double CellX(int x) { return XMin + (x + 0.5) * Dx; }
        public double CellY(int y) { return YMin + (y + 0.5) * Dy; }
        public double CellZ(int z) { return ZMin + (z + 0.5) * Dz; }

        /// <summary>The value of the cell holding the point, or the invalid value outside the grid.</summary>
        public double ValueAt(double x, double y, double z)
        {
            int ix = (int)Math.Floor((x - XMin) / Dx), iy = (int)Math.Floor((y - YMin) / Dy);
            int iz = Nz == 1 ? 0 : (int)Math.Floor((z - ZMin) / Dz);
            if (ix == Nx && x <= XMax) ix--;
            if (iy == Ny && y <= YMax) iy--;
            if (iz == Nz && z <= ZMax) iz--;
            if (ix < 0 || iy < 0 || iz < 0 || ix >= Nx || iy >= Ny || iz >= Nz) return Invalid;
            return Values[Index(ix, iy, iz)];
        }

        /// <summary>The smallest and largest valid values.</summary>
        public void GetMinMax(out double min, out double max)
        {
            min = double.MaxValue; max = double.MinValue;
            foreach (double v in Values)
                if (v != Invalid) { min = Math.Min(min, v); max = Math.Max(max, v); }
            if (min > max) min = max = 0;
        }
    }
}
