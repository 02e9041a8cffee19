// Stand-in of the host's geodatabase API (RalteTec.GeoDataBase): a GDB folder of plain text class
// files (GdbStore). Class and data set IDs are unique in a GDB and kept in its file "catalog".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RalteTec.GeoDataBase
{
    public enum XClsType { SFCls = 1, ACls = 2, AnnotationFeatureCls = 2, OCls = 3, DataSet = 4, XCLS_SIMPLE_RAS_CLASS = 5 }
    public enum AnnType { Text }

    public class DataBase : IDisposable
    {
        private readonly string dir;
        public DataBase() { }
        private DataBase(string dir) { this.dir = dir; }

        /// <summary>Opens the GDB a GDBP:// URL names (a class URL gives its GDB); null when there is none.</summary>
        public static DataBase OpenByURL(string url)
        {
            if (url == null || !url.StartsWith(GdbStore.Prefix, StringComparison.OrdinalIgnoreCase)) return null;
            string name = url.Substring(GdbStore.Prefix.Length).Trim('/').Split('/')[0];
            string path = GdbStore.PathOf(GdbStore.Prefix + name);
            return name.Length > 0 && Directory.Exists(path) ? new DataBase(path) : null;
        }

        /// <summary>Makes a new empty GDB under the root.</summary>
        public static DataBase Create(string name)
        {
            Directory.CreateDirectory(Path.Combine(GdbStore.Root, name));
            return OpenByURL(GdbStore.Prefix + name);
        }

        public bool HasOpened { get { return dir != null && Directory.Exists(dir); } }
        public string Name { get { return Path.GetFileName(dir); } }
        public string URL { get { return GdbStore.Prefix + Name; } }
        public void Close() { }
        public void Dispose() { }

        /// <summary>A new, not yet created class of the kind, bound to this GDB.</summary>
        public object GetXClass(XClsType type)
        {
            switch (type)
            {
                case XClsType.SFCls: return new SFeatureCls(this);
                case XClsType.ACls: return new AnnotationCls(this);
                case XClsType.OCls: return new ObjectCls(this);
                default: return null;
            }
        }

        /// <summary>The IDs of the classes of a kind in a data set (0: the GDB's top level).</summary>
        public List<int> GetXclses(XClsType type, int dsID)
        {
            string folder = FolderOf(type);
            string dsPath = dsID > 0 ? PathOfId(dsID) : null;
            List<int> ids = new List<int>();
            foreach (KeyValuePair<int, string> e in Catalog())
            {
                string parent = Path.GetDirectoryName(e.Value);
                if (Path.GetFileName(parent) != folder) continue;
                string owner = Path.GetDirectoryName(parent);
                bool inDs = dsPath != null ? owner == dsPath : owner == dir;
                if (inDs) ids.Add(e.Key);
            }
            return ids;
        }

        /// <summary>A negative value when a class of the kind has the name at the top level, else 0.</summary>
        public int XClsIsExist(XClsType type, string name)
        {
            string p = NewClassPath(type, name, 0);
            return p != null && File.Exists(p) ? -1 : 0;
        }

        public string GetXclsName(XClsType type, int id)
        {
            string p = PathOfId(id);
            return p == null ? null : Path.GetFileName(p);
        }

        /// <summary>The URL of a class or data set by its ID, or null.</summary>
        public string GetXclsURL(int id)
        {
            string p = PathOfId(id);
            return p == null ? null : GdbStore.UrlOf(p);
        }

        /// <summary>Makes a new data set folder and returns its ID (0 when the name is taken).</summary>
        public int CreateDataSet(string name)
        {
            string p = Path.Combine(dir, "ds", name);
            if (Directory.Exists(p)) return 0;
            Directory.CreateDirectory(p);
            return IdOf(p);
        }

        internal static string FolderOf(XClsType type)
        {
            switch (type)
            {
                case XClsType.SFCls: return "sfcls";
                case XClsType.ACls: return "acls";
                case XClsType.OCls: return "ocls";
                case XClsType.DataSet: return "ds";
                default: return "ras";
            }
        }

        /// <summary>The file a new class of the kind takes in a data set.</summary>
        internal string NewClassPath(XClsType type, string name, int dsID)
        {
            string owner = dsID > 0 ? PathOfId(dsID) : dir;
            return owner == null ? null : Path.Combine(owner, FolderOf(type), name);
        }

        /// <summary>The file of a new class of the kind in the GDB under the name, or the first free name_1, name_2 ...</summary>
        internal string FreeClassPath(XClsType type, string name)
        {
            string path = NewClassPath(type, name, 0);
            for (int i = 1; File.Exists(path); i++) path = NewClassPath(type, name + "_" + i, 0);
            return path;
        }

        internal string PathOfId(int id)
        {
            string p;
            return Catalog().TryGetValue(id, out p) ? p : null;
        }

        /// <summary>The ID of a class file or data set folder, given one when it has none yet.</summary>
        internal int IdOf(string path)
        {
            path = Path.GetFullPath(path);
            Dictionary<int, string> cat = Catalog();
            foreach (KeyValuePair<int, string> e in cat)
                if (e.Value == path) return e.Key;
            int id = cat.Count == 0 ? 1 : cat.Keys.Max() + 1;
            File.AppendAllText(CatalogPath, id + "\t" + path.Substring(Path.GetFullPath(dir).Length + 1) + "\n");
            return id;
        }

        private string CatalogPath { get { return Path.Combine(dir, "catalog"); } }

        /// <summary>ID to full path of every class and data set that exists; new ones get IDs.</summary>
        private Dictionary<int, string> Catalog()
        {
            string full = Path.GetFullPath(dir);
            Dictionary<int, string> cat = new Dictionary<int, string>();
            if (File.Exists(CatalogPath))
                foreach (string line in File.ReadAllLines(CatalogPath))
                {
                    string[] c = line.Split('\t');
                    int id;
                    if (c.Length == 2 && int.TryParse(c[0], out id)) cat[id] = Path.Combine(full, c[1]);
                }
            bool changed = false;
            foreach (int id in cat.Keys.ToList())
                if (!File.Exists(cat[id]) && !Directory.Exists(cat[id])) { cat.Remove(id); changed = true; }
            List<string> found = new List<string>();
            Scan(full, found);
            string dsRoot = Path.Combine(full, "ds");
            if (Directory.Exists(dsRoot))
                foreach (string ds in Directory.GetDirectories(dsRoot).OrderBy(s => s, StringComparer.Ordinal))
                {
                    found.Add(ds);
                    Scan(ds, found);
                }
            foreach (string p in found)
                if (!cat.ContainsValue(p)) { cat[cat.Count == 0 ? 1 : cat.Keys.Max() + 1] = p; changed = true; }
            if (changed) WriteCatalog(cat);
            return cat;
        }

        private static void Scan(string owner, List<string> found)
        {
            foreach (string kind in new[] { "sfcls", "acls", "ocls", "ras" })
            {
                string k = Path.Combine(owner, kind);
                if (Directory.Exists(k))
                    found.AddRange(Directory.GetFiles(k).OrderBy(s => s, StringComparer.Ordinal));
            }
        }

        private void WriteCatalog(Dictionary<int, string> cat)
        {
            int n = Path.GetFullPath(dir).Length + 1;
            File.WriteAllLines(CatalogPath, cat.OrderBy(e => e.Key).Select(e => e.Key + "\t" + e.Value.Substring(n)));
        }
    }
}
