// Stand-in of the host's layer tree (RalteTec.G3DMappingBase.XtraEditTreeControl): lists the open
// layers; choosing one makes it the active layer.
using System;
using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.G3DMappingBase
{
    public class XtraEditTreeControl : TreeView
    {
        /// <summary>Raised when the user chooses a layer.</summary>
        public event Action<MapLayer> LayerChosen;

        public XtraEditTreeControl()
        {
            HideSelection = false;
        }

        /// <summary>Lists the map's layers anew.</summary>
        public void ShowLayers(Map map)
        {
            BeginUpdate();
            Nodes.Clear();
            foreach (MapLayer layer in map.Layers)
                Nodes.Add(new TreeNode(layer.Name) { Tag = layer, ToolTipText = layer.URL });
            EndUpdate();
        }

        /// <summary>Chooses the layer with the URL, as a click on it does.</summary>
        public bool ChooseLayer(string url)
        {
            foreach (TreeNode n in Nodes)
                if (((MapLayer)n.Tag).URL == url) { SelectedNode = n; return true; }
            return false;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (e.Node != null) LayerChosen?.Invoke((MapLayer)e.Node.Tag);
        }
    }
}
