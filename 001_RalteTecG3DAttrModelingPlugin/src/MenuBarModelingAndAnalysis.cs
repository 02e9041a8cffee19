/*
 * Holds the plugin's shared volume-model state and builds the menu bar's item list. The static
 * fields mdl, control and mousepick belong to the type rather than to a menu instance, so every
 * caller in the process sees one model and one scene control. The SetDataInfo overloads and
 * SetMode replace mdl, and setSceneControl replaces control. The getters return the current
 * values, which are null until something sets them. The instance constructor builds the same
 * fourteen command entries as AttModeToolBar, in the same order and with the same Group flags;
 * only the caption differs.
 */
using System;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.Scene3D;

namespace RalteTec.G3DAttrModeling.Plugin
{
    public class MenuBarModelingAndAnalysis : IMenuBar
    {
        private IItem[] items;
       
        private static GeoVolumeMdl mdl = null;
        private static SceneControl control=null;
        public static GeoVolumeMdl GetVolumeModel()
        {

            // Returns null before any setup call and after a failed SetDataInfo(url, handle).
            return mdl;


        }

        public static   SceneControl GetSceneControl()
        {
            return control;
        }

        public static bool SetDataInfo(string url, IntPtr handle)
        {

            // A new model is created on every call, which drops the previous one even if this load
            // fails.
            mdl = new GeoVolumeMdl();
            // Success means a result above zero. For example, a result of 1 keeps the new model
            // and returns true, while 0 or -1 sets mdl back to null and returns false. On a 64-bit
            // process, the explicit IntPtr-to-int cast throws OverflowException when the handle
            // does not fit in 32 bits.
            if (mdl.SetDataInfo(url, (int)handle) > 0)
            {

                return true;


            }
            mdl = null;
            return false;
        }
        public static void SetMode(GeoVolumeMdl md)
        {
            mdl = md;

        }
        /// <summary>
        /// Unlike the handle overload, this one does not check the model's result and always leaves
        /// the new model in mdl.
        /// </summary>
        public static void SetDataInfo(string strUrl, string name)
        {
            mdl = new GeoVolumeMdl();
            mdl.SetDataInfo(strUrl, name);
        }

        public static void setSceneControl(SceneControl ctrl)
        {
            control = ctrl;
        }
        public MenuBarModelingAndAnalysis()
        {
            // There are fifteen slots but only fourteen are filled, so index 14 stays null in
            // IItems.
            items = new IItem[15];
            #region 体块建模
            IItem item0 = new Item();
            item0.Key = typeof(CmdModeling).ToString();
            item0.Group = true;
            item0.ShowLargeImage = false;
            items[0] = item0;
            #endregion
            #region 模型信息查询
            IItem item1 = new Item();
            item1.Key = typeof(CmdModelInfoQuery).ToString();
            item1.Group = true;
            items[1] = item1;
            #endregion

            #region 单点查询
            IItem item2 = new Item();
            item2.Key = typeof(CmdSinglePointQuery).ToString();
            item2.Group = false;
            items[2] = item2;
            #endregion

            #region 属性筛选
            IItem item3 = new Item();
            item3.Key = typeof(CmdFilterAttr).ToString();
            item3.Group = true;
            items[3] = item3;
            #endregion

            #region 静态切割
            IItem item4 = new Item();
            item4.Key = typeof(CmdCut).ToString();
            item4.Group = false;
            items[4] = item4;
            #endregion

            #region 动态切割
            IItem item5 = new Item();
            item5.Key = typeof(CmdDynamicCut).ToString();
            item5.Group = false;
            items[5] = item5;
            #endregion

            #region 手工圈印区域
            IItem item6 = new Item();
            item6.Key = typeof(CmdDemPath).ToString();
            item6.Group = false;
            items[6] = item6;
            #endregion

            #region 显示坐标网格
            IItem item7 = new Item();
            item7.Key = typeof(CmdDisplayGrid).ToString();
            item7.Group = false;
            items[7] = item7;
            #endregion

            #region 设置坐标网格参数
            IItem item8 = new Item();
            item8.Key = typeof(CmdSetGridParam).ToString();
            item8.Group = false;
            items[8] = item8;
            #endregion
            #region 追踪等值线
            IItem item9 = new Item();
            item9.Key = typeof(CmdTraceIsoLine).ToString();
            item9.Group = true;
            items[9] = item9;
            #endregion
            #region 追踪等值面
            IItem item10 = new Item();
            item10.Key = typeof(CmdTraceIsoSurface).ToString();
            item10.Group = false;
            items[10] = item10;
            #endregion
            #region 追踪等值体
            IItem item11 = new Item();
            item11.Key = typeof(CmdTraceIsoVolume).ToString();
            item11.Group = false;
            items[11] = item11;
            #endregion
            #region 中段面建模
            IItem item12 = new Item();
            item12.Key = typeof(CmdCentralCfg).ToString();
            item12.Group = true;
            items[12] = item12;
            #endregion
            #region 复位
            IItem item13 = new Item();
            item13.Key = typeof(CmdResetDisplay).ToString();
            item13.Group = true;
            items[13] = item13;
            #endregion
        }

        public string AttachContentsViewKey
        {
            get { return ""; }
        }

        public string Caption
        {
            get { return "属性体分析"; }
        }

        public IItem[] IItems
        {
            // Returns the array itself, not a copy.
            get { return items; }
        }

        public string Name
        {
            get { return "属性体分析"; }
        }

        /// <summary>
        /// The field is static and public, so any code can read or replace the shared MousePick;
        /// nothing in this class sets it.
        /// </summary>
        public static MousePick mousepick = null;
    }
}
