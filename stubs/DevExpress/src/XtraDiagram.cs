// Stand-in for DevExpress.XtraDiagram and DevExpress.Diagram.Core: a diagram control keeps the
// shapes, containers, images and connectors that the code adds, draws their outlines, texts and
// connecting lines, and selects the item that is clicked.
using System.Collections;
using System.ComponentModel;
using DevExpress.Diagram.Core;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraDiagram.ViewInfo;

namespace DevExpress.Diagram.Core
{
    public enum CanvasSizeMode { None, Fill, FitContent }
    public enum DiagramScrollMode { Page, Content }
    public enum DiagramConnectorsSeparationMode { Auto, Overlapped }

    /// <summary>The outline of a shape, known by name.</summary>
    /// <summary>The outline of a shape; the instances below are told apart by reference.</summary>
    public class ShapeDescription
    {
        internal ShapeDescription() { }
    }

    public static class BasicShapes
    {
        public static ShapeDescription Rectangle { get; } = new();
        public static ShapeDescription Ellipse { get; } = new();
        public static ShapeDescription RoundedRectangle { get; } = new();
    }

    /// <summary>How a connector runs from its begin item to its end item; all are drawn straight.</summary>
    public class ConnectorType
    {
        private ConnectorType() { }
        public static ConnectorType Straight { get; } = new();
        public static ConnectorType RightAngle { get; } = new();
        public static ConnectorType OrgChart { get; } = new();
    }

    /// <summary>The head drawn at a connector's end, open or filled.</summary>
    public class ArrowDescription
    {
        internal ArrowDescription(bool filled) { Filled = filled; }
        internal bool Filled { get; }
    }

    public static class ArrowDescriptions
    {
        public static ArrowDescription Open90 { get; } = new(false);
        public static ArrowDescription OpenFletch { get; } = new(false);
        public static ArrowDescription Filled90 { get; } = new(true);
        public static ArrowDescription FilledFletch { get; } = new(true);
        public static ArrowDescription FilledSquare { get; } = new(true);
        public static ArrowDescription ClosedDot { get; } = new(true);
        public static ArrowDescription ClosedASMEArrow { get; } = new(true);
    }

    public class DiagramTheme
    {
        internal DiagramTheme() { }
    }

    public static class DiagramThemes
    {
        public static DiagramTheme Office { get; } = new();
    }

    public class StencilCollection : List<string>
    {
        public StencilCollection(params string[] stencilIds) : base(stencilIds) { }
    }
}

namespace DevExpress.Diagram.Core.Native
{
    public static class ZoomActions
    {
        public static void SetZoom(XtraDiagram.DiagramControl diagram, double zoomFactor) => diagram.ZoomFactor = (float)zoomFactor;
    }

    public static class DiagramControlActions
    {
        public static void DeleteItems(XtraDiagram.DiagramControl diagram, IEnumerable<XtraDiagram.DiagramItem> items)
        {
            foreach(XtraDiagram.DiagramItem di in items.ToList())
                diagram.RemoveItem(di);
        }
    }
}

namespace DevExpress.XtraDiagram
{
    /// <summary>Points given as fractions of an item's width and height.</summary>
    public class PointCollection : List<PointFloat>
    {
        public PointCollection(IEnumerable<PointFloat> points) : base(points) { }
    }

    public class DiagramAppearanceObject : AppearanceObject
    {
        public int BorderSize { get; set; } = 1;
    }

    /// <summary>An item of a diagram; its position is relative to its parent item.</summary>
    public class DiagramItem
    {
        private SizeF m_sz = new(100, 75);

        public PointFloat Position { get; set; }
        public SizeF MinSize { get; set; } = new(10, 10);
        public object Tag { get; set; }
        public string Content { get; set; }
        public Padding Padding { get; set; }
        public DiagramAppearanceObject Appearance { get; } = new();
        public DiagramItem ParentItem { get; internal set; }
        internal DiagramControl Diagram { get; set; }

        public bool CanDelete { get; set; } = true;
        public bool CanEdit { get; set; } = true;
        public bool CanResize { get; set; } = true;
        public bool CanChangeParent { get; set; } = true;
        public bool CanAttachConnectorBeginPoint { get; set; } = true;
        public bool CanAttachConnectorEndPoint { get; set; } = true;

