/*
 * Routes mouse input on a SceneControl to an inner PickTool and to optional subscriber events used
 * for picking and dynamic cutting. A press raises mousedown and forwards left clicks to the
 * PickTool. If dynamicCut reports a cut in progress, the control's input tool is disabled until
 * release. A move feeds mousemove and dynamicCut while the left button is held, and passes the
 * move to the PickTool only when no cut drag took it. A successful pick is copied into a new
 * ModelInfo and raised through mdlinfo. Two cursor classes build their cursors from resource bytes
 * on first use and cache them.
 */
#define DEBUGEx

using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects;
using RalteTec.Scene3D;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.Geologic.Model;
using RalteTec.GeoMap;

namespace RalteTec.G3DAttrModeling.Plugin
{
    public class MousePick : BasTool
    {

        #region 成员变量

        /// <summary>
        /// The scene passed to the constructor. Cursors, custom display and input-tool switching
        /// all act on this control.
        /// </summary>
        private SceneControl control = null;
        /// <summary>
        /// Bound to the same control. Start, Stop and every mouse event are forwarded to it, and
        /// its Picked event feeds selectTool_Selected.
        /// </summary>
        private PickTool selectTool = null;
        #endregion
        #region 事件
        public event ModelInfoEventHandler mdlinfo;
        public event GetXYEventHandler mouseXY;
        public event MouseDownEventHandler mousedown;
        public event MouseMoveEventHandler mousemove;
        public event DynamicCutEventHandler dynamicCut;
        #endregion
        public MousePick(SceneControl control)
        {
            this.control = control;
            // Both Unactive and Cancel stop the control's custom display.
            this.Unactive += new ToolEventHandler(this.PickFeature_Unactive);
            this.Cancel += new ToolEventHandler(this.PickFeature_Cancel);
            selectTool = new PickTool(this.control);
            selectTool.Picked += new PickTool.PickHandler(this.selectTool_Selected);
        }
        /// <summary>
        /// Set on a left press and cleared on a left release. It can also be cleared mid-drag by
        /// the value that mousemove returns.
        /// </summary>
        private bool m_bMouseLeftDown = false;//左键按下否
        /// <summary>
        /// Read only in Start, where it picks the cursor. Any value other than 1 gets the entity
        /// cursor.
        /// </summary>
        public int mouseType = 0;//0点表示拾取体;1点表示拾取点;
        #region 重载
        public override void Start()
        {
            if (mouseType == 1)
            {
                control.Cursor = MyCursorsPoint.Pickup;
            }
            else
                control.Cursor = MyCursorsEntity.Pickup;
            selectTool.Start();
            base.Start();
        }

        /// <summary>
        /// Point query in GeoVolMdlPick is turned off before the PickTool and the base tool stop.
        /// The default cursor is restored last.
        /// </summary>
        public override void Stop()
        {
            RalteTec.Geologic.Model.VolumeModel.GeoVolMdlPick.VolMdlPointQuery(false);
            selectTool.Stop();
            base.Stop();

            control.Cursor = System.Windows.Forms.Cursors.Default;
        }

        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int nRet = 0;
            // mousedown is raised for every button, before the left-button handling below.
            if (mousedown != null)
                mousedown(e.Button, e.X, e.Y);//子类化
            nRet = 0;
            control.StopCustomDisplay();
            //left
            //0拾取体并判断，如果不判断元素类型可以操作Geovol的其他功能，如等值线等;1拾取点
            if (e.Button == MouseButtons.Left)
            {
                // A positive return from dynamicCut(1, x, y) means a cut is active. The input tool
                // disabled here is turned back on in OnMouseUp.
                if (dynamicCut != null && dynamicCut(1, e.X, e.Y) > 0)//剖面时
                {
                    //禁止pickTool
                    control.EnableInputTool(false);
                }
                m_bMouseLeftDown = true;
                // The left press still reaches the PickTool after a cut disabled the input tool,
                // and its result is returned. Presses with other buttons return 0.
                nRet = selectTool.OnMouseDown(sender, e);//拾取点时使用
            }
            //right
            if (e.Button == MouseButtons.Right)
            {

            }

            return nRet;
        }

        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Starts at 1, so the move goes to the PickTool unless the cut branch below sets the
            // value to 0.
            int nRet = 1;
            // Every move resets the cursor to the default, replacing the pick cursor chosen in
            // Start.
            control.Cursor = System.Windows.Forms.Cursors.Default;
            if (mouseType == 1)
            {
            }
            if (m_bMouseLeftDown && mousemove != null)
                m_bMouseLeftDown = mousemove(e.X, e.Y);//鼠标移动，剖面

