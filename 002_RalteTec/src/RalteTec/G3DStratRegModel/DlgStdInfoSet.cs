/*
 * Lets the user pick, for each stratum level, a region map, constraint point data and constraint
 * line data, plus the elevation field of the point and line data. Before showing the dialog, the
 * caller sets the storage URL with SetMapUrl and the level list with SetStrCodeList. When the
 * dialog is shown, GetStdMapData reads the stored records, UpdateInfo copies matching ones into
 * stdMapList, and FillData builds the list box. From then on, lCurNo selects the entry that the
 * browse buttons and combos edit, and bIgnoreComboChange keeps combo refills from counting as
 * edits. After OK, the caller reads the edited entries back through GetStdMapInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;

using RalteTec.UI.Controls;

namespace RalteTec.G3DStratRegModel
{
    /// <summary>
    /// 设置矿体地层对话框
    /// </summary>
    public partial class DlgStdInfoSet : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// ListBox的当前值
        /// </summary>
        public int lCurNo = -1;
        /// <summary>
        /// 保存数据的URL
        /// </summary>
        public String strUrl;
        /// <summary>
        /// 已经存在的标准地层数据
        /// </summary>
        private List<StdStratMapInfo> strExistMap;
        /// <summary>
        /// 标准地层的数据
        /// </summary>
        private List<StdStratMapInfo> stdMapList;
        /// <summary>
        /// True while WriteComBox fills a combo, so the change handlers leave the entry as it is.
        /// </summary>
        private bool bIgnoreComboChange;

        /// <summary>
        /// Both lists start empty: SetStrCodeList fills stdMapList, and the Shown handler fills
        /// strExistMap.
        /// </summary>
        public DlgStdInfoSet()
        {
            InitializeComponent();
            strExistMap = new List<StdStratMapInfo>();
            stdMapList = new List<StdStratMapInfo>();
        }
        /// <summary>
        ///设置保存标准地层信息数据的URL
        /// </summary>
        public void SetMapUrl(String url)
        {
            strUrl = url;
            return;
        }
        /// <summary>
        /// 获得标准地层信息列表
        /// </summary>
        public void GetStdMapInfo(ref List<StdStratMapInfo> stdData)
        {
            // stdData ends up referring to the dialog's own list object, not a copy.
            stdData = stdMapList;
            return;
        }
        /// <summary>
        ///获得标准地层数据
        /// </summary> 
        private void GetStdMapData()
        {
            // Runs an empty QueryDef against the class at strUrl and copies six named attributes
            // of each returned record into a new entry of strExistMap.
            GeoDataBase.ObjectCls objCls = new GeoDataBase.ObjectCls();
            GeoDataBase.QueryDef qryDef = new GeoDataBase.QueryDef();
            objCls.Open(strUrl);
            GeoObjects.Att.Record record;
            GeoDataBase.RecordSet rcdSet = objCls.Select(qryDef);
            if (null == rcdSet) { return; }
            // On a null or empty result strExistMap keeps its current contents, which are empty on
            // first showing; past this check the do-while can count on at least one record.
            if (0 == rcdSet.Count) { return; }
            rcdSet.MoveFirst();
            strExistMap.Clear();
            do
            {
                StdStratMapInfo info = new StdStratMapInfo();
                record = objCls.GetAtt(rcdSet.CurrentID);
                info.strStratLev = ((string)record.GetValue("分层级别"));
                info.strRegUrl = ((string)record.GetValue("分区图路径"));
                info.strPntUrl = ((string)record.GetValue("约束点路径"));
                info.strPntFld = ((string)record.GetValue("点高程字段"));
                info.strLinUrl = ((string)record.GetValue("约束线路径"));
                info.strLinFld = ((string)record.GetValue("线高程字段"));
                strExistMap.Add(info);
                rcdSet.MoveNext();
                // The record is disposed only after all six values have been copied out of it.
                record.Dispose();
            } while (!rcdSet.IsEOF);
            objCls.Close();
            rcdSet.Dispose();
            qryDef.Dispose();

        }
        /// <summary>
        /// 设置矿体地层code列表
        /// </summary>
        public void SetStrCodeList(List<string> strList)
        {
            // Any earlier list is replaced. Each entry gets only its level name; its other fields
            // keep their defaults, with cType 0, until UpdateInfo finds a stored match.
            stdMapList.Clear();
            for (int i = 0; i < strList.Count; ++i)
            {
                StdStratMapInfo info = new StdStratMapInfo();
                info.strStratLev = strList[i];
                stdMapList.Add(info);
            }

            return;
        }
        /// <summary>
        /// 根据矿体地层code列表，更新需要填的信息
        /// </summary>
        private void UpdateInfo()
        {
            for (int i = 0; i < stdMapList.Count; i++)
            {
                for (int j = 0; j < strExistMap.Count; j++)
                {
                    // Levels are compared as exact strings and the break keeps the first match.
                    // objID receives j, the entry's position in strExistMap in the order records
                    // were read, not a record ID.
                    if (stdMapList[i].strStratLev == strExistMap[j].strStratLev)
                    {
                        stdMapList[i].strRegUrl = strExistMap[j].strRegUrl;
                        stdMapList[i].cType = 1;
                        stdMapList[i].objID = j;
                        stdMapList[i].strPntUrl = strExistMap[j].strPntUrl;
                        stdMapList[i].strPntFld = strExistMap[j].strPntFld;
                        stdMapList[i].strLinUrl = strExistMap[j].strLinUrl;
                        stdMapList[i].strLinFld = strExistMap[j].strLinFld;
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// 根据矿体地层code列表，创建对话框的列表
        /// </summary>
        private void FillData()
        {
            listSTD.ResetText();
            // With no levels, lCurNo stays -1, so the browse buttons show their prompt instead of
            // editing.
            if (stdMapList.Count < 1) { return; }
            for (int i = 0; i < stdMapList.Count; i++)
            {
                listSTD.Items.Add(stdMapList[i].strStratLev);
            }
            // Setting SelectedIndex raises listSTD_SelectedIndexChanged, which already calls
            // UpdateComBox, so the explicit call below runs it a second time for row 0.
            listSTD.SelectedIndex = 0;
            lCurNo = 0;
            UpdateComBox();
        }
        /// <summary>
        /// 更新选择器
        /// </summary>
        private void UpdateComBox()
        {
            // Needs lCurNo to be a valid index into stdMapList. Each combo is filled with the
            // field names of the stored data set, and the stored field name is preselected.
            textPNT.Text = stdMapList[lCurNo].strPntUrl;
            textLIN.Text = stdMapList[lCurNo].strLinUrl;
            textREG.Text = stdMapList[lCurNo].strRegUrl;
            List<string> strList;
            GetAttFldListByURL(textPNT.Text, out strList);
            WriteComBox(ref comboPNT, strList, stdMapList[lCurNo].strPntFld);
            strList.Clear();
            GetAttFldListByURL(textLIN.Text, out strList);
            WriteComBox(ref comboLIN, strList, stdMapList[lCurNo].strLinFld);
        }
        /// <summary>
        /// 获得数据中属性的列表
        /// </summary>
        private void GetAttFldListByURL(string Url, out List<String> attFldList)
        {
            // If Open fails the list stays empty, so the matching combo ends up with no items.
            attFldList = new List<string>();
            SFeatureCls sClass = new SFeatureCls();
            if (sClass.Open(Url))
            {
                GeoObjects.Att.Fields attFields = sClass.Fields;
                for (int i = 0; i < attFields.Count; ++i)
                {
                    attFldList.Add(attFields[i].FieldName);
                }
                sClass.Close();
            }
            sClass.Dispose();
        }
        /// <summary>
        /// 改变comBox中选项
        /// </summary>
        private void WriteComBox(ref  DevExpress.XtraEditors.ComboBoxEdit box, List<String> strList, string strFld)
        {
            // Clearing items and setting SelectedItem can raise SelectedIndexChanged; while the
            // flag is set, the combo handlers return without writing into the entry. The flag must
            // be cleared at the end or later user picks would be ignored.
            bIgnoreComboChange = true;
            box.Properties.Items.Clear();
            for (int i = 0; i < strList.Count; ++i)
            {
                box.Properties.Items.Add(strList[i]);
            }
            box.SelectedItem = strFld;
            bIgnoreComboChange = false;
        }

        private void buttonPNT_Click(object sender, System.EventArgs e)
        {

        }

        private void buttonLIN_Click(object sender, System.EventArgs e)
        {

        }

        private void buttonREG_Click(object sender, System.EventArgs e)
        {

        }

        private void listSTD_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The paths and combos of the chosen row are shown.
            lCurNo = listSTD.SelectedIndex;
            // SelectedIndex is -1 when no row is selected, and UpdateComBox would fail indexing
            // stdMapList with it.
            if (lCurNo >= 0)
                UpdateComBox();
        }

        private void comboPNT_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any change to a loaded entry moves cType from 1 (existing) to 2 (new input); filling
            // the combo is no change.
            if (bIgnoreComboChange)
                return;
            // The as cast yields null when no item is selected, which then becomes the stored
            // field name.
            stdMapList[lCurNo].strPntFld = comboPNT.SelectedItem as string;
            if (stdMapList[lCurNo].cType == 1)
            {
                stdMapList[lCurNo].cType = 2;
            }
        }

        private void comboLIN_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (bIgnoreComboChange)
                return;
            // Same rule as the point combo, applied to the line elevation field.
            stdMapList[lCurNo].strLinFld = comboLIN.SelectedItem as string;
            if (stdMapList[lCurNo].cType == 1)
            {
                stdMapList[lCurNo].cType = 2;
            }
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes the modal dialog with OK; the edits stay in stdMapList
            // for GetStdMapInfo.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closing with Cancel comes from the DialogResult given to this button in
        /// InitializeComponent, so the handler needs no code.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {

        }

        private void DlgStdInfoSet_Shown(object sender, System.EventArgs e)
        {
            // Order matters: stored records must be loaded before UpdateInfo matches them, and
            // stdMapList must be complete before FillData lists and indexes it.
            GetStdMapData();
            UpdateInfo();
            FillData();
        }

        private void textPNT_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBOpenFileDialog frm = new GDBOpenFileDialog();

            // A negative lCurNo means no row is chosen, so the user is prompted and nothing is
            // edited.
            if (lCurNo < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请在列表框中选择编辑行！", "提示", MessageBoxButtons.OK);
                return;
            }
            // The entry is marked as new input before the file dialog opens, so it counts as
            // changed even if the user then cancels.
            if (stdMapList[lCurNo].cType == 1)
            {
                stdMapList[lCurNo].cType = 2;
            }

            frm.Title = "约束点数据";

            frm.Filter = "简单要素类;RalteTec 6x点文件(*.wt)|sfclsp;*.wt";
            frm.Multiselect = false;

            if (DialogResult.OK == frm.ShowDialog())
            {
                List<string> strList;
                GetAttFldListByURL(frm.FileName, out strList);
                // The elevation field is kept if the new data has it; otherwise "z" is used if
                // present, else the first field, else an empty string. For example, stored "elev"
                // with new fields {"id","z"} gives "z"; with {"id","h"} it gives "id".
                if (strList.Contains(stdMapList[lCurNo].strPntFld))
                {
                    ;
                }
                else
                {
                    if (strList.Contains("z"))
                    {
                        stdMapList[lCurNo].strPntFld = "z";
                    }
                    else
                    {
                        if (strList.Count > 0)
                            stdMapList[lCurNo].strPntFld = strList[0];
                        else
                            stdMapList[lCurNo].strPntFld = "";
                    }
                    
                }
                // The combo is refilled under the ignore flag, so its handler does not overwrite
                // the field just chosen; the text box and stored path follow.
                WriteComBox(ref comboPNT, strList, stdMapList[lCurNo].strPntFld);
                textPNT.Text = frm.FileName;
                stdMapList[lCurNo].strPntUrl = frm.FileName;
            }
            frm.Close();
        }

        private void textLIN_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBOpenFileDialog frm = new GDBOpenFileDialog();

            if (lCurNo < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请在列表框中选择编辑行！", "提示", MessageBoxButtons.OK);
                return;
            }
            if (stdMapList[lCurNo].cType == 1)
            {
                stdMapList[lCurNo].cType = 2;
            }

            frm.Title = "约束线数据";

            frm.Filter = "简单要素类;RalteTec 6x线文件(*.wl)|sfclsl;*.wl";
            frm.Multiselect = false;

            if (DialogResult.OK == frm.ShowDialog())
            {
                List<string> strList;
                GetAttFldListByURL(frm.FileName, out strList);
                // Same field choice as for point data, applied to the line elevation field.
                if (strList.Contains(stdMapList[lCurNo].strLinFld))
                {
                    ;
                }
                else
                {
                    if (strList.Contains("z"))
                    {
                        stdMapList[lCurNo].strLinFld = "z";

                    }
                    else
                    {
                        if (strList.Count > 0)
                            stdMapList[lCurNo].strLinFld = strList[0];
                        else
                            stdMapList[lCurNo].strLinFld = "";
                    }
                    
                }
                WriteComBox(ref comboLIN, strList, stdMapList[lCurNo].strLinFld);
                textLIN.Text = frm.FileName;
                stdMapList[lCurNo].strLinUrl = frm.FileName;
            }
            frm.Close();
        }

        private void textREG_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBOpenFileDialog frm = new GDBOpenFileDialog();

            if (lCurNo < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("请在列表框中选择编辑行！", "提示", MessageBoxButtons.OK);
                return;
            }
            if (stdMapList[lCurNo].cType == 1)
            {
                stdMapList[lCurNo].cType = 2;
            }

            frm.Title = "分区图数据";

            frm.Filter = "简单要素类;RalteTec 6x区文件(*.wp)|sfclsr;*.wp";
            frm.Multiselect = false;

            // A region map has no elevation field here, so only its path is shown and stored.
            if (DialogResult.OK == frm.ShowDialog())
            {
                textREG.Text = frm.FileName;
                stdMapList[lCurNo].strRegUrl = frm.FileName;
            }
            frm.Close();
        }
    }
    /// <summary>
    /// 标准地层数据
    /// </summary>
    public class StdStratMapInfo
    {
        public byte cType;//0不输入；1已有输入；2输入新的
        /// <summary>
        /// UpdateInfo sets this to the matching entry's position in the stored-record list.
        /// </summary>
        public int objID;//矿体ID
        public string strStratLev;//标准地层的字段
        public string strRegUrl;//区数据
        public string strPntUrl;//点数据
        public string strPntFld;//点高程的字段信息
        public string strLinUrl;//线数据
        public string strLinFld;//线高程的字段信息

        /// <summary>
        /// Sets every string to empty and both numbers to zero, then returns true; entries made
        /// with new keep null strings instead.
        /// </summary>
        private bool StruStdStratMapInfo()
        {
            strStratLev = "";
            strRegUrl = "";
            cType = 0;
            objID = 0;
            strPntUrl = "";
            strPntFld = "";
            strLinUrl = "";
            strLinFld = "";
            return true;
        }
    }//End Class

}//End namesapce
