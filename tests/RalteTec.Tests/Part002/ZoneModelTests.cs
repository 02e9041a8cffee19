using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.G3DStratRegModel;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.PluginEngine;
using RalteTecPluginModelingFun.钻孔分区图建模;
using Xunit;
using static RalteTec.Tests.Part002.BoreholeTests;

namespace RalteTec.Tests.Part002
{
    /// <summary>约束分区自动建模: Dlg3DGModelParaSet on the borehole layer, with the standard layer table made first.</summary>
    public class ZoneModelTests
    {
        /// <summary>Opens the dialog with 约束分区自动建模 after making the standard layer table.</summary>
        private static Dlg3DGModelParaSet Open()
        {
            Fresh();
            if (!System.IO.File.Exists(GdbStore.PathOf(TestKit.Url("t/ocls/holes.Std")))) StratModelTests.CreateStd();
            TestKit.Cmd<CmdStratRegAutoModel>().OnClick();
            return TestKit.Open<Dlg3DGModelParaSet>();
        }

        [Fact]
        public void ModelOfTheZoneClassHolesIsBuiltAndAdded()
        {
            TestKit.OnUi(() =>
            {
                HostApplication app = TestKit.App;
                Dlg3DGModelParaSet dlg = Open();
                // On show the B-spline method is the one chosen.
                Assert.Equal(0, TestKit.Find<RadioGroup>(dlg, "radioGroupImpl").SelectedIndex);
                TestKit.WhenFile(TestKit.Url("t/sfcls/zone"));
                TestKit.Find<RadioGroup>(dlg, "radioGroupSelRange").SelectedIndex = 1;
                Assert.Equal(4, TestKit.Find<ListView>(dlg, "listLCHoleInfo").Items.Count);
                // Layer names stay with their codes however the order was worked out.
                Assert.All(dlg.vecLay, l => Assert.Equal(l.szLayCode == "Q" ? "第四系" : "砂岩", l.m_szLayName));

                string[] offOrder = null;
                TestKit.WhenShown<ShowZKLayerInfo>(s => { offOrder = TestKit.Find<ListBox>(s, "listBoxHoles").Items.Cast<string>().ToArray(); TestKit.Press(s, "buttonClose"); });
                TestKit.Press(dlg, "buttonCheckLayOrder");
                Assert.Equal(new[] { "ZK4" }, offOrder);

                // A number typed into a box is kept, and shown when the dialog opens again.
                TestKit.WhenShown<DlgBSplParaSet>(b => { TestKit.Type(b, "spinXCtrlNum", "12"); TestKit.Press(b, "buttonOK"); });
                TestKit.Press(dlg, "btnSetImplPara");
                Assert.Equal(12, dlg.InterpMethod.iXCtrlNum);
                decimal shown = 0;
                TestKit.WhenShown<DlgBSplParaSet>(b => { shown = TestKit.Find<SpinEdit>(b, "spinXCtrlNum").Value; TestKit.Press(b, "buttonOK"); });
                TestKit.Press(dlg, "btnSetImplPara");
                Assert.Equal(12, shown);

                // A hole unchecked in the list takes no part in the model.
                TestKit.Find<ListView>(dlg, "listLCHoleInfo").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "ZK3").Checked = false;
                string model = TestKit.Url("t/sfcls/zoneModel");
                TestKit.Find<ButtonEdit>(dlg, "textSavePath").Text = model;
                TestKit.Press(dlg, "buttonOK");
                SFeatureCls cls = new SFeatureCls();
                Assert.True(cls.Open(model));
                // The layers of level 1 of ZK1, ZK2 and ZK4: ZK4's layer with no code has no level and is left out.
                Assert.Equal(5, cls.Count);
                Assert.Contains(app.Map.Layers, l => l.URL == model);
            });
        }

        [Fact]
        public void DraggedAreaIsTheWholeRectangleAndAClickSelectsNothing()
        {
            TestKit.OnUi(() =>
            {
                Dlg3DGModelParaSet dlg = Open();
                TestKit.Find<RadioGroup>(dlg, "radioGroupSelRange").SelectedIndex = 0;
                Drag(50, 50, 250, 180);
                Assert.True(dlg.Visible);
                Assert.Equal(2, dlg.vecBHData.Count);
                // The boundary ring runs round all four corners.
                Assert.Equal(4, dlg.vecDot.Select(d => d.X + "," + d.Y).Distinct().Count());

                TestKit.WhenShown<RalteTec.UI.Controls.GDBOpenFileDialog>(f => TestKit.Press(f, "btnCancel"));
                TestKit.Find<RadioGroup>(dlg, "radioGroupSelRange").SelectedIndex = 1;
                TestKit.Find<RadioGroup>(dlg, "radioGroupSelRange").SelectedIndex = 0;
                Click(MouseButtons.Left, 200, 160);
                Assert.Empty(dlg.vecBHData);
            });
        }
    }
}