            if (dynamicCut != null)
            {
                // Example trace: with the left button held and dynamicCut set, dynamicCut(1, x, y)
                // runs, nRet becomes 0 and the PickTool is skipped. Without a held button,
                // dynamicCut(0, x, y) runs, nRet stays 1 and the PickTool gets the move.
                if (m_bMouseLeftDown)
                {
                    dynamicCut(1, e.X, e.Y);
                    nRet = 0;
                }
                else
                    dynamicCut(0, e.X, e.Y);//=0表示标准工作；=1表示鼠标按下，但如果不是剖面工作，则还是为0；
            }
            if (nRet > 0)
                nRet = selectTool.OnMouseMove(sender, e);//体信息查询
            return nRet;
        }
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            int nRet = 0;
            // The PickTool receives the release for every button, before any button check.
            nRet = selectTool.OnMouseUp(sender, e);//开始查询
            if (e.Button == MouseButtons.Left)
            {
                // The input tool is re-enabled whenever dynamicCut has a subscriber, even if the
                // press did not start a cut.
                if (dynamicCut != null)//按下鼠标时内核"规范化坐标进入标准工作
                {
                    //释放pickTool
                    control.EnableInputTool(true);
                }
                m_bMouseLeftDown = false;

                // Raised only for the left button, after the drag flag is cleared, with the
                // release position.
                if (mouseXY != null)
                    mouseXY(e.X, e.Y);//设置信息工具
            }
            if (e.Button == MouseButtons.Right)
            {

            }

            return nRet;
        }
        #endregion

        #region 事件回调函数
        private void PickFeature_Unactive(object sender, ToolEventArgs e)
        {
            this.control.StopCustomDisplay();
        }

        private void PickFeature_Cancel(object sender, ToolEventArgs e)
        {
            this.control.StopCustomDisplay();
        }
        private void selectTool_Selected(object sender, Pick3DEventArgs e)
        {
            // Nothing is raised when the pick fails or mdlinfo has no subscriber.
            if (e.IsSuccess)
            {
                if (mdlinfo != null)
                {
                    ModelInfo info = new ModelInfo();
                    // Only the first entry of Sel3DSet is used. Its LayerIndex, ModelID and
                    // SddEntity are copied into a fresh ModelInfo.
                    ModelInfo selInfo = e.Sel3DSet[0].Info;
                    info.LayerIndex = selInfo.LayerIndex;
                    info.ModelID = selInfo.ModelID;
                    info.SddEntity = selInfo.SddEntity;
                    mdlinfo(info);//选中的实体信息
                }
            }
        }
        #endregion
    }

    #region 鼠标指针
    /// <summary>
    /// Each property creates its Cursor from resource bytes through a MemoryStream on first access
    /// and keeps it in a static field. Later calls return that same instance.
    /// </summary>
    public sealed class MyCursorsEntity
    {

        static System.Windows.Forms.Cursor pickup;
        public static System.Windows.Forms.Cursor Pickup
        {
            get
            {
                if (pickup == null)
                    pickup = new System.Windows.Forms.Cursor(new System.IO.MemoryStream(RalteTec.Desktop.Resources.Cur_Pickup));
                return pickup;
            }
        }

        static System.Windows.Forms.Cursor pickupDot;
        public static System.Windows.Forms.Cursor PickupDot
        {
            get
            {
                if (pickupDot == null)
                    pickupDot = new System.Windows.Forms.Cursor(new System.IO.MemoryStream(RalteTec.Desktop.Resources.Cur_PickupDot));
                return pickupDot;
            }
        }

        static System.Windows.Forms.Cursor inputLine;
        public static System.Windows.Forms.Cursor InputLine
        {
            get
            {
                if (inputLine == null)
                    inputLine = new System.Windows.Forms.Cursor(new System.IO.MemoryStream(RalteTec.Desktop.Resources.Cur_Cur00004));
                return inputLine;
            }
        }
    }
    /// <summary>
    /// Uses the same create-once-and-cache pattern for the cursor that Start shows when mouseType
    /// is 1.
    /// </summary>
    public sealed class MyCursorsPoint
    {

        static System.Windows.Forms.Cursor pickup;
        public static System.Windows.Forms.Cursor Pickup
        {
            get
            {
                if (pickup == null)
                    pickup = new System.Windows.Forms.Cursor(new System.IO.MemoryStream(RalteTec.Desktop.Resources.Cur_CursorA));
                return pickup;
            }
        }
    }
    #endregion
}
