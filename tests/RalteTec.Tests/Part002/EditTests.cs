/*
 * Tests the borehole editor G3DBHEdit. OpenEditor reaches it by choosing the borehole layer,
 * starting MakeZKEdit and dragging a rectangle, and the holes inside the rectangle fill the
 * editor. Results are read back from the class files through Hole and Layers. Each of them opens
 * BHole or BHoleLay, reads one code and closes again, so the checks see what was written, not what
 * the editor shows. xUnit builds one instance per test and disposes it afterwards, which triggers
 * the rewrite in Dispose.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using G3DMappingStripMenu;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.MapEditor.Plugin.Edit.GraphEdit;
using RalteTec.PluginEngine;
using RalteTec_G3DMapping_Plugin;
using Xunit;
using static RalteTec.Tests.Part002.BoreholeTests;

namespace RalteTec.Tests.Part002
{
    /// <summary>Editing boreholes with G3DBHEdit, opened by dragging a rectangle with 钻孔编辑.</summary>
    public class EditTests : System.IDisposable
    {
        /// <summary>The edits change the borehole class the other tests read: it is written anew after each.</summary>
        public void Dispose() { TestKit.WriteHoles(); }

        private static G3DBHEdit OpenEditor(double x0, double y0, double x1, double y1)
        {
            Fresh();
            TestKit.Cmd<MakeZKEdit>().OnClick();
            Drag(x0, y0, x1, y1);
            return TestKit.Open<G3DBHEdit>();
        }

        private static BHData Hole(string code)
        {
            BHole holes = new BHole();
            holes.Open(Holes);
            BHData data = null;
            // GetDataByCode returns a count. Zero gives null, which is how a deleted hole is
            // recognised.
            int found = holes.GetDataByCode(code, ref data);
            holes.Close();
            return found > 0 ? data : null;
        }

        private static BHLayData[] Layers(string code)
        {
            BHoleLay lays = new BHoleLay();
            lays.Open(Holes + ".Lay");
            BHLayData[] data = null;
            lays.GetDataFast(code, ref data, null);
            lays.Close();
            return data;
        }

        private static void Choose(G3DBHEdit edit, string code)
        {
            ComboBoxEdit combo = TestKit.Find<ComboBoxEdit>(edit, "comboBoxBHole");
            // IndexOf gives -1 for a code not listed, which leaves the combo box with no
            // selection.
            combo.SelectedIndex = combo.Properties.Items.IndexOf(code);
        }

        [Fact]
        public void AHolesDataAndLayersAreChangedAndWritten()
        {
            TestKit.OnUi(() =>
            {
                // The rectangle from (150,150) to (250,170) holds only ZK2 at (200,160).
                G3DBHEdit edit = OpenEditor(150, 150, 250, 170);
                Choose(edit, "ZK2");
                // The chosen hole flashes on the borehole class's layer.
                Assert.Equal(Holes, TestKit.App.MapView.FlashLayer.URL);
                // ZK2 is feature 2 of the borehole class, and its two layers fill the grid.
                Assert.Equal(2, TestKit.App.MapView.FlashID);
                DataGridView grid = TestKit.Find<DataGridView>(edit, "dataGridView");
                Assert.Equal(2, grid.Rows.Count);
                TestKit.Find<TextEdit>(edit, "textBoxDepth").Text = "46.0";
                // The added row is the third, index 2. Cells 1, 4 and 5 set its strata code and
                // its depth range of 45 to 46.
                TestKit.Press(edit, "buttonAddLayer");
                grid.Rows[2].Cells[1].Value = "E";
                grid.Rows[2].Cells[4].Value = "45.0";
                grid.Rows[2].Cells[5].Value = "46.0";
                TestKit.Press(edit, "simpleButtonUpdate");
                Assert.Equal(46, Hole("ZK2").dDepth, 6);
                // A hole never saved keeps its reliability of 1.
                Assert.Equal(1, Hole("ZK1").fAvail);
                // The layers are written in grid order: the two existing ones, then E.
                Assert.Equal(new[] { "Q", "N", "E" }, Layers("ZK2").Select(l => l.strStratCode));

                // An empty box stops the save with a message, and nothing is written.
                TestKit.Find<TextEdit>(edit, "textBoxDepth").Text = "";
                string message = null;
                TestKit.WhenMessage(m => message = m);
                TestKit.Press(edit, "simpleButtonUpdate");
                Assert.Contains("请输入钻孔埋深", message);
                Assert.Equal(46, Hole("ZK2").dDepth, 6);
                TestKit.Find<TextEdit>(edit, "textBoxDepth").Text = "46.0";

                // Clearing the layers and confirming must leave ZK2 with no layers in the .Lay
                // class.
                TestKit.Press(edit, "buttonClearLayer");
                TestKit.Press(edit, "buttonOK");
                Assert.Empty(Layers("ZK2"));
            });
        }

        [Fact]
        public void ANewHoleTakesTheClickedPointAndIsAddedOnce()
        {
            TestKit.OnUi(() =>
            {
                G3DBHEdit edit = OpenEditor(50, 50, 150, 150);
                TestKit.Find<CheckEdit>(edit, "checkBoxAddNewZK").Checked = true;
                Click(MouseButtons.Left, 260, 60);
                // The X box gets the clicked point after the pixel round trip, so a range around
                // 260 is checked, not an exact value.
                Assert.InRange(double.Parse(TestKit.Find<TextEdit>(edit, "textBoxX").Text), 255, 265);
                TestKit.Find<TextEdit>(edit, "textBoxAddNewZkCode").Text = "ZK9";
                TestKit.Find<TextEdit>(edit, "textBoxDepth").Text = "30.0";
                TestKit.Find<TextEdit>(edit, "textBoxZ").Text = "51.0";
                TestKit.Find<TextEdit>(edit, "textBoxZKType").Text = "1";
                TestKit.Find<TextEdit>(edit, "textBoxfAvail").Text = "0";
                string message = null;
                TestKit.WhenMessage(m => message = m);
                TestKit.Press(edit, "simpleButtonUpdate");
                TestKit.Press(edit, "buttonOK");
                Application.DoEvents();
                // No message means the update and OK went through without a complaint.
                Assert.Null(message);
                Assert.Equal(30, Hole("ZK9").dDepth, 6);
                Assert.Equal(0, Hole("ZK9").fAvail);
                BHole holes = new BHole();
                holes.Open(Holes);
                BHData[] all = null;
                // Only the new hole lies in the 20-unit square around (260,60), so it was added
                // once.
                Assert.Equal(1, holes.GetDataByRect(new RalteTec.GeoObjects.Geometry.Rect(250, 50, 270, 70), ref all, 0));
                holes.Close();

                edit = OpenEditor(250, 50, 270, 70);
                Choose(edit, "ZK9");
                // Deleting the hole must remove both its record and its layers.
                TestKit.Press(edit, "buttonDelHole");
                Assert.Null(Hole("ZK9"));
                Assert.Empty(Layers("ZK9"));
            });
        }

        [Fact]
        public void AnEmptyRectangleShowsNoHoleKeepsThePointStyleAndAvailabilityTogglesOncePerDoubleClick()
        {
            TestKit.OnUi(() =>
            {
                G3DBHEdit edit = OpenEditor(50, 50, 150, 150);
                TextEdit avail = TestKit.Find<TextEdit>(edit, "textBoxfAvail");
                string before = avail.Text;
                // One double click raises both OnDoubleClick and OnMouseDoubleClick, so both are
                // invoked through reflection. A single toggle leaves the text changed, while two
                // toggles would bring it back.
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(avail, new object[] { System.EventArgs.Empty });
                typeof(Control).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(avail, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0) });
                Assert.NotEqual(before, avail.Text);

                // Nothing lies in the rectangle from (360,190) to (380,200), beyond ZK3, so the
                // list and the hole count are empty.
                Drag(360, 190, 380, 200);
                Assert.Empty(TestKit.Find<ComboBoxEdit>(edit, "comboBoxBHole").Properties.Items.Cast<object>());
                Assert.Equal(0, edit.nHoleCount);
                // New holes still take a point style, and the style dialog shows it.
                int sizeBoxes = -1;
                // Controls.Find searches nested controls too, so exactly one numSize box anywhere
                // in the style dialog is required.
                TestKit.WhenShown<EditGraphParam>(f => { sizeBoxes = f.Controls.Find("numSize", true).Length; f.Close(); });
                TestKit.Press(edit, "simpleButton1");
                Assert.Equal(1, sizeBoxes);
            });
        }
    }
}
