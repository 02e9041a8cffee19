/*
 * Plugin command whose enabled state follows the application's active layer. OnCreate subscribes
 * to the state manager. On every state change the handler looks up the active point-type layer and
 * enables the command only when that layer's geo type code is 2052. In all other cases, including
 * when no such layer exists, it disables the command.
 */
using RalteTec.PluginEngine;

namespace RalteTec.G3DStratRegModel
{
    public partial class CmdCreateStdLayer : ICommand
    {
        private IApplication hk;
        /// <summary>
        /// Refreshed on every state change; null when no point-type layer is active.
        /// </summary>
        private RalteTec.Geologic.Map.GMSimpleLayer Activelayer;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTecPluginModelingFun.Properties.Resources.CreateTable; }
        }

        public string Caption
        {
            get
            {
                return "创建标准层表";
            }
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
            get { return "CmdCreateStdLayer"; }
        }

        public void OnCreate(IApplication hook)
        {
            hk = hook;
            if (null != hk)
            {
                // Without a hook no handler is attached, so state events never change the enabled
                // state.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            Activelayer = RalteTec.G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(hk, RalteTec.GeoObjects.GeomType.GeomType_Pnt);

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
        public string Tooltip
        {
            get { return ""; }
        }

        #endregion
    }
}
