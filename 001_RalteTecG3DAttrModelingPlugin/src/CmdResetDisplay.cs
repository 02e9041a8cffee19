/*
 * Provides three plugin commands in one category that act on the volume of the active layer
 * through the GeoVolumeModeSingle singleton. OnCreate stores the application and subscribes to its
 * state changes. After that, each state change re-checks the active layer and enables the command
 * only when its m_geoType is 3111 or 3101. On click, each command fetches the active layer again,
 * exits if it or its m_g3dLayer is null, and passes the layer URL with a VolumeOper to
 * treeControl_ItemClickEvent. Restore and static cut first send VolumeOper.visible when ISShowMode
 * reports false; close sends its operation alone.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using RalteTec.G3DAttrModeling.Plugin.Properties;

using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Model;
using RalteTec.Geologic.Map;

using RalteTec.PluginEngine;
using RalteTec.UI.Controls;
using RalteTec.G3DMappingBase;

namespace RalteTec.G3DAttrModeling.Plugin
{
    /// <summary>
    /// Command that sends VolumeOper.restore for the active layer's volume.
    /// </summary>
    public class CmdResetDisplay : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        /// <summary>
        /// Assigned only in OnCreate, so every other member depends on OnCreate having run first.
        /// </summary>
        private RalteTec.PluginEngine.IApplication m_application = null;
        /// <summary>
        /// Written by the state handler for the enable check only; OnClick looks up its own layer
        /// with GetActiveLayer instead of reading this field.
        /// </summary>
        private GMSimpleLayer ActiveLayer = null;
        public CmdResetDisplay()
        {

        }
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                return Resources.Png_RefreshView;
            }
        }

        public string Caption
        {
            get
            {
                return "模型还原";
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
            get { return false; }
        }

        /// <summary>
        /// This getter returns the constant false; the command is switched on and off through
        /// PluginContainer.PluginEnable in the state handler.
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get
            {
                return "模型还原";
            }
        }

        /// <summary>
        /// Unlike CmdCut, Name here is the class name, while Caption, Message and Tooltip share one
        /// text.
        /// </summary>
        public string Name
        {
            get { return "CmdResetDisplay"; }
        }

        /// <summary>
        /// Each click looks the active layer up again, so a null layer or a layer without
        /// m_g3dLayer makes the click do nothing.
        /// </summary>
        public void OnClick()
        {
            GMSimpleLayer layer = GMRunTime.GetActiveLayer(m_application);
            if (layer == null) return;
            if (layer.m_g3dLayer == null) return;
            // When ISShowMode is false, a visible request is sent first; the restore request below
            // is sent in both cases, always after the visible one.
            if (!GeoVolumeModeSingle.ISShowMode())
                GeoVolumeModeSingle.GetSingle(m_application).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.visible);
            GeoVolumeModeSingle.GetSingle(m_application).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.restore);
        }

        /// <summary>
        /// The handler is attached only when hook is non-null, so a null hook leaves the command
        /// without enable updates.
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            m_application = hook;
            if (m_application != null)
            {
                m_application.StateManager.StateChangedEvent +=
                    new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Uses GetActiveLayerByClsGeoType with GeoCLSGEO, which is a different lookup from the one
        /// OnClick uses.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {

            ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(m_application, RalteTec.GeoObjects.GeomType.GeoCLSGEO);
            if (ActiveLayer == null)
            {
                m_application.PluginContainer.PluginEnable(this, false);
                return;
            }
            // Both inequalities must hold to disable, so the command is enabled only for 3111 or
            // 3101; for example, 3101 enables it and 3100 disables it.
            if (ActiveLayer.m_geoType != 3111
                && ActiveLayer.m_geoType != 3101)
            {
                m_application.PluginContainer.PluginEnable(this, false);
                return;
            }
            m_application.PluginContainer.PluginEnable(this, true);
        }

        public string Tooltip
        {
            get
            {
                return "模型还原";
            }
        }

        #endregion
    }
    /// <summary>
    /// Command that sends VolumeOper.Close for the active layer's volume.
    /// </summary>
    public class CmdAttModeClose : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        /// <summary>
        /// Same role as in CmdResetDisplay: set in OnCreate and required by both the handler and
        /// OnClick.
        /// </summary>
        private RalteTec.PluginEngine.IApplication m_application = null;
        private GMSimpleLayer ActiveLayer = null;
        public CmdAttModeClose()
        {

        }
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                return Resources.Png_RefreshView;
            }
        }

        public string Caption
        {
            get
            {
                return "模型关闭";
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
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get
            {
                return "模型关闭";
            }
        }

        public string Name
        {
            get { return "CmdAttModeClose"; }
        }

        public void OnClick()
        {
            GMSimpleLayer layer = GMRunTime.GetActiveLayer(m_application);
            if (layer == null) return;
            if (layer.m_g3dLayer == null) return;
            // No ISShowMode check or visible step here; Close is sent directly.
            GeoVolumeModeSingle.GetSingle(m_application).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.Close);
        }

        /// <summary>
        /// Same subscription rule as CmdResetDisplay: a null hook attaches no handler.
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            m_application = hook;
            if (m_application != null)
            {
                m_application.StateManager.StateChangedEvent +=
                    new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Applies the same layer and m_geoType 3111/3101 rule as CmdResetDisplay, so the two
        /// commands enable and disable together.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(m_application, RalteTec.GeoObjects.GeomType.GeoCLSGEO);
            if (ActiveLayer == null)
            {
                m_application.PluginContainer.PluginEnable(this, false);
                return;
            }
            if (ActiveLayer.m_geoType != 3111
                && ActiveLayer.m_geoType != 3101)
            {
                m_application.PluginContainer.PluginEnable(this, false);
                return;
            }
            m_application.PluginContainer.PluginEnable(this, true);
        }

        public string Tooltip
        {
            get
            {
                return "模型关闭";
            }
        }

        #endregion
    }
    /// <summary>
    /// Command that sends VolumeOper.staticCut for the active layer's volume.
    /// </summary>
    public class CmdCut : RalteTec.PluginEngine.ICommand, RalteTec.PluginEngine.IPlugin
    {
        private RalteTec.PluginEngine.IApplication m_application = null;
        private GMSimpleLayer ActiveLayer = null;
        public CmdCut()
        { }
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                return Resources.Png_StaticCut;
            }
        }

        public string Caption
        {
            get
            {
                return "静态切割";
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
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get
            {
                return "静态切割";
            }
        }

        /// <summary>
        /// Here Name returns the same text as Caption rather than the class name.
        /// </summary>
        public string Name
        {
            get { return "静态切割"; }
        }

        public void OnClick()
        {
            GMSimpleLayer layer = GMRunTime.GetActiveLayer(m_application);
            if (layer == null) return;
            if (layer.m_g3dLayer == null) return;
            // Same ordering as restore: a visible request goes out first only when ISShowMode is
            // false, then staticCut.
            if (!GeoVolumeModeSingle.ISShowMode())
                GeoVolumeModeSingle.GetSingle(m_application).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.visible);
            GeoVolumeModeSingle.GetSingle(m_application).treeControl_ItemClickEvent(layer.m_g3dLayer.URL, VolumeOper.staticCut);
        }

        /// <summary>
        /// Unlike the other two commands, hook is dereferenced without a null check, so it must be
        /// non-null here.
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            m_application = hook;
            m_application.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        /// <summary>
        /// Same enable rule: no GeoCLSGEO layer, or an m_geoType other than 3111 or 3101, disables
        /// the command.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            ActiveLayer = GMRunTime.GetActiveLayerByClsGeoType(m_application, RalteTec.GeoObjects.GeomType.GeoCLSGEO);
            if (ActiveLayer == null)
            {
                m_application.PluginContainer.PluginEnable(this, false);
                return;
            }
            if (ActiveLayer.m_geoType != 3111
                && ActiveLayer.m_geoType != 3101)
            {
                m_application.PluginContainer.PluginEnable(this, false);
                return;
            }
            m_application.PluginContainer.PluginEnable(this, true);
        }

        public string Tooltip
        {
            get
            {
                return "静态切割";
            }
        }

        #endregion
    }
}
