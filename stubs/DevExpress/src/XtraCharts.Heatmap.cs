// Stand-in for DevExpress.XtraCharts.Heatmap: a heatmap control keeps its data adapter, colour
// provider, axes and titles and draws only its titles; its image export writes a plain image of
// the control.
using System.ComponentModel;
using DevExpress.Drawing;

namespace DevExpress.XtraCharts.Heatmap
{
    public enum HeatmapRangeStopType { Absolute, Percentage }

    public class HeatmapTitle : Title
    {
    }

    /// <summary>The cells of a heatmap: X and Y arguments and one value per pair.</summary>
    public class HeatmapMatrixAdapter
    {
        public object XArguments { get; set; }
        public object YArguments { get; set; }
        public double[,] Values { get; set; }
    }

    public class HeatmapRangeStop
    {
        public HeatmapRangeStop() { }
        public HeatmapRangeStop(double value, HeatmapRangeStopType type) { Value = value; Type = type; }
        public double Value { get; set; }
        public HeatmapRangeStopType Type { get; set; }
    }

    public class HeatmapRangeColorProvider
    {
        public bool ApproximateColors { get; set; }
        public string PaletteName { get; set; } = string.Empty;
        public Palette Palette { get; set; }
        public List<HeatmapRangeStop> RangeStops { get; } = [];
    }

    public class HeatmapLabel
    {
        public string Pattern { get; set; } = "{V}";
        public bool Visible { get; set; }
    }

    public class HeatmapAxis
    {
        public AxisTitle Title { get; } = new();
        public bool Reverse { get; set; }
    }

    /// <summary>A heatmap: the data and colours that the code sets. It draws its titles.</summary>
    public class HeatmapControl : Control, ISupportInitialize
    {
        public HeatmapControl() { DoubleBuffered = true; }

        public HeatmapMatrixAdapter DataAdapter { get; set; }
        public HeatmapRangeColorProvider ColorProvider { get; set; }
        public PaletteRepository PaletteRepository { get; } = new();
        public ChartCollection<HeatmapTitle> Titles { get; } = new();
        public Legend Legend { get; } = new();
        public HeatmapLabel Label { get; } = new();
        public HeatmapAxis AxisX { get; } = new();
        public HeatmapAxis AxisY { get; } = new();
        public BorderOptions Border { get; } = new();
        public bool ToolTipEnabled { get; set; }
        public string ToolTipTextPattern { get; set; } = string.Empty;
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }

        public void ResetZoom() { }
        public void BeginInit() { }
        public void EndInit() { }

        public void ExportToImage(string filePath, DXImageFormat format) => ChartRendering.ExportToImage(this, filePath, format);
        public void ExportToSvg(string filePath) => ChartRendering.ExportToSvg(this, filePath);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ChartRendering.DrawTitles(e.Graphics, this, Titles);
        }
    }
}
