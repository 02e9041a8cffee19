/*
 * Opens the constrained-zone modelling dialog for the active borehole layer. The state-change
 * handler registered in OnCreate stores the active point layer and enables the command only when
 * its m_geoType is 2052. OnClick hands that layer and the application's map control to
 * Dlg3DGModelParaSet and leaves it open.
 */
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.Geologic.Map;
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects;
using RalteTec_G3DMapping_Plugin;
using RalteTec.UI.Controls;
using RalteTec.PlugUtility;

namespace RalteTec.G3DStratRegModel
{
   public class CmdStratRegAutoModel : ICommand
   {

       /// <summary>
       /// Set from the hook passed to OnCreate; used to find the layer, the map control and the
       /// plugin container.
       /// </summary>
       private IApplication hk = null;
       /// <summary>
       /// Null until the first state change, and then OnClick does nothing.
       /// </summary>
       private GMSimpleLayer Activelayer;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTecPluginModelingFun.Properties.Resources.RegBHModeing; }
        }

        public string Caption
        {
            get { return "约束分区自动建模"; }
        }

        public string Category
        {
            get { return "钻孔建模"; }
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
            get { return "约束分区自动建模"; }
        }

        public string Name
        {
            get { return "约束分区自动建模"; }
        }

        public string Tooltip
        {
            get { return "约束分区自动建模"; }
        }

        /// <summary>
        /// Opens the modelling dialog on the map view and the active borehole layer. It is shown
        /// modeless, because picking the area on the map hides it.
        /// </summary>
        public void OnClick()
        {
            if (Activelayer == null || Activelayer.m_mapLayer == null)
            {
                return;
            }
            // The dialog is built with the same hook that this command holds.
            Dlg3DGModelParaSet dlg = new Dlg3DGModelParaSet(hk);
            // The map control found by GetMapControl is cast to the GIS MapControl type the dialog
            // takes.
            dlg.SetMapControlAndActiveLayer((RalteTec.GISControl.MapControl)GMRunTime.GetMapControl(hk, CtrlType.CTL_MAP), Activelayer);
            // The main window handle is passed as the owner, so the dialog stays above the main
            // window.
            dlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));
        }

        public void OnCreate(IApplication hook)
        {
            hk = hook;
            if (hk != null)
            {
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Enabled only when an active point layer exists and its m_geoType is 2052.
            Activelayer = GMRunTime.GetActiveLayerByClsGeoType(hk, GeomType.GeomPnt);

            if (Activelayer != null)
            {
                if (Activelayer.m_geoType == 2052)
                {
                    hk.PluginContainer.PluginEnable(this, true);
                }
                else
                {
                    hk.PluginContainer.PluginEnable(this, false);
                }
            }
            else
            {
                hk.PluginContainer.PluginEnable(this, false);
            }
        }
        #endregion


        public void AddModel(string url)
        {
        }
    }
}
