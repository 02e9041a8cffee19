/*
 * Drives the borehole tools on the map view of the started host. Fresh chooses the borehole layer
 * and restores the full map. Map turns map coordinates into device pixels through the view's
 * transformation, so Click and Drag can send synthetic mouse events at map positions. Handlers for
 * the dialogs a tool opens are registered with TestKit.WhenShown, and shown messages are caught
 * with TestKit.WhenMessage, both before the mouse events that trigger them. Each test then checks
 * the layers appended past a count taken first, the kept section parameters, or values read inside
 * the dialogs.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using G3DMappingStripMenu;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.PluginEngine;
using RalteTec.Profile.CtrlUI;
using RalteTec.UI.Controls;
using RalteTec_G3DMapping_Plugin;
using Xunit;

namespace RalteTec.Tests.Part002
{
    /// <summary>
    /// The borehole tools on the map view, run from the started host on the borehole class "holes"
    /// of the test GDB "t" (ZK1 at 100,100; ZK2 at 200,160; ZK3 at 300,120).
    /// </summary>
    public class BoreholeTests
    {
        /// <summary>
        /// CommandTests and EditTests use this URL through using static, so all three test classes
        /// work on the same borehole class.
        /// </summary>
        internal static readonly string Holes = TestKit.Url("t/sfcls/holes");

        /// <summary>The host with the borehole layer chosen and the whole map shown.</summary>
        internal static HostApplication Fresh()
        {
            HostApplication app = TestKit.App;
            TestKit.Choose(Holes);
            // Restoring before every test makes LpToDp map the same logical point to the same
            // pixel each time.
            app.MapView.Restore();
            return app;
        }

        internal static void Map(string what, MouseButtons button, double x, double y)
        {
            double px = 0, py = 0;
            // LpToDp writes the device position into px and py. The cast below truncates it, so
            // 100.7 becomes pixel 100, and a click lands within one pixel of the map point.
            TestKit.App.MapView.Transformation.LpToDp(x, y, ref px, ref py);
            TestKit.Mouse(TestKit.App.MapView, what, button, (int)px, (int)py);
        }

        internal static void Click(MouseButtons button, double x, double y)
        {
            // A Down followed by an Up at the same point is what the tools take as a click.
            Map("Down", button, x, y);
            Map("Up", button, x, y);
        }

        internal static void Drag(double x0, double y0, double x1, double y1)
        {
            Map("Down", MouseButtons.Left, x0, y0);
            // A single Move straight to the end point, with no positions in between.
            Map("Move", MouseButtons.Left, x1, y1);
            Map("Up", MouseButtons.Left, x1, y1);
        }

        /// <summary>Draws a line from near ZK1 to ZK3 with the section tool and ends it with a right click; the message shown, if any.</summary>
        internal static string DrawSectionLine()
        {
            string message = null;
            // The handler is registered before the clicks. The result stays null when no message
            // is shown.
            TestKit.WhenMessage(m => message = m);
            // Starts just left of ZK1 (100,100) and ends just past ZK3 (300,120). The right click
            // at the last point ends the line.
            Click(MouseButtons.Left, 90, 100);
            Click(MouseButtons.Left, 310, 125);
            Click(MouseButtons.Right, 310, 125);
            // Lets the window messages queued by the right click run before the caught message is
            // returned.
            Application.DoEvents();
            return message;
        }

        internal static string[] LayersAdded(HostApplication app, int before)
        {
            // Relies on new layers being appended at the end. With before = 5 and 7 layers now, it
            // returns the URLs of the last two.
            return app.Map.Layers.Skip(before).Select(l => l.URL).ToArray();
        }

        [Fact]
        public void SectionAlongADrawnLineIsMadeAndItsParametersKept()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = Fresh();
                int before = app.Map.LayerCount;
                TestKit.Cmd<MakeZKPm>().OnClick();
                int listed = 0;
                TestKit.WhenShown<SectPropertyForm>(f =>
                {
                    // With a radius of 30, the buffer around the line from (90,100) to (310,125)
                    // lists two holes. At x = 200 the line is near y = 112.5, so ZK2 at (200,160)
                    // lies about 47 away and falls outside. ZK1 and ZK3 lie within 30.
                    TestKit.Type(f, "edit_Radius", "30");
                    TestKit.Press(f, "btn_Buffer");
                    listed = TestKit.Find<DevExpress.XtraTreeList.TreeList>(f, "treeList_hole").AllNodesCount;
                    TestKit.Find<TextEdit>(f, "edit_Title").Text = "剖面T";
                    TestKit.Press(f, "btn_Ok");
                });
                string message = DrawSectionLine();
                Assert.Equal(2, listed);
                Assert.Contains("生成剖面完成", message);
                // The section is written into a data set named after the typed title.
                Assert.Contains(LayersAdded(app, before), u => u.Contains("/ds/剖面T/"));
                SectChrtFunDeposit.UrbanSectParam kept = new SectChrtFunDeposit.UrbanSectParam();
                // ReadSectXml fills kept through ref, so the title and buffer radius typed into
                // the form must have been stored.
                Assert.True(SectChrtFunDeposit.SectChartFunAPI.ReadSectXml(ref kept));
                Assert.Equal("剖面T", kept.m_szSectName);
                Assert.Equal(30, kept.m_dBufR, 6);
            });
        }

        [Fact]
        public void SectionOfABoreholeFileOutsideAnyGdbIsMade()
        {
            TestKit.OnUi(() =>
            {
                // The holes as a file class, and the parameters of an earlier section in the GDB "t".
                string folder = Path.Combine(TestKit.Root, "files");
                Directory.CreateDirectory(folder);
                File.Copy(Path.Combine(TestKit.Root, "t/sfcls/holes"), Path.Combine(folder, "holes"), true);
                File.Copy(Path.Combine(TestKit.Root, "t/sfcls/holes.Lay"), Path.Combine(folder, "holes.Lay"), true);
                string url = "FILE:///" + Path.Combine(folder, "holes");
                HostApplication app = TestKit.App;
                // The layer is added only if the map lacks it, so the test can run again in the
                // same host.
                if (!app.Map.Layers.Any(l => l.URL == url)) app.AddLayer(url);
                TestKit.Choose(url);
                app.MapView.Restore();
                // Stores earlier section parameters that name the GDB "t". The section from the
                // file class is then expected under t/ds, as checked at the end.
                SectChrtFunDeposit.SectChartFunAPI.WriteSectXml(new SectChrtFunDeposit.UrbanSectParam { m_gdbName = "t", m_dBufR = 30, m_dScaleX = 1000, m_dScaleY = 1000 });
                TestKit.Cmd<MakeZKPm>().OnClick();
                System.Exception error = null;
                TestKit.WhenShown<SectPropertyForm>(f =>
                {
                    TestKit.Find<TextEdit>(f, "edit_Title").Text = "剖面F";
                    // An exception from the OK button is caught and the form closed. A failure
                    // then shows as the Assert.Null below, not as a form left open.
                    try { TestKit.Press(f, "btn_Ok"); }
                    catch (System.Exception e) { error = e; f.Close(); }
                });
                string message = DrawSectionLine();
                Assert.Null(error);
                Assert.Contains("生成剖面完成", message);
                Assert.True(Directory.Exists(Path.Combine(TestKit.Root, "t/ds/剖面F")));
            });
        }

        [Fact]
        public void ColumnChartOfTheChosenHoleIsAdded()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = Fresh();
                int before = app.Map.LayerCount;
                TestKit.Cmd<MakeZKHist>().OnClick();
                string[] offered = null;
                TestKit.WhenShown<BoreHoleFilterForm>(f =>
                {
                    ListBoxControl list = TestKit.Find<ListBoxControl>(f, "listBox_HoleIdList");
                    offered = list.Items.Cast<string>().ToArray();
                    // The rectangle dragged below, from (150,90) to (250,170), holds only ZK2 at
                    // (200,160), so the list must offer exactly that code.
                    list.SelectedItem = "ZK2";
                    TestKit.Press(f, "btn_Ok");
                });
                Drag(150, 90, 250, 170);
                Assert.Equal(new[] { "ZK2" }, offered);
                string[] added = LayersAdded(app, before);
                // The column chart goes into a data set named after the hole. Its .wp class must
                // hold 2 features.
                Assert.Contains(added, u => u.EndsWith("/ZK2柱状图/sfcls/ZK2.wp"));
                SFeatureCls layers = new SFeatureCls();
                Assert.True(layers.Open(added.First(u => u.EndsWith(".wp"))));
                Assert.Equal(2, layers.Count);
            });
        }

        [Fact]
        public void QueryShowsEachHolesDataAndLayers()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                TestKit.Cmd<MakeZKInfo>().OnClick();
                int holes = 0, layers = 0;
                string depth = null;
                TestKit.WhenShown<G3DZKInformation>(f =>
                {
                    ComboBox codes = TestKit.Find<ComboBox>(f, "comboBoxBHole");
                    holes = codes.Items.Count;
                    codes.SelectedItem = "ZK3";
                    depth = TestKit.Find<TextEdit>(f, "textBoxDepth").Text;
                    // The grid's new-row placeholder is not counted as a layer.
                    layers = TestKit.Find<DataGridView>(f, "dataGridView").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                    TestKit.Press(f, "buttonClose");
                });
                // The rectangle from (50,50) to (350,200) covers all three holes, so the combo box
                // must list 3 codes.
                Drag(50, 50, 350, 200);
                Assert.Equal(3, holes);
                Assert.Equal("38", depth);
                Assert.Equal(2, layers);
            });
        }
    }
}
