// Stand-in of the section/column chart library SectChrtFunDeposit, not the library itself: written
// from its callers in 002 (MakeZk3DMode.DoZKHist, MakeZkSectMode.DoSect, SectPropertyForm). This
// file: the borehole URL and the selection of holes and of a hole's layers over the host's borehole
// classes (RalteTec.Geologic.Model.TraitModel.BHole / BHoleLay).
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoMineralMap.Histgram;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Geologic.Model.TraitModel;

namespace SectChrtFunDeposit
{
    /// <summary>
    /// The section and column chart functions. Borehole depths are metres; the column chart's depths
    /// are millimetres (TMdlLayImportData.topDepth / btmDepth).
    /// </summary>
    public static partial class SectChartFunAPI
    {
        /// <summary>The borehole point class URL set last; its layers are the table at URL + ".Lay".</summary>
        private static string holeUrl;

        /// <summary>Fill colour numbers given to layer codes that carry no colour of their own.</summary>
        private static readonly int[] layerColors = { 5, 11, 13, 3, 14, 12, 6, 10, 7, 15, 4, 8 };

        /// <summary>
        /// Remembers the borehole point class URL that the other functions work over. Returns whether
        /// that class can be opened (the URL is remembered either way).
        /// </summary>
        public static bool SetSectHoleUrl(string holeUrl)
        {
            SectChartFunAPI.holeUrl = holeUrl;
            if (string.IsNullOrEmpty(holeUrl)) return false;
            BHole hole = new BHole();
            try
            {
                return hole.Open(holeUrl) > 0;
            }
            finally
            {
                hole.Close();
            }
        }

        /// <summary>
        /// The holes whose collars lie inside the rectangle (edges included). The list is emptied and
        /// filled; false when the class can't be opened or no hole is inside.
        /// </summary>
        public static bool GetHoleListByRect(Rect rect, ref List<BHoleInfo> holeList)
        {
            if (holeList == null) holeList = new List<BHoleInfo>();
            holeList.Clear();
            if (rect == null) return false;
            foreach (BHData d in HolesInRect(rect)) holeList.Add(ToInfo(d));
            return holeList.Count > 0;
        }

        /// <summary>
        /// The holes whose collars lie within the radius of the polyline (of its segments; a single
        /// point is its own buffer centre), ordered as in the class. The list is emptied and filled;
        /// false when the line is empty, the class can't be opened or no hole is near.
        /// </summary>
        public static bool GetHoleListByLineBuf(Dots line, ref List<BHoleInfo> holeList, double radius)
        {
            if (holeList == null) holeList = new List<BHoleInfo>();
            holeList.Clear();
            if (line == null || line.Count < 1) return false;
            if (radius < 0) radius = 0;
            Rect box = new Rect(double.MaxValue, double.MaxValue, double.MinValue, double.MinValue);
            for (int i = 0; i < line.Count; i++)
            {
                Dot d = line.GetItem(i);
                box.XMin = Math.Min(box.XMin, d.X - radius);
                box.YMin = Math.Min(box.YMin, d.Y - radius);
                box.XMax = Math.Max(box.XMax, d.X + radius);
                box.YMax = Math.Max(box.YMax, d.Y + radius);
            }
            foreach (BHData d in HolesInRect(box))
            {
                double along;
                if (DistanceToLine(line, d.d3dBBHCoord.X, d.d3dBBHCoord.Y, out along) <= radius) holeList.Add(ToInfo(d));
            }
            return holeList.Count > 0;
        }

        /// <summary>
        /// The layers of a hole from the layer table (hole URL + ".Lay"), ordered by top depth, as
        /// column chart layer data: depths converted from metres to millimetres, the fill colour from
        /// the layer's colour when it has one, else a colour chosen by its layer code. The list is
        /// emptied and filled; false when the table can't be opened or the hole has no layers.
        /// </summary>
        public static bool GetHoleLayerListByHoleCode(string holeCode, ref List<TMdlLayImportData> layList)
        {
            if (layList == null) layList = new List<TMdlLayImportData>();
            layList.Clear();
            foreach (BHLayData lay in LayersOf(holeCode))
            {
                layList.Add(new TMdlLayImportData
                {
                    layCode = lay.strStratCode,
                    layName = lay.strStratName,
                    topDepth = lay.dTopDepth * 1000.0,
                    btmDepth = lay.dBtmDepth * 1000.0,
                    fillClr = ColorOf(lay)
                });
            }
            return layList.Count > 0;
        }

