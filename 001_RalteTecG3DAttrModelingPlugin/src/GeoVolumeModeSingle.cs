/*
 * Keeps one shared instance that shows volume models in the 3D scene and runs analyses on them
 * when items in the application's tree control are clicked. The constructor hooks the
 * application's load and close events. Once the application has loaded, tree item clicks reach
 * treeControl_ItemClickEvent, which switches on the requested operation and begins every case with
 * Close, so only one mouse tool or dialog is active at a time. Loaded models sit in a static
 * dictionary keyed by the lower-cased layer URL: the show operation adds to it, hide, delete and
 * close remove and dispose, and the analysis cases look the model up there and pass its view
 * analysis to a dialog or trace routine. All tool, dialog and model state is held in static fields
 * shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PlugUtility;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;


namespace RalteTec.G3DAttrModeling.Plugin
{
    public class GeoVolumeModeSingle
    {
        /// <summary>
        /// Host application; set by the constructor and used to reach commands, layers and map
        /// controls.
        /// </summary>
        private static IApplication hk = null;
        /// <summary>
        /// View analysis of the model the latest operation used; several dialogs receive it by ref.
        /// </summary>
        private static GeoViewAnalysis view = null;
        /// <summary>
        /// True while dynamic analysis is switched on for mdlDynamicCut; set in the dynamicCut
        /// case.
        /// </summary>
        private static Boolean bstart = false;
        /// <summary>
        /// Scene control, fetched from the host on first need and then cached; Close also fills it
        /// when it is null.
        /// </summary>
        private static SceneControl ctrl = null;
        /// <summary>
        /// Model whose dynamic analysis is running; Close switches that analysis off and clears
        /// this field.
        /// </summary>
        private static GeoVolumeMdl mdlDynamicCut = null;
        /// <summary>
        /// A single flag for all models: showing any model sets it, and hiding or closing any model
        /// clears it, even when other models remain loaded.
        /// </summary>
        private static Boolean hasShowMode = false;
        /// <summary>
        /// Axis label font used by showCoorGrid; the grid settings dialog overwrites these three
        /// values when it closes.
        /// </summary>
        public static string fontName = "宋体";
        /// <summary>
        /// Passed as a uint for both colour arguments of drawAxis.
        /// </summary>
        public static int fontColor = 1;
        public static float fontSize = 5;

        /// <summary>
        /// Mouse tool set on the scene for point query or dynamic cut; replaced or disposed before
        /// a new one is made.
        /// </summary>
        private static MousePick mousepick;
        /// <summary>
        /// Loaded models keyed by lower-cased layer URL; each entry is disposed when it is removed.
        /// </summary>
        private static Dictionary<string, GeoVolumeMdl> dicMdl;
        private static DlgCentralCfg dlgCentralCfg;
        private static DlgAttributeAnalysis dlgAttributeAnalysis;
        private static DlgCut dlgCut;
        private static DlgGridParamSet dlgGridParamSet;
        private static RendersetDialog.TraceIsoLine TIsoLine;
        private static RendersetDialog.TraceIsoSurface TIsoSur;
        private static DlgDemPath dlgmodelRestrain;
        private static RendersetDialog.TraceIsoVolume TIsoVol;
        /// <summary>
        /// Most recent analysis dialog; Close closes it unless it has already been disposed.
        /// </summary>
        private static Form CurrentForm;
        
        /// <summary>
        /// Kept so the same delegate can be unsubscribed from mousepick.dynamicCut before the pick
        /// is disposed.
        /// </summary>
        private DynamicCutEventHandler DynCut = null;
        XProgress.WaitDialog waitDialog = null;
        /// <summary>
        /// Full query window; ShowAllInfo opens no second one while this one is open.
        /// </summary>
        public RendersetDialog.QueryInfo m_QueryInfo = null;
        private GetXYEventHandler getxy = null;
        private static GeoVolumeModeSingle singleMode = null;
        /// <summary>
        /// Private so that the instance is only made through GetSingle or InitModeSingle. It
        /// assigns the static hk and dicMdl and subscribes to load and close, so a second instance
        /// would replace that shared state.
        /// </summary>
        private GeoVolumeModeSingle(IApplication hook)
        {
            hk = hook;
            hk.ApplicationLoadedEvent += new ApplicationLoadedHandler(AppOnLoaded);
            hk.ApplicationClosingEvent += new ApplicationClosingHandler(hk_ApplicationClosingEvent);
            dicMdl = new Dictionary<string, GeoVolumeMdl>();
        }
        /// <summary>
        /// Runs when the application closes: it releases tools and dialogs, then closes the model
        /// of the active point layer, but only when that layer has a 3D layer and its geo type is
        /// 3111 or 3101.
        /// </summary>
        private void hk_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
            Close();
            GMSimpleLayer smpLayer = GMRunTime.GetActiveLayerByClsGeoType(hk, RalteTec.GeoObjects.GeomType.Pnt);
            if (smpLayer == null) return;
            if (smpLayer.m_g3dLayer == null) return;
            if(smpLayer.m_geoType!=3111 && smpLayer.m_geoType != 3101)return;
            GetSingle(hk).treeControl_ItemClickEvent(smpLayer.m_g3dLayer.URL, VolumeOper.Close);

        }
        /// <summary>
        /// Creates the instance lazily on the first call; later calls return it and ignore app.
        /// </summary>
        public static GeoVolumeModeSingle GetSingle(IApplication app)
        {
            if (singleMode == null)
            {
                singleMode = new GeoVolumeModeSingle(app);
            }
            return singleMode;
        }
        /// <summary>
        /// Same lazy creation as GetSingle, used where only the event wiring is needed and not the
        /// instance.
        /// </summary>
        public static void InitModeSingle(IApplication app)
        {
            if (singleMode == null)
            {
                singleMode = new GeoVolumeModeSingle(app);
            }
        }
        public static bool ISShowMode()
        {
            return hasShowMode;
        }
        //关闭所有对话框
        public void Close()
        {
            #region
            // Clears the scene's active tool first, so no mouse tool stays attached while the
            // picks and dialogs below are released.
            if (ctrl != null)
            {
                ctrl.SetActiveTool(null);
            }
            else
            {   //刷新当前场景
                ctrl = (SceneControl)GMRunTime.GetMapControl(hk, CtrlType.SCENE);
                if (ctrl != null)
                    ctrl.SetActiveTool(null);
            }

            if (CurrentForm != null && !CurrentForm.IsDisposed)
            {
                CurrentForm.Close();
            }

            // Switches off dynamic analysis for the cut model, then calls again with null to
            // switch it off in general.
            if (mdlDynamicCut != null)
            {
                GeoVolMdlPick.VolMdlDynamicAnalyze(false, mdlDynamicCut);
                mdlDynamicCut = null;
            }
            GeoVolMdlPick.VolMdlDynamicAnalyze(false, null);
            // The handler is unsubscribed before the pick is disposed, so a disposed pick holds no
            // reference to this object.
            if (mousepick != null)
            {
                if (DynCut != null)
                {
                    mousepick.dynamicCut -= DynCut;
                    DynCut = null;
                }
                mousepick.Dispose();
                mousepick = null;
            }
            // Each dialog is disposed and nulled so that the next operation makes a fresh one.
            if (dlgAttributeAnalysis != null)
            {
                dlgAttributeAnalysis.Dispose();
                dlgAttributeAnalysis = null;
            }
            if (dlgCut != null)
            {
                dlgCut.Dispose();
                dlgCut = null;
            }
            if (dlgGridParamSet != null)
            {
                dlgGridParamSet.Dispose();
                dlgGridParamSet = null;
            }
            if (dlgmodelRestrain != null)
            {
                dlgmodelRestrain.Dispose();
                dlgmodelRestrain = null;
            }
            if (TIsoLine != null)
            {
                TIsoLine.Dispose();
                TIsoLine = null;
            }
            if (TIsoSur != null)
            {
                TIsoSur.Dispose();
                TIsoSur = null;
            }
            if (TIsoVol != null)
            {
                TIsoVol.Dispose();
                TIsoVol = null;
            }
            if (dlgCentralCfg != null)
            {
                dlgCentralCfg.Dispose();
                dlgCentralCfg = null;
            }
            #endregion
        }
        #region 自定义函数
        /// <summary>
        /// Opens the full query window and starts mouse picking in the scene. If the modeling menu
        /// still holds a mouse pick, this first resets the start flags of the dynamic cut and point
        /// query commands, clears modeling and drops that pick, so two tools do not compete for the
        /// scene.
        /// </summary>
        private void ShowAllInfo()
        {
            #region
            if (m_QueryInfo != null && !m_QueryInfo.IsDisposed) return;
            if (MenuBarModelingAndAnalysis.mousepick != null)
            {
                CmdDynamicCut cmdDynamicCut = hk.PluginContainer.Commands["RalteTec.G3DAttrModeling.Plugin.CmdDynamicCut"] as CmdDynamicCut;
                if (cmdDynamicCut.bstart)
                    cmdDynamicCut.bstart = false;
                CmdSinglePointQuery cmdPointQuery = hk.PluginContainer.Commands["RalteTec.G3DAttrModeling.Plugin.CmdSinglePointQuery"] as CmdSinglePointQuery;
                if (cmdPointQuery.bStart)
                    cmdPointQuery.bStart = false;
                CmdModeling cmdModeling = hk.PluginContainer.Commands["RalteTec.G3DAttrModeling.Plugin.CmdModeling"] as CmdModeling;
                cmdModeling.ClearModeling();
                MenuBarModelingAndAnalysis.mousepick = null;
            }
            m_QueryInfo = new RendersetDialog.QueryInfo();
            if (ctrl != null)
            {
                Form ownerfrm = ctrl.ParentForm;
                if (ownerfrm != null)
                {
                    m_QueryInfo.StartPosition = FormStartPosition.Manual;
                    // Treats ctrl.Location as client coordinates of the owner form. For example, a
                    // client origin at screen (100,50) and a location of (10,20) place the window
                    // at (110,70), over the scene control's top-left corner.
                    Point pt = ownerfrm.PointToScreen(ctrl.Location);
                    m_QueryInfo.Location = new Point(pt.X, pt.Y);
                }
            }
            m_QueryInfo.Show(new Win32Window(XHelp.GetMainWindowHandle()));
            // The control is fetched again after Show, so MousePickStart works on the host's
            // current scene control.
            ctrl = (SceneControl)GMRunTime.GetMapControl(hk, CtrlType.SCENE);
            m_QueryInfo.MousePickStart(ctrl);
            CurrentForm = m_QueryInfo;
            #endregion
        }
        //点查询
        private void ShowPntInfo()
        {
            #region
            // Switches on point query and installs a new mouse pick of type 1 whose mouseXY event
            // feeds PointQueryByMouseXY.
            if (ctrl == null)
                ctrl = (SceneControl)GMRunTime.GetMapControl(hk, CtrlType.SCENE);
            GeoVolMdlPick.VolMdlPointQuery(true);
            if (mousepick != null)
            {
                mousepick.Dispose();
                mousepick = null;
            }
            mousepick = new MousePick(ctrl);
            // The previous delegate belonged to the pick just disposed, so a new one is made for
            // the new pick.
            if (getxy != null) { getxy = null; }
            getxy = new GetXYEventHandler(PointQueryByMouseXY);
            mousepick.mouseXY += getxy;
            ctrl.SetActiveTool(mousepick);
            mousepick.mouseType = 1;
            mousepick.Start();          
            #endregion
        }

        //查分析点
        public void PointQueryByMouseXY(int x, int y)
        {
            // Passes the pick's screen x and y unchanged to the point query.
            GeoVolMdlPick.PointQuery_MousePnt(x, y);
        }
        #endregion
        //显示查看体
        private void VolumeModeShow(string url, ref GeoVolumeMdl mdl)
        {
        }
        /// <summary>
        /// Central dispatcher for tree operations. Each case calls Close, then works on the model
        /// stored under the URL; most cases stop quietly when no model is stored.
        /// </summary>
        public void treeControl_ItemClickEvent(string url, VolumeOper volumeOper)
        {
            // Lower-casing makes URLs that differ only in letter case share one dictionary entry.
            url = url.ToLower();
            GeoVolumeMdl mdl = null;
            // The tree's enum and VolumeOper are converted by numeric value, so the two enums must
            // keep matching values.
            switch ((RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper)volumeOper)
            {
                #region 属性
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.QueryALL:
                    Close();
                    ShowAllInfo();
                    break;
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.QueryPnt:

                    Close();
                    ShowPntInfo();
                    break;
                #endregion
                #region 图
                // Shows a model that is already loaded; it does not create one.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.dotVisible:
                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    mdl.SetVisible(true);
                    break;
                // Disposes and removes the model if one is stored, with no null check on dicMdl,
                // and clears the shared show flag.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.dotUnVisible:
                    Close();
                    dicMdl.TryGetValue(url, out mdl);
                    if (mdl != null)
                    {
                        mdl.Dispose();
                        mdl = null;
                    }
                    if (dicMdl.ContainsKey(url))
                        dicMdl.Remove(url);
                    hasShowMode = false;
                    break;
                #endregion
                #region 体
                // Builds and shows a model for the layer. The test is the reverse of the other
                // cases: a model that is already loaded stops the case, so it is never built
                // twice.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.visible:
                    Close();
                    if (dicMdl == null) break;
                    if (dicMdl.TryGetValue(url, out mdl))
                        break;
                    // The new model is stored only after the layer lookup and SetDataInfo succeed;
                    // the return statements below leave it out of the dictionary.
                    mdl = new GeoVolumeMdl();

                        GMSimpleLayer smpLayer =
                        GMRunTime.GetGMLayerByURL(hk, url) as GMSimpleLayer;
                        ctrl = (SceneControl)GMRunTime.GetMapControl(hk, CtrlType.SCENE);
                        if (smpLayer == null || smpLayer.m_g3dLayer == null)
                            return;
                        G3DLayer g3dLayer = smpLayer.m_g3dLayer;
                        Scene sn = ctrl.GetScene(0);

                        // Looks for the layer's render node in scene 0. Without a node the URL is
                        // passed as the data source; with a node its handle is passed. A
                        // SetDataInfo result of 0 or less ends the method.
                        uint renderindex = (uint)g3dLayer.GetLayerRenderIndex();
                        Render3DNode vol = ctrl.GetRenderNode(sn, renderindex, 0);
                        if (vol == null)
                        {    
                            if (mdl.SetDataInfo(url, url) <= 0)
                                return;
                        }
                        else
                        {
                            // The render node handle is passed whole as a long, so a 64-bit
                            // handle keeps its high bits.
                            if (mdl.SetDataInfo(url, (long)vol.Handle) <= 0)
                                return;
                        }
                    if (mdl == null)
                        break;
                    // Stored before CreateModel. The model is then made visible, double-click
                    // handling is triggered, and its view analysis becomes the shared view.
                    dicMdl[url] = mdl;
                    mdl.CreateModel();
                    mdl.SetVisible(true);

                    mdl.DbClick();
                    view = mdl.GetViewAnalysis();
                    hasShowMode = true;

                    break;
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.unvisible:
                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    mdl.Dispose();
                    mdl = null;
                    dicMdl.Remove(url);
                    hasShowMode = false;
                    break;
                #endregion
                #region 分析
                // Opens the central configuration dialog for the model's view analysis, placed at
                // the scene control's corner when the control and its form are known.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.innerSurface:
                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    view = mdl.GetViewAnalysis();
                    dlgCentralCfg = new DlgCentralCfg();
                    CurrentForm = dlgCentralCfg;

                    if (ctrl != null)
                    {
                        Form ownerfrm = ctrl.ParentForm;
                        if (ownerfrm != null)
                        {
                            dlgCentralCfg.StartPosition = FormStartPosition.Manual;
                            Point pt = ownerfrm.PointToScreen(ctrl.Location);

                            dlgCentralCfg.Location = new Point(pt.X, pt.Y);
                        }
                    }
                    dlgCentralCfg.setGeoViewAnalysis(ref view);
                    dlgCentralCfg.Show(new Win32Window(XHelp.GetMainWindowHandle()));

                    break;
                // Opens the attribute analysis dialog on the model's view analysis, with the same
                // placement as the other dialogs.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.attributeFilter:
                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    view = mdl.GetViewAnalysis();
                    dlgAttributeAnalysis = new DlgAttributeAnalysis();
                   

                    if (ctrl != null)
                    {
                        Form ownerfrm = ctrl.ParentForm;
                        if (ownerfrm != null)
                        {
                            dlgAttributeAnalysis.StartPosition = FormStartPosition.Manual;
                            Point pt = ownerfrm.PointToScreen(ctrl.Location);

                            dlgAttributeAnalysis.Location = new Point(pt.X, pt.Y);
                        }
                    }
                    CurrentForm = dlgAttributeAnalysis;
                    dlgAttributeAnalysis.setGeoViewAnalysis(ref view);
                    dlgAttributeAnalysis.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                    break;

                // Opens the cut dialog, which gets the view analysis by value and the scene
                // control so it can work in the scene.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.staticCut:
                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    view = mdl.GetViewAnalysis();
                    if (CurrentForm != null && !CurrentForm.IsDisposed)
                    {
                        CurrentForm.Close();
                    }
                   
                    dlgCut = new DlgCut();
                    CurrentForm = dlgCut;

                    if (ctrl != null)
                    {
                        Form ownerfrm = ctrl.ParentForm;
                        if (ownerfrm != null)
                        {
                            dlgCut.StartPosition = FormStartPosition.Manual;
                            Point pt = ownerfrm.PointToScreen(ctrl.Location);

                            dlgCut.Location = new Point(pt.X, pt.Y);
                        }
                    }
                    dlgCut.setGeoViewAnalysis(view);
                    dlgCut.SetSceneControl(ctrl);
                    dlgCut.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                    break;

                // Starts dynamic analysis on the chosen model and installs a mouse pick whose
                // dynamicCut events call DynamicAnalyze_MouseMove.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.dynamicCut:
                    Close();
                    if (dicMdl == null) break;
                    if (mdlDynamicCut != null && bstart)
                    {
                        bstart = !bstart;
                        GeoVolMdlPick.VolMdlDynamicAnalyze(bstart, mdlDynamicCut);
                        if (mousepick != null)
                        {
                            mousepick.Stop();
                            if (DynCut != null)
                            {
                                mousepick.dynamicCut -= DynCut;
                                DynCut = null;
                            }

                            if (ctrl != null)
                            {
                                ctrl.SetActiveTool(null);
                            }
                            mousepick.Dispose();
                            mousepick = null;
                        }
                    }
                    // The model is looked up only after any earlier dynamic cut has been torn
                    // down.
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    if (mdl == mdlDynamicCut) { mdlDynamicCut = null; }
                    mdlDynamicCut = mdl;
                    bstart = true;
                    GeoVolMdlPick.VolMdlDynamicAnalyze(bstart, mdlDynamicCut);
                    if (bstart)
                    {
                        // The scene control must be known before the pick is built, because
                        // DynamicAnalyze_MouseMove reads ctrl.Handle.
                        if (ctrl == null)
                            ctrl = (SceneControl)GMRunTime.GetMapControl(hk, CtrlType.SCENE);
                        mousepick = new MousePick(ctrl);
                        // The delegate is stored in DynCut so that Close can unsubscribe it before
                        // disposing the pick.
                        if (DynCut == null)
                        {
                            DynCut = new DynamicCutEventHandler(DynamicAnalyze_MouseMove);
                            mousepick.dynamicCut += DynCut;
                        }
                        ctrl.SetActiveTool(mousepick);
                        mousepick.Start();

                    }
                    else
                    {
                        mousepick.Stop();
                        if (DynCut != null)
                        {
                            mousepick.dynamicCut -= DynCut;
                            DynCut = null;
                        }
                        ctrl.SetActiveTool(null);
                        mousepick.Dispose();
                        mousepick = null;
                        mdlDynamicCut = null;
                    }

                    break;
                // The DEM path dialog is modal: ShowDialog blocks until the user closes it, and
                // Close then releases it.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.modelRestrain:
                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    view = mdl.GetViewAnalysis();
                    dlgmodelRestrain = new DlgDemPath();
                    CurrentForm = dlgmodelRestrain;
                    
                    dlgmodelRestrain.setGeoViewAnalysis(ref view);
                    dlgmodelRestrain.ShowDialog();
                    dlgmodelRestrain.Close();
                    break;

                // Toggles the coordinate axes using the shared font settings. The minor step is a
                // tenth of the Z range: with MinZ 0 and MaxZ 500, stepz is 5, minorStepz is 50 and
                // the axis base is 0.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.showCoorGrid:

                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    view = mdl.GetViewAnalysis();
                    GeoRangeInfo rge = view.getRange();
                    double stepz = (rge.MaxZ - rge.MinZ) / 100;
                    double minorStepz = stepz * 10;
                    double bottomZ = rge.MinZ;
                    view.drawAxis(!view.isShowAxis(), 10, (uint)fontColor, fontName, (uint)fontColor, 2, fontSize, false, bottomZ, minorStepz);
                    break;

                // Opens the grid parameter dialog non-modally; its FormClosing handler copies the
                // font choices back for later axis drawing.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.coorGridSetting:

                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    view = mdl.GetViewAnalysis();
                    dlgGridParamSet = new DlgGridParamSet();
                    CurrentForm = dlgGridParamSet;
                   
                    dlgGridParamSet.setGeoViewAnalysis(ref view);
                    dlgGridParamSet.FormClosing += new FormClosingEventHandler(dlgGridParamSet_FormClosing);
                    dlgGridParamSet.Show(new Win32Window(XHelp.GetMainWindowHandle()));

                    break;
                // Traces iso lines for each level checked in the dialog, writes the results to the
                // current geodatabase and adds each result to the map.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.lineTrack:

                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    view = mdl.GetViewAnalysis();
                    TIsoLine = new RendersetDialog.TraceIsoLine();
                    CurrentForm = TIsoLine;

                    TIsoLine.SetGeoViewAnalysis(view);
                    if (TIsoLine.InitDialog() > 0)
                    {
                        if (TIsoLine.ShowDialog() == DialogResult.OK)
                        {
                            GeoTraceIsoAnalyze TIsoAna = new GeoTraceIsoAnalyze();
                            Geo_MapGlobeInfo mapinfo = new Geo_MapGlobeInfo();
                            GeoMappingCfg global = new GeoMappingCfg();
                            global.GetGMGC(ref mapinfo);
                            // The database comes from the current geodatabase URL in the global
                            // mapping configuration; it may be null, and the code below handles
                            // that.
                            DataBase pDB = DataBase.OpenByURL(mapinfo.szCurGDBURL);

                            int id = 0;
                            if (waitDialog == null)
                            {
                                waitDialog = XProgress.CreateWaitDialog();
                            }
                            // Progress text is the percentage of the checked index: with 4 levels
                            // and i = 1 it reads "50%".
                            int all = TIsoLine.m_bCheck.Length;
                            int start = 0;
                            for (int i = 0; i < TIsoLine.m_bCheck.Length; i++)
                            {
                                if (TIsoLine.m_bCheck[i])
                                {
                                    if (waitDialog != null)
                                    {
                                        string s = ((i + 1) * 1.0 / all * 100).ToString() + "%";
                                        // The step passed is the distance from the previous
                                        // checked index, starting from 0. With indices 1 and 3
                                        // checked, it passes 1 and then 2.
                                        XProgress.SetProgress(waitDialog, "追踪等值线", s, i - start, all, false);
                                        start = i;
                                    }
                                    id = TIsoAna.Trace_Iso_Line(view, i, 100, pDB);
                                    // An id above 0 means a trace result. If a feature class opens
                                    // by that id, it is added by its URL; otherwise, or without a
                                    // database, it is added by the id.
                                    if (id > 0)
                                    {
                                        if (hk != null)
                                        {
                                            if (pDB != null)
                                            {                                               
                                                SFeatureCls fcls = new SFeatureCls(pDB);
                                                if (fcls.Open(id, 1))
                                                {
                                                    GMRunTime.AddModel(hk, fcls.URL, false);
                                                }
                                                else
                                                {
                                                    GMRunTime.AddModel(hk, id, false);
                                                }
                                                fcls.Close();
                                                fcls.Dispose();
                                                fcls = null;
                                            }
                                            else
                                                GMRunTime.AddModel(hk, id, false);

                                        }
                                    }
                                }
                            }
                            // Shows the final progress, then closes and drops the wait dialog so
                            // that the next trace creates its own.
                            if (waitDialog != null)
                            {
                                XProgress.SetProgress(waitDialog, "追踪等值线", "进行中，请耐心等待...", TIsoLine.m_bCheck.Length, TIsoLine.m_bCheck.Length, false);
                                waitDialog.close();
                                waitDialog = null;
                            }
                            if (pDB != null)
                                pDB.Dispose();
                            TIsoAna.Dispose();
                        }
                        TIsoLine.Close();
                    }

                    break;
                // Traces one iso surface with the dialog's type and attribute value, reporting
                // step 1 of 2 before the trace and 2 of 2 after it.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.surfaceTrack:

                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    view = mdl.GetViewAnalysis();
                    TIsoSur = new RendersetDialog.TraceIsoSurface();
                    CurrentForm = TIsoSur;

                    TIsoSur.SetGeoViewAnalysis(view);
                    if (TIsoSur.InitDialog() > 0)
                    {
                        if (TIsoSur.ShowDialog() == DialogResult.OK)
                        {
                            Geo_MapGlobeInfo mapinfo = new Geo_MapGlobeInfo();
                            GeoMappingCfg global = new GeoMappingCfg();
                            global.GetGMGC(ref mapinfo);
                            DataBase pDB = DataBase.OpenByURL(mapinfo.szCurGDBURL);
                            int id = 0;
                            GeoTraceIsoAnalyze TIsoAna = new GeoTraceIsoAnalyze();
                            if (waitDialog == null)
                            {
                                // Unlike the line and volume traces, this wait dialog is created
                                // with the trace dialog as its argument.
                                waitDialog = XProgress.CreateWaitDialog(TIsoSur);
                            }
                            if (waitDialog != null)
                            {
                                XProgress.SetProgress(waitDialog, "追踪等值面", "进行中，请耐心等待...", 1, 2, false);
                            }
                            id = TIsoAna.Trace_Iso_Surface(view, TIsoSur.mnType, TIsoSur.mdAttribute, pDB);
                            if (waitDialog != null)
                            {
                                XProgress.SetProgress(waitDialog, "追踪等值面", "进行中，请耐心等待...", 2, 2, false);
                                waitDialog.close();
                                waitDialog = null;
                            }
                            // The result is added the same way as for iso lines: by feature class
                            // URL when the class opens, otherwise by id.
                            if (id > 0)
                            {
                                if (hk != null)
                                {
                                    if (pDB != null)
                                    {
                                        SFeatureCls fcls = new SFeatureCls(pDB);

                                        if (fcls.Open(id, 1))
                                        {
                                            GMRunTime.AddModel(hk, fcls.URL, false);
                                        }
                                        else
                                        {
                                            GMRunTime.AddModel(hk, id, false);
                                        }
                                        fcls.Close();
                                        fcls.Dispose();
                                        fcls = null;
                                    }
                                    else
                                        GMRunTime.AddModel(hk, id, false);

                                }
                            }
                            TIsoAna.Dispose();
                            global.Dispose();
                            if (pDB != null)
                                pDB.Dispose();
                        }
                        TIsoSur.Close();
                    }

                    break;
                // Traces an iso volume between the dialog's minimum and maximum attribute with its
                // subdivision count, using the same progress steps and the same way of adding the
                // result.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.entityTrack:

                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    view = mdl.GetViewAnalysis();
                    TIsoVol = new RendersetDialog.TraceIsoVolume();
                    CurrentForm = TIsoVol;

                    TIsoVol.SetGeoViewAnalysis(view);
                    if (TIsoVol.InitDialog() > 0)
                    {
                        if (TIsoVol.ShowDialog() == DialogResult.OK)
                        {
                            Geo_MapGlobeInfo mapinfo = new Geo_MapGlobeInfo();
                            GeoMappingCfg global = new GeoMappingCfg();
                            global.GetGMGC(ref mapinfo);
                            DataBase pDB = DataBase.OpenByURL(mapinfo.szCurGDBURL);
                            int id = 0;
                            GeoTraceIsoAnalyze TIsoAna = new GeoTraceIsoAnalyze();
                            if (waitDialog == null)
                            {
                                waitDialog = XProgress.CreateWaitDialog();
                            }
                            if (waitDialog != null)
                            {
                                XProgress.SetProgress(waitDialog, "追踪等值体", "进行中，请耐心等待...", 1, 2, false);
                            }
                            id = TIsoAna.Trace_Iso_Volume(view, TIsoVol.m_MinAtt, TIsoVol.m_MaxAtt, TIsoVol.mSubNum, pDB);
                            if (waitDialog != null)
                            {
                                XProgress.SetProgress(waitDialog, "追踪等值体", "进行中，请耐心等待...", 2, 2, false);
                                waitDialog.close();
                                waitDialog = null;
                            }
                            if (id > 0)
                            {
                                if (hk != null)
                                {
                                    if (pDB != null)
                                    {
                                        
                                        SFeatureCls fcls = new SFeatureCls(pDB);

                                        if (fcls.Open(id, 1))
                                        {
                                            GMRunTime.AddModel(hk, fcls.URL, false);
                                        }
                                        else
                                        {
                                            GMRunTime.AddModel(hk, id, false);
                                        }
                                        fcls.Close();
                                        fcls.Dispose();
                                        fcls = null;
                                    }
                                    else
                                        GMRunTime.AddModel(hk, id, false);

                                }
                            }
                            TIsoAna.Dispose();
                            global.Dispose();
                            if (pDB != null)
                                pDB.Dispose();
                        }
                        TIsoVol.Close();
                    }


                    break;
                // Resets the model's view analysis display; no dialog is involved.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.restore:
                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    view = mdl.GetViewAnalysis();
                    view.ResetDispaly();
                    break;
                #endregion
                // Hides, disposes and removes the model. Unlike the Close case, it leaves the
                // shared show flag as it is.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.dotDeleted:
                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    if (mdlDynamicCut != null)
                    {
                        GeoVolMdlPick.VolMdlDynamicAnalyze(false, mdlDynamicCut);
                        ctrl.SetActiveTool(null);
                        mousepick.Stop();
                    }
                    if (mdl != null)
                    {
                        mdl.SetVisible(false);
                        mdl.Dispose();
                        mdl = null;
                        dicMdl.Remove(url);
                    }

                    break;
                // Hides, disposes and removes the model, then clears the shared show flag; the
                // application's closing handler also uses this case.
                case RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper.Close:
                    Close();
                    if (dicMdl == null) break;
                    if (!dicMdl.TryGetValue(url, out mdl))
                        break;
                    mdl.SetVisible(false);
                    mdl.Dispose();
                    mdl = null;
                    dicMdl.Remove(url);
                    hasShowMode = false;
                    break;
                // Any other operation only releases the current tools and dialogs.
                default:
                    Close();
                    break;
            }
        }
        /// <summary>
        /// Copies the dialog's font name, colour and scale into the static fields that showCoorGrid
        /// reads next time.
        /// </summary>
        void dlgGridParamSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (null != dlgGridParamSet)
            {
                fontName = dlgGridParamSet.fontName;
                fontColor = dlgGridParamSet.fontCol;
                fontSize = dlgGridParamSet.fontScale;
            }
        }
        /// <summary>
        /// The tree control is fetched only after the application has loaded, then its item clicks
        /// are routed to the dispatcher.
        /// </summary>
        void AppOnLoaded()
        {
            XtraEditTreeControl xetc = GMRunTime.GetMapControl(hk, CtrlType.TREE) as XtraEditTreeControl;
            xetc.ItemClickEvent += new XtraEditTreeControl.ItemClickEventHandler(treeControl_ItemClickEvents);
        }
        /// <summary>
        /// Adapts the tree's event signature by converting its enum value to VolumeOper.
        /// </summary>
        void treeControl_ItemClickEvents(string url, RalteTec.G3DMappingBase.XtraEditTreeControl.VolumeOper volumeOper)
        {
            treeControl_ItemClickEvent(url, (VolumeOper)volumeOper);
        }
        private int DynamicAnalyze_MouseMove(int mousedown,int x, int y)
        {
            // Forwards the button state and mouse position, together with the scene control's
            // window handle, and returns whatever GeoVolMdlPick returns.
            return GeoVolMdlPick.DynamicAnalyze_MouseMove(ctrl.Handle, mousedown, x, y);
        }
    }
}
