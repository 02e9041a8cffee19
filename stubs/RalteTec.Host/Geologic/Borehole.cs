// Stand-in of the host's borehole classes (RalteTec.Geologic.Model.TraitModel): BHole works over the
// borehole point class (fields code, X, Y, Z (collar), depth, type, avail, remark), BHoleLay over the
// layer table at the class's URL + ".Lay" (fields code, top, bottom, layer, level, name, color,
// pattern, zenith, azimuth, des). Every change is written to the GDB at once.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.Geologic.Model.TraitModel
{
    public class BHData : IDisposable
    {
        public int nHoleID;
        public string strHoleCode;
        public Dot3D d3dBBHCoord = new Dot3D();
        public double dDepth;
        public short sHoleType;
        public float fAvail = 1;
        public string strRemark;
        public void Dispose() { }
    }

    public class BHLayData : IDisposable
    {
        public string strHoleCode, strStratCode, strStratLevel, strStratName, strLayDes;
        public double dTopDepth, dBtmDepth;
        public float fZenith, fAzimuth;
        public int lPatNO, lBKClr;
        public Dot3D[] d3dLayLin;
        public void Dispose() { }
    }

    /// <summary>What BHole and BHoleLay share: the class they work over and its records.</summary>
    public abstract class BHoleClass : IDisposable
    {
        private string url;
        protected XClass cls;

        protected abstract XClass NewClass();

        public int Open(string url)
        {
            this.url = url;
            cls = NewClass();
            if (cls.Open(url)) return 1;
            cls = null;
            return 0;
        }

        /// <summary>Opens the class last opened again.</summary>
        public int Open() { return url == null ? 0 : Open(url); }
        public bool isOpen() { return cls != null && cls.HasOpen(); }
        public void Close() { if (cls != null) cls.Close(); }
        public void Dispose() { Close(); }

        protected IEnumerable<KeyValuePair<long, Record>> Records()
        {
            if (!isOpen()) yield break;
            foreach (KeyValuePair<long, ClassRow> r in cls.Rows()) yield return new KeyValuePair<long, Record>(r.Key, cls.GetAtt(r.Key));
        }

        protected static string Text(Record r, string f) { return (string)r.GetValue(f) ?? ""; }
        protected static double Num(Record r, string f) { return GdbStore.ToDouble(Text(r, f)); }

        /// <summary>Fills the array (count 0: only counts) with the items; the number found or filled.</summary>
        protected static int Fill<T>(List<T> found, ref T[] data, int count)
        {
            if (count <= 0) return found.Count;
            if (data == null || data.Length < count) Array.Resize(ref data, count);
            int n = Math.Min(count, found.Count);
            for (int i = 0; i < n; i++) data[i] = found[i];
            return n;
        }
    }

    public class BHole : BHoleClass
    {
        protected override XClass NewClass() { return new SFeatureCls(); }

        private static BHData Of(long id, Record r)
        {
            return new BHData
            {
                nHoleID = (int)id, strHoleCode = Text(r, "code"),
                d3dBBHCoord = new Dot3D(Num(r, "X"), Num(r, "Y"), Num(r, "Z")), dDepth = Num(r, "depth"),
                sHoleType = (short)Num(r, "type"), fAvail = Text(r, "avail") == "" ? 1 : (float)Num(r, "avail"), strRemark = Text(r, "remark")
            };
        }

        private List<BHData> Find(Predicate<BHData> match)
        {
            List<BHData> found = new List<BHData>();
            foreach (KeyValuePair<long, Record> r in Records())
            {
                BHData d = Of(r.Key, r.Value);
                if (match(d)) found.Add(d);
            }
            return found;
        }

        public int GetDataByCode(string code, ref BHData data)
        {
            List<BHData> found = Find(d => d.strHoleCode == code);
            if (found.Count == 0) return 0;
            data = found[0];
            return 1;
        }

        /// <summary>The holes inside the rectangle (count 0: only their number).</summary>
        public int GetDataByRect(Rect rc, ref BHData[] data, int count)
        {
            return Fill(Find(d => d.d3dBBHCoord.X >= rc.XMin && d.d3dBBHCoord.X <= rc.XMax && d.d3dBBHCoord.Y >= rc.YMin && d.d3dBBHCoord.Y <= rc.YMax), ref data, count);
        }

        /// <summary>The holes inside the polygon of n points (count 0: only their number).</summary>
        public int GetDataByReg(Dot[] ring, int n, ref BHData[] data, int count)
        {
            return Fill(Find(d => Inside(ring, n, d.d3dBBHCoord.X, d.d3dBBHCoord.Y)), ref data, count);
        }

        internal static bool Inside(Dot[] ring, int n, double x, double y)
        {
            bool inside = false;
            for (int i = 0, j = n - 1; i < n; j = i++)
                if ((ring[i].Y > y) != (ring[j].Y > y) && x < (ring[j].X - ring[i].X) * (y - ring[i].Y) / (ring[j].Y - ring[i].Y) + ring[i].X)
                    inside = !inside;
            return inside;
        }

        public long GetOID(string code)
        {
            List<BHData> found = Find(d => d.strHoleCode == code);
            return found.Count == 0 ? 0 : found[0].nHoleID;
        }

        public bool IsHoleCodeExist(string code) { return GetOID(code) > 0; }

        public long AddData(BHData data, PntInfo info)
        {
            if (!isOpen() || data == null) return 0;
            Record r = new Record();
            r.SetValue("code", data.strHoleCode);
            r.SetValue("X", data.d3dBBHCoord.X); r.SetValue("Y", data.d3dBBHCoord.Y); r.SetValue("Z", data.d3dBBHCoord.Z);
            r.SetValue("depth", data.dDepth); r.SetValue("type", data.sHoleType); r.SetValue("avail", data.fAvail);
            r.SetValue("remark", data.strRemark);
            GeoPoints pnt = new GeoPoints();
            pnt.Append(new Dot3D(data.d3dBBHCoord.X, data.d3dBBHCoord.Y, data.d3dBBHCoord.Z));
            return ((SFeatureCls)cls).Append(pnt, r, info);
        }

        /// <summary>Commits the hole's changes (they are already written).</summary>
        public bool UpdateHoleData(BHData data, PntInfo info) { return isOpen(); }

        public bool DelBoreHole(string code)
        {
            bool done = false;
            foreach (BHData d in Find(h => h.strHoleCode == code)) done |= cls.Delete(d.nHoleID);
            return done;
        }
    }

    /// <summary>Borehole 3D modelling: no geometry is built, each hole layer becomes a record of the model class.</summary>
    public static class BHoleModeling
    {
        /// <summary>
        /// Writes the model class at modelUrl (replacing one of that name): per chosen hole and layer,
        /// the layer's top point (x, y, collar Z - top) with the hole code, layer code, top and bottom
        /// elevations. Returns the number of records, 0 when nothing was written.
        /// </summary>
        public static int CreateHoleModel(string holeUrl, string layUrl, List<string> holeCodes, string modelUrl)
        {
            BHole holes = new BHole();
            BHoleLay lays = new BHoleLay();
            if (holes.Open(holeUrl) < 1 || lays.Open(layUrl) < 1) return 0;
            SFeatureCls model = Geologic.Model.ArealModel.GeoSubregionMdlApp.NewClass(modelUrl, GeoObjects.GeomType.Surface);
            if (model == null) return 0;
            foreach (string code in holeCodes)
            {
                BHData hole = null;
                BHLayData[] layers = null;
                if (holes.GetDataByCode(code, ref hole) < 1) continue;
                lays.GetDataFast(code, ref layers, null);
                foreach (BHLayData lay in layers)
                {
                    GeoPoints top = new GeoPoints();
                    top.Append(new Dot3D(hole.d3dBBHCoord.X, hole.d3dBBHCoord.Y, hole.d3dBBHCoord.Z - lay.dTopDepth));
                    Record r = new Record();
                    r.SetValue("hole", code); r.SetValue("layer", lay.strStratCode);
                    r.SetValue("top", hole.d3dBBHCoord.Z - lay.dTopDepth); r.SetValue("bottom", hole.d3dBBHCoord.Z - lay.dBtmDepth);
                    model.Append(top, r, null);
                }
            }
            int n = (int)model.Count;
            PluginEngine.HostApplication.Log("CreateHoleModel " + modelUrl + " " + n);
            model.Close();
            holes.Close();
            lays.Close();
            return n;
        }
    }

    public class BHoleLay : BHoleClass
    {
        protected override XClass NewClass() { return new ObjectCls(); }

        private List<BHLayData> Layers(string code)
        {
            List<BHLayData> found = new List<BHLayData>();
            foreach (KeyValuePair<long, Record> p in Records())
            {
                Record r = p.Value;
                if (Text(r, "code") != code) continue;
                found.Add(new BHLayData
                {
                    strHoleCode = code, dTopDepth = Num(r, "top"), dBtmDepth = Num(r, "bottom"), strStratCode = Text(r, "layer"),
                    strStratLevel = Text(r, "level"), strStratName = Text(r, "name"), lBKClr = (int)Num(r, "color"),
                    lPatNO = (int)Num(r, "pattern"), fZenith = (float)Num(r, "zenith"), fAzimuth = (float)Num(r, "azimuth"), strLayDes = Text(r, "des")
                });
            }
            return found;
        }

        public int GetData(string code, ref BHLayData[] data, int count) { return Fill(Layers(code), ref data, count); }

        /// <summary>All layers of the hole, in a new array.</summary>
        public int GetDataFast(string code, ref BHLayData[] data, object filter)
        {
            data = Layers(code).ToArray();
            return data.Length;
        }

        public int AddData(BHLayData[] data, int count, LinInfo info)
        {
            if (!isOpen() || data == null) return 0;
            for (int i = 0; i < count && i < data.Length; i++)
            {
                BHLayData d = data[i];
                Record r = new Record();
                r.SetValue("code", d.strHoleCode); r.SetValue("top", d.dTopDepth); r.SetValue("bottom", d.dBtmDepth);
                r.SetValue("layer", d.strStratCode); r.SetValue("level", d.strStratLevel); r.SetValue("name", d.strStratName);
                r.SetValue("color", d.lBKClr); r.SetValue("pattern", d.lPatNO); r.SetValue("zenith", d.fZenith);
                r.SetValue("azimuth", d.fAzimuth); r.SetValue("des", d.strLayDes);
                ((ObjectCls)cls).Append(r);
            }
            return count;
        }

        /// <summary>Commits the layer changes (they are already written).</summary>
        public bool UpdateData(BHLayData[] data, int count, LinInfo info) { return isOpen(); }

        public bool DelHoleLayData(string code)
        {
            bool done = false;
            List<long> ids = new List<long>();
            foreach (KeyValuePair<long, Record> p in Records()) if (Text(p.Value, "code") == code) ids.Add(p.Key);
            foreach (long id in ids) done |= cls.Delete(id);
            return done;
        }
    }
}
