/*
 * Keeps a set of named GIS output handles, each bundling up to four layers (point, line, region,
 * text annotation), stored either as layer files under a folder or as classes in one dataset of an
 * open geodatabase. The constructor chosen fixes the storage mode. CreateGisFileInfo builds a
 * handle through the static Create6xGisFile or CreateClsGisFile and registers it by name, and the
 * static Append helpers write geometry into a handle's layers through MapCommonAPI. CloseGisFile
 * ends the session: it closes every registered handle, drops layers left empty unless kept, and
 * empties the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using System.IO;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMineralMap.CommonFunction
{
    /// <summary>
    /// 简单的gis文件操作的类
    /// </summary>
    public class GisFileOper
    {
        /// <summary>
        /// Both constructors overwrite this None default, so an instance is either File6x or
        /// FileCls, and the instance methods switch on it to pick the file or database routines.
        /// </summary>
        private GisFileType gisFileType = GisFileType.None;
        /// <summary>
        /// Used only in FileCls mode; stays null when the instance is built from a folder path.
        /// </summary>
        private DataBase gdb = null;
        /// <summary>
        /// Dataset that new classes are created in; used only in FileCls mode and stays 0 in file
        /// mode.
        /// </summary>
        private int dsID = 0;
        /// <summary>
        /// Output folder used only in File6x mode; stays null when the instance is built from a
        /// database.
        /// </summary>
        private string filePath = null;
        /// <summary>
        /// Every handle created through this instance, found by its bare name; CloseGisFile walks
        /// it and then empties it.
        /// </summary>
        private List<GisFileInfo> gisFileInfList = new List<GisFileInfo>();

        /// <summary>
        /// 构造函数，gdb类
        /// </summary>
        /// <param name="gdb"></param>
        /// <param name="dsID"></param>
        public GisFileOper(DataBase gdb, int dsID)
        {
            gisFileType = GisFileType.FileCls;
            this.gdb = gdb;
            this.dsID = dsID;
        }
        /// <summary>
        /// 构造函数，6x
        /// </summary>
        /// <param name="filePath"></param>
        public GisFileOper(string filePath)
        {
            gisFileType = GisFileType.File6x;
            this.filePath = filePath;
        }
        /// <summary>
        /// 操作的文件类型
        /// </summary>
        public GisFileType GisFileType
        {
            get
            {
                return gisFileType;
            }
        }
        /// <summary>
        /// 路径
        /// </summary>
        public string FilePath
        {
            get
            {
                return filePath;
            }
        }
        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="name"></param>
        /// <param name="clsType"></param>
        /// <param name="bKeepEmpty"></param>
        /// <returns></returns>
        public GisFileInfo CreateGisFileInfo(string name, GisFileClsType clsType,bool bKeepEmpty = false)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (IsNameExist(name))
                return GetGisFileInfoByName(name);
            GisFileInfo fileInfo = null;
            switch (gisFileType)
            {
                case GisFileType.File6x:
                    {
                        string fstr="FILE:///";
                        if (filePath.Substring(filePath.Length - 1) == "\\")
                            fstr += filePath + name;
                        else
                            fstr += Path.Combine(filePath, name);
                        fileInfo = Create6xGisFile(fstr, clsType, bKeepEmpty);
                    }
                    break;
                // In database mode the bare name is passed on, and the stored database and dataset
                // ID decide where the classes go.
                case GisFileType.FileCls:
                    fileInfo = CreateClsGisFile(gdb, dsID, name, clsType, bKeepEmpty);
                    break;
                default:return null;
            }
            // Only successful handles are registered. Name is reset to the bare name because
            // Create6xGisFile stores the full URL there, and GetGisFileInfoByName compares against
            // the bare name.
            if (fileInfo!=null)
            {
                fileInfo.Name = name;
                gisFileInfList.Add(fileInfo);
            }
            return fileInfo;
        }
        /// <summary>
        /// 关闭文件
        /// </summary>
        /// <returns></returns>
        public bool CloseGisFile()
        {
            if (gisFileInfList == null || gisFileInfList.Count < 1)
                return true;
            switch (gisFileType)
            {
                case GisFileType.File6x:
                    {
                        for (int i = 0; i < gisFileInfList.Count; i++)
                        {
                            Close6xGisFile(gisFileInfList[i]);
                        }
                    }
                    break;
                case GisFileType.FileCls:
                    {
                        for (int i = 0; i < gisFileInfList.Count; i++)
                        {
                            CloseClsGisFile(gisFileInfList[i]);
                        }
                    }
                    break;
                // Not reached by instances from either constructor; the list is left untouched in
                // that case.
                default:return false;
            }
            // Emptying the list lets the same names be created again later as new handles instead
            // of returning closed ones.
            gisFileInfList.Clear();
            return true;
        }
        /// <summary>
        /// 获取文件的个数
        /// </summary>
        /// <returns></returns>
        public int GetGisHandleCount()
        {
            return gisFileInfList.Count;
        }
        /// <summary>
        /// 获取文件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public GisFileInfo GetGisFileInfoByName(string name)
        {
            foreach (GisFileInfo gisFileInfo in gisFileInfList)
            {
                if (string.Equals(gisFileInfo.Name, name))
                    return gisFileInfo;
            }
            return null;
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        public void Clear()
        {
            if (gisFileInfList.Count < 1)
                return;
            for (int i = 0; i < gisFileInfList.Count; i++)
            {
                ClearDataInHandle(gisFileInfList[i],GisFileClsType.ClsTypeAll);
            }
        }
        /// <summary>
        /// 判断文件名称是否已经存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool IsNameExist(string name)
        {
            return GetGisFileInfoByName(name) == null ? false : true;
        }
        /// <summary>
        /// 创建6x文件
        /// </summary>
        /// <param name="name"></param>
        /// <param name="clsType"></param>
        /// <param name="bKeepEmpty"></param>
        /// <returns></returns>
        public static GisFileInfo Create6xGisFile(string name,GisFileClsType clsType,bool bKeepEmpty=false)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            GisFileInfo fileInfo = new GisFileInfo();
            if (null == fileInfo)
                return null;
            fileInfo.KeepEmpty = bKeepEmpty;
            fileInfo.FileClsType = clsType;
            fileInfo.Name = name;
            string catName = "";
            // A layer is built only when all bits of its flag are set in clsType, so ClsTypePnt
            // combined with ClsTypeLin yields a point and a line layer and nothing more.
            if((int)GisFileClsType.ClsTypePnt == ((int)clsType & (int)GisFileClsType.ClsTypePnt))
            {
                //点
                fileInfo.SFClsPnt = new SFeatureCls();
                if (null == fileInfo.SFClsPnt)
                {
                    return null;
                }
                catName = name + ".wt";
                // A Create result of zero or less counts as failure and ends the call with null.
                if (fileInfo.SFClsPnt.Create(catName, GeomType.Pnt) <= 0)
                {
                    return null;
                }
            }
            if ((int)GisFileClsType.ClsTypeLin == ((int)clsType & (int)GisFileClsType.ClsTypeLin))
            {
                //线
                fileInfo.SFClsLin = new SFeatureCls();
                if (null == fileInfo.SFClsLin)
                {
                    return null;
                }
                catName = name + ".wl";
                if (fileInfo.SFClsLin.Create(catName, GeomType.Lin) <= 0)
                {
                    return null;
                }
            }
            if ((int)GisFileClsType.ClsTypeReg == ((int)clsType & (int)GisFileClsType.ClsTypeReg))
            {
                //面
                fileInfo.SFClsReg = new SFeatureCls();
                if (null == fileInfo.SFClsReg)
                {
                    return null;
                }
                catName = name + ".wp";
                if (fileInfo.SFClsReg.Create(catName, GeomType.Reg) <= 0)
                {
                    return null;
                }
            }
            if ((int)GisFileClsType.ClsTypeAnn == ((int)clsType & (int)GisFileClsType.ClsTypeAnn))
            {
                //注记
                fileInfo.AnnCls = new AnnotationCls();
                if (null == fileInfo.AnnCls)
                {
                    return null;
                }
                // The annotation layer uses the same ".wt" name as the point layer. If that path
                // exists on disk (the URL with its 8-character prefix removed) it is opened as
                // annotation; otherwise it is created.
                catName = name + ".wt";
                if (System.IO.File.Exists(catName.Substring(8)))
                {
                    if (!fileInfo.AnnCls.Open(catName))
                    {
                        return null;
                    }
                }
                else
                {
                    if (fileInfo.AnnCls.Create(catName, AnnType.Text) <= 0)
                    {
                        return null;
                    }
                }
            }
            return fileInfo;
        }
        /// <summary>
        /// 关闭文件
        /// 如果最后的记录为0，则删除文件
        /// </summary>
        /// <param name="gisFile"></param>
        public static bool Close6xGisFile(GisFileInfo gisFile)
        {
            if (null == gisFile)
                return true;
            string fileName = "";
            if (null != gisFile.SFClsPnt &&gisFile.SFClsPnt.HasOpen())
            {

                fileName = gisFile.SFClsPnt.URL.Substring(8);
                if (!gisFile.KeepEmpty && gisFile.SFClsPnt.Count <1)
                {
                    gisFile.SFClsPnt.Close();
                    File.Delete(fileName);
                }
                else
                {
                    gisFile.SFClsPnt.Close();
                }
            }
            if (null != gisFile.SFClsLin && gisFile.SFClsLin.HasOpen())
            {

                // Same close-then-delete rule for the line layer.
                fileName = gisFile.SFClsLin.URL.Substring(8);
                if (!gisFile.KeepEmpty && gisFile.SFClsLin.Count < 1)
                {
                    gisFile.SFClsLin.Close();
                    File.Delete(fileName);
                }
                else
                {
                    gisFile.SFClsLin.Close();
                }
            }
            if (null != gisFile.SFClsReg && gisFile.SFClsReg.HasOpen())
            {
                // Same rule for the region layer.
                fileName = gisFile.SFClsReg.URL.Substring(8);
                if (!gisFile.KeepEmpty && gisFile.SFClsReg.Count < 1)
                {
                    gisFile.SFClsReg.Close();
                    File.Delete(fileName);
                }
                else
                {
                    gisFile.SFClsReg.Close();
                }
            }
            if (null != gisFile.AnnCls && gisFile.AnnCls.HasOpen())
            {
                // Same rule for the annotation layer; with a file path ending in .wt this is the
                // disk path shared with the point layer.
                fileName = gisFile.AnnCls.URL.Substring(8);
                if (!gisFile.KeepEmpty && gisFile.AnnCls.Count < 1)
                {
                    gisFile.AnnCls.Close();
                    File.Delete(fileName);
                }
                else
                {
                    gisFile.AnnCls.Close();
                }
            }
            return true;
        }
        /// <summary>
        /// 创建cls文件
        /// </summary>
        /// <param name="gdb"></param>
        /// <param name="dsID"></param>
        /// <param name="name"></param>
        /// <param name="clsType"></param>
        /// <param name="bKeepEmpty"></param>
        /// <returns></returns>
        public static GisFileInfo CreateClsGisFile(DataBase gdb, int dsID, string name, GisFileClsType clsType, bool bKeepEmpty = false)
        {
            if (null == gdb || !gdb.HasOpened || dsID < 0 || string.IsNullOrEmpty(name) || name.Length > 125)
                return null;
            GisFileInfo fileInfo = new GisFileInfo();
            if (null == fileInfo)
                return null;
            fileInfo.KeepEmpty = bKeepEmpty;
            fileInfo.FileClsType = clsType;
            string catName = "";
            if ((int)GisFileClsType.ClsTypePnt == ((int)clsType & (int)GisFileClsType.ClsTypePnt))
            {
                //点
                fileInfo.SFClsPnt = gdb.GetXClass(XClsType.SFCls) as SFeatureCls;
                if (null == fileInfo.SFClsPnt)
                {
                    return null;
                }
                catName = name + ".wt";
                // Class names take the same suffixes as the file layers: name geo gives classes
                // geo.wt, geo.wl and geo.wp.
                if (fileInfo.SFClsPnt.Create(catName, GeomType.Pnt, dsID, 0, null) <= 0)
                {
                    return null;
                }
            }
            if ((int)GisFileClsType.ClsTypeLin == ((int)clsType & (int)GisFileClsType.ClsTypeLin))
            {
                //线
                fileInfo.SFClsLin = gdb.GetXClass(XClsType.SFCls) as SFeatureCls;
                if (null == fileInfo.SFClsLin)
                {
                    return null;
                }
                catName = name + ".wl";
                if (fileInfo.SFClsLin.Create(catName, GeomType.Lin, dsID, 0, null) <= 0)
                {
                    return null;
                }
            }
            if ((int)GisFileClsType.ClsTypeReg == ((int)clsType & (int)GisFileClsType.ClsTypeReg))
            {
                //面
                fileInfo.SFClsReg = gdb.GetXClass(XClsType.SFCls) as SFeatureCls;
                if (null == fileInfo.SFClsReg)
                {
                    return null;
                }
                catName = name + ".wp";
                if (fileInfo.SFClsReg.Create(catName, GeomType.Reg, dsID, 0, null) <= 0)
                {
                    return null;
                }
            }
            if ((int)GisFileClsType.ClsTypeAnn == ((int)clsType & (int)GisFileClsType.ClsTypeAnn))
            {
                //注记
                fileInfo.AnnCls = gdb.GetXClass(XClsType.ACls) as AnnotationCls;
                if (null == fileInfo.AnnCls)
                {
                    return null;
                }
                // The annotation class takes the bare name, so it does not share a name with the
                // point class name.wt.
                catName = name;
                if (fileInfo.AnnCls.Create(catName, AnnType.Text, dsID, 0, null) <= 0)
                {
                    return null;
                }
            }
            return fileInfo;
        }

        /// <summary>
        /// 关闭文件
        /// 如果最后的记录为0，则删除文件
        /// </summary>
        /// <param name="gisFile"></param>
        public static bool CloseClsGisFile(GisFileInfo gisFile)
        {
            if (null == gisFile)
                return true;
            DataBase gdb = null;
            int nClsID = 0;
            if (null != gisFile.SFClsPnt && gisFile.SFClsPnt.HasOpen())
            {
                // Database and class ID are read before Close because Remove is called after
                // closing and needs both.
                gdb = gisFile.SFClsPnt.GDataBase;
                nClsID = gisFile.SFClsPnt.ClsID;
                // Count below 1 means the class holds no records; KeepEmpty set at creation
                // overrides removal.
                if (!gisFile.KeepEmpty && gisFile.SFClsPnt.Count < 1)
                {
                    gisFile.SFClsPnt.Close();
                    SFeatureCls.Remove(gdb, nClsID);
                }
                else
                {
                    gisFile.SFClsPnt.Close();
                }
            }
            if (null != gisFile.SFClsLin && gisFile.SFClsLin.HasOpen())
            {
                // Same close-then-remove rule for the line class.
                gdb = gisFile.SFClsLin.GDataBase;
                nClsID = gisFile.SFClsLin.ClsID;
                if (!gisFile.KeepEmpty && gisFile.SFClsLin.Count < 1)
                {
                    gisFile.SFClsLin.Close();
                    SFeatureCls.Remove(gdb, nClsID);
                }
                else
                {
                    gisFile.SFClsLin.Close();
                }
            }
            if (null != gisFile.SFClsReg && gisFile.SFClsReg.HasOpen())
            {
                // Same rule for the region class.
                gdb = gisFile.SFClsReg.GDataBase;
                nClsID = gisFile.SFClsReg.ClsID;
                if (!gisFile.KeepEmpty && gisFile.SFClsReg.Count < 1)
                {
                    gisFile.SFClsReg.Close();
                    SFeatureCls.Remove(gdb, nClsID);
                }
                else
                {
                    gisFile.SFClsReg.Close();
                }
            }
            if (null != gisFile.AnnCls && gisFile.AnnCls.HasOpen())
            {
                gdb = gisFile.AnnCls.GDataBase;
                nClsID = gisFile.AnnCls.ClsID;
                if (!gisFile.KeepEmpty && gisFile.AnnCls.Count < 1)
                {
                    gisFile.AnnCls.Close();
                    // The annotation class is removed through AnnotationCls.Remove, using its
                    // database and class ID.
                    AnnotationCls.Remove(gdb, nClsID);
                }
                else
                {
                    gisFile.AnnCls.Close();
                }
            }
            return true;
        }
        /// <summary>
        /// 清理存在的数据
        /// </summary>
        /// <param name="gisFile"></param>
        /// <param name="type"></param>
        public static void ClearDataInHandle(GisFileInfo gisFile,GisFileClsType type)
        {
            if (null == gisFile)
                return;
            if ((int)GisFileClsType.ClsTypePnt == ((int)type & (int)GisFileClsType.ClsTypePnt))
            {
                if (gisFile.SFClsPnt != null)
                    gisFile.SFClsPnt.Clear();
            }
            if ((int)GisFileClsType.ClsTypeLin == ((int)type & (int)GisFileClsType.ClsTypeLin))
            {
                if (gisFile.SFClsLin != null)
                    gisFile.SFClsLin.Clear();
            }
            if ((int)GisFileClsType.ClsTypeReg == ((int)type & (int)GisFileClsType.ClsTypeReg))
            {
                if (gisFile.SFClsReg != null)
                    gisFile.SFClsReg.Clear();
            }
            if ((int)GisFileClsType.ClsTypeAnn == ((int)type & (int)GisFileClsType.ClsTypeAnn))
            {
                if (gisFile.AnnCls != null)
                    gisFile.AnnCls.Clear();
            }
        }
        /// <summary>
        /// 添加点
        /// </summary>
        /// <param name="gisFile"></param>
        /// <param name="dot"></param>
        /// <param name="pntInfo"></param>
        /// <param name="rcd"></param>
        /// <returns></returns>
        public static long AppendPnt(GisFileInfo gisFile, Dot dot, PntInfo pntInfo = null, Record rcd = null)
        {
            if (null == gisFile)
                return 0;
            return MapCommonAPI.AppendPnt(gisFile.SFClsPnt, dot, pntInfo, rcd);
        }
        /// <summary>
        /// 添加点
        /// </summary>
        /// <param name="gisFile"></param>
        /// <param name="dots"></param>
        /// <param name="pntInfo"></param>
        /// <param name="rcd"></param>
        /// <returns></returns>
        public static long AppendPnt(GisFileInfo gisFile, Dots dots, PntInfo pntInfo = null, Record rcd = null)
        {
            if (null == gisFile)
                return 0;
            return MapCommonAPI.AppendPnt(gisFile.SFClsPnt, dots, pntInfo, rcd);
        }
        /// <summary>
        /// 添加线
        /// </summary>
        /// <param name="gisFile"></param>
        /// <param name="dots"></param>
        /// <param name="linInfo"></param>
        /// <param name="rcd"></param>
        /// <returns></returns>
        public static long AppendLine(GisFileInfo gisFile, Dots dots, LinInfo linInfo = null, Record rcd = null)
        {
            if (null == gisFile)
                return 0;
            return MapCommonAPI.AppendLine(gisFile.SFClsLin, dots, linInfo, rcd);
        }
        /// <summary>
        /// 添加面
        /// </summary>
        /// <param name="gisFile"></param>
        /// <param name="dots"></param>
        /// <param name="regInfo"></param>
        /// <param name="rcd"></param>
        /// <returns></returns>
        public static long AppendReg(GisFileInfo gisFile, Dots dots, RegInfo regInfo = null, Record rcd = null)
        {
            if (null == gisFile)
                return 0;
            return MapCommonAPI.AppendReg(gisFile.SFClsReg, dots, regInfo, rcd);
        }
        /// <summary>
        /// 添加注记
        /// </summary>
        /// <param name="gisFile"></param>
        /// <param name="dot"></param>
        /// <param name="annText"></param>
        /// <param name="texInfo"></param>
        /// <param name="rcd"></param>
        /// <returns></returns>
        public static long AppendText(GisFileInfo gisFile, Dot dot, string annText, TextAnnInfo texInfo = null, Record rcd = null)
        {
            if (null == gisFile)
                return 0;
            return MapCommonAPI.AppendText(gisFile.AnnCls, dot, annText, texInfo, rcd);
        }
        /// <summary>
        /// 添加圆弧
        /// </summary>
        /// <param name="gisFile"></param>
        /// <param name="dotCenter"></param>
        /// <param name="dRadius"></param>
        /// <param name="angelStart"></param>
        /// <param name="angelEnd"></param>
        /// <param name="linInfo"></param>
        /// <param name="rcd"></param>
        /// <returns></returns>
        public static long AppendArc(GisFileInfo gisFile,Dot dotCenter, double dRadius, double angelStart, double angelEnd, LinInfo linInfo = null, Record rcd = null)
        {
            if (null == gisFile)
                return 0;
            return MapCommonAPI.AppendArc(gisFile.SFClsLin, dotCenter, dRadius, angelStart, angelEnd, linInfo, rcd);
        }
        /// <summary>
        /// 添加矩形
        /// </summary>
        /// <param name="gisFile"></param>
        /// <param name="rect"></param>
        /// <param name="linInfo"></param>
        /// <param name="rcd"></param>
        /// <returns></returns>
        public static long AppendRect(GisFileInfo gisFile,Rect rect, LinInfo linInfo = null, Record rcd = null)
        {
            if (null == gisFile)
                return 0;
            return MapCommonAPI.AppendRect(gisFile.SFClsLin, rect, linInfo, rcd);
        }
        /// <summary>
        /// 添加填充矩形
        /// </summary>
        /// <param name="gisFile"></param>
        /// <param name="rect"></param>
        /// <param name="regInfo"></param>
        /// <param name="rcd"></param>
        /// <returns></returns>
        public static long AppendRectFill(GisFileInfo gisFile,Rect rect, RegInfo regInfo = null, Record rcd = null)
        {
            if (null == gisFile)
                return 0;
            return MapCommonAPI.AppendRectFill(gisFile.SFClsReg, rect, regInfo, rcd);
        }
        /// <summary>
        /// 添加圆
        /// </summary>
        /// <param name="gisFile"></param>
        /// <param name="dotCenter"></param>
        /// <param name="dRadius"></param>
        /// <param name="linInfo"></param>
        /// <param name="rcd"></param>
        /// <returns></returns>
        public static long AppendCircle(GisFileInfo gisFile,Dot dotCenter, double dRadius, LinInfo linInfo = null, Record rcd = null)
        {
            // The circle outline is written to the line layer with the given center and radius.
            if (null == gisFile)
                return 0;
            return MapCommonAPI.AppendCircle(gisFile.SFClsLin, dotCenter, dRadius, linInfo, rcd);
        }
        /// <summary>
        /// 添加填充圆
        /// </summary>
        /// <param name="gisFile"></param>
        /// <param name="dotCenter"></param>
        /// <param name="dRadius"></param>
        /// <param name="regInfo"></param>
        /// <param name="rcd"></param>
        /// <returns></returns>
        public static long AppendCircleFill(GisFileInfo gisFile,Dot dotCenter, double dRadius, RegInfo regInfo = null, Record rcd = null)
        {
            // Filled circle goes to the region layer, the same layer as AppendRectFill.
            if (null == gisFile)
                return 0;
            return MapCommonAPI.AppendCircleFill(gisFile.SFClsReg, dotCenter, dRadius, regInfo, rcd);
        }

    }
}
