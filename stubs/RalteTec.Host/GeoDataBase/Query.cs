// Stand-in of the host's queries and object classes (RalteTec.GeoDataBase): a query by rectangle
// over a class's records, record sets walked by ID, and attribute tables (object classes).
using System;
using System.Collections.Generic;
using System.IO;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoDataBase
{
    public enum SpaQueryMode { SpaQuery_Intersect }

    public class AttIndexInfo { }

    public class QueryDef : IDisposable
    {
        internal Rect Rect { get; private set; }
        public void SetRect(Rect rc, SpaQueryMode mode) { Rect = rc == null ? null : rc.Clone(); }
        public void Dispose() { }
    }

    /// <summary>The IDs a query found, walked one by one.</summary>
    public class RecordSet : IDisposable
    {
        private readonly List<long> ids;
        private int pos;
        internal RecordSet(List<long> ids) { this.ids = ids; }
        public int Count { get { return ids.Count; } }
        public bool IsEOF { get { return pos >= ids.Count; } }
        public long CurrentID { get { return IsEOF ? 0 : ids[pos]; } }
        public void MoveFirst() { pos = 0; }
        public void MoveNext() { pos++; }
        public void Detach() { }
        public void Dispose() { }
    }

    public abstract partial class XClass
    {
        /// <summary>The records the query finds: all, or those whose geometry meets its rectangle.</summary>
        public RecordSet Select(QueryDef query)
        {
            if (data == null) return null;
            List<long> ids = new List<long>();
            foreach (KeyValuePair<long, ClassRow> row in Rows())
                if (query == null || query.Rect == null || Meets(row.Value, query.Rect)) ids.Add(row.Key);
            return new RecordSet(ids);
        }

        private static bool Meets(ClassRow row, Rect rc)
        {
            double xmin = double.MaxValue, ymin = double.MaxValue, xmax = double.MinValue, ymax = double.MinValue;
            foreach (List<Dot3D> part in ClassFile.ParseGeom(row.Geometry))
                foreach (Dot3D d in part)
                {
                    xmin = Math.Min(xmin, d.X); xmax = Math.Max(xmax, d.X);
                    ymin = Math.Min(ymin, d.Y); ymax = Math.Max(ymax, d.Y);
                }
            return xmin <= rc.XMax && xmax >= rc.XMin && ymin <= rc.YMax && ymax >= rc.YMin;
        }

        /// <summary>The record with the ID, or null.</summary>
        public Record GetAtt(long id)
        {
            ClassRow row = RowOf(id);
            if (row == null) return null;
            Record r = new Record();
            for (int i = 0; i < data.Fields.Count; i++) r.values[data.Fields[i]] = i < row.Values.Length ? row.Values[i] ?? "" : "";
            return r;
        }

        public Fields Fields
        {
            get
            {
                Fields f = new Fields();
                if (data != null) foreach (string n in data.Fields) f.Append(new Field { FieldName = n });
                return f;
            }
        }

        internal ClassRow RowOf(long id)
        {
            return data == null || id < 1 || id > data.Rows.Count ? null : data.Rows[(int)id - 1];
        }

        /// <summary>Writes the record's values into the record with the ID; false when there is none.</summary>
        public bool UpdateAtt(long id, Record rcd)
        {
            ClassRow row = RowOf(id);
            if (row == null || rcd == null) return false;
            foreach (KeyValuePair<string, string> v in rcd.values) row.Values = SetValue(row, v.Key, v.Value);
            Save();
            return true;
        }

        /// <summary>Deletes the record with the ID (its line stays as "-").</summary>
        public bool Delete(long id)
        {
            if (RowOf(id) == null) return false;
            data.Rows[(int)id - 1] = null;
            Save();
            return true;
        }
    }

    /// <summary>An attribute table: records without geometry.</summary>
    public class ObjectCls : XClass
    {
        public ObjectCls() { }
        internal ObjectCls(DataBase db) : base(db) { }

        /// <summary>Makes a table in a data set (0: top level) of this class's GDB; the fields given come first.</summary>
        public int Create(string name, int dsID, int srefID, Fields fields)
        {
            int id = CreateInGdb(XClsType.OCls, name, "Table", dsID);
            if (id > 0 && fields != null)
            {
                for (int i = 0; i < fields.Count; i++) data.EnsureField(fields[i].FieldName);
                Save();
            }
            return id;
        }

        /// <summary>Makes a table at a URL or path.</summary>
        public int Create(string url)
        {
            return CreateFile(GdbStore.PathOf(url), "Table");
        }

        public long Append(Record rcd) { return AppendRow(null, null, rcd); }
    }
}
