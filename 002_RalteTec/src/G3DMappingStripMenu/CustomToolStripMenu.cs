/*
 * Supplies the right-click menus and view commands for the 3D map control, acting as a map tool.
 * The constructor looks up the G3D map control through the application hook, builds three context
 * menus and turns on wheel zoom. When the control asks this tool for a context menu, OnContextMenu
 * reads the application's active layer, picks the plain or borehole menu from that layer's
 * geometry type, and shows it at the click point. Zoom and history items call straight into the
 * map control. Borehole items make the control's current tool a MakeZk3DMode or MakeZkSectMode
 * instance, created on first use and kept afterwards, and give it the layer stored at the last
 * right-click.
 */
using System;
using System.Windows.Forms;
using RalteTec.G3DMappingBase;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using SectChrtFunDeposit;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Map;
namespace G3DMappingStripMenu
{
    /// <summary>
    /// 自定义右键菜单
    /// </summary>
    public class CustomToolStripMenu : GISBasTool
    {
        /// <summary>
        /// 操控地图对象
        /// </summary>
        public MapControl control = null;
        /// <summary>
        /// 应用程序接口
        /// </summary>
        public IApplication App = null;
        /// <summary>
        /// 原始菜单
        /// </summary>
        public ContextMenuStrip menuStripOrig = null;
        /// <summary>
        /// 自定义菜单
        /// </summary>
        private ContextMenuStrip menuStripCustom = null;
        /// <summary>
        /// 自定义菜单2
        /// </summary>
        private ContextMenuStrip menuStripCustomPm = null;
        /// <summary>
        /// 鼠标指针
        /// </summary>
        private Cursor oldCursor = null;
        /// <summary>
        /// 钻孔生成对象
        /// </summary>
        private MakeZk3DMode makeObj = null;
        /// <summary>
        /// 剖面图
        /// </summary>
        private MakeZkSectMode makePmObj = null;
        /// <summary>
        /// 当前激活图层
        /// </summary>
        public GMSimpleLayer Activelayer = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        //--------------------------------------------------------------------
        public CustomToolStripMenu(IApplication hook)
        {
            // The hook is stored first because it is the argument used to look up the map control
            // here, and it is later passed to every borehole tool this class creates.
            App = hook;
            // The cast throws InvalidCastException if the lookup returns another type. Nearly
            // every member dereferences control without a null check, starting two lines below.
            control = (MapControl)GMRunTime.GetMapControl(App, CtrlType.CTL_G3D);

            // Menus are built in the constructor, so GetMenu, SetMenuStrip and OnContextMenu can
            // use them at once. MakeZkSectMode derives from this class, so each of its instances
            // also builds its own three menus through this constructor.
            CreateMenuStrip();

            // The default cursor is kept so that the view and borehole handlers can put it back on
            // the control after a tool has changed it.
            oldCursor = Cursors.Default;             
            control.MouseWheelZoom = true;
        }
        /// <summary>
        /// 构造右键菜单
        /// </summary>
        //--------------------------------------------------------------------
        public void CreateMenuStrip()
        {
            //原始菜单
            menuStripOrig = new ContextMenuStrip();
            // All three menus start with the same seven view commands bound to the same handlers.
            // A command therefore behaves the same whichever menu shows it.
            menuStripOrig.BackColor = System.Drawing.Color.WhiteSmoke;
            menuStripOrig.Items.Add("放大窗口(I)", null, new EventHandler(zoomIn));
            menuStripOrig.Items.Add("缩小窗口(O)", null, new EventHandler(zoomOut));
            menuStripOrig.Items.Add("移动窗口(O)", null, new EventHandler(zoomMove));
            // WinForms lets a ToolStripItem belong to only one strip. Adding the same separator
            // again would move it rather than copy it, so every gap gets its own separator
            // instance.
            ToolStripSeparator sp = new ToolStripSeparator();
            menuStripOrig.Items.Add(sp);
            menuStripOrig.Items.Add("复位窗口(F)", null, new EventHandler(zoomReset));
            ToolStripSeparator sp2 = new ToolStripSeparator();
            menuStripOrig.Items.Add(sp2);
            menuStripOrig.Items.Add("更新窗口(U)", null, new EventHandler(zoomUpdate));
            ToolStripSeparator sp3 = new ToolStripSeparator();
            menuStripOrig.Items.Add(sp3);
            menuStripOrig.Items.Add("上级窗口(B)", null, new EventHandler(zoomLast));
            menuStripOrig.Items.Add("下级窗口(N)", null, new EventHandler(zoomNext));           
            //自定义菜单
            menuStripCustom = new ContextMenuStrip();
            menuStripCustom.BackColor = System.Drawing.Color.WhiteSmoke;
            menuStripCustom.Items.Add("放大窗口(I)", null, new EventHandler(zoomIn));
            menuStripCustom.Items.Add("缩小窗口(O)", null, new EventHandler(zoomOut));
            menuStripCustom.Items.Add("移动窗口(O)", null, new EventHandler(zoomMove));
            ToolStripSeparator spn = new ToolStripSeparator();
            menuStripCustom.Items.Add(spn);
            menuStripCustom.Items.Add("复位窗口(F)", null, new EventHandler(zoomReset));
            ToolStripSeparator sp2n = new ToolStripSeparator();
            menuStripCustom.Items.Add(sp2n);
            menuStripCustom.Items.Add("更新窗口(U)", null, new EventHandler(zoomUpdate));
            ToolStripSeparator sp3n = new ToolStripSeparator();
            menuStripCustom.Items.Add(sp3n);
            menuStripCustom.Items.Add("上级窗口(B)", null, new EventHandler(zoomLast));
            menuStripCustom.Items.Add("下级窗口(N)", null, new EventHandler(zoomNext));
            ToolStripSeparator sp4n = new ToolStripSeparator();
            menuStripCustom.Items.Add(sp4n);
            menuStripCustom.Items.Add("钻孔剖面图", null, new EventHandler(onMakeZKSect));
            ToolStripSeparator sp5n = new ToolStripSeparator();
            menuStripCustom.Items.Add(sp5n);
            menuStripCustom.Items.Add("钻孔柱状图", null, new EventHandler(onMakeZKHoleHist));
            ToolStripSeparator sp6n = new ToolStripSeparator();
            menuStripCustom.Items.Add(sp6n);
            menuStripCustom.Items.Add("钻孔模型生成", null, new EventHandler(onZKMode));
            ToolStripSeparator sp7n = new ToolStripSeparator();
            menuStripCustom.Items.Add(sp7n);
            menuStripCustom.Items.Add("钻孔编辑", null, new EventHandler(onZKEdit));

            //自定义菜单2
            menuStripCustomPm = new ContextMenuStrip();
            menuStripCustomPm.BackColor = System.Drawing.Color.WhiteSmoke;
            menuStripCustomPm.Items.Add("放大窗口(I)", null, new EventHandler(zoomIn));
            menuStripCustomPm.Items.Add("缩小窗口(O)", null, new EventHandler(zoomOut));
            menuStripCustomPm.Items.Add("移动窗口(O)", null, new EventHandler(zoomMove));
            ToolStripSeparator spnn = new ToolStripSeparator();
            menuStripCustomPm.Items.Add(spnn);
            menuStripCustomPm.Items.Add("复位窗口(F)", null, new EventHandler(zoomReset));
            ToolStripSeparator sp2nn = new ToolStripSeparator();
            menuStripCustomPm.Items.Add(sp2nn);
            menuStripCustomPm.Items.Add("更新窗口(U)", null, new EventHandler(zoomUpdate));
            ToolStripSeparator sp3nn = new ToolStripSeparator();
            menuStripCustomPm.Items.Add(sp3nn);
            menuStripCustomPm.Items.Add("上级窗口(B)", null, new EventHandler(zoomLast));
            menuStripCustomPm.Items.Add("下级窗口(N)", null, new EventHandler(zoomNext));
            ToolStripSeparator sp4nn = new ToolStripSeparator();
            menuStripCustomPm.Items.Add(sp4nn);
            // OnMakeLineCutPm installs the same MakeZkSectMode instance as the borehole section
            // item, so both commands share its drawn line and its layer.
            menuStripCustomPm.Items.Add("图切剖面", null, new EventHandler(OnMakeLineCutPm));
        }
        /// <summary>
        /// 处理键盘按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.I)
            {
            }
            // Key releases are passed to the base tool's handler whichever key they are.
            return base.OnKeyUp(sender, e);
        }
        
