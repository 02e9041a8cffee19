/*
 * Builds a one-hole column chart, renders it to a PNG and stores it in a GDB. A stratigraphy trace
 * gets three contiguous layers covering the page's depth range of 0 to 40000. The trace is drawn
 * into a 300 by 600 white bitmap through the chart's own rectangle. The GDB is opened by URL, or
 * created when that gives null. The exit code is 2 for too few arguments, 1 when the file info is
 * missing or saving fails, and 0 when saved.
 */
using System;
using System.Drawing;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoMineralMap.Histgram;
using RalteTec.GeoObjects.Geometry;

namespace HistChartExample
{
    /// <summary>
    /// Builds the column chart of one hole with three layers, draws it to a PNG and saves it into
    /// a GDB: HistChartExample &lt;png&gt; &lt;gdb root&gt; &lt;gdb name&gt;. Depths are in millimetres.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: HistChartExample <png> <gdb root> <gdb name>");
                return 2;
            }
            HistgramAPI.HistInitialize();
            HistgramObj hist = new HistgramObj();
            hist.HistTitle = "ZK01";
            hist.SetPageParam(0, 40000, new HistYScale(0, 0, 500));
            TraceMdlLayer trace = (TraceMdlLayer)hist.CreateTrace(
                MapCommonAPI.GetGuidByGuidAttr(typeof(TraceMdlLayer)), 30, "地层");
            // The boundaries are shared (0–8000, 8000–25000, 25000–40000), so the trace covers the
            // page with no gaps.
            trace.AddLayer(0, 8000, new TMdlLayImportData { layCode = "Q", layName = "第四系", fillClr = 5 });
            trace.AddLayer(8000, 25000, new TMdlLayImportData { layCode = "N", layName = "砂岩", fillClr = 11 });
            trace.AddLayer(25000, 40000, new TMdlLayImportData { layCode = "E", layName = "泥岩", fillClr = 13 });

            Rect rc = null;
            // rc starts null and is filled in by GetRect through ref; Display.FromImage then maps
            // that chart rectangle onto the bitmap.
            hist.GetRect(ref rc, true);
            using (Bitmap bmp = new Bitmap(300, 600))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                hist.Draw(Display.FromImage(bmp, rc));
                bmp.Save(args[0], System.Drawing.Imaging.ImageFormat.Png);
            }

            GdbStore.Root = args[1];
            DataBase gdb = DataBase.OpenByURL(GdbStore.Prefix + args[2]) ?? DataBase.Create(args[2]);
            GisFileOper oper = new GisFileOper(gdb, 0);
            GisFileInfo info = oper.CreateGisFileInfo("ZK01", GisFileClsType.ClsTypeAll);
            // The && skips SaveGisFile when no file info was created.
            bool saved = info != null && hist.SaveGisFile(info);
            // Closing and uninitializing run whether or not saving succeeded.
            oper.CloseGisFile();
            HistgramAPI.HistUnInitialize();
            Console.WriteLine(saved ? "saved " + gdb.URL + "/sfcls/ZK01.wl, ZK01.wp and acls/ZK01" : "not saved");
            return saved ? 0 : 1;
        }
    }
}
