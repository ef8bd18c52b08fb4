// Stand-in for DevExpress.Drawing: a font description and string/image format values.
namespace DevExpress.Drawing
{
    public enum DXStringAlignment { Near, Far }

    public class DXImageFormat
    {
        private DXImageFormat(System.Drawing.Imaging.ImageFormat fmt) { Format = fmt; }
        internal System.Drawing.Imaging.ImageFormat Format { get; }
        public static DXImageFormat Png { get; } = new(System.Drawing.Imaging.ImageFormat.Png);
    }

    /// <summary>A font description that converts to a System.Drawing.Font.</summary>
    public class DXFont
    {
        private readonly string m_strName;
        private readonly float m_fSize;

        public DXFont(string name, float size) { m_strName = name; m_fSize = size; }

        public static implicit operator Font(DXFont f) => f == null ? null : new Font(f.m_strName, f.m_fSize);
    }
}
