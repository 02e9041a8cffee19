using System;
using System.Collections.Generic;
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMineralMap.Histgram;
using RalteTec.GeoMineralMap.CommonFunction;

namespace RalteTec.GeoMineralMap.CommonFunction
{
    /// <summary>
    /// 页眉文本
    /// </summary>
    public class PageText
    {
        #region 内部风格
        private enum PageTextMark
        {
            /// <summary>
            /// 普通文本
            /// </summary>
            Normal = 1,

            /// <summary>
            /// 顶部"". ''
            /// </summary>
            Top = 2,

            /// <summary>
            /// 底部''.
            /// </summary>
            Btm = 3,

            /// <summary>
            /// 阶数字符
            /// </summary>
            ScoreMark = 4,

            /// <summary>
            /// 顶部和底部都有''
            /// </summary>
            MarkBoth = 5,

            /// <summary>
            /// 顶部和底部都有'.'
            /// </summary>
            Point = 6,
        }

        /// <summary>
        /// 字符串解析结果描述相应字符串行信息
        /// </summary>
        class TStrRowInf
        {
            /// <summary>
            /// 行顶的草绘x偏移
            /// </summary>
            public double dOffsetX;

            /// <summary>
            /// 行顶的草绘y偏移
            /// </summary>
            public double dOffsetY;

            /// <summary>
            /// 行头在text中索引
            /// </summary>
            public UInt64 nStart;

            /// <summary>
            /// 行长度
            /// </summary>
            public UInt64 nLength;

            /// <summary>
            /// 行宽度
            /// </summary>
            public double dWidth;

            /// <summary>
            /// 行高度
            /// </summary>
            public double dHeight;

            /// <summary>
            /// 特殊风格
            /// 1：普通
            /// 6：点状修饰"… ..."(一般用于砾石等)
            /// </summary>
            public int iMode;

            /// <summary>
            /// 子行类（用于阶数字符处理)
            /// </summary>
            public List<TStrRowInf> subRow;
        };
        #endregion
        #region 成员变量

        /// <summary>
        /// 页眉文本串
        /// </summary>
        private string text = null;

        /// <summary>
        /// 页眉文本样式信息
        /// </summary>
        private TextAnnInfo textInf = null;

        /// <summary>
        /// 文本的页面宽度
        /// </summary>
        private double pageWidth;

        /// <summary>
        /// 文本的页面高度
        /// </summary>
        private double pageHeight;

        /// <summary>
        /// 文本的对其方式
        /// </summary>
        private TextAlignMode alignMode = TextAlignMode.Left_Center;

        /// <summary>
        /// 文本解析行描述列表
        /// </summary>
        private List<TStrRowInf> strRowInfList = new List<TStrRowInf>();
        #endregion
        #region 构造函数
        /// <summary>
        /// 初始化为一个空文本
        /// </summary>
        public PageText()
        {
            //初始化文本的缺省文本风格
            MapCommonAPI.GetDefTextInf(ref textInf);

            // The default page is one text width wide and four text heights high; for example,
            // text height 5 gives page height 20. The height passes through float, so it keeps
            // only single precision.
            pageWidth = textInf.Width;
            pageHeight = textInf.Height * 4;
        }

        /// <summary>
        /// 根据上下文本创建一个文本页眉/页脚
        /// </summary>
        /// <param name="text">要显示的文本</param>
        /// <param name="pageWidth">文本的页面宽</param>
        /// <param name="pageHeight">文本的页面高</param>
        /// <param name="alignMode">文本的对齐方式</param>
        /// <param name="font">文本的风格</param>
        public PageText(string text, double pageWidth, double pageHeight,
            TextAlignMode alignMode = TextAlignMode.Left_Center,
            TextAnnInfo font = null)
        {
            // With a null font the default style is loaded first. SetPageTextParam keeps textInf
            // when font is null and falls back to its width and height when a page size is not
            // above zero.
            if (null == font)
            {
                MapCommonAPI.GetDefTextInf(ref textInf);
            }

            SetPageTextParam(text, pageWidth, pageHeight,
                alignMode, font);
        }

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <returns></returns>
        public PageText Clone()
        {
            PageText newObj = new PageText();
            if (null == newObj)
            {
                return null;
            }

            // textInf and strRowInfList end up as the same objects in both instances, so a change
            // made through one is seen by the other.
            newObj.text = text;
            newObj.textInf = textInf;
            newObj.pageWidth = pageWidth;
            newObj.pageHeight = pageHeight;
            newObj.alignMode = alignMode;
            newObj.strRowInfList = strRowInfList;

            return newObj;
        }
        #endregion
        #region 成员属性

