using RalteTec.GeoMineralMap.CommonFunction;

namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// 柱状图工厂类模板
    /// </summary>
    /// <typeparam name="_TraceClass">子工厂类</typeparam>
    /// <typeparam name="_TraceHeadClass">子柱头类</typeparam>
    internal class TraceFacTemplate<_TraceClass, _TraceHeadClass> :
        TraceFactory where _TraceClass : TraceBase, new() where _TraceHeadClass : CellGrid, new()
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TraceFacTemplate(System.Guid traceClassID, string traceClassName, double traceWidth = 25)
        {
            // Fills the base properties, whose defaults would otherwise stay in place.
            this.TraceClassID = traceClassID;
            this.TraceClassName = traceClassName;
            this.TraceWidth = traceWidth;
        }

        /// <summary>
        /// 创建一个柱子
        /// </summary>
        /// <returns>创建的柱子</returns>
        public override TraceBase CreateTrace()
        {
            // The new() constraints allow both types to be built without arguments. Each call
            // returns a new instance.
            return new _TraceClass();
        }

        /// <summary>
        /// 创建柱头
        /// </summary>
        /// <returns>创建的柱头</returns>
        public override CellGrid CreateTraceHead()
        {
            return new _TraceHeadClass();
        }
    }
}
