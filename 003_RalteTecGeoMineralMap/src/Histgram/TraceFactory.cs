/*
 * Describes a column class by its ID, name and width, and creates its column and head cell.
 * Subclasses must supply CreateTrace, while the head defaults to a plain CellGrid unless
 * overridden.
 */
using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoMineralMap.Properties;
using System;
namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// 柱状图工厂类
    /// </summary>
    public abstract class TraceFactory
    {
        /// <summary>
        /// 类ID
        /// </summary>
        public Guid TraceClassID
        {
            get { return traceClassID; }
            set { traceClassID = value; }
        }

        /// <summary>
        /// 类名称
        /// </summary>
        public string TraceClassName
        {
            get { return traceClassName; }
            set { traceClassName = value; }
        }

        /// <summary>
        /// 头宽度
        /// </summary>
        public double TraceWidth
        {
            get { return traceWidth; }
            set { traceWidth = value; }
        }

        /// <summary>
        /// 创建一个柱子
        /// </summary>
        /// <returns>创建的柱子</returns>
        public abstract TraceBase CreateTrace();

        /// <summary>
        /// 创建柱头
        /// </summary>
        /// <returns>创建的柱头</returns>
        public virtual CellGrid CreateTraceHead()
        {
            return new CellGrid();
        }

        private Guid traceClassID;
        private string traceClassName = null;
        /// <summary>
        /// Same default as the width parameter of TraceFacTemplate's constructor.
        /// </summary>
        private double traceWidth = 25; // 默认25mm
    }
}
