// Stand-in of the host's zone and attitude modelling (RalteTec.Geologic.Model.ArealModel): the
// borehole and layer records the modelling dialogs fill, and the engine operations, which write
// their output class into the GDB with records derived plainly from the input. No real modelling.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.PluginEngine;

namespace RalteTec.Geologic.Model.ArealModel
{
    public class GeoBoreHoleLayer : IDisposable
    {
        public int bUsed;
        public double dTopDepth, dBtmDepth;
        public long lHoleID;
        public int lLayerCodeID, lStdStratID, lColor, lPatNo;
        public string strCode = "", strStratName = "", strStratCode = "", strStratLevel = "";
        public GeoBoreHoleLayer Copy() { return (GeoBoreHoleLayer)MemberwiseClone(); }
        public void Dispose() { }
    }

    /// <summary>A layer of the standard layer library.</summary>
    public class GeoCBaseLayAttStru : IDisposable
    {
        public string m_szLayName = "", szLayCode = "", szLevelCode = "";
        public int lcolor, lPatNo, lLayerCodeID;
        public void Dispose() { }
    }

    /// <summary>A borehole with its layers; layers are copied in and out.</summary>
    public class GeoCMdlBoreHole : IDisposable
    {
        private readonly List<GeoBoreHoleLayer> layers = new List<GeoBoreHoleLayer>();
        public double dDepth, dHeight, dX, dY;
        public long lHoleID;
        public int lFlag;
        public string strCode = "";

        public void AddBHLayer(GeoBoreHoleLayer layer) { layers.Add(layer.Copy()); }
        public int LayerVectorSize() { return layers.Count; }
        public void GetBHLayer(int i, ref GeoBoreHoleLayer layer)
        {
            GeoBoreHoleLayer c = layers[i].Copy();
            if (layer == null) { layer = c; return; }
            layer.bUsed = c.bUsed; layer.dTopDepth = c.dTopDepth; layer.dBtmDepth = c.dBtmDepth; layer.lHoleID = c.lHoleID;
            layer.lLayerCodeID = c.lLayerCodeID; layer.lStdStratID = c.lStdStratID; layer.lColor = c.lColor; layer.lPatNo = c.lPatNo;
            layer.strCode = c.strCode; layer.strStratName = c.strStratName; layer.strStratCode = c.strStratCode; layer.strStratLevel = c.strStratLevel;
        }
        public void SetBHLayer(int i, GeoBoreHoleLayer layer) { layers[i] = layer.Copy(); }
        public void Dispose() { }
    }

    public class GeoInterpParamStru
    {
        public double dAffectRadius;
        public int iLayerNum, iXCtrlNum, iYCtrlNum;
        public bool bIsCalInValidCtrlPnt;
        public int lCalM, lCalN;
        public int InterpMethod;
    }

    public class GeotagNewModelPara
    {
        public short type;
        public double dXGap, dYGap, tolerance, dDepth, bufferKif;
        public float fpinchPos;
        public int isotype;
        public Dots3D ddpBdaryDots;
    }

    public static class GeoSubregionMdlApp
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        private delegate void Progress(int max, int curr, string msg);

        /// <summary>
        /// Writes the model class at savePath: per hole and layer of the chosen level, the layer's top
        /// (x, y, elevation) with its code, level and bottom; reports progress per hole. 1 when written.
        /// </summary>
        public static int GMdlingCreateModel(List<GeoCMdlBoreHole> holes, List<GeoCBaseLayAttStru> layers, GeotagNewModelPara para,
            GeoInterpParamStru interp, long stratLevel, string savePath, int iBDY, int iHEI, string bdyPath, int iFlag,
            double dXtex, double dYtex, IntPtr progress)
        {
            // Mono hands back the caller's own delegate for a pointer made from one, so it is called dynamically.
            Delegate report = progress == IntPtr.Zero ? null : Marshal.GetDelegateForFunctionPointer(progress, typeof(Progress));
            SFeatureCls cls = NewClass(savePath, GeomType.Surface);
            if (cls == null || holes == null) return 0;
            for (int h = 0; h < holes.Count; h++)
            {
                GeoCMdlBoreHole hole = holes[h];
                for (int i = 0; i < hole.LayerVectorSize(); i++)
                {
                    GeoBoreHoleLayer lay = null;
                    hole.GetBHLayer(i, ref lay);
                    if (LevelOf(lay.strStratLevel) != stratLevel) continue;
                    GeoPoints top = new GeoPoints();
                    top.Append(new Dot3D(hole.dX, hole.dY, lay.dTopDepth));
                    Record r = new Record();
                    r.SetValue("hole", hole.strCode); r.SetValue("layer", lay.strStratCode); r.SetValue("level", lay.strStratLevel);
                    r.SetValue("bottom", lay.dBtmDepth);
                    cls.Append(top, r, null);
                }
                if (report != null) report.DynamicInvoke(holes.Count, h + 1, hole.strCode);
            }
            HostApplication.Log("GMdlingCreateModel " + savePath + " " + cls.Count);
            cls.Close();
            return 1;
        }

