// Stand-in for DevExpress.XtraCharts: a chart control keeps the series, points, diagram, axes,
// titles and annotations that the code sets, and draws them plainly (titles, bars, lines, areas,
// points, bubbles, doughnut rings, axis labels, constant lines and a legend); its image export
// writes a plain image of the control.
using System.Collections;
using System.ComponentModel;
using DevExpress.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public enum ScaleType { Qualitative, Numerical, TimeSpan }
    public enum PieSweepDirection { Clockwise }
    public enum LegendDirection { LeftToRight }
    public enum LegendAlignmentVertical { Center, TopOutside, BottomOutside }
    public enum LegendAlignmentHorizontal { Center }
    public enum TimeSpanGridAlignment { Second, Custom }
    public enum FillMode { Solid }
    public enum MarkerKind { Diamond }
    public enum DockCorner { None }
    public enum DashStyle { Solid, Dash }
    public enum AnnotationConnectorStyle { None }
    public enum ScaleMode { Automatic, Interval }
    public enum IntervalDivisionMode { Auto, Width }
    public enum GridLayoutMode { Auto, GridAndLabelShifted }
    public enum AggregateFunction { None, Histogram }
    public enum SideMarginSizeUnit { AxisUnits, AxisUnit = AxisUnits, AxisLengthPercent, AxisRangePercentage }
    public enum PaletteScaleMode { Repeat }
    public enum NumericGridAlignment { Ones }

    /// <summary>A list whose AddRange takes an array, as the designer writes it.</summary>
    public class ChartCollection<T> : IEnumerable<T>
    {
        private readonly List<T> m_items = [];
        internal int Count => m_items.Count;
        public T this[int index] => m_items[index];
        /// <summary>Called when items are added or removed, so a chart shows its new data.</summary>
        internal Action Changed;
        public void Add(T item) => Insert(m_items.Count, item);
        public void AddRange(IEnumerable<T> items) { foreach(T item in items.ToList()) Add(item); }
        public virtual void Insert(int index, T item) { m_items.Insert(index, item); Changed?.Invoke(); }
        public void Remove(T item) { m_items.Remove(item); Changed?.Invoke(); }
        public void Clear() { m_items.Clear(); Changed?.Invoke(); }
        public int IndexOf(T item) => m_items.IndexOf(item);
        public IEnumerator<T> GetEnumerator() => m_items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Settings objects that the designer begins and ends.</summary>
    public class ChartElement : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        internal ChartElement CloneElement() => (ChartElement)MemberwiseClone();
    }

    public class Title : ChartElement
    {
        public string Text { get; set; } = string.Empty;
        public DXFont DXFont { get; set; }
        public StringAlignment Alignment { get; set; } = StringAlignment.Center;
        public DXStringAlignment DXAlignment { get; set; }
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public Color TextColor { get; set; }
    }

    public class ChartTitle : Title
    {
        public int TitleID { get; set; }
    }

    public class AxisTitle : Title
    {
    }

    public class ConstantLineTitle : Title
    {
    }

    public class PaletteEntry
    {
        public PaletteEntry(Color color, Color color2) { Color = color; Color2 = color2; }
        public Color Color { get; }
        public Color Color2 { get; }
    }

    /// <summary>Colours that series and heatmap cells take in turn.</summary>
    public class Palette : IEnumerable<PaletteEntry>
    {
        private readonly List<PaletteEntry> m_entries = [];

        /// <summary>
        /// The name is ignored and the palette keeps no name. DevExpress keeps it as the palette's
        /// Name.
        /// </summary>
        public Palette(string name) { }
        /// <summary>
        /// The scale mode is ignored. Only the entries are kept, and the indexer below always
        /// repeats them.
        /// </summary>
        public Palette(string name, PaletteScaleMode scaleMode, PaletteEntry[] entries) { m_entries.AddRange(entries); }

        /// <summary>The entries repeat when the index passes the last one.</summary>
        public PaletteEntry this[int index] => m_entries[index % m_entries.Count];
        public void Add(Color color) => m_entries.Add(new PaletteEntry(color, color));
        public IEnumerator<PaletteEntry> GetEnumerator() => m_entries.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>The palette that charts use when none is named.</summary>
        internal static Palette CreateDefault() => new("Default")
        {
            Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple, Color.SaddleBrown,
            Color.HotPink, Color.Gray, Color.Olive, Color.DarkCyan, Color.Gold, Color.SlateBlue,
        };
    }

    public class PaletteRepository
    {
        private readonly Dictionary<string, Palette> m_dic = [];

        internal PaletteRepository() { m_dic.Add(string.Empty, Palette.CreateDefault()); }

        public Palette this[string name] => m_dic.TryGetValue(name ?? string.Empty, out Palette pal) ? pal : m_dic[string.Empty];
        public void Add(string name, Palette palette) => m_dic[name] = palette;
    }

    public class SeriesPoint
    {
        public SeriesPoint() { }
        public SeriesPoint(object argument, params double[] values) { Argument = argument; Values = values; }
        public SeriesPoint(object argument) : this(argument, new double[0]) { }
        /// <summary>Values of other kinds (such as time spans, kept as seconds) are stored as numbers.</summary>
        public SeriesPoint(object argument, params object[] values) : this(argument, values.Select(v => v is TimeSpan ts ? ts.TotalSeconds : Convert.ToDouble(v ?? 0)).ToArray()) { }
        internal object Argument { get; }
        internal double[] Values { get; } = [];
        public Color Color { get; set; }
        public string ToolTipHint { get; set; }
    }

    public class SeriesPointCollection : ChartCollection<SeriesPoint>
    {
        /// <summary>These add a point and return its index.</summary>
        public int AddPoint(object argument, double value) => AddAndIndex(new SeriesPoint(argument, value));
        public int AddBubblePoint(object argument, double value, double weight) => AddAndIndex(new SeriesPoint(argument, value, weight));
        public int AddRangePoint(object argument, double value1, double value2) => AddAndIndex(new SeriesPoint(argument, value1, value2));
        public new int Add(SeriesPoint point) => AddAndIndex(point);

        private int AddAndIndex(SeriesPoint sp)
        {
            base.Add(sp);
            return Count - 1;
        }
    }

    public class SeriesLabelBase : ChartElement
    {
        public string TextPattern { get; set; } = string.Empty;
    }

    public class NestedDoughnutSeriesLabel : SeriesLabelBase
    {
    }

    public class LineStyle
    {
        public DashStyle DashStyle { get; set; } = DashStyle.Solid;
    }

    public class FillStyle
    {
        public FillMode FillMode { get; set; }
    }

    public class EmptyPointOptions
    {
        public FillStyle FillStyle { get; } = new();
    }

    public class MarkerOptions
    {
        public MarkerKind Kind { get; set; }
        public int Size { get; set; } = 8;
    }

    public class SeriesViewBase : ChartElement
    {
        public Color Color { get; set; }
        internal SeriesBase Series { get; set; }
    }

    public class XYDiagramSeriesViewBase : SeriesViewBase
    {
        public string AxisYName { get; set; } = string.Empty;

        /// <summary>The value axis of the view's chart: the secondary axis it names, else the primary one.</summary>
        public AxisY AxisY
        {
            get
            {
                if((Series as Series)?.Chart?.Diagram is not XYDiagram xyd)
                    return null;
                return (AxisY)xyd.SecondaryAxesY.FirstOrDefault(ax => ax.Name == AxisYName) ?? xyd.AxisY;
            }
        }
    }

    public class BarSeriesView : XYDiagramSeriesViewBase
    {
        public double BarWidth { get; set; } = 0.6;
    }

    public class SideBySideBarSeriesView : BarSeriesView
    {
    }

    public class OverlappedRangeBarSeriesView : BarSeriesView
    {
    }

    public class LineSeriesView : XYDiagramSeriesViewBase
    {
        public LineStyle LineStyle { get; } = new();
    }

    public class SplineSeriesView : LineSeriesView
    {
        /// <summary>
        /// The tension is stored but never read. A spline view goes through DrawXY's LineSeriesView
        /// case and is drawn as straight segments between points. DevExpress draws a smooth curve
        /// through them.
        /// </summary>
        public int LineTensionPercent { get; set; } = 80;
    }

    public class StackedAreaSeriesView : XYDiagramSeriesViewBase
    {
        public EmptyPointOptions EmptyPointOptions { get; } = new();
    }

    public class PointSeriesView : XYDiagramSeriesViewBase
    {
        public MarkerOptions PointMarkerOptions { get; } = new();
    }

    public class BubbleSeriesView : PointSeriesView
    {
        /// <summary>
        /// AutoSize is never read. Bubble sizes always come from MinSize, MaxSize and the largest
        /// weight, as DrawXY works them out.
        /// </summary>
        public bool AutoSize { get; set; } = true;
        public byte Transparency { get; set; }
        public double MinSize { get; set; } = 0.3;
        public double MaxSize { get; set; } = 0.9;
    }

    public class NestedDoughnutSeriesView : SeriesViewBase
    {
        public int Rotation { get; set; }
        public PieSweepDirection SweepDirection { get; set; }
    }

    public class SeriesBase : ChartElement
    {
        private SeriesViewBase m_sevView;

        /// <summary>A series that is given no view shows as side-by-side bars.</summary>
        public SeriesBase() { View = new SideBySideBarSeriesView(); }

        public string Name { get; set; } = string.Empty;
        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; } = ScaleType.Numerical;
        public SeriesLabelBase Label { get; set; } = new();
        public DefaultBoolean LabelsVisibility { get; set; } = DefaultBoolean.Default;
        public string CrosshairLabelPattern { get; set; } = string.Empty;
        public string ToolTipPointPattern { get; set; } = string.Empty;
        public string LegendTextPattern { get; set; } = string.Empty;
        public bool ShowInLegend { get; set; } = true;
        public bool Visible { get; set; } = true;

        public SeriesViewBase View
        {
            get => m_sevView;
            set
            {
                m_sevView = value;
                if(value != null)
                    value.Series = this;
            }
        }
    }

    public class Series : SeriesBase, Charts.Native.ISeries
    {
        public int SeriesID { get; set; }
        public SeriesPointCollection Points { get; private set; } = new();
        public object Tag { get; set; }
        internal ChartControl Chart
        {
            get => m_cha;
            set { m_cha = value; Points.Changed = () => m_cha?.DataChanged(); }
        }
        private ChartControl m_cha;

        /// <summary>A copy with its own view, label and points, not yet in a chart.</summary>
        public object Clone()
        {
            var se = (Series)MemberwiseClone();
            se.Chart = null;
            se.View = (SeriesViewBase)View?.CloneElement();
            se.Label = (SeriesLabelBase)Label?.CloneElement();
            se.Points = new SeriesPointCollection();
            se.Points.AddRange(Points.Select(sp => new SeriesPoint(sp.Argument, sp.Values) { Color = sp.Color, ToolTipHint = sp.ToolTipHint }));
            return se;
        }
    }

    public class SeriesCollection : ChartCollection<Series>
    {
        private readonly ChartControl m_cha;
        internal SeriesCollection(ChartControl cha) { m_cha = cha; Changed = cha.DataChanged; }

        public Series this[string name] => this.FirstOrDefault(se => se.Name == name);

        public override void Insert(int index, Series item)
        {
            item.Chart = m_cha;
            base.Insert(index, item);
        }
    }

    public class Legend : ChartElement
    {
        public int LegendID { get; set; }
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public LegendDirection Direction { get; set; }
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
        public LegendAlignmentVertical AlignmentVertical { get; set; }
    }

    public class Diagram : ChartElement
    {
    }

    public class AxisLabel
    {
        public string TextPattern { get; set; } = string.Empty;
        public DXStringAlignment DXTextAlignment { get; set; }
        public DXFont DXFont { get; set; } = new("Tahoma", 8.25F);
    }

    public class Tickmarks
    {
        public bool MinorVisible { get; set; } = true;
    }

    public class GridLines
    {
        public bool Visible { get; set; }
    }

    public class IntervalOptions
    {
        public int Count { get; set; }
        public IntervalDivisionMode DivisionMode { get; set; }
        public GridLayoutMode GridLayoutMode { get; set; }
        public string Pattern { get; set; } = string.Empty;
        public double Width { get; set; }
    }

    public class NumericScaleOptions
    {
        public bool AutoGrid { get; set; } = true;
        public double GridSpacing { get; set; } = 1;
        public NumericGridAlignment GridAlignment { get; set; }
        public AggregateFunction AggregateFunction { get; set; }
        public ScaleMode ScaleMode { get; set; }
        public IntervalOptions IntervalOptions { get; } = new();
    }

    public class TimeSpanScaleOptions
    {
        public bool AutoGrid { get; set; } = true;
        public TimeSpanGridAlignment GridAlignment { get; set; }
        public double GridSpacing { get; set; } = 1;
    }

    /// <summary>The range of an axis, kept as given.</summary>
    public class AxisRange
    {
        public bool Auto { get; set; } = true;
        public bool AutoSideMargins { get; set; } = true;
        public double StartSideMargin { get; set; }
        public double EndSideMargin { get; set; }
        public SideMarginSizeUnit SideMarginSizeUnit { get; set; }
        public string MinValueSerializable { get; set; }
        public string MaxValueSerializable { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
    }

    public class WholeRange : AxisRange
    {
    }

    public class VisualRange : AxisRange
    {
    }

    public class ConstantLineCollection : ChartCollection<ConstantLine>
    {
    }

    public class CustomAxisLabel : ChartElement
    {
        public string Name { get; set; } = string.Empty;
        public string AxisValueSerializable { get; set; }
    }

    public class ConstantLine : ChartElement
    {
        public ConstantLine(string name, object axisValue) { Name = name; AxisValue = axisValue; }
        internal string Name { get; }
        internal object AxisValue { get; }
        public bool ShowInLegend { get; set; } = true;
        public Color Color { get; set; }
        public ConstantLineTitle Title { get; } = new();
    }

    public class Axis2D : ChartElement
    {
        /// <summary>
        /// The axis title and the custom labels below are kept but never drawn by this stub.
        /// DevExpress draws an axis title when it is made visible, and draws custom labels on the
        /// axis.
        /// </summary>
        public AxisTitle Title { get; } = new();
        public AxisLabel Label { get; } = new();
        public Tickmarks Tickmarks { get; } = new();
        public GridLines GridLines { get; } = new();
        /// <summary>
        /// These scale options are stored but not read when drawing. Ticks always come from
        /// ChartRendering.RoundStep, and no aggregation such as Histogram is applied to the points.
        /// DevExpress groups the points by these settings.
        /// </summary>
        public NumericScaleOptions NumericScaleOptions { get; } = new();
        public TimeSpanScaleOptions TimeSpanScaleOptions { get; } = new();
        public WholeRange WholeRange { get; } = new();
        public VisualRange VisualRange { get; } = new();
        public ChartCollection<CustomAxisLabel> CustomLabels { get; } = new();
        public ConstantLineCollection ConstantLines { get; } = new();
        public string VisibleInPanesSerializable { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// Only the argument axis reads Reverse here, in DrawXY's Map. A value axis with Reverse
        /// set is still drawn from low at the bottom to high at the top.
        /// </summary>
        public bool Reverse { get; set; }
        public bool Logarithmic { get; set; }
        public int MinorCount { get; set; } = 2;
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    public class AxisX : Axis2D
    {
    }

    public class AxisY2D : Axis2D
    {
    }

    public class AxisY : AxisY2D
    {
    }

    public class SecondaryAxisY : AxisY
    {
        public int AxisID { get; set; }

        /// <summary>The axis itself, for settings written through it.</summary>
        public SecondaryAxisY AxisY => this;
    }

    public class XYDiagram : Diagram
    {
        public AxisX AxisX { get; } = new();
        public AxisY AxisY { get; } = new();
        public ChartCollection<SecondaryAxisY> SecondaryAxesY { get; } = new();
        public bool Rotated { get; set; }
        /// <summary>
        /// These four flags are only stored. This stub has no scrolling or zooming, so the whole
        /// range is always shown. DevExpress lets the user scroll and zoom the axes when they are
        /// set.
        /// </summary>
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }
    }

    public class BorderOptions
    {
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }

    public class InnerIndents
    {
        public int Top { get; set; }
    }

    public class AnnotationShapePosition
    {
    }

    public class FreePosition : AnnotationShapePosition
    {
        public DockCorner DockCorner { get; set; }
        public InnerIndents InnerIndents { get; } = new();
    }

    public class AnnotationAnchorPoint
    {
    }

    public class ChartAnchorPoint : AnnotationAnchorPoint
    {
    }

    public class Annotation : ChartElement
    {
        public string Name { get; set; } = string.Empty;
        public int AnnotationID { get; set; }
        public bool Visible { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public int ShapeFillet { get; set; }
        public BorderOptions Border { get; } = new();
        public AnnotationConnectorStyle ConnectorStyle { get; set; }
        public AnnotationAnchorPoint AnchorPoint { get; set; }
        public AnnotationShapePosition ShapePosition { get; set; }
    }

    public class TextAnnotation : Annotation
    {
        public string Text { get; set; } = string.Empty;
    }

    public class SimpleMarker
    {
        public Color BorderColor { get; set; }
    }

    public class DrawOptions
    {
    }

    public class PointDrawOptionsBase : DrawOptions
    {
        public SimpleMarker Marker { get; } = new();
    }

    public class PointDrawOptions : PointDrawOptionsBase
    {
    }

    public delegate void CustomDrawSeriesEventHandler(object sender, CustomDrawSeriesEventArgs e);

    public class CustomDrawSeriesEventArgs : EventArgs
    {
        public CustomDrawSeriesEventArgs(Series series, DrawOptions seriesDrawOptions) { Series = series; SeriesDrawOptions = seriesDrawOptions; }
        public Series Series { get; }
        public DrawOptions SeriesDrawOptions { get; }
    }

    /// <summary>Draws a control's titles, labels and legend and writes plain images of it, for charts and heatmaps.</summary>
    internal static class ChartRendering
    {
        /// <summary>Draws the titles from the top down and returns the height they take.</summary>
        internal static float DrawTitles(Graphics g, Control c, IEnumerable<Title> tis)
        {
            float y = 4;
            foreach(Title ti in tis.Where(ti => ti.Visibility != DefaultBoolean.False))
            {
                using Font f = ti.DXFont ?? new DXFont(c.Font.Name, c.Font.Size);
                SizeF sz = g.MeasureString(ti.Text, f);
                float x = ti.Alignment switch
                {
                    StringAlignment.Near => 4,
                    StringAlignment.Far => c.Width - sz.Width - 4,
                    _ => (c.Width - sz.Width) / 2,
                };
                using SolidBrush br = new(ti.TextColor.IsEmpty ? c.ForeColor : ti.TextColor);
                g.DrawString(ti.Text, f, br, x, y);
                y += sz.Height + 2;
            }
            return y;
        }

        /// <summary>One line of text in a box, cut with an ellipsis when it does not fit.</summary>
        internal static void DrawText(Graphics g, string text, Font f, Color color, RectangleF rc, StringAlignment horz, StringAlignment vert)
        {
            using StringFormat sf = new() { Alignment = horz, LineAlignment = vert, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            using SolidBrush br = new(color);
            g.DrawString(text, f, br, rc, sf);
        }

        /// <summary>Draws the legend's colour boxes and texts in rows at the bottom (or the top) of the area,
        /// and returns the area that is left.</summary>
        internal static RectangleF DrawLegend(Graphics g, Control c, Legend leg, RectangleF rc, IList<(string Text, Color Color)> items)
        {
            if(leg.Visibility == DefaultBoolean.False || items.Count == 0)
                return rc;
            using Font f = new(c.Font.Name, 8.25F);
            float fh = f.GetHeight(g) + 4;
            float[] widths = items.Select(it => Math.Min(g.MeasureString(it.Text, f).Width, rc.Width / 2) + 26).ToArray();
            List<List<int>> rows = [[]];
            float x = 0;
            for(int i = 0; i < items.Count; i++)
            {
                if(x + widths[i] > rc.Width && rows[rows.Count - 1].Count > 0)
                {
                    rows.Add([]);
                    x = 0;
                }
                rows[rows.Count - 1].Add(i);
                x += widths[i];
            }
            // At most a third of the area goes to the legend; rows beyond that are left out.
            rows = rows.Take(Math.Max(1, (int)(rc.Height / 3 / fh))).ToList();
            float height = rows.Count * fh;
            // Only TopOutside moves the legend to the top. Every other vertical alignment puts it
            // at the bottom. The direction and the horizontal alignment are not read, and rows are
            // always centred. DevExpress places the legend by both alignments.
            bool top = leg.AlignmentVertical == LegendAlignmentVertical.TopOutside;
            float y = top ? rc.Top : rc.Bottom - height;
            foreach(List<int> row in rows)
            {
                x = rc.Left + (rc.Width - row.Sum(i => widths[i])) / 2;
                foreach(int i in row)
                {
                    using(SolidBrush br = new(items[i].Color))
                        g.FillRectangle(br, x, y + (fh - 10) / 2, 10, 10);
                    DrawText(g, items[i].Text, f, c.ForeColor, new RectangleF(x + 14, y, widths[i] - 20, fh), StringAlignment.Near, StringAlignment.Center);
                    x += widths[i];
                }
                y += fh;
            }
            return top ? RectangleF.FromLTRB(rc.Left, rc.Top + height + 4, rc.Right, rc.Bottom) : RectangleF.FromLTRB(rc.Left, rc.Top, rc.Right, rc.Bottom - height - 4);
        }

        /// <summary>A number that an argument or axis value stands for: numbers and time spans (as seconds); else null.</summary>
        internal static double? ToNumber(object o) => o switch
        {
            null or string or DateTime or bool => null,
            TimeSpan ts => ts.TotalSeconds,
            IConvertible cv => cv.ToDouble(System.Globalization.CultureInfo.InvariantCulture),
            _ => null,
        };

        /// <summary>Short text for an axis or label value.</summary>
        internal static string FormatNumber(double d) => d.ToString("G4");

        /// <summary>A value through a pattern such as "{V:0.00%}"; short text when there is none or it does not fit.</summary>
        internal static string FormatValue(string pattern, double d)
        {
            if(string.IsNullOrEmpty(pattern) || !pattern.Contains("{V"))
                return FormatNumber(d);
            try { return string.Format(pattern.Replace("{V", "{0"), d); }
            catch(FormatException) { return FormatNumber(d); }
        }

        /// <summary>A round step (1, 2 or 5 times a power of ten) that cuts the span into about five parts.</summary>
        internal static double RoundStep(double span)
        {
            double raw = span / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            return new[] { 1, 2, 5, 10 }.Select(m => m * mag).First(st => st >= raw * (1 - 1e-9));
        }

        /// <summary>The multiples of the round step from low to high.</summary>
        internal static double[] Ticks(double low, double high)
        {
            double step = RoundStep(high - low), first = Math.Ceiling(low / step - 1e-9) * step;
            return Enumerable.Range(0, 12).Select(i => first + i * step).Where(t => t <= high + step * 1e-9).ToArray();
        }

        internal static void ExportToImage(Control c, string filePath, DXImageFormat format)
        {
            using Bitmap bmp = new(Math.Max(1, c.Width), Math.Max(1, c.Height));
            c.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
            bmp.Save(filePath, format.Format);
        }

        /// <summary>An SVG file that embeds the plain PNG image of the control.</summary>
        internal static void ExportToSvg(Control c, string filePath)
        {
            using Bitmap bmp = new(Math.Max(1, c.Width), Math.Max(1, c.Height));
            c.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
            using System.IO.MemoryStream ms = new();
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            // The SVG holds only the bitmap that OnPaint draws, as an embedded PNG. DevExpress
            // writes the chart as vector shapes and text.
            System.IO.File.WriteAllText(filePath,
                $"<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" width=\"{bmp.Width}\" height=\"{bmp.Height}\">"
                + $"<image width=\"{bmp.Width}\" height=\"{bmp.Height}\" xlink:href=\"data:image/png;base64,{Convert.ToBase64String(ms.ToArray())}\"/></svg>");
        }
    }

    /// <summary>A chart: the series, diagram and titles that the code sets. It draws its titles, its legend
    /// and its series plainly: doughnut series as rings of slices, the others on an argument axis and a
    /// value axis per Y axis that their views name.</summary>
    public class ChartControl : Control, ISupportInitialize
    {
        public ChartControl()
        {
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>Repaints the chart when its series or points change on the window's thread.</summary>
        internal void DataChanged()
        {
            if(IsHandleCreated && !InvokeRequired)
                Invalidate();
        }

        public SeriesCollection Series { get; }
        public Series SeriesTemplate { get; } = new();
        public Diagram Diagram { get; set; }
        public Legend Legend { get; } = new();
        public ChartCollection<ChartTitle> Titles { get; } = new();
        /// <summary>
        /// Annotations are kept here, and Annotations returns the same collection. OnPaint never
        /// draws them, so their text, position and border never show, unlike in DevExpress.
        /// </summary>
        public ChartCollection<Annotation> AnnotationRepository { get; } = new();
        public ChartCollection<Annotation> Annotations => AnnotationRepository;
        public PaletteRepository PaletteRepository { get; } = new();
        public string PaletteName { get; set; } = string.Empty;
        /// <summary>
        /// Stored only. No tooltips are ever shown, so neither ToolTipPointPattern nor a point's
        /// ToolTipHint is used. DevExpress shows them when this is enabled.
        /// </summary>
        public DefaultBoolean ToolTipEnabled { get; set; }

        public Series[] SeriesSerializable
        {
            get => Series.ToArray();
            set { Series.Clear(); Series.AddRange(value); }
        }

        public event CustomDrawSeriesEventHandler CustomDrawSeries;

        /// <summary>The first colours of the chart's palette, one per series.</summary>
        public PaletteEntry[] GetPaletteEntries(int count)
        {
            Palette pal = PaletteRepository[PaletteName];
            return Enumerable.Range(0, Math.Max(0, count)).Select(i => pal[i]).ToArray();
        }

        public void BeginInit() { }
        public void EndInit() { }

        public void ExportToImage(string filePath, DXImageFormat format) => ChartRendering.ExportToImage(this, filePath, format);
        public void ExportToSvg(string filePath) => ChartRendering.ExportToSvg(this, filePath);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float top = ChartRendering.DrawTitles(g, this, Titles);
            List<Series> ses = Series.Where(se => se.Visible).ToList();
            // The handlers may change the options (such as a marker's border colour) before the series are drawn.
            Dictionary<Series, DrawOptions> dicOptions = [];
            foreach(Series se in ses)
            {
                // The handlers run once per visible series on every paint, before anything is
                // drawn. Of the options they get, only the marker border colour of a point view is
                // read back, in DrawXY's PointSeriesView case.
                dicOptions[se] = se.View is PointSeriesView ? new PointDrawOptions() : new DrawOptions();
                CustomDrawSeries?.Invoke(this, new CustomDrawSeriesEventArgs(se, dicOptions[se]));
            }
            Palette pal = PaletteRepository[PaletteName];
            List<Series> sesPie = ses.Where(se => se.View is NestedDoughnutSeriesView).ToList();
            // A pie's legend names the points; an XY chart's legend names the series.
            List<(string, Color)> items = sesPie.Count > 0
                ? sesPie.SelectMany(se => se.Points.Select((sp, i) => (Convert.ToString(sp.Argument), sp.Color.IsEmpty ? pal[i].Color : sp.Color))).GroupBy(it => it.Item1).Select(grp => grp.First()).ToList()
                : ses.Where(se => se.ShowInLegend && se.Name.Length > 0).Select(se => (se.Name, SeriesColor(se, pal))).ToList();
            RectangleF rc = RectangleF.FromLTRB(4, top + 4, Width - 4, Height - 4);
            rc = ChartRendering.DrawLegend(g, this, Legend, rc, items);
            if(rc.Width < 20 || rc.Height < 20 || !ses.Any(se => se.Points.Count > 0))
                return;
            if(sesPie.Count > 0)
                DrawDoughnuts(g, rc, sesPie, pal);
            else
                DrawXY(g, rc, ses, pal, dicOptions);
        }

        private Color SeriesColor(Series se, Palette pal) => se.View?.Color.IsEmpty == false ? se.View.Color : pal[Math.Max(0, Series.IndexOf(se))].Color;

        /// <summary>Rings from the outside in, one per series, each split into slices by its points' values; the middle stays empty.</summary>
        private void DrawDoughnuts(Graphics g, RectangleF rc, List<Series> ses, Palette pal)
        {
            float d = Math.Min(rc.Width, rc.Height) - 8;
            RectangleF rcOuter = new(rc.Left + (rc.Width - d) / 2, rc.Top + (rc.Height - d) / 2, d, d);
            float ring = d * 0.3F / ses.Count;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using Pen penEdge = new(BackColor, 1);
            for(int i = 0; i < ses.Count; i++)
            {
                RectangleF rcRing = RectangleF.Inflate(rcOuter, -i * ring, -i * ring);
                double total = ses[i].Points.Sum(sp => sp.Values.Length > 0 ? Math.Max(0, sp.Values[0]) : 0);
                if(total <= 0)
                    continue;
                float angle = -90 + ((NestedDoughnutSeriesView)ses[i].View).Rotation;
                for(int j = 0; j < ses[i].Points.Count; j++)
                {
                    SeriesPoint sp = ses[i].Points[j];
                    float sweep = (float)((sp.Values.Length > 0 ? Math.Max(0, sp.Values[0]) : 0) / total * 360);
                    using(SolidBrush br = new(sp.Color.IsEmpty ? pal[j].Color : sp.Color))
                        g.FillPie(br, rcRing.X, rcRing.Y, rcRing.Width, rcRing.Height, angle, sweep);
                    g.DrawPie(penEdge, rcRing.X, rcRing.Y, rcRing.Width, rcRing.Height, angle, sweep);
                    angle += sweep;
                }
            }
            using SolidBrush brHole = new(BackColor);
            RectangleF rcHole = RectangleF.Inflate(rcOuter, -ses.Count * ring, -ses.Count * ring);
            g.FillEllipse(brHole, rcHole);
        }

        /// <summary>The span that one value axis shows; a logarithmic axis keeps the logarithms.</summary>
        private sealed class ValueScale
        {
            internal ValueScale(AxisY axis) { Axis = axis; }
            internal AxisY Axis { get; }
            internal double Low { get; set; } = double.MaxValue;
            internal double High { get; set; } = double.MinValue;
            internal double Scaled(double v) => Axis.Logarithmic ? Math.Log10(Math.Max(v, 1e-12)) : v;
            internal double Fraction(double v) => (Scaled(v) - Low) / (High - Low);

            internal void Include(double v)
            {
                if(double.IsNaN(v) || double.IsInfinity(v) || (Axis.Logarithmic && v <= 0))
                    return;
                Low = Math.Min(Low, Scaled(v));
                High = Math.Max(High, Scaled(v));
            }

            /// <summary>The data's range widened to round steps, unless the axis sets its ends (its visual range before its whole range).</summary>
            internal void Finish()
            {
                AxisRange ar = !Axis.VisualRange.Auto ? Axis.VisualRange : !Axis.WholeRange.Auto ? Axis.WholeRange : null;
                double? min = ar == null ? null : ToNumber(ar.MinValue) ?? ToNumber(ar.MinValueSerializable);
                double? max = ar == null ? null : ToNumber(ar.MaxValue) ?? ToNumber(ar.MaxValueSerializable);
                if(Low > High)
                    (Low, High) = (0, 1);
                if(High - Low < 1e-12)
                    (Low, High) = (Low - 1, High + 1);
                double step = ChartRendering.RoundStep(High - Low);
                Low = Math.Floor(Low / step + 1e-9) * step;
                High = Math.Ceiling(High / step - 1e-9) * step;
                if(min != null && !(Axis.Logarithmic && min <= 0))
                    Low = Scaled(min.Value);
                if(max != null)
                    High = Scaled(max.Value);
                if(High - Low < 1e-12)
                    (Low, High) = (Low - 1, High + 1);
            }
        }

        /// <summary>A number from a value or from its invariant text.</summary>
        private static double? ToNumber(object o) => o is string str
            ? double.TryParse(str, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) ? d : null
            : ChartRendering.ToNumber(o);

        /// <summary>Bars (side by side, or from the first to the second value for range bars), stacked areas, lines,
        /// points and bubbles; the arguments run along the bottom (up the left side when the diagram is rotated).</summary>
        private void DrawXY(Graphics g, RectangleF rc, List<Series> ses, Palette pal, Dictionary<Series, DrawOptions> dicOptions)
        {
            XYDiagram xyd = Diagram as XYDiagram;
            AxisX axx = xyd?.AxisX ?? new AxisX();
            AxisY axyPrimary = xyd?.AxisY ?? new AxisY();
            bool rotated = xyd?.Rotated == true;
            using Font f = (Font)axx.Label.DXFont ?? new Font(Font.Name, 8.25F);
            float fh = f.GetHeight(g);

            // Arguments: numbers on a numerical or time span scale, else categories in the order they first come.
            List<SeriesPoint> pts = ses.SelectMany(se => se.Points).ToList();
            bool numeric = ses.Any(se => se.ArgumentScaleType != ScaleType.Qualitative) && pts.All(sp => ChartRendering.ToNumber(sp.Argument) != null);
            Dictionary<string, int> dicCategories = [];
            if(!numeric)
                foreach(string str in pts.Select(sp => Convert.ToString(sp.Argument)))
                    if(!dicCategories.ContainsKey(str))
                        dicCategories.Add(str, dicCategories.Count);
            double Arg(SeriesPoint sp) => numeric ? ChartRendering.ToNumber(sp.Argument).Value : dicCategories[Convert.ToString(sp.Argument)];
            double[] args = pts.Select(Arg).Distinct().OrderBy(a => a).ToArray();
            double slot = 1;
            for(int i = 1; i < args.Length; i++)
                slot = i == 1 ? args[1] - args[0] : Math.Min(slot, args[i] - args[i - 1]);
            // Bar widths are in argument units; the ends leave room for half a slot or half a bar.
            double margin = Math.Max(slot, ses.Select(se => (se.View as BarSeriesView)?.BarWidth ?? 0).DefaultIfEmpty(0).Max() * 1.2) / 2;
            double argLow = args.Length > 0 ? args[0] - margin : 0, argHigh = args.Length > 0 ? args[args.Length - 1] + margin : 1;
            if(numeric && !axx.WholeRange.Auto)
            {
                argLow = ToNumber(axx.WholeRange.MinValue) ?? ToNumber(axx.WholeRange.MinValueSerializable) ?? argLow;
                argHigh = ToNumber(axx.WholeRange.MaxValue) ?? ToNumber(axx.WholeRange.MaxValueSerializable) ?? argHigh;
            }
            if(argHigh - argLow < 1e-12)
                (argLow, argHigh) = (argLow - 1, argHigh + 1);

            // Value axes: the one that each view names. Stacked areas add up per argument; bars start at zero.
            Dictionary<AxisY, ValueScale> dicScales = [];
            ValueScale ScaleOf(Series se) => dicScales.TryGetValue((se.View as XYDiagramSeriesViewBase)?.AxisY ?? axyPrimary, out ValueScale vs) ? vs : dicScales[axyPrimary];
            dicScales[axyPrimary] = new ValueScale(axyPrimary);
            foreach(Series se in ses)
            {
                AxisY axy = (se.View as XYDiagramSeriesViewBase)?.AxisY ?? axyPrimary;
                if(!dicScales.ContainsKey(axy))
                    dicScales[axy] = new ValueScale(axy);
            }
            Dictionary<SeriesPoint, (double From, double To)> dicSpans = [];
            Dictionary<(ValueScale, double), double> dicStacks = [];
            foreach(Series se in ses)
            {
                ValueScale vs = ScaleOf(se);
                foreach(SeriesPoint sp in se.Points.Where(sp => sp.Values.Length > 0 && sp.Values.All(v => !double.IsNaN(v) && !double.IsInfinity(v))))
                {
                    double v = sp.Values[0];
                    double stack = se.View is StackedAreaSeriesView && dicStacks.TryGetValue((vs, Arg(sp)), out double b) ? b : 0;
                    (double, double) span = se.View switch
                    {
                        OverlappedRangeBarSeriesView when sp.Values.Length > 1 => (v, sp.Values[1]),
                        BarSeriesView => (0, v),
                        StackedAreaSeriesView => (stack, stack + v),
                        _ => (v, v),
                    };
                    if(se.View is StackedAreaSeriesView)
                        dicStacks[(vs, Arg(sp))] = span.Item2;
                    dicSpans[sp] = span;
                    vs.Include(span.Item1);
                    vs.Include(span.Item2);
                }
            }
            foreach(ValueScale vs in dicScales.Values)
                vs.Finish();
            ValueScale vsPrimary = dicScales[axyPrimary];
            // Only the first secondary axis that has points in a shown series gets labels, on the
            // far side of the plot. Series on other secondary axes are still scaled to their own
            // axis but get no labels. DevExpress draws every secondary axis.
            ValueScale vsSecondary = dicScales.Values.FirstOrDefault(vs => vs != vsPrimary && ses.Any(se => ScaleOf(se) == vs && se.Points.Count > 0));

            // Room for the labels: value labels beside (or below) the plot, argument labels below (or beside) it.
            (double Scaled, string Text)[] ValueTicks(ValueScale vs) => ChartRendering.Ticks(vs.Low, vs.High).Select(t => (t, ChartRendering.FormatValue(vs.Axis.Label.TextPattern, vs.Axis.Logarithmic ? Math.Pow(10, t) : t))).ToArray();
            (double Arg, string Text)[] argLabels = numeric ? ChartRendering.Ticks(argLow, argHigh).Select(t => (t, ChartRendering.FormatNumber(t))).ToArray() : dicCategories.Select(kvp => ((double)kvp.Value, kvp.Key)).ToArray();
            float widthValues = ValueTicks(vsPrimary).Select(ti => g.MeasureString(ti.Text, f).Width).DefaultIfEmpty(0).Max() + 6;
            float widthSecondary = vsSecondary == null ? 8 : ValueTicks(vsSecondary).Select(ti => g.MeasureString(ti.Text, f).Width).DefaultIfEmpty(0).Max() + 6;
            float widthArgs = Math.Min(argLabels.Select(al => g.MeasureString(al.Text, f).Width).DefaultIfEmpty(0).Max() + 6, rc.Width * 0.35F);
            RectangleF plot = rotated
                ? RectangleF.FromLTRB(rc.Left + widthArgs, rc.Top + (vsSecondary == null ? 6 : fh + 6), rc.Right - 12, rc.Bottom - fh - 6)
                : RectangleF.FromLTRB(rc.Left + widthValues, rc.Top + (ses.Any(se => se.LabelsVisibility == DefaultBoolean.True) ? fh + 6 : 6), rc.Right - widthSecondary, rc.Bottom - fh - 6);
            if(plot.Width < 10 || plot.Height < 10)
                return;
            float argLength = rotated ? plot.Height : plot.Width;
            PointF Map(double arg, double fraction)
            {
                double fa = (arg - argLow) / (argHigh - argLow);
                if(axx.Reverse)
                    fa = 1 - fa;
                return rotated
                    ? new PointF(plot.Left + (float)(fraction * plot.Width), plot.Bottom - (float)(fa * plot.Height))
                    : new PointF(plot.Left + (float)(fa * plot.Width), plot.Bottom - (float)(fraction * plot.Height));
            }
            RectangleF Box(PointF p1, PointF p2) => RectangleF.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));

            // Grid lines and labels of the value axes, then the argument labels and the axis lines.
            using Pen penGrid = new(Color.Gainsboro);
            void ValueLabels(ValueScale vs, bool primary)
            {
                foreach((double scaled, string text) in ValueTicks(vs))
                {
                    PointF p = Map(argLow, (scaled - vs.Low) / (vs.High - vs.Low));
                    if(primary)
                    {
                        if(rotated)
                            g.DrawLine(penGrid, p.X, plot.Top, p.X, plot.Bottom);
                        else
                            g.DrawLine(penGrid, plot.Left, p.Y, plot.Right, p.Y);
                    }
                    if(vs.Axis.Visibility == DefaultBoolean.False)
                        continue;
                    if(rotated)
                        ChartRendering.DrawText(g, text, f, ForeColor, new RectangleF(p.X - 40, primary ? plot.Bottom + 2 : plot.Top - fh - 2, 80, fh), StringAlignment.Center, StringAlignment.Near);
                    else
                        ChartRendering.DrawText(g, text, f, ForeColor, primary ? RectangleF.FromLTRB(rc.Left, p.Y - fh / 2, plot.Left - 3, p.Y + fh / 2) : RectangleF.FromLTRB(plot.Right + 3, p.Y - fh / 2, rc.Right, p.Y + fh / 2), primary ? StringAlignment.Far : StringAlignment.Near, StringAlignment.Center);
                }
            }
            ValueLabels(vsPrimary, true);
            if(vsSecondary != null)
                ValueLabels(vsSecondary, false);
            if(axx.Visibility != DefaultBoolean.False)
            {
                // Categories: every step-th one, so that the labels do not run into each other.
                double gap = numeric && argLabels.Length > 1 ? argLabels[1].Arg - argLabels[0].Arg : 1;
                float space = (float)(argLength * gap / (argHigh - argLow));
                float need = rotated ? fh : Math.Min(argLabels.Select(al => g.MeasureString(al.Text, f).Width).DefaultIfEmpty(0).Max(), 120) + 4;
                int step = Math.Max(1, (int)Math.Ceiling(need / Math.Max(space, 1)));
                for(int i = 0; i < argLabels.Length; i += step)
                {
                    PointF p = Map(argLabels[i].Arg, 0);
                    RectangleF rcLabel = rotated ? RectangleF.FromLTRB(rc.Left, p.Y - fh / 2, plot.Left - 3, p.Y + fh / 2) : new RectangleF(p.X - space * step / 2, plot.Bottom + 2, space * step, fh);
                    ChartRendering.DrawText(g, argLabels[i].Text, f, ForeColor, rcLabel, rotated ? StringAlignment.Far : StringAlignment.Center, StringAlignment.Center);
                }
            }
            g.DrawLine(Pens.Gray, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);

            // The series, in their order: each bar view gets its own place beside the others within an argument's slot.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.SetClip(RectangleF.Inflate(plot, 2, 2));
            List<Series> sesSideBySide = ses.Where(se => se.View is BarSeriesView and not OverlappedRangeBarSeriesView).ToList();
            foreach(Series se in ses)
            {
                ValueScale vs = ScaleOf(se);
                Color col = SeriesColor(se, pal);
                List<SeriesPoint> spsSorted = se.Points.Where(dicSpans.ContainsKey).OrderBy(Arg).ToList();
                PointF Top(SeriesPoint sp) => Map(Arg(sp), vs.Fraction(dicSpans[sp].To));
                double Base(double v) => vs.Axis.Logarithmic && v <= 0 ? 0 : vs.Fraction(v);
                switch(se.View)
                {
                    case BarSeriesView bsv:
                        double width = bsv.BarWidth, offset = 0;
                        if(se.View is not OverlappedRangeBarSeriesView && sesSideBySide.Count > 1)
                        {
                            width /= sesSideBySide.Count;
                            offset = (sesSideBySide.IndexOf(se) - (sesSideBySide.Count - 1) / 2.0) * width;
                        }
                        foreach(SeriesPoint sp in spsSorted)
                        {
                            double arg = Arg(sp) + offset;
                            using SolidBrush br = new(sp.Color.IsEmpty ? col : sp.Color);
                            RectangleF rcBar = Box(Map(arg - width / 2, Base(dicSpans[sp].From)), Map(arg + width / 2, vs.Fraction(dicSpans[sp].To)));
                            g.FillRectangle(br, rcBar.X, rcBar.Y, Math.Max(1, rcBar.Width), Math.Max(1, rcBar.Height));
                        }
                        break;
                    case StackedAreaSeriesView:
                        if(spsSorted.Count == 1)
                            using(Pen pen = new(col, 4))
                                g.DrawLine(pen, Map(Arg(spsSorted[0]), Base(dicSpans[spsSorted[0]].From)), Top(spsSorted[0]));
                        if(spsSorted.Count < 2)
                            break;
                        PointF[] ptsArea = spsSorted.Select(Top).Concat(spsSorted.AsEnumerable().Reverse().Select(sp => Map(Arg(sp), Base(dicSpans[sp].From)))).ToArray();
                        using(SolidBrush br = new(Color.FromArgb(200, col)))
                            g.FillPolygon(br, ptsArea);
                        break;
                    case LineSeriesView lsv:
                        using(Pen pen = new(col, 2) { DashStyle = lsv.LineStyle.DashStyle == DashStyle.Dash ? System.Drawing.Drawing2D.DashStyle.Dash : System.Drawing.Drawing2D.DashStyle.Solid })
                        {
                            if(spsSorted.Count > 1)
                                g.DrawLines(pen, spsSorted.Select(Top).ToArray());
                        }
                        using(SolidBrush br = new(col))
                            foreach(PointF p in spsSorted.Select(Top))
                                g.FillEllipse(br, p.X - 2.5F, p.Y - 2.5F, 5, 5);
                        break;
                    case BubbleSeriesView bbv:
                        double weightMax = spsSorted.Select(sp => sp.Values.Length > 1 ? sp.Values[1] : 1).DefaultIfEmpty(1).Max();
                        float sizeMax = Math.Min(Math.Max((float)(bbv.MaxSize * slot / (argHigh - argLow) * argLength), 8), 60);
                        foreach(SeriesPoint sp in spsSorted)
                        {
                            double weight = sp.Values.Length > 1 ? sp.Values[1] : 1;
                            float size = (float)(sizeMax * (bbv.MinSize + (bbv.MaxSize - bbv.MinSize) * Math.Sqrt(Math.Max(0, weight) / Math.Max(weightMax, 1e-12))) / bbv.MaxSize);
                            PointF p = Top(sp);
                            using SolidBrush br = new(Color.FromArgb(255 - bbv.Transparency, sp.Color.IsEmpty ? col : sp.Color));
                            g.FillEllipse(br, p.X - size / 2, p.Y - size / 2, size, size);
                        }
                        break;
                    case PointSeriesView psv:
                        Color colBorder = (dicOptions[se] as PointDrawOptions)?.Marker.BorderColor ?? Color.Empty;
                        float r = psv.PointMarkerOptions.Size / 2F;
                        foreach(SeriesPoint sp in spsSorted)
                        {
                            PointF p = Top(sp);
                            PointF[] diamond = [new(p.X, p.Y - r), new(p.X + r, p.Y), new(p.X, p.Y + r), new(p.X - r, p.Y)];
                            using SolidBrush br = new(sp.Color.IsEmpty ? col : sp.Color);
                            g.FillPolygon(br, diamond);
                            if(!colBorder.IsEmpty)
                                using(Pen pen = new(colBorder))
                                    g.DrawPolygon(pen, diamond);
                        }
                        break;
                }
                if(se.LabelsVisibility != DefaultBoolean.True)
                    continue;
                // Labels may stand out of the plot.
                g.ResetClip();
                foreach(SeriesPoint sp in spsSorted)
                {
                    PointF p = Top(sp);
                    // The label text always comes from FormatNumber of the first value. The
                    // series' Label.TextPattern is not applied, unlike in DevExpress.
                    ChartRendering.DrawText(g, ChartRendering.FormatNumber(sp.Values[0]), f, ForeColor, rotated ? new RectangleF(p.X + 2, p.Y - fh / 2, 60, fh) : new RectangleF(p.X - 30, p.Y - fh - 1, 60, fh), rotated ? StringAlignment.Near : StringAlignment.Center, StringAlignment.Center);
                }
                g.SetClip(RectangleF.Inflate(plot, 2, 2));
            }
            g.ResetClip();

            // Constant lines of the value axes, dashed across the plot, with their titles.
            foreach(ValueScale vs in dicScales.Values)
                foreach(ConstantLine cl in vs.Axis.ConstantLines)
                {
                    if(ToNumber(cl.AxisValue) is not double v)
                        continue;
                    PointF p1 = Map(argLow, vs.Fraction(v)), p2 = Map(argHigh, vs.Fraction(v));
                    if(!RectangleF.Inflate(plot, 1, 1).Contains(p1))
                        continue;
                    Color col = cl.Color.IsEmpty ? Color.DimGray : cl.Color;
                    using(Pen pen = new(col) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                        g.DrawLine(pen, p1, p2);
                    if(cl.Title.Visibility != DefaultBoolean.False && cl.Title.Text.Length > 0)
                        ChartRendering.DrawText(g, cl.Title.Text, f, col, rotated ? new RectangleF(p1.X + 2, plot.Top, 200, fh) : new RectangleF(plot.Right - 200, p1.Y - fh, 198, fh), rotated ? StringAlignment.Near : StringAlignment.Far, StringAlignment.Far);
                }
        }
    }
}

namespace DevExpress.Charts.Native
{
    /// <summary>What the series of a chart have in common.</summary>
    public interface ISeries
    {
        object Tag { get; }
    }
}
