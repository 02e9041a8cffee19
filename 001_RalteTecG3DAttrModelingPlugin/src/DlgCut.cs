/*
 * Offers two cut tools over one GeoViewAnalysis and opens the chosen one as a modeless child owned
 * by this form. setGeoViewAnalysis and SetSceneControl must be called first. The view is passed on
 * to each child, while the scene control only sets where the child appears. cutForm tracks the
 * child, so at most one is open and it is closed when this form closes.
 */
using DevExpress.XtraEditors;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.Scene3D;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.G3DAttrModeling.Plugin
{
    /// <summary>
    /// 体静态切割: opens the axis cut (DlgAxisCut) or the plane cut (DlgXYCut) on its view, placed
    /// at the scene control. The cut dialog it opened closes with it.
    /// </summary>
    public class DlgCut : XtraForm
    {
        private IContainer components = null;
        private GroupControl groupControl1;
        private SimpleButton buttonAxisCut;
        private SimpleButton buttonXYCut;
        private SimpleButton buttonClose;
        private GeoViewAnalysis viewAnalysis;
        private SceneControl sceneControl;
        private Form cutForm;

        public DlgCut()
        {
            this.InitializeComponent();
        }

        public void setGeoViewAnalysis(GeoViewAnalysis view)
        {
            this.viewAnalysis = view;
        }

        public void SetSceneControl(SceneControl ctrl)
        {
            this.sceneControl = ctrl;
        }

        private void buttonAxisCut_Click(object sender, EventArgs e)
        {
            DlgAxisCut dlg = new DlgAxisCut();
            dlg.setGeoViewAnalysis(ref this.viewAnalysis);
            this.ShowCutForm(dlg);
        }

        private void buttonXYCut_Click(object sender, EventArgs e)
        {
            DlgXYCut dlg = new DlgXYCut();
            dlg.setGeoViewAnalysis(ref this.viewAnalysis);
            this.ShowCutForm(dlg);
        }

        /// <summary>
        /// Only one cut dialog is open at a time; it is placed at the scene control like the
        /// other analysis dialogs.
        /// </summary>
        private void ShowCutForm(Form dlg)
        {
            // A closed modeless form is disposed, so IsDisposed separates a stale reference from a
            // live child that must be closed before it is replaced.
            if (this.cutForm != null && !this.cutForm.IsDisposed)
            {
                this.cutForm.Close();
            }
            this.cutForm = dlg;
            // With no scene control or parent form, the child keeps its default start position.
            if (this.sceneControl != null && this.sceneControl.ParentForm != null)
            {
                dlg.StartPosition = FormStartPosition.Manual;
                // Location is in the parent form's client coordinates, and PointToScreen turns it
                // into screen coordinates so the child's corner sits on the scene control's
                // corner.
                dlg.Location = this.sceneControl.ParentForm.PointToScreen(this.sceneControl.Location);
            }
            dlg.Show(this);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void DlgCut_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes only a child that is still open; one the user already closed has been
            // disposed and is skipped.
            if (this.cutForm != null && !this.cutForm.IsDisposed)
            {
                this.cutForm.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new GroupControl();
            this.buttonAxisCut = new SimpleButton();
            this.buttonXYCut = new SimpleButton();
            this.buttonClose = new SimpleButton();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            base.SuspendLayout();
            this.groupControl1.Controls.Add(this.buttonAxisCut);
            this.groupControl1.Controls.Add(this.buttonXYCut);
            this.groupControl1.Location = new Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(0xc8, 0x50);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "切割方式";
            this.buttonAxisCut.Location = new Point(0x10, 0x1e);
            this.buttonAxisCut.Name = "buttonAxisCut";
            this.buttonAxisCut.Size = new Size(0x50, 0x17);
            this.buttonAxisCut.TabIndex = 0;
            this.buttonAxisCut.Text = "轴向切割";
            this.buttonAxisCut.Click += new EventHandler(this.buttonAxisCut_Click);
            this.buttonXYCut.Location = new Point(0x68, 0x1e);
            this.buttonXYCut.Name = "buttonXYCut";
            this.buttonXYCut.Size = new Size(0x50, 0x17);
            this.buttonXYCut.TabIndex = 1;
            this.buttonXYCut.Text = "任意平面切割";
            this.buttonXYCut.Click += new EventHandler(this.buttonXYCut_Click);
            this.buttonClose.Location = new Point(0x7d, 0x58);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(0x4b, 0x17);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "关闭";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0xce, 0x76);
            base.Controls.Add(this.groupControl1);
            base.Controls.Add(this.buttonClose);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DlgCut";
            base.TopMost = true;
            this.Text = "体静态切割";
            this.FormClosed += new FormClosedEventHandler(this.DlgCut_FormClosed);
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
