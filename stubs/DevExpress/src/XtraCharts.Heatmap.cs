// Stand-in for DevExpress.XtraCharts.Heatmap: a heatmap control keeps its data adapter, colour
// provider, axes and titles and draws its titles and its cells, coloured by value, plainly; its
// image export writes a plain image of the control.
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

    /// <summary>A heatmap: the data and colours that the code sets. It draws its titles, and its cells with their
    /// arguments and (when the label is visible) values; the colour goes from the palette's first entry at the
    /// lowest range stop to its last entry at the highest.</summary>
    public class HeatmapControl : Control, ISupportInitialize
    {
        public HeatmapControl() { DoubleBuffered = true; ResizeRedraw = true; }

        private HeatmapMatrixAdapter m_hmaData;
        public HeatmapMatrixAdapter DataAdapter
        {
            get => m_hmaData;
            set { m_hmaData = value; if(IsHandleCreated && !InvokeRequired) Invalidate(); }
        }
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
            float top = ChartRendering.DrawTitles(e.Graphics, this, Titles);
            if(DataAdapter?.Values is double[,] vals && vals.Length > 0)
                DrawCells(e.Graphics, RectangleF.FromLTRB(4, top + 4, Width - 4, Height - 4), vals);
        }

        /// <summary>The first index of the values is the Y argument, the second the X argument. The first Y argument
        /// is at the bottom unless the Y axis is reversed.</summary>
        private void DrawCells(Graphics g, RectangleF rc, double[,] vals)
        {
            int ny = vals.GetLength(0), nx = vals.GetLength(1);
            string[] xs = Names(DataAdapter.XArguments, nx), ys = Names(DataAdapter.YArguments, ny);
            using Font f = new(Font.Name, 8.25F);
            float fh = f.GetHeight(g);
            float widthYs = Math.Min(ys.Max(str => g.MeasureString(str, f).Width) + 6, rc.Width * 0.3F);
            RectangleF plot = RectangleF.FromLTRB(rc.Left + widthYs, rc.Top, rc.Right, rc.Bottom - fh - 4);
            if(plot.Width < 10 || plot.Height < 10)
                return;
            float cw = plot.Width / nx, ch = plot.Height / ny;

            // The colour range: from the first range stop to the last, each an absolute value or a share of the data's range.
            double[] finite = vals.Cast<double>().Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).DefaultIfEmpty(0).ToArray();
            double min = finite.Min(), max = finite.Max();
            double Stop(HeatmapRangeStop hrs) => hrs.Type == HeatmapRangeStopType.Absolute ? hrs.Value : min + hrs.Value * (max - min);
            List<HeatmapRangeStop> stops = ColorProvider?.RangeStops ?? [];
            double low = stops.Count > 0 ? Stop(stops[0]) : min, high = stops.Count > 0 ? Stop(stops[stops.Count - 1]) : max;
            Palette pal = ColorProvider?.Palette ?? (string.IsNullOrEmpty(ColorProvider?.PaletteName) ? null : PaletteRepository[ColorProvider.PaletteName]);
            Color[] cols = pal?.Select(pe => pe.Color).ToArray() ?? [];
            if(cols.Length < 2)
                cols = [Color.White, Color.SteelBlue];
            Color ColorOf(double v)
            {
                double t = high - low < 1e-12 ? 1 : Math.Max(0, Math.Min(1, (v - low) / (high - low)));
                int i = Math.Min((int)(t * (cols.Length - 1)), cols.Length - 2);
                double u = t * (cols.Length - 1) - i;
                int Mix(int a, int b) => (int)Math.Round(a + (b - a) * u);
                return Color.FromArgb(Mix(cols[i].R, cols[i + 1].R), Mix(cols[i].G, cols[i + 1].G), Mix(cols[i].B, cols[i + 1].B));
            }

            for(int y = 0; y < ny; y++)
                for(int x = 0; x < nx; x++)
                {
                    double v = vals[y, x];
                    if(double.IsNaN(v))
                        continue;
                    RectangleF rcCell = new(plot.Left + (AxisX.Reverse ? nx - 1 - x : x) * cw, plot.Top + (AxisY.Reverse ? y : ny - 1 - y) * ch, cw, ch);
                    Color col = ColorOf(v);
                    using(SolidBrush br = new(col))
                        g.FillRectangle(br, rcCell);
                    if(!Label.Visible || cw < 16 || ch < fh)
                        continue;
                    ChartRendering.DrawText(g, ChartRendering.FormatValue(Label.Pattern, v), f, col.GetBrightness() < 0.5 ? Color.White : Color.Black, rcCell, StringAlignment.Center, StringAlignment.Center);
                }

            // Argument labels: every step-th one, so that they do not run into each other.
            int stepY = Math.Max(1, (int)Math.Ceiling(fh / ch));
            for(int y = 0; y < ny; y += stepY)
                ChartRendering.DrawText(g, ys[y], f, ForeColor, RectangleF.FromLTRB(rc.Left, plot.Top + (AxisY.Reverse ? y : ny - 1 - y) * ch, plot.Left - 3, plot.Top + ((AxisY.Reverse ? y : ny - 1 - y) + 1) * ch), StringAlignment.Far, StringAlignment.Center);
            float widthXs = Math.Min(xs.Max(str => g.MeasureString(str, f).Width), 120) + 4;
            int stepX = Math.Max(1, (int)Math.Ceiling(widthXs / cw));
            for(int x = 0; x < nx; x += stepX)
                ChartRendering.DrawText(g, xs[x], f, ForeColor, new RectangleF(plot.Left + ((AxisX.Reverse ? nx - 1 - x : x) + 0.5F) * cw - cw * stepX / 2, plot.Bottom + 2, cw * stepX, fh), StringAlignment.Center, StringAlignment.Near);
        }

        /// <summary>The texts of the arguments, as many as there are rows or columns.</summary>
        private static string[] Names(object args, int count)
        {
            List<string> strs = args is System.Collections.IEnumerable en and not string ? en.Cast<object>().Select(o => Convert.ToString(o)).ToList() : [];
            return Enumerable.Range(0, count).Select(i => i < strs.Count ? strs[i] : string.Empty).ToArray();
        }
    }
}
