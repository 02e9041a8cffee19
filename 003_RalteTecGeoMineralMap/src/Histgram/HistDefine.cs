/*
 * Shared settings for histogram grid cells and traces: frame-side flags, the grid display mode,
 * and the parameter objects handed to a cell or a trace block when it is set up. The trace init
 * object carries depth range, scale, position, width, head title and the line, region, point and
 * text styles, and a data trace such as the model layer trace takes its body data styles from it.
 * TLayBaseData holds a layer's depth interval, which drawing code clips to the trace's depth
 * range.
 */
using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// 格网边框风格（可组合）
    /// </summary>
    [System.Flags]
    public enum GridStyle
    {
        /// <summary>
        /// Zero means no frame side; each other value is one bit per side.
        /// </summary>
        None = 0,
        LeftFrame = 1,
        TopFrame = 2,
        RightFrame = 4,
        BottomFrame = 8,
        /// <summary>
        /// All four side bits together, value 15.
        /// </summary>
        AllFrame = LeftFrame | TopFrame | RightFrame | BottomFrame
    }

    /// <summary>
    /// 格网数据显示方式：文本、区、点
    /// </summary>
    public enum GridDispMode
    {
        Mode_Text,
        Mode_Reg,
        Mode_Pnt
    }

    /// <summary>
    /// 格网初始化参数
    /// </summary>
    public class GridInitData
    {
        public Dot leftTopPos;
        public double width;
        public double height;
        public GridDispMode gridDispmode;
        public string text;
        public TextAlignMode textAlignMode;
        public TextAnnInfo textInfo;
        public RegInfo regInfo;
        public PntInfo pntInfo;
        public LinInfo frameLinInfo;
        /// <summary>
        /// Starts with no frame sides, so a cell gets frame lines only when bits are set here.
        /// </summary>
        public GridStyle gridStyle = GridStyle.None;
        public CellGridBase parent;
    }

    /// <summary>
    /// 命中测试的结果
    /// </summary>
    public class HistHitTestInfo
    {
    }

    /// <summary>
    /// 柱状图对象间的消息类型
    /// </summary>
    public enum HistMsgType
    {
    }

    /// <summary>
    /// 道风格（可组合）：道头、道身的各边框及是否显示道头
    /// </summary>
    [System.Flags]
    public enum TraceStyle
    {
        /// <summary>
        /// Bits 0x1 to 0x8 are the trace head sides, 0x10 to 0x80 the body sides, and 0x100
        /// switches the head on; they combine freely.
        /// </summary>
        THFrame_Left = 0x1,
        THFrame_Top = 0x2,
        THFrame_Right = 0x4,
        THFrame_Bottom = 0x8,
        TBFrame_Left = 0x10,
        TBFrame_Top = 0x20,
        TBFrame_Right = 0x40,
        TBFrame_Bottom = 0x80,
        TBFrame_All = TBFrame_Left | TBFrame_Top | TBFrame_Right | TBFrame_Bottom,
        Trace_DispHead = 0x100,
        /// <summary>
        /// Every bit above together, value 0x1FF.
        /// </summary>
        TraceFrame_All = THFrame_Left | THFrame_Top | THFrame_Right | THFrame_Bottom | TBFrame_All | Trace_DispHead
    }

    /// <summary>
    /// 道属性（可组合）
    /// </summary>
    [System.Flags]
    public enum TraceTrait
    {
        /// <summary>
        /// Normal has no bits set, so it cannot be found with a mask test; test for NoTraceHead
        /// instead.
        /// </summary>
        Normal = 0,
        NoTraceHead = 1
    }

    /// <summary>
    /// 道数据导入标识
    /// </summary>
    public enum DataImportFlag
    {
        Normal
    }

    /// <summary>
    /// 道块初始化信息
    /// </summary>
    public class TraceInitInf
    {
        public uint traceID;
        public double startDepth;
        public double endDepth;
        public HistYScale scale;
        public double altitude;
        public double tHeadHeight;
        public Dot traceLTDot;
        public double traceWidth;
        public string tHeadTitle;
        public LinInfo tHeadLinInf;
        public TextAnnInfo tHeadFont;
        public string macStr;
        public LinInfo tBodyFrameLinInf;
        public LinInfo tBodyDataLinInf;
        public RegInfo tBodyDataRegInf;
        public PntInfo tBodyDataPntInf;
        public TextAnnInfo tBodyDataFont;
        public TraceStyle traceStyle;
        public CellGridBase parent;
    }

    /// <summary>
    /// 层的基本数据：顶、底深度
    /// </summary>
    public struct TLayBaseData
    {
        public double topDepth;
        public double btmDepth;
    }
}
