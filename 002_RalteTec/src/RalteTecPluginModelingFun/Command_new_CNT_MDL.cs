/*
 * Menu command that runs attitude-based inference modeling on the current geodatabase. OnClick
 * reads the current database URL from the mapping configuration and opens that database.
 * GeoCntMdlApp then computes from the polygon, midline and attitude classes under its sfcls folder
 * and builds the model. After the helper objects are disposed, the three classes are added to the
 * scene if a hook was given.
 */
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.ObjCls;

namespace RalteTecPluginModelingFun
{
    public class Command_new_CNT_MDL : ICommand
    {
        /// <summary>
        /// 三维软件系统插件接口
        /// </summary>
        private IApplication hk;
        public System.Drawing.Bitmap Bitmap
        {
            get { return null; }
        }

        public string Caption
        {
            get { return "新产状推断建模"; }
        }

        public string Category
        {
            get { return "数据导入与检查"; }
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
            get { return "Command_new_CNT_MDL"; }
        }

        public void OnClick()
        {
            Geo_MapGlobeInfo myMGI = new Geo_MapGlobeInfo();
            GeoMappingCfg cfg = new GeoMappingCfg();
            // GetGMGC fills myMGI from the configuration, and its szCurGDBURL is the base for
            // every path below.
            cfg.GetGMGC(ref myMGI);
            string szGdbPath = myMGI.szCurGDBURL;
            DataBase pDataBase = DataBase.OpenByURL(szGdbPath);

            // Each path is the database URL plus a fixed class path; a URL G gives
            // G/sfcls/Geopoly.wp_3D.
            string szPolyPath = szGdbPath + "/sfcls/Geopoly.wp_3D";
            string szMidlinePath = szGdbPath + "/sfcls/GEOLINE_IN_WL_3D";
            string szARCAttPath = szGdbPath + "/sfcls/ATTITUDE.WT";
            string szSearchMidlineName = "临时中间线";
            string szAddText = "";

            GeoCntMdlApp pApp = new GeoCntMdlApp();
            // The same empty string is passed for both of the last two arguments.
            pApp.CalLinCntAtt(pDataBase, szPolyPath, szMidlinePath, szARCAttPath, szSearchMidlineName, szAddText, szAddText);
            pApp.BuildMdl();
            pApp.Dispose();
            pDataBase.Dispose();
            cfg.Dispose();

            // Scene loading is skipped when OnCreate never received a hook; the modeling calls
            // above still run.
            if (hk != null)
            {
                GMRunTime.AddModel(hk, szPolyPath, false);
                GMRunTime.AddModel(hk, szMidlinePath, false);
                GMRunTime.AddModel(hk, szARCAttPath, false);
            }

        }

        /// <summary>
        /// 按钮初始化
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            hk = hook;
        }





        public string Tooltip
        {
            get { return ""; }
        }
    }
}
