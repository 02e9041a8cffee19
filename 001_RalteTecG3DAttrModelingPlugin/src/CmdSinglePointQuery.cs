/*
 * Runs a single-point query on the active layer's volume model by sending that layer's URL to the
 * GeoVolumeModeSingle singleton. If the show mode is off, the query is preceded by a visibility
 * operation. The command's enabled state follows application state changes: OnCreate subscribes to
 * StateChangedEvent. Each event enables the command only when there is an active point-class layer
 * whose m_geoType is Surface or Material.
 */
#define DEBUGEx
using System.Windows.Forms;
using RalteTec.G3DMappingBase;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
namespace RalteTec.G3DAttrModeling.Plugin
{
    public class CmdSinglePointQuery : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region 属性
        private RalteTec.PluginEngine.IApplication hk = null;
        public System.Drawing.Bitmap Bitmap { get {
            return Properties.Resources.Png_SearchOnePnt;
        } }
        public string Caption
        {
            get
            {
                return "查询单点查询";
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
        public bool Enabled { get { return true; } }
        public string Message { get { return "查询单点查询"; } }
        public string Name { get { return "查询单点查询"; } }
        public string Tooltip { get { return "查询单点查询"; } }
        public bool bStart = false;
        /// <summary>
        /// Refreshed on every state-change event and used only there. OnClick looks up the active
        /// layer again instead of reading this field.
        /// </summary>
        private GMSimpleLayer ActiveLayer = null;
        public void OnClick()
        {
            GMSimpleLayer simpleLayer = GMRunTime.GetActiveLayer(hk);
            // A missing layer, or a layer without m_g3dLayer, ends the click silently.
            if (simpleLayer == null)
            {
                return;
            }
            if (simpleLayer.m_g3dLayer==null)
                return;

            // When ISShowMode returns false, the visible operation is sent before the query. When
            // it returns true, only QueryPnt is sent.
            if (!GeoVolumeModeSingle.ISShowMode())
            {
                GeoVolumeModeSingle.GetSingle(hk).treeControl_ItemClickEvent(simpleLayer.m_g3dLayer.URL, VolumeOper.visible);
            }
            GeoVolumeModeSingle.GetSingle(hk).treeControl_ItemClickEvent(simpleLayer.m_g3dLayer.URL, VolumeOper.QueryPnt);
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                // The handler is attached only when the hook is non-null. Without it, this class
                // never updates the command's enabled state.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {

            // Searches for an active layer of the POINT geometry class. Null here means no such
            // layer exists.
            ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(hk, GeomType.POINT);
            if (ActiveLayer == null)
            {
                hk.PluginContainer.PluginEnable(this, false);
                return;
            }
            else
            {
                // Example: an active point layer with m_geoType Surface enables the command. A
                // Material layer also enables it. Any other StratifyType value disables it.
                if ((ActiveLayer.m_geoType == StratifyType.Surface) || (ActiveLayer.m_geoType == StratifyType.Material))
                {
                    hk.PluginContainer.PluginEnable(this, true);
                    return;
                }
                else
                {
                    hk.PluginContainer.PluginEnable(this, false);
                    return;
                }
            }
        }
        #endregion
    }
}
