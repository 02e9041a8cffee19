/*
 * Opens the volume model of the layer that is active in the 3D scene control when the command is
 * clicked. OnCreate must run first, because OnClick reaches the scene control through the stored
 * hook. OnClick takes the first scene that has an active layer and looks up that layer's render
 * node. It then hands the layer URL, plus either the node handle or a fixed string, to
 * MenuBarModelingAndAnalysis.SetDataInfo. Finally it fetches the resulting volume model, builds
 * it, makes it visible and calls DbClick on it.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.Scene3D;

namespace RalteTec.G3DAttrModeling.Plugin
{
    /// <summary>
    /// 显示模型体菜单
    /// </summary>
    public class CmdShowModel : ICommand, IPlugin
    {
        //返回当前Plugin对应Button的图片
        public Bitmap Bitmap
        {
            get { return null; }
        }

        //返回当前Plugin对应Button的标题
        public string Caption
        {
            get { return "模型体显示"; }
        }

        //返回或设置所属的类别
        public string Category
        {
            get { return "属性模型分析"; }
        }

        //返回Plugin对应Button的状态：选中或者不选中
        public bool Checked
        {
            get { return false; }
        }

        //返回Plugin对应Button的可操作性状态：true为可操作状态
        public bool Enabled
        {
            get { return true; }
        }

        //返回当前Plugin的相关消息
        public string Message
        {
            get { return ""; }
        }

        //返回当前Plugin的名称
        public string Name
        {
            get { return "CmdShowModel"; }
        }
        //返回当前Plugin对应Button的提示信息
        public string Tooltip
        {
            get { return ""; }
        }

        /// <summary>
        /// Plugin被点击时响应此接口方法
        /// </summary>
        public void OnClick()
        {
            SceneControl SceneCtl = (SceneControl)GMRunTime.GetMapControl(hk, CtrlType.ctScene);
            int s = SceneCtl.GetSceneNum();
            Scene curScene = null;
            G3DLayer curLayer = null;

            // Scenes are scanned in order, stopping at the first one with an active layer;
            // breaking leaves curScene pointing at that layer's scene, which the render node
            // lookup below needs.
            for (int i = 0; i < s; i++)
            {
                curScene = SceneCtl.GetScene(i);
                if (curScene.ActiveLayer != null)
                {
                    curLayer = curScene.ActiveLayer;
                    break;
                }
            }
            if (curLayer == null) return;

            uint NodeIndex = (uint)curLayer.GetLayerRenderIndex();
            Render3DNode curNode = null;
            curNode = SceneCtl.GetRenderNode(curScene, NodeIndex, 0);
            // When the layer has no render node, a fixed string is passed in place of a handle.
            if (curNode == null)
            {
                MenuBarModelingAndAnalysis.SetDataInfo(curLayer.URL, "gg");
            }
            else
            {
                MenuBarModelingAndAnalysis.SetDataInfo(curLayer.URL, curNode.Handle);
            }
            GeoVolumeMdl curMdl = MenuBarModelingAndAnalysis.GetVolumeModel();
            // Nothing is built or shown when SetDataInfo produced no model.
            if (curMdl == null)
            {
                return;
            }
            curMdl.CreateModel();
            curMdl.SetVisible(true);
            curMdl.DbClick();
        }

        //初始化整个Plugin，例如获取与plugin关联的Hook就在这个方法里实现
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // A null hook is ignored, so any hook stored earlier stays in place.
            if (hook != null)
            {
                hk = hook;
            }
        }

        private IApplication hk;
    }

}
