/*
 * A plugin command that asks the volume-model singleton to show the coordinate grid for the active
 * layer's 3D model. Its availability follows application state: the handler registered in OnCreate
 * looks up the active geoArc-class layer on every state change and calls PluginEnable, while the
 * Enabled getter itself is a constant false. A click reads the active layer again and makes the
 * model visible if the singleton is not in show mode. It then sends showCoorGrid for that layer's
 * URL.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.G3DMappingBase;
using RalteTec.G3DAttrModeling.Plugin.Properties;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;

namespace RalteTec.G3DAttrModeling.Plugin
{
    public class CmdDisplayGrid : ICommand
    {
       
             
        private IApplication App = null;
        public Bitmap Bitmap
        {
            get { return Resources.Png_ShowAxis; }


        }

        public string Caption
        {
            get { return "显示坐标网格"; }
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
            get { return "显示坐标网格"; }
        }

        public string Name
        {
            get { return "显示坐标网格"; }
        }

        public string Tooltip
        {
            get { return "显示坐标网格"; }
        }

        public void OnClick()
        {
            GMSimpleLayer layer = GMRunTime.GetActiveLayer(App);

            if (layer == null)
            {
            }
            else
            {

                // A layer with no m_g3dLayer has no URL to send, so the click stops here; a null
                // layer goes into the empty branch above and does nothing.
                if (layer.m_g3dLayer == null) return;

                if (!GeoVolumeModeSingle.ISShowMode())
                {
                    GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.visible);
                }

                GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.showCoorGrid);
            }


        }
        GMSimpleLayer ActiveLayer = null;
        public void OnCreate(IApplication hook)
        {
            // App is assigned even when hook is null, but in that case the subscription is
            // skipped.
            App = hook;
            if (App != null)
            {

                App.StateManager.StateChangedEvent +=
                    new StateChangedHandler(StateManager_StateChangedEvent);
               
            }
        }
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The same rule as the other analysis commands applies: an m_geoType of 3101 or 3111
            // enables the command, and any other value or no layer disables it. The result is
            // stored in ActiveLayer, which OnClick does not read.
            ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.geoArc);
            if (ActiveLayer == null)
            {
                App.PluginContainer.PluginEnable(this, false);
            }
            else if (ActiveLayer.m_geoType != 3111 && ActiveLayer.m_geoType != 3101)
            {
                App.PluginContainer.PluginEnable(this, false);
            }
            else
            {
                App.PluginContainer.PluginEnable(this, true);
            }
            return;
        }
    }
}
