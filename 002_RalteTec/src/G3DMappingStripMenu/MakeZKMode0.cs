/*
 * Adds a command that installs a shared MakeZk3DMode tool with mode 0 on the map view. The host
 * from OnCreate is kept and is needed when the tool is first built, so the call order is OnCreate,
 * then OnClick. Each state change resets Activelayer to the active point layer and enables the
 * command only when that layer's m_geoType is 2052. Each click pushes the stored layer and the
 * mode into the tool before installing it.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.Geologic.Map;
using RalteTec.G3DMappingBase;
using RalteTecPluginModelingFun.Properties;

namespace G3DMappingStripMenu
{
    public class MakeZKMode0 : ICommand
    {
        private IApplication app;
        /// <summary>
        /// Built once, on the first click, and then reused. Only its layer and mode change between
        /// clicks.
        /// </summary>
        private MakeZk3DMode makeObj = null;
        /// <summary>
        /// Null until the state-change handler has run. A click before that passes null to the
        /// tool.
        /// </summary>
        public GMSimpleLayer Activelayer = null;


        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return Resources.BHModeing; }
        }

        public string Caption
        {
            get { return "钻孔三维展示"; }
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
            get { return "钻孔三维展示"; }
        }

        public string Name
        {
            get { return "钻孔三维展示"; }
        }

        public string Tooltip
        {
            get { return "钻孔三维展示"; }
        }

        /// <summary>
        /// Starts the tool on the map view (钻孔建模: drag a rectangle to model its holes), as the map's right-click menu does.
        /// </summary>
        public void OnClick()
        {
            if (makeObj == null)
            {
                makeObj = new MakeZk3DMode(app);
            }
            makeObj.Activelayer = Activelayer;
            makeObj.MakeType = 0;
            // Setting the tool to null and then to this instance runs both calls, even when the
            // same instance is already installed.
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
                // The result of this one comparison is all that decides whether the command is
                // enabled.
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
