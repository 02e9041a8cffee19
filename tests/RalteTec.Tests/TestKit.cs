using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PluginHost;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;

namespace RalteTec.Tests
{
    /// <summary>
    /// Test helpers: one GDB root in a temporary folder and one started host for the whole run (the
    /// parts keep the host in statics, as in the program), all run on one UI thread; and driving the
    /// open dialogs as a user does.
    /// </summary>
    public static class TestKit
    {
        private static Control marshal;
        private static HostApplication app;
        private static MainWindow window;

        /// <summary>The GDB root of the run; the GDB "t" in it is made before the start.</summary>
        public static readonly string Root = MakeRoot();

        private static string MakeRoot()
        {
            string root = Path.Combine(Path.GetTempPath(), "rt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            GdbStore.Root = root;
            WriteClass("t/ras/grade", "Vol\t3111", "nx\tny\tnz\txmin\txmax\tymin\tymax\tzmin\tzmax\tinvalid",
                "4\t2\t2\t0\t400\t0\t200\t0\t100\t-9999", "1 2 3 4", "2 3 4 5", "3 4 5 6", "4 5 6 -9999");
            WriteClass("t/sfcls/samples", "Pnt\t0", "value", "50 50 10\t\t1.5", "350 150 90\t\t4.5", "200 100 50\t\t3");
            WriteClass("t/sfcls/dem", "Surface\t0", "name", "0 0 100,400 0 100,400 200 100\t\tdem");
            WriteClass("t/ds/d1/sfcls/lines", "Lin\t0", "", "0 0,1 1\t");
            WriteHoles();
            WriteClass("t/sfcls/zone", "Reg\t0", "name", "30 30,390 30,390 200,30 200,30 30\t\tz1");
            WriteClass("t/sfcls/ctrlpts", "Pnt\t0", "z\th", "150 90\t\t45\t44");
            WriteClass("t/sfcls/ctrllines", "Lin\t0", "z", "100 100,300 120\t\t50");
            WriteClass("t/sfcls/Geopoly.wp_3D", "Reg\t0", "name", "60 60,340 60,340 190,60 60\t\tp");
            WriteClass("t/sfcls/GEOLINE_IN_WL_3D", "Lin\t0", "name", "80 120,320 130\t\tm", "10 10,50 20\t\tout");
            WriteClass("t/sfcls/ATTITUDE.WT", "Pnt\t0", "dip\tstrike", "120 125\t\t30\t90", "280 128\t\t35\t95");
            return root;
        }

        /// <summary>Writes the borehole class "holes" and its layers as the tests begin with them.</summary>
        public static void WriteHoles()
        {
            // Boreholes: ZK1 and ZK2 have Q over N, ZK3 has N over Q, ZK4 a layer with no code.
            WriteClass("t/sfcls/holes", "Pnt\t2052", "code\tX\tY\tZ\tdepth",
                "100 100\t\tZK1\t100\t100\t50\t40", "200 160\t\tZK2\t200\t160\t52\t45", "300 120\t\tZK3\t300\t120\t48\t38",
                "380 40\t\tZK4\t380\t40\t49\t10");
            WriteClass("t/sfcls/holes.Lay", "Table\t0", "code\ttop\tbottom\tlayer\tlevel\tname\tcolor\tpattern",
                "ZK1\t0\t10\tQ\t01\t第四系\t5\t1", "ZK1\t10\t40\tN\t02\t砂岩\t11\t2",
                "ZK2\t0\t12\tQ\t01\t第四系\t5\t1", "ZK2\t12\t45\tN\t02\t砂岩\t11\t2",
                "ZK3\t0\t20\tN\t02\t砂岩\t11\t2", "ZK3\t20\t38\tQ\t01\t第四系\t5\t1",
                "ZK4\t0\t5\t\t\t\t0\t0", "ZK4\t5\t10\tQ\t01\t第四系\t5\t1");
        }

        /// <summary>A new GDB name under the root.</summary>
        public static string NewGdb() { return "g" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>Writes a class file under the root: the header, the field names and the records.</summary>
        public static string WriteClass(string relPath, string header, string fields, params string[] rows)
        {
            string path = Path.Combine(GdbStore.Root, relPath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, header + "\n" + fields + "\n" + string.Join("\n", rows) + "\n");
            return GdbStore.UrlOf(path);
        }

        public static string Url(string relPath) { return GdbStore.Prefix + relPath; }

        /// <summary>The host the start made on the root, with its main window shown (call on the UI thread).</summary>
        public static HostApplication App
        {
            get
            {
                if (app == null)
                {
                    app = PartLoader.Start(Root);
                    window = new MainWindow(app);
                    window.Show();
                    Application.DoEvents();
                }
                return app;
            }
        }

        public static MainWindow Window { get { return window; } }

        /// <summary>The loaded command of the type.</summary>
        public static T Cmd<T>() where T : class, ICommand
        {
            return App.PluginContainer.Commands[typeof(T).FullName] as T;
        }

        /// <summary>Opens the main window's menu of the bar and clicks the command's item shown there.</summary>
        public static void ClickMenu(string bar, string caption)
        {
            ToolStripMenuItem menu = window.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == bar);
            menu.ShowDropDown();
            ToolStripItem item = menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == caption && i.Owner == menu.DropDown);
            menu.HideDropDown();
            item.PerformClick();
        }

