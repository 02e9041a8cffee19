/*
 * Supplies three custom cursors: pickup, point pickup and line input. Each is built lazily from
 * cursor resource bytes wrapped in a MemoryStream, then cached in a static field, so later reads
 * return the same Cursor object.
 */
using System.Windows.Forms;

namespace RalteTec.G3DAttrModeling.Plugin
{
    /// <summary>
    /// 自定义的Cursors。
    /// </summary>
    public sealed class MyCursors
    {
        #region 各种Cursor

        /// <summary>
        /// 选择实体
        /// </summary>
        private static Cursor pickup;

        /// <summary>
        /// 选择点
        /// </summary>
        private static Cursor pickupDot;

        /// <summary>
        /// 输入线
        /// </summary>
        private static Cursor inputLine;

        #endregion

        #region 光标

        /// <summary>
        /// 获得一个选择实体的光标
        /// </summary>
        public static Cursor Pickup
        {
            // Builds the cursor on first access only. Every caller shares the cached instance, so
            // disposing it in one place would affect all users.
            get
            {
                if (pickup == null)
                {
                    pickup = new Cursor(new System.IO.MemoryStream(RalteTec.Desktop.Resources.Cur_Pickup));
                }
                return pickup;
            }
        }

        /// <summary>
        /// 获得一个选择点的光标
        /// </summary>
        public static Cursor PickupDot
        {
            // Same lazy pattern: created once from the Cur_PickupDot resource, then reused.
            get
            {
                if (pickupDot == null)
                {
                    pickupDot = new Cursor(new System.IO.MemoryStream(RalteTec.Desktop.Resources.Cur_PickupDot));
                }
                return pickupDot;
            }
        }

        /// <summary>
        /// 获得一个输入线的光标
        /// </summary>
        public static Cursor InputLine
        {
            // Built from the Cur_Cur00004 resource on first read and cached in inputLine.
            get
            {
                if (inputLine == null)
                {
                    inputLine = new Cursor(new System.IO.MemoryStream(RalteTec.Desktop.Resources.Cur_Cur00004));
                }
                return inputLine;
            }
        }

        #endregion
    }
}
