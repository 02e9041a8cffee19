// Stand-in of DevExpress.XtraTab XtraTabControl and XtraTabPage (not the real library): a TabControl and a TabPage.
// PageVisible = false takes the page out of TabPages and true puts it back at its place among the pages added.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        private XtraTabPage pendingSelection;
        private bool moving;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>A page set before it is added is selected when it is added.</summary>
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                if (value != null && !TabPages.Contains(value)) pendingSelection = value;
                else SelectedTab = value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (moving || !(e.Control is XtraTabPage page)) return;
            if (!pages.Contains(page)) pages.Add(page);
            page.Tabs = this;
            if (!page.PageVisible) HidePage(page);
            else if (page == pendingSelection) { pendingSelection = null; SelectedTab = page; }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (moving || !(e.Control is XtraTabPage page)) return;
            pages.Remove(page);
            page.Tabs = null;
        }

        /// <summary>
        /// Hiding removes the page from TabPages, so page counts and indexes shift; unlike this
        /// stub, DevExpress keeps hidden pages in TabPages.
        /// </summary>
        internal void HidePage(XtraTabPage page)
        {
            if (!TabPages.Contains(page)) return;
            moving = true;
            TabPages.Remove(page);
            moving = false;
        }

        internal void ShowPage(XtraTabPage page)
        {
            if (TabPages.Contains(page)) return;
            int index = 0;
            foreach (var p in pages)
            {
                if (p == page) break;
                if (TabPages.Contains(p)) index++;
            }
            moving = true;
            TabPages.Insert(index, page);
            moving = false;
        }
    }

    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;

        internal XtraTabControl Tabs { get; set; }

        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                pageVisible = value;
                if (Tabs == null) return;
                if (value) Tabs.ShowPage(this);
                else Tabs.HidePage(this);
            }
        }
    }
}
