/*
 * Registers a command that installs a shared MakeZkSectMode tool on the map view. Unlike the
 * MakeZk3DMode commands, it sets no mode; only the layer is handed over. OnCreate keeps the host
 * and subscribes to state changes. Each change stores the active point layer and enables the
 * command only when that layer's m_geoType is 2052. OnClick builds the tool from the kept host on
 * first use, so OnCreate has to run before it.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.Geologic.Map;
using RalteTec.G3DMappingBase;
using RalteTecPluginModelingFun.Properties;

namespace G3DMappingStripMenu
{
    public class MakeZKPm : ICommand
    {
        private IApplication app;
        /// <summary>
        /// Created on the first click and reused after that. Only its Activelayer is refreshed on
        /// each click.
        /// </summary>
        private MakeZkSectMode makePmObj = null;
        /// <summary>
        /// Set by the state-change handler. It is null before the first change and when no point
        /// layer is active.
        /// </summary>
        public GMSimpleLayer Activelayer = null;


        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return Resources.MakeSection; }
        }

        public string Caption
        {
            get { return "生成剖面图"; }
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
            get { return "生成剖面图"; }
        }

        public string Name
        {
            get { return "生成剖面图"; }
        }

        public string Tooltip
        {
            get { return "生成剖面图"; }
        }

        /// <summary>
        /// Starts the tool on the map view (剖面图: click a line (right click ends it) for the section along it), as the map's right-click menu does.
        /// </summary>
        public void OnClick()
        {
            if (makePmObj == null)
            {
                makePmObj = new MakeZkSectMode(app);
            }
            makePmObj.Activelayer = Activelayer;
            // The tool is set to null first and then to this instance, so both calls run even when
            // this instance is already installed.
            makePmObj.control.SetBasTool(null);
            makePmObj.control.SetBasTool(makePmObj);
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
                // Every path other than an active point layer with code 2052 disables the command.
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
