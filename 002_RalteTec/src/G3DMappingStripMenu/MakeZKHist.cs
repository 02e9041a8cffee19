/*
 * Registers a command that installs a shared MakeZk3DMode tool in mode 4 on the map view. The host
 * passed to OnCreate is kept and used later to build the tool, so OnCreate has to come first.
 * Every state change recomputes Activelayer as the active point layer and turns the command on
 * only when that layer's m_geoType equals 2052. A click then copies that layer and the mode into
 * the tool and installs it.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.Geologic.Map;
using RalteTec.G3DMappingBase;
using RalteTecPluginModelingFun.Properties;

namespace G3DMappingStripMenu
{
    public class MakeZKHist : ICommand
    {
        private IApplication app;
        /// <summary>
        /// Created lazily on the first click and kept for later clicks. It is reconfigured each
        /// time, not rebuilt.
        /// </summary>
        private MakeZk3DMode makeObj = null;
        /// <summary>
        /// Holds the result of the last state-change lookup. It is null before any state change and
        /// whenever no point layer is active.
        /// </summary>
        public GMSimpleLayer Activelayer = null;


        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return Resources.zkHist; }
        }

        public string Caption
        {
            get { return "生成柱状图"; }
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
            get { return "生成柱状图"; }
        }

        public string Name
        {
            get { return "生成柱状图"; }
        }

        public string Tooltip
        {
            get { return "生成柱状图"; }
        }

        /// <summary>
        /// Starts the tool on the map view (柱状图: drag a rectangle and choose a hole for its column chart), as the map's right-click menu does.
        /// </summary>
        public void OnClick()
        {
            if (makeObj == null)
            {
                makeObj = new MakeZk3DMode(app);
            }
            makeObj.Activelayer = Activelayer;
            makeObj.MakeType = 4;
            // Setting null first and then the tool makes a repeated click reinstall the same
            // cached instance.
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
                // Only this one geometry code enables the command. Any other value disables it,
                // just as a missing layer does.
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