        /// <summary>
        /// 显示上级窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void zoomLast(object sender, EventArgs e)
        {
            // The history, reset and refresh handlers also put the saved cursor back before
            // calling the control. The zoom and move handlers below do not touch the cursor.
            control.MouseWheelZoom = true;
            control.Cursor = oldCursor;
            control.OnShowPreWnd();
        }
        /// <summary>
        /// 显示下级窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void zoomNext(object sender, EventArgs e)
        {
            control.MouseWheelZoom = true;
            control.Cursor = oldCursor;
            control.OnShowNextWnd();
        }
        /// <summary>
        /// 复位窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void zoomReset(object sender, EventArgs e)
        {
            control.MouseWheelZoom = true;
            control.Cursor = oldCursor;
            // Restore resets the view, while zoomUpdate's Refresh only redraws the current view.
            control.Restore();
        }
        /// <summary>
        /// 窗口刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void zoomUpdate(object sender, EventArgs e)
        {
            control.MouseWheelZoom = true;
            control.Cursor = oldCursor;
            control.Refresh();
        } 
        /// <summary>
        /// 放大窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void zoomIn(object sender, EventArgs e)
        {
            // ZoomIn, ZoomOut and Move are called with no coordinates. They use only the control's
            // own state.
            control.MouseWheelZoom = true;
            control.ZoomIn();
        }
        /// <summary>
        /// 缩小窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void zoomOut(object sender, EventArgs e)
        {
            control.MouseWheelZoom = true;
            control.ZoomOut();
        } 
        /// <summary>
        /// 移动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void zoomMove(object sender, EventArgs e)
        {
            control.MouseWheelZoom = true;
            control.Move();
        }
        /// <summary>
        /// 制作钻孔剖面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void onMakeZKSect(object sender, EventArgs e)
        {
            control.Cursor = oldCursor;
            // The section tool is created once and then reused. Its constructor adds a PostRefresh
            // handler, so making a new one on every click would stack up handlers that each redraw
            // their own line.
            if (makePmObj == null)
            {
                makePmObj = new MakeZkSectMode(App);
            }
            // The layer is copied again on each activation. Otherwise the reused tool would keep
            // the layer from an earlier right-click, and DoSect reads it to find the map URL.
            makePmObj.Activelayer = Activelayer;
            control.SetBasTool(null);
            control.SetBasTool(makePmObj);
        }
        
