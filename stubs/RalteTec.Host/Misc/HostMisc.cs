// Stand-in of smaller host SDK pieces the borehole plug-in uses: XOR drawing on the map view
// (RalteTec.GeoMap.EditUtility), the GDB folder picker (RalteTec.UI.Controls), the point style
// editor (RalteTec.MapEditor.Plugin.Edit.GraphEdit), URL helpers (RalteTec.G3DMapping.Com,
// RalteTec.GeoDataBase.GDBPUrlParse) and the local server login (RalteTec.GeoDataBase.Server).
using System;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.PluginEngine;

namespace RalteTec.GeoMap.EditUtility
{
    public enum UnitMode { FieldCoordUnit }

    /// <summary>Rubber-band lines on a display, in logical coordinates.</summary>
    public class EditXORDraw
    {
        private readonly Display display;
        private int color = 1;

        public EditXORDraw(Display display) { this.display = display; }
        public void Begin() { display.Begin(); }
        public void SetPen(int style, int color) { this.color = color; }
        public void SetUnitMode(UnitMode mode) { }

        public void DrawLine(Dot a, Dot b, bool xor)
        {
            Dots dots = new Dots();
            dots.Append(a);
            dots.Append(b);
            Transformation t = display.GetTransformation();
            t.LpToDp(ref dots);
            display.DrawLine(new GeoVarLine(dots), null, color);
        }

        public void EndNoBlt() { display.End(); }
    }
}

namespace RalteTec.UI.Controls
{
    public enum FolderType { OpenType }

    /// <summary>Chooses a GDB or a data set of one: a list of the GDBs under the root and a URL box.</summary>
    public class GDBSelectFolderDialog : GDBOpenFileDialog
    {
        public GDBSelectFolderDialog() { Text = "选择目录"; Filter = "|ds"; }
        public FolderType FolderType { get; set; }
        public string SelectedPath { get { return FileName; } }

        protected override void ListClasses()
        {
            list.Items.Clear();
            foreach (string dir in System.IO.Directory.GetDirectories(GdbStore.Root)) list.Items.Add(GdbStore.Prefix + System.IO.Path.GetFileName(dir));
        }
    }
}

namespace RalteTec.MapEditor.Plugin.Edit.GraphEdit
{
    /// <summary>Edits a point style in place: symbol number, size and colour.</summary>
    public class EditGraphParam : UI.Controls.PickerForm
    {
        public EditGraphParam(PntInfo info) : base("点参数")
        {
            if (info == null) return;
            NumericUpDown sym = AddNumber("子图号", "numSymID", info.SymID, 100000);
            NumericUpDown size = AddNumber("大小", "numSize", (int)info.Height, 100000);
            NumericUpDown color = AddNumber("颜色号", "numColor", info.OutClr != null && info.OutClr.Length > 0 ? info.OutClr[0] : 1, 100000);
            FormClosed += (s, e) =>
            {
                if (DialogResult != DialogResult.OK) return;
                info.SymID = (int)sym.Value;
                info.Height = info.Width = (double)size.Value;
                if (info.OutClr == null || info.OutClr.Length == 0) info.OutClr = new int[3];
                info.OutClr[0] = (int)color.Value;
            };
        }
    }
}

namespace RalteTec.G3DMapping.Com
{
    public static class ComFunClass
    {
        /// <summary>The GDB URL of a class URL.</summary>
        public static string GetGDBPath(string url)
        {
            DataBase db = DataBase.OpenByURL(url);
            return db == null ? null : db.URL;
        }
    }
}

namespace RalteTec.GeoDataBase
{
    /// <summary>The local data server: any service name connects, with no user.</summary>
    public class Server
    {
        public string SvrName { get; private set; } = "MapGisLocal";
        public string[] LogIn { get; private set; } = { "", "" };

        public bool Connect(string svcName, string user, string pswd)
        {
            LogIn = new[] { user ?? "", pswd ?? "" };
            return true;
        }
    }

    public static class GDBPUrlParse
    {
        public static DataBase GetDataBase(string url) { return DataBase.OpenByURL(url); }
        public static Server GetServer(string url) { return new Server(); }
    }
}
