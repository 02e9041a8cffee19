// Stand-in of DevExpress.Utils (not the real library): the format and appearance settings the dialogs write.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric }

    /// <summary>Stored only; the text boxes show their text as set.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }

    /// <summary>Read by XtraForm when it loads: BackColor is applied when Options.UseBackColor is set.</summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }
}
