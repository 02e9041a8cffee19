using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;

namespace RalteTec.Tests
{
    /// <summary>Test helpers: a GDB root in a temporary folder, the started host, and driving an open dialog.</summary>
    public static class TestKit
    {
        /// <summary>A new empty GDB root; the stand-in GDB store points at it.</summary>
        public static string NewRoot()
        {
            string root = Path.Combine(Path.GetTempPath(), "rt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            GdbStore.Root = root;
            return root;
        }

        /// <summary>Writes a class file under the root: the header, the field names and the records.</summary>
        public static string WriteClass(string relPath, string header, string fields, params string[] rows)
        {
            string path = Path.Combine(GdbStore.Root, relPath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, header + "\n" + fields + "\n" + string.Join("\n", rows) + "\n");
            return GdbStore.UrlOf(path);
        }

        /// <summary>Runs the code on an STA thread, as the host's UI thread is.</summary>
        public static void OnUi(Action act)
        {
            Exception error = null;
            Thread t = new Thread(() => { try { act(); } catch (Exception e) { error = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception("UI thread: " + error.Message, error);
        }

        /// <summary>When a form of the type opens, runs the user's actions on it (from the UI loop).</summary>
        public static void WhenShown<T>(Action<T> user) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                user(form);
            };
            timer.Start();
        }

        /// <summary>The control of the form with the name (searched through every child).</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().First();
        }

        /// <summary>Presses a button as a user does.</summary>
        public static void Press(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }
    }
}
