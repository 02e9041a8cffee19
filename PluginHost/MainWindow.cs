/*
 * Builds the host's main form from the plug-in container. Each menu bar and tool bar becomes a
 * top-level menu with one item per command it lists, and commands that no bar lists go under one
 * extra menu. Every item is recorded with its command, and every bar with its menu, so
 * UpdateStates can later set each item's Enabled and each bar menu's Visible from the container.
 * The container's state-change event reaches UpdateStates through BeginInvoke, and the form's Load
 * and FormClosing events are passed on to the application. The layer tree sits on the left, with
 * the map view and scene view side by side to its right.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.PluginEngine;

namespace PluginHost
{
    /// <summary>
    /// The start's window: one menu per bar, a menu of the commands no bar lists, the layer tree,
    /// the map view and the scene view.
    /// </summary>
    public class MainWindow : Form
    {
        private readonly HostApplication app;
        /// <summary>Each menu's items: an item has one owner, so a command listed by two bars has an item in each.</summary>
        private readonly List<KeyValuePair<ICommand, ToolStripMenuItem>> items = new List<KeyValuePair<ICommand, ToolStripMenuItem>>();
        /// <summary>
        /// Keyed by bar, so UpdateStates can hide or show a bar's whole top-level menu at once.
        /// </summary>
        private readonly Dictionary<IBar, ToolStripMenuItem> bars = new Dictionary<IBar, ToolStripMenuItem>();

        public MainWindow(HostApplication app)
        {
            this.app = app;
            Text = "PluginHost";
            Width = 1200; Height = 800;
            MenuStrip menu = new MenuStrip();
            PluginContainer pc = app.PluginContainer;
            List<ICommand> inBars = new List<ICommand>();
            // Menu bars come first and tool bars after them; both are shown as top-level menus in
            // that order.
            foreach (IBar bar in pc.MenuBars.Values.Cast<IBar>().Concat(pc.ToolBars.Values))
            {
                ToolStripMenuItem barItem = new ToolStripMenuItem(bar.Caption);
                foreach (ICommand cmd in PartLoader.CommandsOf(pc, bar))
                {
                    barItem.DropDownItems.Add(ItemOf(cmd));
                    inBars.Add(cmd);
                }
                bars[bar] = barItem;
                menu.Items.Add(barItem);
            }
            // Except also drops duplicates, so a command listed by any bar never appears here, and
            // each remaining command appears once.
            List<ICommand> others = pc.Commands.Values.Except(inBars).ToList();
            if (others.Count > 0)
            {
                ToolStripMenuItem otherItem = new ToolStripMenuItem("其他命令");
                foreach (ICommand cmd in others) otherItem.DropDownItems.Add(ItemOf(cmd));
                menu.Items.Add(otherItem);
            }
            // BeginInvoke queues UpdateStates on the form's UI thread, so the handler works from
            // any thread; once the form is disposed the call is skipped, since BeginInvoke would
            // throw there.
            pc.PluginStateChanged += p => { if (!IsDisposed) BeginInvoke((Action)UpdateStates); };

            SplitContainer left = new SplitContainer { Dock = DockStyle.Fill };
            SplitContainer views = new SplitContainer { Dock = DockStyle.Fill };
            app.LayerTree.Dock = DockStyle.Fill;
            app.MapView.Dock = DockStyle.Fill;
            app.SceneView.Dock = DockStyle.Fill;
            left.Panel1.Controls.Add(app.LayerTree);
            left.Panel2.Controls.Add(views);
            views.Panel1.Controls.Add(app.MapView);
            views.Panel2.Controls.Add(app.SceneView);
            // The menu is added after the split container, so docking gives it the top strip and
            // the fill container takes what remains.
            Controls.Add(left);
            Controls.Add(menu);
            MainMenuStrip = menu;
            // Applies the container's current states once, because new items otherwise start
            // enabled and visible until the first state change.
            UpdateStates();
            Load += (s, e) =>
            {
                // Set on Load, when the containers have their final size: 220 pixels go to the
                // layer tree, and the views split the rest evenly (a 960-pixel views area gives
                // 480 to each).
                left.SplitterDistance = 220;
                views.SplitterDistance = views.Width / 2;
                app.RaiseLoaded();
            };
            FormClosing += (s, e) => app.RaiseClosing();
        }

        private ToolStripMenuItem ItemOf(ICommand cmd)
        {
            // The lambda captures cmd, so each item calls its own command's OnClick even when two
            // bars list the same command.
            ToolStripMenuItem item = new ToolStripMenuItem(cmd.Caption, cmd.Bitmap, (s, e) => cmd.OnClick()) { ToolTipText = cmd.Tooltip };
            items.Add(new KeyValuePair<ICommand, ToolStripMenuItem>(cmd, item));
            return item;
        }

        /// <summary>Shows each command enabled and each bar shown as the plug-in container says.</summary>
        private void UpdateStates()
        {
            foreach (KeyValuePair<ICommand, ToolStripMenuItem> e in items)
                e.Value.Enabled = app.PluginContainer.IsEnabled(e.Key);
            foreach (KeyValuePair<IBar, ToolStripMenuItem> e in bars)
                e.Value.Visible = app.PluginContainer.IsVisible(e.Key);
        }
    }
}
