// Stand-in for the DevExpress WinForms controls: the DevExpress.Utils appearance and format types
// that the grid, tree list and editor stand-ins share.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public static Font DefaultFont
        {
            get { return System.Windows.Forms.Control.DefaultFont; }
        }

        Font font;

        // Raised when a value changes, so that a control showing this appearance can apply it.
        internal event EventHandler Changed;

        public Font Font
        {
            get { return font ?? DefaultFont; }
            set { font = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        // The text of a value under this format (used by the grid stand-in).
        internal string Format(object value)
        {
            if (value == null || value is DBNull)
                return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString))
                return Convert.ToString(value);
            if (FormatString.Contains("{0"))
                return string.Format(FormatString, value);
            if (value is IFormattable f)
                return f.ToString(FormatString, null);
            return Convert.ToString(value);
        }
    }

    public class OptionsLayoutBase
    {
        public static OptionsLayoutBase FullLayout { get; } = new OptionsLayoutBase();
    }
}
