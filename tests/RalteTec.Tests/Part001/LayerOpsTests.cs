/*
 * Tests showing, restoring and closing volume models through the host. Each test runs on the UI
 * thread through TestKit.OnUi and starts from AttrModelTests.Fresh. It then drives a command, a
 * layer-tree operation or the host's closing, and checks what SceneControl.Models holds
 * afterwards. Shown is the shared probe for those checks. It compares each model's URL with the
 * lower-cased layer URL, so a model is found only when its URL is stored in lower case. It also
 * counts only visible models. Dialogs are answered by typing into them or through handlers set up
 * before the step that opens them.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.G3DAttrModeling.Plugin;
using RalteTec.G3DAttrModeling.Plugin.RendersetDialog;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using Xunit;
using Oper = RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper;

namespace RalteTec.Tests.Part001
{
    /// <summary>Showing, restoring and closing models: the commands in no bar, the layer tree's operations, the bars.</summary>
    public class LayerOpsTests
    {
        /// <summary>
        /// Shares AttrModelTests' layer URL, so both test classes address the same model layer.
        /// </summary>
        private static readonly string Grade = AttrModelTests.Grade;

        private static HostApplication Fresh() { return AttrModelTests.Fresh(); }

        /// <summary>
        /// Gives an empty array when nothing matches, so the callers' Single() fails both on no
        /// shown model and on a duplicate one.
        /// </summary>
        private static GeoVolumeMdl[] Shown(string url)
        {
            return SceneControl.Models.Where(m => m.Visible && m.URL == url.ToLower()).ToArray();
        }

        [Fact]
        public void RestoreUndoesTheCutAndCloseRemovesTheModel()
        {
            TestKit.OnUi(() =>
            {
                Fresh();
                TestKit.Cmd<CmdCentralCfg>().OnClick();
                TestKit.Type(TestKit.Open<DlgCentralCfg>(), "textBoxHeight", "30");
                // The view is taken before the reset, so the asserts below check the same
                // GeoViewAnalysis object the reset changed.
                GeoViewAnalysis view = Shown(Grade).Single().GetViewAnalysis();
                // The height of 30 was typed into the configuration dialog above. The reset must
                // bring back the volume render mode and a slice height of 50, compared to 6
                // decimal places.
                TestKit.Cmd<CmdResetDisplay>().OnClick();
                Assert.Equal(VRenderMode.VRM_VOLUME, view.getRenderMode());
                Assert.Equal(50, view.getSliceHeight(), 6);
                // Closing must leave no visible grade model in the scene and must also turn
                // GeoVolumeModeSingle's show mode off.
                TestKit.Cmd<CmdAttModeClose>().OnClick();
                Assert.Empty(Shown(Grade));
                Assert.False(GeoVolumeModeSingle.ISShowMode());
            });
        }

        [Fact]
        public void ShowingTheActiveLayersModelAndEnablingTheAnalysis()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = Fresh();
                // CmdDemPath is disabled first, so the check after the creation proves that
                // creating a volume enables it again.
                app.PluginContainer.PluginEnable(TestKit.Cmd<CmdDemPath>(), false);
                TestKit.Cmd<CmdCreateVolume>().OnClick();
                GeoVolumeMdl created = MenuBarModelingAndAnalysis.GetVolumeModel();
                Assert.True(created.Visible);
                Assert.Contains(created, SceneControl.Models);
                Assert.True(app.PluginContainer.IsEnabled(TestKit.Cmd<CmdDemPath>()));
                // Showing the active layer's model replaces the created one with a new instance,
                // hence NotSame, and that instance is named after the layer.
                TestKit.Cmd<CmdShowModel>().OnClick();
                GeoVolumeMdl shown = MenuBarModelingAndAnalysis.GetVolumeModel();
                Assert.NotSame(created, shown);
                Assert.True(shown.Visible);
                Assert.Equal("grade", shown.Name);
            });
        }

        [Fact]
        public void LayerTreeOperationsShowHideAndDeleteTheModel()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = Fresh();
                // The model menu is offered on model layers only.
                Assert.Null(TestKit.Node(TestKit.Url("t/sfcls/holes")).ContextMenuStrip);
                // The entry is found by its text. Single fails the test if the menu has no such
                // entry or has it twice.
                TestKit.Node(Grade).ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "visible").PerformClick();
                GeoVolumeMdl first = Shown(Grade).Single();
                // dotUnVisible takes the instance out of the scene rather than only hiding it, so
                // the next visible operation must yield a new instance.
                app.LayerTree.RaiseItemClick(Grade, Oper.dotUnVisible);
                Assert.DoesNotContain(first, SceneControl.Models);
                app.LayerTree.RaiseItemClick(Grade, Oper.visible);
                GeoVolumeMdl second = Shown(Grade).Single();
                // dotVisible on a model already shown must leave that same instance visible.
                app.LayerTree.RaiseItemClick(Grade, Oper.dotVisible);
                Assert.True(second.Visible);
                app.LayerTree.RaiseItemClick(Grade, Oper.unvisible);
                Assert.DoesNotContain(second, SceneControl.Models);
                app.LayerTree.RaiseItemClick(Grade, Oper.visible);
                // The model is shown again first, so the check proves that dotDeleted removes a
                // shown model.
                app.LayerTree.RaiseItemClick(Grade, Oper.dotDeleted);
                Assert.Empty(Shown(Grade));

                app.LayerTree.RaiseItemClick(Grade, Oper.visible);
                // Each handler is registered before the operation that opens its dialog. It
                // records that the dialog appeared and cancels it, so neither analysis runs.
                bool demPath = false, isoVolume = false;
                TestKit.WhenShown<DlgDemPath>(d => { demPath = true; TestKit.Press(d, "buttonCancel"); });
                app.LayerTree.RaiseItemClick(Grade, Oper.modelRestrain);
                TestKit.WhenShown<TraceIsoVolume>(d => { isoVolume = true; TestKit.Press(d, "BUTTON_CANCLE"); });
                app.LayerTree.RaiseItemClick(Grade, Oper.entityTrack);
                Assert.True(demPath && isoVolume);
            });
        }

        [Fact]
        public void AModelWhoseLayerIsNotOpenYetIsShownOnceItIs()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = TestKit.App;
                // Writes a one-cell volume class that no layer of the map holds yet. The header
                // row names nx, ny, nz, the extent and the invalid value, and the data row gives a
                // single value.
                string late = TestKit.WriteClass("t/ras/late", "Vol\t3111", "nx\tny\tnz\txmin\txmax\tymin\tymax\tzmin\tzmax\tinvalid",
                    "1\t1\t1\t0\t1\t0\t1\t0\t1\t-9999", "7");
                // Before the layer is added, the visible operation must show nothing, and it must
                // not fail.
                app.LayerTree.RaiseItemClick(late, Oper.visible);
                Assert.Empty(Shown(late));
                app.AddLayer(late);
                app.LayerTree.RaiseItemClick(late, Oper.visible);
                Assert.Single(Shown(late));
                // Closes the late model so it does not stay in the scene for the other tests.
                app.LayerTree.RaiseItemClick(late, Oper.Close);
            });
        }

        [Fact]
        public void ClosingTheApplicationClosesTheModelAndHidesTheToolbar()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = Fresh();
                app.LayerTree.RaiseItemClick(Grade, Oper.visible);
                // Closing must both close the shown grade model and hide AttModeToolBar, which the
                // container keys by the toolbar's full type name.
                app.RaiseClosing();
                Assert.Empty(Shown(Grade));
                Assert.False(app.PluginContainer.IsVisible(app.PluginContainer.ToolBars[typeof(AttModeToolBar).FullName]));
            });
        }

        [Fact]
        public void EveryKeyOfTheBarsIsALoadedCommand()
        {
            TestKit.OnUi(() =>
            {
                PluginContainer pc = TestKit.App.PluginContainer;
                foreach (IBar bar in new IBar[] { pc.ToolBars[typeof(AttModeToolBar).FullName], pc.MenuBars[typeof(MenuBarModelingAndAnalysis).FullName] })
                {
                    // Null items are dropped before their keys are taken. Each bar must then hold
                    // 14 keys, and each key must be a loaded command.
                    string[] keys = bar.IItems.Where(i => i != null).Select(i => i.Key).ToArray();
                    Assert.Equal(14, keys.Length);
                    // Passing k as the message names the first key that has no loaded command.
                    Assert.All(keys, k => Assert.True(pc.Commands.ContainsKey(k), k));
                }
            });
        }

        [Fact]
        public void SaveDialogProposesTheNextFreeName()
        {
            TestKit.OnUi(() =>
            {
                string gdb = TestKit.NewGdb();
                // CNTModel and CNTModel_1 already exist in the new GDB, so the first free name is
                // CNTModel_2.
                TestKit.WriteClass(gdb + "/ras/CNTModel", "Ras\t0", "nx\tny", "1\t1", "0");
                TestKit.WriteClass(gdb + "/ras/CNTModel_1", "Ras\t0", "nx\tny", "1\t1", "0");
                TestKit.App.CurrentGdbUrl = TestKit.Url(gdb);
                using (DlgSaveModel dlg = new DlgSaveModel())
                    Assert.EndsWith("/ras/CNTModel_2", TestKit.Find<ButtonEdit>(dlg, "TEXTBOX_PATH").Text);
                // Puts the current GDB back to "t", which the other tests write into.
                TestKit.App.CurrentGdbUrl = TestKit.Url("t");
            });
        }
    }
}
