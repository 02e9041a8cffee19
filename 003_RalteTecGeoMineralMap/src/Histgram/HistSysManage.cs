using System;
using System.Collections.Generic;

namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// HistGlobalMng负责整个直方图的内部管理，如支持自定义的绘图类型。
    /// 这个类只需要一个实例.
    /// </summary>
    public class HistGlobalMng
    {
        #region 外部接口
        /// <summary>
        /// 得到单键对象
        /// </summary>
        /// <returns></returns>
        public static HistGlobalMng GetSingleObj()
        {
            // The instance is created on the first call and is never reset by this class.
            if (null == histGlobalMng)
            {
                histGlobalMng = new HistGlobalMng();
            }

            return histGlobalMng;
        }

        /// <summary>
        /// 初始化（直方图初始化共用）
        /// </summary>
        /// <returns></returns>
        public bool Initialize()
        {
            // Initialization is reference counted. Only the first call loads the factories; later
            // calls just add one to the count. Each Initialize is meant to be paired with an
            // UnInitialize.
            if (refCount != 0)
            {
                ++refCount;
                return true;
            }

            //内置道创建类初始化
            LoadPrivateTrace();

            //外置道创建类初始化
            LoadTraceOrder();

            //完成初始化
            refCount = 1;
            return true;
        }

        /// <summary>
        /// 反初始化（直方图反初始化共用）
        /// </summary>
        /// <returns></returns>
        public bool UnInitialize()
        {
            // Extra calls while the count is zero do nothing and return true.
            if (refCount.Equals(0))
            {
                return true;
            }

            // The factory table is cleared only when the last reference is released. From then on
            // every Guid resolves to null until Initialize runs again.
            if (0 == (--refCount))
            {
                guidToFacDict.Clear();
            }

            return true;
        }

        /// <summary>
        /// 判断是否以初始化
        /// </summary>
        /// <returns></returns>
        public bool IsInitialize()
        {
            return refCount != 0;
        }

        /// <summary>
        /// 得到指定道编号的创建工厂
        /// </summary>
        /// <param name="traceGuid"></param>
        /// <returns></returns>
        public TraceFactory GetTraceFactory(Guid traceGuid)
        {
            // An unknown Guid yields null rather than an exception.
            return (guidToFacDict.ContainsKey(traceGuid)) ? 
                guidToFacDict[traceGuid] : null;
        }

        /// <summary>
        /// 获取当前支持的工厂的道的类型个数
        /// </summary>
        /// <returns></returns>
        public int GetTraceFacCount()
        {
            return guidToFacDict.Count;
        }

        /// <summary>
        /// 判断是否支持道类型
        /// </summary>
        /// <param name="traceGuid"></param>
        /// <returns></returns>
        public bool IsSupportTrace(Guid traceGuid)
        {
            return guidToFacDict.ContainsKey(traceGuid);
        }

        /// <summary>
        /// 得到道ID编号对应名称
        /// </summary>
        /// <param name="traceGuid"></param>
        /// <returns></returns>
        public string GetTraceClassName(Guid traceGuid)
        {
            return (guidToFacDict.ContainsKey(traceGuid)) ? 
                guidToFacDict[traceGuid].TraceClassName : null;
        }
        #endregion
        #region 内部方式
        /// <summary>
        /// 引用计数 
        /// </summary>
        uint refCount;

        /// <summary>
        /// 全局属性构造函数
        /// 未实现拷贝构造函数和=
        /// </summary>
        private HistGlobalMng() { refCount = 0; }

        /// <summary>
        /// 加载内置道创建类
        /// </summary>
        private void LoadPrivateTrace()
        {
            //数据模式分层数据道
            TraceFactory factory = new TraceMdlLayFac();
            if (null != factory)
            {
                // A Guid that is already registered keeps its first factory; later duplicates are
                // ignored.
                if (!guidToFacDict.ContainsKey(factory.TraceClassID))
                {
                    guidToFacDict.Add(factory.TraceClassID, factory);
                }
            }
        }

        /// <summary>
        /// 加载外置道创建类
        /// </summary>
        private void LoadTraceOrder()
        {
            //供其它模块加载外置直方图以外的trace创建类
        }
        #endregion

        static private HistGlobalMng histGlobalMng = null;

        /// <summary>
        /// 建立全局Guid对道创建类工厂的对应
        /// </summary>
        private Dictionary<Guid, TraceFactory> guidToFacDict = new Dictionary<Guid, TraceFactory>();
    }

    /// <summary>
    /// 直方图内部支撑函数
    /// </summary>
    public static class HistgramAPI
    {
        /// <summary>
        /// 直方图模块全局初始化
        /// 先内置道创建类初始化，后外置道创建类初始化
        /// </summary>
        /// <returns></returns>
        public static bool HistInitialize()
        {
            HistGlobalMng sharedHistGlobalMng = HistGlobalMng.GetSingleObj();
            // The && short-circuits, so Initialize runs only when a manager instance exists.
            return (null != sharedHistGlobalMng)
                   && sharedHistGlobalMng.Initialize();
        }

        /// <summary>
        /// 直方图模块全局反初始化（非保存现场）
        /// </summary>
        /// <returns></returns>
        public static bool HistUnInitialize()
        {
            HistGlobalMng sharedHistGlobalMng = HistGlobalMng.GetSingleObj();
            return (null != sharedHistGlobalMng)
                   && sharedHistGlobalMng.UnInitialize();
        }

        /// <summary>
        /// 得到对应道创建工厂
        /// </summary>
        /// <param name="traceGuid"></param>
        /// <returns></returns>
        internal static TraceFactory GetTraceFactory(Guid traceGuid)
        {
            HistGlobalMng sharedHistGlobalMng = HistGlobalMng.GetSingleObj();
            return (null != sharedHistGlobalMng) ? sharedHistGlobalMng.GetTraceFactory(traceGuid) : null;
        }

        /// <summary>
        /// 创建指定的道
        /// </summary>
        /// <param name="traceGuid"></param>
        /// <returns></returns>
        internal static TraceBase CreateTrace(Guid traceGuid)
        {
            // Null when no factory is registered for the Guid.
            TraceFactory fac = GetTraceFactory(traceGuid);
            return (null != fac) ? fac.CreateTrace() : null;
        }
    }
}
