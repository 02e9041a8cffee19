// Stand-in of DevExpress.XtraTreeList TreeList, its nodes and columns (not the real library): a ListView in Details
// view. Each node is a row (a ListViewItem) whose cells show under the columns; ShowCheckBoxes gives each row a check
// box. Only flat lists are kept: every node is top-level. There is no row indicator, so CustomDrawNodeIndicator never
// fires; the other options are stored only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : ListView, ISupportInitialize
    {
        public TreeList()
        {
            View = View.Details;
            FullRowSelect = true;
            GridLines = true;
            HideSelection = false;
            MultiSelect = false;
            OptionsView = new TreeListOptionsView(this);
            Nodes = new TreeListNodes(this);
        }

        public TreeListNodes Nodes { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsView OptionsView { get; }
        /// <summary>Stored only: the items the columns name.</summary>
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>Stored only.</summary>
        public int IndicatorWidth { get; set; }

#pragma warning disable CS0067 // no row indicator to draw
        public event CustomDrawNodeIndicatorEventHandler CustomDrawNodeIndicator;
#pragma warning restore CS0067

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Adds an unchecked row: the cells of nodeData (an object[], or one value) in column order, shown as
        /// text. parentNodeId is not used: the node is top-level.</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag)
        {
            object[] cells = nodeData as object[] ?? new[] { nodeData };
            var texts = new string[Math.Max(1, cells.Length)];
            for (int i = 0; i < texts.Length; i++) texts[i] = i < cells.Length ? Convert.ToString(cells[i]) ?? "" : "";
            var node = new TreeListNode(texts) { Tag = tag };
            Items.Add(node);
            return node;
        }

        public void ClearNodes() => Items.Clear();

        public int AllNodesCount => Items.Count;

        /// <summary>The row number from 0; -1 for a node of another list.</summary>
        public int GetVisibleIndexByNode(TreeListNode node) => node != null && node.ListView == this ? node.Index : -1;

        /// <summary>Widens each column to its caption and cells, not below MinWidth.</summary>
        public void BestFitColumns()
        {
            for (int c = 0; c < Columns.Count; c++)
            {
                int width = TextRenderer.MeasureText(Columns[c].Text, Font).Width;
                foreach (ListViewItem item in Items)
                    if (c < item.SubItems.Count)
                        width = Math.Max(width, TextRenderer.MeasureText(item.SubItems[c].Text, Font).Width);
                width += c == 0 && CheckBoxes ? 36 : 16;
                if (Columns[c] is TreeListColumn column) width = Math.Max(width, column.MinWidth);
                Columns[c].Width = width;
            }
        }
    }

    public class TreeListOptionsBehavior
    {
        public bool PopulateServiceColumns { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    /// <summary>ShowCheckBoxes is the list's CheckBoxes; ExpandButtonCentered is stored only.</summary>
    public class TreeListOptionsView
    {
        private readonly ListView owner;
        internal TreeListOptionsView(ListView owner) { this.owner = owner; }

        public bool ExpandButtonCentered { get; set; } = true;
        public bool ShowCheckBoxes { get => owner.CheckBoxes; set => owner.CheckBoxes = value; }
    }

    public class CustomDrawNodeIndicatorEventArgs : EventArgs
    {
        public CustomDrawNodeIndicatorEventArgs(TreeListNode node, IndicatorObjectInfoArgs objectArgs)
        {
            Node = node;
            ObjectArgs = objectArgs;
        }

        public TreeListNode Node { get; }
        public bool IsNodeIndicator => Node != null;
        public IndicatorObjectInfoArgs ObjectArgs { get; }
    }

    public delegate void CustomDrawNodeIndicatorEventHandler(object sender, CustomDrawNodeIndicatorEventArgs e);
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A row of a TreeList; Checked and Tag are the ListViewItem's.</summary>
    public class TreeListNode : ListViewItem
    {
        internal TreeListNode(string[] cells) : base(cells) { }
    }

    /// <summary>The top-level nodes, in row order. Each enumeration walks a copy taken when it starts, and can be
    /// Reset.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly ListView owner;
        internal TreeListNodes(ListView owner) { this.owner = owner; }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            var nodes = new List<TreeListNode>();
            foreach (ListViewItem item in owner.Items)
                if (item is TreeListNode node) nodes.Add(node);
            return ((IEnumerable<TreeListNode>)nodes).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column of the list: Caption is the header text. FieldName, Visible, VisibleIndex, ColumnEdit, the
    /// options and the appearances are stored only; the columns show in the order added.</summary>
    public class TreeListColumn : ColumnHeader
    {
        public string Caption { get => Text; set => Text = value; }
        public string FieldName { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; }
        /// <summary>The least width BestFitColumns gives.</summary>
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>What a row indicator shows.</summary>
    public class IndicatorObjectInfoArgs
    {
        public string DisplayText { get; set; }
    }
}
