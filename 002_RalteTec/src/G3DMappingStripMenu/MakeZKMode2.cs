/*
 * Registers a command that installs a shared MakeZk3DMode tool with mode 1, not 2, on the map
 * view. OnCreate stores the host and subscribes to its state changes. Each change stores the
 * active point layer in Activelayer and enables the command only for a layer whose m_geoType is
 * 2052. OnClick lazily builds the tool from the stored host, so OnCreate must precede it, then
 * hands the tool the layer and mode and installs it.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.Geologic.Map;
using RalteTec.G3DMappingBase;
using RalteTecPluginModelingFun.Properties;

namespace G3DMappingStripMenu
{
    public class MakeZKMode2 : ICommand
    {
        private IApplication app;
        /// <summary>
        /// Kept across clicks after its lazy creation. Each click rewrites its layer and mode.
        /// </summary>
        private MakeZk3DMode makeObj = null;
        /// <summary>
        /// Written by the state-change handler. It stays null until the first state change and when
        /// no point layer is active.
        /// </summary>
        public GMSimpleLayer Activelayer = null;


        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return Resources.BHModeing; }
        }

        public string Caption
        {
            get { return "钻孔建模多边形模式"; }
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
            get { return "钻孔建模多边形模式"; }
        }

        public string Name
        {
            get { return "钻孔建模多边形模式"; }
        }

        public string Tooltip
        {
            get { return "钻孔建模多边形模式"; }
        }

        /// <summary>
        /// Starts the tool on the map view (钻孔建模: click a polygon (right click closes it) to model its holes), as the map's right-click menu does.
        /// </summary>
        public void OnClick()
        {
            if (makeObj == null)
            {
                makeObj = new MakeZk3DMode(app);
            }
            makeObj.Activelayer = Activelayer;
            // The class name ends in 2 but the mode set here is 1.
            makeObj.MakeType = 1;
            // The reset to null comes before the tool is set, so a repeated click still makes both
            // calls with the cached instance.
            makeObj.control.SetBasTool(null);
            makeObj.control.SetBasTool(makeObj);
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            //状态发生都变化时，更新按钮状态
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        /// <summary>
        /// 状态发生都变化时，更新按钮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            Activelayer = GMRunTime.GetActiveLayerByClsGeoType(app, RalteTec.GeoObjects.GeomType.Pnt);
            if (Activelayer != null)
            {
                if (Activelayer.m_geoType == 2052)
                {
                    app.PluginContainer.PluginEnable(this, true);
                }
                else
                {
                    app.PluginContainer.PluginEnable(this, false);
                }
            }
            else
            {
                app.PluginContainer.PluginEnable(this, false);
            }
        }
        #endregion
    }

}
