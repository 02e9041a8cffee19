/*
 * Menu command that opens coordinate grid settings for the active layer's volume model. OnCreate
 * stores the host application and subscribes to state changes. After that, every state change
 * recomputes the enabled state from the active point-type layer. OnClick finds the active layer,
 * turns on the volume display if it is not in show mode, and then sends the grid-setting operation
 * for the layer's 3D URL to the shared GeoVolumeModeSingle instance.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.GeoObjects;

namespace RalteTec.G3DAttrModeling.Plugin
{
    /// <summary>
    /// 菜单命令 - 命令类
    /// </summary>
    public class CmdSetGridParam : ICommand, IPlugin
    {
        public Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.Png_AxisEdit;
            }
        }

        public string Caption
        {
            get { return "坐标网格设置"; }
        }

        public string Category
        {
            get { return "属性模型分析"; }
        }

        public bool Checked
        {
            get { return false;}
        }

        /// <summary>
        /// Always returns false; enabling is driven by PluginContainer.PluginEnable in the
        /// state-change handler instead.
        /// </summary>
        public bool Enabled
        {
            get {return false; }
        }

        /// <summary>
        /// 插件消息内容
        /// </summary>
        public string Message
        {
            get { return "坐标网格设置"; }
        }

        /// <summary>
        /// 插件名称
        /// </summary>
        public string Name
        {
            get { return "坐标网格设置"; }
        }

        public string Tooltip
        {
            get { return "坐标网格设置"; }
        }

        /// <summary>
        /// Does nothing without an active layer or its 3D layer. When show mode is off, the visible
        /// operation is sent before coorGridSetting, so the grid settings act on a displayed
        /// volume.
        /// </summary>
        public void OnClick()
        {
            GMSimpleLayer Layer = GMRunTime.GetActiveLayer(App);
            if (Layer == null)
            {
                return;
            }
            if (Layer.m_g3dLayer==null)
            {
                return;
            }
            if (GeoVolumeModeSingle.ISShowMode()==false)
            {
                GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(Layer.m_g3dLayer.URL, VolumeOper.visible);
            }
            GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(Layer.m_g3dLayer.URL, VolumeOper.coorGridSetting);
        }

        /// <summary>
        /// Must run before any click or state event, since both use App. A null hook skips the
        /// subscription, leaving the enabled state untouched.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            App = hook;
            if (App != null)
            { 
                App.StateManager.StateChangedEvent+=new StateChangedHandler(StateManager_StateChangedEvent);
            }       
        }

        /// <summary>
        /// 主要应用程序引用
        /// </summary>
        private IApplication App;

        #region 变量定义
        private GMSimpleLayer ActiveLayer = null;
        #endregion

        /// <summary>
        /// The same rule as the filter command: enabled only for an existing point-type active
        /// layer whose type code is 3111 or 3101; otherwise disabled.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.Pnt);
            if (ActiveLayer == null)
            {
                App.PluginContainer.PluginEnable(this, false);
                return;
            }
            if (ActiveLayer.m_geoType != 3111 && ActiveLayer.m_geoType != 3101)
            {
                App.PluginContainer.PluginEnable(this, false);
            }
            else
                App.PluginContainer.PluginEnable(this, true);
        }
    }
}
