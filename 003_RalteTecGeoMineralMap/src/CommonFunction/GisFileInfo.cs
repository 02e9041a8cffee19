/*
 * Shared GIS output definitions: a file kind, a combinable set of feature-class kinds, a text
 * alignment choice, and a holder for one named group of point, line, region and annotation classes
 * that layer save code appends regions, lines and text to.
 */
using RalteTec.GeoDataBase;

namespace RalteTec.GeoMineralMap.CommonFunction
{
    /// <summary>
    /// GIS文件类型
    /// </summary>
    public enum GisFileType
    {
        None,
        /// <summary>数据库中的类</summary>
        FileCls,
        /// <summary>6x文件</summary>
        File6x
    }

    /// <summary>
    /// GIS文件中的类的种类（可组合）
    /// </summary>
    [System.Flags]
    public enum GisFileClsType
    {
        /// <summary>
        /// Each kind is its own bit, so kinds can be OR-ed together and tested with a mask.
        /// </summary>
        ClsTypePnt = 1,
        ClsTypeLin = 2,
        ClsTypeReg = 4,
        ClsTypeAnn = 8,
        /// <summary>
        /// All four kind bits together, value 15.
        /// </summary>
        ClsTypeAll = ClsTypePnt | ClsTypeLin | ClsTypeReg | ClsTypeAnn
    }

    /// <summary>
    /// 文本在页面中的对齐方式
    /// </summary>
    public enum TextAlignMode
    {
        Left_Center,
        Mid_Center
    }

    /// <summary>
    /// 一组GIS文件（点、线、面、注记各一个类）
    /// </summary>
    public class GisFileInfo
    {
        /// <summary>名称</summary>
        public string Name;
        /// <summary>关闭时是否保留空类</summary>
        public bool KeepEmpty;
        /// <summary>创建的类的种类</summary>
        public GisFileClsType FileClsType;
        /// <summary>点类</summary>
        public SFeatureCls SFClsPnt;
        /// <summary>线类</summary>
        public SFeatureCls SFClsLin;
        /// <summary>面类</summary>
        public SFeatureCls SFClsReg;
        /// <summary>注记类</summary>
        public AnnotationCls AnnCls;
    }
}
