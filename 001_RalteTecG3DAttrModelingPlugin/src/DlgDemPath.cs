/*
 * Dialog for choosing a terrain constraint and a boundary constraint and writing their paths onto
 * a GeoViewAnalysis. Checking a box opens a file picker and accepts only a feature class of the
 * required geometry type; unchecking a box clears its path. OK requires a path for each checked
 * box and stores it on the view given through setGeoViewAnalysis, which must be set before OK.
 */
using System;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.VolumeModel;
using RalteTec.GeoObjects;
using DevExpress.XtraEditors;
using RalteTec.UI.Controls;

namespace RalteTec.G3DAttrModeling.Plugin
{
    public partial class DlgDemPath : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set through setGeoViewAnalysis; OK writes to it only when a box is checked.
        /// </summary>
        private GeoViewAnalysis viewAnalysis;

        public DlgDemPath()
        {
            InitializeComponent();
            // The designer makes both boxes checked, so setting them false fires CheckedChanged.
            // That disables and empties both path fields, and the dialog opens with no constraint
            // and no file picker.
            checkBoxBound.Checked = false;
            checkBoxDem.Checked = false;
        }

        public void setGeoViewAnalysis(ref GeoViewAnalysis view)
        {
            viewAnalysis = view;
        }

        /// <summary>
        /// Stops at the first checked box without a path and leaves the dialog open. The terrain
        /// URL is written before the boundary check, so it may already be on the view when that
        /// check fails. An unchecked box only clears its text and leaves the view's URL as it was.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (checkBoxDem.Checked == true)
            {
                if (textBoxDemPath.Text.Length < 1)
                {
                    XtraMessageBox.Show("请设置约束数据路径！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
                viewAnalysis.SetDemUrl(textBoxDemPath.Text);
            }
            else
            {
                textBoxDemPath.Text = "";
            }


            if (checkBoxBound.Checked == true)
            {
                if (textBoxBound.Text.Length < 1)
                {
                    XtraMessageBox.Show("请设置约束数据路径！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                    return; 
                }
                viewAnalysis.SetBoundUrl(textBoxBound.Text);
            }
            else
            {
                textBoxBound.Text = "";
            }

            // Setting DialogResult on the modal form closes it with OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// The path is filled only if the chosen class opens and has Surface geometry. Cancelling
        /// the picker or choosing another type leaves the box checked with its old text, and OK
        /// then rejects an empty path.
        /// </summary>
        private void checkBoxDem_CheckedChanged(object sender, EventArgs e)
        {
            textBoxDemPath.Enabled = checkBoxDem.Checked;
            if (checkBoxDem.Checked == true)
            {
                GDBOpenFileDialog openFile = new GDBOpenFileDialog();
                SFeatureCls featureCls = new SFeatureCls();
                openFile.Title = "选择地形约束";
                openFile.Filter = "简单要素类;栅格数据集|sfclss;ras";
                openFile.Multiselect = false;
                if (System.Windows.Forms.DialogResult.OK == openFile.ShowDialog())
                {
                    if (featureCls.Open(openFile.FileName) == true)
                    {
                        if (featureCls.GeomType == GeomType.Surface)
                        {
                            textBoxDemPath.Text = openFile.FileName;
                        }
                        else
                        {
                            XtraMessageBox.Show("请选择面简单要素类！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                        }
                        featureCls.Close();
                    }
                }
                openFile.Close();
            }
            else
            {
                textBoxDemPath.Text = "";
            }
        }

        /// <summary>
        /// Mirrors the terrain handler with its own filter, and accepts only classes with Entity
        /// geometry.
        /// </summary>
        private void checkBoxBound_CheckedChanged(object sender, EventArgs e)
        {
            textBoxBound.Enabled = checkBoxBound.Checked;
            if (checkBoxBound.Checked == true)
            {
                GDBOpenFileDialog openFile = new GDBOpenFileDialog();
                SFeatureCls featureCls = new SFeatureCls();
                openFile.Title = "选择边界约束";
                openFile.Filter = "简单要素类|sfclse";
                openFile.Multiselect = false;
                if (System.Windows.Forms.DialogResult.OK == openFile.ShowDialog())
                {
                    if (featureCls.Open(openFile.FileName) == true)
                    {
                        // The boundary constraint requires a volume (entity) class, as the prompt
                        // says.
                        if (featureCls.GeomType == GeomType.Entity)
                        {
                            textBoxBound.Text = openFile.FileName;
                        }
                        else
                        {
                            XtraMessageBox.Show("请选择体简单要素类！", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                        }
                        featureCls.Close();
                    }
                }
                openFile.Close();
            }
            else
            {
                textBoxBound.Text = "";
            }
        }

    }
}
