/*
 * Static helpers for map code built on the RalteTec GIS libraries, covering rectangle arithmetic,
 * reading the screen rectangle, default symbol settings and symbol pickers, drawing directly on a
 * Display, and appending geometries to feature classes. Each drawing method follows the same path:
 * it gets the display's Transformation, converts the input coordinates in place with LpToDp, then
 * draws between disp.Begin and disp.End. It returns false when a required argument or the
 * transformation is null. Each Append method checks that the feature class is open and of the
 * matching type, builds a RalteTec geometry from 2D dots (lifting them to Z = 0 where a 3D type is
 * needed), and returns the index reported by the class's Append. The arc, rectangle and
 * filled-circle writers route through AppendLine or AppendReg, so those checks are written once.
 * The GetDef methods fill info objects with fixed defaults, and the Select methods wrap modal
 * pickers fed from the default system library.
 */
using System;
using System.Linq;
using System.Drawing;

using RalteTec.GeoObjects;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;

using RalteTec.UI.Controls;

using RalteTec.GeoMineralMap.CommonFunction;

namespace RalteTec.GeoMineralMap.CommonFunction
{
    /// <summary>
    /// 该类用于地质矿产图编程中的一些底层公用方法
    /// </summary>
    public static class MapCommonAPI
    {
        #region 矩形计算

        /// <summary>
        /// 初始化矩形,需先执行
        /// </summary>
        /// <param name="rcRange"></param>
        public static void InitRectRange(ref RalteTec.GeoObjects.Geometry.Rect rcRange)
        {
            // A null rcRange is replaced with a new Rect. A non-null one is reset in place, so any
            // other holder of the same object sees the change.
            if (null == rcRange)
                rcRange = new RalteTec.GeoObjects.Geometry.Rect();

            // Min fields start at double.MaxValue and max fields at double.MinValue, which is an
            // inverted, empty extent. Any real rectangle merged into it with Math.Min and
            // Math.Max, as GetRectEnvelop does, wins every comparison. Merging (1,2)-(3,4)
            // therefore yields exactly XMin 1, XMax 3, YMin 2, YMax 4.
            rcRange.XMin = double.MaxValue;
            rcRange.XMax = double.MinValue;
            rcRange.YMin = double.MaxValue;
            rcRange.YMax = double.MinValue;
        }

        /// <summary>
        /// 获得重合区域的外包矩形
        /// </summary>
        /// <param name="firRect">第一个矩形</param>
        /// <param name="secRect">第二个矩形</param>
        /// <param name="envelopRect">重合区域的外包矩形</param>
        public static void GetRectEnvelop(RalteTec.GeoObjects.Geometry.Rect firRect, RalteTec.GeoObjects.Geometry.Rect secRect, ref RalteTec.GeoObjects.Geometry.Rect envelopRect)
        {
            // If either input is null, the method returns without touching envelopRect, so the
            // caller keeps whatever it passed in, including null.
            if (null == firRect || null == secRect)
                return;
            if (null == envelopRect)
            {
                envelopRect = new RalteTec.GeoObjects.Geometry.Rect();
            }

            // The result is the bounding box of both rectangles together, taken per axis, not
            // their overlap: (0,0)-(2,2) and (1,1)-(5,3) give (0,0)-(5,3). Rectangles that do not
            // overlap still produce a box spanning both.
            envelopRect.XMin = Math.Min(firRect.XMin, secRect.XMin);
            envelopRect.XMax = Math.Max(firRect.XMax, secRect.XMax);
            envelopRect.YMin = Math.Min(firRect.YMin, secRect.YMin);
            envelopRect.YMax = Math.Max(firRect.YMax, secRect.YMax);
        }

        /// <summary>
        /// 判断点是否在矩形内或边界之上
        /// </summary>
        /// <param name="dot">点</param>
        /// <param name="rc">矩形</param>
        /// <returns></returns>
        public static bool IsDotOnRect(RalteTec.GeoObjects.Geometry.Dot dot, RalteTec.GeoObjects.Geometry.Rect rc)
        {
            // A null point or rectangle counts as outside.
            if (null == dot || null == rc)
                return false;
            // The 2D dot is lifted to a Dot3D with Z = 0 because GisMath.IsNodeInRect takes a 3D
            // node. The containment test itself, including how edges are treated, is left to that
            // call.
            RalteTec.GeoObjects.Geometry.Dot3D dot3D = new Dot3D(dot.X, dot.Y, 0);
            return RalteTec.GeoMap.EditUtility.GisMath.IsNodeInRect(dot3D, rc);
        }

        #endregion

        #region 字图参数

        /// <summary>
        /// 得到屏幕矩形
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="rcDisp"></param>
        /// <returns></returns>
        public static bool GetDispRect(RalteTec.GeoMap.Display disp, ref RalteTec.GeoObjects.Geometry.Rect rcDisp)
        {
            // Without a display, false is returned and rcDisp is left as passed.
            if (null == disp)
                return false;
            // A null rcDisp is replaced here, but the assignment below stores whatever GetDispRect
            // returns. The Rect made here only survives when the transformation is null and false
            // is returned.
            if(null == rcDisp)
                rcDisp = new RalteTec.GeoObjects.Geometry.Rect();
            RalteTec.GeoMap.Transformation trans = disp.GetTransformation();
            // With no transformation, no screen rectangle can be read, and false is returned.
            if(null == trans)
                return false;
            // rcDisp is replaced by the object the transformation returns, so a Rect passed in by
            // the caller is swapped out rather than filled.
            rcDisp = trans.GetDispRect();
            return true;
        }

        #endregion

        #region 控件

        /// <summary>
        /// 矩形移动
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="distance">移动尺寸</param>
        public static void Move(RalteTec.GeoObjects.Geometry.Rect rect, RalteTec.GeoObjects.Geometry.Dot distance)
        {
            // Null inputs leave the rectangle unchanged.
            if (null == rect || null == distance)
                return;
            // The rectangle is shifted in place by the X and Y of distance, keeping its width and
            // height: (0,0)-(4,2) moved by (1,-1) becomes (1,-1)-(5,1).
            rect.XMin += distance.X;
            rect.XMax += distance.X;
            rect.YMin += distance.Y;
            rect.YMax += distance.Y;
        }