        /// <summary>
        /// 制作钻孔组合体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void onZKMode(object sender, EventArgs e)
        {
            control.Cursor = oldCursor;
            // One MakeZk3DMode instance serves five handlers, which differ only in the MakeType
            // code they set: 0 here, 1 in onZKMode2, 2 for editing, 3 for the info query and 4 for
            // the histogram.
            if (makeObj == null)
            {
                makeObj = new MakeZk3DMode(App);
            }
            makeObj.Activelayer = Activelayer;
            makeObj.MakeType = 0;
            control.SetBasTool(null);
            control.SetBasTool(makeObj);
        }
        //---------------------------------------------------------------------
        public void onZKMode2(object sender, EventArgs e)
        {
            control.Cursor = oldCursor;
            if (makeObj == null)
            {
                makeObj = new MakeZk3DMode(App);
            }
            makeObj.Activelayer = Activelayer;
            // MakeType is set on every call because the instance is shared and would otherwise
            // keep the last value.
            makeObj.MakeType = 1;
            control.SetBasTool(null);
            control.SetBasTool(makeObj);
        }
        /// <summary>
        /// 钻孔编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void onZKEdit(object sender, EventArgs e)
        {
            control.Cursor = oldCursor;
            if (makeObj == null)
            {
                makeObj = new MakeZk3DMode(App);
            }
            makeObj.Activelayer = Activelayer;
            makeObj.MakeType = 2;
            control.SetBasTool(null);
            control.SetBasTool(makeObj);
        }
        /// <summary>
        /// 钻孔属性查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void onZKShowInfo(object sender, EventArgs e)
        {
            control.Cursor = oldCursor;
            if (makeObj == null)
            {
                makeObj = new MakeZk3DMode(App);
            }
            makeObj.Activelayer = Activelayer;
            makeObj.MakeType = 3;
            control.SetBasTool(null);
            control.SetBasTool(makeObj);
        }

