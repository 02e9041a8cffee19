/*
 * Drives the stratigraphic modelling commands through their UI on the test's UI thread and reads
 * back what they save. CreateStd deletes and rebuilds the standard layer table, which has the
 * levels 01 and 02 that the zone tests rely on, so each test starts by calling it. Each
 * zone-information run is scripted through TestKit.WhenShown handlers, and Table then reads the
 * saved class row by row. Handlers and message hooks are registered before OnClick, because the
 * command shows its dialog or message while the click runs.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.G3DStratRegModel;
using RalteTec.GeoDataBase;
using Record = RalteTec.GeoObjects.Att.Record;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;
using RalteTecPluginModelingFun.钻孔分区图建模;
using Xunit;
using static RalteTec.Tests.Part002.BoreholeTests;

namespace RalteTec.Tests.Part002
{
    /// <summary>The standard layer table, the zone information and the constrained-zone modelling of the borehole layer.</summary>
    public class StratModelTests
    {
        /// <summary>
        /// Class URLs written by the create command and the zone-information command;
        /// GdbStore.PathOf turns them into the files that tests delete before a run.
        /// </summary>
        private static readonly string Std = TestKit.Url("t/ocls/holes.Std");
        private static readonly string ZoneInfo = TestKit.Url("t/ocls/holes.Map");

        /// <summary>
        /// Reads every record of the class at url in record-set order. A class that cannot be
        /// opened gives an empty array rather than an exception, so a missing table fails as a
        /// count mismatch in the caller's assertion.
        /// </summary>
        private static Record[] Table(string url)
        {
            ObjectCls cls = new ObjectCls();
            if (!cls.Open(url)) return new Record[0];
            RecordSet rs = cls.Select(new QueryDef());
            // Walks the set by index: index 0 moves to the first record and each later index
            // advances once, so the array holds exactly rs.Count records, each fetched by the
            // current ID.
            Record[] records = Enumerable.Range(0, rs.Count).Select(i => { if (i == 0) rs.MoveFirst(); else rs.MoveNext(); return cls.GetAtt(rs.CurrentID); }).ToArray();
            // The class is closed once every record is fetched, so each call opens and releases
            // the class itself.
            cls.Close();
            return records;
        }

        /// <summary>Makes the standard layer table anew with 创建标准层表; the message it shows.</summary>
        internal static string CreateStd()
        {
            // Removing the table file makes the command take its create path; with the file
            // present it reports that the table already exists, as the first test checks.
            string path = GdbStore.PathOf(Std);
            if (File.Exists(path)) File.Delete(path);
            Fresh();
            string message = null;
            // The hook is set before the click because the command reports while OnClick runs;
            // each message overwrites the variable, so the last one shown is returned.
            TestKit.WhenMessage(m => message = m);
            TestKit.Cmd<CmdCreateStdLayer>().OnClick();
            Application.DoEvents();
            return message;
        }

        [Fact]
        public void StandardLayerTableHasEachLayerCodeOnce()
        {
            TestKit.OnUi(() =>
            {
                // The create message must contain "2层", matching the two layer codes Q and N that
                // are read back below in table order.
                Assert.Contains("2层", CreateStd());
                Record[] std = Table(Std);
                Assert.Equal(new[] { "Q", "N" }, std.Select(r => (string)r.GetValue("分层编码")));
                Assert.Equal(new[] { "01", "02" }, std.Select(r => (string)r.GetValue("分层级别")));
                // The second row, layer N, must hold 11 in 背景色, read through the field accessor as
                // an int.
                Assert.Equal(11, (int)std[1].get_FldVal("背景色"));
                string again = null;
                TestKit.WhenMessage(m => again = m);
                // A second click, with the table now on disk, must report a message containing
                // "已存在" instead of building the table again.
                TestKit.Cmd<CmdCreateStdLayer>().OnClick();
                Application.DoEvents();
                Assert.Contains("已存在", again);
            });
        }

        [Fact]
        public void ZoneInformationOfEachLevelIsSavedAndShownAgain()
        {
            TestKit.OnUi(() =>
            {
                // CreateStd supplies the two levels that the dialog lists; the zone class file is
                // then deleted so the command starts with no saved rows.
                CreateStd();
                string path = GdbStore.PathOf(ZoneInfo);
                if (File.Exists(path)) File.Delete(path);
                string regTitle = null;
                // With the first level selected, the handler picks the zone, control-point and
                // control-line classes, then switches to level 02, sets only its zone class and
                // presses OK.
                TestKit.WhenShown<DlgStdInfoSet>(d =>
                {
                    // Answers the class-open dialog shown by textREG's button and records its
                    // title; the later WhenFile calls answer their pickers with a URL alone.
                    TestKit.WhenShown<GDBOpenFileDialog>(f => { regTitle = f.Title; TestKit.Find<TextBox>(f, "txtUrl").Text = TestKit.Url("t/sfcls/zone"); TestKit.Press(f, "btnOK"); });
                    TestKit.PressButtonOf(d, "textREG");
                    TestKit.WhenFile(TestKit.Url("t/sfcls/ctrlpts"));
                    TestKit.PressButtonOf(d, "textPNT");
                    // The elevation field is chosen after the point class is picked and is saved
                    // as 点高程字段 for level 01.
                    TestKit.Find<ComboBoxEdit>(d, "comboPNT").SelectedItem = "h";
                    TestKit.WhenFile(TestKit.Url("t/sfcls/ctrllines"));
                    TestKit.PressButtonOf(d, "textLIN");
                    // Moving to index 1 starts editing level 02; the values entered so far stay
                    // with level 01, as the asserts on saved[0] show.
                    TestKit.Find<ListBox>(d, "listSTD").SelectedIndex = 1;
                    TestKit.WhenFile(TestKit.Url("t/sfcls/zone"));
                    TestKit.PressButtonOf(d, "textREG");
                    TestKit.Press(d, "buttonOK");
                });
                TestKit.Cmd<CmdSetStdLayReg>().OnClick();
                Application.DoEvents();
                Assert.Equal("分区图数据", regTitle);
                // One row is saved per level, in level order; only the first row's point, field
                // and line values are checked.
                Record[] saved = Table(ZoneInfo);
                Assert.Equal(new[] { "01", "02" }, saved.Select(r => (string)r.GetValue("分层级别")));
                Assert.Equal(TestKit.Url("t/sfcls/ctrlpts"), (string)saved[0].GetValue("约束点路径"));
                Assert.Equal("h", (string)saved[0].GetValue("点高程字段"));
                Assert.Equal(TestKit.Url("t/sfcls/ctrllines"), (string)saved[0].GetValue("约束线路径"));

                // shownPntOfSecond starts as "?" so an empty text box can be told apart from a
                // handler that never ran.
                string shownPnt = null, shownPntOfSecond = "?";
                TestKit.WhenShown<DlgStdInfoSet>(d =>
                {
                    shownPnt = TestKit.Find<ButtonEdit>(d, "textPNT").Text;
                    TestKit.Find<ListBox>(d, "listSTD").SelectedIndex = 1;
                    shownPntOfSecond = TestKit.Find<ButtonEdit>(d, "textPNT").Text;
                    TestKit.Press(d, "buttonCancel");
                });
                TestKit.Cmd<CmdSetStdLayReg>().OnClick();
                Application.DoEvents();
                Assert.Equal(TestKit.Url("t/sfcls/ctrlpts"), shownPnt);
                // Level 02 was given no point class, so its box must be empty once it is selected.
                Assert.True(string.IsNullOrEmpty(shownPntOfSecond));
            });
        }

        [Fact]
        public void ZoneInformationOnlyLookedAtStaysAsSaved()
        {
            TestKit.OnUi(() =>
            {
                CreateStd();
                // Level 02's point class has been moved away since, so its fields can't be listed.
                TestKit.WriteClass("t/ocls/holes.Map", "Table\t0", "分层级别\t分区图路径\t约束点路径\t点高程字段\t约束线路径\t线高程字段",
                    "01\t\t" + TestKit.Url("t/sfcls/ctrlpts") + "\th\t\t", "02\t\t" + TestKit.Url("t/sfcls/movedpts") + "\tz\t\t");
                // kinds captures each level's cType from GetStdMapInfo after both levels have been
                // visited, just before OK.
                byte[] kinds = null;
                TestKit.WhenShown<DlgStdInfoSet>(d =>
                {
                    // Visiting level 02 and returning to 01 touches both rows without editing
                    // them; level 02's point class is missing, which is the case under test.
                    TestKit.Find<ListBox>(d, "listSTD").SelectedIndex = 1;
                    TestKit.Find<ListBox>(d, "listSTD").SelectedIndex = 0;
                    System.Collections.Generic.List<StdStratMapInfo> infos = null;
                    d.GetStdMapInfo(ref infos);
                    kinds = infos.Select(i => i.cType).ToArray();
                    TestKit.Press(d, "buttonOK");
                });
                TestKit.Cmd<CmdSetStdLayReg>().OnClick();
                Application.DoEvents();
                // Both levels are still the loaded ones, and each keeps its elevation field.
                Assert.Equal(new byte[] { 1, 1 }, kinds);
                // OK after only looking must write back each level's own field, including z for
                // the level whose class has gone.
                Assert.Equal(new[] { "h", "z" }, Table(ZoneInfo).Select(r => (string)r.GetValue("点高程字段")));
            });
        }

        [Fact]
        public void ZoneInformationWithNoLevelsTakesNoFile()
        {
            TestKit.OnUi(() =>
            {
                // The dialog is built directly with an empty level list, so no row can be selected
                // for editing.
                using (DlgStdInfoSet dlg = new DlgStdInfoSet())
                {
                    dlg.SetMapUrl(ZoneInfo);
                    dlg.SetStrCodeList(new System.Collections.Generic.List<string>());
                    dlg.Show();
                    string message = null;
                    TestKit.WhenMessage(m => message = m);
                    TestKit.PressButtonOf(dlg, "textPNT");
                    Application.DoEvents();
                    // Pressing textPNT's button with no row selected must show a message
                    // containing "选择编辑行".
                    Assert.Contains("选择编辑行", message);
                }
            });
        }
    }
}
