/*
 * Collects the inputs for importing a geophysical picture as a model: a line class, a region
 * class, an image file, a texture size and a model name. The three pickers only fill read-only
 * boxes, and nothing is checked until OK is pressed. buttonOK_Click then checks the inputs in a
 * fixed order and stops at the first failure with a warning. Only when every check passes are the
 * public fields set together and the dialog closed with OK. Callers should read the fields only
 * after an OK result; otherwise they keep their defaults.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.UI.Controls;

namespace RalteTecPluginModelingFun
{
    /// <summary>
    /// 地球物理图片导入窗口：选择剖面线、区数据、图片文件与纹理大小，设置生成的模型名称
    /// </summary>
    public partial class EarthGPhotoPutIn : XtraForm
    {
        /// <summary>
        /// 模型类地址(当前数据库/sfcls/模型名称)
        /// </summary>
        public string strMdlName = "";
        /// <summary>
        /// 剖面线类地址
        /// </summary>
        public string strLine = "";
        /// <summary>
        /// 区类地址
        /// </summary>
        public string strREG = "";
        /// <summary>
        /// 图片文件路径
        /// </summary>
        public string strImage = "";
        /// <summary>
        /// 纹理大小
        /// </summary>
        public double texture = 1.0;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EarthGPhotoPutIn()
        {
            // The designer puts "1.0" in the texture box, which matches the default of the texture
            // field.
            InitializeComponent();
        }

        /// <summary>
        /// 选择剖面线数据
        /// </summary>
        private void textLine_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The filter offers only line simple feature classes, but the chosen path is still
            // reopened and type-checked on OK.
            GDBOpenFileDialog frm = new GDBOpenFileDialog();
            frm.Title = "选择剖面线";
            frm.Filter = "线简单要素类|sfclsl";
            frm.Multiselect = false;
            if (DialogResult.OK == frm.ShowDialog())
            {
                textLine.Text = frm.FileName;
            }
            // The dialog is disposed whether the user picks a class or cancels.
            frm.Dispose();
        }

        /// <summary>
        /// 选择区数据
        /// </summary>
        private void textREG_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            GDBOpenFileDialog frm = new GDBOpenFileDialog();
            frm.Title = "选择区数据";
            frm.Filter = "区简单要素类|sfclsr";
            frm.Multiselect = false;
            if (DialogResult.OK == frm.ShowDialog())
            {
                textREG.Text = frm.FileName;
            }
            frm.Dispose();
        }

        /// <summary>
        /// 选择图片文件
        /// </summary>
        private void textImage_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // An "all files" choice is offered, so any path can land here; on OK it is only
            // checked to exist, not to be an image.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "选择图片";
            dlg.Filter = "图片文件(*.jpg;*.jpeg;*.bmp;*.png;*.gif;*.tif;*.tiff)|*.jpg;*.jpeg;*.bmp;*.png;*.gif;*.tif;*.tiff|所有文件(*.*)|*.*";
            dlg.Multiselect = false;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                textImage.Text = dlg.FileName;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// 检查类是否能打开并且为指定的几何类型
        /// </summary>
        private static bool IsClassOfType(string url, RalteTec.GeoObjects.GeomType type)
        {
            // Each check opens the class and then closes and disposes it. If Open fails, the &&
            // stops the geometry type from being read.
            SFeatureCls cls = new SFeatureCls();
            bool ok = cls.Open(url) && cls.GeomType == type;
            cls.Close();
            cls.Dispose();
            return ok;
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        private static void ShowTip(string msg)
        {
            XtraMessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 确定：检查输入，设置导入参数
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string name = textMdlName.Text.Trim();
            if (name.Length == 0)
            {
                ShowTip("请输入模型名称！");
                return;
            }
            // The model is saved as a class of the current GDB, named by the user.
            Geo_MapGlobeInfo info = new Geo_MapGlobeInfo();
            GeoMappingCfg cfg = new GeoMappingCfg();
            // GetGMGC fills info through the ref parameter; its szCurGDBURL becomes the prefix of
            // the model address.
            cfg.GetGMGC(ref info);
            cfg.Dispose();
            // This check comes before the other inputs, so with no open database the user learns
            // of it first.
            if (info == null || string.IsNullOrEmpty(info.szCurGDBURL))
            {
                ShowTip("当前没有打开的数据库，无法保存模型！");
                return;
            }

            string line = textLine.Text.Trim();
            if (line.Length == 0)
            {
                ShowTip("请选择剖面线数据！");
                return;
            }
            if (!IsClassOfType(line, RalteTec.GeoObjects.GeomType.Lin))
            {
                ShowTip("剖面线数据无法打开或不是线简单要素类！");
                return;
            }

            string reg = textREG.Text.Trim();
            if (reg.Length == 0)
            {
                ShowTip("请选择区数据！");
                return;
            }
            if (!IsClassOfType(reg, RalteTec.GeoObjects.GeomType.Reg))
            {
                ShowTip("区数据无法打开或不是区简单要素类！");
                return;
            }

            string image = textImage.Text.Trim();
            if (image.Length == 0)
            {
                ShowTip("请选择图片文件！");
                return;
            }
            // File.Exists also returns false for a path that cannot be accessed, and this reports
            // the same message.
            if (!File.Exists(image))
            {
                ShowTip("图片文件不存在！");
                return;
            }

            double size = 0;
            // Parsing uses the current culture. "2.5" gives 2.5; "0", "-1" and text are all
            // rejected.
            if (!double.TryParse(textTexture.Text.Trim(), out size) || size <= 0)
            {
                ShowTip("纹理大小必须是大于0的数值！");
                return;
            }

            // For a database URL U and name N, the model address is U + "/sfcls/" + N.
            strMdlName = info.szCurGDBURL + "/sfcls/" + name;
            strLine = line;
            strREG = reg;
            strImage = image;
            texture = size;
            // Setting DialogResult closes the modal dialog with OK; the fields above are set only
            // on this path.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves all public fields unchanged.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
