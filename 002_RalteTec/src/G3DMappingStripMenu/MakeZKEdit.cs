/*
 * Registers a command that puts a shared MakeZk3DMode tool in mode 2 on the map view. OnCreate
 * keeps the host and subscribes to its state changes. Each change looks up the active point layer,
 * stores it in Activelayer, and enables the command only when that layer's m_geoType is 2052.
 * OnClick builds the tool from the stored host, so OnCreate has to run before the first click.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.Geologic.Map;
using RalteTecPluginModelingFun.Properties;
using RalteTecPluginModelingFun;
using RalteTec.G3DMappingBase;

namespace G3DMappingStripMenu
{
    public class MakeZKEdit : ICommand
    {
        #region ICommand 成员
        private IApplication app;
        /// <summary>
        /// Built on the first click and reused after that. Its layer and mode are overwritten on
        /// every click, so it carries whatever the latest state-change lookup found.
        /// </summary>
        private MakeZk3DMode makeObj = null;
        /// <summary>
        /// Filled by the state-change handler. It stays null until the first state change fires,
        /// and a null is passed to the tool as it is.
        /// </summary>
        public GMSimpleLayer Activelayer = null;

        public Bitmap Bitmap
        {
            get { return Resources.zkEdit2; }
        }

        public string Caption
        {
            get { return "钻孔编辑"; }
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
            get { return "钻孔编辑"; }
        }

        public string Name
        {
            get { return "钻孔编辑"; }
        }

        public string Tooltip
        {
            get { return "钻孔编辑"; }
        }

        /// <summary>
        /// Starts the tool on the map view (钻孔编辑: drag a rectangle to edit its holes), as the map's right-click menu does.
        /// </summary>
        public void OnClick()
        {
            if (makeObj == null)
            {
                makeObj = new MakeZk3DMode(app);
            }
            makeObj.Activelayer = Activelayer;
            makeObj.MakeType = 2;
            // The tool is set to null before it is set to this instance, so both calls run even
            // when the same instance is already installed.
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
            // A null layer and a layer whose code is not 2052 both end in the same disabled state.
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
