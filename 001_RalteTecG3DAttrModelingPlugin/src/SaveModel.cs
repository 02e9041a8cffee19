/*
 * Saves the volume model of a GeoViewAnalysis, asking the user for output settings through
 * DlgSaveModel before each save. When the view reports cut entries, the code runs one dialog and
 * one save per entry. Otherwise a single dialog leads to one save that passes null instead of an
 * entry.
 */
namespace RalteTec.G3DAttrModeling.Plugin
{
    using RalteTec.G3DAttrModeling.Plugin.RendersetDialog;
    using RalteTec.Geologic.Model.VolumeModel;
    using RalteTec.GeoObjects.Geometry;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class SaveModel
    {
        public static void SaveVolumeModel(GeoViewAnalysis view)
        {
            int row = 0;
            int col = 0;
            int rasType = 0;
            string strPath = "";
            string strSfcls = "";
            string strText = "";
            string strSur = "";
            int Radio = 0;
            List<Dots> dotList = new List<Dots>();
            // Fills dotList with the view's cut entries; its count decides which branch runs
            // below.
            view.GetCutParam(ref dotList,ref Radio);

            GeoRangeInfo rev = view.getRange();

            if (dotList.Count > 0)
            {
                // A cancelled dialog skips only its own entry; each later entry still gets its own
                // dialog.
                for (int i = 0; i < dotList.Count; i++)
                {
                    DlgSaveModel dlg = new DlgSaveModel();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        row = dlg.m_Row;
                        col = dlg.m_Col;
                        rasType = dlg.m_RasType;
                        strPath = dlg.m_strPath;
                        strSfcls = dlg.m_strSfcls;
                        strText = dlg.m_strText;
                        strSur = dlg.m_strSur;
                        // Each save gets the settings from its own dialog together with the cut
                        // entry at index i.
                        view.SaveModel(row, col, rasType, strPath, strSfcls, strText, strSur, dotList[i]);
                    }
                    dlg.Close();
                }
            }

            else
            {
                DlgSaveModel dlg = new DlgSaveModel();

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    row = dlg.m_Row;
                    col = dlg.m_Col;
                    rasType = dlg.m_RasType;
                    strPath = dlg.m_strPath;
                    strSfcls = dlg.m_strSfcls;
                    strText = dlg.m_strText;
                    strSur = dlg.m_strSur;
                    // Passes null for the cut entry, since the view reported none.
                    view.SaveModel(row, col, rasType, strPath, strSfcls, strText, strSur, null);
                }
                dlg.Close();
            }
        }
    }
}