        ///<summary>
        ///获取各个图层Guid
        /// </summary>
        /// <param name="obj">图层类型</param>
        ///<returns>图层类型上GuidAttribute指定的Guid</returns>
        public static Guid GetGuidByGuidAttr(Type obj)
        {
            //不同图层的Guid值是通过图层定义中的GuidAttribute值来唯一标识的
            //GetCustomAttribute方法用于获取为此图层类型指定的GuidAttribute特性
            Attribute att = System.Attribute.GetCustomAttribute(obj, typeof(System.Runtime.InteropServices.GuidAttribute));

            //获取自定义特性的Value
            Guid guid = new Guid(((System.Runtime.InteropServices.GuidAttribute)(att)).Value);

            // The type must carry GuidAttribute. Otherwise GetCustomAttribute yields null and
            // reading Value throws NullReferenceException. A Value that is not a valid GUID string
            // makes the Guid constructor throw FormatException.
            return guid;
        }

        ///<summary>
        ///获取默认子图信息
        /// </summary>
        /// <param name="pntInfo">子图信息</param>
        ///<returns>
        ///无
        /// </returns>
        public static void GetDefPntInf(ref RalteTec.GeoObjects.Info.PntInfo pntInfo)
        {
            //子图信息
            if (null == pntInfo)
                pntInfo = new RalteTec.GeoObjects.Info.PntInfo();
            // Every field below is overwritten, so a reused PntInfo is fully reset to these fixed
            // defaults rather than merged with its earlier values.
            pntInfo.LibID = 0;//字库号
            pntInfo.SymID = 0;//子图编号
            pntInfo.Height = 10;//高
            pntInfo.Width = 10;//宽
            pntInfo.Angle = 0;//角度
            // Fresh three-entry arrays are created on every call for OutClr and OutPenW, and all
            // entries within each array are equal.
            int[] outClr = { 1, 1, 1 };
            pntInfo.OutClr = outClr;//子图图解色
            float[] outPeW = { 0.1f, 0.1f, 0.1f };
            pntInfo.OutPenW = outPeW;//子图图解线宽
            pntInfo.Ovprnt = false;//不压盖
            pntInfo.FillFlg = 0;//底色
            pntInfo.BackExp = 0;//底色扩张量
            pntInfo.BackClr = 9;//底色颜色
        }

        ///<summary>
        ///获取默认线型信息
        /// </summary>
        /// <param name="linInfo">线型信息</param>
        ///<returns>
        ///无
        /// </returns>
        public static void GetDefLinInf(ref RalteTec.GeoObjects.Info.LinInfo linInfo)
        {
            //线型信息
            if (null == linInfo)
                linInfo = new RalteTec.GeoObjects.Info.LinInfo();
            // As in GetDefPntInf, every listed field is reassigned, so an existing LinInfo passed
            // by ref is reset to these values.
            linInfo.LibID = 0;
            linInfo.LinStyID = 1;
            linInfo.JointType = RalteTec.GeoObjects.Info.LinJointType.Link_SHARP;
            linInfo.HeadType = RalteTec.GeoObjects.Info.LinHeadType.Head_NONE;
            linInfo.AdjustFlg = RalteTec.GeoObjects.Info.LinAdjustType.Adjust_FLEX;
            linInfo.MakeMethod = RalteTec.GeoObjects.Info.LinStyleMakeType.STM_BYSTYLE;
            // OutClr and OutPenW again get fresh three-entry arrays per call, with all entries
            // equal.
            int[] outClr = { 1, 1, 1 };
            linInfo.OutClr = outClr;
            float[] outPeW = { 0.1f, 0.1f, 0.1f };
            linInfo.OutPenW = outPeW;//线型图解线宽
            linInfo.Ovprnt = false;//不压盖
            linInfo.XScale = 1f;
            linInfo.YScale = 1f;
        }

        ///<summary>
        ///获取默认区图层默认符号结构体
        /// </summary>
        /// <param name="regInfo">区图层默认符号结构体</param>
        ///<returns> 
        ///无
        /// </returns>
        public static void GetDefRegInf(ref RalteTec.GeoObjects.Info.RegInfo regInfo)
        {
            //区图层默认符号
            if (null == regInfo)
                regInfo = new RalteTec.GeoObjects.Info.RegInfo();
            // Unlike the point and line defaults, RegInfo takes a single OutPenW float rather than
            // an array. All listed fields are reassigned, which resets a reused object.
            regInfo.LibID = 0;
            regInfo.PatID = 0;
            regInfo.Angle = 0;
            regInfo.EndClr = 1;
            regInfo.FillClr = 1;
            regInfo.FillMode = 0;
            regInfo.FullPatFlg = true;
            regInfo.OutPenW = 0.1f;
            regInfo.Ovprnt = false;
            regInfo.PatClr = 1;
            regInfo.PatHeight = 6;
            regInfo.PatWidth = 6;
        }

        ///<summary>
        ///获取文本图层默认符号结构体
        /// </summary>
        /// <param name="textInfo">文本图层默认符号结构体</param>
        ///<returns>
        ///无
        /// </returns>
        public static void GetDefTextInf(ref RalteTec.GeoObjects.Info.TextAnnInfo textInfo)
        {
            //文本注记信息
            if (null == textInfo)
                textInfo = new RalteTec.GeoObjects.Info.TextAnnInfo();
            // All listed TextAnnInfo fields are overwritten. This gives a 4 by 4 character with
            // bold, italic, underline, strike-out, outline, shadow, background and fill all off,
            // and only IsHzpl set to true.
            textInfo.Chnt = 0;
            textInfo.Ifnt = 0;
            textInfo.Height = 4;
            textInfo.Width = 4;
            textInfo.Bold = false;
            textInfo.Ifnx = 0;
            textInfo.Color = 1;
            textInfo.Angle = 0;
            textInfo.FontAngle = 0;
            textInfo.Back = false;
            textInfo.BackClr = 9;
            textInfo.BackExp = 0;
            textInfo.IsFilled = false;
            textInfo.Hollow = false;
            textInfo.IsHzpl = true;
            textInfo.Italic = false;
            textInfo.ItalicType = RalteTec.GeoObjects.Info.TextItalicType.Type1;
            textInfo.OffsetX = 0;
            textInfo.OffsetY = 0;
            textInfo.OutLine = false;
            textInfo.Shadow = false;
            textInfo.Space = 0;
            textInfo.StrikeOut = false;
            textInfo.UnderLine = false;
        }

