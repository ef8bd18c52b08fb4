// Stand-in for DevExpress.XtraCharts: a chart control keeps the series, points, diagram, axes,
// titles and annotations that the code sets, and draws only its titles; its image export writes a
// plain image of the control.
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
        public void Add(T item) => Insert(m_items.Count, item);
        public void AddRange(IEnumerable<T> items) { foreach(T item in items.ToList()) Add(item); }
        public virtual void Insert(int index, T item) => m_items.Insert(index, item);
        public void Remove(T item) => m_items.Remove(item);
        public void Clear() => m_items.Clear();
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

        public Palette(string name) { }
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
        internal ChartControl Chart { get; set; }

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
        internal SeriesCollection(ChartControl cha) { m_cha = cha; }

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
        public AxisTitle Title { get; } = new();
        public AxisLabel Label { get; } = new();
        public Tickmarks Tickmarks { get; } = new();
        public GridLines GridLines { get; } = new();
        public NumericScaleOptions NumericScaleOptions { get; } = new();
        public TimeSpanScaleOptions TimeSpanScaleOptions { get; } = new();
        public WholeRange WholeRange { get; } = new();
        public VisualRange VisualRange { get; } = new();
        public ChartCollection<CustomAxisLabel> CustomLabels { get; } = new();
        public ConstantLineCollection ConstantLines { get; } = new();
        public string VisibleInPanesSerializable { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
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

    /// <summary>Draws a control's titles and writes plain images of it, for charts and heatmaps.</summary>
    internal static class ChartRendering
    {
        internal static void DrawTitles(Graphics g, Control c, IEnumerable<Title> tis)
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
            System.IO.File.WriteAllText(filePath,
                $"<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" width=\"{bmp.Width}\" height=\"{bmp.Height}\">"
                + $"<image width=\"{bmp.Width}\" height=\"{bmp.Height}\" xlink:href=\"data:image/png;base64,{Convert.ToBase64String(ms.ToArray())}\"/></svg>");
        }
    }

    /// <summary>A chart: the series, diagram and titles that the code sets. It draws its titles.</summary>
    public class ChartControl : Control, ISupportInitialize
    {
        public ChartControl()
        {
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
        }

        public SeriesCollection Series { get; }
        public Series SeriesTemplate { get; } = new();
        public Diagram Diagram { get; set; }
        public Legend Legend { get; } = new();
        public ChartCollection<ChartTitle> Titles { get; } = new();
        public ChartCollection<Annotation> AnnotationRepository { get; } = new();
        public ChartCollection<Annotation> Annotations => AnnotationRepository;
        public PaletteRepository PaletteRepository { get; } = new();
        public string PaletteName { get; set; } = string.Empty;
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
            ChartRendering.DrawTitles(e.Graphics, this, Titles);
            if(CustomDrawSeries == null)
                return;
            foreach(Series se in Series.Where(se => se.Visible))
            {
                DrawOptions dro = se.View is PointSeriesView ? new PointDrawOptions() : new DrawOptions();
                CustomDrawSeries(this, new CustomDrawSeriesEventArgs(se, dro));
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
