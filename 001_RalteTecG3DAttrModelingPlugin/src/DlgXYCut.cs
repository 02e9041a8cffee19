/*
 * Cuts the 3D view of a GeoViewAnalysis along a line in the XY plane that passes through a chosen
 * point at a chosen angle. The caller hands the view in through setGeoViewAnalysis before the form
 * is shown; on Shown, DataUpdate reads the view's range and render mode and puts the sliders at
 * the centre and 45°. Each slider, text box or radio change updates the shared fields dCurX,
 * dCurY, dCurAngle, bSelectSide and bSelectMode and then calls CutMdlByPlane. CutMdlByPlane builds
 * the cut line with GetPosByCenter and passes it to the view. Range is disposed when the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.GeoObjects.Geometry;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.G3DAttrModeling.Plugin
{
    /// <summary>
    /// 任意平面切割窗口
    /// </summary>
    public partial class DlgXYCut : DevExpress.XtraEditors.XtraForm
    {
        public DlgXYCut()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置数据集
        /// </summary>
        /// <param name="view"></param>
        public void setGeoViewAnalysis(ref GeoViewAnalysis view)
        {
            this.viewAnalysis = view;
        }

        private void DlgXYCut_Shown(object sender, EventArgs e)
        {
            if (viewAnalysis == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("没有设置GeoViewAnalysis ！"), "提示");
                this.Close();
                return;
            }
            DataUpdate();
        }

        /// <summary>
        /// 界面数据刷新
        /// </summary>
        public void DataUpdate()
        {
            viewAnalysis.ResetDispaly();

            // Range and the display mode must be set before the sliders are moved, because their
            // change handlers read them and cut the view in that mode.
            Range = viewAnalysis.getRange();
            bSelectMode = viewAnalysis.getRenderMode() == VRenderMode.RM_RENDER_SLICE;

            this.trackBarX.Value = 50;
            // Midpoint of the range, e.g. MinX 0 and MaxX 200 give 100, the same value the slider
            // handler derives from position 50.
            dCurX = (Range.MinX + Range.MaxX) / 2d;

            this.trackBarY.Value = 50;
            dCurY = (Range.MinY + Range.MaxY) / 2d;

            // Position 25 maps to 25 / 100 * 180 = 45 in trackBarAngle_EditValueChanged, which
            // matches the explicit 45° set below.
            this.trackBarAngle.Value = 25;
            dCurAngle = 45d;

            this.labelMinX.Text = Range.MinX.ToString("0.00");
            this.labelMaxX.Text = Range.MaxX.ToString("0.00");

            this.labelMinY.Text = Range.MinY.ToString("0.00");
            this.labelMaxY.Text = Range.MaxY.ToString("0.00");

            this.textBoxCurX.Text = dCurX.ToString();
            this.textBoxCurY.Text = dCurY.ToString();
            this.textBoxCurAngle.Text = dCurAngle.ToString();

            VRenderMode dis = viewAnalysis.getRenderMode();
            if (dis == VRenderMode.RM_RENDER_SLICE)
            {
                bSelectMode = true;
                // Setting EditValue fires radioGroupDisMode_EditValueChanged, which re-reads
                // bSelectMode and recuts the view.
                this.radioGroupDisMode.EditValue = true;
            }
            else
            {
                bSelectMode = false;
                this.radioGroupDisMode.EditValue = false;
            }
            this.radioGroupModelSide.EditValue = true;
            // true is the first item ("左侧"); CutMdlByPlane turns it into side 1.
            bSelectSide = (bool)(this.radioGroupModelSide.EditValue);
            // Saving is offered only in volume mode, as in radioGroupDisMode_EditValueChanged.
            buttonSaveModel.Enabled = !bSelectMode;
        }

        /// <summary>
        /// Appends to dots a line through (centerX, centerY) whose direction is (sin ang, cos ang),
        /// so ang is measured from the Y axis toward the X axis. Each end reaches 100 units past
        /// rect.
        /// </summary>
        private void GetPosByCenter(ref Dots dots, double centerX, double centerY,
            double ang, GeoRangeInfo rect)
        {
            int num;
            double sin, cos, fR;
            Dot orgDot, endDot;
            Dot tmoDot = new Dot();
            Dot3D dot = new Dot3D();
            Dots3D[] pdots3 = new Dots3D[1];
            GeoPolygon rectReg = new GeoPolygon();
            GeoVarLine line = new GeoVarLine();
            GeoVolumeMathOper op = new GeoVolumeMathOper();

            pdots3[0] = new Dots3D();

            // Degrees to radians.
            ang = ang / 180d * Math.PI;
            sin = Math.Sin(ang);
            cos = Math.Cos(ang);


            // The 0.0001 tolerance catches 0° and 180°, where Math.Sin is only nearly zero. The
            // two ends are placed directly 100 units beyond MinY and MaxY with no clipping.
            if (Math.Abs(sin) < 0.0001)
            {
                //垂直于X轴平面
                orgDot = new Dot();
                endDot = new Dot();
                orgDot.X = centerX;
                orgDot.Y = rect.MinY - 100;
                dots.Append(orgDot);
                endDot.X = centerX;
                endDot.Y = rect.MaxY + 100;
                dots.Append(endDot);
            }
            else if (Math.Abs(cos) < 0.0001)
            {
                //垂直于Y轴平面
                orgDot = new Dot();
                endDot = new Dot();
                orgDot.Y = centerY;
                orgDot.X = rect.MinX - 100;
                dots.Append(orgDot);
                endDot.Y = centerY;
                endDot.X = rect.MaxX + 100;
                dots.Append(endDot);
            }
            else
            {
                // Half-length is the range diagonal plus 100. Because the centre lies inside rect,
                // a line this long crosses the whole rectangle. For example, a 300 × 400 range has
                // a diagonal of 500, so fR is 600.
                fR = Math.Pow(rect.MaxX - rect.MinX, 2) + Math.Pow(rect.MaxY - rect.MinY, 2);
                fR = Math.Sqrt(fR) + 100;

                sin = sin * fR;
                cos = cos * fR;

                #region 构造区域
                // Closed ring of the range corners; the first corner is repeated to close it.
                pdots3[0].Append(rect.MinX, rect.MinY, 0);
                pdots3[0].Append(rect.MaxX, rect.MinY, 0);
                pdots3[0].Append(rect.MaxX, rect.MaxY, 0);
                pdots3[0].Append(rect.MinX, rect.MaxY, 0);
                pdots3[0].Append(rect.MinX, rect.MinY, 0);
                rectReg.Dots = pdots3;
                #endregion

                #region 构造线
                dot.X = centerX + sin;
                dot.Y = centerY + cos;
                line.Append(dot);
                dot.X = centerX - sin;
                dot.Y = centerY - cos;
                line.Append(dot);
                #endregion

                // The clipped line is read back from dots; with fewer than two points the result
                // is left as returned.
                op.CutLinByReg(rectReg, line, ref dots);
                num = dots.Count;
                if (num > 1)
                {
                    // The first point is pushed 100 units outward along the direction from point 1
                    // to point 0. fR = 100 / length makes the offset exactly 100 long; for
                    // example, a difference of (-3, -4) gives length 5, fR 20 and offset (-60,
                    // -80).
                    sin = dots.GetItem(0).X - dots.GetItem(1).X;
                    cos = dots.GetItem(0).Y - dots.GetItem(1).Y;
                    fR = 100 / Math.Sqrt(Math.Pow(sin, 2)
                        + Math.Pow(cos, 2));

                    tmoDot.X = dots.GetItem(0).X + sin * fR;
                    tmoDot.Y = dots.GetItem(0).Y + cos * fR;
                    dots.SetItem(0, tmoDot);

                    // The same 100-unit extension is applied to the last point, along the
                    // direction from the second-to-last point.
                    num = num - 1;
                    sin = dots.GetItem(num).X
                        - dots.GetItem(num - 1).X;
                    cos = dots.GetItem(num).Y
                        - dots.GetItem(num - 1).Y;
                    fR = 100 / Math.Sqrt(Math.Pow(sin, 2)
                        + Math.Pow(cos, 2));

                    tmoDot.X = dots.GetItem(num).X + sin * fR;
                    tmoDot.Y = dots.GetItem(num).Y + cos * fR;
                    dots.SetItem(num, tmoDot);
                }
            }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            viewAnalysis.ResetDispaly();
        }

        private void textBoxCurAngle_Leave(object sender, EventArgs e)
        {
            double fTmp;
            int nValue;
            if (double.TryParse(this.textBoxCurAngle.Text, out fTmp))
            {
                // Angles are accepted inclusively from 0 to 180. The slider takes the truncated
                // percentage, e.g. 100° gives position 55.
                if (fTmp >= 0 && fTmp <= 180)
                {
                    dCurAngle = fTmp;
                    nValue = (int)(100 * dCurAngle / 180);
                    this.trackBarAngle.Value = nValue;
                    CutMdlByPlane();
                    return;
                }
            }
            // On unparsable or out-of-range input the box is restored to the last accepted angle
            // and the view is not recut.
            DevExpress.XtraEditors.XtraMessageBox.Show("请输入范围内的数！",
                "提示", MessageBoxButtons.OK);
            this.textBoxCurAngle.Text = dCurAngle.ToString();
        }

        private void textBoxCurY_Leave(object sender, EventArgs e)
        {
            double fTmp;
            int nValue;
            if (double.TryParse(this.textBoxCurY.Text, out fTmp))
            {
                // Unlike the angle, Y must lie strictly inside the range. The slider gets its
                // truncated percentage position, e.g. MinY 0, MaxY 200 and 50 give 25.
                if (fTmp < Range.MaxY && fTmp > Range.MinY)
                {
                    dCurY = fTmp;
                    nValue = (int)(100 * (dCurY - Range.MinY) / (Range.MaxY - Range.MinY));
                    this.trackBarY.Value = nValue;
                    CutMdlByPlane();
                    return;
                }
            }
            DevExpress.XtraEditors.XtraMessageBox.Show("请输入范围内的数！",
                "提示", MessageBoxButtons.OK);
            this.textBoxCurY.Text = dCurY.ToString();
        }

        private void textBoxCurX_Leave(object sender, EventArgs e)
        {
            double fTmp;
            int nValue;
            if (double.TryParse(this.textBoxCurX.Text, out fTmp))
            {
                // X must lie strictly between MinX and MaxX; otherwise the message below is shown
                // and the previous dCurX is restored.
                if (fTmp < Range.MaxX && fTmp > Range.MinX)
                {
                    dCurX = fTmp;
                    nValue = (int)(100 * (dCurX - Range.MinX) / (Range.MaxX - Range.MinX));
                    this.trackBarX.Value = nValue;
                    CutMdlByPlane();
                    return;
                }
            }
            DevExpress.XtraEditors.XtraMessageBox.Show("请输入范围内的数！",
                "提示", MessageBoxButtons.OK);
            this.textBoxCurX.Text = dCurX.ToString();
        }

        /// <summary>
        /// Builds the cut line from the current centre, angle and range, and switches the view's
        /// render mode to match bSelectMode.
        /// </summary>
        private void CutMdlByPlane()
        {
            List<Dots> cutPnts = new List<Dots>();
            Dots pnts = new Dots();
            GetPosByCenter(ref pnts, dCurX, dCurY, dCurAngle, Range);
            cutPnts.Add(pnts);

            if (bSelectMode)
            {
                // In slice mode the side goes to SetCutParam as 1 for the left item and 0 for the
                // right; volume mode passes -1 instead.
                int nSide = bSelectSide == true ? 1 : 0;
                viewAnalysis.setRenderMode(VRenderMode.RM_RENDER_SLICE);
                viewAnalysis.SetCutParam(cutPnts, nSide);
                viewAnalysis.notifyUpdate();
            }
            else
            {
                viewAnalysis.setRenderMode(VRenderMode.RM_RENDER_VOLUME);
                viewAnalysis.SetCutParam(cutPnts, -1);
                viewAnalysis.notifyUpdate();
            }
            // Both lists are emptied only after notifyUpdate has run.
            pnts.Clear();
            cutPnts.Clear();
        }

        private void buttonSaveModel_Click(object sender, EventArgs e)
        {
            // Reachable only in volume mode, since the button is disabled while bSelectMode is
            // true.
            SaveModel.SaveVolumeModel(this.viewAnalysis);
        }

        private void radioGroupDisMode_EditValueChanged(object sender, EventArgs e)
        {
            bSelectMode = (bool)(this.radioGroupDisMode.EditValue);

            buttonSaveModel.Enabled = !bSelectMode;

            CutMdlByPlane();
        }

        private void radioGroupModelSide_EditValueChanged(object sender, EventArgs e)
        {
            bSelectSide = (bool)(this.radioGroupModelSide.EditValue);
            CutMdlByPlane();
        }

        private void trackBarX_EditValueChanged(object sender, EventArgs e)
        {
            int nValue = this.trackBarX.Value;
            // Slider percentage to coordinate, e.g. position 30 on a 0 to 200 range gives 60.
            dCurX = Range.MinX + 0.01 * nValue * (Range.MaxX - Range.MinX);
            this.textBoxCurX.Text = dCurX.ToString();
            CutMdlByPlane();
        }

        private void trackBarY_EditValueChanged(object sender, EventArgs e)
        {
            int nValue = this.trackBarY.Value;
            dCurY = Range.MinY + 0.01 * nValue * (Range.MaxY - Range.MinY);
            this.textBoxCurY.Text = dCurY.ToString();
            CutMdlByPlane();
        }

        private void trackBarAngle_EditValueChanged(object sender, EventArgs e)
        {
            // The 0 to 100 slider covers 0° to 180° in steps of 1.8°.
            dCurAngle = this.trackBarAngle.Value / 100d * 180d;
            this.textBoxCurAngle.Text = dCurAngle.ToString();
            CutMdlByPlane();
        }

        private void DlgXYCut_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Range is still null if the dialog closed before DataUpdate ran, e.g. when no view
            // was set.
            if (Range != null)
                Range.Dispose();
        }

        /// <summary>
        /// Centre of the cut line in range coordinates.
        /// </summary>
        private double dCurX;
        private double dCurY;
        /// <summary>
        /// Cut angle in degrees, 0 to 180.
        /// </summary>
        private double dCurAngle;
        /// <summary>
        /// Extent read from the view in DataUpdate; it bounds the X/Y inputs and the cut line.
        /// </summary>
        private GeoRangeInfo Range;
        /// <summary>
        /// true selects the left item ("左侧").
        /// </summary>
        bool bSelectSide;
        /// <summary>
        /// true means slice rendering; false means volume rendering.
        /// </summary>
        bool bSelectMode;
        private GeoViewAnalysis viewAnalysis;
    }
}
