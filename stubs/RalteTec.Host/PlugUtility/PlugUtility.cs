// Stand-in of the host's plug-in utilities (RalteTec.PlugUtility) and its cursors
// (RalteTec.Desktop.Resources): a plain wait dialog, the main window handle, and blank cursors.
using System;
using System.IO;
using System.Windows.Forms;

namespace RalteTec.PlugUtility
{
    public static class XProgress
    {
        /// <summary>A small progress window.</summary>
        public class WaitDialog : Form
        {
            internal readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Bottom };
            internal readonly Label label = new Label { Dock = DockStyle.Fill };

            public WaitDialog()
            {
                Text = "请稍候";
                Width = 320; Height = 110;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                Controls.Add(label);
                Controls.Add(bar);
            }

            public void close() { Close(); Dispose(); }
        }

        public static WaitDialog CreateWaitDialog() { return CreateWaitDialog(null); }

        public static WaitDialog CreateWaitDialog(object owner)
        {
            WaitDialog wd = new WaitDialog();
            if (owner is IWin32Window) wd.Show((IWin32Window)owner); else wd.Show();
            return wd;
        }

        public static void CloseWaitDialog(ref WaitDialog wd)
        {
            if (wd != null) wd.close();
            wd = null;
        }

        public static void SetProgress(WaitDialog wd, string title, string message, int pos, int max, bool cancel)
        {
            if (wd == null || wd.IsDisposed) return;
            wd.Text = title;
            wd.label.Text = message;
            wd.bar.Maximum = Math.Max(1, max);
            wd.bar.Value = Math.Max(0, Math.Min(wd.bar.Maximum, pos));
            Application.DoEvents();
        }
    }

    public static class XHelp
    {
        public static IntPtr GetMainWindowHandle()
        {
            Form main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            return main == null ? IntPtr.Zero : main.Handle;
        }
    }

    public class Win32Window : IWin32Window
    {
        public Win32Window(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; private set; }
    }
}

namespace RalteTec.Desktop
{
    /// <summary>The host's cursors: blank placeholders (a 32x32 .cur with nothing drawn).</summary>
    public static class Resources
    {
        public static byte[] Cur_Pickup { get { return BlankCursor(); } }
        public static byte[] Cur_PickupDot { get { return BlankCursor(); } }
        public static byte[] Cur_Cur00004 { get { return BlankCursor(); } }
        public static byte[] Cur_CursorA { get { return BlankCursor(); } }

        private static byte[] BlankCursor()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((short)0); w.Write((short)2); w.Write((short)1);                 // header: a cursor, one image
            w.Write((byte)32); w.Write((byte)32); w.Write((byte)2); w.Write((byte)0); // 32x32, 2 colours
            w.Write((short)0); w.Write((short)0);                                     // hot spot
            w.Write(40 + 8 + 128 + 128); w.Write(22);                                 // image size and offset
            w.Write(40); w.Write(32); w.Write(64); w.Write((short)1); w.Write((short)1); // bitmap header, height doubled
            w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write(0); w.Write(0xFFFFFF);                                            // palette: black, white
            w.Write(new byte[128]);                                                   // XOR bits: black
            byte[] and = new byte[128];
            for (int i = 0; i < and.Length; i++) and[i] = 0xFF;                      // AND bits: all transparent
            w.Write(and);
            return ms.ToArray();
        }
    }
}
