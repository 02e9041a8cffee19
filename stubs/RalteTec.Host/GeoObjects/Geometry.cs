// Stand-in of the host SDK's geometry types (RalteTec.GeoObjects.Geometry): plain value holders,
// with only the members the parts call.
using System;
using System.Collections.Generic;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoObjects
{
    /// <summary>Geometry types; the parts spell some of them several ways, and one spelling shares its value.</summary>
    public enum GeomType
    {
        Unknown = 0,
        Pnt = 1, Point = 1, POINT = 1, GeomPnt = 1, GeomType_Pnt = 1,
        Lin = 2,
        Reg = 3, GeomRegion = 3, GT_Polygon = 3, GeomPolygon = 3,
        Ann = 4,
        Surface = 5,
        geoArc = 6,
        GeoCLSGEO = 7,
        Entity = 8
    }
}

namespace RalteTec.GeoObjects.Geometry
{
    public class Rect : IDisposable
    {
        public double XMin { get; set; }
        public double XMax { get; set; }
        public double YMin { get; set; }
        public double YMax { get; set; }
        public Rect() { }
        public Rect(double xmin, double ymin, double xmax, double ymax) { XMin = xmin; YMin = ymin; XMax = xmax; YMax = ymax; }
        public Rect Clone() { return (Rect)MemberwiseClone(); }
        public void Dispose() { }
    }

    public class Dot : IDisposable
    {
        public double X { get; set; }
        public double Y { get; set; }
        public Dot() { }
        public Dot(double x, double y) { X = x; Y = y; }
        public Dot Clone() { return new Dot(X, Y); }
        public void Dispose() { }
    }

    public class Dot3D : IDisposable
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public Dot3D() { }
        public Dot3D(double x, double y, double z) { X = x; Y = y; Z = z; }
        public void Dispose() { }
    }

    /// <summary>A polyline's points; Append copies the point, as callers reuse one Dot.</summary>
    public class Dots
    {
        internal readonly List<Dot> items = new List<Dot>();
        public int Count { get { return items.Count; } }
        public Dot GetItem(int i) { return items[i]; }
        public void SetItem(int i, Dot d) { items[i] = new Dot(d.X, d.Y); }
        public void Append(Dot d) { items.Add(new Dot(d.X, d.Y)); }
        public void Append(double x, double y) { items.Add(new Dot(x, y)); }
        public void Clear() { items.Clear(); }
    }

    public class Dots3D
    {
        internal readonly List<Dot3D> items = new List<Dot3D>();
        public int Count { get { return items.Count; } }
        public Dot3D GetItem(int i) { return items[i]; }
        public void Append(Dot3D d) { items.Add(new Dot3D(d.X, d.Y, d.Z)); }
        public void Append(double x, double y, double z) { items.Add(new Dot3D(x, y, z)); }
    }

    /// <summary>Base of the geometries a feature class stores.</summary>
    public abstract class Geometry
    {
        /// <summary>The geometry's rings or parts as point lists (Z 0 for a 2D geometry).</summary>
        internal abstract List<List<Dot3D>> Parts();
    }

    public class GeoPoints : Geometry
    {
        internal readonly List<Dot3D> items = new List<Dot3D>();
        public void Append(Dot3D d) { items.Add(new Dot3D(d.X, d.Y, d.Z)); }
        internal override List<List<Dot3D>> Parts() { return new List<List<Dot3D>> { items }; }
    }

    public class GeoVarLine : Geometry
    {
        internal readonly List<Dot> items = new List<Dot>();
        public GeoVarLine() { }
        public GeoVarLine(Dots dots) { foreach (Dot d in dots.items) items.Add(new Dot(d.X, d.Y)); }
        public void Append(Dot3D d) { items.Add(new Dot(d.X, d.Y)); }
        internal override List<List<Dot3D>> Parts() { return new List<List<Dot3D>> { items.ConvertAll(d => new Dot3D(d.X, d.Y, 0)) }; }
    }

    public class GeoPolygon : Geometry
    {
        public Dots3D[] Dots { get; set; }

        /// <summary>The envelope of the rings.</summary>
        public Rect CalRect()
        {
            Rect rc = null;
            foreach (List<Dot3D> ring in Parts())
                foreach (Dot3D d in ring)
                {
                    if (rc == null) rc = new Rect(d.X, d.Y, d.X, d.Y);
                    rc.XMin = Math.Min(rc.XMin, d.X); rc.XMax = Math.Max(rc.XMax, d.X);
                    rc.YMin = Math.Min(rc.YMin, d.Y); rc.YMax = Math.Max(rc.YMax, d.Y);
                }
            return rc ?? new Rect();
        }
        internal override List<List<Dot3D>> Parts()
        {
            List<List<Dot3D>> parts = new List<List<Dot3D>>();
            if (Dots != null)
                foreach (Dots3D ring in Dots) parts.Add(ring.items);
            return parts;
        }
    }

    /// <summary>A circular arc given by centre, radius and begin/end angles in degrees.</summary>
    public class GeoArc : Geometry
    {
        protected Dot center; protected double radius, begAng, endAng = 360;
        protected Dots dots;
        public bool Set(Dot c, double rad, double beg, double end)
        {
            if (c == null || rad <= 0) return false;
            center = new Dot(c.X, c.Y); radius = rad; begAng = beg; endAng = end; dots = null;
            return true;
        }
        /// <summary>Breaks the arc into 2D points (read by Get2Dots), one at least every 5 degrees.</summary>
        public bool DisperseToDots(int dim)
        {
            if (center == null || dim < 2) return false;
            int n = Math.Max(1, (int)Math.Ceiling(Math.Abs(endAng - begAng) / 5));
            dots = new Dots();
            for (int i = 0; i <= n; i++)
            {
                double a = (begAng + (endAng - begAng) * i / n) * Math.PI / 180;
                dots.Append(center.X + radius * Math.Cos(a), center.Y + radius * Math.Sin(a));
            }
            return true;
        }
        public Dots Get2Dots() { return dots; }
        internal override List<List<Dot3D>> Parts() { return new List<List<Dot3D>> { dots == null ? new List<Dot3D>() : dots.items.ConvertAll(d => new Dot3D(d.X, d.Y, 0)) }; }
    }

    public class GeoCir : GeoArc
    {
        public bool Set(Dot c, double rad) { return Set(c, rad, 0, 360); }
    }

    public class TextAnno : Geometry
    {
        public Dot AnchorDot { get; set; }
        public string Text { get; set; }
        public TextAnnInfo Info { get; private set; }
        public void SetAnnInfo(TextAnnInfo info) { Info = info; }
        internal override List<List<Dot3D>> Parts() { return new List<List<Dot3D>> { new List<Dot3D> { new Dot3D(AnchorDot.X, AnchorDot.Y, 0) } }; }
    }
}
