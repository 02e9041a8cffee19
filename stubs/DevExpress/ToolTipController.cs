// Stand-in of DevExpress.Utils ToolTipController (not the real library): a component that shows a hint through a
// Windows Forms ToolTip, with only the members the dialogs use.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipIconType { None, Error }

    public enum ToolTipLocation { Default, TopRight }

    /// <summary>What ShowHint shows: the text, its title and icon, and where. ShowBeak makes a balloon; Rounded is
    /// stored only.</summary>
    public class ToolTipControllerShowEventArgs
    {
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public ToolTipIconType IconType { get; set; }
        public bool ShowBeak { get; set; }
        public bool Rounded { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
    }

    public class ToolTipController : Component
    {
        private ToolTip toolTip;

        public ToolTipController(IContainer container) { container?.Add(this); }

        public ToolTipControllerShowEventArgs CreateShowArgs() => new ToolTipControllerShowEventArgs();

        /// <summary>Shows the hint beside the control for five seconds: above its right end for TopRight, below it
        /// otherwise.</summary>
        public void ShowHint(ToolTipControllerShowEventArgs args, Control control)
        {
            if (toolTip == null) toolTip = new ToolTip();
            toolTip.IsBalloon = args.ShowBeak;
            toolTip.ToolTipTitle = args.Title ?? "";
            toolTip.ToolTipIcon = args.IconType == ToolTipIconType.Error ? ToolTipIcon.Error : ToolTipIcon.None;
            bool top = args.ToolTipLocation == ToolTipLocation.TopRight;
            int x = top ? control.Width : 0, y = top ? -control.Height : control.Height;
            toolTip.Show(args.ToolTip ?? "", control, x, y, 5000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip?.Dispose();
            base.Dispose(disposing);
        }
    }
}
