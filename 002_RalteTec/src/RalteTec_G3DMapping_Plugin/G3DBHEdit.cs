/*
 * Edits the hole records and layer rows held in two feature-class stores, `bHole` and `bHoleLay`,
 * for holes that fall inside a map rectangle. `InitData` reads a point style from the first
 * feature in the rectangle and opens both stores, setting `initSuccess0` and `initSuccess1`. It
 * then fills `hCodeList` and the combo box. Choosing a code loads that hole's fields and layer
 * rows into the text boxes and grid, and flashes the hole on the map. The layer buttons change
 * only the grid and set `NeedUpdate`. Update and OK write back through `AddNewZK_ZKlay` in
 * new-hole mode, or through `UpdatData` otherwise, and both need both stores open. `AllPntInfo` is
 * the point style used for every hole write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RalteTec.Geologic.Model.TraitModel;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects.Geometry;
using RalteTec.MapEditor.Plugin;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Info;
using RalteTec.MapEditor.Plugin.Edit.GraphEdit;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
namespace RalteTec_G3DMapping_Plugin
{
    public partial class G3DBHEdit : DevExpress.XtraEditors.XtraForm
    {
        public delegate void EventHandIn(double x, double y,EventArgs e); 

        /// <summary>
        /// `OnCatchDot` is raised from `checkBoxAddNewZK_CheckedChanged` with the new checked
        /// state, so the owner learns when new-hole mode starts or ends. Coordinates can be handed
        /// back to the form through `InCatchDot`.
        /// </summary>
        public delegate void EventHandOut(bool b, EventArgs e);
        public event EventHandOut OnCatchDot;

        /// <summary>
        /// Set by `GetZKSelHoleCode` to the number of holes found in `editRect`, and reset to 0
        /// when none are found.
        /// </summary>
        public int nHoleCount = 0;
        public MapControl control;
        /// <summary>
        /// Layer store opened by `InitZKLay`. Every layer read, delete and write in this form goes
        /// through this one instance.
        /// </summary>
        private BHoleLay bHoleLay;
        /// <summary>
        /// Hole store opened by `InitZK`. Code lookups, rectangle queries, OID lookups, adds and
        /// deletes all use this instance.
        /// </summary>
        private BHole bHole;
        /// <summary>
        /// Rectangle passed to `InitData`. `GetZKSelHoleCode` queries holes with it, and
        /// `buttonOpenHole_Click` resets it to null.
        /// </summary>
        private Rect editRect = null;
        /// <summary>
        /// Path of the hole store. Besides being opened, it is matched case-insensitively against
        /// map layer URLs to find the layer to flash.
        /// </summary>
        public string holeStr;
        public string holeLayStr;
        /// <summary>
        /// Codes shown in the combo box. `InitCodeList` appends to it, while `GetZKSelHoleCode`
        /// replaces its contents; `InitComBox` copies it into the combo.
        /// </summary>
        public List<string> hCodeList;
        public bool addNew;

       
        /// <summary>
        /// `initSuccess0` is true once the hole store is open and `initSuccess1` once the layer
        /// store is open. Selecting a code needs only the first, while OK, Update and hole deletion
        /// return at once unless both are true.
        /// </summary>
        private bool initSuccess0, initSuccess1;
        /// <summary>
        /// Becomes true once `AddNewZK_ZKlay` has written the new hole. `buttonOK_Click` skips
        /// adding again when it is set, so pressing Update and then OK does not add the hole twice.
        /// </summary>
        private bool hasUpDate = false;
        /// <summary>
        /// Set by the add, insert, delete and clear layer buttons. `buttonOK_Click` calls
        /// `UpdatData` only when this is set, and the Update button clears it after saving. Edits
        /// made only in the text boxes do not set it.
        /// </summary>
        private bool NeedUpdate = false;
        /// <summary>
        /// Point style handed to `bHole` for every add and update. It starts with the constructor's
        /// defaults, `InitData` can replace it with the style of a feature already in the store,
        /// and `simpleButton1_Click` passes it to the `EditGraphParam` dialog.
        /// </summary>
        PntInfo AllPntInfo = null;
       
        /// <summary>
        /// `SetFocus` comes from User32. It is only called in `G3DBHEdit_FormClosed`, to move focus
        /// to the main window handle after this form closes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")] //导入User32.dll  
        private static extern IntPtr SetFocus(IntPtr hWnd); //声明API函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public G3DBHEdit(MapControl ctrl)
        {

            // The map control is stored before anything else and may be null. Flashing, refreshing
            // and `EndFlash` calls check it before use.
            control = ctrl;
            InitializeComponent();

            // The check box already starts unchecked, so this assignment raises no
            // `CheckedChanged`. The lines below therefore set the mode fields and visibility
            // directly.
            checkBoxAddNewZK.Checked = false;

            addNew = false;
            labelAddNewZK.Visible = false;
            textBoxAddNewZkCode.Visible = false;
            hCodeList = new List<string>();
            // Adds the eleven columns whose indexes every other method uses. It must run exactly
            // once, because a second call would append eleven more columns.
            InitGridView();

            // Both stores start closed. Until `InitData` opens them, the two flags below stay
            // false and selection, OK, Update and delete do nothing.
            bHole = new BHole();
            bHoleLay = new BHoleLay();
            holeStr = "";
            holeLayStr = "";
            textBoxHolePath.Text = holeStr;
            textBoxHoleLayPath.Text = holeLayStr;
            initSuccess0 = false;
            initSuccess1 = false;
            // Default point style used when `InitData` finds no `PntInfo` in the hole store.
            AllPntInfo = new PntInfo();
            AllPntInfo.LibID = 0;
            AllPntInfo.SymID = 43;
            AllPntInfo.Height = 150;
            AllPntInfo.Width = 150;
            AllPntInfo.OutPenW[0] = 10;
            AllPntInfo.OutPenW[1] = AllPntInfo.OutPenW[2] = 10;
            AllPntInfo.BackClr = 9;
        }


        /// <summary>
        /// Writes picked coordinates into the X and Y boxes as plain `ToString` text, in the
        /// current culture. The same boxes are parsed back with `double.TryParse` when saving.
        /// </summary>
        public void InCatchDot(double x,double y)
        {
            textBoxX.Text = x.ToString();
            textBoxY.Text = y.ToString();
        }
        /// <summary>
        /// 初始化钻孔分层地图部分数据
        /// </summary>
        /// <param name="hLayStr">钻孔分层数据地址</param>
        /// <returns>布尔型、成功True 失败False</returns>
        public bool InitZKLay(string hLayStr)
        {
            // The path is stored and shown even when the open below fails, so the text box can
            // show a path that was not opened.
            holeLayStr = hLayStr;
            textBoxHoleLayPath.Text = holeLayStr;
            if (bHoleLay == null)
            {
                bHoleLay = new BHoleLay();
            }

            if (bHoleLay == null)
            {
                return false;
            }
            
            // A return value below 1 from `Open` counts as failure. `isOpen` is then checked as a
            // second condition, so both must agree for the method to return true.
            if(bHoleLay.Open(holeLayStr)<1)
            {
                return false;
            }

            if(!bHoleLay.isOpen())
            {
                return false;
            }
            else
            {

                return true;
            }
        }

        /// <summary>
        /// 初始化钻孔地图部分数据
        /// </summary>
        /// <param name="hStr">钻孔数据地址</param>
        /// <returns>布尔型、成功True 失败False</returns>
        public bool InitZK(string hStr)
        {
            // Same steps as `InitZKLay`, applied to the hole store. The result becomes
            // `initSuccess0` in `InitData`.
            holeStr = hStr;
            textBoxHolePath.Text = holeStr;
            if (bHole == null)
            {
                bHole = new BHole();
            }

            if (bHole == null)
            {
                return false;
            }

            if (bHole.Open(holeStr) < 1)
            {
                return false;
            }

            if (!bHole.isOpen())
            {
                return false;
            }
            else
            {

                return true;
            }

        }
        /// <summary>
        /// 处理数据
        /// </summary>
        /// <param name="rect">编辑区域</param>
        /// <param name="zkStr">钻孔地址</param>
        /// <param name="zkLay">钻孔分层地址</param>
        public void InitData(RalteTec.GeoObjects.Geometry.Rect rect, string zkStr, string zkLay)
        {
            // A temporary feature class is opened on the hole path only to read a point style. It
            // is closed below, and the long-lived stores are opened afterwards by `InitZK` and
            // `InitZKLay`.
            SFeatureCls feacls = new SFeatureCls();
            if(feacls.Open(zkStr))
            {
                
                QueryDef querydef = new QueryDef();
                querydef.SetRect(rect, SpaQueryMode.SpaQuery_Intersect);
                RecordSet recordset = feacls.Select(querydef);
                // If the rectangle query returns no record set, `ID` stays 1, so the style is read
                // from object 1.
                Int64 ID = 1;
                if (recordset != null)
                {
                    // Only the first record's ID is needed. The record set is detached and
                    // disposed straight after reading it.
                    recordset.MoveFirst();
                    ID = recordset.CurrentID;
                    recordset.Detach();
                    recordset.Dispose();
                    recordset = null;
                }
                // If GetInfo does not return a PntInfo, the style held so far is kept.
                AllPntInfo = feacls.GetInfo(ID) as PntInfo ?? AllPntInfo;

            }
            // Runs whether or not `Open` succeeded, so the temporary feature class is always
            // released.
            feacls.Close();
            feacls.Dispose();
            feacls = null;
            // Order matters here. `GetZKSelHoleCode` fills the combo and sets its index, which can
            // raise `SelectedIndexChanged`. That handler does nothing unless `initSuccess0` is
            // already set, so `InitZK` must run first. `editRect` must also be set before the
            // query uses it.
            initSuccess0 = InitZK(zkStr);
            initSuccess1 = InitZKLay(zkLay);
            editRect = rect;
            GetZKSelHoleCode();

         }

        /// <summary>
        /// 处理数据
        /// </summary>
        /// <param name="reg">数据</param>
        /// <param name="num">数据个数</param>
        /// <param name="zkStr">钻孔地址</param>
        /// <param name="zkLay">钻孔分层地址</param>
        public void InitData(Dot[] reg, int num, string zkStr, string zkLay)
        {
        }

        /// <summary>
        /// 处理数据
        /// </summary>
        /// <param name="holeCode">钻孔编码</param>
        /// <param name="zkStr">钻孔地址</param>
        /// <param name="zkLay">钻孔分层地址</param>
        public void InitData(string holeCode, string zkStr, string zkLay)
        {

        }

        /// <summary>
        /// 处理数据
        /// </summary>
        /// <param name="oid">钻孔OID</param>
        /// <param name="zkStr">钻孔地址</param>
        /// <param name="zkLay">钻孔分层地址</param>
        public void InitData(int oid, string zkStr, string zkLay)
        {

        }

        /// <summary>
        /// 处理数据
        /// </summary>
        /// <param name="line">数据</param>
        /// <param name="num">数据个数</param>
        /// <param name="searchR">搜索半径</param>
        /// <param name="zkStr">钻孔地址</param>
        /// <param name="zkLay">钻孔分层地址</param>
        public void InitData(Dot[] line, int num, double searchR, string zkStr, string zkLay)
        {

        }

        /// <summary>
        /// 处理数据
        /// </summary>
        /// <param name="dot">数据</param>
        /// <param name="dXOffset">X偏距</param>
        /// <param name="dYOffset">Y偏距</param>
        /// <param name="type">0虚张布局，1圆形钻孔，2矩形钻孔，3多边形钻孔</param>
        /// <param name="zkStr">钻孔地址</param>
        /// <param name="zkLay">钻孔分层地址</param>
        public void InitData(Dot dot, double dXOffset, double dYOffset, short type, string zkStr, string zkLay)
        {

        }

        public void InitVirtualData()
        {

        }
        /// <summary>
        /// 初始化分层数据表
        /// </summary>
        public void InitGridView()
        {
            // Columns are read everywhere by index, not by name. 0 is the row number (read-only),
            // 1 `strStratCode`, 2 `strStratLevel`, 3 `strStratName`, 4 `dTopDepth`, 5 `dBtmDepth`,
            // 6 `fZenith`, 7 `fAzimuth`, 8 `strLayDes`, 9 `lPatNO` and 10 `lBKClr`. The C-numbered
            // names do not follow this order.
            dataGridView.Columns.Add("C1", "层号");
            dataGridView.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridView.Columns[0].ReadOnly = true;

            dataGridView.Columns.Add("C3", "层编码");
            dataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            dataGridView.Columns.Add("C6", "层级别");
            dataGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            dataGridView.Columns.Add("C2", "层名称");
            dataGridView.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            dataGridView.Columns.Add("C5", "层顶埋深");
            dataGridView.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            dataGridView.Columns.Add("C4", "层底埋深");
            dataGridView.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            dataGridView.Columns.Add("C8", "天顶角");
            dataGridView.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            dataGridView.Columns.Add("C9", "方位角");
            dataGridView.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            dataGridView.Columns.Add("C7", "层描述");
            dataGridView.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            dataGridView.Columns.Add("C11", "图案");
            dataGridView.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            dataGridView.Columns.Add("C10", "背景色");
            dataGridView.Columns[10].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            dataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // With full-row selection, clicking any cell selects its row. That keeps
            // `SelectedRows` non-empty for the insert and delete buttons, which check it.
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
           
        }

        /// <summary>
        /// Appends the first `num` entries of `str` to `hCodeList` without clearing it, so
        /// duplicates are kept. `num` must not exceed `str.Length`, or indexing throws. The combo
        /// only changes once `InitComBox` is called afterwards.
        /// </summary>
        public void InitCodeList (string[] str,int num)
        {
            if (str == null || num <= 0)
            {
                return;
            }

            if (hCodeList == null)
            {
                return;
            }
           

            for(int i=0;i<num;i++)
            {
                hCodeList.Add(str[i]);
            }
        }
        /// <summary>
        /// 初始化钻孔编码下拉列表
        /// </summary>
        public void InitComBox()
        {
            // Rebuilds the combo from `hCodeList` and selects the first entry, which loads that
            // hole. With an empty list nothing is selected and the grid is left as it was.
            comboBoxBHole.Properties.Items.Clear();
            foreach (var str in hCodeList)
            {
                comboBoxBHole.Properties.Items.Add(str);
            }

            if (comboBoxBHole.Properties.Items.Count >= 1)
            {
                comboBoxBHole.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// 新建钻孔触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxAddNewZK_CheckedChanged(object sender, EventArgs e)
        {
            // In new-hole mode the combo and delete button are disabled, so the selected existing
            // hole cannot change or be deleted while the new one is being entered.
            addNew = checkBoxAddNewZK.Checked;
            labelAddNewZK.Visible = addNew;
            textBoxAddNewZkCode.Visible = addNew;
            comboBoxBHole.Enabled = !addNew;
            buttonDelHole.Enabled = !addNew;

            if (OnCatchDot != null)
                OnCatchDot(checkBoxAddNewZK.Checked, e);
         }

        public bool GetProcess(double index, string s)
        {
            return true;
        }

        /// <summary>
        /// 改变钻孔编码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxBHole_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing until the hole store has opened. A negative index, for example after
            // the combo is cleared, also stops here.
            if (!initSuccess0)
            {
                return;
            }

            if (comboBoxBHole.SelectedIndex < 0)
            {
                return;
            }

            // The grid is cleared before the lookup, so a hole with no layers shows an empty grid.
            // If `GetDataByCode` finds nothing, the text boxes keep whatever values they held.
            dataGridView.Rows.Clear();
            string holeCode = comboBoxBHole.Properties.Items[comboBoxBHole.SelectedIndex].ToString();

            BHData holeData = new BHData();
            PntInfo holeInfo = new PntInfo();
            if (bHole.GetDataByCode(holeCode, ref holeData)>=1)
            {
                textBoxDepth.Text = holeData.dDepth.ToString();
                textBoxZ.Text = holeData.d3dBBHCoord.Z.ToString();
                textBoxX.Text= holeData.d3dBBHCoord.X.ToString();
                textBoxY.Text = holeData.d3dBBHCoord.Y.ToString();
                textBoxZKType.Text = holeData.sHoleType.ToString();
                
                textBoxfAvail.Text = holeData.fAvail.ToString();

                textBoxDES.Text = holeData.strRemark;
            }

             //展现分层数据
            BHLayData[] data = null;
            // When the layer store is not open, the method returns here, and the flashing further
            // down is skipped as well.
            if(!bHoleLay.isOpen())
            {
                return;
            }

            // Layers are read in two calls. The first, with a count of 0, returns how many layers
            // the hole has; the array is then sized and filled by the second. For 3 layers, the
            // first call returns 3, a 3-element array is made and the second call fills it.
            int num = 0;
            num= bHoleLay.GetData(holeCode, ref data,num);
            if(num<=0)
            {
                return;
            }
            data = new BHLayData[num];
            bHoleLay.GetData(holeCode, ref data,num);
            // `i` runs from 1 so column 0 shows 1..num while data is read at `i-1`. Depths are
            // shown to four decimals and angles to two, so a top depth of 12.5 appears as
            // "12.5000".
            for(int i=1; i<=num;i++)
            {
                int index = dataGridView.Rows.Add();
                dataGridView.Rows[index].Cells[0].Value = i.ToString();

                dataGridView.Rows[index].Cells[1].Value = data[i - 1].strStratCode;

                dataGridView.Rows[index].Cells[2].Value = data[i - 1].strStratLevel;

                dataGridView.Rows[index].Cells[3].Value = data[i - 1].strStratName;

                dataGridView.Rows[index].Cells[4].Value = data[i - 1].dTopDepth.ToString("0.0000");

                dataGridView.Rows[index].Cells[5].Value = data[i - 1].dBtmDepth.ToString("0.0000");

                dataGridView.Rows[index].Cells[6].Value = data[i - 1].fZenith.ToString("0.00");

                dataGridView.Rows[index].Cells[7].Value = data[i - 1].fAzimuth.ToString("0.00");

                dataGridView.Rows[index].Cells[8].Value = data[i - 1].strLayDes;

                dataGridView.Rows[index].Cells[9].Value = data[i - 1].lPatNO.ToString();

                dataGridView.Rows[index].Cells[10].Value = data[i - 1].lBKClr.ToString();
            }


            if(control==null)
            {
                return;
            }

            RalteTec.GeoMap.Map map = control.ActiveMap;
            
            if (map.LayerCount <= 0)
                return ;

           
            // Flashing uses the map's layer of the borehole class being edited, with the OID that
            // matches the hole code. EndFlash first stops any hole that is still flashing.
            RalteTec.GeoMap.MapLayer layer = null;
            // Looks for the layer whose URL equals `holeStr`, ignoring case. If several match, the
            // last one is used; if none match, nothing flashes.
            for (int i = 0; i < map.LayerCount; i++)
                if (string.Compare(map.get_Layer(i).URL, holeStr, true) == 0) layer = map.get_Layer(i);
            if (layer == null)
                return;
            Int64 id = bHole.GetOID(holeCode);

            control.EndFlash();
            control.StartFlash(layer, id, 500, 6, 5);
        }
        /// <summary>
        /// 添加钻孔分层触发事件
        /// </summary>
        public void AddNewZK_ZKlay()
        {
            // Cleared first and left false on every early return below, so `buttonOK_Click` tries
            // the add again. It only becomes true after the hole has been written.
            this.hasUpDate = false;
            if (textBoxAddNewZkCode.Text == "")
            {
                MessageBox.Show("请输入钻孔编码！", "提示");
                return;
            }
            // A new code must not already be in the hole store. Empty fields are then checked in
            // the order depth, Z, Y, X and type, and the first empty one stops the add with a
            // message.
            if (bHole.IsHoleCodeExist(textBoxAddNewZkCode.Text))
            {
                MessageBox.Show("钻孔编码已存在，请重新输入！", "提示");
                return;
            }
            BHData holeData = new BHData();
            PntInfo holeInfo = new PntInfo();
                    
            if(textBoxDepth.Text=="")
            {
                MessageBox.Show("请输入钻孔埋深！", "提示");
                return;
            }
            if (textBoxZ.Text == "")
            {
                MessageBox.Show("请输入钻孔标高！", "提示");
                return;
            }
            if (textBoxY.Text == "")
            {
                MessageBox.Show("请输入Y！", "提示");
                return;
            }
            if (textBoxX.Text == "")
            {
                MessageBox.Show("请输入X！", "提示");
                return;
            }
            if (textBoxZKType.Text == "")
            {
                MessageBox.Show("请输入钻孔类型！", "提示");
                return;
            }

            // A non-numeric depth returns quietly like the fields below.
            if (!double.TryParse(textBoxDepth.Text, out holeData.dDepth))
            {
                return;
            }
            // `z` is reused as the parse target for Z, X and Y in turn. Each value is copied into
            // `dot` before the next parse overwrites it.
            Dot3D dot = new Dot3D();
            double z = 0;
            if(!double.TryParse(textBoxZ.Text,out z))
            {
                return;
            }
            dot.Z = z;
            if (!double.TryParse(textBoxX.Text, out z))
            {
                return;
            }
            dot.X = z;
            if (!double.TryParse(textBoxY.Text, out z))
            {
                return;
            }
            dot.Y = z;
            holeData.d3dBBHCoord = dot;
            short sType = 0;
            if(!short.TryParse(textBoxZKType.Text,out sType))
            {
                return;
            }
            holeData.sHoleType = sType;
            // An empty or non-numeric reliability leaves the new hole's default.
            float avail = 0;
            if (float.TryParse(textBoxfAvail.Text, out avail))
            {
                holeData.fAvail = avail;
            }
            holeData.strRemark = textBoxDES.Text;
            holeData.strHoleCode = textBoxAddNewZkCode.Text;
            // `holeInfo` is the same `AllPntInfo` object, so the new hole is written with the
            // form's current point style.
            holeInfo = AllPntInfo;


            // The new hole is added and then passed to `UpdateHoleData`, the same pair of calls
            // `UpdatData` uses after re-adding a hole.
            bHole.AddData(holeData,holeInfo);
            bHole.UpdateHoleData(holeData, AllPntInfo);
            // With an empty grid only the hole record is written, and `hasUpDate` is set before
            // returning.
            int index = dataGridView.Rows.Count;
            if (index <= 0)
            {
                hasUpDate = true;
                return;
            }
            // One `BHLayData` per grid row, in grid order. All of them share one default `LinInfo`
            // style.
            BHLayData[] data = new BHLayData[index];
            RalteTec.GeoObjects.Info.LinInfo linInfo = new RalteTec.GeoObjects.Info.LinInfo();
            double depth = 0;
            int inum = 9;
                     
            for (int i = 0; i < index; i++)
            {
                data[i] = new BHLayData();
                // Each layer becomes a vertical two-point segment at the hole's X and Y. Its Z
                // values are the hole's Z minus the top and bottom depths. For Z 100, top 2.5 and
                // bottom 7, the points lie at 97.5 and 93; an unparsable depth counts as 0.
                RalteTec.GeoObjects.Geometry.Dot3D[] dotCoords = new RalteTec.GeoObjects.Geometry.Dot3D[2];
                dotCoords[0] = new RalteTec.GeoObjects.Geometry.Dot3D();
                dotCoords[1] = new RalteTec.GeoObjects.Geometry.Dot3D();
                dotCoords[0].X = holeData.d3dBBHCoord.X;
                dotCoords[0].Y = holeData.d3dBBHCoord.Y;
                dotCoords[1].X = holeData.d3dBBHCoord.X;
                dotCoords[1].Y = holeData.d3dBBHCoord.Y;
                // Rows made by the add and insert buttons have "1" in every cell.
                // `Value.ToString()` therefore has a value to work on for those rows.
                if (!double.TryParse(dataGridView.Rows[i].Cells[4].Value.ToString(), out z))
                {
                    z = 0;
                }
                dotCoords[0].Z = holeData.d3dBBHCoord.Z - z;

                if (!double.TryParse(dataGridView.Rows[i].Cells[5].Value.ToString(), out z))
                {
                    z = 0;
                }
                dotCoords[1].Z = holeData.d3dBBHCoord.Z - z;

                data[i].d3dLayLin = dotCoords;
                data[i].strHoleCode = textBoxAddNewZkCode.Text;
                data[i].strStratCode = dataGridView.Rows[i].Cells[1].Value.ToString();
                data[i].strStratLevel = dataGridView.Rows[i].Cells[2].Value.ToString();
                data[i].strStratName = dataGridView.Rows[i].Cells[3].Value.ToString();
                // An unparsable depth is saved as 0 and "0" is written back into the cell, so the
                // grid shows what was stored. The angle columns work the same way.
                if (!double.TryParse(dataGridView.Rows[i].Cells[4].Value.ToString(), out depth))
                {
                    depth = 0;
                    dataGridView.Rows[i].Cells[4].Value = depth.ToString();
                }
                data[i].dTopDepth = depth;
                if (!double.TryParse(dataGridView.Rows[i].Cells[5].Value.ToString(), out depth))
                {
                    depth = 0;
                    dataGridView.Rows[i].Cells[5].Value = depth.ToString();
                }
                data[i].dBtmDepth = depth;

                if (!double.TryParse(dataGridView.Rows[i].Cells[6].Value.ToString(), out depth))
                {
                    depth = 0;
                    dataGridView.Rows[i].Cells[6].Value = depth.ToString();
                }
                data[i].fZenith = (float)depth;

                if (!double.TryParse(dataGridView.Rows[i].Cells[7].Value.ToString(), out depth))
                {
                    depth = 0;
                    dataGridView.Rows[i].Cells[7].Value = depth.ToString();
                }
                data[i].fAzimuth = (float)depth;

                data[i].strLayDes = dataGridView.Rows[i].Cells[8].Value.ToString();

                // An unparsable pattern number becomes 0 and an unparsable background colour
                // becomes 9. Each fallback is also written back into its cell.
                if (!int.TryParse(dataGridView.Rows[i].Cells[9].Value.ToString(), out inum))
                {
                    inum = 0;
                    dataGridView.Rows[i].Cells[9].Value = inum.ToString();
                }
                data[i].lPatNO = inum;


                if (!int.TryParse(dataGridView.Rows[i].Cells[10].Value.ToString(), out inum))
                {
                    inum = 9;
                    dataGridView.Rows[i].Cells[10].Value = inum.ToString();
                }
                data[i].lBKClr = inum;

            }
            
            // All rows are added in one call with their count, followed by `UpdateData` with the
            // same array, as in `UpdatData`.
            bHoleLay.AddData(data, index, linInfo);
            bHoleLay.UpdateData(data, index, linInfo);
            holeData.Dispose();
            hasUpDate = true;
        }

        /// <summary>
        /// 更新钻孔分层触发事件
        /// </summary>
        public void UpdatData()
        {
            // Does nothing without a selected code, so in practice this needs a non-empty combo.
            if(comboBoxBHole.SelectedIndex>-1)
            {
                string ZKCode = comboBoxBHole.Properties.Items[comboBoxBHole.SelectedIndex].ToString();
                BHData holeData = new BHData();
                // The stored record is used as the starting point, so any `BHData` fields not set
                // from the form keep the values read here.
                bHole.GetDataByCode(ZKCode, ref holeData);
                double dDepth = 0, dZ = 0, dX = 0, dY = 0;
                short sType = 0;
                float fAvail = 0;
                // An empty or non-numeric box stops the save with a message, before anything is
                // written.
                if (!double.TryParse(textBoxDepth.Text, out dDepth) || !double.TryParse(textBoxZ.Text, out dZ) || !double.TryParse(textBoxX.Text, out dX)
                    || !double.TryParse(textBoxY.Text, out dY) || !short.TryParse(textBoxZKType.Text, out sType) || !float.TryParse(textBoxfAvail.Text, out fAvail))
                {
                    MessageBox.Show("请输入钻孔埋深、标高、X、Y、类型和可靠性！", "提示");
                    return;
                }
                holeData.dDepth = dDepth;
                holeData.d3dBBHCoord.Z = dZ;
                holeData.d3dBBHCoord.X = dX;
                holeData.d3dBBHCoord.Y = dY;
                holeData.sHoleType = sType;
              
                holeData.fAvail = fAvail;
                holeData.strRemark = textBoxDES.Text;
                holeData.strHoleCode = comboBoxBHole.Properties.Items[comboBoxBHole.SelectedIndex].ToString();
                // The hole is rewritten rather than edited in place. It is deleted by code, then
                // added again with the same code and the current point style.
                bHole.DelBoreHole(ZKCode);
                bHole.AddData(holeData, AllPntInfo);
                bHole.UpdateHoleData(holeData, AllPntInfo);
                // With an empty grid the hole's stored layers are deleted and nothing is added.
                int index = dataGridView.Rows.Count;
                if (index <= 0)
                {
                    bHoleLay.DelHoleLayData(ZKCode);
                    bHoleLay.UpdateData(null, 0, new RalteTec.GeoObjects.Info.LinInfo());
                    return;
                }
                BHLayData[] data = new BHLayData[index];
                RalteTec.GeoObjects.Info.LinInfo linInfo = new RalteTec.GeoObjects.Info.LinInfo();
                double depth = 0;
                int inum = 9;
                // Builds the layer rows exactly as `AddNewZK_ZKlay` does, with the same fallbacks
                // and write-backs. The difference is that the hole code comes from the combo.
                for (int i = 0; i < index; i++)
                {
                    data[i] = new BHLayData();
                    RalteTec.GeoObjects.Geometry.Dot3D[] dotCoords = new RalteTec.GeoObjects.Geometry.Dot3D[2];
                    dotCoords[0] = new RalteTec.GeoObjects.Geometry.Dot3D();
                    dotCoords[1] = new RalteTec.GeoObjects.Geometry.Dot3D();
                    dotCoords[0].X = holeData.d3dBBHCoord.X;
                    dotCoords[0].Y = holeData.d3dBBHCoord.Y;
                    dotCoords[1].X = holeData.d3dBBHCoord.X;
                    dotCoords[1].Y = holeData.d3dBBHCoord.Y;
                    if (!double.TryParse(dataGridView.Rows[i].Cells[4].Value.ToString(), out depth))
                    {
                        depth = 0;
                    }
                    dotCoords[0].Z = holeData.d3dBBHCoord.Z - depth;

                    if (!double.TryParse(dataGridView.Rows[i].Cells[5].Value.ToString(), out depth))
                    {
                        depth = 0;
                    }
                    dotCoords[1].Z = holeData.d3dBBHCoord.Z - depth;

                    data[i].d3dLayLin = dotCoords;
                    data[i].strHoleCode = comboBoxBHole.Properties.Items[comboBoxBHole.SelectedIndex].ToString();
                    data[i].strStratCode = dataGridView.Rows[i].Cells[1].Value.ToString();
                    data[i].strStratLevel = dataGridView.Rows[i].Cells[2].Value.ToString();
                    data[i].strStratName = dataGridView.Rows[i].Cells[3].Value.ToString();
                    if (!double.TryParse(dataGridView.Rows[i].Cells[4].Value.ToString(), out depth))
                    {
                        depth = 0;
                        dataGridView.Rows[i].Cells[4].Value = depth.ToString();
                    }
                    data[i].dTopDepth = depth;
                    if (!double.TryParse(dataGridView.Rows[i].Cells[5].Value.ToString(), out depth))
                    {
                        depth = 0;
                        dataGridView.Rows[i].Cells[5].Value = depth.ToString();
                    }
                    data[i].dBtmDepth = depth;

                    if (!double.TryParse(dataGridView.Rows[i].Cells[6].Value.ToString(), out depth))
                    {
                        depth = 0;
                        dataGridView.Rows[i].Cells[6].Value = depth.ToString();
                    }
                    data[i].fZenith = (float)depth;

                    if (!double.TryParse(dataGridView.Rows[i].Cells[7].Value.ToString(), out depth))
                    {
                        depth = 0;
                        dataGridView.Rows[i].Cells[7].Value = depth.ToString();
                    }
                    data[i].fAzimuth = (float)depth;

                    data[i].strLayDes = dataGridView.Rows[i].Cells[8].Value.ToString();

                    if (!int.TryParse(dataGridView.Rows[i].Cells[9].Value.ToString(), out inum))
                    {
                        inum = 0;
                        dataGridView.Rows[i].Cells[9].Value = inum.ToString();
                    }
                    data[i].lPatNO = inum;


                    if (!int.TryParse(dataGridView.Rows[i].Cells[10].Value.ToString(), out inum))
                    {
                        inum = 9;
                        dataGridView.Rows[i].Cells[10].Value = inum.ToString();
                    }
                    data[i].lBKClr = inum;
                }
                
                // Layers are replaced as a whole. All stored layers for the code are deleted and
                // the grid rows added in grid order, so rows removed from the grid disappear from
                // the store.
                bHoleLay.DelHoleLayData(ZKCode);
                bHoleLay.AddData(data, index, linInfo);
                bHoleLay.UpdateData(data, index, linInfo);
            }
        }

        /// <summary>
        /// Needs both stores open, or it returns without closing. In new-hole mode it adds the hole
        /// unless Update already did; otherwise it saves only when a layer button set `NeedUpdate`.
        /// It then stops flashing and closes with `DialogResult.OK`.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!initSuccess0 || !initSuccess1)
            {
                return;
            }
               
            if (checkBoxAddNewZK.Checked && !hasUpDate)
            {
                AddNewZK_ZKlay();
            }
            if(!checkBoxAddNewZK.Checked && NeedUpdate)
            {
                UpdatData();
                NeedUpdate = false;

            }

            if (control!=null)
            {
                control.EndFlash();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 获取当前视图范围内的钻孔列表
        /// </summary>
        /// <returns>布尔型，成功返回true失败返回false</returns>
        public bool GetZKSelHoleCode()
        {
            BHData[] zkData = null;

            // Fills hCodeList with the codes of holes intersecting editRect and rebuilds the combo
            // box from it. Returns false, with the list and combo emptied, when no hole is found.
            int num=bHole.GetDataByRect(editRect, ref zkData,0);
            // Finding no holes empties the list and combo, so the previous hole list does not
            // linger.
            if (num <= 0)
            {
                hCodeList = new List<string>();
                InitComBox();
                nHoleCount = 0;
                return false;
            }
            // Uses the same two-call pattern as the layer read: count first, then allocate and
            // fill. If the second call returns nothing, the method stops with the old list and
            // combo untouched.
            zkData = new BHData[num];
            if(bHole.GetDataByRect(editRect, ref zkData,num)<=0)
            {
                return false;
            }
            if (hCodeList == null)
            {
                hCodeList = new List<string>();
            }
            else
            {
                hCodeList.Clear();
            }
          

            for (int i = 0; i < num; i++)
            {
                hCodeList.Add(zkData[i].strHoleCode);
            }

            // Rebuilding the combo selects its first code, which loads and flashes that hole
            // through `SelectedIndexChanged`.
            InitComBox();
                nHoleCount = num;
                return true;
  
         }

        private void buttonOpenHole_Click(object sender, EventArgs e)
        {
            editRect = null;
            initSuccess0 = false;

            if (bHole != null)
            {
                bHole.Close();
            }

            GDBOpenFileDialog gdbpath = new GDBOpenFileDialog();

            gdbpath.Title = "选择钻孔基本数据";
            gdbpath.Filter = "钻孔简单要素类|sfcls";
            gdbpath.Multiselect = false;

            if (gdbpath.ShowDialog() == DialogResult.OK)
            {
                this.holeStr = gdbpath.FileName;
                textBoxHolePath.Text = holeStr;
            }
            if (holeStr.Contains("GDBP://"))
            {
                initSuccess0 = InitZK(holeStr);

                if (initSuccess0)
                {
                    GetZKSelHoleCode();
                }
            }

        }

        /// <summary>
        /// Same flow for the layer store, except that the open store is not closed first.
        /// `InitZKLay` calls `Open` again on the same object.
        /// </summary>
        private void buttonOpenLay_Click(object sender, EventArgs e)
        {
            initSuccess1 = false;

            GDBOpenFileDialog gdbpath = new GDBOpenFileDialog();
            gdbpath.Title = "选择钻孔分层数据";
            gdbpath.Filter = "分层简单要素类|sfcls";
            gdbpath.Multiselect = false;

            if (gdbpath.ShowDialog() == DialogResult.OK)
            {
                this.textBoxHoleLayPath.Text = gdbpath.FileName;
                holeLayStr = textBoxHoleLayPath.Text;
            }

            if(holeLayStr.Contains("GDBP://"))
            {
                initSuccess1 = InitZKLay(holeLayStr);
            }
        }

        /// <summary>
        /// 插入分层触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonInsertLayer_Click(object sender, EventArgs e)
        {
            // A blank row is inserted above the current row, and rows are renumbered from there
            // down. With rows 1..3 and the second row current, the new row becomes 2 and the old
            // rows 2 and 3 become 3 and 4. Cells 1..10 are filled with "1" so the save loops have
            // values to parse.
            if (dataGridView.SelectedRows.Count > 0)
            {
                int index = dataGridView.CurrentRow.Index;
                dataGridView.Rows.Insert(index, 1);
                for (int i = index; i < dataGridView.Rows.Count; i++)
                {
                    dataGridView.Rows[i].Cells[0].Value = (i + 1).ToString();
                }


                for (int i = 1; i < 11; i++)
                {

                    dataGridView.Rows[index].Cells[i].Value = "1";

                }

                  
            }

            // Set even when no row was selected and nothing was inserted.
            NeedUpdate = true;
        }

        /// <summary>
        /// 新建分层触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddLayer_Click(object sender, EventArgs e)
        {
            // The new row goes at the end, numbered `rowIndex + 1`, with "1" in cells 1..10 like
            // an inserted row.
            int rowIndex = dataGridView.Rows.Add();
     
            dataGridView.Rows[rowIndex].Cells[0].Value = (rowIndex + 1).ToString();

            for (int i = 1; i < 11; i++)
            {
                dataGridView.Rows[rowIndex].Cells[i].Value = "1";
            }

          
            NeedUpdate = true;
        }

        /// <summary>
        /// 删除分层触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDelLayer_Click(object sender, EventArgs e)
        {
            // Removes the current row and renumbers the rows below it. The row that moves into the
            // removed position is then selected. Deleting row 2 of 4 makes the old rows 3 and 4
            // into 2 and 3, and selects the new row 2.
            if (dataGridView.SelectedRows.Count > 0)
            {

                int rowIndex = dataGridView.CurrentRow.Index;
                dataGridView.Rows.RemoveAt(rowIndex);
                for (int i = rowIndex; i < dataGridView.Rows.Count; i++)
                {
                    dataGridView.Rows[i].Cells[0].Value = (i + 1).ToString();
                }

                if (rowIndex < dataGridView.Rows.Count)
                {
                    dataGridView.Rows[rowIndex].Selected = true;
                }
            }

            NeedUpdate = true;
        }

        /// <summary>
        /// 清空分层触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClearLayer_Click(object sender, EventArgs e)
        {
            // Only the grid is emptied. With `NeedUpdate` set, OK then deletes all stored layers
            // of the selected hole through `UpdatData`.
            dataGridView.Rows.Clear();
            NeedUpdate = true;
        }

        /// <summary>
        /// Stops flashing and closes without saving. Anything already written by Update or by hole
        /// deletion stays in the stores.
        /// </summary>
        private void buttonCancle_Click(object sender, EventArgs e)
        {
            if (this.control != null)
            {
                control.EndFlash();
            }
            this.Close();
        }

        /// <summary>
        /// 删除钻孔及分层数据触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDelHole_Click(object sender, EventArgs e)
        {
            // Needs both stores open and a selected code. The hole and its layers are deleted
            // straight away, with no confirmation.
            if (!initSuccess0 || !initSuccess1 || comboBoxBHole.SelectedIndex == -1)
            {
                return;
            }
            int selIndex =comboBoxBHole.SelectedIndex;
            string ZKCode = comboBoxBHole.Properties.Items[comboBoxBHole.SelectedIndex].ToString();
            BHData holeData = new BHData();
            PntInfo holeInfo = new PntInfo();
            RalteTec.GeoObjects.Info.LinInfo linInfo = new RalteTec.GeoObjects.Info.LinInfo();
            // Reopens the hole store with `Open()` and no path if it is not open.
            if (!bHole.isOpen())
            {
                bHole.Open();
            }
            bool result = bHole.DelBoreHole(ZKCode);
            // After each delete, an update call is made with null data, for the hole store and
            // then for the layer store.
            bHole.UpdateHoleData(null, holeInfo);
            bHoleLay.DelHoleLayData(ZKCode);
            bHoleLay.UpdateData(null, 0, linInfo);
            textBoxDepth.Text = "";
            textBoxZ.Text = "";
            textBoxX.Text = "";
            textBoxY.Text = "";
            textBoxZKType.Text = "";
          
            textBoxDES.Text = "";
            // The code is removed only from the combo items. `hCodeList` still holds it, so a
            // later `InitComBox` would list it again.
            comboBoxBHole.Properties.Items.Remove(ZKCode);
            dataGridView.Rows.Clear();

                    // The entry above the deleted one is selected, or index 0 when the first entry
                    // was deleted. Deleting index 2 of 4 selects index 1, which reloads that hole
                    // through the selection handler.
                    if (comboBoxBHole.Properties.Items.Count >= 1)
                    {
                         if(selIndex>=1)
                         {
                         comboBoxBHole.SelectedIndex = selIndex - 1;
                         }
                         else
                         {
                         comboBoxBHole.SelectedIndex = 0;
                         }
                        
                    }
                    else
                    {
                        comboBoxBHole.SelectedIndex = -1;
                    }
               
                
            
        }

        private void ButtonGetXY_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// 更新触发条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonUpdate_Click(object sender, EventArgs e)
        {
            // Unlike OK, this saves whenever the stores are open. In new-hole mode it always calls
            // `AddNewZK_ZKlay`, and otherwise it always calls `UpdatData`. It then refreshes the
            // map and leaves the form open.
            if (!initSuccess0 || !initSuccess1)
            {
                return;
            }

            if (checkBoxAddNewZK.Checked)
            {
                AddNewZK_ZKlay();
            }
            if (!checkBoxAddNewZK.Checked)
            {
                UpdatData();
                NeedUpdate = false;

            }

            if (control != null)
            {
                control.TryRefresh();
            }
        }
        /// <summary>
        /// 打开点图形参数编辑框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The dialog receives `AllPntInfo`, the same style object used for later hole writes.
            // The dialog's result is not checked.
            EditGraphParam param = new EditGraphParam(AllPntInfo);
            param.ShowDialog();
        }

        private void textBoxfAvail_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int inum = 0;
            if (!int.TryParse(textBoxfAvail.Text, out inum))
            {
                inum = 0;
            }
            if (inum == 0)
            {
                inum = 1;
                textBoxfAvail.Text = inum.ToString();
            }
            else if (inum == 1)
            {
                inum = 0;
                textBoxfAvail.Text = inum.ToString();
            }
        }

        /// <summary>
        /// Swaps the text between 0 and 1. Text that is not an integer counts as 0 and becomes "1",
        /// and any other integer, such as 2, is left unchanged.
        /// </summary>
        private void textBoxfAvail_DoubleClick(object sender, EventArgs e)
        {
            int inum = 0;
            if (!int.TryParse(textBoxfAvail.Text, out inum))
            {
                inum = 0;
            }
            if (inum == 0)
            {
                inum = 1;
                textBoxfAvail.Text = inum.ToString();
            }
            else if (inum == 1)
            {
                inum = 0;
                textBoxfAvail.Text = inum.ToString();
            }
        }

        private void G3DBHEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether from OK, Cancel or the window frame, and hands focus
            // back to the main window handle.
            SetFocus(XHelp.GetMainWindowHandle());
        }
    }
}