        public SizeF Size
        {
            get => m_sz;
            set => m_sz = new SizeF(Math.Max(value.Width, MinSize.Width), Math.Max(value.Height, MinSize.Height));
        }

        public float Width { get => Size.Width; set => Size = new SizeF(value, Size.Height); }
        public float Height { get => Size.Height; set => Size = new SizeF(Size.Width, value); }
        public float X { get => Position.X; set => Position = new PointFloat(value, Position.Y); }
        public float Y { get => Position.Y; set => Position = new PointFloat(Position.X, value); }

        /// <summary>The item's rectangle in its parent's coordinates.</summary>
        public RectangleF Bounds => new(Position, Size);

        /// <summary>Where connectors attach, as fractions of the size; none means the centre.</summary>
        public PointCollection ConnectionPoints { get; set; }

        public IEnumerable<DiagramConnector> IncomingConnectors => AllConnectors.Where(dc => dc.EndItem == this);
        public IEnumerable<DiagramConnector> OutgoingConnectors => AllConnectors.Where(dc => dc.BeginItem == this);
        public IEnumerable<DiagramConnector> GetAttachedConnectors() => AllConnectors.Where(dc => dc.BeginItem == this || dc.EndItem == this);

        private IEnumerable<DiagramConnector> AllConnectors => Diagram?.AllItems.OfType<DiagramConnector>() ?? [];

        /// <summary>The point of the connection point at the index, or the centre, in diagram coordinates.</summary>
        internal PointF GetConnectionPoint(int index)
        {
            RectangleF rc = AbsoluteBounds;
            PointF ptf = ConnectionPoints != null && index >= 0 && index < ConnectionPoints.Count ? ConnectionPoints[index] : new PointF(0.5F, 0.5F);
            return new PointF(rc.X + rc.Width * ptf.X, rc.Y + rc.Height * ptf.Y);
        }

        /// <summary>The item's rectangle in diagram coordinates.</summary>
        internal RectangleF AbsoluteBounds
        {
            get
            {
                PointF pt = Position;
                for(DiagramItem p = ParentItem; p != null; p = p.ParentItem)
                    pt = new PointF(pt.X + p.Position.X, pt.Y + p.Position.Y);
                return new RectangleF(pt, Size);
            }
        }
    }

    public class DiagramShape : DiagramItem
    {
        public ShapeDescription Shape { get; set; } = BasicShapes.Rectangle;
    }

    public class DiagramImage : DiagramItem
    {
        public Image Image { get; set; }
    }

    public class DiagramItemCollection : IEnumerable<DiagramItem>
    {
        private readonly List<DiagramItem> m_dis = [];
        private readonly DiagramItem m_diOwner;
        private readonly Func<DiagramControl> m_funcDiagram;

        internal DiagramItemCollection(DiagramItem diOwner, Func<DiagramControl> funcDiagram) { m_diOwner = diOwner; m_funcDiagram = funcDiagram; }

        public int Count => m_dis.Count;
        public DiagramItem this[int index] => m_dis[index];

        public void Add(DiagramItem di)
        {
            di.ParentItem = m_diOwner;
            m_dis.Add(di);
            DiagramControl diagram = m_funcDiagram();
            if(diagram != null)
                diagram.Attach(di);
            diagram?.Invalidate();
        }

        public void AddRange(IEnumerable<DiagramItem> dis) { foreach(DiagramItem di in dis.ToList()) Add(di); }

        public bool Remove(DiagramItem di)
        {
            bool b = m_dis.Remove(di);
            m_funcDiagram()?.Invalidate();
            return b;
        }

        public void Clear()
        {
            m_dis.Clear();
            m_funcDiagram()?.Invalidate();
        }

