// Stand-in of the host's layer tree (RalteTec.G3DMappingBase.XtraEditTreeControl): lists the open
// layers; choosing one makes it the active layer; a volume model layer's right-click menu raises
// ItemClickEvent with the operation chosen.
using System;
using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.G3DMappingBase
{
    public class XtraEditTreeControl : TreeView
    {
        /// <summary>The operations of a model layer's menu.</summary>
        public enum VolumeOper
        {
            Close = -1,
            dotVisible, dotUnVisible, dotDeleted,
            visible, unvisible,
            attributeFilter,
            staticCut, dynamicCut,
            modelRestrain,
            showCoorGrid, coorGridSetting,
            innerSurface,
            lineTrack, surfaceTrack, entityTrack,
            restore,
            QueryALL, QueryPnt
        }

        public delegate void ItemClickEventHandler(string url, VolumeOper oper);

        public event ItemClickEventHandler ItemClickEvent;

        /// <summary>Raised when the user chooses a layer.</summary>
        public event Action<MapLayer> LayerChosen;

        public XtraEditTreeControl()
        {
            HideSelection = false;
        }

        private bool listing;

        /// <summary>Lists the map's layers anew; the chosen layer stays chosen.</summary>
        public void ShowLayers(Map map)
        {
            MapLayer chosen = SelectedNode == null ? null : (MapLayer)SelectedNode.Tag;
            listing = true;
            BeginUpdate();
            Nodes.Clear();
            foreach (MapLayer layer in map.Layers)
            {
                TreeNode node = new TreeNode(layer.Name) { Tag = layer, ToolTipText = layer.URL };
                if (layer.IsVolume)
                {
                    ContextMenuStrip menu = new ContextMenuStrip();
                    foreach (VolumeOper op in Enum.GetValues(typeof(VolumeOper)))
                    {
                        VolumeOper o = op;
                        menu.Items.Add(op.ToString(), null, (s, e) => RaiseItemClick(layer.URL, o));
                    }
                    node.ContextMenuStrip = menu;
                }
                Nodes.Add(node);
                if (layer == chosen) SelectedNode = node;
            }
            EndUpdate();
            listing = false;
        }

        /// <summary>Runs an operation of a layer's menu, as choosing it there does.</summary>
        public void RaiseItemClick(string url, VolumeOper oper)
        {
            if (ItemClickEvent != null) ItemClickEvent(url, oper);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (e.Node != null && !listing) LayerChosen?.Invoke((MapLayer)e.Node.Tag);
        }
    }
}