        /// <summary>The layer tree's node of the layer with the URL.</summary>
        public static TreeNode Node(string url)
        {
            return App.LayerTree.Nodes.Cast<TreeNode>().Single(n => n.ToolTipText == url);
        }

        /// <summary>Chooses the layer in the tree, as a click on it does.</summary>
        public static void Choose(string url)
        {
            App.LayerTree.SelectedNode = null;
            App.LayerTree.SelectedNode = Node(url);
            Application.DoEvents();
        }

        /// <summary>The [host] lines the host prints while the action runs.</summary>
        public static string[] HostLines(Action act)
        {
            TextWriter console = Console.Out;
            StringWriter lines = new StringWriter();
            Console.SetOut(lines);
            try { act(); }
            finally { Console.SetOut(console); }
            return lines.ToString().Split('\n').Where(l => l.StartsWith("[host] ")).Select(l => l.Substring(7).TrimEnd('\r')).ToArray();
        }

        /// <summary>Runs the code on the run's UI thread and waits for it.</summary>
        public static void OnUi(Action act)
        {
            if (marshal == null)
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread t = new Thread(() =>
                {
                    marshal = new Control();
                    marshal.CreateControl();
                    ready.Set();
                    Application.Run();
                }) { IsBackground = true };
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                ready.WaitOne();
            }
            Exception error = null;
            marshal.Invoke((Action)(() =>
            {
                try { act(); }
                catch (Exception e) { error = e; }
                finally { CloseForms(); foreach (System.Windows.Forms.Timer t in watches) t.Dispose(); watches.Clear(); }
            }));
            if (error != null) throw new Exception("UI thread: " + error.Message, error);
        }

        /// <summary>Closes what a test left open, but the main window.</summary>
        private static void CloseForms()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != window).ToList())
                if (!f.IsDisposed) f.Close();
        }

        /// <summary>The watches for forms and messages; what a test left waiting ends with it.</summary>
        private static readonly List<System.Windows.Forms.Timer> watches = new List<System.Windows.Forms.Timer>();

        /// <summary>When a form of the type opens, runs the user's actions on it (from the UI loop).</summary>
        public static void WhenShown<T>(Action<T> user) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            watches.Add(timer);
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                user(form);
            };
            timer.Start();
        }

        /// <summary>When a message box opens, closes it and hands its text on (from the UI loop).</summary>
        public static void WhenMessage(Action<string> seen)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            watches.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box == null) return;
                timer.Stop();
                timer.Dispose();
                string text = string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text))
                    + " " + (box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) ?? "");
                box.Close();
                seen(text);
            };
            timer.Start();
        }

        /// <summary>The open form of the type.</summary>
        public static T Open<T>() where T : Form
        {
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last(f => !f.IsDisposed);
        }

        /// <summary>The control of the form with the name (searched through every child).</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>Presses a button as a user does, turning to its tab page first.</summary>
        public static void Press(Control parent, string name)
        {
            Button button = Find<Button>(parent, name);
            for (Control c = button; c != null; c = c.Parent)
                if (c is TabPage && c.Parent is TabControl) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            button.PerformClick();
        }

        /// <summary>Types a text into a box and leaves it.</summary>
        public static void Type(Control parent, string name, string text)
        {
            Control c = parent.Controls.Find(name, true).First();
            c.Text = text;
            Raise(c, "OnLeave", EventArgs.Empty);
        }

        /// <summary>Presses the button of a button edit.</summary>
        public static void PressButtonOf(Control parent, string editName)
        {
            Find<Control>(parent, editName).Controls.OfType<Button>().First().PerformClick();
        }

        /// <summary>When a GDB file dialog opens, types the URL and presses OK.</summary>
        public static void WhenFile(string url)
        {
            WhenShown<GDBOpenFileDialog>(f =>
            {
                Find<TextBox>(f, "txtUrl").Text = url;
                Press(f, "btnOK");
            });
        }

        /// <summary>A mouse button pressed, moved or released at a pixel of a control.</summary>
        public static void Mouse(Control c, string what, MouseButtons button, int x, int y)
        {
            Raise(c, "OnMouse" + what, new MouseEventArgs(button, 1, x, y, 0));
        }

        private static void Raise(Control c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }
    }
}