        public IEnumerator<DiagramItem> GetEnumerator() => m_dis.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DiagramContainer : DiagramItem
    {
        public DiagramContainer() { Items = new DiagramItemCollection(this, () => Diagram); }

        public DiagramItemCollection Items { get; }
        public bool CanAddItems { get; set; } = true;
        public bool CanCollapse { get; set; } = true;
        public bool CanHideSubordinates { get; set; } = true;
        public bool ItemsCanAttachConnectorBeginPoint { get; set; } = true;
        public bool ItemsCanAttachConnectorEndPoint { get; set; } = true;
        public bool ItemsCanChangeParent { get; set; } = true;
        public bool ItemsCanCopyWithoutParent { get; set; } = true;
        public bool ItemsCanDeleteWithoutParent { get; set; } = true;
        public bool ItemsCanEdit { get; set; } = true;
        public bool ItemsCanMove { get; set; } = true;
        public bool ItemsCanResize { get; set; } = true;
        public bool ItemsCanRotate { get; set; } = true;
        public bool ItemsCanSelect { get; set; } = true;
    }

    /// <summary>A line from a begin item to an end item.</summary>
    public class DiagramConnector : DiagramItem
    {
        public DiagramConnector(ConnectorType type, DiagramItem beginItem, DiagramItem endItem)
        {
            BeginItem = beginItem;
            EndItem = endItem;
        }

        internal DiagramItem BeginItem { get; }
        internal DiagramItem EndItem { get; }
        public ArrowDescription EndArrow { get; set; } = ArrowDescriptions.Filled90;
        public SizeF EndArrowSize { get; set; } = new(8, 8);
        public int BeginItemPointIndex { get; set; } = -1;
        public int EndItemPointIndex { get; set; } = -1;
    }

    /// <summary>The grid line colours of a diagram.</summary>
    public class DiagramDefaultAppearances
    {
        public DiagramDefaultAppearances(UserLookAndFeel lookAndFeel) { }
        public virtual Color GetMajorGridAxisLineColor() => Color.LightGray;
        public virtual Color GetMinorGridAxisLineColor() => Color.WhiteSmoke;
    }

    public class DiagramSelectionChangedEventArgs : EventArgs
    {
    }

    public class DiagramShowingSaveDialogEventArgs : CancelEventArgs
    {
    }

    public class DiagramOptionsBehavior
    {
        public DiagramScrollMode ScrollMode { get; set; }
        public DiagramConnectorsSeparationMode ConnectorsSeparationMode { get; set; }
        public StencilCollection SelectedStencils { get; set; }
    }

    public class DiagramOptionsProtection
    {
        public bool AllowAddRemoveItems { get; set; } = true;
        public bool AllowAttachDetachConnectors { get; set; } = true;
        public bool AllowChangeConnectorsArrowSettings { get; set; } = true;
        public bool AllowChangeConnectorsRoute { get; set; } = true;
        public bool AllowChangeConnectorsType { get; set; } = true;
        public bool AllowChangeShapesParameter { get; set; } = true;
        public bool AllowEditItems { get; set; } = true;
        public bool AllowResizeItems { get; set; } = true;
        public bool AllowRotateItems { get; set; } = true;
    }

    public class DiagramOptionsView
    {
        public CanvasSizeMode CanvasSizeMode { get; set; }
        public bool Landscape { get; set; }
        public System.Drawing.Printing.PaperKind PaperKind { get; set; }
        public SizeF PageSize { get; set; } = new(800, 1100);
        public bool ShowPageBreaks { get; set; }
        public bool ShowRulers { get; set; }
        public DiagramTheme Theme { get; set; }
    }

    /// <summary>A diagram: its items, their selection and zoom. Items are drawn as outlines with
    /// their text, connectors as lines between their items' centres.</summary>
    public class DiagramControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        private readonly List<DiagramItem> m_disSelected = [];
        private DiagramControlViewInfo m_vi;
        private float m_fZoom = 1;
        private PointF m_ptScroll;

