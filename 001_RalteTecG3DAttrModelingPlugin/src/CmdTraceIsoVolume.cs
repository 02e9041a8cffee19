/*
 * Runs iso-volume tracing on the active layer's 3D model. OnCreate keeps the host and subscribes
 * to state changes. Each change finds the active region layer and enables the command only for two
 * geometry codes. OnClick returns quietly without an active layer or 3D layer. Otherwise it sends
 * the model URL to the shared volume-mode singleton: first as a visible request when no mode view
 * is shown, then as the entity-tracking request.
 */
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.PluginEngine;

namespace RalteTec.G3DAttrModeling.Plugin
{
    /// <summary>
    /// Toolbar command that runs iso-volume tracing on the active 3D model layer, building the
    /// volume view first when it is not shown.
    /// </summary>
    public class CmdTraceIsoVolume : ICommand, IPlugin
    {
        private IApplication App;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.G3DAttrModeling.Plugin.Properties.Resources.Png_EntCrack; }
        }

        public string Caption
        {
            get { return "等值体追踪"; }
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
            get { return false; }
        }

        public string Message
        {
            get { return "等值体追踪"; }
        }

        public string Name
        {
            get { return "等值体追踪"; }
        }

        public string Tooltip
        {
            get { return "等值体追踪"; }
        }
        public void OnClick()
        {
            ///查看是否有g3d图层
            RalteTec.Geologic.Map.GMSimpleLayer layer = RalteTec.G3DMappingBase.GMRunTime.GetActiveLayer(App);
            if (layer == null)
            {
                return;
            }
            if (layer.m_g3dLayer == null)
            {
                return;
            }
            // The visible request comes first, so the tracking request that follows is handled by
            // a view built for this layer's URL.
            if (GeoVolumeModeSingle.ISShowMode() == false)
            {
                //尝试创建体模型
                GeoVolumeModeSingle.GetSingle(this.App).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.visible);
            }
            GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.entityTrack);
        }
        /// <summary>
        /// Set only by the state handler, from a lookup by region geometry. OnClick does not read
        /// it.
        /// </summary>
        RalteTec.Geologic.Map.GMSimpleLayer ActiveLayer = null;
        public void OnCreate(IApplication hook)
        {
            this.App = hook;
            // A null host leaves no handler attached, so the container's enabled state is never
            // set by this command.
            if (this.App != null)
            {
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
                // These are the same two codes the constraint command accepts. A region layer with
                // any other code disables tracing.
                if (ActiveLayer.m_geoType != 3111 && ActiveLayer.m_geoType != 3101)
                {
                    App.PluginContainer.PluginEnable(this, false);
                }
                else
                    App.PluginContainer.PluginEnable(this, true);
            }
        }
        #endregion
    }
}
