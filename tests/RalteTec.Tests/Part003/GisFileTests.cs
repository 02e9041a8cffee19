/*
 * Saves the three-layer chart from HistgramTests.NewChart into GIS classes through GisFileOper and
 * counts what was written. A GisFileOper is made either over a newly created database or over a
 * plain folder. CreateGisFileInfo returns one info per name, the chart or the static Append calls
 * write into it, and CloseGisFile finishes the set and removes classes left empty. The constructor
 * initialises the track registry and Dispose releases it, because NewChart creates a registered
 * layered track.
 */
using System;
using System.IO;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoMineralMap.Histgram;
using Xunit;

namespace RalteTec.Tests.Part003
{
    /// <summary>Saving the chart as GIS classes through GisFileOper: a 6x file set and a GDB class set.</summary>
    public class GisFileTests : IDisposable
    {
        /// <summary>
        /// Written files are checked under root joined with the new database or folder name.
        /// </summary>
        private readonly string root = TestKit.Root;

        public GisFileTests() { HistgramAPI.HistInitialize(); }
        public void Dispose() { HistgramAPI.HistUnInitialize(); }

        /// <summary>
        /// Opens the class, reads its record count and closes it again; the test fails if the URL
        /// cannot be opened.
        /// </summary>
        private static int Records(XClass cls, string url)
        {
            Assert.True(cls.Open(url));
            int n = (int)cls.Count;
            cls.Close();
            return n;
        }

        [Fact]
        public void ChartIsSavedIntoAGdbClassSetAndEmptyClassesAreRemoved()
        {
            TraceMdlLayer trace;
            HistgramObj hist = HistgramTests.NewChart(out trace);
            string name = TestKit.NewGdb();
            DataBase gdb = DataBase.Create(name);
            GisFileOper oper = new GisFileOper(gdb, 0);
            GisFileInfo info = oper.CreateGisFileInfo("ZK01", GisFileClsType.ClsTypeAll);
            Assert.NotNull(info);
            Assert.Same(info, oper.GetGisFileInfoByName("ZK01"));
            // Asking again with the same name returns the same info, so each name gets its class
            // set only once.
            Assert.Same(info, oper.CreateGisFileInfo("ZK01", GisFileClsType.ClsTypeAll));
            Assert.True(hist.SaveGisFile(info));
            // Closing must succeed; it is what removes the empty point class checked below.
            Assert.True(oper.CloseGisFile());

            string url = gdb.URL;
            // Lines: 4 head sides, 3 body sides and the 3 layer bottoms; regions: the 3 layers;
            // texts: the head title, the 3 layer names and the chart title.
            Assert.Equal(10, Records(new SFeatureCls(), url + "/sfcls/ZK01.wl"));
            Assert.Equal(3, Records(new SFeatureCls(), url + "/sfcls/ZK01.wp"));
            AnnotationCls ann = new AnnotationCls();
            Assert.True(ann.Open(url + "/acls/ZK01"));
            // In the database set the text is value 0 of each annotation row.
            string[] texts = ann.Rows().Select(r => r.Value.Values[0]).ToArray();
            Assert.Equal(new[] { "地层", "第四系", "砂岩", "泥岩", "ZK01" }, texts);
            // No point was appended, so the .wt point class must be gone both from disk and from
            // the database's list of simple feature classes.
            Assert.False(File.Exists(Path.Combine(root, name, "sfcls", "ZK01.wt")));
            Assert.DoesNotContain(gdb.GetXclses(XClsType.SFCls, 0), id => gdb.GetXclsName(XClsType.SFCls, id) == "ZK01.wt");
        }

        [Fact]
        public void CloseRemovesAnEmptyGdbAnnotationClassAndKeepsTheLines()
        {
            string name = TestKit.NewGdb();
            DataBase gdb = DataBase.Create(name);
            GisFileOper oper = new GisFileOper(gdb, 0);
            // Only line and annotation classes are requested; one line is written and nothing is
            // annotated.
            GisFileInfo info = oper.CreateGisFileInfo("T", GisFileClsType.ClsTypeLin | GisFileClsType.ClsTypeAnn);
            RalteTec.GeoObjects.Geometry.Dots dots = new RalteTec.GeoObjects.Geometry.Dots();
            dots.Append(0, 0);
            dots.Append(1, 1);
            Assert.True(GisFileOper.AppendLine(info, dots) > 0);
            Assert.True(oper.CloseGisFile());
            Assert.True(File.Exists(Path.Combine(root, name, "sfcls", "T.wl")));
            // Close keeps T.wl, which holds one line, and deletes the annotation class that stayed
            // empty.
            Assert.False(File.Exists(Path.Combine(root, name, "acls", "T")));
        }

        [Fact]
        public void ChartIsSavedAsA6xFileSetWithItsAnnotations()
        {
            TraceMdlLayer trace;
            HistgramObj hist = HistgramTests.NewChart(out trace);
            string folder = Path.Combine(root, TestKit.NewGdb());
            Directory.CreateDirectory(folder);
            GisFileOper oper = new GisFileOper(folder);
            GisFileInfo info = oper.CreateGisFileInfo("ZK01", GisFileClsType.ClsTypeAll);
            Assert.NotNull(info);
            Assert.Same(info, oper.GetGisFileInfoByName("ZK01"));
            Assert.True(hist.SaveGisFile(info));
            // The extra point lands in the .wt file and reads back as a sixth text row with an
            // empty Text value.
            Assert.True(GisFileOper.AppendPnt(info, new RalteTec.GeoObjects.Geometry.Dot(1, 2)) > 0);
            oper.CloseGisFile();

            Assert.Equal(10, Records(new SFeatureCls(), Path.Combine(folder, "ZK01.wl")));
            Assert.Equal(3, Records(new SFeatureCls(), Path.Combine(folder, "ZK01.wp")));
            AnnotationCls ann = new AnnotationCls();
            Assert.True(ann.Open("FILE:///" + Path.Combine(folder, "ZK01.wt")));
            // Text is looked up by field name here, not taken from position 0 as in the database
            // test.
            string[] texts = ann.Rows().Select(r => r.Value.Values[ann.FieldNames.IndexOf("Text")]).ToArray();
            Assert.Equal(new[] { "地层", "第四系", "砂岩", "泥岩", "ZK01", "" }, texts);
        }

        [Fact]
        public void ClearEmptiesTheSetAndCloseDeletesWhatIsEmpty()
        {
            string folder = Path.Combine(root, TestKit.NewGdb());
            Directory.CreateDirectory(folder);
            GisFileOper oper = new GisFileOper(folder);
            // keep is created with the third argument true and drop with the default; after both
            // are emptied only keep survives Close.
            GisFileInfo keep = oper.CreateGisFileInfo("keep", GisFileClsType.ClsTypeLin, true);
            GisFileInfo drop = oper.CreateGisFileInfo("drop", GisFileClsType.ClsTypeLin);
            RalteTec.GeoObjects.Geometry.Dots dots = new RalteTec.GeoObjects.Geometry.Dots();
            dots.Append(0, 0);
            dots.Append(1, 1);
            Assert.True(GisFileOper.AppendLine(drop, dots) > 0);
            // Clear empties the records but keeps both handles, so the count stays 2 until
            // CloseGisFile releases them and it drops to 0.
            oper.Clear();
            Assert.Equal(2, oper.GetGisHandleCount());
            oper.CloseGisFile();
            Assert.True(File.Exists(Path.Combine(folder, "keep.wl")));
            Assert.False(File.Exists(Path.Combine(folder, "drop.wl")));
            Assert.Equal(0, oper.GetGisHandleCount());
        }
    }
}
