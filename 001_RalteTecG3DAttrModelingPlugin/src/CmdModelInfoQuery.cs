/*
 * A toolbar command that runs a whole-model information query on the active layer's 3D volume
 * model. OnCreate stores the host application and subscribes to its state-change event. Each state
 * change enables or disables the command through the plugin container, according to the active
 * region layer's m_geoType. OnClick sends the layer's g3d URL to the shared GeoVolumeModeSingle
 * instance, first asking it to make the model visible if show mode is off, then requesting
 * QueryALL. OnCreate must run first, because both handlers use App.
 */
using RalteTec.G3DAttrModeling.Plugin.RendersetDialog;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Map;
using RalteTec.PluginEngine;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace RalteTec.G3DAttrModeling.Plugin
{
    public class CmdModelInfoQuery : ICommand, IPlugin
    {
        /// <summary>
        /// Set only by OnCreate when it gets a non-null hook; until then it is null.
        /// </summary>
        private IApplication App;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.G3DAttrModeling.Plugin.Properties.Resources.Png_ViewAll; }
        }

        public string Caption
        {
            get { return "查询整体信息"; }
        }

        public string Category
        {
            get { return "属性模型分析"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "查询整体信息"; }
        }

        public string Name
        {
            get { return "查询整体信息"; }
        }

        public string Tooltip
        {
            get { return "查询整体信息"; }
        }
        /// <summary>
        /// Refreshed by the state handler on every state change; OnClick does its own lookup
        /// through GetActiveLayer instead.
        /// </summary>
        RalteTec.Geologic.Map.GMSimpleLayer ActiveLayer;
        public void OnClick()
        {
            ///查看是否有g3d图层
            RalteTec.Geologic.Map.GMSimpleLayer layer = RalteTec.G3DMappingBase.GMRunTime.GetActiveLayer(App);

            // With no active layer, or one without a g3d layer, the click returns without doing
            // anything.
            if (layer == null)
            {
                return;
            }
            if (layer.m_g3dLayer == null)
            {
                return;
            }
            // Outside show mode, a visible operation is sent first so that a volume model exists
            // before the query is made.
            if (GeoVolumeModeSingle.ISShowMode() == false)
            {
                //尝试创建体模型
                GeoVolumeModeSingle.GetSingle(this.App).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.visible);
            }
            GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.QueryALL);
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                // A null hook leaves App unset and attaches no handler, so the enable state is
                // never updated.
                this.App.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            ///如果当前没有活动图层，插件不可用
            ActiveLayer = RalteTec.G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(this.App, RalteTec.GeoObjects.GeomType.GeomRegion);
            if (ActiveLayer == null)
            {
                App.PluginContainer.PluginEnable(this, false);
            }
            else
            {
                // The command is enabled only when the active region layer's m_geoType is exactly
                // 3111 or 3101; any other value, or no region layer at all, disables it.
                if (ActiveLayer.m_geoType != 3111 && ActiveLayer.m_geoType != 3101)
                {
                    App.PluginContainer.PluginEnable(this, false);
                }
                else
                    App.PluginContainer.PluginEnable(this, true);
            }
        }
        #endregion
        public QueryInfo m_QueryInfo = null;
    }
}
