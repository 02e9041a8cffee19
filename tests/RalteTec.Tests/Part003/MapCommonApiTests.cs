/*
 * Checks the MapCommonAPI helpers in three groups. The Append functions write circles, rectangles,
 * arcs, fills and points into simple feature classes created in a fresh folder, and the geometry
 * is parsed back with ClassFile.ParseGeom to check its shape. The drawing helpers paint into a
 * bitmap through Display.FromImage. The pattern and colour pickers are scripted through WhenShown
 * handlers registered before each call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.UI.Controls;
using Xunit;

namespace RalteTec.Tests.Part003
{
    /// <summary>The drawing and feature-writing primitives and the symbol and colour pickers.</summary>
    public class MapCommonApiTests
    {
        [Fact]
        public void PrimitivesAreWrittenOnlyIntoClassesOfTheirKind()
        {
            string root = Path.Combine(TestKit.Root, TestKit.NewGdb());
            Directory.CreateDirectory(root);
            SFeatureCls lin = new SFeatureCls(), reg = new SFeatureCls(), pnt = new SFeatureCls();
            // Each class is created with its geometry kind: .wl for lines, .wp for regions and .wt
            // for points.
            Assert.True(lin.Create(Path.Combine(root, "a.wl"), GeomType.Lin) > 0);
            Assert.True(reg.Create(Path.Combine(root, "a.wp"), GeomType.Reg) > 0);
            Assert.True(pnt.Create(Path.Combine(root, "a.wt"), GeomType.Pnt) > 0);

            Assert.True(MapCommonAPI.AppendCircle(lin, new Dot(0, 0), 5) > 0);
            Assert.True(MapCommonAPI.AppendRect(lin, new Rect(0, 0, 2, 2)) > 0);
            Assert.True(MapCommonAPI.AppendArc(lin, new Dot(0, 0), 5, 0, 90) > 0);
            Assert.True(MapCommonAPI.AppendRectFill(reg, new Rect(0, 0, 2, 2)) > 0);
            Assert.True(MapCommonAPI.AppendCircleFill(reg, new Dot(0, 0), 3) > 0);
            Assert.True(MapCommonAPI.AppendPnt(pnt, new Dot(1, 2)) > 0);
            // A fill into a line class returns -1 and a point into it returns 0; neither adds a
            // record, so lin keeps the 3 from the circle, rectangle and arc.
            Assert.Equal(-1, MapCommonAPI.AppendRectFill(lin, new Rect(0, 0, 2, 2)));
            Assert.Equal(0, MapCommonAPI.AppendPnt(lin, new Dot(1, 2)));
            Assert.Equal(3, lin.Count);
            Assert.Equal(2, reg.Count);
            Assert.Equal(1, pnt.Count);
        }

        [Fact]
        public void CirclesAreRoundClosedAndArcsFollowTheirAngles()
        {
            string root = Path.Combine(TestKit.Root, TestKit.NewGdb());
            Directory.CreateDirectory(root);
            SFeatureCls lin = new SFeatureCls(), reg = new SFeatureCls();
            Assert.True(lin.Create(Path.Combine(root, "c.wl"), GeomType.Lin) > 0);
            Assert.True(reg.Create(Path.Combine(root, "c.wp"), GeomType.Reg) > 0);
            // Records are looked up by ID in append order: in lin the circle is 1 and the arc 2,
            // and in reg the fill is 1.
            MapCommonAPI.AppendCircle(lin, new Dot(50, 50), 5);
            MapCommonAPI.AppendArc(lin, new Dot(0, 0), 5, 0, 90);
            MapCommonAPI.AppendCircleFill(reg, new Dot(0, 0), 3);

            List<Dot3D> circle = Dots(lin, 1), arc = Dots(lin, 2), ring = Dots(reg, 1);
            Assert.True(circle.Count > 16);
            // Every vertex lies 5 from the centre (50, 50) to six places, and the first and last
            // vertices coincide, so the ring is closed.
            Assert.All(circle, d => Assert.Equal(5, Math.Sqrt((d.X - 50) * (d.X - 50) + (d.Y - 50) * (d.Y - 50)), 6));
            Assert.Equal(circle[0].X, circle[circle.Count - 1].X, 6);
            Assert.Equal(circle[0].Y, circle[circle.Count - 1].Y, 6);
            Assert.True(arc.Count > 4);
            // The 0-to-90 arc stays in the first quadrant, starts with X 5 and ends with Y 5.
            Assert.All(arc, d => Assert.True(d.X > -1e-9 && d.Y > -1e-9));
            Assert.Equal(5, arc[0].X, 6);
            Assert.Equal(5, arc[arc.Count - 1].Y, 6);
            double area = 0;
            // Shoelace sum over consecutive vertices; half of it is the signed area, which must
            // round to pi times 3 squared, about 28, and is positive only for a counter-clockwise
            // ring.
            for (int i = 1; i < ring.Count; i++) area += ring[i - 1].X * ring[i].Y - ring[i].X * ring[i - 1].Y;
            Assert.Equal(Math.PI * 9, area / 2, 0);
        }

        /// <summary>
        /// Returns the first part's vertices of the record with the given ID.
        /// </summary>
        private static List<Dot3D> Dots(SFeatureCls cls, long id)
        {
            return ClassFile.ParseGeom(cls.Rows().First(r => r.Key == id).Value.Geometry)[0];
        }

        [Fact]
        public void PrimitivesDrawAtTheirLogicalPlace()
        {
            using (Bitmap bmp = new Bitmap(100, 100))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
                Display disp = Display.FromImage(bmp, new Rect(0, 0, 100, 100));
                Dots dots = new Dots();
                dots.Append(10, 10); dots.Append(40, 10); dots.Append(40, 40); dots.Append(10, 40); dots.Append(10, 10);
                Assert.True(MapCommonAPI.DispReg(disp, dots, new RegInfo(), 2));
                Assert.True(MapCommonAPI.RectFill(disp, new Rect(60, 60, 90, 90)));
                // Logical Y is up: the region is in the lower left of the image, the rectangle upper right.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(25, 75).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(75, 25).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(75, 75).ToArgb());
            }
        }

        [Fact]
        public void PickersGiveTheUsersChoiceOnOkOnly()
        {
            TestKit.OnUi(() =>
            {
                // The start values differ from the picked ones so a change can be seen: OK returns
                // true and 7, while Cancel returns false and leaves 4.
                int pattern = 3;
                TestKit.WhenShown<SymbolSelectFormEx>(f =>
                {
                    TestKit.Find<System.Windows.Forms.NumericUpDown>(f, "numNo").Value = 7;
                    TestKit.Press(f, "btnOK");
                });
                Assert.True(MapCommonAPI.SelectPattern(ref pattern));
                Assert.Equal(7, pattern);

                int color = 4;
                TestKit.WhenShown<ColorSelectForm>(f =>
                {
                    TestKit.Find<System.Windows.Forms.NumericUpDown>(f, "numColor").Value = 9;
                    TestKit.Press(f, "btnCancel");
                });
                Assert.False(MapCommonAPI.SelectColor(ref color));
                Assert.Equal(4, color);
            });
        }
    }
}
