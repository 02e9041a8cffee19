/*
 * Shows a dialog that filters a volume's displayed attribute values and adjusts alpha through a
 * GeoViewAnalysis. setGeoViewAnalysis supplies the view, and the Shown handler then reads the
 * attribute range, manual alpha and blending flags into the controls. The 0–100 range bar is
 * mapped linearly onto the attribute range and passed to ValueFilterAnalyze. Manual alpha is sent
 * to the view on a 0–255 scale. Closing the dialog in any way resets the view's display.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.Geologic.Model.VolumeModel;

namespace RalteTec.G3DAttrModeling.Plugin
{
    /// <summary>
    /// 基于阿尔法通道的三维体属性分析
    /// </summary>
    public partial class DlgAttributeAnalysis : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only through setGeoViewAnalysis; every handler below but Shown and FormClosed
        /// dereferences it, so the dialog must not be shown without it.
        /// </summary>
        private RalteTec.Geologic.Model.VolumeModel.GeoViewAnalysis viewAnalysis = null;
        /// <summary>
        /// Both limits stay 0 until Shown reads them, so before that the range bar maps every
        /// position to 0.
        /// </summary>
        private double MinAttribute = 0;
        private double MaxAttribute = 0;
        /// <summary>
        /// The attribute values at the two ends of the range bar, recomputed on each bar move.
        /// </summary>
        private double LeftCursorValue = 0;
        private double RightCursorValue = 0;
        /// <summary>
        /// Shown stores the view's alpha divided down to 0–100; the edit handlers store it as
        /// 0–255.
        /// </summary>
        private int ManualAlpha = 100;

        public DlgAttributeAnalysis()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置体数据对象
        /// </summary>
        /// <param name="view">体数据</param>
        public void setGeoViewAnalysis(ref GeoViewAnalysis view)
        {
            viewAnalysis = view;

            // The box is set to the current blending state here, so its CheckedChanged leaves the
            // view's state as it is; DlgAttributeAnalyze_Shown reads the state again.
            if (viewAnalysis.isEnableAlphaBlending())
            {
                this.checkBoxAlpha.Checked = true;
            }
            else
            {
                this.checkBoxAlpha.Checked = false;
            }
        }

        private void DlgAttributeAnalyze_Shown(object sender, System.EventArgs e)
        { 
            if (viewAnalysis == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("没有设置GeoViewAnalysis ！", "提示", MessageBoxButtons.OK);
                this.Close();
                return;
            }

            //init paremeter
            MaxAttribute=viewAnalysis.getMaxAttribute();
            MinAttribute = viewAnalysis.getMinAttribute();
            checkBoxManual.Checked = viewAnalysis.isEnabaleManualAlpha();
            checkBoxAlpha.Checked = viewAnalysis.isEnableAlphaBlending();
            // Manual alpha forces blending on and locks the blending box, the same rule
            // checkBoxManual_CheckedChanged applies.
            if (checkBoxManual.Checked)
            {
                checkBoxAlpha.Checked = true;
                checkBoxAlpha.Enabled = false;
            }
            else
            {
                checkBoxAlpha.Enabled = true;
            }

            viewAnalysis.setAlphaRejectSettings(7, (byte)1);

            // Integer arithmetic scales 0–255 to 0–100; for example, 128 gives 12800 / 255 = 50,
            // and 255 gives 100.
            ManualAlpha = viewAnalysis.getManualAlpha() * 100 / 255;

            textBoxLeftValue.Text = MinAttribute.ToString();
            textBoxRightValue.Text = MaxAttribute.ToString();
            LeftCursorValue = MinAttribute;
            RightCursorValue = MaxAttribute;

            this.trackBarManualAlpha.Value = ManualAlpha;
            this.trackBarManualAlpha.Enabled = checkBoxManual.Checked;
            this.textBoxManualAlpha.Enabled = checkBoxManual.Checked;

            this.labelMaxAttr.Text = MaxAttribute.ToString();
            this.labelMinAttr.Text = MinAttribute.ToString();
            // The text box receives the same 0–100 figure that was given to the track bar.
            this.textBoxManualAlpha.Text = ManualAlpha.ToString();
        }

        /// <summary>
        /// Only text that parses as a byte (0–255) is applied; for example, "300" fails TryParse
        /// and the box reverts to ManualAlpha. "128" moves the bar to (int)(128 / 255.0 * 100) = 50
        /// and sends 128 to the view.
        /// </summary>
        private void textBoxManualAlpha_Leave(object sender, System.EventArgs e)
        {
            byte inval;
            if(byte.TryParse(textBoxManualAlpha.Text,out inval))
            {
                ManualAlpha = inval;
                this.trackBarManualAlpha.Value = (int)((ManualAlpha / 255.0) * 100);
                viewAnalysis.setManualAlpha(inval);
                this.textBoxManualAlpha.Text = inval.ToString();
            }
            else textBoxManualAlpha.Text = ManualAlpha.ToString();
        }

        /// <summary>
        /// 属性过滤
        /// </summary>
        /// <param name="vMin">最小值</param>
        /// <param name="vMax">最大值</param>
        private void setFilterValue(double vMin, double vMax)
        {
            //根据左右阈值设置体数据的透明度
            viewAnalysis.ValueFilterAnalyze((float)vMin, (float)vMax);
        }
        
        /// <summary>
        /// Runs for OK, Cancel and the window close button alike, so the filtered display is always
        /// reset when the dialog closes (there is none to reset when no view was set).
        /// </summary>
        private void DlgAttributeAnalysis_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            //模型还原            
            if (viewAnalysis != null)
                viewAnalysis.ResetDispaly(); 
        }

        /// <summary>
        /// Closing raises FormClosed, which resets the view's display, so OK does not keep the
        /// filter.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The designer also assigns DialogResult.Cancel to this button; closing resets the display
        /// as well.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Passes the box state straight to the view; this also runs when code sets Checked and
        /// changes it.
        /// </summary>
        private void checkBoxAlpha_CheckedChanged(object sender, System.EventArgs e)
        {
            viewAnalysis.enableAlphaBlending(checkBoxAlpha.Checked);
        }

        private void trackBarManualAlpha_EditValueChanged(object sender, System.EventArgs e)
        {
            // Scales the 0–100 bar to 0–255; for example, 40 gives 102 and 100 gives 255, so the
            // byte cast stays in range.
            ManualAlpha = (int)(255*trackBarManualAlpha.Value/100.0);
            viewAnalysis.setManualAlpha((byte)ManualAlpha);
            this.textBoxManualAlpha.Text = ManualAlpha.ToString();
        }

        /// <summary>
        /// Turning manual alpha on forces blending on; turning it off only unlocks the blending box
        /// and leaves blending as it was.
        /// </summary>
        private void checkBoxManual_CheckedChanged(object sender, System.EventArgs e)
        {
            viewAnalysis.enableManualAlpha(checkBoxManual.Checked);
            if (checkBoxManual.Checked)
            {
                checkBoxAlpha.Checked = true;
                checkBoxAlpha.Enabled = false;
            }
            else
            {
                checkBoxAlpha.Enabled = true;
            }

            this.trackBarManualAlpha.Enabled = checkBoxManual.Checked;
            this.textBoxManualAlpha.Enabled = checkBoxManual.Checked;
         }

        private void rangeTrackBarControl_EditValueChanged(object sender, System.EventArgs e)
        {
            // Linear map from bar positions to attribute values; for example, with Min 10, Max 50
            // and range 25..75, the ends become 10 + 0.25 * 40 = 20 and 10 + 0.75 * 40 = 40.
            LeftCursorValue = rangeTrackBarControl.Value.Minimum/ 100.0 * (MaxAttribute - MinAttribute) + MinAttribute;
            RightCursorValue = rangeTrackBarControl.Value.Maximum / 100.0 * (MaxAttribute - MinAttribute) + MinAttribute;

            textBoxLeftValue.Text = LeftCursorValue.ToString();
            textBoxRightValue.Text = RightCursorValue.ToString();

            // Each bar move sends the new range as floats to ValueFilterAnalyze.
            setFilterValue(LeftCursorValue, RightCursorValue);
        }

        private void zoomTrackBarControl1_EditValueChanged(object sender, System.EventArgs e)
        {

        }


    }
}