        public DiagramControl()
        {
            Items = new DiagramItemCollection(null, () => this);
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public DiagramItemCollection Items { get; }
        public IReadOnlyList<DiagramItem> SelectedItems => m_disSelected;
        public DiagramOptionsBehavior OptionsBehavior { get; } = new();
        public DiagramOptionsProtection OptionsProtection { get; } = new();
        public DiagramOptionsView OptionsView { get; } = new();

        internal float ZoomFactor
        {
            get => m_fZoom;
            set { m_fZoom = Math.Max(0.05F, value); Invalidate(); }
        }

        public PointF ScrollPos
        {
            get => m_ptScroll;
            set { m_ptScroll = value; Invalidate(); }
        }

        internal DiagramControlViewInfo ViewInfo => m_vi ??= CreateViewInfo();

        /// <summary>Every item, with the items of containers, in drawing order.</summary>
        internal IEnumerable<DiagramItem> AllItems => Flatten(Items);

        private static IEnumerable<DiagramItem> Flatten(IEnumerable<DiagramItem> dis)
            => dis.SelectMany(di => new[] { di }.Concat(di is DiagramContainer dc ? Flatten(dc.Items) : []));

        internal void Attach(DiagramItem di)
        {
            di.Diagram = this;
            if(di is DiagramContainer dc)
            {
                foreach(DiagramItem diChild in dc.Items)
                    Attach(diChild);
            }
        }

        internal void RemoveItem(DiagramItem di)
        {
            if(di.ParentItem is DiagramContainer dc)
                dc.Items.Remove(di);
            else
                Items.Remove(di);
            if(m_disSelected.Remove(di))
                OnSelectionChanged(new DiagramSelectionChangedEventArgs());
        }

        protected virtual DiagramControlViewInfo CreateViewInfo() => new(this);

        public void ClearSelection() => SelectItems([]);

        public void SelectItem(DiagramItem di) => SelectItems([di]);

        public void SelectItems(IEnumerable<DiagramItem> dis)
        {
            m_disSelected.Clear();
            m_disSelected.AddRange(dis.Where(di => di != null));
            Invalidate();
            OnSelectionChanged(new DiagramSelectionChangedEventArgs());
        }

        /// <summary>The innermost item at a point of the control, connectors excepted.</summary>
        public DiagramItem CalcHitItem(Point pt)
        {
            PointF ptDiagram = new(pt.X / m_fZoom + m_ptScroll.X, pt.Y / m_fZoom + m_ptScroll.Y);
            return AllItems.Where(di => di is not DiagramConnector && di.AbsoluteBounds.Contains(ptDiagram)).LastOrDefault();
        }

        /// <summary>Zooms so that the items fit the control.</summary>
        public void FitToItems(IEnumerable<DiagramItem> items)
        {
            RectangleF rc = ItemsBounds(items);
            if(rc.IsEmpty)
                return;
            m_ptScroll = rc.Location;
            ZoomFactor = Math.Min(ClientSize.Width / Math.Max(1, rc.Width), ClientSize.Height / Math.Max(1, rc.Height));
        }

        public void FitToWidth()
        {
            RectangleF rc = ItemsBounds(Items);
            if(rc.IsEmpty)
                return;
            m_ptScroll = rc.Location;
            ZoomFactor = ClientSize.Width / Math.Max(1, rc.Width);
        }

        public void ZoomIn() => ZoomFactor *= 1.25F;
        public void ZoomOut() => ZoomFactor /= 1.25F;

        private static RectangleF ItemsBounds(IEnumerable<DiagramItem> items)
        {
            var rcs = items.Where(di => di is not DiagramConnector).Select(di => di.AbsoluteBounds).ToList();
            return rcs.Count == 0 ? RectangleF.Empty : rcs.Aggregate(RectangleF.Union);
        }

        protected virtual void OnSelectionChanged(DiagramSelectionChangedEventArgs e) { }

        /// <summary>Called before a save dialog would show; the stand-in shows none.</summary>
        protected virtual void OnShowingSaveDialog(DiagramShowingSaveDialogEventArgs e) { }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            DiagramItem di = CalcHitItem(e.Location);
            while(di?.ParentItem is DiagramContainer dc && !dc.ItemsCanSelect)
                di = dc;
            SelectItems(di == null ? [] : [di]);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            DrawGrid(g);
            g.ScaleTransform(m_fZoom, m_fZoom);
            g.TranslateTransform(-m_ptScroll.X, -m_ptScroll.Y);
            foreach(DiagramItem di in AllItems)
            {
                using Pen pen = new(di.Appearance.BorderColor.IsEmpty ? Color.Black : di.Appearance.BorderColor, m_disSelected.Contains(di) ? 3 : di.Appearance.BorderSize);
                if(di is DiagramConnector dc)
                {
                    if(dc.BeginItem == null || dc.EndItem == null)
                        continue;
                    PointF pt1 = dc.BeginItem.GetConnectionPoint(dc.BeginItemPointIndex), pt2 = dc.EndItem.GetConnectionPoint(dc.EndItemPointIndex);
                    if(dc.EndArrow != null)
                        pen.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(dc.EndArrowSize.Width / 2, dc.EndArrowSize.Height / 2, dc.EndArrow.Filled);
                    g.DrawLine(pen, pt1, pt2);
                    DrawText(g, di, new RectangleF(Centre(new RectangleF(pt1, new SizeF(pt2.X - pt1.X, pt2.Y - pt1.Y))), new SizeF(200, 20)));
                    continue;
                }
                RectangleF rc = di.AbsoluteBounds;
                if(!di.Appearance.BackColor.IsEmpty && di.Appearance.BackColor.A > 0)
                {
                    using SolidBrush br = new(di.Appearance.BackColor);
                    g.FillRectangle(br, rc);
                }
                if(di is DiagramImage dim && dim.Image != null)
                    g.DrawImage(dim.Image, rc);
                if(di.Appearance.BorderSize > 0 && di.Appearance.BorderColor.A > 0)
                {
                    if(di is DiagramShape ds && ds.Shape == BasicShapes.Ellipse)
                        g.DrawEllipse(pen, rc);
                    else
                        g.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
                }
                DrawText(g, di, new RectangleF(rc.X + di.Padding.Left, rc.Y + di.Padding.Top, rc.Width - di.Padding.Horizontal, rc.Height - di.Padding.Vertical));
            }
        }

