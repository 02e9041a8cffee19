/*
 * A dialog that trims the visible extent of a model shown by a GeoViewAnalysis along three axes,
 * or picks a single horizontal slice height, using DevExpress sliders that run from 0 to 100. The
 * caller must pass the analysis object through setGeoViewAnalysis before the form is shown. On
 * Shown, DataUpdate reads the full range, the display range and the render mode, and sets up the
 * sliders. Each slider handler turns a position back into a coordinate and pushes it to the view
 * unless bCutMdl is set, then refreshes the text boxes. The mode radio group switches between
 * range cutting (bSelectMode 1) and a single slice (bSelectMode 0).
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using RalteTec.Geologic.Model.VolumeModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.G3DAttrModeling.Plugin
{
	public class DlgAxisCut : XtraForm
	{
		/// <summary>
		/// Slice height used in plane mode; it is shown in textBoxMinHei and sent through
		/// setSliceHeight.
		/// </summary>
		private double SliceAltitude = 0.0;

		/// <summary>
		/// One slider step along X, which is one hundredth of the original X extent; for MinX 100
		/// and MaxX 300 each step is 2.0.
		/// </summary>
		private double PerLenX = 0.0;

		private double PerLenY = 0.0;

		private double PerLenZ = 0.0;

		/// <summary>
		/// MinLon through MaxHeight hold the bounds shown in the text boxes, first read from
		/// getDisplayRange and then rewritten by the range slider handlers.
		/// </summary>
		private double MinLon = 0.0;

		private double MaxLon = 0.0;

		private double MinLat = 0.0;

		private double MaxLat = 0.0;

		private double MinHeight = 0.0;

		private double MaxHeight = 0.0;

		/// <summary>
		/// 1 when the radio group's value is true (volume rendering), 0 otherwise; every handler
		/// branches on it.
		/// </summary>
		private int bSelectMode = 0;

		/// <summary>
		/// Set when GetDemUrl or GetBoundUrl yields non-empty text; while true, the slider handlers
		/// only update the dialog's own values and never call the view's setters.
		/// </summary>
		private bool bCutMdl = false;

		/// <summary>
		/// Number of decimals for every displayed number, from 0 to 8 through spinEditPrecision.
		/// </summary>
		private int Precision = 0;

		/// <summary>
		/// Full model extent; every slider position is measured from its minimum corner.
		/// </summary>
		private GeoRangeInfo OriginalRange = null;
		/// <summary>
		/// The dialog's own range object; DataUpdate copies values into it field by field, so later
		/// edits do not change OriginalRange.
		/// </summary>
		private GeoRangeInfo SelectRange = null;
		private GeoViewAnalysis viewAnalysis = null;

		private Label label1;

		private Label label3;

		private Label label2;

		private Label label6;

		private Label label5;

		private Label label8;

		private Label label7;

		private Label label4;

		private Label labelHeiMax;

		private Label labelHeiMin;

		private Label labelLatMax;

		private Label labelLatMin;

		private Label labelLonMax;

		private Label labelLonMin;

		private RangeTrackBarControl rangeTrackBarLon;

		private RangeTrackBarControl rangeTrackBarLat;

		private RangeTrackBarControl rangeTrackBarHei;

		private TrackBarControl trackBarHei;

		private TextEdit textBoxMinLon;

		private TextEdit textBoxMaxHei;

		private TextEdit textBoxMinHei;

		private TextEdit textBoxMaxLat;

		private TextEdit textBoxMinLat;

		private TextEdit textBoxMaxLon;

		private SpinEdit spinEditPrecision;

		private SimpleButton buttonReset;

		private SimpleButton buttonSaveModel;

		private RadioGroup radioGroupMode;
		private GroupControl groupControl1;
		private GroupControl groupControl2;
        private System.ComponentModel.IContainer components = null;

		public DlgAxisCut()
		{
			this.InitializeComponent();
			this.OriginalRange = new GeoRangeInfo();
			this.SelectRange = new GeoRangeInfo();
			this.SliceAltitude = 0.0;
		}
		/// <summary>
		/// Only stores the reference; if it is never called, DlgAixsCut_Shown finds it null and
		/// closes the form.
		/// </summary>
		public void setGeoViewAnalysis(ref GeoViewAnalysis view)
		{
			this.viewAnalysis = view;
		}

		private void buttonReset_Click(object sender, EventArgs e)
		{
			this.DataUpdate();
		}

		/// <summary>
		/// Rebuilds all dialog state from the view; the Reset button and the first Shown event both
		/// come here.
		/// </summary>
		public void DataUpdate()
		{
			this.viewAnalysis.ResetDispaly();
			this.SliceAltitude = this.viewAnalysis.getSliceHeight();
			this.OriginalRange = this.viewAnalysis.getRange();
			this.SelectRange.MinX = this.OriginalRange.MinX;
			this.SelectRange.MaxX = this.OriginalRange.MaxX;
			this.SelectRange.MinY = this.OriginalRange.MinY;
			this.SelectRange.MaxY = this.OriginalRange.MaxY;
			this.SelectRange.MinZ = this.OriginalRange.MinZ;
			this.SelectRange.MaxZ = this.OriginalRange.MaxZ;
			GeoRangeInfo displayRange = this.viewAnalysis.getDisplayRange();
			string text = "";
			// text starts empty and is filled by reference; a non-empty DEM result skips the bound
			// check.
			this.viewAnalysis.GetDemUrl(ref text);
			if (text.Length > 0)
			{
				this.bCutMdl = true;
			}
			else
			{
				this.viewAnalysis.GetBoundUrl(ref text);
				if (text.Length > 0)
				{
					this.bCutMdl = true;
				}
				else
				{
					this.bCutMdl = false;
				}
			}
			// For MinZ -500 and MaxZ 500, PerLenZ is 10, so slider step 37 means height -130.
			this.PerLenX = (this.OriginalRange.MaxX - this.OriginalRange.MinX) / 100.0;
			this.PerLenY = (this.OriginalRange.MaxY - this.OriginalRange.MinY) / 100.0;
			this.PerLenZ = (this.OriginalRange.MaxZ - this.OriginalRange.MinZ) / 100.0;
			this.labelLonMin.Text = this.OriginalRange.MinX.ToString("0.00");
			this.labelLonMax.Text = this.OriginalRange.MaxX.ToString("0.00");
			this.labelLatMin.Text = this.OriginalRange.MinY.ToString("0.00");
			this.labelLatMax.Text = this.OriginalRange.MaxY.ToString("0.00");
			this.labelHeiMin.Text = this.OriginalRange.MinZ.ToString("0.00");
			this.labelHeiMax.Text = this.OriginalRange.MaxZ.ToString("0.00");
			this.MinLon = displayRange.MinX;
			this.MaxLon = displayRange.MaxX;
			this.MinLat = displayRange.MinY;
			this.MaxLat = displayRange.MaxY;
			this.MinHeight = displayRange.MinZ;
			this.MaxHeight = displayRange.MaxZ;
			// Range sliders go back to the full 0..100 span, while the text boxes get the display
			// range read above.
			DevExpress.XtraEditors.Repository.TrackBarRange value = default(DevExpress.XtraEditors.Repository.TrackBarRange);
			value.Minimum = 0;
			value.Maximum = 100;
			this.rangeTrackBarLon.Value = value;
			this.rangeTrackBarLat.Value = value;
			this.rangeTrackBarHei.Value = value;
			// The radio items carry the values true and false, so the bool comparison selects one
			// of them directly.
			this.radioGroupMode.EditValue = (this.viewAnalysis.getRenderMode() == VRenderMode.VRM_VOLUME);
			this.bSelectMode = ((bool)this.radioGroupMode.EditValue ? 1 : 0);
            if (this.bSelectMode == 0)
            {
                // Maps the slice height to a slider step; with MinZ -500, PerLenZ 10 and slice 0
                // the slider goes to 50.
                this.trackBarHei.Value = (int)((this.SliceAltitude - this.OriginalRange.MinZ) / this.PerLenZ);
                this.trackBarHei.Visible = true;
                this.rangeTrackBarHei.Visible = false;
                this.buttonSaveModel.Enabled = true;
            }
            else
            {
                this.trackBarHei.Visible = false;
                this.rangeTrackBarHei.Visible = true;
                this.buttonSaveModel.Enabled = false;
            }
			// Precision is forced back to 2 on each update, whatever the spin edit held before.
			this.Precision = 2;
			this.spinEditPrecision.Value = this.Precision;
			this.toString();
		}

		private void DlgAixsCut_Shown(object sender, EventArgs e)
		{
			if (this.viewAnalysis == null)
			{
				XtraMessageBox.Show("没有设置GeoViewAnalysis ！", "提示");
				base.Close();
			}
			else
			{
				this.DataUpdate();
			}
		}

		/// <summary>
		/// Writes every bound and every original-range label using the current Precision.
		/// </summary>
		private void toString()
		{
			string text = "";
			this.toString(this.MinLon, ref text, this.Precision);
			this.textBoxMinLon.Text = text;
			this.toString(this.MaxLon, ref text, this.Precision);
			this.textBoxMaxLon.Text = text;
			this.toString(this.MinLat, ref text, this.Precision);
			this.textBoxMinLat.Text = text;
			this.toString(this.MaxLat, ref text, this.Precision);
			this.textBoxMaxLat.Text = text;
			if (this.bSelectMode == 1)
			{
				this.toString(this.MinHeight, ref text, this.Precision);
				this.textBoxMinHei.Text = text;
				this.toString(this.MaxHeight, ref text, this.Precision);
				this.textBoxMaxHei.Text = text;
			}
			else
			{
				// In plane mode only textBoxMinHei is filled; textBoxMaxHei keeps its old text and
				// is hidden by the mode switch.
				this.toString(this.SliceAltitude, ref text, this.Precision);
				this.textBoxMinHei.Text = text;
			}
			this.toString(this.OriginalRange.MinX, ref text, this.Precision);
			this.labelLonMin.Text = text;
			this.toString(this.OriginalRange.MaxX, ref text, this.Precision);
			this.labelLonMax.Text = text;
			this.toString(this.OriginalRange.MinY, ref text, this.Precision);
			this.labelLatMin.Text = text;
			this.toString(this.OriginalRange.MaxY, ref text, this.Precision);
			this.labelLatMax.Text = text;
			this.toString(this.OriginalRange.MinZ, ref text, this.Precision);
			this.labelHeiMin.Text = text;
			this.toString(this.OriginalRange.MaxZ, ref text, this.Precision);
			this.labelHeiMax.Text = text;
		}

		/// <summary>
		/// Formats with fixed decimals; any precision outside 0..7 falls through to eight decimals.
		/// </summary>
		private void toString(double value, ref string outStr, int precison)
		{
			switch (precison)
			{
			case 0:
				outStr = value.ToString("0");
				break;
			case 1:
				outStr = value.ToString("0.0");
				break;
			case 2:
				outStr = value.ToString("0.00");
				break;
			case 3:
				outStr = value.ToString("0.000");
				break;
			case 4:
				outStr = value.ToString("0.0000");
				break;
			case 5:
				outStr = value.ToString("0.00000");
				break;
			case 6:
				outStr = value.ToString("0.000000");
				break;
			case 7:
				outStr = value.ToString("0.0000000");
				break;
			case 8:
				outStr = value.ToString("0.00000000");
				break;
			default:
				outStr = value.ToString("0.00000000");
				break;
			}
		}

		/// <summary>
		/// Inverse of the slider handlers: turns stored coordinates into slider steps, with the
		/// cast to int truncating toward zero; MinLon 151, MinX 100 and PerLenX 2 give 25.
		/// </summary>
		private void onCheck()
		{
			DevExpress.XtraEditors.Repository.TrackBarRange value = default(DevExpress.XtraEditors.Repository.TrackBarRange);
			value.Minimum = (int)((this.MinLon - this.OriginalRange.MinX) / this.PerLenX);
			value.Maximum = (int)((this.MaxLon - this.OriginalRange.MinX) / this.PerLenX);
			this.rangeTrackBarLon.Value = value;
			value.Minimum = (int)((this.MinLat - this.OriginalRange.MinY) / this.PerLenY);
			value.Maximum = (int)((this.MaxLat - this.OriginalRange.MinY) / this.PerLenY);
			this.rangeTrackBarLat.Value = value;
			if (this.bSelectMode == 1)
			{
				value.Minimum = (int)((this.MinHeight - this.OriginalRange.MinZ) / this.PerLenZ);
				value.Maximum = (int)((this.MaxHeight - this.OriginalRange.MinZ) / this.PerLenZ);
				this.rangeTrackBarHei.Value = value;
			}
			else
			{
				this.trackBarHei.Value = (int)((this.SliceAltitude - this.OriginalRange.MinZ) / this.PerLenZ);
			}
		}

		private void buttonSaveModel_Click(object sender, EventArgs e)
		{
			SaveModel.SaveVolumeModel(this.viewAnalysis);
		}

		/// <summary>
		/// Converts slider steps to X coordinates, only in volume mode; step 25 with MinX 100 and
		/// PerLenX 2 gives 150.
		/// </summary>
		private void rangeTrackBarLon_ValueChanged(object sender, EventArgs e)
		{
			if (this.bSelectMode == 1)
			{
				this.SelectRange.MinX = this.OriginalRange.MinX + this.PerLenX * this.rangeTrackBarLon.Value.Minimum;
				this.SelectRange.MaxX = this.OriginalRange.MinX + this.PerLenX * this.rangeTrackBarLon.Value.Maximum;
				// Step 100 is pinned to MaxX exactly, so the result does not depend on MinX +
				// PerLenX * 100 matching MaxX after rounding.
				if (this.rangeTrackBarLon.Value.Minimum == 100)
				{
					this.SelectRange.MinX = this.OriginalRange.MaxX;
				}
				if (this.rangeTrackBarLon.Value.Maximum == 100)
				{
					this.SelectRange.MaxX = this.OriginalRange.MaxX;
				}
				if (!this.bCutMdl)
				{
					this.viewAnalysis.setDisplayRange(this.SelectRange);
				}
				// Stores the new bounds so toString and onCheck show them.
				this.MinLon = this.SelectRange.MinX;
				this.MaxLon = this.SelectRange.MaxX;
				this.toString();
			}
		}

		/// <summary>
		/// Same mapping as the X slider, applied to Y.
		/// </summary>
		private void rangeTrackBarLat_ValueChanged(object sender, EventArgs e)
		{
			if (this.bSelectMode == 1)
			{
				this.SelectRange.MinY = this.OriginalRange.MinY + this.PerLenY * this.rangeTrackBarLat.Value.Minimum;
				this.SelectRange.MaxY = this.OriginalRange.MinY + this.PerLenY * this.rangeTrackBarLat.Value.Maximum;
				if (this.rangeTrackBarLat.Value.Minimum == 100)
				{
					this.SelectRange.MinY = this.OriginalRange.MaxY;
				}
				if (this.rangeTrackBarLat.Value.Maximum == 100)
				{
					this.SelectRange.MaxY = this.OriginalRange.MaxY;
				}
				if (!this.bCutMdl)
				{
					this.viewAnalysis.setDisplayRange(this.SelectRange);
				}
				this.MinLat = this.SelectRange.MinY;
				this.MaxLat = this.SelectRange.MaxY;
				this.toString();
			}
		}

		/// <summary>
		/// Same mapping as the X slider, applied to Z.
		/// </summary>
		private void rangeTrackBarHei_ValueChanged(object sender, EventArgs e)
		{
			if (this.bSelectMode == 1)
			{
				this.SelectRange.MinZ = this.OriginalRange.MinZ + this.PerLenZ * this.rangeTrackBarHei.Value.Minimum;
				this.SelectRange.MaxZ = this.OriginalRange.MinZ + this.PerLenZ * this.rangeTrackBarHei.Value.Maximum;
				if (this.rangeTrackBarHei.Value.Minimum == 100)
				{
					this.SelectRange.MinZ = this.OriginalRange.MaxZ;
				}
				if (this.rangeTrackBarHei.Value.Maximum == 100)
				{
					this.SelectRange.MaxZ = this.OriginalRange.MaxZ;
				}
				if (!this.bCutMdl)
				{
					this.viewAnalysis.setDisplayRange(this.SelectRange);
				}
				this.MinHeight = this.SelectRange.MinZ;
				this.MaxHeight = this.SelectRange.MaxZ;
				this.toString();
			}
		}

		/// <summary>
		/// Plane-mode slice slider: step times PerLenZ above MinZ, with step 100 pinned to MaxZ.
		/// </summary>
		private void trackBarHei_ValueChanged(object sender, EventArgs e)
		{
			if (this.bSelectMode == 0)
			{
                this.trackBarHei.Visible = true;
                this.rangeTrackBarHei.Visible = false;
				this.SliceAltitude = this.OriginalRange.MinZ + this.PerLenZ * this.trackBarHei.Value;
				if (this.trackBarHei.Value == 100)
				{
					this.SliceAltitude = this.OriginalRange.MaxZ;
				}
				if (!this.bCutMdl)
				{
					this.viewAnalysis.setSliceHeight(this.SliceAltitude);
				}
				this.toString();
			}
		}

		/// <summary>
		/// Reformats all numbers at once; no value is recomputed.
		/// </summary>
		private void spinEditPrecision_EditValueChanged(object sender, EventArgs e)
		{
			this.Precision = (int)this.spinEditPrecision.Value;
			this.toString();
		}

		/// <summary>
		/// Switches the render mode and pushes the stored SelectRange or SliceAltitude back to the
		/// view, so returning to a mode restores its earlier cut. It then shows the matching
		/// controls, refreshes the text and moves the sliders to match with onCheck.
		/// </summary>
		private void radioGroupMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.bSelectMode = ((bool)this.radioGroupMode.EditValue ? 1 : 0);
			if (this.bSelectMode == 1)
			{
				this.viewAnalysis.setRenderMode(VRenderMode.VRM_VOLUME);
				this.viewAnalysis.setDisplayRange(this.SelectRange);
				this.rangeTrackBarLon.Enabled = true;
				this.rangeTrackBarLat.Enabled = true;
                this.rangeTrackBarHei.Visible = true;
                this.trackBarHei.Visible = false;
                this.textBoxMaxHei.Visible = true;
				this.buttonSaveModel.Enabled = false;
			}
			else
			{
				this.viewAnalysis.setRenderMode(VRenderMode.VRM_PLANE);
				this.viewAnalysis.setSliceHeight(this.SliceAltitude);
				// In plane mode the X and Y range sliders are disabled; their handlers would
				// ignore changes anyway while bSelectMode is 0.
				this.rangeTrackBarLon.Enabled = false;
				this.rangeTrackBarLat.Enabled = false;
                this.rangeTrackBarHei.Visible = false;
                this.trackBarHei.Visible = true;
                this.textBoxMaxHei.Visible = false;
				this.buttonSaveModel.Enabled = true;
			}
			this.toString();
			this.onCheck();
		}

		/// <summary>
		/// Disposes both range objects; OriginalRange is by then the object returned by getRange in
		/// DataUpdate.
		/// </summary>
		private void DlgAxisCut_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.OriginalRange.Dispose();
			this.SelectRange.Dispose();
		}

		/// <summary>
		/// Disposes designer components only when called with disposing true, then lets the base
		/// form clean up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires each slider, the radio group, the spin edit, both buttons,
		/// FormClosed and Shown to the handlers above. The radio group's items hold the values true
		/// and false, and the spin edit starts at 2 with a maximum of 8.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBoxMaxHei = new TextEdit();
			this.textBoxMinHei = new TextEdit();
			this.textBoxMaxLat = new TextEdit();
			this.textBoxMinLat = new TextEdit();
			this.textBoxMaxLon = new TextEdit();
			this.textBoxMinLon = new TextEdit();
			this.labelHeiMax = new Label();
			this.labelHeiMin = new Label();
			this.trackBarHei = new TrackBarControl();
			this.labelLatMax = new Label();
			this.labelLatMin = new Label();
			this.labelLonMax = new Label();
			this.labelLonMin = new Label();
			this.label8 = new Label();
			this.label7 = new Label();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.rangeTrackBarLon = new RangeTrackBarControl();
			this.rangeTrackBarLat = new RangeTrackBarControl();
			this.rangeTrackBarHei = new RangeTrackBarControl();
			this.radioGroupMode = new RadioGroup();
			this.buttonSaveModel = new SimpleButton();
			this.buttonReset = new SimpleButton();
			this.spinEditPrecision = new SpinEdit();
			this.label6 = new Label();
			this.label5 = new Label();
			this.groupControl1 = new GroupControl();
			this.groupControl2 = new GroupControl();
			this.textBoxMaxHei.Properties.BeginInit();
			this.textBoxMinHei.Properties.BeginInit();
			this.textBoxMaxLat.Properties.BeginInit();
			this.textBoxMinLat.Properties.BeginInit();
			this.textBoxMaxLon.Properties.BeginInit();
			this.textBoxMinLon.Properties.BeginInit();
			this.trackBarHei.BeginInit();
			this.trackBarHei.Properties.BeginInit();
			this.rangeTrackBarLon.BeginInit();
			this.rangeTrackBarLon.Properties.BeginInit();
			this.rangeTrackBarLat.BeginInit();
			this.rangeTrackBarLat.Properties.BeginInit();
			this.rangeTrackBarHei.BeginInit();
			this.rangeTrackBarHei.Properties.BeginInit();
			this.radioGroupMode.Properties.BeginInit();
			this.spinEditPrecision.Properties.BeginInit();
			this.groupControl1.BeginInit();
			this.groupControl1.SuspendLayout();
			this.groupControl2.BeginInit();
			this.groupControl2.SuspendLayout();
			base.SuspendLayout();
			this.textBoxMaxHei.Location = new Point(190, 194);
			this.textBoxMaxHei.Name = "textBoxMaxHei";
			this.textBoxMaxHei.Properties.EditFormat.FormatType = FormatType.Numeric;
			this.textBoxMaxHei.Properties.ReadOnly = true;
			this.textBoxMaxHei.Size = new Size(85, 21);
			this.textBoxMaxHei.TabIndex = 30;
			this.textBoxMinHei.Location = new Point(81, 194);
			this.textBoxMinHei.Name = "textBoxMinHei";
			this.textBoxMinHei.Properties.EditFormat.FormatType = FormatType.Numeric;
			this.textBoxMinHei.Properties.ReadOnly = true;
			this.textBoxMinHei.Size = new Size(85, 21);
			this.textBoxMinHei.TabIndex = 29;
			this.textBoxMaxLat.Location = new Point(190, 113);
			this.textBoxMaxLat.Name = "textBoxMaxLat";
			this.textBoxMaxLat.Properties.EditFormat.FormatType = FormatType.Numeric;
			this.textBoxMaxLat.Properties.ReadOnly = true;
			this.textBoxMaxLat.Size = new Size(85, 21);
			this.textBoxMaxLat.TabIndex = 28;
			this.textBoxMinLat.Location = new Point(81, 113);
			this.textBoxMinLat.Name = "textBoxMinLat";
			this.textBoxMinLat.Properties.EditFormat.FormatType = FormatType.Numeric;
			this.textBoxMinLat.Properties.ReadOnly = true;
			this.textBoxMinLat.Size = new Size(85, 21);
			this.textBoxMinLat.TabIndex = 27;
			this.textBoxMaxLon.Location = new Point(190, 33);
			this.textBoxMaxLon.Name = "textBoxMaxLon";
			this.textBoxMaxLon.Properties.EditFormat.FormatType = FormatType.Numeric;
			this.textBoxMaxLon.Properties.ReadOnly = true;
			this.textBoxMaxLon.Size = new Size(85, 21);
			this.textBoxMaxLon.TabIndex = 26;
			this.textBoxMinLon.Location = new Point(81, 33);
			this.textBoxMinLon.Name = "textBoxMinLon";
			this.textBoxMinLon.Properties.EditFormat.FormatType = FormatType.Numeric;
			this.textBoxMinLon.Properties.ReadOnly = true;
			this.textBoxMinLon.Size = new Size(85, 21);
			this.textBoxMinLon.TabIndex = 25;
			this.labelHeiMax.AutoSize = true;
			this.labelHeiMax.Location = new Point(252, 251);
			this.labelHeiMax.Name = "labelHeiMax";
			this.labelHeiMax.Size = new Size(38, 14);
			this.labelHeiMax.TabIndex = 20;
			this.labelHeiMax.Text = "label9";
			this.labelHeiMin.AutoSize = true;
			this.labelHeiMin.Location = new Point(9, 251);
			this.labelHeiMin.Name = "labelHeiMin";
			this.labelHeiMin.Size = new Size(38, 14);
			this.labelHeiMin.TabIndex = 19;
			this.labelHeiMin.Text = "label9";
			this.trackBarHei.EditValue = null;
			this.trackBarHei.Location = new Point(12, 221);
			this.trackBarHei.Name = "trackBarHei";
			this.trackBarHei.Properties.Maximum = 100;
			this.trackBarHei.Properties.TickStyle = TickStyle.None;
			this.trackBarHei.Size = new Size(306, 45);
			this.trackBarHei.TabIndex = 2;
			this.trackBarHei.ValueChanged += new EventHandler(this.trackBarHei_ValueChanged);
			this.labelLatMax.AutoSize = true;
			this.labelLatMax.Location = new Point(252, 174);
			this.labelLatMax.Name = "labelLatMax";
			this.labelLatMax.RightToLeft = RightToLeft.Yes;
			this.labelLatMax.Size = new Size(38, 14);
			this.labelLatMax.TabIndex = 18;
			this.labelLatMax.Text = "label9";
			this.labelLatMax.TextAlign = ContentAlignment.MiddleRight;
			this.labelLatMin.AutoSize = true;
			this.labelLatMin.Location = new Point(9, 174);
			this.labelLatMin.Name = "labelLatMin";
			this.labelLatMin.Size = new Size(38, 14);
			this.labelLatMin.TabIndex = 17;
			this.labelLatMin.Text = "label9";
			this.labelLonMax.AutoSize = true;
			this.labelLonMax.Location = new Point(252, 91);
			this.labelLonMax.Name = "labelLonMax";
			this.labelLonMax.Size = new Size(38, 14);
			this.labelLonMax.TabIndex = 16;
			this.labelLonMax.Text = "label9";
			this.labelLonMin.AutoSize = true;
			this.labelLonMin.Location = new Point(9, 91);
			this.labelLonMin.Name = "labelLonMin";
			this.labelLonMin.Size = new Size(38, 14);
			this.labelLonMin.TabIndex = 15;
			this.labelLonMin.Text = "label9";
			this.label8.AutoSize = true;
			this.label8.Location = new Point(170, 197);
			this.label8.Name = "label8";
			this.label8.Size = new Size(16, 14);
			this.label8.TabIndex = 11;
			this.label8.Text = "~";
			this.label7.AutoSize = true;
			this.label7.Location = new Point(170, 116);
			this.label7.Name = "label7";
			this.label7.Size = new Size(16, 14);
			this.label7.TabIndex = 10;
			this.label7.Text = "~";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(170, 36);
			this.label4.Name = "label4";
			this.label4.Size = new Size(16, 14);
			this.label4.TabIndex = 9;
			this.label4.Text = "~";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(13, 197);
			this.label3.Name = "label3";
			this.label3.Size = new Size(59, 14);
			this.label3.TabIndex = 6;
			this.label3.Text = "高度方向:";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(13, 116);
			this.label2.Name = "label2";
			this.label2.Size = new Size(59, 14);
			this.label2.TabIndex = 3;
			this.label2.Text = "纬度方向:";
			this.label1.AutoSize = true;
			this.label1.Location = new Point(13, 36);
			this.label1.Name = "label1";
			this.label1.Size = new Size(59, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "经度方向:";
			this.rangeTrackBarLon.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 100);
			this.rangeTrackBarLon.Location = new Point(12, 58);
			this.rangeTrackBarLon.Name = "rangeTrackBarLon";
			this.rangeTrackBarLon.Properties.Maximum = 100;
			this.rangeTrackBarLon.Properties.TickStyle = TickStyle.None;
			this.rangeTrackBarLon.Size = new Size(306, 45);
			this.rangeTrackBarLon.TabIndex = 0;
			this.rangeTrackBarLon.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 100);
			this.rangeTrackBarLon.ValueChanged += new EventHandler(this.rangeTrackBarLon_ValueChanged);
			this.rangeTrackBarLat.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 100);
			this.rangeTrackBarLat.Location = new Point(12, 140);
			this.rangeTrackBarLat.Name = "rangeTrackBarLat";
			this.rangeTrackBarLat.Properties.Maximum = 100;
			this.rangeTrackBarLat.Properties.TickStyle = TickStyle.None;
			this.rangeTrackBarLat.Size = new Size(306, 45);
			this.rangeTrackBarLat.TabIndex = 1;
			this.rangeTrackBarLat.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 100);
			this.rangeTrackBarLat.ValueChanged += new EventHandler(this.rangeTrackBarLat_ValueChanged);
			this.rangeTrackBarHei.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 100);
			this.rangeTrackBarHei.Location = new Point(30, 221);
			this.rangeTrackBarHei.Name = "rangeTrackBarHei";
			this.rangeTrackBarHei.Properties.Maximum = 100;
			this.rangeTrackBarHei.Properties.TickStyle = TickStyle.None;
			this.rangeTrackBarHei.Size = new Size(262, 45);
			this.rangeTrackBarHei.TabIndex = 23;
			this.rangeTrackBarHei.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 100);
			this.rangeTrackBarHei.ValueChanged += new EventHandler(this.rangeTrackBarHei_ValueChanged);
			this.radioGroupMode.Location = new Point(84, 31);
			this.radioGroupMode.Name = "radioGroupMode";
			this.radioGroupMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
			{
				new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "体"),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "切片")
			});
			this.radioGroupMode.Size = new Size(116, 26);
			this.radioGroupMode.TabIndex = 22;
			this.radioGroupMode.SelectedIndexChanged += new EventHandler(this.radioGroupMode_SelectedIndexChanged);
			this.buttonSaveModel.Location = new Point(230, 63);
			this.buttonSaveModel.Name = "buttonSaveModel";
			this.buttonSaveModel.Size = new Size(75, 23);
			this.buttonSaveModel.TabIndex = 21;
			this.buttonSaveModel.Text = "保存模型";
			this.buttonSaveModel.Click += new EventHandler(this.buttonSaveModel_Click);
			this.buttonReset.Location = new Point(230, 31);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new Size(75, 23);
			this.buttonReset.TabIndex = 20;
			this.buttonReset.Text = "还原模型";
			this.buttonReset.Click += new EventHandler(this.buttonReset_Click);
			this.spinEditPrecision.EditValue = new decimal(new int[]
			{
				2,
				0,
				0,
				0
			});
			this.spinEditPrecision.Location = new Point(84, 65);
			this.spinEditPrecision.Name = "spinEditPrecision";
			this.spinEditPrecision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton()
			});
			this.spinEditPrecision.Properties.MaxValue = new decimal(new int[]
			{
				8,
				0,
				0,
				0
			});
			this.spinEditPrecision.Size = new Size(117, 21);
			this.spinEditPrecision.TabIndex = 17;
			this.spinEditPrecision.EditValueChanged += new EventHandler(this.spinEditPrecision_EditValueChanged);
			this.label6.AutoSize = true;
			this.label6.Location = new Point(16, 68);
			this.label6.Name = "label6";
			this.label6.Size = new Size(47, 14);
			this.label6.TabIndex = 11;
			this.label6.Text = "小数位:";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(16, 37);
			this.label5.Name = "label5";
			this.label5.Size = new Size(59, 14);
			this.label5.TabIndex = 10;
			this.label5.Text = "切割模式:";
			this.groupControl1.Controls.Add(this.textBoxMaxHei);
			this.groupControl1.Controls.Add(this.textBoxMinLat);
			this.groupControl1.Controls.Add(this.textBoxMinHei);
			this.groupControl1.Controls.Add(this.textBoxMaxLat);
			this.groupControl1.Controls.Add(this.textBoxMaxLon);
			this.groupControl1.Controls.Add(this.label1);
			this.groupControl1.Controls.Add(this.textBoxMinLon);
			this.groupControl1.Controls.Add(this.label2);
			this.groupControl1.Controls.Add(this.labelHeiMax);
			this.groupControl1.Controls.Add(this.label3);
			this.groupControl1.Controls.Add(this.labelHeiMin);
			this.groupControl1.Controls.Add(this.label4);
			this.groupControl1.Controls.Add(this.trackBarHei);
			this.groupControl1.Controls.Add(this.label7);
			this.groupControl1.Controls.Add(this.labelLatMax);
			this.groupControl1.Controls.Add(this.label8);
			this.groupControl1.Controls.Add(this.labelLatMin);
			this.groupControl1.Controls.Add(this.labelLonMin);
			this.groupControl1.Controls.Add(this.labelLonMax);
			this.groupControl1.Controls.Add(this.rangeTrackBarLon);
			this.groupControl1.Controls.Add(this.rangeTrackBarLat);
			this.groupControl1.Controls.Add(this.rangeTrackBarHei);
			this.groupControl1.Location = new Point(1, 1);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new Size(328, 273);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "轴向切割";
			this.groupControl2.Controls.Add(this.radioGroupMode);
			this.groupControl2.Controls.Add(this.spinEditPrecision);
			this.groupControl2.Controls.Add(this.buttonSaveModel);
			this.groupControl2.Controls.Add(this.label5);
			this.groupControl2.Controls.Add(this.buttonReset);
			this.groupControl2.Controls.Add(this.label6);
			this.groupControl2.Location = new Point(1, 275);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new Size(328, 94);
			this.groupControl2.TabIndex = 1;
			this.groupControl2.Text = "参数设置";
			this.Appearance.BackColor = Color.White;
			this.Appearance.Options.UseBackColor = true;
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(329, 370);
			base.Controls.Add(this.groupControl2);
			base.Controls.Add(this.groupControl1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.Name = "DlgAxisCut";
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "轴向切割";
			this.FormClosed += new FormClosedEventHandler(this.DlgAxisCut_FormClosed);
			base.Shown += new EventHandler(this.DlgAixsCut_Shown);
			this.textBoxMaxHei.Properties.EndInit();
			this.textBoxMinHei.Properties.EndInit();
			this.textBoxMaxLat.Properties.EndInit();
			this.textBoxMinLat.Properties.EndInit();
			this.textBoxMaxLon.Properties.EndInit();
			this.textBoxMinLon.Properties.EndInit();
			this.trackBarHei.Properties.EndInit();
			this.trackBarHei.EndInit();
			this.rangeTrackBarLon.Properties.EndInit();
			this.rangeTrackBarLon.EndInit();
			this.rangeTrackBarLat.Properties.EndInit();
			this.rangeTrackBarLat.EndInit();
			this.rangeTrackBarHei.Properties.EndInit();
			this.rangeTrackBarHei.EndInit();
			this.radioGroupMode.Properties.EndInit();
			this.spinEditPrecision.Properties.EndInit();
			this.groupControl1.EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.groupControl2.EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
