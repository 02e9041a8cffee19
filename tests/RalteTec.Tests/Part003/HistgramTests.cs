/*
 * Tests the column chart, whose track types come from a global registry filled by
 * HistgramAPI.HistInitialize and looked up by CreateTrace through the GUID attribute of
 * TraceMdlLayer. Each test instance initialises the registry in its constructor and releases it in
 * Dispose. The assembly attribute turns off parallel runs because several tests release and
 * restore this process-wide registry. NewChart is the shared fixture, also used by the GIS file
 * tests: its depth range and 1:500 scale are set before the first track, so the track takes them,
 * and the track holds three layers. The tests then move, widen, remove and draw tracks and check
 * positions in logical units.
 */
using System;
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoMineralMap.Histgram;
using RalteTec.GeoObjects.Geometry;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalteTec.Tests.Part003
{
    /// <summary>The column chart: track registry, building, layers, geometry and drawing.</summary>
    public class HistgramTests : IDisposable
    {
        /// <summary>
        /// Registry key of the layered track; CreateTrace returns null for it while the registry is
        /// released.
        /// </summary>
        private static readonly Guid LayerTrace = MapCommonAPI.GetGuidByGuidAttr(typeof(TraceMdlLayer));

        public HistgramTests() { Assert.True(HistgramAPI.HistInitialize()); }
        public void Dispose() { HistgramAPI.HistUnInitialize(); }

        /// <summary>A chart of 0..40000 mm at 1:500 with one layered track of three layers.</summary>
        internal static HistgramObj NewChart(out TraceMdlLayer trace)
        {
            // Depths are in millimetres: 0 to 40000 at 1:500, so every 1000 mm spans 2 units and
            // the whole body spans 80.
            HistgramObj hist = new HistgramObj { HistTitle = "ZK01" };
            Assert.True(hist.SetPageParam(0, 40000, new HistYScale(0, 0, 500)));
            // A 30-wide track headed "地层"; it is created after SetPageParam so it takes that
            // range.
            trace = (TraceMdlLayer)hist.CreateTrace(LayerTrace, 30, "地层");
            // AddLayer returns the index the layer takes, so the adjoining layers 0-8000,
            // 8000-25000 and 25000-40000 land at 0, 1 and 2; fillClr is the palette index the draw
            // test samples.
            Assert.Equal(0, trace.AddLayer(0, 8000, new TMdlLayImportData { layName = "第四系", fillClr = 5 }));
            Assert.Equal(1, trace.AddLayer(8000, 25000, new TMdlLayImportData { layName = "砂岩", fillClr = 11 }));
            Assert.Equal(2, trace.AddLayer(25000, 40000, new TMdlLayImportData { layName = "泥岩", fillClr = 13 }));
            return hist;
        }

        [Fact]
        public void RegistryGivesTheLayeredTrackUntilReleased()
        {
            HistGlobalMng mng = HistGlobalMng.GetSingleObj();
            Assert.True(mng.IsSupportTrace(LayerTrace));
            // The registry reports the class name "数据模式分层数据道" for the GUID.
            Assert.Equal("数据模式分层数据道", mng.GetTraceClassName(LayerTrace));
            Assert.IsType<TraceMdlLayer>(new HistgramObj().CreateTrace(LayerTrace, 10, "t"));

            Assert.True(HistgramAPI.HistUnInitialize());
            Assert.Null(new HistgramObj().CreateTrace(LayerTrace, 10, "t"));
            // The registry is restored before the test ends, since Dispose releases it again.
            Assert.True(HistgramAPI.HistInitialize());
        }

        [Fact]
        public void ChartTakesItsDepthRangeBeforeTheFirstTrackAndKeepsLayersInOrder()
        {
            TraceMdlLayer trace;
            HistgramObj hist = NewChart(out trace);
            double start, end;
            HistYScale scale;
            hist.GetPageParam(out start, out end, out scale);
            Assert.Equal(0, start);
            Assert.Equal(40000, end);
            // DefaultScale is the third HistYScale argument.
            Assert.Equal(500u, scale.DefaultScale);
            Assert.Equal(40000, trace.EndDepth);
            // The body ends at the Y of the end depth: 40000 mm at 1:500 is 80 below the body top.
            Rect body = null;
            Assert.True(trace.GetTraceBodyRect(ref body));
            Assert.Equal(80, body.YMax - body.YMin, 6);

            Assert.Equal(3, trace.GetDataCount());
            // Overlapping layers are refused with -1: 20000-30000 crosses the second and third
            // layers, and 39000-41000 overlaps the last one and runs past the 40000 end.
            Assert.Equal(-1, trace.AddLayer(20000, 30000));
            Assert.Equal(-1, trace.AddLayer(39000, 41000));
        }

        [Fact]
        public void AShallowerLayerAfterADeeperOneGoesFirst()
        {
            HistgramObj hist = new HistgramObj();
            hist.SetPageParam(0, 1000);
            TraceMdlLayer trace = (TraceMdlLayer)hist.CreateTrace(LayerTrace, 10, "t");
            // Layers stay sorted by depth: 100-500 goes before 500-800 and takes index 0, ends
            // that only touch are allowed, 800-900 follows at 2, and 450-600 overlaps both of the
            // first two layers, so it is refused.
            Assert.Equal(0, trace.AddLayer(500, 800));
            Assert.Equal(0, trace.AddLayer(100, 500));
            Assert.Equal(2, trace.AddLayer(800, 900));
            Assert.Equal(-1, trace.AddLayer(450, 600));
        }

        [Fact]
        public void MovingTheChartMovesEachTrackAndItsScaleOnce()
        {
            TraceMdlLayer trace;
            HistgramObj hist = NewChart(out trace);
            // A 20-wide second track that starts at X 30, after the first one.
            TraceMdlLayer second = (TraceMdlLayer)hist.CreateTrace(LayerTrace, 20, "岩性");
            double before = trace.DepthToY(10000);
            Rect bodyBefore = null;
            second.GetTraceBodyRect(ref bodyBefore);
            double bodyTop = bodyBefore.YMax;

            // Shifting by (5, -10) maps every depth 10 lower and puts the second track at X 35;
            // moving a track twice would give 40 and before - 20.
            Assert.True(hist.Move(new Dot(5, -10)));
            Assert.Equal(before - 10, trace.DepthToY(10000), 6);
            Assert.Equal(before - 10, second.DepthToY(10000), 6);
            Rect body = null;
            second.GetTraceBodyRect(ref body);
            Assert.Equal(bodyTop - 10, body.YMax, 6);
            Assert.Equal(35, body.XMin, 6);
        }

        [Fact]
        public void RectWithBorderDoesNotGrowTheTrackAndCountsTheFrame()
        {
            TraceMdlLayer trace;
            HistgramObj hist = NewChart(out trace);
            Rect rc = null;
            // Taking the bordered rectangle twice must give the same width, so asking for the
            // border does not grow the track.
            hist.GetRect(ref rc, true);
            double width = rc.XMax - rc.XMin;
            hist.GetRect(ref rc, true);
            Assert.Equal(width, rc.XMax - rc.XMin, 6);
            Assert.Equal(30, hist.GetChildWidth(0), 6);

            hist.FrameVisible = true;
            // With the frame shown, 5 is added on each side of the 30-wide track, 40 in all.
            Assert.Equal(30 + 5 + 5, hist.GetWidth(), 6);
        }

        [Fact]
        public void ADepthRangeSetBetweenTracksPlacesTheLaterTracksAlike()
        {
            HistgramObj hist = new HistgramObj();
            hist.SetPageParam(0, 40000, new HistYScale(0, 0, 500));
            TraceBase first = hist.CreateTrace(LayerTrace, 30, "地层");
            // The range is reset between the tracks; the second track must still map depth 20000
            // and its bottom exactly like the first.
            Assert.True(hist.SetPageParam(10000, 40000, new HistYScale(0, 0, 500)));
            TraceBase second = hist.CreateTrace(LayerTrace, 20, "岩性");
            Assert.Equal(first.DepthToY(20000), second.DepthToY(20000), 6);
            Assert.Equal(first.GetRectOrNull().YMin, second.GetRectOrNull().YMin, 6);
        }

        [Fact]
        public void WideningATrackMovesTheTracksAfterItAndWidensTheChart()
        {
            TraceMdlLayer trace;
            HistgramObj hist = NewChart(out trace);
            TraceBase second = hist.CreateTrace(LayerTrace, 20, "岩性");
            // Widening track 0 from 30 to 40 moves the second track's left edge to 40 and makes
            // the chart 40 + 20 = 60 wide.
            Assert.True(hist.SetChildWidth(0, 40));
            Assert.Equal(40, hist.GetChildWidth(0), 6);
            Assert.Equal(40, second.GetRectOrNull().XMin, 6);
            Assert.Equal(60, hist.GetWidth(), 6);
            // The head height is set for every track and checked here on the second one.
            Assert.True(hist.SetChildHeadHeight(25));
            Assert.Equal(25, second.GetTraceHeadHeight(), 6);
        }

        [Fact]
        public void RemovingATrackNarrowsTheChart()
        {
            TraceMdlLayer trace;
            HistgramObj hist = NewChart(out trace);
            TraceBase second = hist.CreateTrace(LayerTrace, 20, "岩性");
            // RemoveChild(0) returns the removed track; the remaining 20-wide track slides to X 0
            // and alone sets the chart width.
            Assert.Same(trace, hist.RemoveChild(0));
            Assert.Equal(1, hist.GetChildCount());
            Assert.Equal(0, second.GetRectOrNull().XMin, 6);
            Assert.Equal(20, hist.GetWidth(), 6);
            // The bool overload returns the last remaining track here, leaving a chart of width 0.
            Assert.Same(second, hist.RemoveChild(true));
            Assert.Equal(0, hist.GetWidth(), 6);
        }

        [Fact]
        public void DrawShowsHeadTitleAndLayersOnlyWhereTheViewMeetsThem()
        {
            TraceMdlLayer trace;
            HistgramObj hist = NewChart(out trace);
            Rect rc = null;
            // The view is the chart's bordered rectangle, so the bitmap covers the whole chart.
            hist.GetRect(ref rc, true);
            using (Bitmap bmp = new Bitmap(200, 400))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                Display disp = Display.FromImage(bmp, rc);
                hist.Draw(disp);
                // Each layer's fill is drawn in its colour at its depth in the track.
                Assert.Equal(Palette.Get(5).ToArgb(), PixelAtDepth(bmp, disp, trace, 4000).ToArgb());
                Assert.Equal(Palette.Get(11).ToArgb(), PixelAtDepth(bmp, disp, trace, 16000).ToArgb());
                Assert.Equal(Palette.Get(13).ToArgb(), PixelAtDepth(bmp, disp, trace, 32000).ToArgb());
            }
            using (Bitmap bmp = new Bitmap(100, 100))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                // A view far from the chart, at 1000 to 1100, must leave every pixel sampled on a
                // 5-pixel grid white.
                hist.Draw(Display.FromImage(bmp, new Rect(1000, 1000, 1100, 1100)));
                for (int x = 0; x < 100; x += 5)
                    for (int y = 0; y < 100; y += 5)
                        Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(x, y).ToArgb());
            }
        }

        /// <summary>
        /// Maps logical X 20, inside the 0-30 track, and the Y of the depth to device pixels and
        /// samples there; 4000, 16000 and 32000 fall mid-layer in NewChart.
        /// </summary>
        private static Color PixelAtDepth(Bitmap bmp, Display disp, TraceMdlLayer trace, double depth)
        {
            double x = 0, y = 0;
            disp.GetTransformation().LpToDp(20, trace.DepthToY(depth), ref x, ref y);
            return bmp.GetPixel((int)x, (int)y);
        }

        [Fact]
        public void TitleAboveTheFrameSitsOverTheFrameTop()
        {
            TraceMdlLayer trace;
            HistgramObj hist = NewChart(out trace);
            hist.FrameVisible = true;
            hist.TitleAboveFrame = true;
            Rect rc = null;
            hist.GetRect(ref rc, true);
            using (Bitmap bmp = new Bitmap(200, 400))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                Display disp = Display.FromImage(bmp, rc);
                hist.Draw(disp);
                // The frame's top edge runs 5 above the tracks, the title above that.
                double x = 0, y = 0;
                disp.GetTransformation().LpToDp(15, 15 + 5, ref x, ref y);
                Assert.NotEqual(Color.White.ToArgb(), bmp.GetPixel((int)x, (int)y).ToArgb());
            }
        }

        [Fact]
        public void HeadWithScaleShowsTheScaleOnItsOwnRow()
        {
            THWithScale head = new THWithScale();
            Assert.True(head.Initialize(new GridInitData { leftTopPos = new Dot(0, 0), width = 10, height = 5, text = "Layer" }));
            head.Scale = 5000;
            head.DispScale = true;
            Assert.Equal("Layer", head.GetText());
            // With DispScale on, GetText keeps the plain head text while the drawn page text gets
            // the scale on its own second line.
            Assert.Equal("Layer" + Environment.NewLine + "5000", head.ObjPageText().Text);

            CellGrid cell = new CellGrid();
            cell.Initialize(new GridInitData { leftTopPos = new Dot(0, 0), width = 10, height = 5, gridDispmode = GridDispMode.Mode_Reg });
            // A plain CellGrid keeps the display mode given to Initialize.
            Assert.Equal(GridDispMode.Mode_Reg, cell.GridDispMode);
        }

        [Fact]
        public void TracksWithoutFrameStylesGiveTheirRectWithBorder()
        {
            // A track set up without a head frame style, and one not set up at all.
            TraceMdlLayer trace = new TraceMdlLayer();
            // The rectangle top is the left-top Y, 0; the bottom is 20 lower, head 10 plus 5000 mm
            // at 1:500 = 10, and the border adds 0.05.
            Assert.True(trace.Initialize(new TraceInitInf
            {
                startDepth = 0, endDepth = 5000, tHeadHeight = 10, traceWidth = 20,
                traceLTDot = new Dot(0, 0), scale = new HistYScale(0, -10, 500), traceStyle = TraceStyle.TraceFrame_All
            }));
            Rect rc = null;
            Assert.True(trace.GetRect(ref rc, true));
            Assert.Equal(0, rc.YMax, 6);
            Assert.Equal(-20 - 0.05, rc.YMin, 6);
            // A track that was never initialised has no rectangle, so GetRect returns false.
            Assert.False(new TraceMdlLayer().GetRect(ref rc, true));
        }

        [Fact]
        public void FindingTheTrackUnderAPointEndsBesideATrackNotSetUp()
        {
            TraceMdlLayer trace;
            HistgramObj hist = NewChart(out trace);
            hist.CreateTrace(LayerTrace, 20, "岩性");
            // Places a track that was never initialised at index 1 of the chart, among the two
            // real tracks.
            Assert.True(hist.AddToUnion(new TraceMdlLayer(), 1));
            int found = -2;
            // The search runs on a background thread joined with a 5-second limit, so a search
            // that never returns fails the test instead of hanging it.
            System.Threading.Thread find = new System.Threading.Thread(() => found = hist.GetChildIdxOnDot(new Dot(10, -20))) { IsBackground = true };
            find.Start();
            Assert.True(find.Join(5000));
            Assert.Equal(-1, found);
        }

        [Fact]
        public void ATrackOfAnUnregisteredTypeFailsToInitialize()
        {
            // Releasing the registry leaves Initialize unable to find the track's type; finally
            // restores the registry whatever the assert gives.
            HistgramAPI.HistUnInitialize();
            try
            {
                TraceMdlLayer trace = new TraceMdlLayer();
                Assert.False(trace.Initialize(new TraceInitInf
                {
                    startDepth = 0, endDepth = 100, tHeadHeight = 10, traceWidth = 10,
                    traceLTDot = new Dot(0, 0), scale = new HistYScale()
                }));
            }
            finally { HistgramAPI.HistInitialize(); }
        }
    }

    /// <summary>
    /// Test helpers: GetRectOrNull returns the rectangle that GetRect fills, still null if nothing
    /// is assigned, and ObjPageText reads CellGrid's private objPageText field by reflection.
    /// </summary>
    internal static class ChartExtensions
    {
        public static Rect GetRectOrNull(this CellGridBase cell)
        {
            Rect rc = null;
            cell.GetRect(ref rc);
            return rc;
        }

        public static PageText ObjPageText(this THWithScale head)
        {
            return (PageText)typeof(CellGrid).GetField("objPageText",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(head);
        }
    }
}