        // ----------------------------------------------------------------------------------------

        /// <summary>The holes of the remembered class inside the rectangle (empty when it can't be opened).</summary>
        private static List<BHData> HolesInRect(Rect rect)
        {
            List<BHData> found = new List<BHData>();
            if (string.IsNullOrEmpty(holeUrl)) return found;
            BHole hole = new BHole();
            try
            {
                if (hole.Open(holeUrl) <= 0) return found;
                BHData[] data = null;
                int count = hole.GetDataByRect(rect, ref data, 0);
                if (count <= 0) return found;
                data = new BHData[count];
                count = hole.GetDataByRect(rect, ref data, count);
                for (int i = 0; i < count; i++)
                    if (data[i] != null) found.Add(data[i]);
                return found;
            }
            finally
            {
                hole.Close();
            }
        }

        /// <summary>The layers of a hole, ordered by top depth (empty when the table can't be opened).</summary>
        private static List<BHLayData> LayersOf(string holeCode)
        {
            List<BHLayData> layers = new List<BHLayData>();
            if (string.IsNullOrEmpty(holeUrl) || string.IsNullOrEmpty(holeCode)) return layers;
            BHoleLay lay = new BHoleLay();
            try
            {
                if (lay.Open(holeUrl + ".Lay") <= 0) return layers;
                BHLayData[] data = null;
                lay.GetDataFast(holeCode, ref data, null);
                if (data != null)
                    foreach (BHLayData d in data)
                        if (d != null) layers.Add(d);
            }
            finally
            {
                lay.Close();
            }
            // A stable sort by top depth: equal tops keep the table's order.
            return layers.OrderBy(l => l.dTopDepth).ToList();
        }

        private static BHoleInfo ToInfo(BHData d)
        {
            return new BHoleInfo
            {
                strHoleCode = d.strHoleCode,
                dDepth = d.dDepth,
                d3dBBHCoord = new Dot3D(d.d3dBBHCoord.X, d.d3dBBHCoord.Y, d.d3dBBHCoord.Z),
                sHoleType = d.sHoleType,
                strRemark = d.strRemark
            };
        }

        /// <summary>The layer's own colour when set (above 0), else one chosen by its layer code.</summary>
        private static int ColorOf(BHLayData lay)
        {
            return lay.lBKClr > 0 ? lay.lBKClr : ColorOfCode(lay.strStratCode);
        }

        /// <summary>A colour number from a fixed palette, the same for the same layer code.</summary>
        private static int ColorOfCode(string code)
        {
            if (string.IsNullOrEmpty(code)) return layerColors[0];
            uint h = 2166136261;
            foreach (char c in code) h = (h ^ c) * 16777619;
            return layerColors[(int)(h % (uint)layerColors.Length)];
        }

        /// <summary>
        /// The distance of a point from the polyline, and (out) the length along the polyline, from
        /// its first point, of the point's nearest place on it.
        /// </summary>
        private static double DistanceToLine(Dots line, double x, double y, out double along)
        {
            Dot first = line.GetItem(0);
            double best = Math.Sqrt((x - first.X) * (x - first.X) + (y - first.Y) * (y - first.Y));
            along = 0;
            double walked = 0;
            for (int i = 0; i + 1 < line.Count; i++)
            {
                Dot a = line.GetItem(i), b = line.GetItem(i + 1);
                double dx = b.X - a.X, dy = b.Y - a.Y;
                double len2 = dx * dx + dy * dy;
                double len = Math.Sqrt(len2);
                double t = len2 > 0 ? ((x - a.X) * dx + (y - a.Y) * dy) / len2 : 0;
                t = Math.Max(0, Math.Min(1, t));
                double px = a.X + t * dx, py = a.Y + t * dy;
                double dist = Math.Sqrt((x - px) * (x - px) + (y - py) * (y - py));
                if (dist < best)
                {
                    best = dist;
                    along = walked + t * len;
                }
                walked += len;
            }
            return best;
        }
    }
}
