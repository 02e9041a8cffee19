/*
 * Edits the zone settings of a borehole point layer's standard strata. The state-change handler
 * registered in OnCreate keeps Activelayer current and enables the command only for an active
 * point layer whose m_geoType is 2052. Until the first state change Activelayer stays null, and
 * OnClick does nothing. OnClick builds the ".Std" and ".Map" table URLs from the layer URL and
 * gathers distinct level codes through ReadTable. It then shows DlgStdInfoSet and passes the
 * edited entries to SaveStdMapInfo, which updates or appends records in the map table.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Map;
using RalteTec.G3DMappingBase;
using RalteTec_G3DMapping_Plugin;

namespace RalteTec.G3DStratRegModel
{
    public class CmdSetStdLayReg :ICommand
    {
        /// <summary>
        /// Set from the hook passed to OnCreate; the state handler uses it to find the active layer
        /// and to toggle this command.
        /// </summary>
        private IApplication hk = null;
      
        /// <summary>
        /// Replaced on every state change; null means OnClick returns at once.
        /// </summary>
        private GMSimpleLayer Activelayer;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get { return RalteTecPluginModelingFun.Properties.Resources.zkEditTable; }
        }

        public string Caption
        {
            get { return "设置标准地层与分区信息"; }
        }

        public string Category
        {
            get { return "钻孔建模"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return ""; }
        }

        public string Name
        {
            get { return "SetStdGeoRegInfo"; }
        }

        public string Tooltip
        {
            get { return ""; }
        }

        /// <summary>
        /// Edits the zone information of the active borehole layer (the table at its URL with
        /// "/sfcls/" as "/ocls/" plus ".Map", which modelling reads) for the level codes of its
        /// standard layer table, and saves what the dialog returns.
        /// </summary>
        public void OnClick()
        {
            if (Activelayer == null || Activelayer.m_mapLayer == null)
            {
                return;
            }
            string url = Activelayer.m_mapLayer.URL;
            // Replace changes every "/sfcls/" in the URL, e.g. "a/sfcls/b" gives "a/ocls/b.Map".
            string mapUrl = url.Replace("/sfcls/", "/ocls/") + ".Map";
            List<string> levels = new List<string>();
            // The suffix is added before the same replacement, so "a/sfcls/b" reads
            // "a/ocls/b.Std"; if that table can't be opened the list is empty and the dialog gets
            // no levels.
            foreach (Record record in ReadTable((url + ".Std").Replace("/sfcls/", "/ocls/")))
            {
                string level = (string)record.GetValue("分层级别");
                // Levels keep first-seen order with empties and repeats dropped, e.g.
                // "1","2","1","" gives ["1","2"].
                if (!string.IsNullOrEmpty(level) && !levels.Contains(level))
                {
                    levels.Add(level);
                }
            }
            // The dialog receives the map table URL and the level list before it is shown.
            DlgStdInfoSet dlg = new DlgStdInfoSet();
            dlg.SetMapUrl(mapUrl);
            dlg.SetStrCodeList(levels);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                List<StdStratMapInfo> infos = null;
                dlg.GetStdMapInfo(ref infos);
                SaveStdMapInfo(mapUrl, infos);
            }
            // Runs after both OK and cancel, since a form shown with ShowDialog is not disposed by
            // closing.
            dlg.Dispose();
        }

        /// <summary>
        /// The records of a table, in its order (none when it can't be opened).
        /// </summary>
        private static List<Record> ReadTable(string url)
        {
            List<Record> records = new List<Record>();
            ObjectCls cls = new ObjectCls();
            // On a failed open the empty list is returned without calling Close.
            if (!cls.Open(url))
            {
                return records;
            }
            RecordSet rcdSet = cls.Select(new QueryDef());
            for (rcdSet.MoveFirst(); !rcdSet.IsEOF; rcdSet.MoveNext())
            {
                records.Add(cls.GetAtt(rcdSet.CurrentID));
            }
            cls.Close();
            return records;
        }

        /// <summary>
        /// Writes the levels back: a changed level (cType 2) over its loaded record (objID is its
        /// place in the table), a level entered anew (cType 0 with a file chosen) as a new record.
        /// </summary>
        private static void SaveStdMapInfo(string mapUrl, List<StdStratMapInfo> infos)
        {
            ObjectCls cls = new ObjectCls();
            // Create is only tried when Open fails; a Create result of zero or less leaves the
            // table unwritten.
            if (!cls.Open(mapUrl) && cls.Create(mapUrl) <= 0)
            {
                return;
            }
            RecordSet rcdSet = cls.Select(new QueryDef());
            // Record IDs in cursor order, so objID works as an index, e.g. objID 1 means the
            // second record's ID.
            List<long> ids = new List<long>();
            for (rcdSet.MoveFirst(); !rcdSet.IsEOF; rcdSet.MoveNext())
            {
                ids.Add(rcdSet.CurrentID);
            }
            foreach (StdStratMapInfo info in infos)
            {
                // An entry counts as entered when any of the region, point or line paths is set.
                bool entered = !string.IsNullOrEmpty(info.strRegUrl) || !string.IsNullOrEmpty(info.strPntUrl) || !string.IsNullOrEmpty(info.strLinUrl);
                if (info.cType == 1 || (info.cType == 0 && !entered))
                {
                    continue;
                }
                Record record = new Record();
                record.SetValue("分层级别", info.strStratLev);
                record.SetValue("分区图路径", info.strRegUrl);
                record.SetValue("约束点路径", info.strPntUrl);
                record.SetValue("点高程字段", info.strPntFld);
                record.SetValue("约束线路径", info.strLinUrl);
                record.SetValue("线高程字段", info.strLinFld);
                // With ids [10, 11], cType 2 and objID 1 updates record 11, while objID 5 is out
                // of range and is appended as a new record, as is any other cType.
                if (info.cType == 2 && info.objID < ids.Count)
                {
                    cls.UpdateAtt(ids[info.objID], record);
                }
                else
                {
                    cls.Append(record);
                }
            }
            cls.Close();
        }

        public void OnCreate(IApplication hook)
        {
            hk = hook;
            if (hk != null)
            {
                // From here on, enabling and disabling follow the application's state changes.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Enabled only when an active point layer exists and its m_geoType is 2052; otherwise
            // disabled.
            Activelayer = GMRunTime.GetActiveLayerByClsGeoType(hk, GeomType.GeomPnt);

            if (Activelayer != null)
            {
                if (Activelayer.m_geoType == 2052)
                {
                    hk.PluginContainer.PluginEnable(this, true);
                }
                else
                {
                    hk.PluginContainer.PluginEnable(this, false);
                }
            }
            else
            {
                hk.PluginContainer.PluginEnable(this, false);
            }
        }
        #endregion
    }
}
