/*
 * Adds a host command that builds an attribute volume model from a data source chosen in
 * DlgXQModel. When the dialog's IRes is below 1, the dialog's selection rectangle goes straight to
 * VolumeModeling. VolumeModeling asks for parameters, runs interpolated or non-interpolated
 * modeling and adds the resulting model to the host. Otherwise a preview model is shown and a pick
 * tool lets the user drag a region in the scene. The right-click menu then passes that region to
 * VolumeModeling, and ClearModeling tears the session down. The host, scene control, data source
 * and base info are static fields, so the static VolumeModeling reads whatever the last OnClick
 * left there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.G3DAttrModeling.Plugin.ModelingDialog;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects.Geometry;


namespace RalteTec.G3DAttrModeling.Plugin
{
    public class CmdModeling : ICommand, IPlugin
    {
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.Png_AttCreate;
            }
        }

        public string Caption
        {
            get { return "属性体模型生成"; }
        }

        public string Category
        {
            get { return "属性模型分析"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return "属性体模型生成"; }
        }

        public string Name
        {
            get { return "属性体模型生成"; }
        }

        public string Tooltip
        {
            get { return "属性体模型生成"; }
        }

        /// <summary>
        /// Rebuilt on every mouse press during picking; its ItemClicked handler drives the
        /// reselect, build and cancel choices.
        /// </summary>
        private ContextMenuStrip menu = null;
        /// <summary>
        /// 交互选区时注册的鼠标事件，在ClearModeling中注销
        /// </summary>
        private MouseDownEventHandler mousedown = null;
        private MouseMoveEventHandler mousemove = null;
        private bool m_bStart = false;//动态建模开始点标记
        private bool m_bEnd = false;//动态建模结束点标记
        /// <summary>
        /// Filled in place by GetDot3DByMouseXY on each move; InitMouseDown replaces it with a
        /// fresh instance on every press.
        /// </summary>
        private Dot3D m_Dot3D = null;
        /// <summary>
        /// Stored once in OnCreate; static so the static VolumeModeling can add its result to the
        /// host.
        /// </summary>
        private static RalteTec.PluginEngine.IApplication hk;

        private DlgXQModel dlgXQmodel = null;
        /// <summary>
        /// Filled by DlgXQModel through the ref argument; static so VolumeModeling can run the
        /// modeling calls on it.
        /// </summary>
        private static GeoDataSource datasource = null;
        private static GeoVolumeBaseInfo GVbaseinfo = null;
        private GeoVolumeMdl mdl = null;
        private static SceneControl ctrl = null;

        /// <summary>
        /// Created lazily on the first press and bound to the preview mdl; it draws the selection
        /// rectangle and reports it back as a Rect.
        /// </summary>
        private ShowMdlAndGetReg pickshow;
        
        public void OnClick()
        {  
            //首先显示出属性模型分析工具条
            if (hk != null)
            {
                IToolBar attmodebar = null;
                // Toolbars are keyed by the full type name of the toolbar class.
                hk.PluginContainer.ToolBars.TryGetValue(typeof(AttModeToolBar).ToString(), out attmodebar);
                if (attmodebar != null)
                {
                    hk.PluginContainer.PluginVisible(attmodebar,true);
                }
            }
            // The scene control is cached in a static field, so the lookup happens only while it
            // is still null.
            if (ctrl == null)
                ctrl = (SceneControl)RalteTec.G3DMappingBase.GMRunTime.GetMapControl(hk, RalteTec.G3DMappingBase.CtrlType.SceneControl);
            if (ctrl != null)
            {
                ctrl.SetActiveTool(null);
            }
            int IRes = 0;
            datasource = new GeoDataSource();
            dlgXQmodel = new DlgXQModel(ref datasource);
            // Returns without modeling when the data dialog is not confirmed.
            if (dlgXQmodel.ShowDialog() != DialogResult.OK) return;

            //到此得到数据源信息和IRes
            IRes = dlgXQmodel.IRes;
            // The base info is cloned because the dialog is disposed below; the clone is disposed
            // at the end of this method, or kept for "开始建模" when a region is picked.
            GVbaseinfo = dlgXQmodel.GVbaseinfo.Clone();

            //没有约束条件，则需要弹出参数配置对话框
            if (IRes < 1)
            {
                // For scattered data (IsRegular below 1) this rectangle holds fractions of the
                // full range, which VolumeModeling scales back to coordinates.
                Rect rc = dlgXQmodel.GetSelectRect();

                VolumeModeling(rc);
            }
            else
            {
                // Builds and shows a preview of the whole data source so the user can drag a
                // region on it.
                mdl = new GeoVolumeMdl();
                mdl.SetDataInfo(datasource);
                mdl.CreateModel();
                mdl.GetViewAnalysis().setRenderMode(VRenderMode.NORMAL);
                mdl.SetVisible(true);
                mdl.DbClick();
                ctrl = (SceneControl)RalteTec.G3DMappingBase.GMRunTime.GetMapControl(hk, RalteTec.G3DMappingBase.CtrlType.SceneControl);
                // Map input stays off while picking; ClearModeling turns it back on, and so does
                // VolumeModeling for regular data.
                ctrl.EnableInputTool(false);

                //判断是否有建模后查询构造体对象
                if (MenuBarModelingAndAnalysis.mousepick != null)
                {
                    //查询窗口关闭，点查询、动态切割停止
                    GeoVolumeModeSingle.GetSingle(hk).Close();

                    MenuBarModelingAndAnalysis.mousepick = null;
                }
                // The pick tool lives in a static field of MenuBarModelingAndAnalysis;
                // ClearModeling stops it, unhooks it and sets that field back to null.
                MenuBarModelingAndAnalysis.mousepick = new MousePick(ctrl);
                if (mousedown != null)
                {
                    mousedown = null;
                }
                // The delegates are kept in fields so that ClearModeling can remove these same
                // instances from the pick tool's events.
                mousedown = new MouseDownEventHandler(InitMouseDown);
                MenuBarModelingAndAnalysis.mousepick.mousedown += mousedown;

                if (mousemove != null)
                {
                    mousemove = null;
                }
                mousemove = new MouseMoveEventHandler(MouseMove);
                MenuBarModelingAndAnalysis.mousepick.mousemove += mousemove;
                // Clears the rectangle from an earlier session; the next press creates a new
                // helper bound to the new preview model.
                if (pickshow != null)
                {
                    pickshow.DelRectangle();
                    pickshow = null;
                }

                ctrl.SetActiveTool(MenuBarModelingAndAnalysis.mousepick);
                MenuBarModelingAndAnalysis.mousepick.Start();
            }

            // In the interactive branch datasource and GVbaseinfo are kept for "开始建模"; the next
            // OnClick replaces them.
            dlgXQmodel.Dispose();
            dlgXQmodel = null;
            // Only the direct branch frees these here, because its modeling already finished
            // inside VolumeModeling.
            if (IRes < 1 && GVbaseinfo != null)
            {
                GVbaseinfo.Dispose();
                GVbaseinfo = null;
            }
            if (IRes < 1 && datasource != null)
            {
                datasource.Dispose();
                datasource = null;
            }
        }
        /// <summary>
        /// Narrows the X/Y range to rc and never the Z range; a null rc keeps the full range. For
        /// scattered data, rc holds fractions of the range, and for regular data it holds
        /// coordinates. Parameters are then set in ParameterSet, and the confirmed modeling runs on
        /// the static datasource.
        /// </summary>
        public static void VolumeModeling(Rect rc)
        {
            int isreg = GVbaseinfo.IsRegular;
            GeoRangeInfo range = GVbaseinfo.Clone().Range;
            //配置模型信息
            if (isreg < 1 && rc != null)//非规则选择的框，确定模型的空间范围，再去创建对话框给个性化数据赋值
            {
                // Origin and extents are read before the assignments below overwrite range.MinX
                // and range.MinY. Example: X spans 1000 to 3000 and rc.XMin is 0.25, rc.XMax 0.75;
                // this gives MinX 0.25*2000+1000 = 1500 and MaxX 2500.
                double minX = range.MinX, minY = range.MinY;
                double width = range.MaxX - range.MinX, height = range.MaxY - range.MinY;
                range.MinX = rc.XMin * width + minX;
                range.MinY = rc.YMin * height + minY;
                range.MaxX = rc.XMax * width + minX;
                range.MaxY = rc.YMax * height + minY;
                range.MinZ = range.MinZ;
                range.MaxZ = range.MaxZ;
            }
            else if (rc!=null)
            {
                // Regular data already supplies the rectangle in model coordinates, so it is
                // copied as is.
                range.MinX = rc.XMin;
                range.MinY = rc.YMin;
                range.MaxX = rc.XMax;
                range.MaxY = rc.YMax;
                range.MinZ = range.MinZ;
                range.MaxZ = range.MaxZ;
            }
            ParameterSet dlg = new ParameterSet();
            dlg.setPointNum((int)GVbaseinfo.Totol);
            dlg.setBlockNum(1, 1, 1);
            dlg.setSampleRange(range);
            dlg.SetModelName(GVbaseinfo.MldName);
            dlg.setDataStructType(isreg);
            // Grid counts are scaled by the share of the full range that was kept, then truncated.
            // Example: Row 100 with 50 of 200 X units kept gives 25. range is a copy, so
            // GVbaseinfo.Range keeps the full extents.
            int nRow = ((int)(GVbaseinfo.Row * (range.MaxX - range.MinX) / (GVbaseinfo.Range.MaxX - GVbaseinfo.Range.MinX)));
            int nCol = ((int)(GVbaseinfo.Col * (range.MaxY - range.MinY) / (GVbaseinfo.Range.MaxY - GVbaseinfo.Range.MinY)));
            // Z is never narrowed, so this ratio is 1 and nSlice equals the full Slice count.
            int nSlice = ((int)(GVbaseinfo.Slice * (range.MaxZ - range.MinZ) / (GVbaseinfo.Range.MaxZ - GVbaseinfo.Range.MinZ)));
            dlg.setModelingDataSize(nRow, nCol, nSlice);
            dlg.setLOD(GVbaseinfo.Lod);
            dlg.InitDialog();
            // A cancelled parameter dialog ends here without modeling.
            if (dlg.ShowDialog() != DialogResult.OK) return;
            if (isreg >= 1)     //非规则的屏蔽地图的拉框
            {
                ctrl.EnableInputTool(true);
            }
            string mdlname = dlg.getName()
                , demurl = dlg.GetDemUrl()
                , boundurl = dlg.GetBoxUrl()
                , gdbpath = dlg.GetGDBURL()
                , mdlurl;
            int LOD = dlg.getLOD();
            //对个性化数据赋值   
            if (dlg.IsNeedInter())     //需要插值,进行插值建模
            {
                int nx = 0, ny = 0, nz = 0, sx = 0, sy = 0, sz = 0;
                dlg.getBlockNum(ref nx, ref ny, ref nz);
                dlg.getModelingDataSize(ref sx, ref sy, ref sz);
                GeoInterpolateType intptype = dlg.getIntpType();
                mdlurl = datasource.volumeInterModeling(mdlname, intptype, range, gdbpath, demurl, boundurl, nx, ny, nz, sx, sy, sz, LOD);
            }
            else//不需要插值进行不插值建模
            {
                mdlurl = datasource.volumeNoInterModeling(mdlname, range, gdbpath, demurl, boundurl, LOD);
            }
            RalteTec.G3DMappingBase.GMRunTime.AddModel(hk, mdlurl, false);
            dlg.Close();
        }

        public void OnCreate(IApplication Hook)
        {
            // Every later path reads this static host; it is also used to set up the
            // GeoVolumeModeSingle instance that the other handlers fetch.
            hk = Hook;
            GeoVolumeModeSingle.InitModeSingle(hk);
            hk.ApplicationClosingEvent += new ApplicationClosingHandler(hk_ApplicationClosingEvent);
            hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        /// <summary>
        /// Closes the volume view of the active layer when a state change carries STOP set to
        /// "ALL". This happens only when that layer is a model or petroleum layer; any other layer
        /// or key leaves things unchanged.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (e == null) return;
            GMSimpleLayer gmsimplelayer = RalteTec.G3DMappingBase.GMRunTime.GetActiveLayerByClsGeoType(hk, GeomType.Point);//根据类型判断Layer类型
            if (gmsimplelayer == null)
            {
                return;
            }
            if (gmsimplelayer.m_geoType != (int)GMGeoLayerType.GeoModelLayer && gmsimplelayer.m_geoType != (int)GMGeoLayerType.GeoPetroleumLayer)
                return;
            Dictionary<object, object> _Dictionary = e._Dictionary;
            if (_Dictionary == null) return;
            if (!_Dictionary.ContainsKey("STOP")) return;
            object objtest;
            if (!_Dictionary.TryGetValue("STOP", out objtest)) return;
            if ((string)objtest == "ALL")
                GeoVolumeModeSingle.GetSingle(hk).treeControl_ItemClickEvent(gmsimplelayer.m_g3dLayer.URL, VolumeOper.Close);

        }

        /// <summary>
        /// On shutdown, hides the toolbar and frees the data source and base info that an
        /// interactive session may still hold.
        /// </summary>
        private void hk_ApplicationClosingEvent(RalteTec.PluginEngine.ApplicationClosingEventArgs args)
        {
            if (hk != null)
            {
                IToolBar attmodebar = null;
                hk.PluginContainer.ToolBars.TryGetValue(typeof(AttModeToolBar).ToString(), out attmodebar);
                if (attmodebar != null)
                {
                    hk.PluginContainer.PluginVisible(attmodebar, false);
                }
            }

            if (datasource != null)
            {
                datasource.Dispose();
                datasource = null;
            }
            if (GVbaseinfo != null)
            {
                GVbaseinfo.Dispose();
                GVbaseinfo = null;
            }
        }

        /// <summary>
        /// 交互选取右键菜单初始化
        /// </summary>
        /// <param name="MBtn"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void InitMouseDown(System.Windows.Forms.MouseButtons MBtn, int x, int y)
        {
            m_Dot3D = new Dot3D();
            if (pickshow == null)
            {
                pickshow = new ShowMdlAndGetReg();
                pickshow.SetVolumeMdl(mdl);
            }
            if (MBtn == MouseButtons.Left)//鼠标左键点击，开始拉框
            {
                // A left press resets both corner flags, so the following moves start a new
                // rectangle.
                m_bStart = m_bEnd = false;
                pickshow.DelRectangle(); //删除可能存在的选框
            }
            // The menu is rebuilt on every press, but only a right press shows it.
            menu = new ContextMenuStrip();
            menu.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStrip_ItemClicked);
            if (MBtn == MouseButtons.Right)//当鼠标右键点击时 
            {
                CreatContextMenuStrip(x, y);
            }
        }

        /// <summary>
        /// Drives the drag: the first valid point after a reset becomes the start corner, and each
        /// later one moves the end corner. Once both corners exist, the rectangle is redrawn, so a
        /// press followed by two moves shows a box. Where no 3D point lies under the cursor, both
        /// flags reset and false is returned; points with X or Y not above zero are ignored.
        /// </summary>
        private bool MouseMove(int x, int y)
        {
            if (GeoVolMdlPick.GetDot3DByMouseXY(x, y, ref m_Dot3D) < 1)
            {
                m_bStart = m_bEnd = false;
                return false;
            }
            if (m_Dot3D.X > 0 && m_Dot3D.Y > 0)
            {
                if (m_bStart == false)
                {
                    pickshow.SetCurrentStartDot3D(m_Dot3D);
                    m_bStart = true;
                }
                else
                {
                    pickshow.SetCurrentEndDot3D(m_Dot3D);
                    m_bEnd = true;
                }
                if (m_bStart == true && m_bEnd == true)
                {
                    pickshow.ShowRectangle();
                }
            }

            return true;
        }

        /// <summary>
        /// ContextMenuStrip_ItemClicked matches these exact texts, so any change here must be made
        /// there too.
        /// </summary>
        public void CreatContextMenuStrip(int x, int y)
        {
            menu.Items.Add("重新选区");
            menu.Items.Add("开始建模");
            menu.Items.Add("取消建模");
            menu.TopLevel = true;
            menu.Show(x, y);
        }

        private void ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string str = e.ClickedItem.Text;
            // Clears the drawn rectangle and both corners while the pick tool keeps running.
            if (str.Equals("重新选区"))
            {                
                pickshow.DelRectangle();
                pickshow.SetCurrentStartDot3D(null);
                pickshow.SetCurrentEndDot3D(null);
            }
            else if (str.Equals("开始建模"))
            {
                // The picked rectangle comes in model coordinates.
                Rect _selectRect = pickshow.GetSelectedRect();
                // Scattered data takes the region as fractions of its range, as VolumeModeling reads it.
                if (_selectRect != null && GVbaseinfo.IsRegular < 1)
                {
                    GeoRangeInfo r = GVbaseinfo.Range;
                    _selectRect.XMin = (_selectRect.XMin - r.MinX) / (r.MaxX - r.MinX);
                    _selectRect.XMax = (_selectRect.XMax - r.MinX) / (r.MaxX - r.MinX);
                    _selectRect.YMin = (_selectRect.YMin - r.MinY) / (r.MaxY - r.MinY);
                    _selectRect.YMax = (_selectRect.YMax - r.MinY) / (r.MaxY - r.MinY);
                }
                // A null rectangle models the full range. The preview and pick session are torn
                // down afterwards, whether or not the parameter dialog was confirmed.
                VolumeModeling(_selectRect);
                ClearModeling();
            }
            else
            {
                // Any other item, here "取消建模", only ends the session.
                ClearModeling();
            }
        }

        /// <summary>
        /// Undoes what the interactive branch of OnClick set up. It disposes the preview model,
        /// re-enables map input, clears the rectangle, and stops and unhooks the pick tool. Each
        /// step checks for null, so it can run when no session is active.
        /// </summary>
        public void ClearModeling()
        {
            if (mdl != null)
            {
                mdl.Dispose();
                mdl = null;                
            }
            if (ctrl != null)
            {
                ctrl.EnableInputTool(true);
            }
            if (pickshow != null)
            {
                pickshow.DelRectangle();
                pickshow.SetCurrentStartDot3D(null);
                pickshow.SetCurrentEndDot3D(null);
            }
            if (MenuBarModelingAndAnalysis.mousepick != null)
            {
                MenuBarModelingAndAnalysis.mousepick.Stop();
                MenuBarModelingAndAnalysis.mousepick.mousedown -= mousedown;
                MenuBarModelingAndAnalysis.mousepick.mousemove -= mousemove;
                mousedown = null;
                mousemove = null;
                MenuBarModelingAndAnalysis.mousepick = null;
            }
        }
    }
}
