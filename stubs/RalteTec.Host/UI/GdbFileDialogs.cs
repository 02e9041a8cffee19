// Stand-in of the host's GDB file dialogs (RalteTec.UI.Controls.GDBOpenFileDialog and
// GDBSaveFileDialog): a plain form listing the current GDB's classes of the filtered kinds, with a
// box for the URL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;

namespace RalteTec.UI.Controls
{
    public class GDBOpenFileDialog : Form
    {
        protected readonly ListBox list = new ListBox { Name = "lstClasses", Dock = DockStyle.Fill };
        protected readonly TextBox url = new TextBox { Name = "txtUrl", Dock = DockStyle.Bottom };

        public GDBOpenFileDialog()
        {
            Text = "打开";
            Width = 420; Height = 360;
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Name = "btnOK", Text = "确定", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(list);
            Controls.Add(url);
            Controls.Add(buttons);
            AcceptButton = ok; CancelButton = cancel;
            list.SelectedIndexChanged += (s, e) => { if (list.SelectedItem != null) url.Text = (string)list.SelectedItem; };
            Load += (s, e) => ListClasses();
        }

        public string Title { get { return Text; } set { Text = value; } }
        /// <summary>"description|kinds" pairs; a kind is sfcls (with p, l, r or s for points, lines, regions or surfaces), acls, ocls or ras.</summary>
        public string Filter { get; set; }
        public bool Multiselect { get; set; }
        public virtual string FileName { get { return url.Text.Trim(); } set { url.Text = value; } }

        /// <summary>Lists the current GDB's classes whose kind the filter names.</summary>
        protected virtual void ListClasses()
        {
            list.Items.Clear();
            string cur = HostApplication.Current == null ? null : HostApplication.Current.CurrentGdbUrl;
            DataBase db = cur == null ? null : DataBase.OpenByURL(cur);
            if (db == null) return;
            List<string> kinds = new List<string>();
            string[] parts = FilterParts();
            for (int i = parts.Length > 1 ? 1 : 0; i < parts.Length; i += 2)
                kinds.AddRange(parts[i].Split(';'));
            foreach (XClsType t in new[] { XClsType.SFCls, XClsType.ACls, XClsType.OCls, XClsType.XCLS_SIMPLE_RAS_CLASS })
                foreach (int id in db.GetXclses(t, 0))
                {
                    string u = db.GetXclsURL(id);
                    if (kinds.Exists(k => Matches(k.Trim(), t, u))) list.Items.Add(u);
                }
        }

        /// <summary>The filter's "description|kinds" parts.</summary>
        protected string[] FilterParts() { return (Filter ?? "sfcls").Split('|'); }

        private static bool Matches(string kind, XClsType type, string url)
        {
            string folder = DataBase.FolderOf(type);
            if (!kind.StartsWith(folder)) return false;
            if (type != XClsType.SFCls || kind.Length == folder.Length) return true;
            string path = GdbStore.PathOf(url);
            string head = File.Exists(path) ? File.ReadAllLines(path)[0].Split('\t')[0] : "";
            switch (kind[folder.Length])
            {
                case 'p': return head == "Pnt";
                case 'l': return head == "Lin";
                case 'r': return head == "Reg";
                case 's': return head == "Surface";
                default: return true;
            }
        }
    }

    public class GDBSaveFileDialog : GDBOpenFileDialog
    {
        public GDBSaveFileDialog() { Text = "保存"; }

        public bool CanOverwrite { get; set; }
        public bool SaveRdsInRcat { get; set; }

        /// <summary>The URL typed or chosen; a bare name is a new class of the filtered kind in the current GDB.</summary>
        public override string FileName
        {
            get
            {
                string name = url.Text.Trim();
                if (name.Length == 0 || name.Contains("://")) return name;
                string cur = HostApplication.Current == null ? null : HostApplication.Current.CurrentGdbUrl;
                string[] parts = FilterParts();
                string kind = parts[parts.Length > 1 ? 1 : 0].Split(';')[0];
                foreach (string folder in new[] { "sfcls", "acls", "ocls", "ras" })
                    if (kind.StartsWith(folder)) return cur + "/" + folder + "/" + name;
                return name;
            }
            set { url.Text = value; }
        }
    }
}
