// Stand-in for DevExpress.XtraDiagram and DevExpress.Diagram.Core: a diagram control keeps the
// shapes, containers, images and connectors that the code adds, draws their outlines, texts and
// connecting lines, and selects the item that is clicked (Ctrl+click adds it to the selection). It keeps
// the items' drawing order, scrolls, lays items out in rows along their connectors and writes a plain PNG
// image of the diagram.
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
    public enum ModifySelectionMode { ReplaceSelection, AddToSelection }
    /// <summary>How far the view scrolls to show the selection: no further than needed.</summary>
    public enum BringIntoViewMode { MinimalNecessaryOffset }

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
        /// <summary>
        /// In this stub every arrow head is drawn as the same adjustable arrow cap, told apart only
        /// by being open or filled, unlike DevExpress, where each description has its own shape,
        /// such as a dot or a square.
        /// </summary>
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
        public static void DeleteItems(XtraDiagram.DiagramControl diagram, IEnumerable<XtraDiagram.DiagramItem> items) => diagram.DeleteItems(items);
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

        /// <summary>Moves an item of this collection to another place in the drawing order.</summary>
        internal void Move(DiagramItem di, int index)
        {
            if(!m_dis.Remove(di))
                return;
            m_dis.Insert(Math.Max(0, Math.Min(index, m_dis.Count)), di);
            m_funcDiagram()?.Invalidate();
        }

        internal int IndexOf(DiagramItem di) => m_dis.IndexOf(di);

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
        /// <summary>
        /// The type argument is ignored in this stub, unlike DevExpress, where it sets the
        /// connector's type and its routing; here every connector, right-angle and org-chart ones
        /// included, is drawn as one straight line between its two connection points.
        /// </summary>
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
        /// <summary>
        /// The look and feel is ignored in this stub, and the grid colours below are fixed, unlike
        /// DevExpress, where the default appearances follow the current skin.
        /// </summary>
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

    /// <summary>
    /// These protection flags, like the Can and ItemsCan flags on items, are only stored in this
    /// stub: deleting, editing and resizing are never checked against them, so they restrict
    /// nothing here.
    /// </summary>
    public class DiagramOptionsProtection
    {
        public bool? AllowAddRemoveItems { get; set; } = true;
        public bool? AllowAttachDetachConnectors { get; set; } = true;
        public bool? AllowChangeConnectorsArrowSettings { get; set; } = true;
        public bool? AllowChangeConnectorsRoute { get; set; } = true;
        public bool? AllowChangeConnectorsType { get; set; } = true;
        public bool? AllowChangeShapesParameter { get; set; } = true;
        public bool? AllowEditItems { get; set; } = true;
        public bool? AllowResizeItems { get; set; } = true;
        public bool? AllowRotateItems { get; set; } = true;
    }

    /// <summary>
    /// These view options are only stored in this stub: rulers, page breaks, page size, paper kind,
    /// landscape, theme and canvas size mode change nothing in how the control is drawn, unlike
    /// DevExpress, which draws rulers and page breaks and applies the theme.
    /// </summary>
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

    /// <summary>A diagram: its items, their selection, drawing order, zoom and scroll position.
    /// Items are drawn as outlines with their text, connectors as lines between their items' centres.</summary>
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

        public void SelectItem(DiagramItem di, ModifySelectionMode mode)
        {
            if(mode == ModifySelectionMode.ReplaceSelection)
                SelectItem(di);
            else if(di != null && !m_disSelected.Contains(di))
                SelectItems(m_disSelected.Concat([di]).ToList());
        }

        public void DeleteItems(IEnumerable<DiagramItem> items)
        {
            foreach(DiagramItem di in items.ToList())
                RemoveItem(di);
        }

        /// <summary>Draws the items after all others of their parent.</summary>
        public void BringItemsToFront(IEnumerable<DiagramItem> items)
        {
            foreach(DiagramItem di in items.ToList())
                SiblingsOf(di).Move(di, int.MaxValue);
        }

        /// <summary>Draws each item one place earlier among the items of its parent.</summary>
        public void SendItemsBackward(IEnumerable<DiagramItem> items)
        {
            foreach(DiagramItem di in items.ToList())
            {
                DiagramItemCollection dic = SiblingsOf(di);
                int i = dic.IndexOf(di);
                if(i > 0)
                    dic.Move(di, i - 1);
            }
        }

        private DiagramItemCollection SiblingsOf(DiagramItem di) => di.ParentItem is DiagramContainer dc ? dc.Items : Items;

        /// <summary>The visible part of the diagram, in diagram coordinates.</summary>
        public RectangleF GetViewportBounds() => new(m_ptScroll, new SizeF(ClientSize.Width / m_fZoom, ClientSize.Height / m_fZoom));

        /// <summary>Turns a point of the control into diagram coordinates.</summary>
        public PointFloat PointToDocument(PointFloat pt) => new(pt.X / m_fZoom + m_ptScroll.X, pt.Y / m_fZoom + m_ptScroll.Y);

        /// <summary>Scrolls so that the diagram point lies at the given place of the view.</summary>
        public void ScrollToPoint(PointFloat pt, HorzAlignment horz, VertAlignment vert)
        {
            RectangleF rcView = GetViewportBounds();
            float x = horz switch { HorzAlignment.Near => pt.X, HorzAlignment.Far => pt.X - rcView.Width, _ => pt.X - rcView.Width / 2 };
            float y = vert == VertAlignment.Top ? pt.Y : pt.Y - rcView.Height / 2;
            ScrollPos = new PointF(x, y);
        }

        public void BringSelectionIntoView() => BringSelectionIntoView(BringIntoViewMode.MinimalNecessaryOffset);

        /// <summary>Scrolls the least that shows the selected items, their top left first where they
        /// do not fit.</summary>
        public void BringSelectionIntoView(BringIntoViewMode mode)
        {
            var rcs = m_disSelected.Select(BoundsOf).Where(rc => !rc.IsEmpty).ToList();
            if(rcs.Count == 0)
                return;
            RectangleF rc = rcs.Aggregate(RectangleF.Union), rcView = GetViewportBounds();
            float x = rc.Right > rcView.Right ? rc.Right - rcView.Width : rcView.X;
            float y = rc.Bottom > rcView.Bottom ? rc.Bottom - rcView.Height : rcView.Y;
            ScrollPos = new PointF(Math.Min(x, rc.X), Math.Min(y, rc.Y));
        }

        /// <summary>Lays the items out in rows: an item goes one row below the lowest item that
        /// connects to it, and each row is ordered by the places of the items that connect to its items.</summary>
        public void ApplySugiyamaLayout()
        {
            const float fGapX = 40, fGapY = 60;
            List<DiagramItem> dis = Items.Where(di => di is not DiagramConnector).ToList();
            if(dis.Count == 0)
                return;
            DiagramItem TopItem(DiagramItem di)
            {
                while(di?.ParentItem != null)
                    di = di.ParentItem;
                return di;
            }
            var links = AllItems.OfType<DiagramConnector>().Select(dc => (Begin: TopItem(dc.BeginItem), End: TopItem(dc.EndItem)))
                .Where(l => l.Begin != l.End && dis.Contains(l.Begin) && dis.Contains(l.End)).ToList();
            Dictionary<DiagramItem, int> dicRow = dis.ToDictionary(di => di, _ => 0);
            // Rows grow along the links; cycles stop at as many rows as there are items.
            for(bool bChanged = true; bChanged;)
            {
                bChanged = false;
                foreach(var l in links.Where(l => dicRow[l.End] <= dicRow[l.Begin] && dicRow[l.Begin] + 1 < dis.Count))
                {
                    dicRow[l.End] = dicRow[l.Begin] + 1;
                    bChanged = true;
                }
            }
            Dictionary<DiagramItem, float> dicPlace = [];
            float y = 0;
            foreach(var row in dis.GroupBy(di => dicRow[di]).OrderBy(g => g.Key))
            {
                var disRow = row.OrderBy(di =>
                {
                    var places = links.Where(l => l.End == di && dicPlace.ContainsKey(l.Begin)).Select(l => dicPlace[l.Begin]).ToList();
                    return places.Count == 0 ? float.MaxValue : places.Average();
                }).ToList();
                float x = 0;
                for(int i = 0; i < disRow.Count; i++)
                {
                    disRow[i].Position = new PointFloat(x, y);
                    dicPlace[disRow[i]] = i;
                    x += disRow[i].Width + fGapX;
                }
                y += disRow.Max(di => di.Height) + fGapY;
            }
            Invalidate();
        }

        /// <summary>Writes a PNG image of the diagram: of the given area, else of all its items.</summary>
        public void ExportToImage(string path, RectangleF? exportBounds, float resolution, float scaling)
        {
            RectangleF rc = exportBounds ?? ItemsBounds(Items);
            rc = rc.IsEmpty ? GetViewportBounds() : exportBounds ?? RectangleF.Inflate(rc, 10, 10);
            float f = scaling * resolution / 96;
            using Bitmap bmp = new(Math.Max(1, (int)Math.Ceiling(rc.Width * f)), Math.Max(1, (int)Math.Ceiling(rc.Height * f)));
            bmp.SetResolution(resolution, resolution);
            using(Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(BackColor);
                g.ScaleTransform(f, f);
                g.TranslateTransform(-rc.X, -rc.Y);
                DrawItems(g);
            }
            bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
        }

        private static RectangleF BoundsOf(DiagramItem di)
        {
            if(di is not DiagramConnector dc)
                return di.AbsoluteBounds;
            if(dc.BeginItem == null || dc.EndItem == null)
                return RectangleF.Empty;
            PointF pt1 = dc.BeginItem.GetConnectionPoint(dc.BeginItemPointIndex), pt2 = dc.EndItem.GetConnectionPoint(dc.EndItemPointIndex);
            return RectangleF.FromLTRB(Math.Min(pt1.X, pt2.X), Math.Min(pt1.Y, pt2.Y), Math.Max(pt1.X, pt2.X) + 1, Math.Max(pt1.Y, pt2.Y) + 1);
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

        /// <summary>
        /// This does nothing in this stub, unlike DevExpress, whose diagram control raises a
        /// SelectionChanged event when the selection changes; here only a subclass that overrides
        /// this method learns of the change.
        /// </summary>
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
            // Ctrl+click adds to the selection; a right click on a selected item keeps the selection.
            if(di != null && ((ModifierKeys & Keys.Control) != 0 || (e.Button == MouseButtons.Right && m_disSelected.Contains(di))))
                SelectItem(di, ModifySelectionMode.AddToSelection);
            else
                SelectItems(di == null ? [] : [di]);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            DrawGrid(g);
            g.ScaleTransform(m_fZoom, m_fZoom);
            g.TranslateTransform(-m_ptScroll.X, -m_ptScroll.Y);
            DrawItems(g);
        }

        private void DrawItems(Graphics g)
        {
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
                    // RoundedRectangle and every other shape except Ellipse are drawn as plain
                    // rectangles in this stub, unlike DevExpress, which draws each shape's own
                    // outline.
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
