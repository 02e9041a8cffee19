// Stand-in of the host's geodatabase storage: not the host's engine. A GDB is a folder
// <root>/<gdb>; each class is one plain UTF-8 text file <root>/<gdb>/<kind>/<name> (kinds sfcls,
// ocls, acls, ras; a data set ds/<name> is a folder holding the same kinds). README.md gives the format.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoDataBase
{
    /// <summary>Where the stand-in GDBs live, and the mapping of GDBP:// and FILE:/// URLs to files.</summary>
    public static class GdbStore
    {
        public const string Prefix = "GDBP://MapGisLocal/";

        /// <summary>The folder that holds the GDBs; the start takes it from its command line.</summary>
        public static string Root { get; set; } = Directory.GetCurrentDirectory();

        /// <summary>The file or folder a URL names, or null when it names none.</summary>
        public static string PathOf(string url)
        {
            if (string.IsNullOrEmpty(url)) return null;
            if (url.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase))
                return MatchCase(Path.Combine(Root, url.Substring(Prefix.Length).Replace('\\', '/').Trim('/')));
            if (url.StartsWith("FILE:///", StringComparison.OrdinalIgnoreCase))
                return url.Substring(8).Replace('\\', '/');
            return url.Replace('\\', '/');
        }

        /// <summary>The path as it is on disk when only the case of its names differs (URLs are compared without case).</summary>
        private static string MatchCase(string path)
        {
            if (File.Exists(path) || Directory.Exists(path)) return path;
            string root = Path.GetFullPath(Root).TrimEnd('/');
            string full = Path.GetFullPath(path);
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase)) return path;
            string cur = root;
            foreach (string name in full.Substring(root.Length).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string next = Path.Combine(cur, name);
                if (Directory.Exists(cur) && !File.Exists(next) && !Directory.Exists(next))
                    foreach (string e in Directory.GetFileSystemEntries(cur))
                        if (string.Equals(Path.GetFileName(e), name, StringComparison.OrdinalIgnoreCase)) { next = e; break; }
                cur = next;
            }
            return cur;
        }

        /// <summary>The URL of a file under the root (GDBP://) or elsewhere (FILE:///).</summary>
        public static string UrlOf(string path)
        {
            string full = Path.GetFullPath(path).Replace('\\', '/');
            string root = Path.GetFullPath(Root).Replace('\\', '/').TrimEnd('/') + "/";
            return full.StartsWith(root) ? Prefix + full.Substring(root.Length) : "FILE:///" + full;
        }

        public static string Num(double v) { return v.ToString("R", CultureInfo.InvariantCulture); }
        public static double ToDouble(string s)
        {
            double v;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
        }
    }

    /// <summary>
    /// One class file: the geometry type and layer type, the field names, then one record per line
    /// (for spatial classes the geometry and the display info come first). A record's ID is its line's position; a deleted
    /// record keeps its line as "-" so later IDs stay.
    /// </summary>
    public class ClassFile
    {
        public string Kind = "Table";
        public int LayerType;
        public List<string> Fields = new List<string>();
        /// <summary>Per record: the geometry cell (null for tables) and the field values; null when deleted.</summary>
        public List<ClassRow> Rows = new List<ClassRow>();

        /// <summary>Whether records carry a geometry (volume and raster classes are read by VolumeFile).</summary>
        public bool IsSpatial { get { return Kind == "Pnt" || Kind == "Lin" || Kind == "Reg" || Kind == "Ann" || Kind == "Surface"; } }

        public int Count
        {
            get { int n = 0; foreach (ClassRow r in Rows) if (r != null) n++; return n; }
        }

        public static ClassFile Load(string path)
        {
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            ClassFile cf = new ClassFile();
            if (lines.Length > 0)
            {
                string[] head = lines[0].Split('\t');
                cf.Kind = head[0].Trim();
                if (head.Length > 1) int.TryParse(head[1], out cf.LayerType);
            }
            if (lines.Length > 1 && lines[1].Length > 0)
                cf.Fields.AddRange(lines[1].Split('\t'));
            for (int i = 2; i < lines.Length; i++)
            {
                if (lines[i].Length == 0) continue;
                if (lines[i] == "-") { cf.Rows.Add(null); continue; }
                string[] cells = lines[i].Split('\t');
                ClassRow row = new ClassRow();
                int k = 0;
                if (cf.IsSpatial)
                {
                    row.Geometry = cells[k++];
                    row.Info = k < cells.Length ? cells[k] : "";
                    k++;
                }
                row.Values = new string[cf.Fields.Count];
                for (int f = 0; f < row.Values.Length; f++)
                    row.Values[f] = k + f < cells.Length ? cells[k + f] : "";
                cf.Rows.Add(row);
            }
            return cf;
        }

        public void Save(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            StringBuilder sb = new StringBuilder();
            sb.Append(Kind).Append('\t').Append(LayerType).Append('\n');
            sb.Append(string.Join("\t", Fields)).Append('\n');
            foreach (ClassRow r in Rows)
            {
                if (r == null) { sb.Append("-\n"); continue; }
                List<string> cells = new List<string>();
                if (IsSpatial) { cells.Add(r.Geometry ?? ""); cells.Add(r.Info ?? ""); }
                cells.AddRange(r.Values);
                sb.Append(string.Join("\t", cells)).Append('\n');
            }
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        public int FieldIndex(string name)
        {
            return Fields.FindIndex(f => string.Equals(f, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Adds a field when it is new and returns its index.</summary>
        public int EnsureField(string name)
        {
            int i = FieldIndex(name);
            if (i >= 0) return i;
            Fields.Add(name);
            foreach (ClassRow r in Rows)
                if (r != null) Array.Resize(ref r.Values, Fields.Count);
            return Fields.Count - 1;
        }

        /// <summary>The geometry cell of the parts; a point's Z is written when it is not 0 (a missing Z reads as 0).</summary>
        public static string GeomCell(List<List<Dot3D>> parts)
        {
            List<string> ps = new List<string>();
            foreach (List<Dot3D> part in parts)
            {
                List<string> ds = new List<string>();
                foreach (Dot3D d in part) ds.Add(GdbStore.Num(d.X) + " " + GdbStore.Num(d.Y) + (d.Z != 0 ? " " + GdbStore.Num(d.Z) : ""));
                ps.Add(string.Join(",", ds));
            }
            return string.Join(";", ps);
        }

        /// <summary>The parts of a geometry cell: "x y[ z],x y..." per part, parts split by ';'.</summary>
        public static List<List<Dot3D>> ParseGeom(string cell)
        {
            List<List<Dot3D>> parts = new List<List<Dot3D>>();
            if (string.IsNullOrEmpty(cell)) return parts;
            foreach (string part in cell.Split(';'))
            {
                List<Dot3D> dots = new List<Dot3D>();
                foreach (string d in part.Split(','))
                {
                    string[] xyz = d.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (xyz.Length < 2) continue;
                    dots.Add(new Dot3D(GdbStore.ToDouble(xyz[0]), GdbStore.ToDouble(xyz[1]), xyz.Length > 2 ? GdbStore.ToDouble(xyz[2]) : 0));
                }
                parts.Add(dots);
            }
            return parts;
        }

        public static string KindOf(GeomType type)
        {
            switch (type)
            {
                case GeomType.Pnt: return "Pnt";
                case GeomType.Lin: return "Lin";
                case GeomType.Reg: return "Reg";
                case GeomType.Ann: return "Ann";
                case GeomType.Surface: return "Surface";
                default: return "Table";
            }
        }

        public GeomType GeomType
        {
            get
            {
                switch (Kind)
                {
                    case "Pnt": return GeomType.Pnt;
                    case "Lin": return GeomType.Lin;
                    case "Reg": return GeomType.Reg;
                    case "Ann": return GeomType.Ann;
                    case "Surface": return GeomType.Surface;
                    case "Entity": return GeomType.Entity;
                    default: return GeomType.Unknown;
                }
            }
        }
    }

    public class ClassRow
    {
        public string Geometry;
        /// <summary>The display info: "key=value" pairs (color, width, fill, pattern, height ...).</summary>
        public string Info;
        public string[] Values;
    }
}
