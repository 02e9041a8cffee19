/*
 * Drives the attribute-model plugin through the started host on the UI thread and checks what it
 * leaves behind: volume or raster files read back through VolumeFile, the scene's models and their
 * view analysis, map layers, and host log lines caught by TestKit.HostLines. Every dialog is
 * answered by a handler registered with TestKit.WhenShown before the command that opens it, so
 * registration must come first. Each test starts from Fresh(), which picks grade and closes any
 * shown model of it. The static fields proposed and saved carry values out of those handlers.
 * Region picks and clicks give world coordinates, which Pixel turns into scene pixels.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using RalteTec.G3DAttrModeling.Plugin;
using RalteTec.G3DAttrModeling.Plugin.ModelingDialog;
using RalteTec.G3DAttrModeling.Plugin.RendersetDialog;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.UI.Controls;
using Xunit;
using Oper = RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper;

namespace RalteTec.Tests.Part001
{
    /// <summary>
    /// The attribute model analysis jobs, run from the started host on the volume model "grade"
    /// (4 x 2 x 2 cells over X 0..400, Y 0..200, Z 0..100, values 1..6, one invalid) and the sample
    /// points of the test GDB "t".
    /// </summary>
    public class AttrModelTests
    {
        /// <summary>
        /// Shown and the logged URLs are matched against Grade.ToLower(), so the scene and the
        /// host's log lines are expected to carry this URL in lower case.
        /// </summary>
        internal static readonly string Grade = TestKit.Url("t/ras/grade");

        /// <summary>The host with grade chosen and no model shown.</summary>
        internal static HostApplication Fresh()
        {
            // The shared host is reused across tests, so each test resets it here rather than
            // starting a new one.
            HostApplication app = TestKit.App;
            TestKit.Choose(Grade);
            // Closing grade's model after choosing it leaves grade selected with nothing of it
            // shown, so a test only sees the model its own command shows.
            app.LayerTree.RaiseItemClick(Grade, Oper.Close);
            return app;
        }

        /// <summary>The shown model of grade.</summary>
        private static GeoVolumeMdl Shown()
        {
            // Single fails the test both when no visible grade model exists and when more than one
            // does, so a command that shows the model twice is caught here too.
            return SceneControl.Models.Single(m => m.Visible && m.URL == Grade.ToLower());
        }

        private static System.Drawing.Point Pixel(double x, double y)
        {
            double px = 0, py = 0;
            // LpToDp turns world coordinates into device pixels of the current scene; the cast to
            // int truncates, which is why region corners are later compared only to the nearest
            // ten.
            SceneControl.Current.Transformation.LpToDp(x, y, ref px, ref py);
            return new System.Drawing.Point((int)px, (int)py);
        }

        private static void Mouse(string what, MouseButtons button, double x, double y)
        {
            System.Drawing.Point p = Pixel(x, y);
            TestKit.Mouse(SceneControl.Current, what, button, p.X, p.Y);
        }

        private static void LeftClick(double x, double y)
        {
            // A click is a down and an up at the same pixel, with no move between them.
            Mouse("Down", MouseButtons.Left, x, y);
            Mouse("Up", MouseButtons.Left, x, y);
        }

        /// <summary>The grid size the parameters dialog proposed last.</summary>
        private static int[] proposed;

        /// <summary>The parameters dialog: a model name and the grid size, then OK.</summary>
        private static void WhenParameters(string name, int row, int col, int slice)
        {
            // The handler fires on the next ParameterSet the host shows, so callers register it
            // before the command that opens the dialog.
            TestKit.WhenShown<ParameterSet>(p =>
            {
                // Read before any spin is changed, so proposed holds the grid the dialog proposed
                // by itself, in row, column, slice order.
                proposed = new[] { "spinEditRow", "spinEditCol", "spinEditSlice" }.Select(n => (int)TestKit.Find<SpinEdit>(p, n).Value).ToArray();
                TestKit.Find<TextEdit>(p, "TEXTBOX_NAME").Text = name;
                TestKit.Find<SpinEdit>(p, "spinEditRow").Value = row;
                TestKit.Find<SpinEdit>(p, "spinEditCol").Value = col;
                TestKit.Find<SpinEdit>(p, "spinEditSlice").Value = slice;
                TestKit.Press(p, "BUTTON_OK");
            });
        }

        private static VolumeFile Model(string name)
        {
            // The model class lives in the test GDB "t" under ras; GdbStore.PathOf gives the file
            // VolumeFile reads.
            return VolumeFile.Load(GdbStore.PathOf(TestKit.Url("t/ras/" + name)));
        }

        [Fact]
        public void ModelingFromSamplePointsWritesTheModelAndAddsIt()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = Fresh();
                TestKit.WhenShown<DlgXQModel>(d =>
                {
                    // Index 0 with the samples point class as source builds from sample points;
                    // the region tests below use the same index for scattered samples.
                    TestKit.Find<RadioGroup>(d, "radioGroupType").SelectedIndex = 0;
                    TestKit.Find<ButtonEdit>(d, "BUTTONEDIT_URL").Text = TestKit.Url("t/sfcls/samples");
                    TestKit.Press(d, "BUTTON_OK");
                });
                // Three cells in X and one in Y and Z, so each cell takes a single value from the
                // samples, checked below.
                WhenParameters("fromSamples", 3, 1, 1);
                // The command is reached through its menu caption, so this also checks that
                // CmdModeling is on that menu.
                TestKit.ClickMenu("属性体分析", TestKit.Cmd<CmdModeling>().Caption);

                VolumeFile v = Model("fromSamples");
                Assert.Equal(new[] { 3, 1, 1 }, new[] { v.Nx, v.Ny, v.Nz });
                // Cells take the nearest sample: left 1.5, middle 3, right 4.5.
                Assert.Equal(new[] { 1.5, 3, 4.5 }, v.Values);
                Assert.Contains(app.Map.Layers, l => l.URL == TestKit.Url("t/ras/fromSamples"));
                // The toolbar is looked up by its type's full name; building a model is expected
                // to make it visible.
                Assert.True(app.PluginContainer.IsVisible(app.PluginContainer.ToolBars[typeof(AttModeToolBar).FullName]));
            });
        }

        [Fact]
        public void ReGriddingARegularModelOnTheProposedGridKeepsItsCells()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                TestKit.WhenShown<DlgXQModel>(d =>
                {
                    // Index 1 takes an existing model as the source, here grade itself.
                    TestKit.Find<RadioGroup>(d, "radioGroupType").SelectedIndex = 1;
                    TestKit.Find<ButtonEdit>(d, "BUTTONEDIT_URL").Text = Grade;
                    TestKit.Press(d, "BUTTON_OK");
                });
                TestKit.WhenShown<ParameterSet>(p =>
                {
                    TestKit.Find<TextEdit>(p, "TEXTBOX_NAME").Text = "regridded";
                    // Interpolation is on with the first type, and no grid size is entered, so the
                    // dialog's proposed grid is kept.
                    TestKit.Find<CheckEdit>(p, "CHECKBOX_INTER").Checked = true;
                    TestKit.Find<ComboBox>(p, "comboBoxIntpType").SelectedIndex = 0;
                    TestKit.Press(p, "BUTTON_OK");
                });
                // OnClick runs the command directly, without going through the menu.
                TestKit.Cmd<CmdModeling>().OnClick();
                VolumeFile v = Model("regridded");
                // The proposed grid is grade's own 4 x 2 x 2, so on the same range each new cell
                // sits on an old cell and takes its value unchanged.
                Assert.Equal(new[] { 4, 2, 2 }, new[] { v.Nx, v.Ny, v.Nz });
                Assert.Equal(Model("grade").Values, v.Values);
            });
        }

        /// <summary>Starts the region pick on a preview (grade's by default), with the query window open.</summary>
        private static void StartRegionPick(int type = 1, string source = null)
        {
            TestKit.Cmd<CmdModelInfoQuery>().OnClick();
            TestKit.WhenShown<DlgXQModel>(d =>
            {
                TestKit.Find<RadioGroup>(d, "radioGroupType").SelectedIndex = type;
                TestKit.Find<ButtonEdit>(d, "BUTTONEDIT_URL").Text = source ?? Grade;
                // Mode index 1 asks for a region to be picked on the preview before modelling,
                // instead of modelling at once.
                TestKit.Find<RadioGroup>(d, "radioGroupMode").SelectedIndex = 1;
                TestKit.Press(d, "BUTTON_OK");
            });
            // The modelling command opens the preview and takes the mouse; the drag below gives
            // the region's two corners.
            TestKit.Cmd<CmdModeling>().OnClick();
            // The move at the press point sets the first corner before the pointer travels; the
            // drag then ends at (280, 180), a 160 x 160 region.
            Mouse("Down", MouseButtons.Left, 120, 20);
            Mouse("Move", MouseButtons.Left, 120, 20);
            Mouse("Move", MouseButtons.Left, 280, 180);
            Mouse("Up", MouseButtons.Left, 280, 180);
        }

        /// <summary>Right-clicks the scene and chooses the item of CmdModeling's menu.</summary>
        private static void ContextMenu(string item)
        {
            // The right press at the scene's centre is what opens CmdModeling's context menu.
            Mouse("Down", MouseButtons.Right, 200, 100);
            // The menu is a private field of the command, so it is read by reflection.
            ContextMenuStrip menu = (ContextMenuStrip)typeof(CmdModeling).GetField("menu", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(TestKit.Cmd<CmdModeling>());
            // ToolStrip.OnItemClicked raises ItemClicked as a real click would; Single fails if
            // the text matches no item or several.
            typeof(ToolStrip).GetMethod("OnItemClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items.Cast<ToolStripItem>().Single(i => i.Text == item)) });
            // Closing the menu keeps it from staying open into the next step or test.
            menu.Close();
        }

        [Fact]
        public void ModelingOnADraggedRegionOfThePreview()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                StartRegionPick();
                // The preview is taken to be the model added last to the scene by the region pick.
                GeoVolumeMdl preview = SceneControl.Models.Last();
                // The query window gives the mouse to the region pick.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is QueryInfo && f.Visible);
                // The one simple model is the box of the dragged region drawn on the preview.
                Assert.Single(preview.GetViewAnalysis().SimpleModels);
                WhenParameters("fromRegion", 2, 2, 2);
                // The parameters handler above must already be registered, because this item opens
                // ParameterSet.
                ContextMenu("开始建模");

                VolumeFile v = Model("fromRegion");
                // The dragged corners, to a pixel.
                Assert.Equal(new[] { 120.0, 280, 20, 180 }, new[] { v.XMin, v.XMax, v.YMin, v.YMax }.Select(d => System.Math.Round(d / 10) * 10));
                Assert.Equal(2, v.Nx);
                // The proposed grid is the model's 4 x 2 x 2 scaled to the 160 x 160 region.
                Assert.Equal(new[] { 1, 1, 2 }, proposed);
                // mousepick back to null means the region pick has handed the mouse back.
                Assert.Null(MenuBarModelingAndAnalysis.mousepick);
                Assert.DoesNotContain(preview, SceneControl.Models);
            });
        }

        [Fact]
        public void ModelingOnADraggedRegionOfScatteredSamples()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                // Index 0 with the samples class makes the preview from scattered points rather
                // than from a model.
                StartRegionPick(0, TestKit.Url("t/sfcls/samples"));
                WhenParameters("fromSampleRegion", 2, 2, 2);
                ContextMenu("开始建模");
                VolumeFile v = Model("fromSampleRegion");
                Assert.Equal(new[] { 120.0, 280, 20, 180 }, new[] { v.XMin, v.XMax, v.YMin, v.YMax }.Select(d => System.Math.Round(d / 10) * 10));

                // With no region left, the model takes the samples' whole range.
                StartRegionPick(0, TestKit.Url("t/sfcls/samples"));
                // The new-region item drops the region dragged just before, leaving no region at
                // all.
                ContextMenu("重新选区");
                WhenParameters("fromAllSamples", 2, 2, 2);
                ContextMenu("开始建模");
                VolumeFile all = Model("fromAllSamples");
                // Compared exactly, with no rounding, because these bounds come from the sample
                // data, not from pixels.
                Assert.Equal(new[] { 50.0, 350, 50, 150 }, new[] { all.XMin, all.XMax, all.YMin, all.YMax });
            });
        }

        [Fact]
        public void ANewRegionForgetsBothCornersAndCancelEndsThePick()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                StartRegionPick();
                GeoVolumeMdl preview = SceneControl.Models.Last();
                // The new-region item removes the region box from the preview.
                ContextMenu("重新选区");
                Assert.Empty(preview.GetViewAnalysis().SimpleModels);
                // A new drag that reached only its first corner selects nothing yet.
                Mouse("Down", MouseButtons.Left, 300, 150);
                Mouse("Move", MouseButtons.Left, 300, 150);
                Mouse("Up", MouseButtons.Left, 300, 150);
                // The pick object is a private field of the command, so it is read by reflection.
                ShowMdlAndGetReg pick = (ShowMdlAndGetReg)typeof(CmdModeling).GetField("pickshow", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(TestKit.Cmd<CmdModeling>());
                Assert.Null(pick.GetSelectedRect());
                // Cancelling logs that the host's input tool is enabled again.
                Assert.Contains("EnableInputTool True", TestKit.HostLines(() => ContextMenu("取消建模")));
                Assert.Null(MenuBarModelingAndAnalysis.mousepick);
                Assert.DoesNotContain(preview, SceneControl.Models);
            });
        }

        [Fact]
        public void InfoQueryShowsThePickedModelsSixteenRows()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                // This time the command is reached through the toolbar's menu caption.
                TestKit.ClickMenu("属性体分析工具条", TestKit.Cmd<CmdModelInfoQuery>().Caption);
                QueryInfo info = TestKit.Open<QueryInfo>();
                // (50, 50) lies inside grade in X and Y, so the click picks grade.
                LeftClick(50, 50);
                DataGridView grid = TestKit.Find<DataGridView>(info, "DataGridView");
                Assert.Equal(16, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // Column 1 holds the values; column 0 holds the row titles.
                string[] values = Enumerable.Range(0, 16).Select(i => System.Convert.ToString(grid.Rows[i].Cells[1].Value)).ToArray();
                // Row 0 is the name and rows 2 to 7 the X, Y and Z ranges; row 1, the creation
                // time, varies and is left out.
                Assert.Equal(new[] { "grade", "0", "400", "0", "200", "0", "100" }, values.Where((v, i) => i == 0 || (i >= 2 && i <= 7)));
                // Rows 9 to 14 hold the grid size, the smallest and largest valid values, and the
                // invalid value; the one invalid cell is not counted as the minimum.
                Assert.Equal(new[] { "4", "2", "2", "1", "6", "-9999" }, values.Skip(9).Take(6));
                // The values column is as wide as its longest value (the creation time).
                Assert.True(grid.Columns[1].Width >= TextRenderer.MeasureText(values[1], grid.Font).Width);
            });
        }

        [Fact]
        public void PointQueryReportsTheValueUnderTheClick()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                // Each cell spans 100 in X (400 / 4), 100 in Y (200 / 2) and 50 in Z (100 / 2).
                TestKit.Cmd<CmdSinglePointQuery>().OnClick();
                // The top of the model: the upper slice, cell (3, 0) holds 6.
                Assert.EndsWith("= 6", TestKit.HostLines(() => LeftClick(350, 50)).Single(l => l.StartsWith("PointQuery")));
                // (150, 150) falls in cell (1, 1); in the upper slice, whose second row reads 4 5
                // 6 invalid, that cell holds 5.
                Assert.EndsWith("= 5", TestKit.HostLines(() => LeftClick(150, 150)).Single(l => l.StartsWith("PointQuery")));
            });
        }

        [Fact]
        public void AttributeFilterShowsTheChosenRangeUntilClosed()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                TestKit.Cmd<CmdFilterAttr>().OnClick();
                DlgAttributeAnalysis dlg = TestKit.Open<DlgAttributeAnalysis>();
                GeoViewAnalysis view = Shown().GetViewAnalysis();
                // The bar runs 0..100 over the values 1..6, which span 5: 20 gives 1 + 0.2 * 5 = 2
                // and 80 gives 1 + 0.8 * 5 = 5.
                Assert.Contains("ValueFilter " + Grade.ToLower() + " 2 5",
                    TestKit.HostLines(() => TestKit.Find<RangeTrackBarControl>(dlg, "rangeTrackBarControl").Value = new TrackBarRange(20, 80)));
                TestKit.Find<CheckEdit>(dlg, "checkBoxManual").Checked = true;
                // Setting the alpha bar only takes effect once the manual check box is on.
                TestKit.Find<TrackBarControl>(dlg, "trackBarManualAlpha").Value = 50;
                Assert.True(view.isEnabaleManualAlpha());
                // 50 on a 0..100 bar is half of 255, 127.5, which comes out as 127.
                Assert.Equal(127, view.getManualAlpha());
                // OK logs a display reset of grade, so the filtered range lasts only while the
                // dialog is open.
                Assert.Contains("ResetDisplay " + Grade.ToLower(), TestKit.HostLines(() => TestKit.Press(dlg, "buttonOK")));
            });
        }

        [Fact]
        public void AttributeFilterKeepsTheAlphaBlendingOfTheView()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                TestKit.Cmd<CmdFilterAttr>().OnClick();
                DlgAttributeAnalysis dlg = TestKit.Open<DlgAttributeAnalysis>();
                // Alpha blending is switched on and the dialog closed with OK.
                TestKit.Find<CheckEdit>(dlg, "checkBoxAlpha").Checked = true;
                TestKit.Press(dlg, "buttonOK");
                GeoViewAnalysis view = Shown().GetViewAnalysis();
                Assert.True(view.isEnableAlphaBlending());
                // Opening the dialog again must show blending still checked and must leave it on
                // in the view.
                TestKit.Cmd<CmdFilterAttr>().OnClick();
                Assert.True(TestKit.Find<CheckEdit>(TestKit.Open<DlgAttributeAnalysis>(), "checkBoxAlpha").Checked);
                Assert.True(view.isEnableAlphaBlending());
            });
        }

        /// <summary>The URL of the last save.</summary>
        private static string saved;

        /// <summary>Presses the save button and takes DlgSaveModel's default raster path with attribute values (or colour numbers); the saved raster.</summary>
        private static VolumeFile Save(Form dlg, string button, int values = 1)
        {
            // The handler runs when the dialog's save button opens DlgSaveModel, so it is
            // registered before that button is pressed.
            TestKit.WhenShown<DlgSaveModel>(s =>
            {
                TestKit.Find<RadioGroup>(s, "radioGroupAtt").SelectedIndex = values;
                // The path is read before OK, so saved keeps the dialog's default path, which the
                // file is then loaded from.
                saved = TestKit.Find<ButtonEdit>(s, "TEXTBOX_PATH").Text;
                TestKit.Press(s, "BUTTON_OK");
            });
            // Only after this press does the handler run and set saved.
            TestKit.Press(dlg, button);
            return VolumeFile.Load(GdbStore.PathOf(saved));
        }

        [Fact]
        public void AxisCutShowsARangeOrASliceAndSavesTheSlice()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                TestKit.Cmd<CmdCut>().OnClick();
                TestKit.Press(TestKit.Open<DlgCut>(), "buttonAxisCut");
                DlgAxisCut axis = TestKit.Open<DlgAxisCut>();
                GeoViewAnalysis view = Shown().GetViewAnalysis();
                // Keeping 0..50 percent along X shows half of the 400 wide model.
                TestKit.Find<RangeTrackBarControl>(axis, "rangeTrackBarLon").Value = new TrackBarRange(0, 50);
                // The display range ends at 200, 50 percent of 400.
                Assert.Equal(200, view.getDisplayRange().MaxX, 6);
                TestKit.Press(axis, "buttonReset");
                Assert.Equal(400, view.getDisplayRange().MaxX, 6);

                // EditValue false switches the dialog from a range to a single slice.
                TestKit.Find<RadioGroup>(axis, "radioGroupMode").EditValue = false;
                TestKit.Find<TrackBarControl>(axis, "trackBarHei").Value = 25;
                Assert.Equal(VRenderMode.VRM_PLANE, view.getRenderMode());
                Assert.Equal(25, view.getSliceHeight(), 6);
                // The slice is saved with attribute values, the Save helper's default.
                VolumeFile slice = Save(axis, "buttonSaveModel");
                Assert.Equal("Ras", slice.Kind);
                // The saved raster has one slice, and ValueAt ignores z when Nz is 1; (50, 50)
                // lies in grade's lower cell (0, 0), which holds 1.
                Assert.Equal(1, slice.ValueAt(50, 50, 25));
            });
        }

        [Fact]
        public void AxisCutLowerHandlesAtTheEndSelectTheTopEdges()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                TestKit.Cmd<CmdCut>().OnClick();
                TestKit.Press(TestKit.Open<DlgCut>(), "buttonAxisCut");
                DlgAxisCut axis = TestKit.Open<DlgAxisCut>();
                // Both handles at 100 move each lower handle to its axis's far end.
                foreach (string bar in new[] { "rangeTrackBarLon", "rangeTrackBarLat", "rangeTrackBarHei" })
                    TestKit.Find<RangeTrackBarControl>(axis, bar).Value = new TrackBarRange(100, 100);
                GeoRangeInfo shown = Shown().GetViewAnalysis().getDisplayRange();
                // Each lower edge then equals the model's top edge: X 400, Y 200, Z 100.
                Assert.Equal(new[] { 400.0, 200, 100 }, new[] { shown.MinX, shown.MinY, shown.MinZ });
            });
        }

        [Fact]
        public void PlaneCutKeepsTheChosenSideAndSavesTheSection()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                TestKit.Cmd<CmdCut>().OnClick();
                TestKit.Press(TestKit.Open<DlgCut>(), "buttonXYCut");
                DlgXYCut xy = TestKit.Open<DlgXYCut>();
                GeoViewAnalysis view = Shown().GetViewAnalysis();
                // EditValue true shows the chosen side of the cut; the false set later switches to
                // the section itself before saving.
                TestKit.Find<RadioGroup>(xy, "radioGroupDisMode").EditValue = true;
                TestKit.Find<RadioGroup>(xy, "radioGroupModelSide").SelectedIndex = 1;
                TestKit.Find<TrackBarControl>(xy, "trackBarX").Value = 50;
                System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.Dots> cuts = null;
                int side = -1;
                // GetCutParam fills both arguments by ref; side stays -1 if no side was given to
                // the view.
                view.GetCutParam(ref cuts, ref side);
                Assert.Single(cuts);
                Assert.NotEqual(-1, side);
                // The cut line lies inside the model's box.
                for (int i = 0; i < cuts[0].Count; i++)
                    Assert.InRange(cuts[0].GetItem(i).X, -1e-6, 400 + 1e-6);
                // The section is saved only after switching from the kept side to the section
                // display.
                TestKit.Find<RadioGroup>(xy, "radioGroupDisMode").EditValue = false;
                VolumeFile section = Save(xy, "buttonSaveModel");
                Assert.Equal("Ras", section.Kind);
                // The line runs from (370.7, 270.7) down to the lower left: 30 along it lies within
                // a cell of the model's top edge, outside the model; 200 along it lies inside.
                Assert.Equal(section.Invalid, section.ValueAt(30, 25, 0));
                Assert.NotEqual(section.Invalid, section.ValueAt(200, 25, 0));
            });
        }

        [Fact]
        public void DynamicCutFollowsTheMouse()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                TestKit.Cmd<CmdDynamicCut>().OnClick();
                GeoViewAnalysis view = Shown().GetViewAnalysis();
                // Pressing the mouse logs that the host's input tool is turned off while dragging.
                Assert.Contains("EnableInputTool False", TestKit.HostLines(() => Mouse("Down", MouseButtons.Left, 200, 100)));
                // Precision 0 compares the display's X edge with the press point to the nearest
                // whole unit.
                Assert.Equal(200, view.getDisplayRange().MaxX, 0);
                Mouse("Move", MouseButtons.Left, 300, 100);
                Assert.Equal(300, view.getDisplayRange().MaxX, 0);
                Assert.Contains("EnableInputTool True", TestKit.HostLines(() => Mouse("Up", MouseButtons.Left, 300, 100)));
                // The command's own move handler cuts the model as well.
                System.Drawing.Point p = Pixel(250, 100);
                // Called directly with the pixel of (250, 100); the cut then follows the mouse
                // even after the button is released.
                Assert.Equal(1, TestKit.Cmd<CmdDynamicCut>().DynamicAnalyze_MouseMove(1, p.X, p.Y));
                // Looser bounds than above, to allow for pixel truncation in Pixel.
                Assert.InRange(view.getDisplayRange().MaxX, 245, 255);
            });
        }

        [Fact]
        public void ConstraintClassesAreSetOnTheViewAndTheAxisCutHonoursThem()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                // The boundary class has one field, "name", and no rows.
                string shell = TestKit.WriteClass("t/sfcls/shell", "Entity\t0", "name");
                string message = null;
                TestKit.WhenShown<DlgDemPath>(d =>
                {
                    // WhenFile answers the file chooser opened next, so each is queued before the
                    // check box that opens it.
                    TestKit.WhenFile(TestKit.Url("t/sfcls/dem"));
                    TestKit.Find<CheckEdit>(d, "checkBoxDem").Checked = true;
                    TestKit.WhenMessage(m => message = m);
                    // The message handler is set before the boundary is chosen, so a prompt about
                    // its type would be recorded.
                    TestKit.WhenFile(shell);
                    TestKit.Find<CheckEdit>(d, "checkBoxBound").Checked = true;
                    // message is read when OK or Cancel is chosen: any prompt cancels the dialog,
                    // and the null assertion below then fails.
                    TestKit.Press(d, message == null ? "buttonOK" : "buttonCancel");
                });
                TestKit.Cmd<CmdDemPath>().OnClick();
                GeoViewAnalysis view = Shown().GetViewAnalysis();
                // The boundary is a volume class, as its prompt asks.
                Assert.Null(message);
                string dem = null, bound = null;
                view.GetDemUrl(ref dem);
                view.GetBoundUrl(ref bound);
                Assert.Equal(TestKit.Url("t/sfcls/dem"), dem);
                Assert.Equal(shell, bound);

                TestKit.Cmd<CmdCut>().OnClick();
                TestKit.Press(TestKit.Open<DlgCut>(), "buttonAxisCut");
                TestKit.Find<RangeTrackBarControl>(TestKit.Open<DlgAxisCut>(), "rangeTrackBarLon").Value = new TrackBarRange(0, 50);
                // Unlike the unconstrained axis cut above, where 0..50 gave 200, the display keeps
                // the model's full X range.
                Assert.Equal(400, view.getDisplayRange().MaxX, 6);
            });
        }

        [Fact]
        public void GridSettingsAreUsedByTheNextToggle()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                TestKit.Cmd<CmdSetGridParam>().OnClick();
                DlgGridParamSet dlg = TestKit.Open<DlgGridParamSet>();
                TestKit.Find<ComboBox>(dlg, "comboBoxFont").Text = "黑体";
                TestKit.Find<SpinEdit>(dlg, "spinEditColor").Value = 3;
                TestKit.Find<SpinEdit>(dlg, "spinEditSize").Value = 8;
                TestKit.Press(dlg, "buttonOK");
                GeoViewAnalysis view = Shown().GetViewAnalysis();
                // The font, colour and size set in the dialog appear only in the log of the next
                // grid toggle, not when OK is pressed.
                Assert.Contains("Axis True 黑体 3 8", TestKit.HostLines(() => TestKit.Cmd<CmdDisplayGrid>().OnClick()));
                Assert.True(view.isShowAxis());
                // A second toggle turns the axis display off again.
                TestKit.Cmd<CmdDisplayGrid>().OnClick();
                Assert.False(view.isShowAxis());
            });
        }

        private static SFeatureCls OpenLayer(HostApplication app, string name)
        {
            SFeatureCls cls = new SFeatureCls();
            // The layer added last whose URL has "/name" is opened; the test fails if none exists
            // or Open fails.
            Assert.True(cls.Open(app.Map.Layers.Last(l => l.URL.Contains("/" + name)).URL));
            return cls;
        }

        [Fact]
        public void IsoLinesOfTheCheckedSlicesAreWrittenAndAdded()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = Fresh();
                TestKit.WhenShown<TraceIsoLine>(d =>
                {
                    // Only row 1, the second slice, is checked, so only its iso lines are traced.
                    TestKit.Find<DataGridView>(d, "DataGridView").Rows[1].Cells[0].Value = true;
                    TestKit.Press(d, "BUTTON_TRACE_ISO_LINE");
                });
                TestKit.Cmd<CmdTraceIsoLine>().OnClick();
                SFeatureCls cls = OpenLayer(app, "grade_IsoLine_1");
                Assert.Equal(RalteTec.GeoObjects.GeomType.Lin, cls.GeomType);
                Assert.True(cls.Count > 0);
                // Row 0 was left unchecked, so no layer exists for it.
                Assert.DoesNotContain(app.Map.Layers, l => l.URL.Contains("grade_IsoLine_0"));
            });
        }

        [Fact]
        public void IsoSurfaceAndIsoVolumeAreTracedAtTheChosenValues()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = Fresh();
                TestKit.WhenShown<TraceIsoSurface>(d =>
                {
                    // 4 lies between grade's values 1..6, so the surface crosses the model.
                    TestKit.Type(d, "TEXTBOX_ATT", "4");
                    TestKit.Press(d, "BUTTON_TRANCE");
                });
                TestKit.Cmd<CmdTraceIsoSurface>().OnClick();
                SFeatureCls surface = OpenLayer(app, "grade_IsoSurface");
                // Cells are 50 tall, so their centres lie at 25 and 75.
                Assert.Equal(7, surface.Count);
                // Each point lies at the height of the cell centre where the value reaches 4.
                Assert.Equal(new double[] { 75, 75, 25, 75, 75, 25, 25 },
                    surface.Rows().Select(r => ClassFile.ParseGeom(r.Value.Geometry)[0][0].Z));

                TestKit.WhenShown<TraceIsoVolume>(d =>
                {
                    TestKit.Type(d, "TEXTBOX_MINATT", "2");
                    TestKit.Type(d, "TEXTBOX_MAXATT", "5");
                    // The values 2..5 as one band.
                    TestKit.Type(d, "TEXTBOX_NUM", "1");
                    TestKit.Press(d, "BUTTON_TRANCE");
                });
                TestKit.Cmd<CmdTraceIsoVolume>().OnClick();
                VolumeFile v = VolumeFile.Load(GdbStore.PathOf(app.Map.Layers.Last(l => l.URL.Contains("grade_IsoVolume")).URL));
                // The iso volume's grid is finer in X than grade's 4 cells.
                Assert.Equal(8, v.Nx);
                // This point lies in grade's cell holding 1, below 2, so it is left invalid.
                Assert.Equal(v.Invalid, v.ValueAt(10, 10, 10));
                Assert.Equal(2, v.ValueAt(150, 10, 10));
                // This point lies in the upper cell holding 6, above 5, so it is left invalid too.
                Assert.Equal(v.Invalid, v.ValueAt(350, 10, 90));
            });
        }

        [Fact]
        public void LevelSectionIsShownAtTheElevationAndSaved()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                TestKit.Cmd<CmdCentralCfg>().OnClick();
                DlgCentralCfg dlg = TestKit.Open<DlgCentralCfg>();
                GeoViewAnalysis view = Shown().GetViewAnalysis();
                // 75 is the centre height of grade's upper slice.
                TestKit.Type(dlg, "textBoxHeight", "75");
                Assert.Equal(VRenderMode.VRM_PLANE, view.getRenderMode());
                Assert.Equal(75, view.getSliceHeight(), 6);
                VolumeFile slice = Save(dlg, "buttonSaveModel");
                // The upper slice: 3 4 5 6 / 4 5 6 invalid.
                Assert.Equal(new[] { 3.0, 5, -9999 }, new[] { slice.ValueAt(50, 50, 75), slice.ValueAt(150, 150, 75), slice.ValueAt(350, 150, 75) });
                // Colour numbers 1..15 over the values 1..6: 3 gets 7, 6 gets 15; an invalid cell stays invalid.
                string first = saved;
                // 0 saves colour numbers instead of attribute values.
                VolumeFile colours = Save(dlg, "buttonSaveModel", 0);
                Assert.Equal(new[] { 7.0, 15, -9999 }, new[] { colours.ValueAt(50, 50, 75), colours.ValueAt(350, 50, 75), colours.ValueAt(350, 150, 75) });
                // The second default save goes into a class of its own.
                Assert.NotEqual(first, saved);
                // The first saved raster still holds the attribute values, so the second save did
                // not overwrite it.
                Assert.Equal(slice.Values, VolumeFile.Load(GdbStore.PathOf(first)).Values);
            });
        }
    }
}