        /// <summary>
        /// 制作钻孔柱状图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void onMakeZKHoleHist(object sender, EventArgs e)
        {
            control.Cursor = oldCursor;
            if (makeObj == null)
            {
                makeObj = new MakeZk3DMode(App);
            }
            makeObj.Activelayer = Activelayer;
            makeObj.MakeType = 4;
            control.SetBasTool( null);
            control.SetBasTool( makeObj);
        }
        /// <summary>
        /// 制作图切剖面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //------------------------------------------------------------------
        public void OnMakeLineCutPm(object sender, EventArgs e)
        {
            control.Cursor = oldCursor;
            if (makePmObj == null)
            {
                makePmObj = new MakeZkSectMode(App);
            }
            makePmObj.Activelayer = Activelayer;
            control.SetBasTool( null);
            control.SetBasTool( makePmObj);
        }
        /// <summary>
        /// 响应右键菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        //---------------------------------------------------------------------
        public override int OnContextMenu(int X, int Y)
        {
            // The menu is shown only when this object is the control's active tool; otherwise the
            // method returns 0 and shows nothing. When a MakeZkSectMode is active, its override
            // calls this one with itself as this, so the check still passes for it.
            if (control.ActiveTool != this)
            {
                return 0;
            }
            // The active layer is read from the application at every right-click. This is the
            // value the borehole handlers later pass on to their tools.
            Activelayer = GMRunTime.GetActiveLayer(App);

            // With no active layer, only the view commands are offered.
            if (Activelayer == null)
            {
                control.MouseWheelZoom = true;
                control.ContextMenuStrip = menuStripOrig;
            }
            else
            {
                // Only layers with geometry type 2052 get the borehole menu; any other active
                // layer gets the plain one.
                if (Activelayer.m_geoType == 2052)
                {
                    control.ContextMenuStrip = menuStripCustom;
                }
                else
                {
                    control.ContextMenuStrip = menuStripOrig;
                }
            }

            // The branches above attach a menu to every layer; this only matters while the plain
            // menu is null.
            if (control.ContextMenuStrip == null)
            {
                control.ContextMenuStrip = menuStripOrig;
            }

            // Show takes X and Y relative to the control. The method returns 1 after this point.
            if (control.ContextMenuStrip != null)
            {
                control.ContextMenuStrip.Show(control, X, Y);
            }
            return 1;
        }
        /// <summary>
        /// 滚轮事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        //------------------------------------------------------------------
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return base.OnMouseWheel(sender, e);
        }
        /// <summary>
        /// 取得菜单
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        //--------------------------------------------------------------------
        public ContextMenuStrip GetMenu(short type)
        {
            // Type 0 gives the plain menu and 1 the borehole menu. Any other value, including 2,
            // gives null, so the second custom menu is never returned.
            if (type == 0)
                return menuStripOrig;
            else if (type == 1)
                return menuStripCustom;
            else
                return null;
        }
        /// <summary>
        /// 设置菜单
        /// </summary>
        /// <param name="menu"></param>
        //--------------------------------------------------------------------
        public void SetMenuStrip(ContextMenuStrip menu)
        {
            // A null argument falls back to the plain menu, so this method never sets the
            // control's menu to null while the constructor's menu exists.
            if (menu != null)
                control.ContextMenuStrip = menu;
            else
                control.ContextMenuStrip = menuStripOrig;
        }
    }
}
