/*
 * Scene tool that lets the user pick a 3D point on a SceneControl and reports it through
 * onGetDot3D. It wraps a PickTool: Start and Stop switch that tool, the base tool and the cursor
 * together, with pickStat preventing repeated calls from acting twice. Left-button input goes to
 * PickTool, whose Picked event returns the first hit's local position. A right click, or
 * DisPickTool, stops picking, re-enables input tools and clears the control's active tool.
 */
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap;
using System.Windows.Forms;

namespace RalteTec.G3DAttrModeling.Plugin
{
    internal class PickDot3D : BasTool
    {
        public event Dot3DEventHandler onGetDot3D;
        private SceneControl control;
        private PickTool pickTool;
        /// <summary>
        /// True while picking is active; it keeps Start and Stop from running twice in a row.
        /// </summary>
        private bool pickStat;

        /// <summary>
        /// Wires the unactive and cancel handlers and the PickTool Picked event once here. Picking
        /// does not begin until Start is called.
        /// </summary>
        public PickDot3D(SceneControl control)
        {
            this.control = control;
            Unactive += PickFeature_Unactive;
            Cancel += PickFeature_Cancel;
            pickTool = new PickTool(this.control);
            pickTool.Picked += pickTool_Picked;
            pickStat = false;
        }

        public override void Start()
        {
            if (pickStat == false)
            {
                control.Cursor = MyCursors.Pickup;
                pickTool.Start();
                base.Start();
                pickStat = true;
            }
        }

        public override void Stop()
        {
            if (pickStat == true)
            {
                pickTool.Stop();
                base.Stop();
                control.Cursor = Cursors.Default;
                pickStat = false;
            }
        }

        #region 对象事件响应

        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Custom display is stopped on every press, before the button is checked. A left press is
        /// forwarded to PickTool and its result returned; a right press tears the tool down and
        /// returns 0.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int ret = 0;

            control.StopCustomDisplay();
            if (e.Button == MouseButtons.Left)
            {
                ret = pickTool.OnMouseDown(sender, e);
            }
            if (e.Button == MouseButtons.Right)
            {
                Stop();
                control.EnableInputTool(true);
                control.StopTool();

                control.SetActiveTool(null);
            }

            return ret;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            return pickTool.OnMouseMove(sender, e);
        }

        /// <summary>
        /// Every release is forwarded to PickTool, including the right button, before the
        /// right-button teardown runs. Stop has already cleared pickStat, so the later reset only
        /// repeats it.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            int ret = 0;

            ret = pickTool.OnMouseUp(sender, e);

            if (e.Button == MouseButtons.Right)
            {
                Stop();
                control.EnableInputTool(true);
                control.StopTool();

                control.SetActiveTool(null);

                pickStat = false;
            }

            return ret;
        }

        #endregion

        /// <summary>
        /// Lets outside code end picking; it does nothing when the tool is not currently picking.
        /// </summary>
        public void DisPickTool()
        {
            if (pickStat == true)
            {
                Stop();
                control.EnableInputTool(true);
                control.StopTool();

                control.SetActiveTool(null);
            }
        }

        private void PickFeature_Unactive(object sender, ToolEventArgs e)
        {
            control.StopCustomDisplay();
        }

        private void PickFeature_Cancel(object sender, ToolEventArgs e)
        {
            control.StopCustomDisplay();
        }

        /// <summary>
        /// Raises onGetDot3D only for a successful pick with at least one result, using the first
        /// result's local position. A failed pick or an empty set reports nothing.
        /// </summary>
        private void pickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (e.IsSuccess == true)
            {
                Result3DSet pSet = e.Sel3DSet;

                Dot3D pDot = new Dot3D();

                if (pSet.Num > 0)
                {
                    pDot = pSet[0].LocalPos;
                    if(onGetDot3D!=null)
                        onGetDot3D(pDot);
                }
            }
        }
    }
}
