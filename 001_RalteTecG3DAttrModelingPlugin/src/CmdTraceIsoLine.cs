/*
 * Starts iso-line tracking on the active layer's volume model by sending the layer URL to the
 * GeoVolumeModeSingle singleton. If the show mode is off, the layer is first made visible, and
 * then the lineTrack operation is sent. The Enabled getter always returns false. The command is
 * actually switched on through PluginEnable, either by its own state-change handler or by
 * CmdCreateVolume after a model is built. The handler enables it only for an active point-class
 * layer of type Surface or Material.
 */
#define DEBUGEx
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
namespace RalteTec.G3DAttrModeling.Plugin
{
    public class CmdTraceIsoLine : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        /// <summary>
        /// Assigned unconditionally in OnCreate, so a null hook replaces any earlier value.
        /// </summary>
        private IApplication App;

        private GMSimpleLayer ActiveLayer = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.Png_LineCrack;
            }
        }

        public string Caption
        {
            get
            {
                return "等值线追踪";
            }
        }

        public string Category
        {
            get
            {
                return "属性模型分析";
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                // Fixed at false. Enabling happens from outside this getter, through the plugin
                // container.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return "等值线追踪";
            }
        }
        public string Name
        {
            get
            {
                return "等值线追踪";
            }
        }

        public string Tooltip
        {
            get
            {
                return "等值线追踪";
            }
        }

        public void OnClick()
        {
            GMSimpleLayer simpleLayer = GMRunTime.GetActiveLayer(App);
            if (simpleLayer == null)
            {
                return;
            }
            // A layer without m_g3dLayer has no URL to send, so the click ends here.
            if (simpleLayer.m_g3dLayer == null)
                return;

            // When the show mode is off, visibility is requested first. The lineTrack request is
            // always sent last.
            if (!GeoVolumeModeSingle.ISShowMode())
            {
                GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(simpleLayer.m_g3dLayer.URL, VolumeOper.visible);
            }
            GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(simpleLayer.m_g3dLayer.URL, VolumeOper.lineTrack);
        }

        public void OnCreate(IApplication hook)
        {
            App = hook;
            if (App != null)
            {
                // StateChangedEvent is the only trigger this class uses to re-evaluate whether it
                // is enabled.
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {

            // Looks for an active layer of the POINT geometry class. If none exists, the command
            // is disabled.
            ActiveLayer = RalteTec.G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.POINT);
            if (ActiveLayer == null)
            {
                App.PluginContainer.PluginEnable(this, false);
                return;
            }
            else
            {
                // Surface and Material layers enable the command. Every other geoType disables it.
                if ((ActiveLayer.m_geoType == StratifyType.Surface) || (ActiveLayer.m_geoType == StratifyType.Material))
                {
                    App.PluginContainer.PluginEnable(this, true);
                    return;
                }
                else
                {
                    App.PluginContainer.PluginEnable(this, false);
                    return;
                }
            }
        }
    }
}
