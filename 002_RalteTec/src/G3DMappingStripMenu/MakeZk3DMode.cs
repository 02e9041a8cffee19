/*
 * Map-view tool that lets the user outline an area with the mouse and then acts on the boreholes
 * inside it, with the action chosen by MakeType. In modes 0, 2, 3 and 4 a left press and release
 * span a rectangle. TranseDot converts that rectangle from window pixels to map coordinates, and
 * it is then normalised into a Rect and passed to a modeling dialog, an edit window, an
 * information dialog or DoZKHist. In mode 1 each left release adds a polygon vertex, and a right
 * release closes the ring and opens the modeling dialog with Line. All mouse handlers share Pnts,
 * Line, isRunning and the preview graphics, and a finished outline clears them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using RalteTec.GeoObjects;
using RalteTec.PlugUtility;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.Geologic.Model.ArealModel;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using RalteTec.G3DMapping.Com;
using RalteTec.Profile.CtrlUI;
using SectChrtFunDeposit;
using RalteTec_G3DMapping_Plugin;

namespace G3DMappingStripMenu
{
    public class MakeZk3DMode : CustomToolStripMenu
    {
        /// <summary>
        /// True from a left press until an outline finishes; while true, the mouse handlers draw
        /// previews and OnContextMenu suppresses the context menu so that a right click can end the
        /// outline.
        /// </summary>
        public bool isRunning;
        /// <summary>
        ///2D绘制线工具
        /// </summary>
        private Graphics graphics2D;
        private Pen pen;

        /// <summary>
        /// 0 opens the modeling dialog for a rectangle, 1 draws a polygon, 2 opens the edit window,
        /// 3 opens the information dialog and 4 builds a histogram chart; the constructor starts at
        /// 0.
        /// </summary>
        public int MakeType = 0;    //制作钻孔建模类型

        private RalteTec.PluginEngine.IApplication app;
        /// <summary>
        /// Last pixel added to Pnts; a release on this same pixel adds no point.
        /// </summary>
        private Point oldPnt;
        /// <summary>
        /// Anchor corner for the rectangle preview, copied from Pnts[0] before each draw.
        /// </summary>
        private Point LastPnt;
        private Transformation Trans;
        /// <summary>
        /// Outline vertices in window pixels; in rectangle modes this holds the press point and
        /// then the release point.
        /// </summary>
        private List<Point> Pnts;
        private bool isLBtnDown = false;
        /// <summary>
        /// Outline in map (logical) coordinates, rebuilt from Pnts by TranseDot.
        /// </summary>
        public RalteTec.GeoObjects.Geometry.Dots Line;

        RalteTec_G3DMapping_Plugin.G3DBHEdit editMode = null;   //构造：使用地质体建模编辑
        /// <summary>
        /// Set through the editor's OnCatchDot event; while true in mode 2, mouse releases go to
        /// the editor as picked points instead of drawing an outline.
        /// </summary>
        bool catchDot = false;                                //构造：使用地质体捕获角点

        private Display display;
        public MakeZk3DMode(RalteTec.PluginEngine.IApplication hook)
            : base(hook)
        {
            isRunning = false;
            // Graphics bound to the view's window handle, so previews appear over the map without
            // changing its data.
            this.graphics2D = Graphics.FromHwnd(control.ViewHandle);
            pen = new Pen(System.Drawing.Color.Blue);
            Pnts = new List<Point>();

            display = control.Display;
            // Paired with display.End(), which is called when a polygon is finished in mode 1.
            display.Begin();
            control.MouseWheelZoom = true;

            this.Line = new RalteTec.GeoObjects.Geometry.Dots();

            MakeType = 0;
            app = hook;
        }
        /// <summary>
        /// A left press starts an outline. Outside polygon mode it discards earlier points and
        /// records the press as the first rectangle corner; in polygon mode the press adds nothing,
        /// because vertices come from releases.
        /// </summary>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isLBtnDown = true;
                isRunning = true;
                if (MakeType != 1)
                {
                    Pnts.Clear();
                    Pnts.Add(new Point(e.X, e.Y));
                    oldPnt = new Point(e.X, e.Y);
                }
            }
            return base.OnMouseDown(sender, e);
        }
        /// <summary>
        /// In polygon mode a left double-click abandons the outline: points and Line are cleared
        /// and the view is redrawn to remove the preview.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && MakeType == 1)
            {
                Pnts.Clear();
                isRunning = false;
                this.Line.Clear();
                control.Refresh();
            }
            return base.OnMouseDbClick(sender, e);
        }
        /// <summary>
        /// Returning 1 while an outline is in progress keeps the right click from opening the
        /// context menu and leaves OnMouseUp to end the outline.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (isRunning)//鼠标右键停止
            {
                return 1;
            }
            else
                return base.OnContextMenu(X, Y);
        }
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            isLBtnDown = false;


            // A release with no outline in progress gets only the base handling.
            if (isRunning == false)
            {
                return base.OnMouseUp(sender, e);
            }


            // Pick mode for the edit window. The click is converted to map coordinates and passed
            // to the editor. After the refresh, a 2×2 pixel blue marker is drawn at the click and
            // stays until the next refresh. Returning 1 skips outline handling.
            if (Activelayer != null && MakeType == 2 && catchDot && editMode != null)
            {
                double pX = 0, pY = 0;
                control.Transformation.WpToLp(e.X, e.Y, ref pX, ref pY);                

                editMode.InCatchDot(pX, pY);
                if (null != graphics2D)
                {
                    control.Refresh();
                    using (SolidBrush mybrush = new SolidBrush(Color.Blue))
                    {
                        graphics2D.FillRectangle(mybrush, e.X, e.Y, 2, 2);
                    }
                }
                return 1;
            }

            // A right release ends the outline. Polygon mode needs at least three vertices, and
            // the first is appended again to close the ring, so clicks A, B, C become A, B, C, A
            // before conversion. With fewer vertices the outline is simply discarded.
            if (e.Button == MouseButtons.Right)//鼠标右键停止
            {
                if (MakeType == 1)
                {
                    if (Pnts.Count >= 3)
                    {
                        Pnts.Add(Pnts[0]);
                        display.End();
                        TranseDot();
                        if (null != Activelayer)
                        {
                            G3DBHModeling myModel = RalteTec_G3DMapping_Plugin.G3DBHModeling.CreateObject(app);
                            myModel.SetPath(Line, Activelayer.m_mapLayer.URL, Activelayer.m_mapLayer.URL + ".Lay");

                            myModel.ShowDialog();
                        }
                    }



                }
                // This cleanup runs on every right release that reaches here, whatever the mode.
                control.Refresh();

                this.Line.Clear();
                Pnts.Clear();
                isRunning = false;
                control.MouseWheelZoom = true;
                return base.OnMouseUp(sender, e);

            }

            if (null == graphics2D)
            {
                return 0;
            }
            // Coordinates are integers, so this test means the release landed on the last recorded
            // pixel. Such a release adds no point, which also keeps a click without a drag from
            // producing a zero-size rectangle.
            if (Math.Abs(e.X - oldPnt.X) < 0.0001 && Math.Abs(e.Y - oldPnt.Y) < 0.0001)
            {
                return base.OnMouseUp(sender, e);
            }

            Pnts.Add(new Point(e.X, e.Y));
            oldPnt = new Point(e.X, e.Y);

            if (MakeType == 0 || MakeType >= 2)
            {
                // Press point plus release point: draw the final rectangle outline and turn the
                // two corners into a map-coordinate Rect.
                if (Pnts.Count == 2)
                {
                    LastPnt = Pnts[0];
                    graphics2D.DrawLine(pen, LastPnt.X, LastPnt.Y, e.X, Pnts[0].Y);
                    graphics2D.DrawLine(pen, LastPnt.X, LastPnt.Y, Pnts[0].X, e.Y);
                    graphics2D.DrawLine(pen, LastPnt.X, e.Y, e.X, e.Y);
                    graphics2D.DrawLine(pen, e.X, LastPnt.Y, e.X, e.Y);
                    TranseDot();
                    RalteTec.GeoObjects.Geometry.Rect _tRect = new RalteTec.GeoObjects.Geometry.Rect();
                    // Corners are sorted per axis because the drag can go in any direction; for
                    // example, map corners (5, 8) and (2, 10) give XMin 2, XMax 5, YMin 8, YMax
                    // 10.
                    _tRect.XMin = Line.GetItem(0).X < Line.GetItem(1).X ? Line.GetItem(0).X : Line.GetItem(1).X;
                    _tRect.YMin = Line.GetItem(0).Y < Line.GetItem(1).Y ? Line.GetItem(0).Y : Line.GetItem(1).Y;
                    _tRect.XMax = Line.GetItem(0).X < Line.GetItem(1).X ? Line.GetItem(1).X : Line.GetItem(0).X;
                    _tRect.YMax = Line.GetItem(0).Y < Line.GetItem(1).Y ? Line.GetItem(1).Y : Line.GetItem(0).Y;

                    if (Activelayer != null && MakeType == 0)
                    {
                        if (Activelayer.m_mapLayer != null)
                        {
                            G3DBHModeling myModel = RalteTec_G3DMapping_Plugin.G3DBHModeling.CreateObject(app);
                            myModel.SetPath(_tRect, Activelayer.m_mapLayer.URL, Activelayer.m_mapLayer.URL + ".Lay");
                            // The dialog is shown only if SetPath leaves a hole count of 1 or
                            // more; it is disposed either way.
                            if (myModel.nHoleCount >= 1)
                            {
                                myModel.ShowDialog();
                            }
                            myModel.Dispose();
                        }
                    }

                    if (Activelayer != null && MakeType == 2)
                    {
                        // Only one edit window exists at a time. The first rectangle creates it
                        // and subscribes to its events, and later rectangles reload it with the
                        // new area and show it again if it is hidden. editMode_FormClosed sets it
                        // back to null.
                        if (editMode == null)
                        {
                            editMode = new RalteTec_G3DMapping_Plugin.G3DBHEdit(control);
                            editMode.OnCatchDot += new RalteTec_G3DMapping_Plugin.G3DBHEdit.EventHandOut(editMode_OnCatchDot);
                            editMode.FormClosed += new FormClosedEventHandler(editMode_FormClosed);
                            editMode.control = control;                            
                            editMode.InitData(_tRect, Activelayer.m_mapLayer.URL, Activelayer.m_mapLayer.URL + ".Lay");
                            // A newly created window is shown, owned by the main application
                            // window, only when its hole count is 1 or more.
                            if (editMode.nHoleCount >= 1)
                            {
                                editMode.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                            }
                        }
                        else
                        {
                            editMode.InitData(_tRect, Activelayer.m_mapLayer.URL, Activelayer.m_mapLayer.URL + ".Lay");
                            if (!editMode.Visible)
                            {
                                editMode.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                            }
                        }

                    }

                    if (Activelayer != null && MakeType == 3)
                    {
                        G3DZKInformation infoDlg = new G3DZKInformation();
                        infoDlg.InitData(_tRect, Activelayer.m_mapLayer.URL, Activelayer.m_mapLayer.URL + ".Lay");
                        if (infoDlg.nHoleCount >= 1)
                        {
                            infoDlg.ShowDialog();
                        }
                        infoDlg.Dispose();
                    }

                    if (Activelayer != null && MakeType == 4)
                    {
                        DoZKHist(_tRect);
                    }

                    // The outline is finished: release the Rect, erase the preview and reset, so
                    // the next press starts a new rectangle.
                    _tRect.Dispose();
                    control.Refresh();
                    isRunning = false;
                    this.Line.Clear();
                    Pnts.Clear();

                    return base.OnMouseUp(sender, e);
                }
                else
                {
                    control.MouseWheelZoom = true;
                    return base.OnMouseUp(sender, e);
                }
            }
            // Polygon mode: draw the vertices so far and a closing segment from the first vertex
            // to the release point.
            if (Pnts.Count >= 2)
            {
                graphics2D.DrawLines(pen, Pnts.ToArray());
                graphics2D.DrawLine(pen, Pnts[0].X, Pnts[0].Y, e.X, e.Y);
            }
            return base.OnMouseUp(sender, e);
        }

        /// <summary>
        /// Raised by the edit window to switch pick mode on or off.
        /// </summary>
        void editMode_OnCatchDot(bool b, EventArgs e)
        {
            catchDot = b;
        }

        /// <summary>
        /// Drops the closed editor so the next mode-2 rectangle builds a fresh one, and turns pick
        /// mode off so clicks draw outlines again.
        /// </summary>
        void editMode_FormClosed(object sender, FormClosedEventArgs e)
        {
            catchDot = false;
            editMode = null;
            control.Refresh();                    
        }
        /// <summary>
        /// Draws the live preview: each move refreshes the view to erase the previous strokes and
        /// then draws again.
        /// </summary>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (isRunning == false)
            {
                return base.OnMouseMove(sender, e);
            }

            // In pick mode, moves are consumed without drawing.
            if (Activelayer != null && MakeType == 2 && catchDot && editMode != null)
            {
                return 1;
            }

            if (null == graphics2D)
            {
                return 0;
            }
            if (MakeType == 0 || MakeType >= 2)
            {
                // Rubber-band rectangle from the press point to the cursor, drawn only while the
                // left button is held.
                if (Pnts.Count == 1 && isLBtnDown)
                {
                    control.Refresh();
                    LastPnt = Pnts[0];
                    graphics2D.DrawLine(pen, LastPnt.X, LastPnt.Y, e.X, Pnts[0].Y);
                    graphics2D.DrawLine(pen, LastPnt.X, LastPnt.Y, Pnts[0].X, e.Y);
                    graphics2D.DrawLine(pen, LastPnt.X, e.Y, e.X, e.Y);
                    graphics2D.DrawLine(pen, e.X, LastPnt.Y, e.X, e.Y);

                }

                return base.OnMouseMove(sender, e);
            }

            // Polygon preview: the edges placed so far, an edge from the last vertex to the cursor
            // and one from the cursor back to the first vertex, so the user sees the closed shape.
            if (Pnts.Count >= 1)
            {
                control.Refresh();
                if (Pnts.Count >= 2)
                {
                    graphics2D.DrawLines(pen, Pnts.ToArray());
                }

                graphics2D.DrawLine(pen, Pnts[Pnts.Count - 1].X, Pnts[Pnts.Count - 1].Y, e.X, e.Y);
                graphics2D.DrawLine(pen, Pnts[0].X, Pnts[0].Y, e.X, e.Y);
            }
            return base.OnMouseMove(sender, e);
        }

        /// <summary>
        /// Lets the user pick one hole inside the rectangle and builds its histogram chart. A
        /// failed lookup or an empty hole list returns with nothing shown, and Cancel in the picker
        /// also does nothing.
        /// </summary>
        private void DoZKHist(RalteTec.GeoObjects.Geometry.Rect rect)
        {
            if (null == Activelayer)
            {
                return;
            }
            if (null == Activelayer.m_mapLayer)
            {
                return;
            }

            string szPath = Activelayer.m_mapLayer.URL;
            if (!SectChartFunAPI.SetSectHoleUrl(szPath))
            {
                return;
            }

            List<BHoleInfo> holeList = new List<BHoleInfo>();
            if (!SectChartFunAPI.GetHoleListByRect(rect, ref holeList))
            {
                return;
            }
            if (holeList.Count <= 0)
            {
                return;
            }
            List<string> holeIdList = new List<string>();
            for (int i = 0; i < holeList.Count; i++)
            {
                holeIdList.Add(holeList[i].strHoleCode);
            }


            double dHeight = 0;
            BoreHoleFilterForm form = new BoreHoleFilterForm(holeIdList);
            if (form.ShowDialog() == DialogResult.OK)
            {
                string selHoleId = form.SelectedItem;
                // The depth is taken from the entry whose code matches. If several entries share
                // that code the last one wins, and with no selection or no match the depth stays
                // 0.
                for (int i = 0; i < holeList.Count; i++)  //获取选中钻孔深度
                {
                    if (selHoleId == holeList[i].strHoleCode)
                    {
                        dHeight = holeList[i].dDepth;
                    }
                }

                List<RalteTec.GeoMineralMap.Histgram.TMdlLayImportData> layDatas = new List<RalteTec.GeoMineralMap.Histgram.TMdlLayImportData>();
                if (!SectChartFunAPI.GetHoleLayerListByHoleCode(selHoleId, ref layDatas))   //获取钻孔地层信息
                {
                    return;
                }
                int dsID = 0;
                dsID = SectChartFunAPI.NewHoleHistChrt(selHoleId, dHeight, layDatas, false, 1000);

                // The chart's data set is added to the scene only when the chart call returns its
                // ID (1 or more).
                if (dsID >= 1)
                {
                    string szMdbPath = ComFunClass.GetGDBPath(szPath);
                    GMRunTime.AddDSMode(app, szMdbPath, dsID, false);                    
                    
                }

                // After the chart step, rectangle selection is switched off, the view is restored
                // and SetBasTool is called with null.
                GMRunTime.SetViewShow(App, CtrlType.CtrlType_RectSelect, false);
                if (control != null)
                {
                    control.Restore();
                }
                control.SetBasTool(null);
            }

        }
        /// <summary>
        /// Rebuilds Line from Pnts by converting each window pixel to logical coordinates with the
        /// view's current transformation; if the view has none, Line keeps its old contents.
        /// </summary>
        public void TranseDot()
        {
            Trans = control.Transformation;
            if (null == Trans)
            {
                return;
            }
            double pX = 0, pY = 0;
            Line.Clear();
            for (int i = 0; i < Pnts.Count; i++)
            {
                Trans.WpToLp(Pnts[i].X, Pnts[i].Y, ref pX, ref pY);
                Line.Append(new RalteTec.GeoObjects.Geometry.Dot(pX, pY));
            }
        }
        /// <summary>
        /// Inverse of TranseDot: rebuilds Pnts from Line and casts to int, which truncates, so 12.9
        /// becomes 12. Without a transformation, Pnts is left as it was.
        /// </summary>
        public void ReverseTranseDot()
        {
            Trans = control.Transformation;
            if (null == Trans)
            {
                return;
            }
            double pX = 0, pY = 0;
            Pnts.Clear();
            for (int i = 0; i < Line.Count; i++)
            {
                Trans.LpToWp(Line.GetItem(i).X, Line.GetItem(i).Y, ref pX, ref pY);
                Pnts.Add(new Point((int)pX, (int)pY));
            }
        }
    }
}
