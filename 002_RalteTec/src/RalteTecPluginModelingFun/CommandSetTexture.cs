/*
 * Menu command that opens the texture data dialog modally and disposes it once it closes; it keeps
 * no application hook and has no icon, category or tooltip.
 */
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;

namespace RalteTecPluginModelingFun
{
    public class CommandSetTexture : ICommand
    {
        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return null; }

        }

        public string Caption
        {
            get { return "纹理贴图"; }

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
            get { return true; }
        }

        public string Message
        {
            get { return ""; }
        }

        public string Name
        {
            get { return "CommandSetTexture"; }
        }

        public void OnClick()
        {
            Set_TEXTURE_Data dlg = new Set_TEXTURE_Data();
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// The hook is ignored; the dialog is created without it.
        /// </summary>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {

        }

        public string Tooltip
        {
            get { return ""; }
        }

        #endregion


    }
}