        /// <summary>
        /// 选择符号
        /// </summary>
        /// <param name="libType">符号类型</param>
        /// <param name="symbolInfo">输出信息-符号编号及子图号</param>
        /// <param name="showPreView">是否显示符号预览</param>
        public static bool SymbolSelectFormByType(RalteTec.GeoMap.SymbolGeomType libType, ref RalteTec.UI.Controls.SymbolNumber symbolInfo,
            bool showPreView = false)
        {
            // The picker needs the default system library. If the library collection or its
            // default entry is missing, the method falls through to return false without showing
            // anything.
            RalteTec.GeoMap.SystemLibrarys sysLibs = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys();
            if (null != sysLibs)
            {
                RalteTec.GeoMap.SystemLibrary sysLib = sysLibs.GetDefaultSystemLibrary();
                if (null != sysLib)
                {
                    using RalteTec.UI.Controls.SymbolSelectFormEx frm = new RalteTec.UI.Controls.SymbolSelectFormEx(sysLib, libType,
                        showPreView, symbolInfo.No, symbolInfo.SubNo);
                    // The form is built with the incoming No and SubNo. The using declaration
                    // disposes it when the enclosing block ends, after the result has been read.
                    frm.ShowDialog();
                    // Only an OK result replaces symbolInfo. Any other dialog result leaves the
                    // caller's value untouched and returns false.
                    if (System.Windows.Forms.DialogResult.OK == frm.DialogResult)
                    {
                        symbolInfo = frm.SelectSymbolNumber;
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// 选择子图符号
        /// </summary>
        /// <param name="pntNo">输出信息-符号编号</param>
        /// <param name="showPreView">是否显示符号预览</param>
        public static bool SelectSubGraph(ref int pntNo, bool showPreView = false)
        {
            // Only No is seeded into the picker. SubNo keeps whatever the SymbolNumber constructor
            // gives it, and only No is copied back.
            SymbolNumber symbolInfo = new SymbolNumber();
            symbolInfo.No = pntNo;

            // pntNo changes only when the picker returns OK. On cancel it keeps its incoming
            // value.
            bool bRes = SymbolSelectFormByType(SymbolGeomType.Point, ref symbolInfo, showPreView);
            if (bRes)
            {
                pntNo = symbolInfo.No;                
            }

            return bRes;
        }

        /// <summary>
        /// 选择线符号
        /// </summary>
        /// <param name="lineNo">输出信息-符号编号</param>
        /// <param name="lineSubNo">输出信息-符号子图号</param>
        /// <param name="showPreView">是否显示符号预览</param>
        public static bool SelectLin(ref int lineNo,ref int lineSubNo, bool showPreView = false)
        {
            // Both the number and the sub-number go into the picker, and both come back on OK, so
            // a line style choice travels as a pair.
            SymbolNumber symbolInfo = new SymbolNumber();
            symbolInfo.No = lineNo;
            symbolInfo.SubNo = lineSubNo;

            bool bRes = SymbolSelectFormByType(SymbolGeomType.Line, ref symbolInfo, showPreView);
            if (bRes)
            {
                lineNo = symbolInfo.No;
                lineSubNo = symbolInfo.SubNo;
            }

            return bRes;
        }

        /// <summary>
        /// 选择花纹
        /// </summary>
        /// <param name="patternNo">输出信息-符号编号</param>
        /// <param name="showPreView">是否显示符号预览</param>
        public static bool SelectPattern(ref int patternNo,bool showPreView = false)
        {
            // Same flow as SelectSubGraph but with SymbolGeomType.Pattern; only No is carried in
            // and out.
            SymbolNumber symbolInfo = new SymbolNumber();
            symbolInfo.No = patternNo;

            bool bRes = SymbolSelectFormByType(SymbolGeomType.Pattern, ref symbolInfo, showPreView);
            if (bRes)
            {
                patternNo = symbolInfo.No;
            }

            return bRes;
        }

        /// <summary>
        /// 选择颜色
        /// </summary>
        /// <param name="colorNo">输出信息-符号编号</param>
        public static bool SelectColor(ref int colorNo)
        {
            // Colours come from the default system library's ColorLibrary and a separate
            // ColorSelectForm, not from the symbol picker used above.
            RalteTec.GeoMap.SystemLibrarys sysLibs = RalteTec.GeoMap.SystemLibrarys.GetSystemLibrarys();
            if (null != sysLibs)
            {
                RalteTec.GeoMap.SystemLibrary sysLib = sysLibs.GetDefaultSystemLibrary();
                if (null != sysLib)
                {
                    RalteTec.GeoMap.ColorLibrary colorLib = sysLib.GetColorLibrary();
                    // A missing colour library returns false immediately, before any form is
                    // created.
                    if (null == colorLib)
                        return false;

                    using RalteTec.UI.Controls.ColorSelectForm frm = new RalteTec.UI.Controls.ColorSelectForm();
                    // The form is initialised with the colour library, and null as its second
                    // argument, before it is shown.
                    frm.Init(colorLib, null);
                    frm.ShowDialog();
                    // colorNo is written only when the dialog closes with OK. Otherwise it keeps
                    // its incoming value and false is returned.
                    if (System.Windows.Forms.DialogResult.OK == frm.DialogResult)
                    {
                        colorNo = frm.SelectColorNumber;
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

        #region 显示

        /// <summary>
        /// 显示点
        /// </summary>
        /// <param name="disp">绘图设备</param>
        /// <param name="dot">点坐标</param>
        /// <param name="pntInfo">显示属性</param>
        /// <param name="color">颜色，0表示使用内置的文档颜色</param>
        /// <returns>显示成功返回true，失败返回false</returns>
        public static bool DispPnt(RalteTec.GeoMap.Display disp, RalteTec.GeoObjects.Geometry.Dot dot, RalteTec.GeoObjects.Info.PntInfo pntInfo, int color = 0)
        {
            // Any null argument returns false before the display is touched.
            if (null == disp || null == dot || null == pntInfo)
                return false;

            bool bResult = false;

            //坐标转换
            RalteTec.GeoMap.Transformation trans = disp.GetTransformation();
            // Without a transformation nothing is drawn, and the method returns false.
            if (null != trans)
            {
                double tempLpX = 0;
                double tempLpY = 0;
                // The caller's dot is overwritten with the transformed coordinates, so it no
                // longer holds the values passed in. Passing the same Dot again would transform it
                // a second time.
                trans.LpToDp(dot.X, dot.Y, ref tempLpX, ref tempLpY);
                dot.X = tempLpX;
                dot.Y = tempLpY;

                // Begin and End bracket only the drawing, after the conversion, so the display
                // receives converted coordinates. A color of 0 and any other value are both passed
                // straight to DrawPoint.
                disp.Begin();
                bResult = disp.DrawPoint(dot, pntInfo, color);
                disp.End();
            }

            return bResult;
        }

        /// <summary>
        /// 显示点
        /// </summary>
        /// <param name="disp">绘图设备</param>
        /// <param name="dots">点坐标集合</param>
        /// <param name="pntInfo">显示属性</param>
        /// <param name="color">颜色，0表示使用内置的文档颜色</param>
        /// <returns>显示成功返回true，失败返回false</returns>
        public static bool DispPnt(RalteTec.GeoMap.Display disp, RalteTec.GeoObjects.Geometry.Dots dots, RalteTec.GeoObjects.Info.PntInfo pntInfo, int color = 0)
        {
            // Null arguments return false; an empty collection passes this check.
            if (null == disp || null == dots || null == pntInfo)
                return false;

            bool bResult = false;

            //坐标转换
            RalteTec.GeoMap.Transformation trans = disp.GetTransformation();
            if (null != trans)
            {
                // dots is passed by ref, so LpToDp may replace the local reference. The loop below
                // draws whatever collection that call leaves.
                trans.LpToDp(ref dots);

                disp.Begin();

                // bResult is overwritten on every pass, so the return value is the result for the
                // last point only. With zero points, the loop never runs and false is returned,
                // even though Begin and End are still called.
                for (int i = 0; i < dots.Count; i++)
                {
                    bResult = disp.DrawPoint(dots.GetItem(i), pntInfo, color);
                }

                disp.End();
            }

            return bResult;
        }

        /// <summary>
        /// 显示线
        /// </summary>
        /// <param name="disp">绘图设备</param>
        /// <param name="dots">点坐标集合，数组中点的个数至少为2个</param>
        /// <param name="linInfo">线显示属性</param>
        /// <param name="color">颜色，0表示使用内置的文档颜色</param>
        /// <returns>显示成功返回true，失败返回false</returns>
        public static bool DispLin(RalteTec.GeoMap.Display disp, RalteTec.GeoObjects.Geometry.Dots dots, RalteTec.GeoObjects.Info.LinInfo linInfo, int color = 0)
        {
            // A line needs at least two points. Fewer points, or any null argument, returns false
            // with nothing drawn.
            if (null == disp || null == dots || null == linInfo || dots.Count < 2)
                return false;

            bool bResult = false;

            RalteTec.GeoMap.Transformation trans = disp.GetTransformation();
            if (null != trans)
            {
                // Conversion happens before the GeoVarLine is built, so the line is constructed
                // from transformed coordinates.
                trans.LpToDp(ref dots);

                RalteTec.GeoObjects.Geometry.GeoVarLine gvl = new GeoVarLine(dots);

                disp.Begin();

                //画线
                bResult = disp.DrawLine(gvl, linInfo, color);

                disp.End();
            }

            return bResult;
        }

        /// <summary>
        /// 显示区
        /// </summary>
        /// <param name="disp">绘图设备</param>
        /// <param name="dots">点坐标集合，数组中点的个数至少为3个</param>
        /// <param name="regInfo">区显示属性</param>
        /// <param name="color">颜色，0表示使用内置的文档颜色</param>
        /// <returns>显示成功返回true，失败返回false</returns>
        public static bool DispReg(RalteTec.GeoMap.Display disp, RalteTec.GeoObjects.Geometry.Dots dots, RalteTec.GeoObjects.Info.RegInfo regInfo, int color = 0)
        {
            // A region needs at least three points. Two points or fewer return false.
            if (null == disp || null == dots || null == regInfo || dots.Count < 3)
                return false;

            bool bResult = false;

            //坐标转换
            RalteTec.GeoMap.Transformation trans = disp.GetTransformation();
            if (null != trans)
            {
                trans.LpToDp(ref dots);

                // The transformed 2D points are copied into a Dots3D with Z = 0 because GeoPolygon
                // holds its rings as Dots3D arrays.
                RalteTec.GeoObjects.Geometry.Dots3D newDots3D = new Dots3D();
                for (int j = 0; j < dots.Count; j++)
                {
                    RalteTec.GeoObjects.Geometry.Dot3D newDot3D = new Dot3D(dots.GetItem(j).X, dots.GetItem(j).Y, 0);
                    newDots3D.Append(newDot3D);
                }
                RalteTec.GeoObjects.Geometry.GeoPolygon gcPolygon = new GeoPolygon();
                // The polygon gets exactly one ring, the boundary built above, and no inner rings.
                gcPolygon.Dots = new Dots3D[] { newDots3D };

                disp.Begin();

                //画区
                bResult = disp.DrawReg(gcPolygon, regInfo, color);

                disp.End();
            }

            return bResult;
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        /// <param name="disp">绘图设备</param>
        /// <param name="dot">文本显示点坐标</param>
        /// <param name="text">文本</param>
        /// <param name="texInfo">文本显示属性</param>
        /// <returns>显示成功返回true，失败返回false</returns>
        public static bool DispText(RalteTec.GeoMap.Display disp, RalteTec.GeoObjects.Geometry.Dot dot, string text, RalteTec.GeoObjects.Info.TextAnnInfo texInfo)
        {
            // All four arguments, including the text info, must be non-null; an empty string still
            // passes.
            if (null == disp || null == dot || null == text || null == texInfo)
                return false;

            bool bResult = false;

            //坐标转换
            RalteTec.GeoMap.Transformation trans = disp.GetTransformation();
            if (null != trans)
            {
                double tempLpX = 0;
                double tempLpY = 0;
                // As in DispPnt, the anchor dot is converted in place, so the caller's Dot holds
                // transformed coordinates afterwards.
                trans.LpToDp(dot.X, dot.Y, ref tempLpX, ref tempLpY);
                dot.X = tempLpX;
                dot.Y = tempLpY;

                disp.Begin();

                //显示文本
                bResult = disp.DrawText(dot, text, texInfo);

                disp.End();
            }

            return bResult;
        }

        /// <summary>
        /// 显示文本
        /// </summary>
        /// <param name="disp">绘图设备</param>
        /// <param name="dot">文本显示点坐标</param>
        /// <param name="text">文本</param>
        /// <param name="height">字高</param>
        /// <param name="width">字宽</param>
        /// <param name="zt">字库号</param>
        /// <param name="zx">字序号</param>
        /// <param name="angle">文本的角度</param>
        /// <param name="space">文本字间隔</param>
        /// <param name="hvpl">横竖排列</param>
        ///  <param name="bkClr">底色颜色</param>
        /// <param name="extScale">底色扩张量</param>
        /// <param name="bFillFlg">是否填充</param>
        /// <returns>显示成功返回true，失败返回false</returns>
        public static bool DispText(RalteTec.GeoMap.Display disp, RalteTec.GeoObjects.Geometry.Dot dot, string text, double height, double width,
            short zt, short zx, double angle, double space, double hvpl, double bkClr, double extScale, bool bFillFlg)
        {
            // This overload takes its styling as separate values, so only disp, dot and text are
            // null-checked.
            if (null == disp || null == dot || null == text)
                return false;

            bool bResult = false;

            //坐标转换
            RalteTec.GeoMap.Transformation trans = disp.GetTransformation();
            if (null != trans)
            {
                double tempLpX = 0;
                double tempLpY = 0;
                // Only the anchor dot is converted, and it is overwritten in the caller's object.
                // Height, width, space and the other numeric values reach DrawText as given.
                trans.LpToDp(dot.X, dot.Y, ref tempLpX, ref tempLpY);
                dot.X = tempLpX;
                dot.Y = tempLpY;

                disp.Begin();

                //显示文本
                bResult = disp.DrawText(dot, text, height, width, zt, zx, angle, space,
                    hvpl, bkClr, extScale, bFillFlg);

                disp.End();
            }

            return bResult;
        }

        /// <summary>
        /// 显示图弧
        /// </summary>
        /// <param name="disp">绘图设备</param>
        /// <param name="center">圆心坐标</param>
        /// <param name="rad">半径</param>
        /// <param name="beginang">开始角度，圆弧的坐标系约定：从X轴正半轴开始以弧度为单位逆时针旋转</param>
        /// <param name="endang">终止角度，圆弧的坐标系约定：从X轴正半轴开始以弧度为单位逆时针旋转</param>
        /// <returns>显示成功返回true，失败返回false</returns>
        public static bool Arc(RalteTec.GeoMap.Display disp, RalteTec.GeoObjects.Geometry.Dot center, double rad, double beginang, double endang)
        {
            // A negative radius is rejected; a radius of zero passes.
            if (null == disp || null == center || rad < 0)
                return false;

            bool bResult = false;

            //坐标转换
            RalteTec.GeoMap.Transformation trans = disp.GetTransformation();
            if (null != trans)
            {
                double tempLpX = 0;
                double tempLpY = 0;
                // Only the center is converted, and the caller's center is overwritten with the
                // result. rad and both angles go to GeoArc unchanged.
                trans.LpToDp(center.X, center.Y, ref tempLpX, ref tempLpY);
                center.X = tempLpX;
                center.Y = tempLpY;

                RalteTec.GeoObjects.Geometry.GeoArc arc = new GeoArc();
                // The arc is defined from the converted center and then turned into points with
                // DisperseToDots(2) before any drawing starts.
                arc.Set(center, rad, beginang, endang);
                arc.DisperseToDots(2);

                disp.Begin();

                //显示图弧
                disp.MoveTo(center);
                // MoveTo sets the current position to the center just before Arc is drawn. The
                // return value of Arc becomes the method's result.
                bResult = disp.Arc(arc);

                disp.End();
            }

            return bResult;
        }

        /// <summary>
        /// 显示矩形边框
        /// </summary>
        /// <param name="disp">绘图设备</param>
        /// <param name="rect">矩形区域信息</param>
        /// <returns>显示成功返回true，失败返回false</returns>
        public static bool Rect(RalteTec.GeoMap.Display disp, RalteTec.GeoObjects.Geometry.Rect rect)
        {
            // A null display or rectangle returns false.
            if (null == disp || null == rect)
                return false;

            bool bResult = false;

            //坐标转换
            RalteTec.GeoMap.Transformation trans = disp.GetTransformation();
            if (null != trans)
            {
                double tempLpXMin = 0;
                double tempLpYMin = 0;
                double tempLpXMax = 0;
                double tempLpYMax = 0;
                // The two opposite corners are converted separately and written back into rect.
                // The caller's Rect holds the converted extent afterwards, and reusing it in
                // another call would convert it twice.
                trans.LpToDp(rect.XMin, rect.YMin, ref tempLpXMin, ref tempLpYMin);
                trans.LpToDp(rect.XMax, rect.YMax, ref tempLpXMax, ref tempLpYMax);
                rect.XMin = tempLpXMin;
                rect.YMin = tempLpYMin;
                rect.XMax = tempLpXMax;
                rect.YMax = tempLpYMax;

                disp.Begin();

                //显示矩形边框
                bResult = disp.Rect(rect);

                disp.End();
            }

            return bResult;
        }

        /// <summary>
        /// 显示填充矩形区域
        /// </summary>
        /// <param name="disp">绘图设备</param>
        /// <param name="rect">矩形区域信息</param>
        /// <returns>显示成功返回true，失败返回false</returns>
        public static bool RectFill(RalteTec.GeoMap.Display disp, RalteTec.GeoObjects.Geometry.Rect rect)
        {
            // Same flow as Rect, but the converted rectangle is filled with RectFill instead of
            // outlined.
            if (null == disp || null == rect)
                return false;

            bool bResult = false;

            //坐标转换
            RalteTec.GeoMap.Transformation trans = disp.GetTransformation();
            if (null != trans)
            {
                double tempLpXMin = 0;
                double tempLpYMin = 0;
                double tempLpXMax = 0;
                double tempLpYMax = 0;
                // As in Rect, both corners are converted and stored back into the caller's Rect.
                trans.LpToDp(rect.XMin, rect.YMin, ref tempLpXMin, ref tempLpYMin);
                trans.LpToDp(rect.XMax, rect.YMax, ref tempLpXMax, ref tempLpYMax);
                rect.XMin = tempLpXMin;
                rect.YMin = tempLpYMin;
                rect.XMax = tempLpXMax;
                rect.YMax = tempLpYMax;

                disp.Begin();

                //显示矩形填充区
                bResult = disp.RectFill(rect);

                disp.End();
            }

            return bResult;
        }

        /// <summary>
        /// 显示圆
        /// </summary>
        /// <param name="disp">绘图设备</param>
        /// <param name="center">圆心坐标</param>
        /// <param name="rad">半径</param>
        /// <returns>显示成功返回true，失败返回false</returns>
        public static bool Circle(RalteTec.GeoMap.Display disp, RalteTec.GeoObjects.Geometry.Dot center, double rad)
        {
            // A negative radius is rejected; zero is allowed.
            if (null == disp || null == center || rad < 0)
                return false;

            bool bResult = false;

            //坐标转换
            RalteTec.GeoMap.Transformation trans = disp.GetTransformation();
            if (null != trans)
            {
                double tempLpX = 0;
                double tempLpY = 0;
                // Only the center is transformed, and the caller's center is overwritten. rad is
                // handed to Circle as given.
                trans.LpToDp(center.X, center.Y, ref tempLpX, ref tempLpY);
                center.X = tempLpX;
                center.Y = tempLpY;

                disp.Begin();

                //显示圆
                disp.MoveTo(center);
                // Circle receives only a radius and draws around the position set by MoveTo, so
                // MoveTo must come first.
                bResult = disp.Circle(rad);

                disp.End();
            }

            return bResult;
        }

        /// <summary>
        /// 显示填充圆
        /// </summary>
        /// <param name="disp">绘图设备</param>
        /// <param name="center">圆（区）心坐标</param>
        /// <param name="rad">半径</param>
        /// <returns>显示成功返回true，失败返回false</returns>
        public static bool CircleFill(RalteTec.GeoMap.Display disp, RalteTec.GeoObjects.Geometry.Dot center, double rad)
        {
            // Same validation and conversion as Circle. The filled circle is drawn by CircleFill
            // around the MoveTo position.
            if (null == disp || null == center || rad < 0)
                return false;

            bool bResult = false;

            //坐标转换
            RalteTec.GeoMap.Transformation trans = disp.GetTransformation();
            if (null != trans)
            {
                double tempLpX = 0;
                double tempLpY = 0;
                trans.LpToDp(center.X, center.Y, ref tempLpX, ref tempLpY);
                center.X = tempLpX;
                center.Y = tempLpY;

                disp.Begin();

                disp.MoveTo(center);
                bResult = disp.CircleFill(rad);

                disp.End();
            }

            return bResult;
        }

        #endregion

        #region 写入空间数据

        /// <summary>
        /// 向点Feature文件中追加一个点
        /// </summary>
        /// <param name="sfcls">点Feature</param>
        /// <param name="dot">点坐标</param>
        /// <param name="pntInfo">点显示属性</param>
        /// <param name="rcd">记录的属性信息</param>
        /// <returns>返回元素索引，失败返回0</returns>
        public static long AppendPnt(RalteTec.GeoDataBase.SFeatureCls sfcls, RalteTec.GeoObjects.Geometry.Dot dot
            , RalteTec.GeoObjects.Info.PntInfo pntInfo = null, RalteTec.GeoObjects.Att.Record rcd = null)
        {
            // When any check fails, this overload returns 0, not the -1 the other Append methods
            // use. The checks are: null class or dot, class not open, or a class whose geometry
            // type is not points.
            if (null == sfcls || null == dot
                || !sfcls.HasOpen() || GeomType.Pnt != sfcls.GeomType)
            {
                return 0;
            }

            // The 2D dot becomes a single-point GeoPoints with Z = 0.
            Dot3D dot3D = new Dot3D(dot.X, dot.Y, 0);
            GeoPoints gcPnt = new GeoPoints();
            gcPnt.Append(dot3D);

            // Append takes the geometry, then the record, then the info, which reverses the order
            // of this method's last two parameters. Null pntInfo or rcd defaults are passed
            // straight through.
            return sfcls.Append(gcPnt, rcd, pntInfo);
        }

        /// <summary>
        /// 向点Feature文件中追加一组点
        /// </summary>
        /// <param name="sfcls">点Feature</param>
        /// <param name="dots">点坐标数组</param>
        /// <param name="pntInfo">点显示属性</param>
        /// <param name="rcd">记录的属性信息</param>
        /// <returns>返回元素索引，-1表示失败</returns>
        public static long AppendPnt(RalteTec.GeoDataBase.SFeatureCls sfcls, RalteTec.GeoObjects.Geometry.Dots dots
            , RalteTec.GeoObjects.Info.PntInfo pntInfo = null, RalteTec.GeoObjects.Att.Record rcd = null)
        {
            // Failure here returns -1, and an empty dots collection is not rejected.
            if (null == sfcls || null == dots
                || !sfcls.HasOpen() || GeomType.Pnt != sfcls.GeomType)
            {
                return -1;
            }

            // All dots go into one GeoPoints, so the whole set is appended as a single element
            // with one index, not one element per point.
            GeoPoints gcPnt = new GeoPoints();
            for (int j = 0; j < dots.Count; j++)
            {
                Dot3D newDot = new Dot3D(dots.GetItem(j).X, dots.GetItem(j).Y, 0);
                gcPnt.Append(newDot);
            }

            return sfcls.Append(gcPnt, rcd, pntInfo);
        }

        /// <summary>
        /// 向线Feature文件中追加一个线
        /// </summary>
        /// <param name="sfcls">线Feature</param>
        /// <param name="dots">点坐标数组</param>
        /// <param name="linInfo">线显示属性</param>
        /// <param name="rcd">记录的属性信息</param>
        /// <returns>返回元素索引，-1表示失败</returns>
        public static long AppendLine(RalteTec.GeoDataBase.SFeatureCls sfcls, RalteTec.GeoObjects.Geometry.Dots dots
            , RalteTec.GeoObjects.Info.LinInfo linInfo = null, RalteTec.GeoObjects.Att.Record rcd = null)
        {
            // Fewer than two points, a missing or closed class, or a class that is not a line
            // class returns -1 before any geometry is built.
            if (null == sfcls || null == dots || dots.Count < 2
                || !sfcls.HasOpen() || GeomType.Lin != sfcls.GeomType)
            {
                return -1;
            }

            // The 2D dots are wrapped directly in a GeoVarLine with no Z lifting, unlike the point
            // and region writers.
            RalteTec.GeoObjects.Geometry.GeoVarLine varLine = new GeoVarLine(dots);
            return sfcls.Append(varLine, rcd, linInfo);
        }

        /// <summary>
        /// 向Region Feature文件中追加一个区
        /// </summary>
        /// <param name="sfcls">Region Feature文件对象</param>
        /// <param name="dots">点坐标数据</param>
        /// <param name="regInfo">区图层信息</param>
        /// <param name="rcd">记录的属性信息</param>
        /// <returns>返回元素索引，-1表示失败</returns>
        public static long AppendReg(RalteTec.GeoDataBase.SFeatureCls sfcls, RalteTec.GeoObjects.Geometry.Dots dots
            , RalteTec.GeoObjects.Info.RegInfo regInfo = null, RalteTec.GeoObjects.Att.Record rcd = null)
        {
            // The region needs at least three points and an open class whose geometry type is
            // region.
            if (null == sfcls || null == dots || dots.Count < 3
                || !sfcls.HasOpen() || GeomType.Reg != sfcls.GeomType)
            {
                return -1;
            }


            // Each point is copied into a Dots3D with Z = 0, the ring type that GeoPolygon holds.
            Dots3D newDots3D = new Dots3D();
            for (int j = 0; j < dots.Count; j++)
            {
                Dot3D newDot3D = new Dot3D(dots.GetItem(j).X, dots.GetItem(j).Y, 0);
                newDots3D.Append(newDot3D);
            }

            // If the copy does not hold the same number of points as the source, -1 is returned
            // and nothing is appended.
            if (newDots3D.Count != dots.Count)
                return -1;

            RalteTec.GeoObjects.Geometry.GeoPolygon gcPolygon = new GeoPolygon();
            // With only one ring, the appended region has no inner boundaries.
            gcPolygon.Dots = new Dots3D[] { newDots3D };

            return sfcls.Append(gcPolygon, rcd, regInfo);
        }

        /// <summary>
        /// 向文本FEATURE中追加一个点状文本和属性（不支持区内排版）
        /// </summary>
        /// <param name="anncls">注记要素类</param>
        /// <param name="dot">文本的位置</param>
        /// <param name="annText">注记文本内容</param>     
        /// <param name="texInfo">注记显示属性</param>
        /// <param name="rcd">记录的属性信息</param>
        /// <returns>返回元素索引，-1表示失败</returns>
        public static long AppendText(RalteTec.GeoDataBase.AnnotationCls anncls, RalteTec.GeoObjects.Geometry.Dot dot,
            string annText, RalteTec.GeoObjects.Info.TextAnnInfo texInfo = null, RalteTec.GeoObjects.Att.Record rcd = null)
        {
            // This check uses ClsType rather than GeomType. A null texInfo is allowed and is
            // passed on to SetAnnInfo.
            if (null == anncls || null == annText || null == dot
                 || !anncls.HasOpen() || XClsType.AnnotationFeatureCls != anncls.ClsType)
            {
                return -1;
            }

            RalteTec.GeoObjects.Geometry.TextAnno gcTextAnn = new TextAnno();
            // The anchor takes the caller's dot as given, in the 2D coordinates passed in, with no
            // transformation.
            gcTextAnn.AnchorDot = dot;
            gcTextAnn.Text = annText;
            gcTextAnn.SetAnnInfo(texInfo);

            // The display info is carried on the TextAnno through SetAnnInfo, so Append receives
            // null for its info argument.
            return anncls.Append(gcTextAnn, rcd, null);
        }

        /// <summary>
        /// 向线Feature文件中追加一个图弧及其属性
        /// </summary>
        /// <param name="sfcls">线Feature文件对象</param>
        /// <param name="center">图弧圆心点</param>
        /// <param name="rad">图弧半径</param>
        /// <param name="beginang">开始角度，注意：此处的角度为弧度，图弧以x轴正方向为0，逆时针旋转</param>
        /// <param name="endang">终止角度，注意：此处的角度为弧度，图弧以x轴正方向为0，逆时针旋转</param>
        /// <param name="linInfo">线图层信息</param>
        /// <param name="rcd">记录的属性信息</param>        
        /// <returns>成功返回元素索引，失败返回-1</returns>
        public static long AppendArc(RalteTec.GeoDataBase.SFeatureCls sfcls, Dot center, double rad, double beginang, double endang,
            RalteTec.GeoObjects.Info.LinInfo linInfo = null, RalteTec.GeoObjects.Att.Record rcd = null)
        {
            // Unlike AppendCircle, no argument checks run before the geometry is built. A failed
            // Set or DisperseToDots returns -1, and the feature class checks happen afterwards
            // inside AppendLine.
            RalteTec.GeoObjects.Geometry.GeoArc ar = new GeoArc();
            if (!ar.Set(center, rad, beginang, endang))
                return -1;

            if (!ar.DisperseToDots(2))
                return -1;

            // Get2Dots supplies the discretised arc as 2D points, which AppendLine wraps in a
            // GeoVarLine. An arc yielding fewer than two points gets -1 there.
            return AppendLine(sfcls, ar.Get2Dots(), linInfo, rcd);
        }

        /// <summary>
        /// 向线Feature文件中追加一个矩形线型及其属性
        /// </summary>
        /// <param name="sfcls">线Feature文件对象</param>
        /// <param name="rct">矩形区域信息</param>
        /// <param name="linInfo">线图层信息</param>
        /// <param name="rcd">记录的属性信息</param>   
        /// <returns>成功返回元素索引，失败返回-1</returns>
        public static long AppendRect(RalteTec.GeoDataBase.SFeatureCls sfcls, Rect rct,
            RalteTec.GeoObjects.Info.LinInfo linInfo = null, RalteTec.GeoObjects.Att.Record rcd = null)
        {
            // The outline is a closed five-point ring that starts and ends at (XMin, YMin). For
            // example, (0,0)-(4,2) gives (0,0),(0,2),(4,2),(4,0),(0,0), which meets AppendLine's
            // two-point minimum.
            RalteTec.GeoObjects.Geometry.Dots gcDots = new Dots();
            gcDots.Append(rct.XMin, rct.YMin);
            gcDots.Append(rct.XMin, rct.YMax);
            gcDots.Append(rct.XMax, rct.YMax);
            gcDots.Append(rct.XMax, rct.YMin);
            gcDots.Append(rct.XMin, rct.YMin);
            return AppendLine(sfcls, gcDots, linInfo, rcd);
        }

        /// <summary>
        /// 向Region Feature文件中追加一个矩形区域及其属性
        /// </summary>
        /// <param name="sfcls">Region Feature文件对象</param>
        /// <param name="rct">矩形区域信息</param>
        /// <param name="regInfo">区图层信息</param>
        /// <param name="rcd">记录的属性信息</param>
        /// <returns>成功返回元素索引，失败返回-1</returns>
        public static long AppendRectFill(RalteTec.GeoDataBase.SFeatureCls sfcls, Rect rct,
            RalteTec.GeoObjects.Info.RegInfo regInfo = null, RalteTec.GeoObjects.Att.Record rcd = null)
        {
            // Builds the same closed five-point ring as AppendRect and hands it to AppendReg.
            // There, five points satisfy the three-point minimum and each point is lifted to Z =
            // 0.
            RalteTec.GeoObjects.Geometry.Dots gcDots = new Dots();
            gcDots.Append(rct.XMin, rct.YMin);
            gcDots.Append(rct.XMin, rct.YMax);
            gcDots.Append(rct.XMax, rct.YMax);
            gcDots.Append(rct.XMax, rct.YMin);
            gcDots.Append(rct.XMin, rct.YMin);
            return AppendReg(sfcls, gcDots, regInfo, rcd);
        }

        /// <summary>
        /// 向线Feature文件中追加一个圆及其属性
        /// </summary>
        /// <param name="sfcls">线Feature文件对象</param>
        /// <param name="dotCenter">圆心坐标</param>
        /// <param name="dRadius">圆半径</param>
        /// <param name="linInfo">线图层信息</param>
        /// <param name="rcd">记录的属性信息</param>
        /// <returns>成功返回元素索引，失败返回-1</returns>
        public static long AppendCircle(RalteTec.GeoDataBase.SFeatureCls sfcls, Dot dotCenter, double dRadius,
            RalteTec.GeoObjects.Info.LinInfo linInfo = null, RalteTec.GeoObjects.Att.Record rcd = null)
        {
            // The checks run first: a null class or center, a negative radius, or a class that is
            // not an open line class returns -1. A radius of zero passes.
            if (null == sfcls || null == dotCenter || dRadius < 0
                || !sfcls.HasOpen() || GeomType.Lin != sfcls.GeomType)
                return -1;

            RalteTec.GeoObjects.Geometry.GeoCir gcCir = new GeoCir();
            // A failed Set returns -1 before any discretising.
            if (!gcCir.Set(dotCenter, dRadius))
                return -1;

            if (!gcCir.DisperseToDots(2))
                return -1;

            // The GeoCir itself is appended once DisperseToDots(2) has succeeded, not a GeoVarLine
            // built from its points as in AppendArc.
            return sfcls.Append(gcCir, rcd, linInfo);
        }

        /// <summary>
        /// 向Region Feature文件中追加一个圆及其属性
        /// </summary>
        /// <param name="sfcls">Region Feature文件对象</param>
        /// <param name="dotCenter">圆心坐标</param>
        /// <param name="dRadius">圆半径</param>
        /// <param name="regInfo">区图层信息</param>
        /// <param name="rcd">记录的属性信息</param>
        /// <returns>成功返回元素索引，失败返回-1</returns>
        public static long AppendCircleFill(RalteTec.GeoDataBase.SFeatureCls sfcls, Dot dotCenter, double dRadius,
            RalteTec.GeoObjects.Info.RegInfo regInfo = null, RalteTec.GeoObjects.Att.Record rcd = null)
        {
            // No up-front checks are made. The circle is built and discretised first, then
            // AppendReg validates the class and the point count on the 2D points from Get2Dots.
            RalteTec.GeoObjects.Geometry.GeoCir gcCir = new GeoCir();
            if (!gcCir.Set(dotCenter, dRadius))
                return -1;

            if (!gcCir.DisperseToDots(2))
                return -1;

            return AppendReg(sfcls, gcCir.Get2Dots(), regInfo, rcd);
        }
        #endregion 写入空间数据结束
    }
}