        /// <summary>The level of a level code: its two-digit groups, trailing "00" groups left out ("01" 1, "010200" 2).</summary>
        private static long LevelOf(string code)
        {
            string c = code ?? "";
            while (c.EndsWith("00")) c = c.Substring(0, c.Length - 2);
            return c.Length / 2;
        }

        /// <summary>A new class at the URL, replacing one of the same name.</summary>
        internal static SFeatureCls NewClass(string url, GeomType type)
        {
            string path = GdbStore.PathOf(url);
            if (path == null) return null;
            if (File.Exists(path)) File.Delete(path);
            SFeatureCls cls = new SFeatureCls(DataBase.OpenByURL(url));
            return cls.Create(path, type) > 0 ? cls : null;
        }
    }

    public static class GeoDataWare
    {
        /// <summary>Writes the picture model at mdlUrl: the section line's points with the picture, region and texture size.</summary>
        public static int ImprotPHYPicToGDB(string mdlUrl, string lineUrl, string regUrl, string image, double texture)
        {
            SFeatureCls line = new SFeatureCls();
            if (!line.Open(lineUrl) || !File.Exists(image)) return 0;
            SFeatureCls cls = GeoSubregionMdlApp.NewClass(mdlUrl, GeomType.Lin);
            if (cls == null) return 0;
            foreach (KeyValuePair<long, ClassRow> row in line.Rows())
            {
                Record r = new Record();
                r.SetValue("image", image); r.SetValue("region", regUrl); r.SetValue("texture", texture);
                cls.Append(line.GetGeometry(row.Key), r, null);
            }
            line.Close();
            HostApplication.Log("ImprotPHYPicToGDB " + mdlUrl + " " + cls.Count);
            cls.Close();
            return 1;
        }
    }

    /// <summary>Attitude inference modelling over a polygon, a midline and an attitude point class.</summary>
    public class GeoCntMdlApp : IDisposable
    {
        private DataBase db;
        private string poly, midline, attitude;

        public int CalLinCntAtt(DataBase db, string polyUrl, string midlineUrl, string attitudeUrl, string midlineName, string text1, string text2)
        {
            this.db = db;
            poly = polyUrl; midline = midlineUrl; attitude = attitudeUrl;
            return db != null && new SFeatureCls().Open(midlineUrl) && new SFeatureCls().Open(attitudeUrl) ? 1 : 0;
        }

        /// <summary>Gives each midline whose middle lies inside a polygon the attitude (its fields) of the nearest attitude point, in the midline class.</summary>
        public int BuildMdl()
        {
            SFeatureCls lines = new SFeatureCls(), atts = new SFeatureCls(), polys = new SFeatureCls();
            if (db == null || !lines.Open(midline) || !atts.Open(attitude) || !polys.Open(poly)) return 0;
            List<Dot[]> rings = new List<Dot[]>();
            foreach (KeyValuePair<long, ClassRow> p in polys.Rows())
                foreach (List<Dot3D> ring in ClassFile.ParseGeom(p.Value.Geometry)) rings.Add(ring.ConvertAll(d => new Dot(d.X, d.Y)).ToArray());
            int inferred = 0;
            List<KeyValuePair<long, Dot3D>> points = new List<KeyValuePair<long, Dot3D>>();
            foreach (KeyValuePair<long, ClassRow> a in atts.Rows())
                foreach (List<Dot3D> p in ClassFile.ParseGeom(a.Value.Geometry))
                    foreach (Dot3D d in p) points.Add(new KeyValuePair<long, Dot3D>(a.Key, d));
            foreach (KeyValuePair<long, ClassRow> row in lines.Rows())
            {
                List<List<Dot3D>> parts = ClassFile.ParseGeom(row.Value.Geometry);
                Dot3D mid = parts.Count > 0 && parts[0].Count > 0 ? parts[0][parts[0].Count / 2] : new Dot3D();
                if (!rings.Exists(r => BHole.Inside(r, r.Length, mid.X, mid.Y))) continue;
                long nearest = 0;
                double best = double.MaxValue;
                foreach (KeyValuePair<long, Dot3D> p in points)
                {
                    double dist = (p.Value.X - mid.X) * (p.Value.X - mid.X) + (p.Value.Y - mid.Y) * (p.Value.Y - mid.Y);
                    if (dist < best) { best = dist; nearest = p.Key; }
                }
                if (nearest > 0 && lines.UpdateAtt(row.Key, atts.GetAtt(nearest))) inferred++;
            }
            HostApplication.Log("BuildMdl " + lines.URL + " " + inferred);
            lines.Close(); atts.Close(); polys.Close();
            return 1;
        }

        public void Dispose() { }
    }
}