        /// <summary>Minor grid lines every 20 units and major ones every 100, in the view's colours.</summary>
        private void DrawGrid(Graphics g)
        {
            DiagramDefaultAppearances apps = ViewInfo.DefaultAppearances;
            using Pen penMinor = new(apps.GetMinorGridAxisLineColor()), penMajor = new(apps.GetMajorGridAxisLineColor());
            float fStep = 20 * m_fZoom;
            if(fStep < 4)
                return;
            for(int i = 0; i * fStep < Width; i++)
                g.DrawLine(i % 5 == 0 ? penMajor : penMinor, i * fStep, 0, i * fStep, Height);
            for(int i = 0; i * fStep < Height; i++)
                g.DrawLine(i % 5 == 0 ? penMajor : penMinor, 0, i * fStep, Width, i * fStep);
        }

        private void DrawText(Graphics g, DiagramItem di, RectangleF rc)
        {
            if(string.IsNullOrEmpty(di.Content))
                return;
            using StringFormat sf = new()
            {
                Alignment = ToStringAlignment(di.Appearance.TextOptions.HAlignment),
                LineAlignment = di.Appearance.TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near : StringAlignment.Center,
            };
            using SolidBrush br = new(di.Appearance.ForeColor.IsEmpty ? Color.Black : di.Appearance.ForeColor);
            g.DrawString(di.Content, di.Appearance.Font ?? Font, br, rc, sf);
        }

        private static StringAlignment ToStringAlignment(HorzAlignment ha)
            => ha switch { HorzAlignment.Near => StringAlignment.Near, HorzAlignment.Far => StringAlignment.Far, _ => StringAlignment.Center };

        private static PointF Centre(RectangleF rc) => new(rc.X + rc.Width / 2, rc.Y + rc.Height / 2);
    }
}

namespace DevExpress.XtraDiagram.ViewInfo
{
    public class DiagramControlViewInfo
    {
        private DiagramDefaultAppearances m_apps;

        public DiagramControlViewInfo(DiagramControl owner) { }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
        internal DiagramDefaultAppearances DefaultAppearances => m_apps ??= CreateDefaultAppearances();
        protected virtual DiagramDefaultAppearances CreateDefaultAppearances() => new(LookAndFeel);
    }
}