        /// <summary>
        /// 文本内容属性
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                // Setting Text re-parses the rows. Setting TextInf or AlignMode does not.
                text = value;
                CalcTextDrawPos();
            }
        }

        /// <summary>
        /// 文本样式属性
        /// </summary>
        public TextAnnInfo TextInf
        {
            get
            {
                return textInf;
            }
            set
            {
                textInf = value;
            }
        }

        /// <summary>
        /// 文本对齐方式
        /// </summary>
        public TextAlignMode AlignMode
        {
            get
            {
                return alignMode;
            }
            set
            {
                alignMode = value;
            }
        }

        #endregion

        #region 外部接口

        /// <summary>
        /// 设置文本参数, 字体高度如果大于宽度，则采用垂直字体绘制
        /// </summary>
        /// <param name="text">用户要显示的文本</param>
        /// <param name="pageWidth">表头的文本页面的宽（大于0有效）</param>
        /// <param name="pageHeight">表头的文本页面的高（大于0有效）</param>
        /// <param name="alignMode">文本的对齐方式</param>
        /// <param name="font">文本的风格</param>
        public void SetPageTextParam(string text, double pageWidth, double pageHeight,
            TextAlignMode alignMode = TextAlignMode.Left_Center, TextAnnInfo font = null)
        {
            this.text = text;

            if (null != font)
            {
                textInf = font;
            }

            // A page size not above zero falls back to the text's own width or height. For
            // example, pageWidth 0 with text width 3 gives 3. The default constructor instead uses
            // four text heights.
            this.pageWidth = (pageWidth > 0) ? pageWidth : textInf.Width;
            this.pageHeight = (pageHeight > 0) ? pageHeight : textInf.Height;

            this.alignMode = alignMode;

            // Rows are parsed last, once text, style, page size and alignment are all in place.
            CalcTextDrawPos();
        }

        /// <summary>
        /// 单独设置页面宽和高度
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void SetPageParam(double width, double height)
        {
            // This uses the same fallback to the text size as SetPageTextParam, but the rows are
            // not parsed again here.
            if (width <= 0)
            {
                width = textInf.Width;
            }

            if (height <= 0)
            {
                height = textInf.Height;
            }

            pageWidth = width;
            pageHeight = height;
        }

        /// <summary>
        /// 得到文本页面的长宽
        /// </summary>
        /// <param name="width">奖返回的文本页面的宽</param>
        /// <param name="height">将返回的文本页面的高</param>
        public void GetPageParam(out double width, out double height)
        {
            width = pageWidth;
            height = pageHeight;
        }

        /// <summary>
        /// 获得当前的文本行数
        /// </summary>
        /// <returns></returns>
        public int GetTextRowNum()
        {
            return strRowInfList.Count;
        }

        /// <summary>
        /// 页面绘制文本内容
        /// </summary>
        /// <param name="disp">display的指针</param>
        /// <param name="pageLTDot">页面坐上角的基准点</param>
        public void Draw(Display disp, Dot pageLTDot)
        {
            // Null or empty text draws nothing.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            MapCommonAPI.DispText(disp, pageLTDot, text, textInf);
        }

        /// <summary>
        /// 从文件读取文本样式
        /// </summary>
        /// <param name="fileOper"></param>
        /// <returns></returns>
        public bool ReadFile(FileOper fileOper)
        {
            return true;
        }

        /// <summary>
        /// 文本样式写入文件
        /// </summary>
        /// <param name="fileOper"></param>
        /// <returns></returns>
        public bool WriteFile(FileOper fileOper)
        {
            return true;
        }

        /// <summary>
        /// 存储到GIS文本几何对象
        /// </summary>
        /// <param name="gisFileInfo">Gis文件指针</param>
        /// <param name="pageLTDot">页面顶上角的基准点</param>
        /// <returns>成功返回true</returns>
        public bool SaveGisFile(GisFileInfo gisFileInfo, Dot pageLTDot)
        {
            // Null or empty text returns false without writing, so false here does not always mean
            // a write error.
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            GisFileOper.AppendText(gisFileInfo, pageLTDot, text, textInf);
            return true;
        }
        #endregion

        /// <summary>
        /// 文本的行解析,确定文本出现的状态和相应的解析起止位置
        /// </summary>
        void CalcTextDrawPos()
        {
            
        }
    }
}
