using System.Drawing;
using System.Globalization;
using System.Resources;

namespace RalteTecPluginModelingFun.Properties
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("RalteTecPluginModelingFun.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        internal static Bitmap AttMode
        {
            get { return GetBitmap("AttMode"); }
        }

        internal static Bitmap BDMode
        {
            get { return GetBitmap("BDMode"); }
        }

        internal static Bitmap BDMode1
        {
            get { return GetBitmap("BDMode1"); }
        }

        internal static Bitmap BHModeing
        {
            get { return GetBitmap("BHModeing"); }
        }

        internal static Bitmap CreateTable
        {
            get { return GetBitmap("CreateTable"); }
        }

        internal static Bitmap CreateTable1
        {
            get { return GetBitmap("CreateTable1"); }
        }

        internal static Bitmap MakeSection
        {
            get { return GetBitmap("MakeSection"); }
        }

        internal static Bitmap PLR_import
        {
            get { return GetBitmap("PLR_import"); }
        }

        internal static Bitmap PLRData_import
        {
            get { return GetBitmap("PLRData_import"); }
        }

        internal static Bitmap RegBHModeing
        {
            get { return GetBitmap("RegBHModeing"); }
        }

        internal static Bitmap SearchZK
        {
            get { return GetBitmap("SearchZK"); }
        }

        internal static Bitmap zkEdit2
        {
            get { return GetBitmap("zkEdit2"); }
        }

        internal static Bitmap zkEditTable
        {
            get { return GetBitmap("zkEditTable"); }
        }

        internal static Bitmap zkHist
        {
            get { return GetBitmap("zkHist"); }
        }
    }
}
