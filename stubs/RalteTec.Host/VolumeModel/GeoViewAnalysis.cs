// Stand-in of the host's model view analysis (RalteTec.Geologic.Model.VolumeModel.GeoViewAnalysis):
// it keeps the view state that its getters return; saving writes the section into the GDB.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.Geologic.Model.VolumeModel
{
    public class GeoViewAnalysis
    {
        private readonly GeoVolumeMdl mdl;
        private GeoRangeInfo displayRange;
        private VRenderMode renderMode;
        private double sliceHeight;
        private bool alphaBlending, manualAlpha;
        private byte manualAlphaValue = 255;
        private string demUrl = "", boundUrl = "";
        private List<Dots> cutLines = new List<Dots>();
        private int cutSide = -1;
        private bool showAxis;
        private int simpleCount;

        internal GeoViewAnalysis(GeoVolumeMdl mdl)
        {
            this.mdl = mdl;
            ResetDispaly();
        }

        internal GeoVolumeMdl Model { get { return mdl; } }
        internal VolumeFile Data { get { return mdl.Data; } }

        /// <summary>The simple rectangles shown with the model, by name.</summary>
        public Dictionary<string, GeoRangeInfo> SimpleModels { get; } = new Dictionary<string, GeoRangeInfo>();

        public GeoRangeInfo getRange() { return mdl.BaseInfo.Range.Copy(); }
        public GeoRangeInfo getDisplayRange() { return displayRange.Copy(); }
        public void setDisplayRange(GeoRangeInfo range) { displayRange = range.Copy(); Changed(); }
        public VRenderMode getRenderMode() { return renderMode; }
        public void setRenderMode(VRenderMode mode) { renderMode = mode; Changed(); }
        public double getSliceHeight() { return sliceHeight; }
        public void setSliceHeight(double height) { sliceHeight = height; Changed(); }
        public double getMinAttribute() { return mdl.BaseInfo.MinValue; }
        public double getMaxAttribute() { return mdl.BaseInfo.MaxValue; }

        /// <summary>Shows only the cells whose value lies in the range.</summary>
        public void ValueFilterAnalyze(float min, float max) { HostApplication.Log("ValueFilter " + mdl.URL + " " + min + " " + max); Changed(); }

        /// <summary>Back to the whole model: full range, volume mode, no filter, no cut.</summary>
        public void ResetDispaly()
        {
            displayRange = mdl.BaseInfo.Range.Copy();
            renderMode = VRenderMode.VRM_VOLUME;
            sliceHeight = (displayRange.MinZ + displayRange.MaxZ) / 2;
            HostApplication.Log("ResetDisplay " + mdl.URL);
            cutLines = new List<Dots>();
            cutSide = -1;
            Changed();
        }

        public void enableAlphaBlending(bool enable) { alphaBlending = enable; Changed(); }
        public bool isEnableAlphaBlending() { return alphaBlending; }
        public void enableManualAlpha(bool enable) { manualAlpha = enable; Changed(); }
        public bool isEnabaleManualAlpha() { return manualAlpha; }
        public void setManualAlpha(byte alpha) { manualAlphaValue = alpha; Changed(); }
        public byte getManualAlpha() { return manualAlphaValue; }
        /// <summary>The stand-in scene draws no transparency, so the setting changes nothing here.</summary>
        public void setAlphaRejectSettings(int mode, byte value) { }

        public void SetDemUrl(string url) { demUrl = url ?? ""; }
        public void GetDemUrl(ref string url) { url = demUrl; }
        public void SetBoundUrl(string url) { boundUrl = url ?? ""; }
        public void GetBoundUrl(ref string url) { url = boundUrl; }

        /// <summary>Cuts the model by vertical planes through the lines, keeping the side (-1: none).</summary>
        public void SetCutParam(List<Dots> lines, int side)
        {
            cutLines = new List<Dots>();
            foreach (Dots d in lines) { Dots c = new Dots(); for (int i = 0; i < d.Count; i++) c.Append(d.GetItem(i)); cutLines.Add(c); }
            cutSide = side;
        }

        public void GetCutParam(ref List<Dots> lines, ref int side)
        {
            lines = new List<Dots>(cutLines);
            side = cutSide;
        }

        public void notifyUpdate() { Changed(); }

        public void GetVolumeBaseInfo(ref GeoVolumeBaseInfo info) { info = mdl.BaseInfo.Clone(); }

        public string CreateSimpleRectangle(GeoRangeInfo range)
        {
            string name = "rect" + (++simpleCount);
            SimpleModels[name] = range.Copy();
            Changed();
            return name;
        }

        public void DelSimpleMdl(string name)
        {
            if (name != null && SimpleModels.Remove(name)) Changed();
        }

        public void drawAxis(bool show, int gridCount, uint color, string font, uint fontColor, int lineWidth, float fontSize,
            bool showBottom, double bottomZ, double step)
        {
            showAxis = show;
            HostApplication.Log("Axis " + show + " " + font + " " + fontColor + " " + fontSize);
            Changed();
        }

        public bool isShowAxis() { return showAxis; }

        /// <summary>
        /// Saves the section the view shows: the cut line's vertical section, or the horizontal
        /// section at the slice height: a raster class of row x col values (attribute values, or
        /// colour numbers when rasType is 0), and optionally its outline as a region class, its
        /// values as a text file and its outline as a 3D section class.
        /// </summary>
        public int SaveModel(int row, int col, int rasType, string rasPath, string sfcls, string txt, string sur, Dots cut)
        {
            VolumeFile v = Data;
            if (v == null || row < 1 || col < 1 || string.IsNullOrEmpty(rasPath)) return 0;
            VolumeFile ras = new VolumeFile { Kind = "Ras", LayerType = 0, Nx = col, Ny = row, Nz = 1, Invalid = v.Invalid, Values = new double[row * col] };
            double min = getMinAttribute(), max = getMaxAttribute();
            Dots outline = new Dots();
            if (cut != null && cut.Count >= 2)
            {
                Dot a = cut.GetItem(0), b = cut.GetItem(cut.Count - 1);
                ras.XMin = 0; ras.XMax = Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
                ras.YMin = displayRange.MinZ; ras.YMax = displayRange.MaxZ;
                for (int r = 0; r < row; r++)
                    for (int c = 0; c < col; c++)
                    {
                        double t = (c + 0.5) / col;
                        ras.Values[ras.Index(c, r, 0)] = Cell(v.ValueAt(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y), ras.CellY(r)), rasType, min, max);
                    }
                outline.Append(a); outline.Append(b);
            }
            else
            {
                ras.XMin = displayRange.MinX; ras.XMax = displayRange.MaxX; ras.YMin = displayRange.MinY; ras.YMax = displayRange.MaxY;
                ras.ZMin = ras.ZMax = sliceHeight;
                for (int r = 0; r < row; r++)
                    for (int c = 0; c < col; c++)
                        ras.Values[ras.Index(c, r, 0)] = Cell(v.ValueAt(ras.CellX(c), ras.CellY(r), sliceHeight), rasType, min, max);
                outline.Append(ras.XMin, ras.YMin); outline.Append(ras.XMax, ras.YMin);
                outline.Append(ras.XMax, ras.YMax); outline.Append(ras.XMin, ras.YMax);
            }
            string path = GdbStore.PathOf(rasPath);
            ras.Save(path);
            HostApplication.Log("SaveModel " + rasPath);
            if (!string.IsNullOrEmpty(sfcls)) SaveOutline(sfcls, outline);
            if (!string.IsNullOrEmpty(sur)) SaveOutline(sur, outline);
            if (!string.IsNullOrEmpty(txt))
            {
                StringBuilder sb = new StringBuilder();
                for (int r = 0; r < row; r++)
                {
                    for (int c = 0; c < col; c++) sb.Append(c == 0 ? "" : " ").Append(GdbStore.Num(ras.Values[ras.Index(c, r, 0)]));
                    sb.Append('\n');
                }
                File.WriteAllText(GdbStore.PathOf(txt), sb.ToString());
            }
            return 1;
        }

        private double Cell(double value, int rasType, double min, double max)
        {
            if (rasType != 0 || max <= min || value == Data.Invalid) return value;
            return 1 + Math.Round(Math.Max(0, Math.Min(1, (value - min) / (max - min))) * 14);
        }

        private static void SaveOutline(string url, Dots outline)
        {
            SFeatureCls cls = new SFeatureCls();
            if (!cls.Open(url))
            {
                if (cls.Create(GdbStore.PathOf(url), GeomType.Reg) <= 0) return;
            }
            Dots3D ring = new Dots3D();
            for (int i = 0; i < outline.Count; i++) ring.Append(outline.GetItem(i).X, outline.GetItem(i).Y, 0);
            ring.Append(outline.GetItem(0).X, outline.GetItem(0).Y, 0);
            cls.Append(new GeoPolygon { Dots = new[] { ring } }, null, null);
            cls.Close();
        }

        private void Changed() { SceneControl.Redraw(); }
    }
}
