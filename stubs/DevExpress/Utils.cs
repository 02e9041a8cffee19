// Stand-in of DevExpress.Utils (not the real library): the format and appearance settings the dialogs write, and the
// enums they set.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric }

    public enum HorzAlignment { Default, Near, Center }

    public enum DefaultBoolean { Default, True, False }

    /// <summary>Stored only; the text boxes show their text as set.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Stored only: the list columns keep the alignment Windows Forms gives them.</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Read by XtraForm when it loads and by RadioGroup when it is created: BackColor is applied when
    /// Options.UseBackColor is set. Elsewhere stored only.</summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }
}
