using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Map;
using RalteTec.G3DMappingBase;
using RalteTec.G3DGeoModeling.Plugin;

namespace RalteTec.G3DStratRegModel
{
    /// <summary>
    /// Toolbar command for setting standard strata and zone information, gated by the same
    /// active-layer rule as the automatic-modelling command.
    /// </summary>
    public class CmdSetStdLayReg :ICommand
    {
        private IApplication hk = null;
      
        private GMSimpleLayer Activelayer;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTecPluginModelingFun.Properties.Resources.zkEditTable; }
        }

        public string Caption
        {
            get { return "设置标准地层与分区信息"; }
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
            get { return ""; }
        }

        public string Name
        {
            get { return "SetStdGeoRegInfo"; }
        }

        public string Tooltip
        {
            get { return ""; }
        }

        public void OnCreate(IApplication hook)
        {
            hk = hook;
            if (hk != null)
            {
                // Subscribing at creation makes the enabled state follow every application state
                // change.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Looks up the active point-geometry layer; null when none is active.
            Activelayer = GMRunTime.GetActiveLayerByClsGeoType(hk, GeomType.GeomPnt);

            if (Activelayer != null)
            {
                // Only m_geoType 2052 enables the command; every other type, and a missing layer,
                // disables it.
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
    }
}
