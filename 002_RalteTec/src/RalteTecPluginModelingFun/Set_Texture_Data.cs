/*
 * Dialog for picking a texture data source and entering a model name, an average height and a
 * texture size. The constructor fills default values. The source button opens a file picker,
 * writes the chosen path and a name derived from it, and clears and locks the height field for
 * colour-table files. OK closes the dialog with DialogResult.OK.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using RalteTec.UI.Controls;

using System.Drawing;
using System.Windows.Forms;

namespace RalteTecPluginModelingFun
{
    /// <summary>
    /// 设置纹理贴图数据窗口，用于设置纹理贴图的相关数据
    /// v 1.0
    /// 用于纹理数据的管理
    /// 目前对纹理数据进行编辑操作包括数据源设置、平均高度设置、纹理大小、纹理名称设置
    /// </summary>
    public class Set_TEXTURE_Data : XtraForm
    {
        //窗口界面控件
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
       

        /// <summary>
        /// Read-only, so the path changes only through the button handler.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit TEXT_PATH;
        private DevExpress.XtraEditors.TextEdit TEXT_NAME;
        /// <summary>
        /// The regex mask accepts digits only.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit TEXT_TEXTURE_SIZE;
        /// <summary>
        /// The mask needs digits, a dot and digits, e.g. "12.5" but not "12". It is cleared and
        /// disabled for colour-table sources.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit TEXT_AVG_HEIGHT;
      
        private DevExpress.XtraEditors.SimpleButton BUTTON_OK;
        private DevExpress.XtraEditors.SimpleButton BUTTON_CANCLE;

       private System.ComponentModel.IContainer components = null;

        #region 窗口构造
        /// <summary>
        /// Defaults are set after InitializeComponent, since the controls exist only then.
        /// </summary>
        public Set_TEXTURE_Data()
        {

            InitializeComponent();
            this.TEXT_NAME.Text = "纹理贴图";
            this.TEXT_AVG_HEIGHT.Text = "0.0";
            this.TEXT_TEXTURE_SIZE.Text = "0.0";

           

        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {

        }

        #region 获取窗口选择结果
        /// <summary>
        /// 确定设置纹理贴图数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void BUTTON_OK_Click(object sender, EventArgs e)
        {
            // BUTTON_OK also has DialogResult.OK set in InitializeComponent, so a modal caller
            // sees OK either way.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 取消设置纹理贴图数据的命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BUTTON_CANCLE_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 数据源设置

        /// <summary>
        /// 数据源设置，主要是选择纹理贴图数据源
        /// 用户单击获取数据源，文件路径显示到数据源文本框，数据源名称显示到模型名称文本框
        /// 如果是色表纹理贴图，则平均高度置空
        /// 色表情况下，平均高度文本框不可编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TEXT_PATH_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            GDBOpenFileDialog openfileDlg = new GDBOpenFileDialog();
            openfileDlg.Title = "选择数据";
            openfileDlg.Filter = "RalteTec K9工程文件(*.map)|*.map|" +
                "RalteTec 6x线文件(*.wl)|*.wl|" +
                "RalteTec 6x点文件(*.wt)|*.wt|" +
                "RalteTec 6x区文件(*.wp)|*.wp|" +
                "RalteTec 67色表文件(*.ctf)|*.ctf|" +
                "RalteTec 67影像数据文件(*.msi)|*.msi|" +
                "RalteTec 67工程文件(*.mpj)|*.mpj";
            openfileDlg.Multiselect = false;
            if (DialogResult.OK == openfileDlg.ShowDialog())
            {
                string path = openfileDlg.FileName;
                string name = "";

                int index = openfileDlg.FileName.LastIndexOf("\\");
                if (index > 0)
                {
                    path = "file:///" + path;
                }
                if (index < 0)
                {
                    index = openfileDlg.FileName.LastIndexOf("/");
                    name = "模型";
                }
                int end = openfileDlg.FileName.Length;
                int pos = end - index - 1;
                // A name ending in its separator, e.g. "C:\d\", gives pos 0 and returns before any
                // field changes.
                if (pos <= 0)
                {
                    return;
                }
                name = openfileDlg.FileName.Substring(index + 1, end - index - 1) + name;
                TEXT_NAME.Text = name;               
                TEXT_PATH.Text = path;
                // For any path containing ".ctf" the height is cleared and locked; otherwise it is
                // reset to "0.0" and made editable.
                if (path.Contains(".ctf"))
                {
                    this.TEXT_AVG_HEIGHT.Text = "";
                    TEXT_AVG_HEIGHT.Enabled = false;

                }
                else
                {
                    this.TEXT_AVG_HEIGHT.Text = "0.0";
                    TEXT_AVG_HEIGHT.Enabled = true;
                }

            }
            openfileDlg.Close();
        }
        #endregion


        #region 初始化窗口

        /// <summary>
        /// Disposes the designer components container and then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the control layout, the input masks, the OK and cancel dialog results and the
        /// event wiring; each editor's properties are changed between BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TEXT_PATH = new DevExpress.XtraEditors.ButtonEdit();
            this.TEXT_NAME = new DevExpress.XtraEditors.TextEdit();
            this.TEXT_TEXTURE_SIZE = new DevExpress.XtraEditors.TextEdit();
            this.TEXT_AVG_HEIGHT = new DevExpress.XtraEditors.TextEdit();
            this.BUTTON_OK = new DevExpress.XtraEditors.SimpleButton();
            this.BUTTON_CANCLE = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_PATH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_NAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_TEXTURE_SIZE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_AVG_HEIGHT.Properties)).BeginInit();
            this.SuspendLayout();
           
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据源:";
           
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "平均高度:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "纹理大小:";
            //
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "模型名称:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(154, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 14);
            this.label5.TabIndex = 4;
            this.label5.Text = "(m)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(154, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 14);
            this.label6.TabIndex = 5;
            this.label6.Text = "(0,4049]间取值";
            // 
            // TEXT_PATH
            // 
            this.TEXT_PATH.Location = new System.Drawing.Point(72, 11);
            this.TEXT_PATH.Name = "TEXT_PATH";
            this.TEXT_PATH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TEXT_PATH.Properties.ReadOnly = true;
            this.TEXT_PATH.Size = new System.Drawing.Size(230, 21);
            this.TEXT_PATH.TabIndex = 13;
            this.TEXT_PATH.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TEXT_PATH_ButtonClick);
            // 
            // TEXT_NAME
            // 
            this.TEXT_NAME.Location = new System.Drawing.Point(72, 37);
            this.TEXT_NAME.Name = "TEXT_NAME";
            this.TEXT_NAME.Size = new System.Drawing.Size(230, 21);
            this.TEXT_NAME.TabIndex = 14;
            // 
            // TEXT_TEXTURE_SIZE
            // 
            this.TEXT_TEXTURE_SIZE.Location = new System.Drawing.Point(72, 94);
            this.TEXT_TEXTURE_SIZE.Name = "TEXT_TEXTURE_SIZE";
            this.TEXT_TEXTURE_SIZE.Properties.Mask.EditMask = "[0-9]+";
            this.TEXT_TEXTURE_SIZE.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TEXT_TEXTURE_SIZE.Size = new System.Drawing.Size(76, 21);
            this.TEXT_TEXTURE_SIZE.TabIndex = 15;
            // 
            // TEXT_AVG_HEIGHT
            // 
            this.TEXT_AVG_HEIGHT.Location = new System.Drawing.Point(72, 64);
            this.TEXT_AVG_HEIGHT.Name = "TEXT_AVG_HEIGHT";
            this.TEXT_AVG_HEIGHT.Properties.Mask.EditMask = "[0-9]+\\.[0-9]+";
            this.TEXT_AVG_HEIGHT.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TEXT_AVG_HEIGHT.Properties.Mask.ShowPlaceHolders = false;
            this.TEXT_AVG_HEIGHT.Size = new System.Drawing.Size(76, 21);
            this.TEXT_AVG_HEIGHT.TabIndex = 16;
            // 
            // BUTTON_OK
            // 
            this.BUTTON_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BUTTON_OK.Location = new System.Drawing.Point(143, 126);
            this.BUTTON_OK.Name = "BUTTON_OK";
            this.BUTTON_OK.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_OK.TabIndex = 18;
            this.BUTTON_OK.Text = "确认";
            this.BUTTON_OK.Click += new System.EventHandler(this.BUTTON_OK_Click);
            // 
            // BUTTON_CANCLE
            // 
            this.BUTTON_CANCLE.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BUTTON_CANCLE.Location = new System.Drawing.Point(227, 126);
            this.BUTTON_CANCLE.Name = "BUTTON_CANCLE";
            this.BUTTON_CANCLE.Size = new System.Drawing.Size(75, 23);
            this.BUTTON_CANCLE.TabIndex = 19;
            this.BUTTON_CANCLE.Text = "取消";
            this.BUTTON_CANCLE.Click += new System.EventHandler(this.BUTTON_CANCLE_Click);
            // 
            // Set_TEXTURE_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(309, 161);
            this.Controls.Add(this.BUTTON_CANCLE);
            this.Controls.Add(this.BUTTON_OK);
            this.Controls.Add(this.TEXT_AVG_HEIGHT);
            this.Controls.Add(this.TEXT_TEXTURE_SIZE);
            this.Controls.Add(this.TEXT_NAME);
            this.Controls.Add(this.TEXT_PATH);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Set_TEXTURE_Data";
            this.ShowIcon = false;
            this.Text = "纹理贴图数据";
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_PATH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_NAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_TEXTURE_SIZE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXT_AVG_HEIGHT.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
