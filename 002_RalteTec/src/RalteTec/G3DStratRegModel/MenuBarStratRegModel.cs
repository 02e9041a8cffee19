/*
 * Describes the borehole-modeling menu bar: a caption and name, no attached contents view, and an
 * item array whose keys are the full type names of the commands and tools it holds.
 */
using RalteTec.PluginEngine;
using System.Windows.Forms;

namespace RalteTec.G3DStratRegModel
{
    public class MenuBarStratRegModel : IMenuBar
    {
        IItem[] items;
        public MenuBarStratRegModel()
        {
            // The array has 15 slots, but only 0, 1 and 3 through 8 are filled; the other entries
            // stay null and IItems returns them as such.
            this.items = new IItem[15]; 
            items[0] = new Item();
            // Type.ToString gives the namespace-qualified name, for example
            // G3DMappingStripMenu.MakeZKPm.
            items[0].Key = typeof(G3DMappingStripMenu.MakeZKPm).ToString();
            items[0].Group = true;

            items[1] = new Item();
            items[1].Key = typeof(G3DMappingStripMenu.MakeZKHist).ToString();
            items[1].Group = false;

            items[3] = new Item();
            items[3].Key = typeof(G3DMappingStripMenu.MakeZKInfo).ToString();
            items[3].Group = true;

            items[4] = new Item();
            items[4].Key = typeof(G3DMappingStripMenu.MakeZKEdit).ToString();
            items[4].Group = false;


            items[5] = new Item();
            items[5].Key = typeof(G3DMappingStripMenu.MakeZKMode0).ToString();
            items[5].Group = true;

            items[6] = new Item();
            items[6].Key = typeof(CmdCreateStdLayer).ToString();
            items[6].Group = true;

            items[7] = new Item();
            items[7].Key = typeof(CmdSetStdLayReg).ToString();
            items[7].Group = true;

            items[8] = new Item();
            items[8].Key = typeof(CmdStratRegAutoModel).ToString();
            items[8].Group = true;   
        }
        public string AttachContentsViewKey
        {
            // Empty string: no contents view is attached.
            get { return ""; }
        }

        public string Caption
        {
            get
            {
                return "钻孔建模";
            }
        }

        public IItem[] IItems
        {
            get { return this.items; }
        }

        public string Name
        {
            get { return "钻孔建模";}
        }
    }
}
