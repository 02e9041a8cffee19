/*
 * Menu command that opens attribute filtering for the active layer's volume model. The host calls
 * OnCreate first, which stores the application and subscribes to state changes. Each state change
 * then re-evaluates whether the command is enabled, based on the active point-type layer. OnClick
 * finds the active layer, makes sure the volume display is in show mode, and forwards a filter
 * operation for the layer's 3D URL to the shared GeoVolumeModeSingle instance.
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
    public class CmdFilterAttr : ICommand, IPlugin
    {
        public Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.Png_see;
            }
        }

        public string Caption
        {
            get { return "属性值过滤"; }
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
        /// Always returns false; the real enabled state is set through PluginContainer.PluginEnable
        /// in the state-change handler.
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
            get { return "属性值过滤"; }
        }

        /// <summary>
        /// 插件名称
        /// </summary>
        public string Name
        {
            get { return "属性值过滤"; }
        }

        public string Tooltip
        {
            get { return "属性值过滤"; }
        }

        public DlgAttributeAnalysis dlg = null;

        /// <summary>
        /// Returns silently when there is no active layer or the layer has no 3D layer. If show
        /// mode is off, a visible operation is sent first, so the volume is shown before the filter
        /// operation is applied to the same URL.
        /// </summary>
        public void OnClick()
        {
            GMSimpleLayer Layer = GMRunTime.GetActiveLayer(App);
            if (Layer == null)
            {
                return;
            }
            if (Layer.m_g3dLayer == null)
            {
                return;
            }
            if (GeoVolumeModeSingle.ISShowMode() == false)
            {
                GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(Layer.m_g3dLayer.URL, VolumeOper.visible);
            }
            GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(Layer.m_g3dLayer.URL, VolumeOper.attributeFilter);
        }

        /// <summary>
        /// App must be set here before OnClick or the state handler run, because both pass it to
        /// GMRunTime. With a null hook no subscription is made, so the enabled state is never
        /// updated.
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
        /// Enables the command only when a point-type active layer exists and its geometry type
        /// code is 3111 or 3101. A missing layer, or any other code, disables it.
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
