// Stand-in of the section/column chart library SectChrtFunDeposit, not the library itself: written
// from its caller MakeZk3DMode.DoZKHist. This file: the column chart of one hole, built with part 003
// (HistgramObj and a TraceMdlLayer track) and saved into a new data set of the hole class's GDB.
using System;
using System.Collections.Generic;
using System.IO;
using RalteTec.GeoDataBase;
using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoMineralMap.Histgram;

namespace SectChrtFunDeposit
{
    public static partial class SectChartFunAPI
    {
        /// <summary>Width of the layer track of a column chart (paper millimetres).</summary>
        private const double HistTraceWidth = 30;

        /// <summary>
        /// Builds the column chart of a hole (title: the hole code; one layer track holding the layers)
        /// and saves it into a new data set of the GDB of the hole class set by SetSectHoleUrl,
        /// named "&lt;code&gt;柱状图" (or "&lt;code&gt;柱状图_1", "_2" ... when that name is taken). The
        /// data set holds the line class "&lt;code&gt;.wl", the region class "&lt;code&gt;.wp" and the
        /// annotation class "&lt;code&gt;".
        /// </summary>
        /// <param name="holeCode">The hole's code.</param>
        /// <param name="depth">The hole's depth in metres; 0 or less: the bottom of its deepest layer.</param>
        /// <param name="layers">The layers, depths in millimetres (as GetHoleLayerListByHoleCode gives them).</param>
        /// <param name="bKeepEmpty">Whether classes that stay empty are kept in the data set.</param>
        /// <param name="scale">The vertical scale denominator (1:scale); 0 or less: 1:500.</param>
        /// <returns>The new data set's ID (1 or more), or 0 when nothing could be saved.</returns>
        public static int NewHoleHistChrt(string holeCode, double depth, List<TMdlLayImportData> layers, bool bKeepEmpty, int scale)
        {
            if (string.IsNullOrEmpty(holeCode) || layers == null || layers.Count < 1) return 0;
            DataBase gdb = DataBase.OpenByURL(holeUrl);
            if (gdb == null || !gdb.HasOpened) return 0;

            double endDepth = depth * 1000.0;
            if (endDepth <= 0)
                foreach (TMdlLayImportData lay in layers) endDepth = Math.Max(endDepth, lay.btmDepth);
            if (endDepth <= 0) return 0;
            uint yScale = scale > 0 ? (uint)scale : 500;

            HistgramAPI.HistInitialize();
            try
            {
                HistgramObj hist = new HistgramObj();
                hist.HistTitle = holeCode;
                if (!hist.SetPageParam(0, endDepth, new HistYScale(0, 0, yScale))) return 0;
                TraceMdlLayer trace = hist.CreateTrace(MapCommonAPI.GetGuidByGuidAttr(typeof(TraceMdlLayer)), HistTraceWidth, "地层") as TraceMdlLayer;
                if (trace == null) return 0;
                int added = 0;
                foreach (TMdlLayImportData lay in layers)
                {
                    // Layers reaching below the chart's depth are cut at its bottom.
                    double top = Math.Max(0, lay.topDepth), btm = Math.Min(endDepth, lay.btmDepth);
                    if (top >= btm) continue;
                    if (trace.AddLayer(top, btm, lay) >= 0) added++;
                }
                if (added == 0) return 0;

                int dsID = NewDataSet(gdb, holeCode + "柱状图");
                if (dsID <= 0) return 0;
                GisFileOper oper = new GisFileOper(gdb, dsID);
                GisFileInfo info = oper.CreateGisFileInfo(holeCode, GisFileClsType.ClsTypeAll, bKeepEmpty);
                bool saved = info != null && hist.SaveGisFile(info);
                oper.CloseGisFile();
                if (!saved)
                {
                    RemoveDataSet(gdb, dsID);
                    return 0;
                }
                return dsID;
            }
            finally
            {
                HistgramAPI.HistUnInitialize();
            }
        }

        /// <summary>A new data set named as asked, or with "_1", "_2" ... added when that name is taken; its ID or 0.</summary>
        private static int NewDataSet(DataBase gdb, string name)
        {
            for (int i = 0; i < 1000; i++)
            {
                int id = gdb.CreateDataSet(i == 0 ? name : name + "_" + i);
                if (id > 0) return id;
            }
            return 0;
        }

        /// <summary>Deletes a data set folder this stand-in made and could not fill.</summary>
        private static void RemoveDataSet(DataBase gdb, int dsID)
        {
            string path = GdbStore.PathOf(gdb.GetXclsURL(dsID));
            try
            {
                if (path != null && Directory.Exists(path)) Directory.Delete(path, true);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}
