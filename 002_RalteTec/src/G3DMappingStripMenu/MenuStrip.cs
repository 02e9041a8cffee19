/*
 * Installs a CustomToolStripMenu as the map view's tool once the application has loaded, and again
 * whenever this command is clicked. OnCreate keeps the host and subscribes to its loaded event.
 * Both paths go through SetMenuTool, which builds the menu tool once from the kept host and then
 * resets and sets it on its control. It has no bitmap, an empty category and no state-change
 * handler, and its shown code never calls PluginEnable.
 */
using RalteTec.PluginEngine;
using System.Drawing;
using RalteTec.UI;
using RalteTecPluginModelingFun.Properties;
using RalteTecPluginModelingFun;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.G3DMappingBase;
using System.Drawing.Drawing2D;

namespace G3DMappingStripMenu
{
    public class MenuStrip : ICommand
    {
        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return null; }
        }

        public string Caption
        {
            get { return "二维交互"; }
        }

        public string Category
        {
            get { return ""; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true;}
        }

        public string Message
        {
            get { return "二维交互"; }
        }

        public string Name
        {
            get { return "二维交互"; }
        }

        public string Tooltip
        {
            get { return "二维交互"; }
        }

        public void OnClick()
        {
            SetMenuTool();
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            // The menu tool is first installed from this event, so the host has to be kept before
            // the event fires.
            app.ApplicationLoadedEvent += new ApplicationLoadedHandler(app_ApplicationLoadedEvent);
        }

        private IApplication app;

        void app_ApplicationLoadedEvent()
        {
            SetMenuTool();
        }

        /// <summary>
        /// Created on first use and kept, so the load event and later clicks install the same
        /// instance.
        /// </summary>
        private CustomToolStripMenu menuTool = null;

        /// <summary>
        /// Puts the right-click menu tool, made on first use, on the map view.
        /// </summary>
        private void SetMenuTool()
        {
            if (menuTool == null)
            {
                menuTool = new CustomToolStripMenu(app);
            }
            // The tool is set to null before it is set to the menu tool, so a click after loading
            // makes both calls even when the menu tool is already installed.
            menuTool.control.SetBasTool(null);
            menuTool.control.SetBasTool(menuTool);
        }



        #endregion
    }

}
