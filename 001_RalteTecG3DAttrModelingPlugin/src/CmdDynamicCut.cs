/*
 * A plugin command that starts dynamic cutting of the active layer's volume model and passes mouse
 * moves on to the native picking routine. It is enabled by the same state-change rule as the other
 * analysis commands. OnClick sends dynamicCut to the volume-model singleton, first making the
 * model visible when the singleton is not in show mode. DynamicAnalyze_MouseMove matches the
 * DynamicCutEventHandler signature. It forwards the button state and coordinates, together with
 * the scene control's window handle, to GeoVolMdlPick.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.G3DAttrModeling.Plugin.Properties;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using System.Windows.Forms;
using RalteTec.Geologic.Model.VolumeModel;

namespace RalteTec.G3DAttrModeling.Plugin
{
    public class CmdDynamicCut : ICommand
    {
        
             
        private IApplication App = null;
        public Bitmap Bitmap
        {
            get { return Resources.Png_MoveCut; }


        }

        public string Caption
        {
            get { return "动态切割"; }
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
            get { return "动态切割"; }
        }

        public string Name
        {
            get { return "动态切割"; }
        }

        public void OnClick()
        {
            GMSimpleLayer layer = GMRunTime.GetActiveLayer(App);

            if (layer == null)
            {
            }
            else
            {

                // The click stops when the layer carries no 3D layer; a null layer is already
                // handled by the empty branch above.
                if (layer.m_g3dLayer == null) return;

                if (!GeoVolumeModeSingle.ISShowMode())
                {
                    GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.visible);
                }

                GeoVolumeModeSingle.GetSingle(App).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.dynamicCut);

            }
        }

        public string Tooltip
        {
            get { return "动态切割"; }
        }
        GMSimpleLayer ActiveLayer = null;
        public void OnCreate(IApplication hook)
        {
            // Unlike the sibling commands, App is set only when hook is non-null, so otherwise it
            // stays null.
            if (hook != null)
            {

                App = hook;
              

                App.StateManager.StateChangedEvent +=
                    new StateChangedHandler(StateManager_StateChangedEvent);
               
            }
        }
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The command is enabled for an active geoArc-class layer whose m_geoType is 3101 or
            // 3111, and disabled in every other case.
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

        /// <summary>
        /// ctrl is the scene control, looked up on the first call.
        /// </summary>
        public int DynamicAnalyze_MouseMove(int mousedown, int x, int y)
        {
            // The cast throws InvalidCastException if GetMapControl returns another control type.
            // A null result leaves ctrl null, so the lookup runs again on the next call and
            // ctrl.Handle below throws.
            if (ctrl == null)
                ctrl = (RalteTec.Scene3D.SceneControl)GMRunTime.GetMapControl(App, CtrlType.SCENE);
            // The native result is returned unchanged as the int that DynamicCutEventHandler
            // expects.
            return GeoVolMdlPick.DynamicAnalyze_MouseMove(ctrl.Handle, mousedown, x, y);
        }

        public bool bstart = false;
        private RalteTec.Scene3D.SceneControl ctrl = null;
    }
}
