// Stand-in of the host's iso tracing (RalteTec.Geologic.Model.VolumeModel.GeoTraceIsoAnalyze and
// GeoVolumeMathOper): each trace writes its output class into the GDB and returns its ID (0 on
// failure); records are derived plainly from the grid.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PluginEngine;

namespace RalteTec.Geologic.Model.VolumeModel
{
    public class GeoTraceIsoAnalyze : IDisposable
    {
        /// <summary>
        /// Iso-lines of one slice at `levels` values evenly between the attribute's min and max
        /// (one segment per grid cell crossed), into a new line class named after the model and slice.
        /// </summary>
        public int Trace_Iso_Line(GeoViewAnalysis view, int slice, int levels, DataBase db)
        {
            VolumeFile v = view == null ? null : view.Data;
            if (v == null || db == null || slice < 0 || slice >= v.Nz || levels < 1) return 0;
            SFeatureCls cls = NewClass(db, view.Model.Name + "_IsoLine_" + slice, GeomType.Lin);
            if (cls == null) return 0;
            double min = view.getMinAttribute(), max = view.getMaxAttribute();
            for (int l = 1; l <= levels; l++)
            {
                double level = min + (max - min) * l / (levels + 1);
                for (int y = 0; y + 1 < v.Ny; y++)
                    for (int x = 0; x + 1 < v.Nx; x++)
                    {
                        List<Dot> cross = new List<Dot>();
                        Cross(v, x, y, x + 1, y, slice, level, cross);
                        Cross(v, x + 1, y, x + 1, y + 1, slice, level, cross);
                        Cross(v, x + 1, y + 1, x, y + 1, slice, level, cross);
                        Cross(v, x, y + 1, x, y, slice, level, cross);
                        if (cross.Count < 2) continue;
                        Dots dots = new Dots();
                        dots.Append(cross[0]);
                        dots.Append(cross[1]);
                        cls.Append(new GeoVarLine(dots), Value(level), null);
                    }
            }
            return Finish(cls);
        }

        private static void Cross(VolumeFile v, int x0, int y0, int x1, int y1, int z, double level, List<Dot> cross)
        {
            double a = v.Values[v.Index(x0, y0, z)], b = v.Values[v.Index(x1, y1, z)];
            if (a == v.Invalid || b == v.Invalid || (a < level) == (b < level)) return;
            double t = (level - a) / (b - a);
            cross.Add(new Dot(v.CellX(x0) + t * (v.CellX(x1) - v.CellX(x0)), v.CellY(y0) + t * (v.CellY(y1) - v.CellY(y0))));
        }

        /// <summary>The surface where the value reaches `attribute`: per grid column, the first cell from the bottom that does.</summary>
        public int Trace_Iso_Surface(GeoViewAnalysis view, int type, double attribute, DataBase db)
        {
            VolumeFile v = view == null ? null : view.Data;
            if (v == null || db == null) return 0;
            SFeatureCls cls = NewClass(db, view.Model.Name + "_IsoSurface", GeomType.Surface);
            if (cls == null) return 0;
            for (int y = 0; y < v.Ny; y++)
                for (int x = 0; x < v.Nx; x++)
                    for (int z = 0; z < v.Nz; z++)
                    {
                        double value = v.Values[v.Index(x, y, z)];
                        if (value == v.Invalid || value < attribute) continue;
                        GeoPoints pnt = new GeoPoints();
                        pnt.Append(new Dot3D(v.CellX(x), v.CellY(y), v.CellZ(z)));
                        cls.Append(pnt, Value(value), null);
                        break;
                    }
            return Finish(cls);
        }

        /// <summary>The cells valued in [min, max], each halved `subdiv` times per axis; the others invalid.</summary>
        public int Trace_Iso_Volume(GeoViewAnalysis view, double min, double max, int subdiv, DataBase db)
        {
            VolumeFile v = view == null ? null : view.Data;
            if (v == null || db == null || subdiv < 0) return 0;
            int f = 1 << subdiv;
            VolumeFile o = new VolumeFile
            {
                Nx = v.Nx * f, Ny = v.Ny * f, Nz = v.Nz * f, XMin = v.XMin, XMax = v.XMax,
                YMin = v.YMin, YMax = v.YMax, ZMin = v.ZMin, ZMax = v.ZMax, Invalid = v.Invalid
            };
            o.Values = new double[o.Nx * o.Ny * o.Nz];
            for (int z = 0; z < o.Nz; z++)
                for (int y = 0; y < o.Ny; y++)
                    for (int x = 0; x < o.Nx; x++)
                    {
                        double value = v.Values[v.Index(x / f, y / f, z / f)];
                        o.Values[o.Index(x, y, z)] = value >= min && value <= max ? value : v.Invalid;
                    }
            string path = db.FreeClassPath(XClsType.XCLS_SIMPLE_RAS_CLASS, view.Model.Name + "_IsoVolume");
            o.Save(path);
            HostApplication.Log("TraceIsoVolume " + GdbStore.UrlOf(path));
            return db.IdOf(path);
        }

        private static Record Value(double value)
        {
            Record r = new Record();
            r.values["value"] = GdbStore.Num(value);
            return r;
        }

        private static SFeatureCls NewClass(DataBase db, string name, GeomType type)
        {
            SFeatureCls cls = (SFeatureCls)db.GetXClass(XClsType.SFCls);
            string n = name;
            for (int i = 1; db.XClsIsExist(XClsType.SFCls, n) != 0; i++) n = name + "_" + i;
            return cls.Create(n, type, 0, 0, null) > 0 ? cls : null;
        }

        private static int Finish(SFeatureCls cls)
        {
            int id = cls.ClsID;
            HostApplication.Log("TraceIso " + cls.URL + " " + cls.Count);
            cls.Close();
            return id;
        }

        public void Dispose() { }
    }

    public class GeoVolumeMathOper
    {
        /// <summary>The part of the line inside the convex polygon (its two ends), into `result`; false when they miss.</summary>
        public bool CutLinByReg(GeoPolygon reg, GeoVarLine line, ref Dots result)
        {
            if (reg == null || reg.Dots == null || reg.Dots.Length == 0 || line == null || line.items.Count < 2) return false;
            Dot a = line.items[0], b = line.items[line.items.Count - 1];
            double dx = b.X - a.X, dy = b.Y - a.Y, t0 = 0, t1 = 1;
            Dots3D ring = reg.Dots[0];
            double area = 0;
            for (int i = 0; i < ring.Count; i++)
            {
                Dot3D p = ring.GetItem(i), q = ring.GetItem((i + 1) % ring.Count);
                area += p.X * q.Y - q.X * p.Y;
            }
            for (int i = 0; i < ring.Count; i++)
            {
                Dot3D p = ring.GetItem(i), q = ring.GetItem((i + 1) % ring.Count);
                if (p.X == q.X && p.Y == q.Y) continue;
                // Inside is left of each edge for a counter-clockwise ring.
                double nx = -(q.Y - p.Y), ny = q.X - p.X;
                if (area < 0) { nx = -nx; ny = -ny; }
                double num = nx * (a.X - p.X) + ny * (a.Y - p.Y), den = nx * dx + ny * dy;
                if (den == 0) { if (num < 0) return false; continue; }
                double t = -num / den;
                if (den > 0) t0 = Math.Max(t0, t); else t1 = Math.Min(t1, t);
                if (t0 > t1) return false;
            }
            if (result == null) result = new Dots();
            result.Clear();
            result.Append(a.X + t0 * dx, a.Y + t0 * dy);
            result.Append(a.X + t1 * dx, a.Y + t1 * dy);
            return true;
        }
    }
}
