// Stand-in of the section/column chart library SectChrtFunDeposit, not the library itself: written
// from its caller SectPropertyForm.btn_Ok_Click. This file: a plain borehole section written into a
// new data set through part 003's GisFileOper (lines, regions, annotations).
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.Geologic.Model.TraitModel;

namespace SectChrtFunDeposit
{
    public static partial class SectChartFunAPI
    {
        /// <summary>Column width used when m_dHistWidth is 0 or less (paper millimetres).</summary>
        private const double DefaultHistWidth = 4;
        private const double DefaultHoleLabel = 3;
        private const double DefaultTitleLabel = 6;

        /// <summary>
        /// Writes a plain section along the line into a new data set named args.m_szSectName of the
        /// GDB named args.m_gdbName (when that is empty: the hole class's GDB, whose name is then put
        /// into args). Coordinates are paper millimetres: X is a hole's distance along the line from
        /// its first point (to the hole's nearest place on it) * 1000 / m_dScaleX, Y is an elevation
        /// * 1000 / m_dScaleY (scales of 0 or less count as 1:1000). Written, in classes named after
        /// the section ("&lt;name&gt;.wl", "&lt;name&gt;.wp", annotations "&lt;name&gt;"):
        /// <list type="bullet">
        /// <item>per hole a line from its collar to its bottom (field code), and a line across the
        /// column (width m_dHistWidth, 4 when 0) at each layer boundary (fields code, depth);</item>
        /// <item>the ground line through the collars (two holes or more);</item>
        /// <item>when m_bDrawHist, each layer as a filled region over the column (fields code, layer);</item>
        /// <item>when bLabel, each hole's code above its collar (height m_dHoleLabel, 3 when 0), the
        /// title above the section (height m_dTitleLabel, 6 when 0) and the unit and author below it.</item>
        /// </list>
        /// False when the line has fewer than 2 points, there is no hole, the name is empty or taken,
        /// or the GDB can't be opened.
        /// </summary>
        public static bool NewSectChart(ref UrbanSectParam args, Dots line, List<BHoleInfo> holes, bool bLabel)
        {
            if (args == null || string.IsNullOrEmpty(args.m_szSectName)) return false;
            if (line == null || line.Count < 2 || holes == null) return false;
            List<BHoleInfo> chosen = holes.FindAll(h => h != null && h.d3dBBHCoord != null);
            if (chosen.Count < 1) return false;

            DataBase gdb = null;
            if (!string.IsNullOrEmpty(args.m_gdbName)) gdb = DataBase.OpenByURL(GdbStore.Prefix + args.m_gdbName);
            else
            {
                gdb = DataBase.OpenByURL(holeUrl);
                if (gdb != null) args.m_gdbName = gdb.Name;
            }
            if (gdb == null || !gdb.HasOpened) return false;

            // Each hole's place along the line, then the holes in that order.
            double kx = 1000.0 / (args.m_dScaleX > 0 ? args.m_dScaleX : 1000.0);
            double ky = 1000.0 / (args.m_dScaleY > 0 ? args.m_dScaleY : 1000.0);
            List<Column> columns = new List<Column>();
            foreach (BHoleInfo h in chosen)
            {
                double along;
                DistanceToLine(line, h.d3dBBHCoord.X, h.d3dBBHCoord.Y, out along);
                List<BHLayData> layers = LayersOf(h.strHoleCode);
                double depth = h.dDepth;
                if (depth <= 0) foreach (BHLayData l in layers) depth = Math.Max(depth, l.dBtmDepth);
                columns.Add(new Column { Hole = h, X = along * kx, Z = h.d3dBBHCoord.Z, Depth = depth, Layers = layers });
            }
            columns.Sort((a, b) => a.X.CompareTo(b.X));

            int dsID = gdb.CreateDataSet(args.m_szSectName);
            if (dsID <= 0) return false;
            GisFileOper oper = new GisFileOper(gdb, dsID);
            GisFileInfo file = oper.CreateGisFileInfo(args.m_szSectName,
                GisFileClsType.ClsTypeLin | GisFileClsType.ClsTypeReg | GisFileClsType.ClsTypeAnn);
            if (file == null)
            {
                oper.CloseGisFile();
                RemoveDataSet(gdb, dsID);
                return false;
            }

            double width = args.m_dHistWidth > 0 ? args.m_dHistWidth : DefaultHistWidth;
            LinInfo linInfo = null;
            MapCommonAPI.GetDefLinInf(ref linInfo);
            double top = double.MinValue, bottom = double.MaxValue;
            foreach (Column c in columns)
            {
                double yCollar = c.Z * ky, yBottom = (c.Z - c.Depth) * ky;
                top = Math.Max(top, yCollar);
                bottom = Math.Min(bottom, Math.Min(yCollar, yBottom));
                string code = c.Hole.strHoleCode ?? "";

                // The column: collar to bottom.
                GisFileOper.AppendLine(file, Segment(c.X, yCollar, c.X, yBottom), linInfo, Rec("code", code));

                // The layers as regions, then a line at each boundary (shared ones once).
                List<double> bounds = new List<double>();
                foreach (BHLayData l in c.Layers)
                {
                    double t = Math.Max(0, l.dTopDepth), b = Math.Min(c.Depth, l.dBtmDepth);
                    if (b <= t) continue;
                    if (args.m_bDrawHist)
                    {
                        RegInfo regInfo = null;
                        MapCommonAPI.GetDefRegInf(ref regInfo);
                        regInfo.FillClr = ColorOf(l);
                        Record r = Rec("code", code);
                        r.SetValue("layer", l.strStratCode ?? "");
                        GisFileOper.AppendReg(file, Box(c.X - width / 2, (c.Z - t) * ky, c.X + width / 2, (c.Z - b) * ky), regInfo, r);
                    }
                    AddBound(bounds, t);
                    AddBound(bounds, b);
                }
                foreach (double d in bounds)
                {
                    double y = (c.Z - d) * ky;
                    Record r = Rec("code", code);
                    r.SetValue("depth", d);
                    GisFileOper.AppendLine(file, Segment(c.X - width / 2, y, c.X + width / 2, y), linInfo, r);
                }
            }

            // The ground line through the collars.
            if (columns.Count >= 2)
            {
                Dots ground = new Dots();
                foreach (Column c in columns) ground.Append(c.X, c.Z * ky);
                GisFileOper.AppendLine(file, ground, linInfo, Rec("code", "ground"));
            }

            if (bLabel)
            {
                double hLabel = args.m_dHoleLabel > 0 ? args.m_dHoleLabel : DefaultHoleLabel;
                double hTitle = args.m_dTitleLabel > 0 ? args.m_dTitleLabel : DefaultTitleLabel;
                TextAnnInfo holeFont = Font(hLabel), titleFont = Font(hTitle);
                foreach (Column c in columns)
                {
                    string code = c.Hole.strHoleCode ?? "";
                    GisFileOper.AppendText(file, new Dot(c.X - code.Length * hLabel / 4, c.Z * ky + hLabel / 2), code, holeFont, Rec("code", code));
                }
                double xMid = (columns[0].X + columns[columns.Count - 1].X) / 2;
                GisFileOper.AppendText(file, new Dot(xMid - args.m_szSectName.Length * hTitle / 2, top + 2 * hLabel + hTitle), args.m_szSectName, titleFont, Rec("code", "title"));
                double y = bottom - 2 * hLabel;
                foreach (string s in new[] { args.m_strUnitName, args.m_strPersonName })
                {
                    if (string.IsNullOrEmpty(s)) continue;
                    GisFileOper.AppendText(file, new Dot(columns[0].X, y), s, holeFont, Rec("code", "note"));
                    y -= 1.5 * hLabel;
                }
            }

            oper.CloseGisFile();
            return true;
        }

        /// <summary>One hole of the section: its place and its layers.</summary>
        private class Column
        {
            public BHoleInfo Hole;
            public double X, Z, Depth;
            public List<BHLayData> Layers;
        }

        private static void AddBound(List<double> bounds, double depth)
        {
            foreach (double d in bounds)
                if (Math.Abs(d - depth) < 1e-6) return;
            bounds.Add(depth);
        }

        private static Dots Segment(double x1, double y1, double x2, double y2)
        {
            Dots dots = new Dots();
            dots.Append(x1, y1);
            dots.Append(x2, y2);
            return dots;
        }

        private static Dots Box(double x1, double y1, double x2, double y2)
        {
            Dots dots = new Dots();
            dots.Append(x1, y1);
            dots.Append(x2, y1);
            dots.Append(x2, y2);
            dots.Append(x1, y2);
            dots.Append(x1, y1);
            return dots;
        }

        private static Record Rec(string field, object value)
        {
            Record r = new Record();
            r.SetValue(field, value);
            return r;
        }

        private static TextAnnInfo Font(double height)
        {
            TextAnnInfo info = null;
            MapCommonAPI.GetDefTextInf(ref info);
            info.Height = (float)height;
            info.Width = (float)height;
            return info;
        }
    }
}
