/*
 * Builds and shows a volume model for the active 3-D layer when the command is clicked. OnClick
 * finds that layer's render node in scene 0 of the 3-D map control and hands the layer URL and the
 * node handle to MenuBarModelingAndAnalysis. It then fetches the volume model, creates it, makes
 * it visible and calls DbClick on it. After that it switches on a fixed set of related analysis
 * commands through the plugin container. OnCreate must run first, because every step of OnClick
 * reads the stored application hook.
 */
#define DEBUGEx
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Map;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.Geologic.Model.VolumeModel;
namespace RalteTec.G3DAttrModeling.Plugin
{
    public class CmdCreateVolume : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {

        #region 属性
        /// <summary>
        /// Set only by OnCreate. OnClick reads the active layer, the map control and the plugin
        /// container through it.
        /// </summary>
        private RalteTec.PluginEngine.IApplication hk = null;
        /// <summary>
        /// This command has no icon, so the getter returns null.
        /// </summary>
        public System.Drawing.Bitmap Bitmap { get { return null; } }
        public string Caption
        {
            get
            {
                return "体模型显示";
            }
        }
        public string Category
        {
            get
            {
                return "属性模型分析";
            }
        }
        public bool Checked { get { return false; } }
        /// <summary>
        /// Always reports enabled. OnClick does the filtering itself and ignores clicks when there
        /// is no active layer or the layer is not 3-D.
        /// </summary>
        public bool Enabled { get { return true; } }
        public string Message { get { return ""; } }
        public string Name { get { return "CmdCreateVolume"; } }
        public string Tooltip { get { return ""; } }
        public void OnClick()
        {
            GMSimpleLayer simpleLayer = GMRunTime.GetActiveLayer(hk);
            SceneControl control = (SceneControl)GMRunTime.GetMapControl(hk, CtrlType.G3DMapControl);
            if (simpleLayer != null)
            {
                // Only a layer whose m_dim is 3 goes on. Any other value leaves the click with no
                // effect.
                if (simpleLayer.m_dim == 3)
                {
                    G3DLayer g3dLayer = simpleLayer.m_g3dLayer;
                    Scene scene = control.GetScene(0);
                    // The layer's render index chooses the node inside scene 0. That node's handle
                    // is passed on, together with the layer URL.
                    uint nRenderIndex = (uint)g3dLayer.GetLayerRenderIndex();
                    Render3DNode node = control.GetRenderNode(scene, nRenderIndex, 0);
                    // SetDataInfo is called before GetVolumeModel. setSceneControl is called
                    // whether or not a model comes back.
                    MenuBarModelingAndAnalysis.SetDataInfo(g3dLayer.URL, node.Handle);
                    GeoVolumeMdl volumeModel = MenuBarModelingAndAnalysis.GetVolumeModel();
                    MenuBarModelingAndAnalysis.setSceneControl(control);
                    // A null model ends the click here, so none of the dependent commands below
                    // are enabled.
                    if (volumeModel == null)
                    {
                        return;
                    }
                    // The model is created first, then shown, then DbClick is called, in that
                    // order.
                    volumeModel.CreateModel();
                    volumeModel.SetVisible(true);
                    volumeModel.DbClick();
                    // Each dependent command is looked up by its full type name
                    // (typeof(...).ToString()) and cast with as, then enabled. This is the point
                    // where the analysis tools are switched on once a model exists.
                    CmdFilterAttr cmdFilter = hk.PluginContainer.Commands[typeof(CmdFilterAttr).ToString()] as CmdFilterAttr;
                    hk.PluginContainer.PluginEnable(cmdFilter, true);
                    CmdCut cmdCut = hk.PluginContainer.Commands[typeof(CmdCut).ToString()] as CmdCut;
                    hk.PluginContainer.PluginEnable(cmdCut, true);

                    CmdDemPath cmdDemPath = hk.PluginContainer.Commands[typeof(CmdDemPath).ToString()] as CmdDemPath;
                    hk.PluginContainer.PluginEnable(cmdDemPath, true);

                    CmdDisplayGrid cmdDisplayGrid = hk.PluginContainer.Commands[typeof(CmdDisplayGrid).ToString()] as CmdDisplayGrid;
                    hk.PluginContainer.PluginEnable(cmdDisplayGrid, true);

                    CmdSetGridParam cmdSetGridParam = hk.PluginContainer.Commands[typeof(CmdSetGridParam).ToString()] as CmdSetGridParam;
                    hk.PluginContainer.PluginEnable(cmdSetGridParam, true);

                    CmdCentralCfg cmdCentralCfg = hk.PluginContainer.Commands[typeof(CmdCentralCfg).ToString()] as CmdCentralCfg;
                    hk.PluginContainer.PluginEnable(cmdCentralCfg, true);

                    CmdDynamicCut cmdDynamicCut = hk.PluginContainer.Commands[typeof(CmdDynamicCut).ToString()] as CmdDynamicCut;
                    hk.PluginContainer.PluginEnable(cmdDynamicCut, true);

                    CmdTraceIsoLine cmdTraceIsoLine = hk.PluginContainer.Commands[typeof(CmdTraceIsoLine).ToString()] as CmdTraceIsoLine;
                    hk.PluginContainer.PluginEnable(cmdTraceIsoLine, true);

                    CmdTraceIsoSurface cmdTraceIsoSurface = hk.PluginContainer.Commands[typeof(CmdTraceIsoSurface).ToString()] as CmdTraceIsoSurface;
                    hk.PluginContainer.PluginEnable(cmdTraceIsoSurface, true);

                    CmdTraceIsoVolume cmdTraceIsoVolume = hk.PluginContainer.Commands[typeof(CmdTraceIsoVolume).ToString()] as CmdTraceIsoVolume;
                    hk.PluginContainer.PluginEnable(cmdTraceIsoVolume, true);

                    CmdResetDisplay cmdResetDisplay = hk.PluginContainer.Commands[typeof(CmdResetDisplay).ToString()] as CmdResetDisplay;
                    hk.PluginContainer.PluginEnable(cmdResetDisplay, true);
                }
            }
        }

        /// <summary>
        /// The hook is stored only when it is non-null. A null hook leaves hk unchanged.
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
            }
        }
        #endregion
    }
}
