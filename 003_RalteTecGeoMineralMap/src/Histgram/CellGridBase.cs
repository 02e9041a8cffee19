using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoMineralMap.Properties;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using System;
using System.Drawing;
namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// 格网基类
    /// </summary>
    public abstract class CellGridBase
    {
        /// <summary>
        /// 数据改变标志
        /// </summary>
        public bool Change
        {
            get { return change; }
            set { change = value; }
        }

        /// <summary>
        /// 父格网
        /// </summary>
        public CellGridBase Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// 得到对象的类ID
        /// </summary>
        /// <returns>类ID</returns>
        public abstract Guid GetClassID();

        /// <summary>
        /// 设置格网宽度
        /// </summary>
        /// <param name="width">宽度</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public virtual bool SetWidth(double width)
        {
            // The base grid refuses every resize; subclasses that own a rectangle override this.
            return false;
        }

        /// <summary>
        /// 得到格网宽度
        /// </summary>
        /// <returns>宽度</returns>
        public virtual double GetWidth()
        {
            // Without a valid rectangle the width is reported as 0, so a failed lookup and a
            // zero-width object look the same to callers.
            Rect rect = new Rect();
            if (!GetRect(ref rect))
            {
                return 0;
            }
            return rect.XMax - rect.XMin;
        }

        /// <summary>
        /// 设置格网高度
        /// </summary>
        /// <param name="height">高度</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public virtual bool SetHeight(double height)
        {
            return false;
        }

        /// <summary>
        /// 得到格网高度
        /// </summary>
        /// <returns>高度</returns>
        public virtual double GetHeight()
        {
            // As with GetWidth, a failed GetRect yields 0 rather than an error.
            Rect rect = new Rect();
            if (!GetRect(ref rect))
            {
                return 0;
            }
            return rect.YMax - rect.YMin;
        }

        /// <summary>
        /// 得到对象的最小外接矩形
        /// </summary>
        /// <param name="rc">对象最小外接矩形</param>
        /// <param name="withBord">最小外接矩形是否要计算边框线宽</param>
        /// <returns>获得标志。true表示成功,false表示失败</returns>
        public abstract bool GetRect(ref Rect rc, bool withBord = false);

        /// <summary>
        /// 对象整体移动
        /// </summary>
        /// <param name="distance">移动增量</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public abstract bool Move(Dot distance);

        /// <summary>
        /// 对象移到ltDot
        /// </summary>
        /// <param name="ltDot">对象左上角位置</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public bool MoveTo(Dot ltDot)
        {
            // A null target position fails before the object is touched.
            if (null == ltDot)
            {
                return false;
            }
            Rect rect = new Rect();
            if (!GetRect(ref rect))
            {
                return false;
            }
            // The reference corner is the left-top one, XMin with YMax, because YMax is the upper
            // edge. E.g. XMin 10 and YMax 50 moved to (0, 100) gives a shift of (-10, 50).
            Dot distance = new Dot();
            distance.X = ltDot.X - rect.XMin;
            distance.Y = ltDot.Y - rect.YMax;
            return Move(distance);
        }

        /// <summary>
        /// 绘制对象
        /// </summary>
        /// <param name="disp">绘图设备</param>
        public abstract void Draw(Display disp);

        /// <summary>
        /// 对象重绘
        /// </summary>
        /// <param name="eraseBK">重绘前是否先擦去背景</param>
        public void ReDraw(bool eraseBK = true) 
        {
        }

        /// <summary>
        /// 清除对象中的数据
        /// </summary>
        public virtual void ClearData()
        {
        }

        /// <summary>
        /// 命中检测和拓扑关系测试
        /// </summary>
        /// <param name="pt">测试点</param>
        /// <param name="trans">坐标变换接口</param>
        /// <returns>命中测试结果</returns>
        public virtual HistHitTestInfo HitTest(Point pt, Transformation trans = null)
        {
            // Returns null by default, so callers must handle a null result.
            return null;
        }

        /// <summary>
        /// 显示选择特效
        /// </summary>
        /// <param name="clrNo">选择颜色序号</param>
        public virtual void DisplaySelEffect(int clrNo)
        {
        }

        /// <summary>
        /// 取消选择特效
        /// </summary>
        public virtual void CancelSelEffect()
        {
        }

        /// <summary>
        /// 对象读文件
        /// </summary>
        /// <param name="fileOper">文件操作对象</param>
        /// <param name="flag">读文件标志</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public abstract bool ReadFile(FileOper fileOper, ulong flag = 0u);

        /// <summary>
        /// 对象写文件
        /// </summary>
        /// <param name="fileOper">文件操作对象</param>
        /// <param name="flag">写文件标志</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public abstract bool WriteFile(FileOper fileOper, ulong flag = 0u);

        /// <summary>
        /// 保存到Map文件
        /// </summary>
        /// <param name="gisFileInfo">GIS库文件指针</param>
        /// <param name="flag">保存标志</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public abstract bool SaveGisFile(GisFileInfo gisFileInfo, ulong flag = 0u);

        /// <summary>
        /// 对象消息通知函数
        /// </summary>
        /// <param name="src">源对象</param>
        /// <param name="msgType">消息类型</param>
        /// <param name="wParam">包含消息的附加信息</param>
        /// <param name="lParam">包含消息的附加信息</param>
        /// <returns>消息处理标志。true表示正确处理或已有其它类处理；false表示未处理或处理失败</returns>
        public virtual bool OnNotifyMessage(CellGridBase src, HistMsgType msgType, object wParam, object lParam)
        {
            return false;
        }

        /// <summary>
        /// 向目标对象发送消息
        /// </summary>
        /// <param name="taget">目标对象</param>
        /// <param name="msgType">消息类型</param>
        /// <param name="wParam">包含消息的附加信息</param>
        /// <param name="lParam">包含消息的附加信息</param>
        /// <returns>消息处理标志。true表示正确处理或已有其它类处理；false表示未处理或处理失败</returns>
        public bool SendMessage(CellGridBase taget, HistMsgType msgType, object wParam, object lParam)
        {
            // A null target counts as unhandled instead of throwing.
            if (null == taget)
            {
                return false;
            }
            return taget.OnNotifyMessage(this, msgType, wParam, lParam);
        }

        /// <summary>
        /// 向父级对象发送消息
        /// </summary>
        /// <param name="src">源对象</param>
        /// <param name="msgType">消息类型</param>
        /// <param name="wParam">包含消息的附加信息</param>
        /// <param name="lParam">包含消息的附加信息</param>
        /// <returns>消息处理标志。true表示正确处理或已有其它类处理；false表示未处理或处理失败</returns>
        public bool SendMessageToParent(CellGridBase src, HistMsgType msgType, object wParam, object lParam)
        {
            if (null == parent)
            {
                return false;
            }
            // The given source is passed on unchanged, so a parent relaying a child's message
            // upward keeps the original sender.
            return parent.OnNotifyMessage(src, msgType, wParam, lParam);
        }

        /// <summary>
        /// 向父级对象发送消息
        /// </summary>
        /// <param name="msgType">消息类型</param>
        /// <param name="wParam">包含消息的附加信息</param>
        /// <param name="lParam">包含消息的附加信息</param>
        /// <returns>消息处理标志。true表示正确处理或已有其它类处理；false表示未处理或处理失败</returns>
        public bool SendMessageToParent(HistMsgType msgType, object wParam, object lParam)
        {
            // Shorthand for the case where this object is itself the source.
            return SendMessageToParent(this, msgType, wParam, lParam);
        }

        /// <summary>
        /// 对象复制格网样式
        /// </summary>
        /// <param name="cell">被复制格网</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public virtual bool CopyStyle(CellGridBase cell)
        {
            return false;
        }

        /// <summary>
        /// 数据是否改变
        /// </summary>
        /// <returns>数据改变标志</returns>
        public virtual bool IsChange()
        {
            // Derived grids raise this flag from every setter through SetChangeFlag.
            return Change;
        }

        /// <summary>
        /// 设置数据改变标志
        /// </summary>
        /// <param name="change">待设置的数据改变标志</param>
        public virtual void SetChangeFlag(bool change)
        {
            Change = change;
        }

        private bool change = false;
        private CellGridBase parent = null;
    }
}
