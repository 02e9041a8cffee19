// Stand-in of the host's feature and annotation classes (RalteTec.GeoDataBase): each is one text
// class file (ClassFile), read on open and written through on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoDataBase
{
    /// <summary>What the feature, annotation and object classes share: the file, its data and its GDB.</summary>
    public abstract partial class XClass : IDisposable
    {
        protected DataBase db;
        protected string path;
        protected ClassFile data;
        private bool gdbpUrl;
        /// <summary>The file classes ("6x") open now: a point and an annotation class open on one ".wt" share its records.</summary>
        private static readonly List<XClass> open6x = new List<XClass>();

        protected XClass() { }
        protected XClass(DataBase db) { this.db = db; }

        public bool HasOpen() { return data != null; }
        /// <summary>A GDB class answers with its GDBP:// URL, a file class ("6x") with FILE:/// and its path.</summary>
        public string URL { get { return path == null ? null : gdbpUrl ? GdbStore.UrlOf(path) : "FILE:///" + path; } }
        public long Count { get { return data == null ? 0 : data.Count; } }
        public DataBase GDataBase { get { return db; } }
        public int ClsID { get { return db == null || path == null ? 0 : db.IdOf(path); } }
        public int LayerType { get { return data == null ? 0 : data.LayerType; } }

        /// <summary>Opens the class a URL names.</summary>
        public bool Open(string url)
        {
            string p = GdbStore.PathOf(url);
            if (p == null || !File.Exists(p)) return false;
            path = p;
            gdbpUrl = url.StartsWith(GdbStore.Prefix, StringComparison.OrdinalIgnoreCase);
            XClass same = gdbpUrl ? null : open6x.Find(c => c.path == p && c.GetType() != GetType() && c.data != null);
            data = same != null ? same.data : ClassFile.Load(p);
            if (!gdbpUrl && !open6x.Contains(this)) open6x.Add(this);
            if (db == null) db = DataBase.OpenByURL(url);
            return true;
        }

        public void Close() { data = null; open6x.Remove(this); }
        public void Dispose() { Close(); }

        /// <summary>Deletes the class file of the ID when it is of the kind: the host numbers each kind on its own.</summary>
        protected static bool RemoveOfKind(DataBase gdb, int id, XClsType type)
        {
            string p = gdb == null ? null : gdb.PathOfId(id);
            if (p == null || !File.Exists(p) || Path.GetFileName(Path.GetDirectoryName(p)) != DataBase.FolderOf(type)) return false;
            File.Delete(p);
            return true;
        }

        public void Clear()
        {
            if (data == null) return;
            data.Rows.Clear();
            Save();
        }

        /// <summary>Makes the class file; a name already taken fails with 0.</summary>
        protected int CreateFile(string p, string kind)
        {
            if (p == null || File.Exists(p)) return 0;
            data = new ClassFile { Kind = kind };
            path = p;
            gdbpUrl = db != null;
            if (!gdbpUrl && !open6x.Contains(this)) open6x.Add(this);
            Save();
            return db != null ? db.IdOf(p) : 1;
        }

        protected int CreateInGdb(XClsType type, string name, string kind, int dsID)
        {
            if (db == null || string.IsNullOrEmpty(name)) return 0;
            return CreateFile(db.NewClassPath(type, name, dsID), kind);
        }

        protected void Save() { data.Save(path); }

        /// <summary>Adds a record and returns its ID (-1 when the class is not open).</summary>
        protected long AppendRow(string geometry, string info, Record rcd)
        {
            if (data == null) return -1;
            ClassRow row = new ClassRow { Geometry = geometry, Info = info, Values = new string[data.Fields.Count] };
            data.Rows.Add(row);
            if (rcd != null)
                foreach (KeyValuePair<string, string> v in rcd.values)
                    row.Values = SetValue(row, v.Key, v.Value);
            Save();
            return data.Rows.Count;
        }

        protected string[] SetValue(ClassRow row, string field, string value)
        {
            int i = data.EnsureField(field);
            if (row.Values.Length < data.Fields.Count) Array.Resize(ref row.Values, data.Fields.Count);
            row.Values[i] = value;
            return row.Values;
        }

        /// <summary>The record rows for drawing and queries: ID and row.</summary>
        public IEnumerable<KeyValuePair<long, ClassRow>> Rows()
        {
            if (data == null) yield break;
            for (int i = 0; i < data.Rows.Count; i++)
                if (data.Rows[i] != null) yield return new KeyValuePair<long, ClassRow>(i + 1, data.Rows[i]);
        }

        public List<string> FieldNames { get { return data == null ? new List<string>() : data.Fields; } }

        internal static string InfoCell(GeomInfo info)
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            if (info is PntInfo p) return string.Format(c, "color={0} size={1}", p.OutClr != null && p.OutClr.Length > 0 ? p.OutClr[0] : 1, p.Height);
            if (info is LinInfo l) return string.Format(c, "color={0} width={1}", l.OutClr != null && l.OutClr.Length > 0 ? l.OutClr[0] : 1, l.OutPenW != null && l.OutPenW.Length > 0 ? l.OutPenW[0] : 0.1f);
            if (info is RegInfo r) return string.Format(c, "fill={0} pattern={1}", r.FillClr, r.PatID);
            if (info is TextAnnInfo t) return string.Format(c, "color={0} height={1} width={2}", t.Color, t.Height, t.Width);
            return "";
        }

        /// <summary>A value of an info cell ("key=value ..."), or the default.</summary>
        public static double InfoValue(string cell, string key, double def)
        {
            if (!string.IsNullOrEmpty(cell))
                foreach (string kv in cell.Split(' '))
                    if (kv.StartsWith(key + "=")) return GdbStore.ToDouble(kv.Substring(key.Length + 1));
            return def;
        }
    }

    public class SFeatureCls : XClass
    {
        public SFeatureCls() { }
        public SFeatureCls(DataBase db) : base(db) { }

        /// <summary>Opens the class with the ID in this class's GDB.</summary>
        public bool Open(int id, int mode)
        {
            string p = db == null ? null : db.PathOfId(id);
            return p != null && Open(GdbStore.UrlOf(p));
        }

        public GeomType GeomType { get { return data == null ? GeomType.Unknown : data.GeomType; } }

        /// <summary>Makes a file class ("6x": FILE:/// URL or a path).</summary>
        public int Create(string url, GeomType type)
        {
            return CreateFile(GdbStore.PathOf(url), ClassFile.KindOf(type));
        }

        /// <summary>Makes a class in a data set (0: top level) of this class's GDB.</summary>
        public int Create(string name, GeomType type, int dsID, int srefID, object fields)
        {
            return CreateInGdb(XClsType.SFCls, name, ClassFile.KindOf(type), dsID);
        }

        public static bool Remove(DataBase gdb, int id) { return RemoveOfKind(gdb, id, XClsType.SFCls); }

        public long Append(Geometry geom, Record rcd, GeomInfo info)
        {
            if (geom == null) return -1;
            return AppendRow(ClassFile.GeomCell(geom.Parts()), InfoCell(info), rcd);
        }

        public List<AttIndexInfo> AttIndexList { get; } = new List<AttIndexInfo>();

        /// <summary>The record's geometry: points, a line or a polygon by the class's type.</summary>
        public Geometry GetGeometry(long id)
        {
            ClassRow row = RowOf(id);
            if (row == null) return null;
            List<List<Dot3D>> parts = ClassFile.ParseGeom(row.Geometry);
            switch (GeomType)
            {
                case GeomType.Lin:
                    GeoVarLine line = new GeoVarLine();
                    foreach (List<Dot3D> part in parts) foreach (Dot3D d in part) line.Append(d);
                    return line;
                case GeomType.Reg:
                    return new GeoPolygon { Dots = parts.ConvertAll(p => { Dots3D r = new Dots3D(); p.ForEach(r.Append); return r; }).ToArray() };
                default:
                    GeoPoints pnts = new GeoPoints();
                    foreach (List<Dot3D> part in parts) part.ForEach(pnts.Append);
                    return pnts;
            }
        }

        /// <summary>The record's display info, rebuilt from what was stored for it.</summary>
        public GeomInfo GetInfo(long id)
        {
            ClassRow row = RowOf(id);
            if (row == null) return null;
            string c = row.Info;
            switch (GeomType)
            {
                case GeomType.Lin:
                    return new LinInfo { OutClr = new[] { (int)InfoValue(c, "color", 1), 0, 0 }, OutPenW = new[] { (float)InfoValue(c, "width", 0.1), 0f, 0f } };
                case GeomType.Reg:
                    return new RegInfo { FillClr = (int)InfoValue(c, "fill", 1), PatID = (int)InfoValue(c, "pattern", 0) };
                default:
                    return new PntInfo { OutClr = new[] { (int)InfoValue(c, "color", 1), 0, 0 }, Height = InfoValue(c, "size", 1), Width = InfoValue(c, "size", 1) };
            }
        }
    }

    public class AnnotationCls : XClass
    {
        public AnnotationCls() { }
        internal AnnotationCls(DataBase db) : base(db) { }

        public XClsType ClsType { get { return XClsType.ACls; } }

        public int Create(string url, AnnType type)
        {
            return CreateFile(GdbStore.PathOf(url), "Ann");
        }

        public int Create(string name, AnnType type, int dsID, int srefID, object fields)
        {
            return CreateInGdb(XClsType.ACls, name, "Ann", dsID);
        }

        public static bool Remove(DataBase gdb, int id) { return RemoveOfKind(gdb, id, XClsType.ACls); }

        /// <summary>Adds a text; its string goes into the field "Text".</summary>
        public long Append(TextAnno anno, Record rcd, object info)
        {
            if (anno == null || anno.AnchorDot == null || data == null) return -1;
            Record r = new Record();
            if (rcd != null) foreach (KeyValuePair<string, string> v in rcd.values) r.values[v.Key] = v.Value;
            r.values["Text"] = anno.Text ?? "";
            return AppendRow(ClassFile.GeomCell(((Geometry)anno).Parts()), InfoCell(anno.Info), r);
        }
    }
}
