/*
 * Menu command that imports a geophysical picture as a model. OnClick shows the import dialog. On
 * OK, the dialog's model name, line, region, image and texture are passed to GeoDataWare for
 * import. The new model is then added to the scene if OnCreate supplied an application hook.
 */
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.G3DMappingBase;

namespace RalteTecPluginModelingFun
{
    public class CommandEGPhotoPutIn : ICommand
    {
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return null; }
        }

        public string Caption
        {
            get { return "地球物理图片导入"; }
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
            get { return "CommandEGPhotoPutIn"; }
        }

        public void OnClick()
        {
            EarthGPhotoPutIn ep = new EarthGPhotoPutIn();
            if (ep.ShowDialog() == DialogResult.OK)
            {
                // The import runs before the model is added, so the scene loads the stored result.
                GeoDataWare.ImprotPHYPicToGDB(ep.strMdlName, ep.strLine, ep.strREG,ep.strImage, ep.texture);
                if (null != hk)
                {
                    GMRunTime.AddModel(hk, ep.strMdlName, false);
                }
            }
            // Close runs whether or not the dialog ended with OK.
            ep.Close();
        }

        public void OnCreate(IApplication hook)
        {
            hk = hook;
        }

        public string Tooltip
        {
            get { return ""; }
        }

        #endregion
    }
}
