/*
 * Provides a command that switches the map view to a shared MakeZk3DMode tool set to mode 3.
 * OnCreate keeps the host and hooks its state-changed event. On each event, the handler finds the
 * active point layer and keeps it, and enables the command only if that layer's m_geoType is 2052.
 * OnClick builds the tool once from the kept host, gives it the current layer and mode, and
 * installs it.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.Geologic.Map;
using RalteTecPluginModelingFun.Properties;
using RalteTecPluginModelingFun;
using RalteTec.G3DMappingBase;

namespace G3DMappingStripMenu
{
    public class MakeZKInfo : ICommand
    {
        #region ICommand 成员
        private IApplication app;
        /// <summary>
        /// Made on first use and shared by later clicks. Its Activelayer and MakeType are assigned
        /// again on every click.
        /// </summary>
        private MakeZk3DMode makeObj = null;
        /// <summary>
        /// Updated by the state-change handler and read by OnClick. It stays null until the first
        /// state change.
        /// </summary>
        public GMSimpleLayer Activelayer = null;

        public Bitmap Bitmap
        {
            get { return Resources.SearchZK; }
        }

        public string Caption
        {
            get { return "钻孔查询"; }
        }

        public string Category
        {
            get { return "钻孔编辑"; }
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
            get { return "钻孔查询"; }
        }

        public string Name
        {
            get { return "钻孔查询"; }
        }

        public string Tooltip
        {
            get { return "钻孔查询"; }
        }

        /// <summary>
        /// Starts the tool on the map view (钻孔查询: drag a rectangle to see its holes), as the map's right-click menu does.
        /// </summary>
        public void OnClick()
        {
            if (makeObj == null)
            {
                makeObj = new MakeZk3DMode(app);
            }
            makeObj.Activelayer = Activelayer;
            makeObj.MakeType = 3;
            // Clearing the tool with null before setting it means both calls are made even when
            // this instance is already the tool.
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
                // With no point layer active, or a layer code other than 2052, PluginEnable
                // receives false.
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
