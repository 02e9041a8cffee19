/*
 * Covers the map's right-click menu, modelling boreholes by a rectangle or a polygon, a section
 * that fails, and modelling commands that write classes into GDB "t". Menu is the shared driver.
 * It right-clicks one fixed map point, reads the entry texts, closes the strip and only then
 * performs the chosen entry. The helpers and positions come from BoreholeTests through using
 * static. New layers are read with LayersAdded against a count taken first, and dialog handlers
 * are registered before the command or mouse events that open them.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using G3DMappingStripMenu;
using RalteTec.G3DStratRegModel;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;
using RalteTec_G3DMapping_Plugin;
using RalteTecPluginModelingFun;
using RalteTec.Profile.CtrlUI;
using Xunit;
using static RalteTec.Tests.Part002.BoreholeTests;

namespace RalteTec.Tests.Part002
{
    /// <summary>The map's right-click menu, borehole modelling by area, and the modelling commands of part 002.</summary>
    public class CommandTests
    {
        /// <summary>Right-clicks the map and chooses the entry of the menu shown; null chooses none. The entries shown.</summary>
        private static string[] Menu(string entry)
        {
            Click(MouseButtons.Right, 200, 100);
            ContextMenuStrip menu = TestKit.App.MapView.ContextMenuStrip;
            string[] shown = menu.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
            menu.Close();
            // First throws when the entry is missing, which fails the test.
            if (entry != null) menu.Items.Cast<ToolStripItem>().First(i => i.Text == entry).PerformClick();
            return shown;
        }

        [Fact]
        public void MapMenuFollowsTheLayerZoomsAndStartsTheBoreholeTools()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = Fresh();
                // The menu tool is activated again before each later use of Menu that follows an
                // entry starting another tool.
                TestKit.Cmd<G3DMappingStripMenu.MenuStrip>().OnClick();
                double scale = app.MapView.Transformation.Scale;
                Assert.Contains("钻孔剖面图", Menu("放大窗口(I)"));
                // The zoom-in entry doubles the scale, so 0.5 becomes 1.0. The previous-window
                // entry below brings back the scale held before.
                Assert.Equal(scale * 2, app.MapView.Transformation.Scale, 6);
                Menu("上级窗口(B)");
                Assert.Equal(scale, app.MapView.Transformation.Scale, 6);

                // The tools share one instance: modelling chosen after the column chart models.
                Menu("钻孔柱状图");
                TestKit.Cmd<G3DMappingStripMenu.MenuStrip>().OnClick();
                Menu("钻孔模型生成");
                // The cast fails the test if the active tool is not MakeZk3DMode.
                Assert.Equal(0, ((MakeZk3DMode)app.MapView.ActiveTool).MakeType);

                // Any other layer gets the plain menu, also after the borehole one was shown.
                TestKit.Cmd<G3DMappingStripMenu.MenuStrip>().OnClick();
                // The borehole menu is shown once here, so the check below proves the other
                // layer's menu does not keep its entries.
                Menu(null);
                TestKit.Choose(TestKit.Url("t/sfcls/samples"));
                Assert.DoesNotContain("钻孔剖面图", Menu(null));
            });
        }

        [Fact]
        public void HolesInADraggedRectangleOrAClickedPolygonAreModelled()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = Fresh();
                int before = app.Map.LayerCount;
                string model = TestKit.Url("t/sfcls/bhModel");
                int listed = 0;
                TestKit.WhenShown<G3DBHModeling>(f =>
                {
                    listed = TestKit.Find<DataGridView>(f, "dataGridView").Rows.Count;
                    // Points the save path at bhModel, so the only layer added must be that class.
                    // All three holes in the rectangle dragged below are listed.
                    TestKit.Find<ButtonEdit>(f, "textSavePath").Text = model;
                    TestKit.Press(f, "buttonOK");
                });
                TestKit.Cmd<MakeZKMode0>().OnClick();
                Drag(50, 50, 350, 200);
                Assert.Equal(3, listed);
                SFeatureCls cls = new SFeatureCls();
                Assert.True(cls.Open(model));
                Assert.Equal(6, cls.Count);
                Assert.Equal(new[] { model }, LayersAdded(app, before));

                // Replaces the earlier handler with one that only counts and cancels.
                TestKit.WhenShown<G3DBHModeling>(f => { listed = TestKit.Find<DataGridView>(f, "dataGridView").Rows.Count; TestKit.Press(f, "buttonCancel"); });
                TestKit.Cmd<MakeZKMode2>().OnClick();
                // The triangle (50,50), (250,50), (150,190) holds ZK1: at y = 100 it spans x from
                // about 85.7 to 214.3. ZK2 and ZK3 lie outside, so 1 hole is listed.
                Click(MouseButtons.Left, 50, 50);
                Click(MouseButtons.Left, 250, 50);
                Click(MouseButtons.Left, 150, 190);
                Click(MouseButtons.Right, 150, 190);
                Assert.Equal(1, listed);
            });
        }

        [Fact]
        public void PolygonModellingIsOfferedOnlyOnABoreholeLayer()
        {
            TestKit.OnUi(() =>
            {
                PluginContainer pc = Fresh().PluginContainer;
                // MakeZKMode2's enabled state follows the chosen layer: on for the borehole class,
                // off for samples.
                Assert.True(pc.IsEnabled(TestKit.Cmd<MakeZKMode2>()));
                TestKit.Choose(TestKit.Url("t/sfcls/samples"));
                Assert.False(pc.IsEnabled(TestKit.Cmd<MakeZKMode2>()));
            });
        }

        [Fact]
        public void SectionThatIsNotMadeIsNotReportedDone()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = Fresh();
                int before = app.Map.LayerCount;
                TestKit.Cmd<MakeZKPm>().OnClick();
                // The data set d1 exists, so no section of that name is made.
                bool shown = false;
                TestKit.WhenShown<SectPropertyForm>(f =>
                {
                    shown = true;
                    TestKit.Type(f, "edit_Radius", "30");
                    TestKit.Press(f, "btn_Buffer");
                    TestKit.Find<TextEdit>(f, "edit_Title").Text = "d1";
                    TestKit.Press(f, "btn_Ok");
                });
                string message = DrawSectionLine();
                Assert.True(shown);
                Assert.Contains("抱歉，生成剖面图失败！", message);
                Assert.DoesNotContain(LayersAdded(app, before), u => u.Contains("/ds/d1/"));
                // After the failure the main window must be enabled again.
                Assert.True(TestKit.Window.Enabled);
            });
        }

        [Fact]
        public void AttitudeModelAddsItsThreeClassesAndTheMidlineWithAttitudes()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = TestKit.App;
                // Sets the current GDB to "t", so the three classes are written and added there in
                // exactly the checked order.
                app.CurrentGdbUrl = TestKit.Url("t");
                int before = app.Map.LayerCount;
                TestKit.Cmd<Command_new_CNT_MDL>().OnClick();
                Assert.Equal(new[] { "Geopoly.wp_3D", "GEOLINE_IN_WL_3D", "ATTITUDE.WT" }.Select(n => TestKit.Url("t/sfcls/" + n)), LayersAdded(app, before));
                // The midline inside the polygon takes the attitude of the nearest point; the one outside none.
                SFeatureCls midline = new SFeatureCls();
                Assert.True(midline.Open(TestKit.Url("t/sfcls/GEOLINE_IN_WL_3D")));
                // Feature 1's dip and strike come back as the strings "35" and "95". Feature 2 has
                // an empty dip.
                Assert.Equal(new object[] { "35", "95" }, new[] { midline.GetAtt(1).GetValue("dip"), midline.GetAtt(1).GetValue("strike") });
                Assert.Equal("", midline.GetAtt(2).GetValue("dip"));
            });
        }

        [Fact]
        public void PhotoIsImportedAlongTheSectionLinesAndAdded()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = TestKit.App;
                app.CurrentGdbUrl = TestKit.Url("t");
                int before = app.Map.LayerCount;
                string image = Path.Combine(TestKit.Root, "photo.png");
                // A 2×2 image is enough input for the import. The handler below is registered
                // before the command opens the dialog.
                using (Bitmap b = new Bitmap(2, 2)) b.Save(image);
                TestKit.WhenShown<EarthGPhotoPutIn>(f =>
                {
                    TestKit.Find<TextEdit>(f, "textMdlName").Text = "photo";
                    TestKit.Find<ButtonEdit>(f, "textLine").Text = TestKit.Url("t/sfcls/ctrllines");
                    TestKit.Find<ButtonEdit>(f, "textREG").Text = TestKit.Url("t/sfcls/zone");
                    TestKit.Find<ButtonEdit>(f, "textImage").Text = image;
                    TestKit.Find<TextEdit>(f, "textTexture").Text = "2";
                    TestKit.Press(f, "buttonOK");
                });
                TestKit.Cmd<CommandEGPhotoPutIn>().OnClick();
                string model = TestKit.Url("t/sfcls/photo");
                Assert.Equal(new[] { model }, LayersAdded(app, before));
                SFeatureCls cls = new SFeatureCls();
                Assert.True(cls.Open(model));
                // The import adds only the photo class, holding one feature.
                Assert.Equal(1, cls.Count);
            });
        }

        [Fact]
        public void TextureSourceNamesTheModelAndAColourTableLocksTheHeight()
        {
            TestKit.OnUi(() =>
            {
                TestKit.App.CurrentGdbUrl = TestKit.Url("t");
                string name = null;
                bool heightAfterTable = true;
                DialogResult result = DialogResult.None;
                TestKit.WhenShown<Set_TEXTURE_Data>(d =>
                {
                    // Presets the file the next file dialog returns. Choosing the holes class
                    // fills the name with "holes模型".
                    TestKit.WhenFile(TestKit.Url("t/sfcls/holes"));
                    TestKit.PressButtonOf(d, "TEXT_PATH");
                    name = TestKit.Find<TextEdit>(d, "TEXT_NAME").Text;
                    // Choosing a .ctf colour table next must disable the average height box.
                    TestKit.WhenFile(TestKit.Url("t/sfcls/colors.ctf"));
                    TestKit.PressButtonOf(d, "TEXT_PATH");
                    heightAfterTable = TestKit.Find<TextEdit>(d, "TEXT_AVG_HEIGHT").Enabled;
                    TestKit.Press(d, "BUTTON_OK");
                    // DialogResult is read right after OK is pressed inside the handler.
                    result = d.DialogResult;
                });
                TestKit.Cmd<CommandSetTexture>().OnClick();
                Assert.Equal("holes模型", name);
                Assert.False(heightAfterTable);
                Assert.Equal(DialogResult.OK, result);
            });
        }

        [Fact]
        public void EveryKeyOfTheBoreholeMenuBarIsALoadedCommand()
        {
            TestKit.OnUi(() =>
            {
                PluginContainer pc = TestKit.App.PluginContainer;
                // Null items are dropped. The bar must hold 8 keys, and each key must be a loaded
                // command.
                string[] keys = pc.MenuBars[typeof(MenuBarStratRegModel).FullName].IItems.Where(i => i != null).Select(i => i.Key).ToArray();
                Assert.Equal(8, keys.Length);
                Assert.All(keys, k => Assert.True(pc.Commands.ContainsKey(k), k));
            });
        }
    }
}
