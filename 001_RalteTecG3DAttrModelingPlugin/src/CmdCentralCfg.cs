/*
 * A plugin command that asks the volume-model singleton to run its inner-surface operation on the
 * active layer's 3D model. OnCreate stores the application and subscribes to state changes. On
 * each state change the command looks up the active layer again and turns itself on or off through
 * the plugin container, which is why the Enabled getter can stay a constant false. OnClick reads
 * the active layer again when it is clicked and does not use the ActiveLayer field.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.G3DMappingBase;
using RalteTec.G3DAttrModeling.Plugin.Properties;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;

namespace RalteTec.G3DAttrModeling.Plugin
{
    public class CmdCentralCfg : ICommand
    {
        private IApplication App = null;
        public Bitmap Bitmap
        {
            get { return Resources.Png_MidlleSurfaceMode; }


        }

        public string Caption
        {
            get { return "中段面建模"; }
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
            get { return "中段面建模"; }
        }

        public string Name
        {
            get { return "中段面建模"; }
        }

        public void OnClick()
        {
            // A null layer, or a layer without m_g3dLayer, ends the click with no effect;
            // otherwise the URL of m_g3dLayer names the model to act on.
            GMSimpleLayer layer = GMRunTime.GetActiveLayer(App);

                    if (layer==null)
                    {
                    }
                    else
                    {
                    
                        if (layer.m_g3dLayer == null) return;

                        // When ISShowMode reports false, a visible request is sent first, so the
                        // inner-surface request comes after it.
                        if (!GeoVolumeModeSingle.ISShowMode())
                        {
                            GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.visible);
                        }

                        GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.innerSurface); 
                }
        }

        public string Tooltip
        {
            get { return "中段面建模"; }
        }
        GMSimpleLayer ActiveLayer = null;
        public void OnCreate(IApplication hook)
        {
            App = hook;
            // With a null hook, no handler is attached and App stays null, so state changes never
            // toggle this command.
            if (App != null)
            {
                App.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The command is enabled only when an active geoArc-class layer exists and its
            // m_geoType is 3101 or 3111. For example, a null layer and an m_geoType of 3100 both
            // disable it.
            ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.geoArc);
            if (ActiveLayer == null)
            {
                App.PluginContainer.PluginEnable(this, false);
            }
            else if(ActiveLayer.m_geoType!=3111&&ActiveLayer.m_geoType!=3101)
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
