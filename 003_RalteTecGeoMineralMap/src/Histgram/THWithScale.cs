/*
 * A cell grid whose shown text is the user's text, followed by the scale number when DispScale is
 * on. oriText holds the user's text, and objPageText holds the combined text. GetText returns only
 * oriText. Setting Scale (only while DispScale is on), DispScale or SetText rebuilds the combined
 * text through OnTextChange.
 */
using RalteTec.GeoMineralMap.CommonFunction;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using System;
using System.Runtime.InteropServices;

namespace RalteTec.GeoMineralMap.Histgram
{
    /// <summary>
    /// 道头岩性图格网（带比例尺属性）
    /// </summary>
    [Guid("E9B29051-C49A-4F1F-A379-42BBE6FBC468")]
    public class THWithScale : CellGrid
    {
        /// <summary>
        /// 比例尺
        /// </summary>
        public uint Scale
        {
            get { return scale; }
            set
            {
                scale = value;
                // A new scale only rebuilds the text when it is shown.
                if (DispScale)
                {
                    OnTextChange();
                }
                SetChangeFlag(true);
            }
        }

        /// <summary>
        /// 是否显示比例尺
        /// </summary>
        public bool DispScale
        {
            get { return dispScale; }
            set
            {
                dispScale = value;
                OnTextChange();
                SetChangeFlag(true);
            }
        }

        /// <summary>
        /// 获得对象类ID
        /// </summary>
        /// <returns>对象类ID</returns>
        public override Guid GetClassID()
        {
            return MapCommonAPI.GetGuidByGuidAttr(typeof(THWithScale));
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="initInf">初始化参数</param>
        /// <returns>成功标志，true表示成功，false表示失败</returns>
        public override bool Initialize(GridInitData initInf)
        {
            // The given text is kept only in text mode. Null text or another mode leaves oriText
            // empty, so later rebuilds start from nothing.
            if (null != initInf.text &&
                initInf.gridDispmode == GridDispMode.Mode_Text)
            {
                oriText = initInf.text;
            }
            else
            {
                oriText = "";
            }

            // The base call puts initInf.text straight into the page text. The scale line is not
            // added until Scale, DispScale or SetText is set afterwards.
            return base.Initialize(initInf);
        }

        /// <summary>
        /// 设置格网上的文本
        /// </summary>
        /// <param name="text">文本</param>
        public override void SetText(string text)
        {
            oriText = text;
            OnTextChange();
            SetChangeFlag(true);
        }

        /// <summary>
        /// 得到格网上的文本
        /// </summary>
        /// <returns>文本</returns>
        public override string GetText()
        {
            return oriText;
        }

        /// <summary>
        /// 读取对象指向二进制文件中的信息
        /// </summary>
        /// <param name="fileOper">文件操作对象</param>
        /// <param name="flag">读文件标志</param>
        /// <returns>操作结果，true表示成功，false表示失败</returns>
        public override bool ReadFile(FileOper fileOper, ulong flag = 0u)
        {
            return base.ReadFile(fileOper, flag);
        }

        /// <summary>
        /// 将对象保存到指向二进制文件中的信息
        /// </summary>
        /// <param name="fileOper">文件操作对象</param>
        /// <param name="flag">写文件标志</param>
        /// <returns>操作结果，true表示成功，false表示失败</returns>
        public override bool WriteFile(FileOper fileOper, ulong flag = 0u)
        {
            return base.WriteFile(fileOper, flag);
        }

        private void OnTextChange()
        {
            if (DispScale)
            {
                string tempStr = Scale.ToString();
                // The line break goes in only when there is user text. For example, "Lith" with
                // scale 500 gives "Lith", a new line, then "500"; empty text gives just "500".
                if (!string.IsNullOrEmpty(oriText))
                {
                    tempStr = System.Environment.NewLine + tempStr;
                }
                objPageText.Text = oriText + tempStr;
            }
            else
            {
                objPageText.Text = oriText;
            }
        }

        /// <summary>
        /// Null until Initialize or SetText runs. A null value still builds "500" alone when the
        /// scale is shown.
        /// </summary>
        private string oriText = null;
        private uint scale = 0;
        private bool dispScale = false;
    }
}
