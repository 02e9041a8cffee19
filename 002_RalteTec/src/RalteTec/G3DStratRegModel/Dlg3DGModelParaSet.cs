/*
 * Gathers the settings for building a 3D stratigraphic model from boreholes, then hands the
 * checked holes, the range boundary, the grid, the interpolation and the constraint choices to
 * GeoSubregionMdlApp.GMdlingCreateModel. SetMapControlAndActiveLayer must run first, because it
 * creates the PickRect and derives the hole, layer and standard-layer paths from the active layer.
 * A range comes from a mouse rectangle (PickRect.GetRect calls pickRect_GetRect) or from a polygon
 * class file. Both paths refill vecDot, size the grid, load vecRealBHData and call
 * BoreHoleDataToUI, which merges in virtual holes, derives the standard layer order, attaches
 * levels and fills both lists. The grid count and spacing boxes update each other under the
 * bIgnoreEditChange guard, buttonOK_Click builds from the checked rows only, and FormClosed
 * disposes every held list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoObjects.Att;
using RalteTec.Geologic.Map;
using RalteTec.PluginEngine;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Controls;
using RalteTec.UI.Controls;
using SectChrtFunDeposit;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects;
using RalteTec.GISControl;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Model.ObjCls;

namespace RalteTec.G3DStratRegModel
{
    public partial class Dlg3DGModelParaSet : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// buttonConnectDB_Click sets this from the first four characters of the chosen path:
        /// "file" gives SEC_LOCAL, "GDBP" gives SEC_GDB, and anything else gives SEC_UNDEF.
        /// </summary>
        private SecDataType sPathType = SecDataType.SEC_GDB;//剖面数据来源类型：本地或GDB


        /// <summary>
        /// Holes read by the latest range selection; each new selection disposes and replaces them.
        /// After BoreHoleDataToUI runs, vecBHData refers to this same List object, so the two
        /// fields share adds and removals.
        /// </summary>
        public List<GeoCMdlBoreHole> vecRealBHData; //原始钻孔数据
        /// <summary>
        /// Row i of listLCHoleInfo shows vecBHData[i]. buttonOK_Click and CheckStdLayerOrder map
        /// checked rows back to holes by that index, so this list and the rows must never be
        /// reordered separately.
        /// </summary>
        public List<GeoCMdlBoreHole> vecBHData;	  //最后配置区域内的钻孔数据
        /// <summary>
        /// Derived standard layer order, rebuilt on every range pick by GetProcessBoreLay. Its
        /// lLayerCodeID values run 1..n in derivation order, and SortBase later re-sorts the
        /// entries with LayAttComparer after it has attached the level codes.
        /// </summary>
        public List<GeoCBaseLayAttStru> vecLay;  //标准层信息
        /// <summary>
        /// Boundary vertices of the chosen range. The rectangle path stores six points (the four
        /// corners, then the bottom-left corner again and the top-left corner to close the ring).
        /// The polygon path copies the first ring. buttonOK_Click sends these to the model with Z
        /// set to 0.
        /// </summary>
        public List<Dot> vecDot;
        /// <summary>
        /// Entries from the .Std object class (code, level code, colour, pattern). SortBase loads
        /// them once, while the list is empty, and then reuses them for later picks.
        /// CheckStdLayerOrder checks against them, and buttonOK_Click passes them to the model.
        /// </summary>
        public List<GeoCBaseLayAttStru> baseLayList;  //建库的标准分层信息
        /// <summary>
        /// Whatever holes this list holds are appended to vecBHData by BoreHoleDataToUI, after the
        /// real holes.
        /// </summary>
        public List<GeoCMdlBoreHole> vecVirtualBHData;  //虚拟钻孔数据
        /// <summary>
        /// Interpolation settings passed to the model. The radio handler writes the method code
        /// into InterpMethod.InterpMethod, and btnSetImplPara_Click edits the per-method fields
        /// through the parameter dialogs.
        /// </summary>
        public GeoInterpParamStru InterpMethod;//插值方法信息

        /// <summary>
        /// Created by SetMapControlAndActiveLayer. radioMouse_Click uses it without a null check,
        /// so the mouse option needs that call to have happened first.
        /// </summary>
        private PickRect pickRect;
        /// <summary>
        /// Host application; after a model is built, GMRunTime.AddModel receives it together with
        /// the save path.
        /// </summary>
        private IApplication thisApp;

        /// <summary>
        /// Width of the range's bounding rectangle. It is -1 until a range is chosen, and every
        /// grid handler returns at once while this is below 0.0001.
        /// </summary>
        public double dXLength;         //横向长度
        /// <summary>
        /// Height of the range's bounding rectangle; it is paired with textGridNumY and
        /// textGridDistY in the same way that dXLength is paired with the X boxes.
        /// </summary>
        public double dYLength;         //纵向长度
        /// <summary>
        /// URL of the active map layer. The layer path appends ".Lay" to it. The standard path
        /// appends ".Std" and turns "/sfcls/" into "/ocls/". The constraint map path in
        /// buttonOK_Click appends ".Map" with the same replacement.
        /// </summary>
        public String strURLHoleInf;	//钻孔数据路径
        /// <summary>
        /// Layer records are read from here by GetVectorBoreHoles and GetVectorBoreHolesByPoly,
        /// with GetDataFast called for each hole code.
        /// </summary>
        public String strURLLayerInf;   //层位数据路径
        /// <summary>
        /// Read only by SortBase, and only while baseLayList is still empty.
        /// </summary>
        public String strURLStdInfo;    //建库的标准分层数据路径
        /// <summary>
        /// 0 means B-spline, 1 means inverse distance and 2 means natural neighbour.
        /// btnSetImplPara_Click switches on it to pick a parameter dialog, and only 0 and 1 have
        /// one.
        /// </summary>
        public int iSurfImplType;//插值算法

        /// <summary>
        /// Re-entrancy guard for the paired grid boxes. Whichever handler writes the other box sets
        /// this to true first, so that box's EditValueChanged handler returns at once. Without it,
        /// a count update would recompute the spacing, which would recompute the count again with
        /// rounding drift.
        /// </summary>
        public bool bIgnoreEditChange;
        //生成产状点建模参数
        public double dXGap;
        /// <summary>
        /// dXGap and dYGap are the grid spacings. They are computed from a count (length / count)
        /// or parsed from the spacing box, and buttonOK_Click rejects either one when it is below
        /// 0.0001. Both start at 0, so a range and a count are needed before OK can succeed.
        /// </summary>
        public double dYGap;
        /// <summary>
        /// Mirrors textToler (default 2) and goes to ModelPara.tolerance.
        /// </summary>
        public double dTolerance;
        /// <summary>
        /// Mirrors textFPos (default 5); it is narrowed to float for ModelPara.fpinchPos.
        /// </summary>
        public double dpinchPos;
        /// <summary>
        /// Mirrors textDepth (default 8) and goes to ModelPara.dDepth.
        /// </summary>
        public double dDepth;
        /// <summary>
        /// Mirrors textBuffer (default 2000) and goes to ModelPara.bufferKif.
        /// </summary>
        public double dBuffer;
        /// <summary>
        /// BoreHoleDataToUI first sets this to the deepest level found in vecLay, and that value
        /// sizes comboStrat. GetStratLevel() then overwrites it with the chosen entry, 1-based.
        /// </summary>
        public int lStratLevel;

        /// <summary>
        /// Where the section data lives, judged by the prefix of the chosen path.
        /// </summary>
        private enum SecDataType
        {
            /// <summary>
            /// Neither prefix matched.
            /// </summary>
            SEC_UNDEF = -1,  		       //无效值	
            SEC_LOCAL,         			//本地
            SEC_GDB          		   	   //GDB	
        };

        /// <summary>
        /// Each member's int value is written out, so reordering the members leaves the codes
        /// unchanged.
        /// </summary>
        private enum INTERP_METHOD : int
        {
            Interp_IM_IDW = 0,
            Interp_IM_IDWV = 1,
            Interp_IM_MQD = 2,
            Interp_IM_MQS = 3,
            Interp_IM_MBS = 4,
            Interp_TIN = 5,
        }

        /// <summary>
        /// Path settings for section data. buttonSearch_Click joins textPublicPath with the first
        /// entry's strPubPath and strRegPath.
        /// </summary>
        private class SectInfoParam
        {
            public string strPubPath;			       //数据公共路径
            public string strSectName;			      //剖面数据名
            public string strLinPath;			        //交叉路径
            public List<string> strLinList;		   //交叉链表
            public string strRegPath;			        //区域路径
            public List<string> strRegList;		   //区域链表
            public List<string> strSecLinList;		//参与构造剖面的线状体
            public string strConfigName;		       //配置名

            /// <summary>
            /// With no access modifier this constructor is private, so only SectInfoParam itself
            /// can create instances. Every string starts empty and every list starts allocated, so
            /// concatenation and Add never meet null.
            /// </summary>
            SectInfoParam()
            {
                strPubPath = "";			//数据公共路径
                strSectName = "";			//剖面数据名
                strLinPath = "";			//交叉路径
                strRegPath = "";			//区域路径
                strConfigName = "";			//配置名
                strLinList = new List<string>();	//交叉链表
                strRegList = new List<string>();	//区域链表
                strSecLinList = new List<string>(); //参与构造剖面的线状体
            }
        };
        /// <summary>
        /// buttonSearch_Click returns while this is null or empty.
        /// </summary>
        List<SectInfoParam> sectParamInfo = null;

        //弹出的消息框
        private RalteTec.PlugUtility.XProgress.WaitDialog waitDialog = null;
        /// <summary>
        /// Shape of the progress callback MSGFunction. buttonOK_Click turns an instance into a raw
        /// function pointer with Marshal.GetFunctionPointerForDelegate.
        /// </summary>
        public delegate void MSGHand(int max, int curr, string msg);
        /// <summary>
        /// The last absolute progress value reported. It is reset to 0 before each build, and
        /// MSGFunction uses it to turn absolute progress into steps.
        /// </summary>
        int interval = 0;

        /// <summary>
        /// InitializeComponent must run first, because every control field is null until it does.
        /// Setting the box texts below raises their EditValueChanged handlers: the grid ones return
        /// because dXLength and dYLength are below 0.0001, and the others parse the text back into
        /// the same field.
        /// </summary>
        public Dlg3DGModelParaSet(IApplication app)
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is static, so this turns off the cross-thread check
            // for every control in the process, not only for this dialog.
            Control.CheckForIllegalCrossThreadCalls = false;
            InterpMethod = new GeoInterpParamStru();
            vecRealBHData = new List<GeoCMdlBoreHole>();
            vecBHData = new List<GeoCMdlBoreHole>();				//最后区域内钻孔数据集
            vecLay = new List<GeoCBaseLayAttStru>();				//基准层容器
            vecDot = new List<Dot>();
            baseLayList = new List<GeoCBaseLayAttStru>();			//建库的基础标准分层库
            vecVirtualBHData = new List<GeoCMdlBoreHole>();		//虚拟钻孔数据集
            dXLength = -1;
            dYLength = -1;
            dTolerance = 2;
            dpinchPos = 5;
            dDepth = 8;
            dBuffer = 2000;
            bIgnoreEditChange = false;
            this.textGridDistX.Text = "-1";
            this.textGridDistY.Text = "-1";
            this.textDepth.Text = dDepth.ToString();
            this.textBuffer.Text = dBuffer.ToString();
            this.textToler.Text = dTolerance.ToString();
            this.textFPos.Text = dpinchPos.ToString();
            this.textBuffer.Text = dBuffer.ToString();
            // DlgDistInvParaSet shows this as the starting search radius.
            InterpMethod.dAffectRadius = 20000;		//影响范围默认为20000
            this.iSurfImplType = 0;
            this.radioGroupExp.SelectedIndex = 0;
            this.radioGroupImpl.SelectedIndex = 0;
            this.radioGroupTexture.SelectedIndex = 0;

            //初始化List控件
            listInit();
            // Kept for GMRunTime.AddModel after a model is built.
            thisApp = app;
            // Starting with the constraint map checked means buttonOK_Click's check for at least
            // one constraint passes unless the user clears both boxes.
            this.checkMap.Checked = true;

            // The section tab's controls still exist and keep their handlers; only the page is
            // hidden.
            this.xtraTabPage3.PageVisible = false;//隐藏剖面页
        }

        /// <summary>
        /// 设置MapControl控件和活动图层
        /// </summary>
        /// <param name="ctrl">MapControl控件</param>
        /// <param name="layer">活动图层</param>
        public void SetMapControlAndActiveLayer(MapControl ctrl, GMSimpleLayer layer)
        {
            // Each call creates a new PickRect and subscribes pickRect_GetRect to it, so the
            // rectangle result flows back into UpdateBoreHoleData(Rect).
            this.pickRect = new PickRect(ctrl, layer);
            this.pickRect.GetRect += new PickRect.GISRectHandler(pickRect_GetRect);
            // For a layer URL ending "/sfcls/H", the layer path becomes "/sfcls/H.Lay" and the
            // standard path becomes "/ocls/H.Std".
            this.strURLHoleInf = layer.m_mapLayer.URL;
            this.strURLLayerInf = this.strURLHoleInf + ".Lay";
            this.strURLStdInfo = this.strURLHoleInf + ".Std";
            //生成第二个通用标准分层库的路径替换
            this.strURLStdInfo = this.strURLStdInfo.Replace("/sfcls/", "/ocls/");
        }

        /// <summary>
        /// Runs when the user finishes the rectangle. Picking stops, the dialog that
        /// radioMouse_Click hid is shown again, and the holes inside the rectangle are loaded.
        /// </summary>
        private void pickRect_GetRect(Rect rc)
        {
            this.pickRect.Stop();

            //闪现出界面
            this.Visible = true;

            //获取范围
            this.UpdateBoreHoleData(rc);
        }

        /// <summary>
        /// 初始化ListView
        /// </summary>
        protected void listInit()
        {
            // 首先确定要使用详细信息视图。详细信息视图均为信息提供标题（可显示可不显示）。  
            this.listLCHoleInfo.View = View.Details;
            // 设置该属性为true允许用户可以通过拖放标题的方式重新调整ListView中的列的位置  
            this.listLCHoleInfo.AllowColumnReorder = true;
            // 是否在列表项旁显示checkBox按钮。  
            this.listLCHoleInfo.CheckBoxes = true;
            //是否显示网格线。在列表视图控件中，可通过设置GridLines属性是否显示表格线。  
            this.listLCHoleInfo.GridLines = true;
            // 在listView的视图中加入标题文字。属性中也可以加入TextAlign指定文字居左或居右。  
            // 一定要加入Tile（标题）属性。否则什么都显示出来。  
            this.listLCHoleInfo.Columns.Add(" ", this.listLCHoleInfo.Size.Width / 5, HorizontalAlignment.Left);
            // Widths use integer division of the list width, so a width of 328 gives columns of
            // 65, 82 and 82. The -2 width on the last column makes WinForms size it automatically.
            this.listLCHoleInfo.Columns.Add("钻孔编码", this.listLCHoleInfo.Size.Width / 4, HorizontalAlignment.Left);
            this.listLCHoleInfo.Columns.Add("X", this.listLCHoleInfo.Size.Width / 4, HorizontalAlignment.Center);
            this.listLCHoleInfo.Columns.Add("Y", -2, HorizontalAlignment.Center);

            // The order list is display only, so it has no checkboxes; it shows the szLayCode of
            // each vecLay entry.
            this.listHoleLayerOrder.View = View.Details;
            this.listHoleLayerOrder.AllowColumnReorder = true;
            this.listHoleLayerOrder.CheckBoxes = false;
            this.listHoleLayerOrder.GridLines = true;
            this.listHoleLayerOrder.Columns.Add("标准层序", -2, HorizontalAlignment.Left);
        }

        /// <summary>
        /// 范围区文件
        /// </summary>
        private void radioRGNFile_Click()
        {
            // Opens a polygon simple feature class and keeps only the geometry of its first
            // record. If the chosen class is not polygonal or fails to open, a message is shown
            // and the current hole selection is left unchanged.
            this.textRGNFile.Enabled = true;
            SFeatureCls cls = new SFeatureCls();
            GDBOpenFileDialog dlg = new GDBOpenFileDialog();
            dlg.Title = "选择范围";
            dlg.Filter = "简单要素类|sfclsr";
            dlg.Multiselect = false;
            // Cancelling the dialog leaves both the path box and the loaded holes as they were.
            if (DialogResult.OK == dlg.ShowDialog())
            {
                if (cls.Open(dlg.FileName))
                {
                    // Only polygon classes are accepted, because UpdateBoreHoleData needs a
                    // GeoPolygon ring.
                    if (cls.GeomType == GeomType.GeomPolygon)
                    {
                        QueryDef querydef = new QueryDef();
                        RecordSet recordSet = cls.Select(querydef);
                        if (recordSet == null)
                        {
                            return;
                        }
                        if (recordSet.Count < 1)
                        {
                            return;
                        }
                        recordSet.MoveFirst();
                        // Only the first record is used, even when the class holds several
                        // polygons.
                        GeoPolygon objPolygon = (GeoPolygon)cls.GetGeometry(recordSet.CurrentID);
                        this.textRGNFile.Text = dlg.FileName;
                        dlg.Close();
                        // Replaces vecDot, the grid lengths and the hole list with those derived
                        // from this polygon.
                        this.UpdateBoreHoleData(objPolygon);

                        //释放内存
                        cls.Close();
                        recordSet.Dispose();
                        querydef.Dispose();

                    }
                    else
                        DevExpress.XtraEditors.XtraMessageBox.Show("请选择区简单要素类！", "提示", MessageBoxButtons.OK);
                }
                else
                    DevExpress.XtraEditors.XtraMessageBox.Show("打开文件失败！", "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 更新ListView控件
        /// </summary>
        /// <param name="dr">钻孔区域</param>
        private void UpdateBoreHoleData(Rect dr)
        {
            // Rebuilds everything from a picked rectangle: it disposes the old holes and dots,
            // stores the corner ring, sizes the grid, queries holes by rectangle and refreshes
            // both lists and the level combo.
            Dot pDot = new Dot();
            //释放原始钻孔入内存
            for (int i = 0; i < this.vecRealBHData.Count; i++)
                this.vecRealBHData[i].Dispose();
            this.vecRealBHData.Clear();

            //释放原始钻孔入内存            
            for (int i = 0; i < this.vecDot.Count; i++)
                this.vecDot[i].Dispose();
            this.vecDot.Clear();
            //点列集合
            pDot.X = dr.XMin;
            pDot.Y = dr.YMax;
            // pDot is reused for every corner, so each entry is a Clone. Adding pDot itself would
            // put the same object, holding the last coordinates, into every slot.
            this.vecDot.Add(pDot.Clone());

            pDot.X = dr.XMax;
            pDot.Y = dr.YMax;
            this.vecDot.Add(pDot.Clone());

            pDot.X = dr.XMax;
            pDot.Y = dr.YMin;
            this.vecDot.Add(pDot.Clone());

            pDot.X = dr.XMin;
            pDot.Y = dr.YMin;
            this.vecDot.Add(pDot.Clone());

            // Repeats the bottom-left corner, and the next point repeats the top-left start, so
            // the stored ring ends where it began.
            pDot.X = dr.XMin;
            pDot.Y = dr.YMin;
            this.vecDot.Add(pDot.Clone());

            pDot.X = dr.XMin;
            pDot.Y = dr.YMax;
            this.vecDot.Add(pDot.Clone());
            //--------

            this.SetBoreHoleRect(dr);
            // The out parameter replaces vecRealBHData with a new list even on failure. A partly
            // filled list is disposed and cleared, so BoreHoleDataToUI sees no real holes.
            if (!GetVectorBoreHoles(this.strURLHoleInf, this.strURLLayerInf, out this.vecRealBHData, dr))
            {
                for (int i = 0; i < this.vecRealBHData.Count; i++)
                    this.vecRealBHData[i].Dispose();
                this.vecRealBHData.Clear();
            }
            // Must run after the query: it merges, filters and orders the holes and sets
            // lStratLevel, which the next line reads.
            this.BoreHoleDataToUI();
            this.SetStratLevel(this.lStratLevel);
        }

        /// <summary>
        /// 更新ListView控件
        /// </summary>
        /// <param name="objPolygon">钻孔区域</param>
        private void UpdateBoreHoleData(GeoPolygon objPolygon)
        {
            // A null polygon returns before anything is cleared, so the previous selection stays
            // in place.
            if (objPolygon == null)
                return;

            for (int i = 0; i < this.vecRealBHData.Count; i++)
                this.vecRealBHData[i].Dispose();
            this.vecRealBHData.Clear();

            // Only the first ring (Dots[0]) is copied, so inner rings play no part in the
            // boundary.
            int iDotCount = objPolygon.Dots[0].Count;
            this.vecDot.Clear();
            for (int i = 0; i < iDotCount; i++)
            {
                Dot DotTmp = new Dot();
                DotTmp.X = objPolygon.Dots[0].GetItem(i).X;
                DotTmp.Y = objPolygon.Dots[0].GetItem(i).Y;
                this.vecDot.Add(DotTmp);
            }
            // The grid is sized from the polygon's bounding rectangle, not from its area. For
            // example, a triangle spanning 4000 by 2000 and counts of 50 gives spacings of 80 and
            // 40.
            Rect rc = objPolygon.CalRect();
            this.SetBoreHoleRect(rc);
            if (!GetVectorBoreHolesByPoly(this.strURLHoleInf, this.strURLLayerInf, out this.vecRealBHData, objPolygon))
            {
                for (int i = 0; i < this.vecRealBHData.Count; i++)
                    this.vecRealBHData[i].Dispose();
                this.vecRealBHData.Clear();
            }
            this.BoreHoleDataToUI();

            this.SetStratLevel(this.lStratLevel);
            rc.Dispose();
        }
        /// <summary>
        /// Delegate type with the same signature as GetVectorBoreHolesByPoly.
        /// </summary>
        public delegate bool GetVectorBoreHolesByPolyCaller(string strBoreHole, string strLayer, out List<GeoCMdlBoreHole> listHoles, GeoPolygon objPolygon);

        /// <summary>
        /// 获取钻孔数据和背景色图案
        /// </summary>
        /// <param name="strBoreHole">钻孔数据路径</param>
        /// <param name="strLayer">钻孔数据的层位数据路径</param>
        /// <param name="listHoles">钻孔数据集</param>
        /// <param name="objpoly">多边形节点</param>
        /// <returns>成功返回TRUE,失败返回FALSE</returns>
        private bool GetVectorBoreHolesByPoly(string strBoreHole, string strLayer, out List<GeoCMdlBoreHole> listHoles, GeoPolygon objpoly)
        {
            // listHoles is assigned before any early return, so the out value is always a list,
            // empty when the method fails.
            listHoles = new List<GeoCMdlBoreHole>();
            BHole objTmpBHole = new BHole();
            BHoleLay objTmpBHoleLay = new BHoleLay();

            BHData[] ppBHData = null;

            if (objpoly == null)
                return false;
            // Open results below 1 count as failure for both the hole store and the layer store.
            if (objTmpBHole.Open(strBoreHole) < 1)
                return false;
            if (objTmpBHoleLay.Open(strLayer) < 1)
                return false;

            int iDotCount = objpoly.Dots[0].Count;
            Dot[] pDotArray = new Dot[iDotCount];
            for (int i = 0; i < iDotCount; i++)
            {
                pDotArray[i] = new Dot();
                pDotArray[i].X = objpoly.Dots[0].GetItem(i).X;
                pDotArray[i].Y = objpoly.Dots[0].GetItem(i).Y;
            }


            // Two-call pattern: the first call passes capacity 0 only to learn the count, and the
            // second fills an array allocated to exactly that size.
            int iBHNum = objTmpBHole.GetDataByReg(pDotArray, iDotCount, ref ppBHData, 0);
            if (iBHNum < 1)
                return false;

            ppBHData = new BHData[iBHNum];
            objTmpBHole.GetDataByReg(pDotArray, iDotCount, ref ppBHData, iBHNum);

            //产生进度条对话框
            RalteTec.PlugUtility.XProgress.WaitDialog wd = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
            // Title and message shown in the wait dialog while each hole's layers are read.
            string strTitle = "从数据库获取钻孔和分层数据";
            string strMsg = "获取钻孔和分层数据...";

            for (int i = 0; i < iBHNum; i++)
            {
                GeoCMdlBoreHole obj = new GeoCMdlBoreHole();
                BHLayData[] objBHoleLayers = null;
                strMsg = "获取第" + (i + 1).ToString() + "个钻孔和分层数据...";
                // Advances the wait dialog by one step out of iBHNum for each hole.
                RalteTec.PlugUtility.XProgress.SetProgress(wd, strTitle, strMsg, 1, iBHNum, false);

                obj.dDepth = ppBHData[i].dDepth;
                // The collar Z becomes dHeight, and the layer depths below are turned into
                // elevations from it.
                obj.dHeight = ppBHData[i].d3dBBHCoord.Z;
                obj.dX = ppBHData[i].d3dBBHCoord.X;
                obj.dY = ppBHData[i].d3dBBHCoord.Y;
                obj.lHoleID = ppBHData[i].nHoleID;
                obj.lFlag = ppBHData[i].sHoleType;
                obj.strCode = ppBHData[i].strHoleCode;

                int num = objTmpBHoleLay.GetDataFast(obj.strCode, ref objBHoleLayers, null);
                if (num > 0)
                {
                    List<GeoBoreHoleLayer> bHoleLayerVector = new List<GeoBoreHoleLayer>();
                    LayerComparer objSorter = new LayerComparer();
                    for (int l = 0; l < num; l++)
                    {
                        GeoBoreHoleLayer objBHLay = new GeoBoreHoleLayer();
                        objBHLay.bUsed = 0;
                        // Depths become elevations: a collar at 120 with a layer from 3 to 8 m
                        // deep gives dTopDepth 117 and dBtmDepth 112, despite the field names.
                        objBHLay.dBtmDepth = obj.dHeight - objBHoleLayers[l].dBtmDepth;
                        objBHLay.dTopDepth = obj.dHeight - objBHoleLayers[l].dTopDepth;
                        objBHLay.lHoleID = obj.lHoleID;
                        // -1 and 0 mark the layer as not yet tied to a standard order code or
                        // standard layer.
                        objBHLay.lLayerCodeID = -1;
                        objBHLay.lStdStratID = 0;
                        objBHLay.strCode = obj.strCode;
                        objBHLay.strStratName = objBHoleLayers[l].strStratName;
                        objBHLay.strStratCode = objBHoleLayers[l].strStratCode;
                        objBHLay.lColor = objBHoleLayers[l].lBKClr;
                        objBHLay.lPatNo = objBHoleLayers[l].lPatNO;
                        bHoleLayerVector.Add(objBHLay);
                        objBHoleLayers[l].Dispose();
                    }
                    // Layers are sorted by LayerComparer before being added, so index order inside
                    // a hole follows that comparer. GetProcessBoreLay treats neighbouring indices
                    // as the layers above and below.
                    bHoleLayerVector.Sort(objSorter);
                    for (int j = 0; j < bHoleLayerVector.Count; j++)
                        obj.AddBHLayer(bHoleLayerVector[j]);
                }

                // num is recomputed for the next hole; resetting it here keeps a stale count from
                // carrying over.
                num = 0;
                listHoles.Add(obj);
                // The source record is disposed once its fields have been copied into obj.
                ppBHData[i].Dispose();
            }
            // The wait dialog is closed only on this success path.
            RalteTec.PlugUtility.XProgress.CloseWaitDialog(ref wd);

            objTmpBHole.Close();
            objTmpBHoleLay.Close();

            objTmpBHole.Dispose();
            objTmpBHoleLay.Dispose();

            return true;
        }
        /// <summary>
        /// Delegate type with the same signature as GetVectorBoreHoles.
        /// </summary>
        public delegate bool GetVectorBoreHolesCaller(string strBoreHole, string strLayer, out List<GeoCMdlBoreHole> listHoles, Rect pRect);

        /// <summary>
        /// 获取钻孔数据和背景色图案
        /// </summary>
        /// <param name="strBoreHole">钻孔数据路径</param>
        /// <param name="strLayer">钻孔数据的层位数据路径</param>
        /// <param name="listHoles">钻孔数据集</param>
        /// <param name="pRect">钻孔区域外包矩形</param>
        /// <returns>成功返回TRUE,失败返回FALSE</returns>
        private bool GetVectorBoreHoles(string strBoreHole, string strLayer, out List<GeoCMdlBoreHole> listHoles, Rect pRect)
        {
            // Same steps as GetVectorBoreHolesByPoly, but the holes are queried with GetDataByRect
            // on the rectangle.
            listHoles = new List<GeoCMdlBoreHole>();
            BHole objTmpBHole = new BHole();
            BHoleLay objTmpBHoleLay = new BHoleLay();

            BHData[] ppBHData = null;
            BHLayData[] objBHoleLayers = new BHLayData[1];
            if (objTmpBHole.Open(strBoreHole) < 1)
                return false;
            if (objTmpBHoleLay.Open(strLayer) < 1)
                return false;

            // First call with capacity 0 only returns the number of holes inside pRect.
            int iBHNum = objTmpBHole.GetDataByRect(pRect, ref ppBHData, 0);
            if (iBHNum < 1)
                return false;

            //产生进度条对话框
            RalteTec.PlugUtility.XProgress.WaitDialog wd = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
            string strTitle = "从数据库获取钻孔和分层数据";
            string strMsg = "获取钻孔和分层数据...";

            // The array is allocated to the counted size before the filling call.
            ppBHData = new BHData[iBHNum];
            objTmpBHole.GetDataByRect(pRect, ref ppBHData, iBHNum);

            for (int i = 0; i < iBHNum; i++)
            {
                GeoCMdlBoreHole obj = new GeoCMdlBoreHole();
                BHLayData[] ppBHLayData = null;
                strMsg = "获取第" + (i + 1).ToString() + "个钻孔和分层数据...";
                RalteTec.PlugUtility.XProgress.SetProgress(wd, strTitle, strMsg, 1, iBHNum, false);

                obj.dDepth = ppBHData[i].dDepth;
                obj.dHeight = ppBHData[i].d3dBBHCoord.Z;
                obj.dX = ppBHData[i].d3dBBHCoord.X;
                obj.dY = ppBHData[i].d3dBBHCoord.Y;
                obj.lHoleID = ppBHData[i].nHoleID;
                obj.lFlag = ppBHData[i].sHoleType;
                obj.strCode = ppBHData[i].strHoleCode;

                // Layer records for this hole are looked up by its code in the .Lay store.
                int num = objTmpBHoleLay.GetDataFast(obj.strCode, ref ppBHLayData, null);
                if (num > 0)
                {
                    List<GeoBoreHoleLayer> bHoleLayerVector = new List<GeoBoreHoleLayer>();
                    LayerComparer objSorter = new LayerComparer();
                    for (int l = 0; l < num; l++)
                    {
                        GeoBoreHoleLayer objBHLay = new GeoBoreHoleLayer();
                        objBHLay.bUsed = 0;
                        // Layer depths are converted to elevations below the collar, as in the
                        // polygon variant.
                        objBHLay.dBtmDepth = obj.dHeight - ppBHLayData[l].dBtmDepth;
                        objBHLay.dTopDepth = obj.dHeight - ppBHLayData[l].dTopDepth;
                        objBHLay.lHoleID = obj.lHoleID;
                        objBHLay.lLayerCodeID = -1;
                        objBHLay.lStdStratID = 0;
                        objBHLay.strCode = obj.strCode;
                        objBHLay.strStratName = ppBHLayData[l].strStratName;
                        objBHLay.strStratCode = ppBHLayData[l].strStratCode;
                        objBHLay.lColor = ppBHLayData[l].lBKClr;
                        objBHLay.lPatNo = ppBHLayData[l].lPatNO;
                        bHoleLayerVector.Add(objBHLay);
                        ppBHLayData[l].Dispose();
                    }
                    // The sort order decides which layers count as neighbours in
                    // GetProcessBoreLay.
                    bHoleLayerVector.Sort(objSorter);
                    for (int j = 0; j < bHoleLayerVector.Count; j++)
                        obj.AddBHLayer(bHoleLayerVector[j]);
                }
                num = 0;
                listHoles.Add(obj);
                ppBHData[i].Dispose();
            }
            RalteTec.PlugUtility.XProgress.CloseWaitDialog(ref wd);
            objTmpBHole.Close();
            objTmpBHoleLay.Close();

            objTmpBHole.Dispose();
            objTmpBHoleLay.Dispose();
            return true;
        }

        /// <summary>
        /// 将数据显示在界面里
        /// </summary>
        /// <returns></returns>
        private void BoreHoleDataToUI()
        {
            // Both lists are cleared first, so a failed or empty pick leaves empty lists rather
            // than stale rows.
            this.listLCHoleInfo.Items.Clear();
            this.listHoleLayerOrder.Items.Clear();
            // Returns while both sources are empty; vecBHData and vecLay keep their old contents
            // in that case.
            if (this.vecRealBHData.Count < 1 && this.vecVirtualBHData.Count < 1)
                return;
            // Disposes the holes of the previous merge before vecBHData is pointed at the new
            // list.
            for (int i = 0; i < this.vecBHData.Count; i++)
                this.vecBHData[i].Dispose();
            // Aliases rather than copies: vecBHData and vecRealBHData become the same List, so the
            // virtual holes are appended to it and the removals below affect both fields.
            this.vecBHData = this.vecRealBHData;
            for (int i = 0; i < this.vecVirtualBHData.Count; i++)
                this.vecBHData.Add(this.vecVirtualBHData[i]);
            // Holes with no layers are dropped. After RemoveAt shifts the tail left, i-- makes the
            // next pass look at the same index again. With [A(3 layers), B(0), C(0)], B is removed
            // at index 1, and C, now at index 1, is checked and removed as well.
            for (int i = 0; i < this.vecBHData.Count; i++)
            {
                if (this.vecBHData[i].LayerVectorSize() < 1)
                {
                    this.vecBHData[i].Dispose();
                    this.vecBHData.RemoveAt(i);
                    i--;
                }
            }
            // All holes may have been empty; GetProcessBoreLay reads vectHoles[0], so it must not
            // run on an empty list.
            if (this.vecBHData.Count < 1)
                return;
            // Old order entries are disposed before GetProcessBoreLay appends into the same list.
            for (int i = 0; i < this.vecLay.Count; i++)
                this.vecLay[i].Dispose();
            this.vecLay.Clear();
            // Fills vecLay with the derived top-to-bottom order and numbers it 1..n.
            GetProcessBoreLay(ref this.vecBHData, ref this.vecLay);
            // An empty order means no hole had a non-empty layer code.
            if (this.vecLay.Count < 1)
            {
                //最后一个验证基本分层结构，异常就提示
                DevExpress.XtraEditors.XtraMessageBox.Show("标准层序计算失败！", "提示", MessageBoxButtons.OK);
            }
            else
            {
                //根据建库的标准库获取地质年代
                this.SortBase(ref this.vecLay);
                // Order matters: SortBase must first copy the level codes from the .Std class,
                // because CalStratLevelByBase and SetHoleLayLevel both read szLevelCode.
                this.CalStratLevelByBase(this.vecLay, ref this.lStratLevel);
                this.SetHoleLayLevel();
                // The first column holds the 1-based row number, and row i stays tied to
                // vecBHData[i].
                ListViewItem[] items = new ListViewItem[this.vecBHData.Count];
                ListViewItem[] itemStdLay = new ListViewItem[this.vecLay.Count];
                for (int i = 0; i < this.vecBHData.Count; i++)
                {
                    items[i] = new ListViewItem((i + 1).ToString(), 0);
                    items[i].SubItems.Add(this.vecBHData[i].strCode);
                    items[i].SubItems.Add(vecBHData[i].dX.ToString("0.00"));
                    items[i].SubItems.Add(vecBHData[i].dY.ToString("0.00"));
                }
                this.listLCHoleInfo.Items.AddRange(items);
                // Every row starts checked, so by default all holes take part.
                foreach (ListViewItem item in listLCHoleInfo.Items)
                    item.Checked = true;		//默认是全选状态

                for (int i = 0; i < this.vecLay.Count; i++)
                {
                    // Shows each standard layer's code in the order SortBase left.
                    itemStdLay[i] = new ListViewItem(this.vecLay[i].szLayCode, 0);
                }
                this.listHoleLayerOrder.Items.AddRange(itemStdLay);
            }
        }

        //---经过钻孔层序处理，使得建模不会出现层序冲突的情况

        private void GetProcessBoreLay(ref List<GeoCMdlBoreHole> vectHoles, ref List<GeoCBaseLayAttStru> BaseLayerOrderVec)
        {
            // Derives one layer order that agrees with the layer sequences of all holes. The hole
            // with the most layers seeds the order; then each layer of each hole is compared with
            // the layers directly above and below it by ProcessBaselayAtt, which inserts unknown
            // codes or swaps misplaced ones.
            int MaxNum = 0;
            int itemp = 0;
            GeoBoreHoleLayer objBHLay = new GeoBoreHoleLayer();
            // The caller must pass at least one hole, because the first hole is read without a
            // check.
            MaxNum = vectHoles[0].LayerVectorSize();
            for (int i = 1; i < vectHoles.Count; i++)
            {
                // Strict > keeps the first hole on ties. With layer counts [4, 6, 6], hole 1 seeds
                // the order.
                if (vectHoles[i].LayerVectorSize() > MaxNum)
                {
                    MaxNum = vectHoles[i].LayerVectorSize();
                    itemp = i;
                }
            }
            for (int j = 0; j < vectHoles[itemp].LayerVectorSize(); j++)
            {
                GeoCBaseLayAttStru latt = new GeoCBaseLayAttStru();
                byte bflag = 0;

                vectHoles[itemp].GetBHLayer(j, ref objBHLay);
                latt.m_szLayName = objBHLay.strStratName;
                latt.szLayCode = objBHLay.strStratCode;
                latt.lcolor = objBHLay.lColor;
                latt.lPatNo = objBHLay.lPatNo;


                // Layers without a code take no part in the order.
                if (latt.szLayCode == "")
                    continue;
                // Skips codes already present, so a code repeated in the seed hole appears only
                // once.
                for (int i = 0; i < BaseLayerOrderVec.Count; i++)
                {
                    if (latt.szLayCode == BaseLayerOrderVec[i].szLayCode)
                        bflag = 1;
                }
                if (bflag == 1)
                    continue;
                BaseLayerOrderVec.Add(latt);
            }

            // Second pass: every layer of every hole, including the seed hole, is checked against
            // its neighbours.
            for (int j = 0; j < vectHoles.Count; j++)
            {
                for (int i = 0; i < vectHoles[j].LayerVectorSize(); i++)
                {
                    GeoCBaseLayAttStru prelatt = new GeoCBaseLayAttStru();
                    GeoCBaseLayAttStru poslatt = new GeoCBaseLayAttStru();
                    GeoCBaseLayAttStru latt = new GeoCBaseLayAttStru();
                    // "-1" marks a missing neighbour at the top; GetindexofLay does not find it
                    // unless some real layer carries that code, so the branch for an unknown
                    // neighbour is taken.
                    if (i == 0)
                        prelatt.szLayCode = "-1";
                    else
                    {
                        vectHoles[j].GetBHLayer(i - 1, ref objBHLay);
                        prelatt.szLayCode = objBHLay.strStratCode;
                    }

                    vectHoles[j].GetBHLayer(i, ref objBHLay);
                    latt.m_szLayName = objBHLay.strStratName;
                    latt.szLayCode = objBHLay.strStratCode;
                    latt.lcolor = objBHLay.lColor;
                    latt.lPatNo = objBHLay.lPatNo;

                    // The bottom layer has no lower neighbour and gets the same "-1" marker.
                    if (i == vectHoles[j].LayerVectorSize() - 1)
                        poslatt.szLayCode = "-1";
                    else
                    {
                        vectHoles[j].GetBHLayer(i + 1, ref objBHLay);
                        poslatt.szLayCode = objBHLay.strStratCode;
                    }
                    // May insert or swap entries in BaseLayerOrderVec, so later holes see the
                    // corrected order.
                    ProcessBaselayAtt(prelatt, poslatt, latt, ref BaseLayerOrderVec);
                }
            }
            // IDs follow the final position, 1-based.
            for (int j = 0; j < BaseLayerOrderVec.Count; j++)
            {
                BaseLayerOrderVec[j].lLayerCodeID = j + 1;
            }
            objBHLay.Dispose();
        }
        private void ProcessBaselayAtt(GeoCBaseLayAttStru prelatt, GeoCBaseLayAttStru poslatt, GeoCBaseLayAttStru latt, ref List<GeoCBaseLayAttStru> BaseLayerOrderVec)
        {
            // Fits one layer into the order using the layers directly above (prelatt) and below
            // (poslatt) it in a hole, where a smaller index means higher. Known layers are swapped
            // into place; unknown ones are inserted next to a known neighbour. An empty code on
            // any of the three ends the step with no change.
            if (prelatt.szLayCode == "" || poslatt.szLayCode == "" || latt.szLayCode == "")
                return;

            int idixlat = -1;
            int idixpre = -1;
            int idixpos = -1;


            // 获取索引

            idixlat = GetindexofLay(latt, ref BaseLayerOrderVec);
            idixpre = GetindexofLay(prelatt, ref BaseLayerOrderVec);
            idixpos = GetindexofLay(poslatt, ref BaseLayerOrderVec);

            // The layer's code is already in the order.
            if (idixlat > -1)		//该层地层索引有效
            {
                // Both neighbours are known. After an optional swap idixpre is the smaller index,
                // and the layer should sit between the two. For order [A,B,C] and a hole with B
                // over A over C: pre=1, lat=0, pos=2, and lat<=pre, so A and B swap, giving
                // [B,A,C].
                if (idixpre > -1 && idixpos > -1)	// 该层的前后层都有效
                {
                    // swapLayAtt also exchanges the index variables, so idixpre and idixpos keep
                    // naming the same layers after the list changes.
                    if (idixpre > idixpos)
                        swapLayAtt(ref idixpre, ref idixpos, ref BaseLayerOrderVec);
                    if (idixlat > idixpre && idixlat < idixpos)
                        return;
                    // 前和后不对，那么就将该层索引和前或后交换
                    if (idixlat <= idixpre)
                        swapLayAtt(ref idixlat, ref idixpre, ref BaseLayerOrderVec);
                    else
                    {
                        if (idixlat >= idixpos)
                            swapLayAtt(ref idixlat, ref idixpos, ref BaseLayerOrderVec);
                    }
                }
                else
                {
                    // Only the lower neighbour is known, so the layer must have the smaller index;
                    // otherwise the two swap.
                    if (idixpos > -1)		// -1的话是无效索引
                    {
                        if (idixlat < idixpos)
                            return;
                        else
                            swapLayAtt(ref idixlat, ref idixpos, ref BaseLayerOrderVec);
                    }
                    else
                    {
                        // Only the upper neighbour is known, so the layer must have the larger
                        // index; otherwise the two swap.
                        if (idixpre > -1)
                        {
                            if (idixlat > idixpre)
                                return;
                            else
                                swapLayAtt(ref idixlat, ref idixpre, ref BaseLayerOrderVec);
                        }
                        else
                            return;
                    }
                }
            }
            else
            {

                // The code is new. With both neighbours known it goes directly after the upper
                // one: for [A,C] and a hole with A over B over C, B is inserted at index 1, giving
                // [A,B,C].
                if (idixpre > -1 && idixpos > -1)	// 该层的前后层都有效
                {
                    if (idixpre > idixpos)
                        swapLayAtt(ref idixpre, ref idixpos, ref BaseLayerOrderVec);
                    InsertLayAtt(latt, idixpre + 1, ref BaseLayerOrderVec);
                }
                else
                {
                    // Only the upper neighbour is known: the layer is appended when that neighbour
                    // is last, and otherwise inserted right after it.
                    if (idixpre > -1)
                    {
                        if (idixpre == BaseLayerOrderVec.Count - 1)
                            BaseLayerOrderVec.Add(latt);
                        else
                            InsertLayAtt(latt, idixpre + 1, ref BaseLayerOrderVec);
                    }
                    else
                    {
                        // Only the lower neighbour is known: inserting at its index puts the layer
                        // directly above it, and at index 0 that is the top.
                        if (idixpos > -1)
                        {
                            if (idixpos == 0)
                                InsertLayAtt(latt, 0, ref BaseLayerOrderVec);
                            else
                                InsertLayAtt(latt, idixpos, ref BaseLayerOrderVec);
                        }
                        else
                            InsertLayAtt(latt, 0, ref BaseLayerOrderVec);
                    }
                }
            }
        }
        /// <summary>
        /// Inserts at min(ipos, Count) and at no less than 0, so an index past the end appends.
        /// With 3 entries and ipos 5, i stops at 3 and the layer goes last.
        /// </summary>
        private void InsertLayAtt(GeoCBaseLayAttStru latt, int ipos, ref List<GeoCBaseLayAttStru> BaseLayerOrderVec)
        {
            int i;
            for (i = 0; i < BaseLayerOrderVec.Count; i++)
            {
                if (i >= ipos) break;
            }
            BaseLayerOrderVec.Insert(i, latt);
        }

        /// <summary>
        /// Linear search by szLayCode that returns the first match, or -1 when none exists.
        /// </summary>
        private int GetindexofLay(GeoCBaseLayAttStru latt, ref List<GeoCBaseLayAttStru> BaseLayerOrderVec)
        {
            for (int i = 0; i < BaseLayerOrderVec.Count; i++)
            {
                if (BaseLayerOrderVec[i].szLayCode == latt.szLayCode)
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Swaps the two entries and the two index variables, so each variable follows its layer to
        /// its new position.
        /// </summary>
        private void swapLayAtt(ref int ipre, ref int ipos, ref List<GeoCBaseLayAttStru> BaseLayerOrderVec)
        {
            GeoCBaseLayAttStru temp = BaseLayerOrderVec[ipre];
            BaseLayerOrderVec[ipre] = BaseLayerOrderVec[ipos];
            BaseLayerOrderVec[ipos] = temp;
            int itemp = ipre;
            ipre = ipos;
            ipos = itemp;
        }

        /// <summary>
        /// 根据使用者自己创建的标准分层使用的来得到 层序代码
        /// </summary>
        /// <param name="vecLay"></param>
        /// <param name="StratLevel"></param>
        private void CalStratLevelByBase(List<GeoCBaseLayAttStru> vecLay, ref int StratLevel)
        {
            // The result is the deepest level found among the codes, or 0 when the list is empty
            // or no entry has a level code.
            StratLevel = 0;
            int itemp;
            for (int i = 0; i < vecLay.Count; i++)
            {
                itemp = GetStratLevel(vecLay[i].szLevelCode);
                if (itemp > StratLevel)
                    StratLevel = itemp;
            }
        }

        /// <summary>
        /// 根据使用者自己创建的标准分层使用的来得到 层序代码
        /// </summary>
        private void SetHoleLayLevel()
        {
            // Copies each standard layer's level code onto every hole layer with the same code. A
            // code that appears twice in vecLay takes the level of its last entry.
            Dictionary<string, string> keyval = new Dictionary<string, string>();
            GeoBoreHoleLayer objBHLay = new GeoBoreHoleLayer();
            for (int i = 0; i < vecLay.Count; i++)
            {
                keyval[vecLay[i].szLayCode] = vecLay[i].szLevelCode;
            }
            for (int i = 0; i < vecBHData.Count; i++)
            {
                for (int j = 0; j < vecBHData[i].LayerVectorSize(); j++)
                {
                    // GetBHLayer fills objBHLay with layer j, and SetBHLayer writes the changed
                    // level back at the same index.
                    vecBHData[i].GetBHLayer(j, ref objBHLay);
                    // A code that is not in the order (an empty one, or one left out) gets no level.
                    string level;
                    objBHLay.strStratLevel = keyval.TryGetValue(objBHLay.strStratCode ?? "", out level) ? level : "";
                    vecBHData[i].SetBHLayer(j, objBHLay);
                }
            }
            objBHLay.Dispose();
        }
        /// <summary>
        /// 通过索引获取排序好的索引
        /// </summary>
        /// <param name="vec">矢量集合</param>
        /// <returns></returns>
        private void SortBase(ref List<GeoCBaseLayAttStru> vecLay)
        {
            // Attaches level codes, colours and patterns from the .Std class to each derived
            // layer, then sorts with LayAttComparer.
            if (vecLay == null)
                return;
            LayAttComparer objSorter = new LayAttComparer();
            if (vecLay.Count < 1)
                return;
            // The .Std class is read only while the cache is empty, so later picks reuse the first
            // load.
            if (baseLayList.Count < 1)
            {
                //产生标准分层的基岩地质界面的时标数据
                ObjectCls SrcCls = new ObjectCls();
                QueryDef querydef = new QueryDef();
                Record record = null;
                // If the class cannot be opened, or it yields no records, the method returns
                // before vecLay is sorted or given levels; CalStratLevelByBase then finds no
                // levels.
                if (!SrcCls.Open(this.strURLStdInfo))
                {
                    return;
                }
                RecordSet recordSet = SrcCls.Select(querydef);
                if (recordSet == null)
                {
                    return;
                }
                if (recordSet.Count == 0)
                    return;
                recordSet.MoveFirst();
                // do-while runs at least once, which the Count check above allows; a record that
                // cannot be read is skipped with MoveNext.
                do
                {
                    GeoCBaseLayAttStru Layatt = new GeoCBaseLayAttStru();
                    record = SrcCls.GetAtt(recordSet.CurrentID);
                    if (record == null)
                    {
                        recordSet.MoveNext();
                        continue;
                    }
                    // Reads the layer code, level code, background colour and fill pattern fields
                    // of each record by name.
                    Layatt.szLayCode = (string)record.GetValue("分层编码");
                    Layatt.szLevelCode = (string)record.GetValue("分层级别");
                    Layatt.lcolor = (int)record.get_FldVal("背景色");
                    Layatt.lPatNo = (int)record.get_FldVal("填充图案");
                    baseLayList.Add(Layatt);
                    recordSet.MoveNext();
                }
                while (!recordSet.IsEOF);
                SrcCls.Close();
                recordSet.Dispose();
                querydef.Dispose();
                if (record != null)
                    record.Dispose();
            }
            // Takes the first matching base entry. Layers whose code is missing from the base keep
            // their own values.
            for (int i = 0; i < vecLay.Count; i++)
            {
                for (int j = 0; j < baseLayList.Count; j++)
                {
                    if (baseLayList[j].szLayCode == vecLay[i].szLayCode)
                    {
                        vecLay[i].szLevelCode = baseLayList[j].szLevelCode;
                        vecLay[i].lcolor = baseLayList[j].lcolor;
                        vecLay[i].lPatNo = baseLayList[j].lPatNo;
                        break;
                    }
                }
            }
            // The final order is whatever LayAttComparer defines, so the order from
            // GetProcessBoreLay matters only for ties or unmatched entries.
            vecLay.Sort(objSorter);
        }

        /// <summary>
        /// 点击鼠标动态选择时所调用的函数
        /// </summary>
        private void radioMouse_Click()
        {
            // The dialog is hidden so the user can draw on the map; pickRect_GetRect shows it
            // again when the rectangle is done.
            this.textRGNFile.Enabled = false;
            this.Visible = false;
            this.pickRect.Start();
        }

        /// <summary>
        /// 点击选择范围图文件的选择按钮所执行的动作
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void buttonRGNFile_Click(object sender, EventArgs e)
        {
            // Forwards to the same file chooser that the radio option and the path box button use.
            radioRGNFile_Click();
        }

        /// <summary>
        /// 点击按钮 根据钻孔分布范围为选择范围设置默认值
        /// 暂时删除
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void buttonGDBSEL_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 点击设置插值算法的插值参数所执行的动作
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void btnSetImplPara_Click(object sender, EventArgs e)
        {
            // Only B-spline (0) and inverse distance (1) have parameter dialogs. The button is
            // disabled for natural neighbour, and the default branch does nothing.
            switch (iSurfImplType)
            {
                case 0:			//实现方式为B样条
                    DlgBSplParaSet objBSplDlg = new DlgBSplParaSet();
                    objBSplDlg.lLayerNum = this.InterpMethod.iLayerNum;
                    objBSplDlg.lXdirectInfo = this.InterpMethod.iXCtrlNum;
                    objBSplDlg.lYdirectInfo = this.InterpMethod.iYCtrlNum;
                    objBSplDlg.bIsCalInvalid = this.InterpMethod.bIsCalInValidCtrlPnt;
                    objBSplDlg.lcalM = this.InterpMethod.lCalM;
                    objBSplDlg.lcalN = this.InterpMethod.lCalN;
                    // Values are copied back only on OK, so a cancelled dialog leaves InterpMethod
                    // unchanged.
                    if (DialogResult.OK == objBSplDlg.ShowDialog())
                    {
                        InterpMethod.iLayerNum = objBSplDlg.lLayerNum;
                        InterpMethod.iXCtrlNum = objBSplDlg.lXdirectInfo;
                        InterpMethod.iYCtrlNum = objBSplDlg.lYdirectInfo;
                        InterpMethod.bIsCalInValidCtrlPnt = objBSplDlg.bIsCalInvalid;
                        InterpMethod.lCalM = objBSplDlg.lcalM;
                        InterpMethod.lCalN = objBSplDlg.lcalN;
                    }
                    objBSplDlg.Close();
                    break;
                case 1:			//实现方式为距离反比		
                    // The starting distance is the smaller grid spacing, and 1000 replaces any
                    // spacing that cannot be parsed or is negative. For X "120.5" and Y "-1",
                    // fDist1 becomes 1000 and fDist2 is 120.5.
                    double fDist = 1000.0;
                    double fDist1 = 1000.0;
                    bool result = double.TryParse(this.textGridDistX.Text, out fDist);
                    if (!result)
                    {
                        fDist = 1000;
                    }
                    result = double.TryParse(this.textGridDistY.Text, out fDist1);
                    if (!result)
                    {
                        fDist1 = 1000;
                    }
                    if (fDist < 0)
                    {
                        fDist = 1000;
                    }
                    if (fDist1 < 0)
                    {
                        fDist1 = 1000;
                    }
                    // The smaller of the two spacings is used.
                    double fDist2 = fDist < fDist1 ? fDist : fDist1;
                    DlgDistInvParaSet objDistInvDlg = new DlgDistInvParaSet(fDist2, 1.0);
                    // Seeds the dialog with the current search radius, which is 20000 unless
                    // changed.
                    objDistInvDlg.lSearchRadius = InterpMethod.dAffectRadius;
                    if (DialogResult.OK == objDistInvDlg.ShowDialog())
                    {
                        // Only an OK result changes the radius.
                        this.InterpMethod.dAffectRadius = objDistInvDlg.lSearchRadius;
                    }
                    objDistInvDlg.Close();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills comboStrat with one entry for each level from 1 to lstratLevel and selects the
        /// first. A level of 3 gives the entries "1级", "2级" and "3级".
        /// </summary>
        public void SetStratLevel(long lstratLevel)		//设置建模的层级
        {
            this.comboStrat.Properties.Items.Clear();
            for (long i = 1; i <= lstratLevel; i++)
            {
                this.comboStrat.Properties.Items.Add(i.ToString() + "级");
            }
            this.comboStrat.SelectedIndex = 0;
        }

        /// <summary>
        /// Stores the chosen level as well as returning it, so lStratLevel ends up holding the
        /// chosen level and not the computed deepest one. With nothing selected the result is 0.
        /// </summary>
        public int GetStratLevel()	//获取参与建模的层级
        {
            lStratLevel = this.comboStrat.SelectedIndex + 1;
            return lStratLevel;
        }

        /// <summary>
        /// Stores the rectangle size and recomputes both spacings from the current counts. A
        /// rectangle 5000 wide and 3000 high with both counts at 50 gives spacings of 100 and 60.
        /// </summary>
        public void SetBoreHoleRect(Rect drBoreHole)	//设置矩形参数
        {
            dXLength = drBoreHole.XMax - drBoreHole.XMin;
            dYLength = drBoreHole.YMax - drBoreHole.YMin;
            OnEnChangeEditGridXNum();
            OnEnChangeEditGridYNum();
        }

        /// <summary>
        /// 改变X方向网格数
        /// </summary>
        protected void OnEnChangeEditGridXNum()
        {
            // Spacing = width / count, written into the spacing box under the guard so that box's
            // handler does not recount. Text that is not a number parses to 0 and changes nothing.
            int iVal;
            if (dXLength < 0.0001 || bIgnoreEditChange)
                return;
            int.TryParse(this.textGridNumX.Text, out iVal);
            if (iVal == 0)
            {
                return;
            }
            // With a width of 5000 and a count of 50, dXGap becomes 100.
            dXGap = dXLength / iVal;
            bIgnoreEditChange = true;
            this.textGridDistX.Text = dXGap.ToString();
            bIgnoreEditChange = false;
        }

        /// <summary>
        /// 改变Y方向网格数
        /// </summary>
        protected void OnEnChangeEditGridYNum()
        {
            // Same as the X version, using dYLength and the Y boxes.
            int iVal;
            if (dYLength < 0.0001 || bIgnoreEditChange)
                return;
            int.TryParse(this.textGridNumY.Text, out iVal);
            if (iVal == 0)
            {
                return;
            }
            dYGap = dYLength / iVal;
            bIgnoreEditChange = true;
            this.textGridDistY.Text = dYGap.ToString();
            bIgnoreEditChange = false;
        }

        /// <summary>
        /// 点击按钮，选择所有钻孔参与计算
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void buttonSelAll_Click(object sender, EventArgs e)
        {
            // Marks every row checked; only checked rows take part in the model.
            foreach (ListViewItem item in this.listLCHoleInfo.Items)
                item.Checked = true;
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void buttonReverseSel_Click(object sender, EventArgs e)
        {
            // Flips each row's check state independently.
            foreach (ListViewItem item in this.listLCHoleInfo.Items)
                item.Checked = !item.Checked;
        }

        /// <summary>
        /// 全不选
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void buttonAllNoSel_Click(object sender, EventArgs e)
        {
            // Clearing every row leaves none for OK, which then refuses to build.
            foreach (ListViewItem item in this.listLCHoleInfo.Items)
                item.Checked = false;
        }

        /// <summary>
        /// 创建剖面
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void buttonMakeSect_Click(object sender, EventArgs e)
        {
            // Only counts the checked rows and warns when fewer than two are checked; nothing else
            // is done here.
            int iSelCount = 0;
            foreach (ListViewItem item in this.listLCHoleInfo.Items)
            {
                if (item.Checked)
                {
                    iSelCount++;
                }
            }
            if (iSelCount < 2)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("生成剖面至少需要2个状孔！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 剖面数据按钮
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void buttonConnectDB_Click(object sender, EventArgs e)
        {
            // Records the path of a point simple feature class and classifies it by prefix.
            GDBOpenFileDialog dlgGDB = new GDBOpenFileDialog();
            dlgGDB.Title = "选择产状点数据";
            dlgGDB.Filter = "简单要素类|sfclsp";
            dlgGDB.Multiselect = false;
            if (DialogResult.OK == dlgGDB.ShowDialog())
            {
                string name = dlgGDB.FileName;
                // Paths shorter than 8 characters are ignored, which also keeps Substring(0, 4) in
                // range.
                if (name.Length < 8)						//文件全路径长度小于8
                    return;
                this.textPublicPath.Text = name;
                string namehead = name.Substring(0, 4);
                if (namehead == "file")
                {
                    sPathType = SecDataType.SEC_LOCAL;
                }
                else if (namehead == "GDBP")
                {
                    sPathType = SecDataType.SEC_GDB;
                }
                else
                {
                    sPathType = SecDataType.SEC_UNDEF;
                }
            }
        }



        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Opens the region class formed by joining the public path with the first
            // SectInfoParam's sub-paths and reads its attribute index list.
            SFeatureCls sfc = new SFeatureCls();
            // Paths under five characters, or no section settings, end the search at once.
            if (this.textPublicPath.Text.Length < 5)
                return;
            if (sectParamInfo == null)
                return;
            if (sectParamInfo.Count == 0)
                return;
            string strPath = "";
            strPath = this.textPublicPath.Text + sectParamInfo[0].strPubPath + sectParamInfo[0].strRegPath;
            if (sfc.Open(strPath))
            {
                List<AttIndexInfo> AttIndexList = sfc.AttIndexList;
                sfc.Close();
            }
        }

        /// <summary>
        /// 建模
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Checks run in order: hole data present, at least three checked holes, a save path,
            // positive spacings, and then at least one constraint. Each failure shows a message
            // and leaves the dialog open.
            if (this.vecBHData == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("没有获取到钻孔数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //判断钻孔数量是否小于3
            // Only the checked rows' holes take part in the model (row i is vecBHData[i]).
            List<GeoCMdlBoreHole> vecSelBHData = new List<GeoCMdlBoreHole>();
            // Row i maps to vecBHData[i]; this holds because BoreHoleDataToUI builds the rows from
            // that list in order.
            for (int i = 0; i < this.listLCHoleInfo.Items.Count; i++)
                if (this.listLCHoleInfo.Items[i].Checked)
                    vecSelBHData.Add(this.vecBHData[i]);
            if (vecSelBHData.Count <= 2)
            {
                // Modelling needs at least three checked holes.
                DevExpress.XtraEditors.XtraMessageBox.Show("钻孔数量不得少于3个！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (this.textSavePath.Text.Length < 1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请先选择有效的模型保存路径！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Both spacings start at 0, so OK fails until a range and counts or spacings have been
            // set.
            if (dXGap < 0.0001 || dYGap < 0.0001)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("网格间距设置必须大于0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //建模的化，继续使用原先的结构..
            GeotagNewModelPara ModelPara = new GeotagNewModelPara();
            GeoInterpParamStru ModelArithPara = new GeoInterpParamStru();
            // Reads the chosen level from the combo and also stores it in lStratLevel.
            lStratLevel = GetStratLevel();

            // The first expansion option gives type 0, and the second gives 1.
            ModelPara.type = (short)(this.radioGroupExp.SelectedIndex == 0 ? 0 : 1); //消灭方式，如何细化
            ModelPara.dXGap = dXGap;
            ModelPara.dYGap = dYGap;
            ModelPara.tolerance = dTolerance;	//平差系数
            ModelPara.fpinchPos = (float)dpinchPos;		//消灭位置
            ModelPara.dDepth = dDepth;		//延伸深度
            ModelPara.bufferKif = dBuffer;	//缓冲区半径
            ModelPara.isotype = 0;

            // The model receives InterpMethod, with the method code and any parameters set through
            // the dialogs.
            ModelArithPara = this.InterpMethod;		//T插值方法

            if (vecDot == null)
            {
                return;
            }

            // Each boundary vertex of vecDot goes in with Z set to 0.
            Dots3D ddpBdaryDots = new Dots3D();
            for (int i = 0; i < vecDot.Count; i++)
            {
                Dot3D TempDot = new Dot3D();
                TempDot.X = vecDot[i].X;
                TempDot.Y = vecDot[i].Y;
                TempDot.Z = 0;
                ddpBdaryDots.Append(TempDot);
                TempDot.Dispose();
                TempDot = null;
            }
            ModelPara.ddpBdaryDots = ddpBdaryDots;

            // 添加约束分区图。
            string BDYPath = "";
            // At least one constraint is required; otherwise the message below is shown and the
            // dialog stays open.
            if (this.checkMap.Checked || this.checkHEI.Checked)
            {
                int iBDY = this.checkMap.Checked ? 1 : 0;
                int iHEI = this.checkHEI.Checked ? 1 : 0;
                // 0 means the side faces show colour and 1 means they show texture; the texture
                // scale boxes matter only for 1.
                int iFlag = this.radioGroupTexture.SelectedIndex == 0 ? 0 : 1;			// 用户选择"侧面显示颜色"或"侧面显示纹理"。   
                // The colour option keeps the 0.01 scales. With the texture option, a box whose
                // text cannot be parsed passes 0, because TryParse sets its out value to 0 on
                // failure.
                double dXtex = 0.01;
                double dYtex = 0.01;

                //钻孔分区图――逻辑。
                BDYPath = this.strURLHoleInf;
                // The constraint map path is the hole URL with "/sfcls/" turned into "/ocls/" and
                // ".Map" appended.
                BDYPath = BDYPath.Replace("/sfcls/", "/ocls/");
                BDYPath += ".Map";

                //增加用户指定纹理比例尺的功能。
                if (this.radioGroupTexture.SelectedIndex == 1)
                {
                    double.TryParse(this.textbTexX.Text, out dXtex);
                    double.TryParse(this.textbTexY.Text, out dYtex);
                }

                // The wait dialog is created here, and MSGFunction writes to it while the model is
                // built.
                if (waitDialog == null)
                {
                    waitDialog = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
                }
                // Reset so the first callback's step equals its absolute progress.
                interval = 0;

                MSGHand h = MSGFunction;
                // The native side receives only this raw pointer, which does not keep the delegate
                // alive.
                IntPtr ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(h);
                GeoSubregionMdlApp.GMdlingCreateModel(vecSelBHData, baseLayList, ModelPara, ModelArithPara, lStratLevel, this.textSavePath.Text, iBDY, iHEI, BDYPath, iFlag, dXtex, dYtex, ptr);
                // Keeps h reachable until the call returns, so the delegate behind the pointer
                // cannot be collected while callbacks are still possible.
                GC.KeepAlive(h);
                // The wait dialog is closed and cleared, so the next build creates a fresh one.
                if (waitDialog != null)
                {
                    waitDialog.close();
                    waitDialog = null;
                }

                //modefy 20110120 解决切换窗口视线仍为原始模型的问题
                GMRunTime.AddModel(thisApp, this.textSavePath.Text, false);

                // The caller sees OK once the model has been built and added.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Reached when both constraint boxes are unchecked; returning here skips the Close
                // below.
                MessageBox.Show("请设置约束数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.Close();
        }
        /// <summary>
        /// Turns absolute progress into steps: for callbacks with curr 10 and then 25, the dialog
        /// advances by 10 and then by 15, and interval ends at 25. Callbacks are ignored while no
        /// wait dialog exists.
        /// </summary>
        public void MSGFunction(int max, int curr, string msg)//报文函数
        {
            if (waitDialog != null)
            {
                interval = curr - interval;
                RalteTec.PlugUtility.XProgress.SetProgress(waitDialog, "钻孔分区图建模", msg, interval, max, false);
                interval = curr;
            }
        }
        /// <summary>
        /// 能跳转到相应的界面生成
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which disposes the hole and layer lists.
            this.Close();
        }

        /// <summary>
        /// 检查分层层序
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void buttonCheckLayOrder_Click(object sender, EventArgs e)
        {
            // Passing false only reports the offending holes; their rows stay checked.
            this.CheckStdLayerOrder(false);
        }

        /// <summary>
        /// 得到当前正在检查的钻孔同那些层是不符合标准分层经验规律的
        /// </summary>
        /// <returns>bKickInvalid表示是否要将不符合的钻孔撤掉</returns>
        private bool CheckStdLayerOrder(bool bKickInvalid)
        {
            // Lists the checked holes that have a layer whose level code is missing from the .Std
            // entries. Returns true when the check cannot run or finds nothing, and false after
            // showing the offending holes.
            if (this.baseLayList.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("获取的标准分层信息失败，无法进行检查！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            long lParentLevel = 0;
            int i = 0;
            string strParentLevel;
            string strTips = "";
            // Rows and vecBHData share indices, so the row count bounds both.
            int iHoleCount = this.listLCHoleInfo.Items.Count;
            lParentLevel = GetStratLevel();
            strTips += "下列钻孔不符合标准层序:\n";
            List<string> arrHoles = new List<string>();
            bool bSat = false;

            // Unchecked rows and holes without layers are skipped.
            for (int j = 0; j < iHoleCount; j++)
            {
                if (this.listLCHoleInfo.Items[j].Checked == false || this.vecBHData[j].LayerVectorSize() < 1)
                {
                    continue;
                }
                i = 0;
                bSat = false;
                for (int k = 0; k < this.vecBHData[j].LayerVectorSize(); k++)
                {
                    bSat = false;
                    GeoBoreHoleLayer objBHLay = new GeoBoreHoleLayer();
                    this.vecBHData[j].GetBHLayer(k, ref objBHLay);
                    GetParentLevelCode(objBHLay.strStratLevel, out strParentLevel, lParentLevel);
                    // A layer passes when its level code equals the szLevelCode of any .Std entry.
                    for (i = 0; i < this.baseLayList.Count; i++)
                    {
                        if (objBHLay.strStratLevel == this.baseLayList[i].szLevelCode)
                        {
                            bSat = true;
                            break;
                        }
                    }
                    // A hole is listed once, at its first failing layer, and the break stops the
                    // check for that hole.
                    if (!bSat)
                    {
                        arrHoles.Add(this.vecBHData[j].strCode);
                        // When asked, the offending row is unchecked, which leaves that hole out
                        // of the next OK.
                        if (bKickInvalid)
                            this.listLCHoleInfo.Items[j].Checked = false;
                        break;
                    }
                    objBHLay.Dispose();
                }
            }
            // No offending hole was found: a message is shown and true is returned.
            if (arrHoles.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("选择的钻孔数据中没有不符合标准分层的钻孔！", "提示", MessageBoxButtons.OK);
                return true;
            }

            //弹出框显示不规范的钻孔
            RalteTecPluginModelingFun.钻孔分区图建模.ShowZKLayerInfo objDlg = new RalteTecPluginModelingFun.钻孔分区图建模.ShowZKLayerInfo(arrHoles);
            objDlg.ShowDialog();
            return false;
        }
        /// <summary>
        /// 根据地层编码的层位代码获取父级层位代码
        /// </summary>
        /// <param name="pszStratLevel">地层层级代码</param>
        /// <param name="pszParentLevel">父级层位代码</param>
        /// <param name="nLevel">父级层序数</param>
        /// <returns>如果是父级返回TRUE,否则返回FALSE</returns>
        public bool GetParentLevelCode(string pszStratLevel, out string pszParentLevel, long nLevel)
        {
            // Returns the first 2*nLevel characters of the level code, capped at its length; with
            // nLevel 0 the parent of the code's own level is used. "010203" with nLevel 0 gives
            // level 3, so 4 characters, "0102". An empty code gives false and an empty result.
            long nStratLevelLen = pszStratLevel.Length;
            pszParentLevel = "";
            if (nStratLevelLen < 1)
                return false;
            if (nLevel == 0)
                nLevel = GetStratLevel(pszStratLevel) - 1;
            nLevel = nLevel * 2;//地层级别的代码长度
            nStratLevelLen = nStratLevelLen > nLevel ? nLevel : nStratLevelLen;
            for (short i = 0; i < nStratLevelLen; i++)
            {
                pszParentLevel += pszStratLevel[i];
            }
            return true;
        }
        /// <summary>
        /// 根据地层编码的层位代码获取地层级别信息
        /// </summary>
        /// <param name="szStratLevel">地层层级代码</param>
        /// <returns>地层级别数</returns>
        public int GetStratLevel(string szStratLevel)
        {
            // Level codes use two characters per level, and trailing "00" pairs are not counted.
            // "010200": index 5, pair "00" moves to 3, pair "02" stops, and (3+1)/2 = 2. "010203"
            // gives 3, and "000000" gives 0.
            int Level;
            string szLevel;
            if (szStratLevel.Length == 0)
                return 0;
            Level = 0;
            szLevel = szStratLevel;
            for (Level = szLevel.Length - 1; Level > 0; )
            {
                if (szLevel.Substring(Level - 1, 2) == "00")
                    Level -= 2;
                else
                    break;
            }
            //+1是因为第一个0表示的是第一级别数，0是从第一个数开始的
            return (Level + 1) / 2;
        }
        private void Dlg3DGModelParaSet_Shown(object sender, EventArgs e)
        {
            // Reads the global mapping configuration, then matches the radio and iSurfImplType to
            // the stored method code. Form.Shown is raised only the first time the dialog appears,
            // so the later hide and show of mouse picking does not run this again.
            Geo_MapGlobeInfo pgmgi = new Geo_MapGlobeInfo();
            GeoMappingCfg mapCfg = new GeoMappingCfg();
            mapCfg.GetGMGC(ref pgmgi);

            // The codes are those the radio handler writes: 0 B-spline, 4 inverse distance, any
            // other natural neighbour.
            switch (this.InterpMethod.InterpMethod)//文本描述插值方法，放在这里处理
            {
                case 0:
                    this.iSurfImplType = 0;				//滤波拟合
                    this.radioGroupImpl.SelectedIndex = 0;
                    break;
                case 4:
                    this.iSurfImplType = 1;			//距离反比
                    this.radioGroupImpl.SelectedIndex = 1;
                    break;
                default:
                    this.iSurfImplType = 2;		//一级自然
                    // Natural neighbour has no parameter dialog, so its button is turned off.
                    this.btnSetImplPara.Enabled = false;
                    this.radioGroupImpl.SelectedIndex = 2;
                    break;
            }
            // Setting the counts raises the count handlers: before a range exists they return at
            // once, and afterwards they compute the spacings.
            this.textGridNumX.Text = "50";				//地层网格X方向默认为50 
            this.textGridNumY.Text = "50";				//地层网格Y方向默认为50 
        }

        /// <summary>
        /// 选择范围类型改变
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void radioGroupSelRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new selection starts the action at once: index 0 hides the dialog to pick with the
            // mouse, and index 1 opens the file chooser. Selecting the option that is already
            // selected raises no event, while textRGNFile's button reopens the chooser.
            if (this.radioGroupSelRange.SelectedIndex == 0)
            {
                this.radioMouse_Click();
            }
            else if (this.radioGroupSelRange.SelectedIndex == 1)
            {
                this.radioRGNFile_Click();
            }
        }

        /// <summary>
        /// 插值方法改变
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void radioGroupImpl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the method code the model receives (0, 4 or 3) and enables the parameter
            // button only for the two methods that have a dialog.
            switch (this.radioGroupImpl.SelectedIndex)
            {
                //滤波拟合
                case 0:
                    this.iSurfImplType = 0;
                    this.btnSetImplPara.Enabled = true;
                    this.InterpMethod.InterpMethod = 0;
                    break;
                //距离反比
                case 1:
                    this.iSurfImplType = 1;
                    this.btnSetImplPara.Enabled = true;
                    this.InterpMethod.InterpMethod = 4;
                    break;
                //一级自然
                case 2:
                    this.iSurfImplType = 2;
                    this.btnSetImplPara.Enabled = false;
                    this.InterpMethod.InterpMethod = 3;
                    break;
            }
        }

        /// <summary>
        /// 材质改变
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void radioGroupTexture_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The scale boxes are editable only for the texture option, the only case in which
            // buttonOK_Click reads them.
            switch (this.radioGroupTexture.SelectedIndex)
            {
                case 0:
                    this.textbTexX.Enabled = false;
                    this.textbTexY.Enabled = false;
                    break;
                case 1:
                    this.textbTexX.Enabled = true;
                    this.textbTexY.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// 根据X方向网格间距改表
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void textGridDistX_EditValueChanged(object sender, EventArgs e)
        {
            // Count = round(length / spacing), and never below 1. A width of 5000 with spacing 120
            // gives 41.67 + 0.5, truncated to 42. A huge spacing gives 0, which becomes 1.
            if (dXLength < 0.0001 || bIgnoreEditChange)
                return;
            if (!double.TryParse(this.textGridDistX.Text, out dXGap))
            {
                return;
            }
            if (dXGap < 0.0001)
            {
                return;
            }
            // The added 0.5 before truncation rounds to the nearest count for positive values.
            int nVal = (int)(dXLength / dXGap + 0.5);
            if (0 == nVal)
                nVal = 1;
            // The guard stops textGridNumX's handler from recomputing dXGap from the rounded
            // count.
            bIgnoreEditChange = true;
            this.textGridNumX.Text = nVal.ToString();
            bIgnoreEditChange = false;
        }

        /// <summary>
        /// 根据Y方向网格间距改表
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void textGridDistY_EditValueChanged(object sender, EventArgs e)
        {
            // Same as the X version, using dYLength and the Y boxes.
            if (dYLength < 0.0001 || bIgnoreEditChange)
                return;
            if (!double.TryParse(this.textGridDistY.Text, out dYGap))
            {
                return;
            }
            if (dYGap < 0.0001)
            {
                return;
            }
            // A height of 3000 with spacing 70 gives 42.86 + 0.5, truncated to 43.
            int nVal = (int)(dYLength / dYGap + 0.5);
            if (0 == nVal)
                nVal = 1;
            bIgnoreEditChange = true;
            this.textGridNumY.Text = nVal.ToString();
            bIgnoreEditChange = false;
        }

        /// <summary>
        /// 改变X方向地层网格数
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void textGridNumX_EditValueChanged(object sender, EventArgs e)
        {
            // Forwards, so the count can drive the spacing unless the guard is set.
            OnEnChangeEditGridXNum();
        }

        /// <summary>
        /// 改变Y方向地层网格数
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void textGridNumY_EditValueChanged(object sender, EventArgs e)
        {
            // Forwards to the Y count routine.
            OnEnChangeEditGridYNum();
        }

        /// <summary>
        /// 改变平差系数
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void textToler_EditValueChanged(object sender, EventArgs e)
        {
            // On a parse failure value is 0, so the box is reset to "0"; that raises this handler
            // again, which parses 0 and stores it. Unparsable text therefore ends as a tolerance
            // of 0.
            double value;
            if (double.TryParse(this.textToler.Text, out value))
            {
                this.dTolerance = value;
            }
            else this.textToler.Text = value.ToString();
        }

        /// <summary>
        /// 改变建模深度
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void textDepth_EditValueChanged(object sender, EventArgs e)
        {
            // As with the tolerance, unparsable text rewrites the box to "0", and the re-raised
            // handler stores depth 0.
            double value;
            if (double.TryParse(this.textDepth.Text, out value))
            {
                this.dDepth = value;
            }
            else this.textDepth.Text = value.ToString();
        }

        /// <summary>
        /// 改变消灭位置
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void textFPos_EditValueChanged(object sender, EventArgs e)
        {
            // Unparsable text resets the box to "0", and the re-raised handler stores a pinch
            // position of 0.
            double value;
            if (double.TryParse(this.textFPos.Text, out value))
            {
                this.dpinchPos = value;
            }
            else this.textFPos.Text = value.ToString();
        }

        /// <summary>
        /// 改变缓冲区半径
        /// </summary>
        /// <param name="sender">控件对象</param>
        /// <param name="e">参数</param>
        private void textBuffer_EditValueChanged(object sender, EventArgs e)
        {
            // Unparsable text resets the box to "0", and the re-raised handler stores a buffer of
            // 0.
            double value;
            if (double.TryParse(this.textBuffer.Text, out value))
            {
                this.dBuffer = value;
            }
            else this.textBuffer.Text = value.ToString();
        }

        /// <summary>
        /// 关闭dlg之前，我们需要将能够释放的资源
        /// 释放掉
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件参数</param>
        private void Dlg3DGModelParaSet_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes and clears every held list. vecRealBHData and vecBHData may be the same
            // List; the first loop clears it, so the second loop finds nothing left to dispose.
            for (int i = 0; i < this.vecRealBHData.Count; i++)
                this.vecRealBHData[i].Dispose();
            this.vecRealBHData.Clear();

            for (int i = 0; i < this.vecBHData.Count; i++)
                this.vecBHData[i].Dispose();
            this.vecBHData.Clear();

            for (int i = 0; i < this.vecLay.Count; i++)
                this.vecLay[i].Dispose();
            this.vecLay.Clear();

            for (int i = 0; i < this.vecDot.Count; i++)
                this.vecDot[i].Dispose();
            this.vecDot.Clear();

            // Clearing the cache means a reopened dialog would reload the .Std entries.
            for (int i = 0; i < this.baseLayList.Count; i++)
                this.baseLayList[i].Dispose();
            this.baseLayList.Clear();

            for (int i = 0; i < this.vecVirtualBHData.Count; i++)
                this.vecVirtualBHData[i].Dispose();
            this.vecVirtualBHData.Clear();
        }

        private void textRGNFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The path box button reopens the file chooser without changing the radio selection.
            this.radioRGNFile_Click();
        }

        private void textSavePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Any result other than Cancel takes the chosen name, and overwriting an existing
            // class is allowed.
            GDBSaveFileDialog savedlg = new GDBSaveFileDialog();
            savedlg.Title = "保存";
            savedlg.Filter = "体简单要素类|sfcls";
            savedlg.CanOverwrite = true;
            savedlg.SaveRdsInRcat = true;
            if (savedlg.ShowDialog() != DialogResult.Cancel)
                this.textSavePath.Text = savedlg.FileName;
        }



    };
}
