// Stand-in for DevExpress.Utils: appearance, alignment and format settings as plain values.
namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center }
    public enum FormatType { None, Numeric }
    public enum ToolTipAnchor { Default }
    public enum Locations { Default, Left }

    /// <summary>A point with float coordinates.</summary>
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
        public static implicit operator PointF(PointFloat pt) => new(pt.X, pt.Y);
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseFont { get; set; }
    }

    /// <summary>Colours, font and text alignment of an element.</summary>
    public class AppearanceObject
    {
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public TextOptions TextOptions { get; } = new();
        public AppearanceOptions Options { get; } = new();
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>How a value is formatted for display.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;

        internal string GetDisplayText(object val)
        {
            if(FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && val is IFormattable f)
                return f.ToString(FormatString, null);
            return Convert.ToString(val);
        }
    }

    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new();
        private KeyShortcut() { }
    }

    public class SuperToolTip
    {
    }

    /// <summary>The images of an item.</summary>
    public class ImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>What an editor takes its menus from: a bar manager or a ribbon.</summary>
    public interface IDXMenuManager
    {
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>A vector image; kept as given, not drawn.</summary>
    public class SvgImage
    {
    }
}
