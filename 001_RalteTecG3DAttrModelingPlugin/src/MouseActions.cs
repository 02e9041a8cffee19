/*
 * Defines the operation codes sent to the volume-model singleton, plus a tree-menu handler that
 * dispatches them. AttrMenuOnClick keeps the application hook passed to its constructor. Its
 * treeControl_ItemClickEvent switch forwards only visible and unvisible to GeoVolumeModeSingle.
 * Every other code, including the codes that have no case, ends in a break with no effect. The
 * commands elsewhere call GeoVolumeModeSingle's method of the same name directly instead of going
 * through this class.
 */
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.Geologic.Model.VolumeModel;
using System.Windows.Forms;
using RalteTec.Scene3D;

namespace RalteTec.G3DAttrModeling.Plugin
{
    /// <summary>
    /// Values after Close = -1 are assigned implicitly: dotVisible is 0, visible 3, dynamicCut 7,
    /// showCoorGrid 9, innerSurface 11 and QueryPnt 17. Inserting a member renumbers every member
    /// after it.
    /// </summary>
    public enum VolumeOper
    {
        Close=-1,
        dotVisible, ///// 点以上实心显示
        dotUnVisible, ////点以上不显示
        dotDeleted, ///删除点数据

        visible,////体正常显示
        unvisible, ////体不显示

        attributeFilter, ////体属性值筛选

        staticCut, ////体静态切割
        dynamicCut, ///体动态切割

        modelRestrain, ///搜索约束

        showCoorGrid, //坐标网格
        coorGridSetting, ///设置坐标网格

        innerSurface,  //内等值面分析

        lineTrack,    ///单线追踪
        surfaceTrack, ///等值面追踪
        entityTrack, ////等值体追踪


        restore,//复位
        //导出半固定格式数据、半固定格式数据导出为shp数据功能
        QueryALL,//导出半固定格式数据
        QueryPnt,//将半固定格式数据转换为shp点并导出功能
    };

    /// <summary>
    /// TreeView事件类
    /// </summary>
    internal class AttrMenuOnClick
    {
        #region ==成员变量==
        private SceneControl ctrl = null;
        #region 框架相关
        private IApplication hk;

        #endregion
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hook">框架对象</param>
        public AttrMenuOnClick(IApplication hook)
        {
            // hook must not be null, because subscribing to ApplicationLoadedEvent on a null hook
            // throws NullReferenceException.
            hk = hook;
            hk.ApplicationLoadedEvent += AppOnLoaded;
        }
       
        /// <summary>
        /// 树控件上菜单的事件响应
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="volumeOper">操作类型</param>
        public void treeControl_ItemClickEvent(string url, VolumeOper volumeOper)
        {

            // dotDeleted, Close, QueryALL and QueryPnt have no case of their own, so they reach
            // default.
            switch (volumeOper)
            {
                case VolumeOper.dotVisible:  /////  点以上实心显示
                {
                    break;
                }
                case VolumeOper.dotUnVisible: ////  点以上不显示
                {
                
                    break;
                }
                case VolumeOper.visible:////  体正常显示
                {
                
                    // visible and unvisible pass the url and the same code, unchanged, to the
                    // singleton obtained from hk.
                    GeoVolumeModeSingle.GetSingle(hk).treeControl_ItemClickEvent(url, volumeOper);
                    break;
                }
                case VolumeOper.unvisible:
                {
                    GeoVolumeModeSingle.GetSingle(hk).treeControl_ItemClickEvent(url, volumeOper);
                    break;
                }
                case VolumeOper.innerSurface:
                    break;
                case VolumeOper.attributeFilter:
                    {
                        break;
                    }
                case VolumeOper.staticCut:
                    

                        break;
                case VolumeOper.dynamicCut:
                break;
                case VolumeOper.modelRestrain:
                break;
                case VolumeOper.showCoorGrid:
                break;
                case VolumeOper.coorGridSetting:
                break;
                case VolumeOper.lineTrack:
                break;
                case VolumeOper.surfaceTrack:
                break;
                case VolumeOper.entityTrack:
                break;
                case VolumeOper.restore:
                break;
                default:
                break;
            }
          
        }
        void AppOnLoaded()
        {
        }
        private int DynamicAnalyze_MouseMove(int mousedown, int x, int y)
        {
            // Forwards to GeoVolMdlPick like CmdDynamicCut's public method, but without its lazy
            // lookup, so ctrl must already hold a scene control.
            return GeoVolMdlPick.DynamicAnalyze_MouseMove(ctrl.Handle, mousedown, x, y);
        }
    }
}
