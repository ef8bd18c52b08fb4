namespace Eldevia.LogosLink.Desktop.Controls.Diagrams
{
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Diagram.Core;
    using DevExpress.Utils;

    /// <summary>
    /// Base class for creating diagram shapes.
    /// </summary>
    internal abstract class ShapeManager
    {
        /// <summary>
        /// Border size of an image.
        /// </summary>
        private static readonly int ms_iContainerBorderSize;

        /// <summary>
        /// Border size of an image when being selected.
        /// </summary>
        private static readonly int ms_iContainerBorderSizeSelected;

        /// <summary>
        /// Size adjustment of a container border.
        /// </summary>
        private static readonly SizeF ms_szBorderShapeDiffSize;

        /// <summary>
        /// Border size of a connector.
        /// </summary>
        private static readonly int ms_iConnectorBorderSize;

        /// <summary>
        /// Border size of a connector when being selected.
        /// </summary>
        private static readonly int ms_iConnectorBorderSizeSelected;

        /// <summary>
        /// Size of a diagnostics marker.
        /// </summary>
        private static readonly SizeF ms_szDiagnosticsMarker;

        /// <summary>
        /// Border size of a diagnostics marker.
        /// </summary>
        private static readonly int ms_iDiagnosticsBorderSize;

        /// <summary>
        /// Border color of a diagnostics marker.
        /// </summary>
        private static readonly Color ms_coDiagnosticsMarkerBorder;

        /// <summary>
        /// Background color of a diagnostics marker.
        /// </summary>
        private static readonly Color ms_coDiagnosticsMarkerBack;

        /// <summary>
        /// The options are fetched once per instance in the constructor and read again on each
        /// CreateMemberShape call.
        /// </summary>
        private readonly Eldevia.LogosLink.Desktop.Settings.Diagnostics.DiagnosticsDiagrammingOptions m_ddiagops;

        /// <summary>
        /// Initializes the <see cref="ShapeManager"/> class.
        /// </summary>
        static ShapeManager()
        {
            ms_iContainerBorderSize = 1;
            // A selected container border is three times the normal width, so with the base size
            // of 1 it is drawn 3 wide.
            ms_iContainerBorderSizeSelected = ms_iContainerBorderSize * 3;
            // The inner border shape is inset by one border width on each side, so it loses twice
            // that width overall. A 100 x 40 container gets a 98 x 38 border shape at (1, 1).
            ms_szBorderShapeDiffSize = new SizeF(2F * ms_iContainerBorderSize, 2F * ms_iContainerBorderSize);
            ms_iConnectorBorderSize = 1;
            ms_iConnectorBorderSizeSelected = ms_iConnectorBorderSize * 3;

            ms_szDiagnosticsMarker = new SizeF(5F, 5F);
            ms_iDiagnosticsBorderSize = 1;
            ms_coDiagnosticsMarkerBorder = Color.Red;
            ms_coDiagnosticsMarkerBack = Color.Yellow;
        }

        /// <summary>
        /// Initializes a new instance of the ShapeManager class.
        /// </summary>
        protected ShapeManager()
            : base()
        {
            // This runs for every derived manager, so the diagnostics settings must be available
            // before any manager is constructed.
            this.m_ddiagops = ServiceFacade.DiagnosticsSettings.DiagrammingOptions;
        }

        /// <summary>
        /// Gets the diagram item.
        /// </summary>
        /// <param name="di">Diagram item.</param>
        /// <returns>The diagram item info, if any.</returns>
        internal static DiagramItemInfo GetDiagramItemInfo(DevExpress.XtraDiagram.DiagramItem di)
        {
            // Containers and connectors carry a DiagramItemInfo tag, while member shapes and icons
            // carry a string key. The as cast yields null for the other kind and for untagged
            // items.
            return di.Tag as DiagramItemInfo;
        }

        /// <summary>
        /// Gets the diagram item member info.
        /// </summary>
        /// <param name="di">Diagram item.</param>
        /// <returns>The diagram item member info, if any.</returns>
        internal static string GetDiagramItemMemberInfo(DevExpress.XtraDiagram.DiagramItem di)
        {
            // This yields null for items tagged with a DiagramItemInfo and for untagged ones, such
            // as border shapes, member lines and simple links.
            return di.Tag as string;
        }

        /// <summary>
        /// Makes the font smaller.
        /// </summary>
        internal virtual void MakeFontSmaller()
        {
        }

        /// <summary>
        /// Makes the font larger.
        /// </summary>
        internal virtual void MakeFontLarger()
        {
        }

        /// <summary>
        /// Creates a diagnostics marker.
        /// </summary>
        /// <returns>The diagram item.</returns>
        internal DevExpress.XtraDiagram.DiagramItem CreateDiagnosticsMarker()
        {
            // The marker is a fixed 5 x 5 ellipse with a 1-wide red border and yellow fill. The
            // caller positions it, and it carries no tag.
            DevExpress.XtraDiagram.DiagramShape dsp =
                new DevExpress.XtraDiagram.DiagramShape
                {
                    Shape = BasicShapes.Ellipse,
                    Size = ms_szDiagnosticsMarker,
                };
            dsp.Appearance.BorderSize = ms_iDiagnosticsBorderSize;
            dsp.Appearance.BorderColor = ms_coDiagnosticsMarkerBorder;
            dsp.Appearance.BackColor = ms_coDiagnosticsMarkerBack;
            return dsp;
        }

        /// <summary>
        /// Draws the image border selected.
        /// </summary>
        /// <param name="cont">Diagram container.</param>
        internal void DrawBorderSelected(DevExpress.XtraDiagram.DiagramContainer cont)
        {
            ((DevExpress.XtraDiagram.DiagramShape)cont.Items.First(di => di.Tag == null)).Appearance.BorderSize = ms_iContainerBorderSizeSelected;
        }

        /// <summary>
        /// Draws the image border selected.
        /// </summary>
        /// <param name="conn">Connector.</param>
        internal void DrawBorderSelected(DevExpress.XtraDiagram.DiagramConnector conn)
        {
            // A selected connector is drawn three times the normal width.
            conn.Appearance.BorderSize = ms_iConnectorBorderSizeSelected;
        }

        /// <summary>
        /// Draws the image border unselected.
        /// </summary>
        /// <param name="cont">Diagram Container.</param>
        internal void DrawBorderUnSelected(DevExpress.XtraDiagram.DiagramContainer cont)
        {
            ((DevExpress.XtraDiagram.DiagramShape)cont.Items.First(di => di.Tag == null)).Appearance.BorderSize = ms_iContainerBorderSize;
        }

        /// <summary>
        /// Draws the image border unselected.
        /// </summary>
        /// <param name="conn">Connector.</param>
        internal void DrawBorderUnSelected(DevExpress.XtraDiagram.DiagramConnector conn)
        {
            // This restores the width that CreateConnector and CreateSimpleLink set.
            conn.Appearance.BorderSize = ms_iConnectorBorderSize;
        }

        /// <summary>
        /// Creates a connector.
        /// </summary>
        /// <param name="strItemType">Diagram item type.</param>
        /// <param name="e">Owner element.</param>
        /// <param name="connty">Connector type.</param>
        /// <param name="diSource">Source of the connector,</param>
        /// <param name="diTarget">Source of the target,</param>
        /// <param name="fnt">Font.</param>
        /// <param name="coBorder">Border color.</param>
        /// <param name="coText">Text color.</param>
        /// <param name="strContent">Content string.</param>
        /// <returns>The diagram connector.</returns>
        protected DevExpress.XtraDiagram.DiagramConnector CreateConnector(
            string strItemType,
            Eldevia.LogosLink.Common.Element e,
            ConnectorType connty,
            DevExpress.XtraDiagram.DiagramItem diSource,
            DevExpress.XtraDiagram.DiagramItem diTarget,
            Font fnt,
            Color coBorder,
            Color coText,
            string strContent)
        {
            // The DiagramItemInfo tag ties the connector to its owner element for
            // GetDiagramItemInfo.
            DevExpress.XtraDiagram.DiagramConnector dc =
                new DevExpress.XtraDiagram.DiagramConnector(connty, diSource, diTarget)
                {
                    EndArrow = ArrowDescriptions.OpenFletch,
                    Content = strContent,
                    Tag = new DiagramItemInfo(strItemType, e),
                };
            dc.Appearance.BorderColor = coBorder;
            // New connectors start with the unselected width, matching DrawBorderUnSelected.
            dc.Appearance.BorderSize = ms_iConnectorBorderSize;
            dc.Appearance.Font = fnt;
            dc.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            dc.Appearance.ForeColor = coText;
            return dc;
        }

        /// <summary>
        /// Creates a connector.
        /// </summary>
        /// <param name="connty">Connector type.</param>
        /// <param name="diSource">Source of the connector,</param>
        /// <param name="diTarget">Source of the target,</param>
        /// <param name="coBorder">Border color.</param>
        /// <returns>The diagram connector.</returns>
        protected DevExpress.XtraDiagram.DiagramConnector CreateSimpleLink(
            ConnectorType connty,
            DevExpress.XtraDiagram.DiagramItem diSource,
            DevExpress.XtraDiagram.DiagramItem diTarget,
            Color coBorder)
        {
            // A null EndArrow draws the link without an arrowhead. Simple links carry no tag, so
            // GetDiagramItemInfo returns null for them.
            DevExpress.XtraDiagram.DiagramConnector dc =
                new DevExpress.XtraDiagram.DiagramConnector(connty, diSource, diTarget)
                {
                    EndArrow = null,
                };
            dc.Appearance.BorderColor = coBorder;
            dc.Appearance.BorderSize = ms_iConnectorBorderSize;
            return dc;
        }

        /// <summary>
        /// Creates a container.
        /// </summary>
        /// <param name="strItemType">Diagram item type.</param>
        /// <param name="e">Owner element.</param>
        /// <param name="shad">Shape description.</param>
        /// <param name="sz">Fixed size.</param>
        /// <param name="coBorder">Border color.</param>
        /// <param name="coBackground">Background color</param>
        /// <returns>The diagram container.</returns>
        protected DevExpress.XtraDiagram.DiagramContainer CreateContainer(
            string strItemType,
            Eldevia.LogosLink.Common.Element e,
            DevExpress.Diagram.Core.ShapeDescription shad,
            SizeF sz,
            Color coBorder,
            Color coBackground)
        {
            // The container and its child items are locked against selection, editing, resizing
            // and reparenting. The tag lets GetDiagramItemInfo map the container back to its owner
            // element.
            DevExpress.XtraDiagram.DiagramContainer dc =
                new DevExpress.XtraDiagram.DiagramContainer
                {
                    Size = sz,
                    ItemsCanAttachConnectorBeginPoint = false,
                    ItemsCanAttachConnectorEndPoint = false,
                    ItemsCanChangeParent = false,
                    ItemsCanCopyWithoutParent = false,
                    ItemsCanDeleteWithoutParent = false,
                    ItemsCanEdit = false,
                    ItemsCanMove = false,
                    ItemsCanResize = false,
                    ItemsCanRotate = false,
                    ItemsCanSelect = false,
                    CanAttachConnectorBeginPoint = false,
                    CanAttachConnectorEndPoint = false,
                    CanAddItems = false,
                    CanChangeParent = false,
                    CanCollapse = false,
                    CanDelete = false,
                    CanEdit = false,
                    CanHideSubordinates = false,
                    CanResize = false,
                    Tag = new DiagramItemInfo(strItemType, e),
                };
            // The container's own border is hidden; the visible outline comes from the inner
            // border shape, which can be sized and restyled apart from the container.
            dc.Appearance.BorderColor = Color.Transparent;
            dc.Appearance.BorderSize = 0;
            dc.Appearance.BackColor = coBackground;
            // The comparison is by Color equality, not by ARGB value, so only Color.Transparent
            // itself skips the border shape. Without that shape a container holds no untagged
            // border item. DrawBorderSelected and DrawBorderUnSelected then throw from First, or
            // pick up an untagged line if one exists.
            if (coBorder != Color.Transparent)
            {
                DevExpress.XtraDiagram.DiagramShape dsp =
                    new DevExpress.XtraDiagram.DiagramShape
                    {
                        Shape = shad,
                        Position = new PointFloat(ms_iContainerBorderSize, ms_iContainerBorderSize),
                        Size = sz - ms_szBorderShapeDiffSize,
                    };
                // The border shape's line width matches the inset, so the stroke stays inside the
                // container bounds.
                dsp.Appearance.BorderSize = ms_iContainerBorderSize;
                dsp.Appearance.BorderColor = coBorder;
                dsp.Appearance.BackColor = Color.Transparent;
                // The border shape is added before any member, so it is the first untagged item
                // that DrawBorderSelected and DrawBorderUnSelected look up. Member lines are also
                // untagged, so they must be added after it.
                dc.Items.Add(dsp);
            }

            return dc;
        }

        /// <summary>
        /// Creates a shape.
        /// </summary>
        /// <param name="contOwner">Container owning the shape.</param>
        /// <param name="strKey">Key.</param>
        /// <param name="ptPosition">Position.</param>
        /// <param name="sz">Size.</param>
        /// <param name="fnt">Font.</param>
        /// <param name="hal">Horizontal alignment.</param>
        /// <param name="val">Vertical alignment.</param>
        /// <param name="coText">Text color.</param>
        /// <param name="strContent">Content string.</param>
        /// <returns>The diagram shape.</returns>
        protected DevExpress.XtraDiagram.DiagramShape CreateMemberShape(
            DevExpress.XtraDiagram.DiagramContainer contOwner,
            string strKey,
            PointFloat ptPosition,
            SizeF sz,
            Font fnt,
            HorzAlignment hal,
            VertAlignment val,
            Color coText,
            string strContent)
        {
            // The string key in the tag is what GetMemberShape matches against. The padding keeps
            // text 5 units clear of the left and right edges.
            DevExpress.XtraDiagram.DiagramShape dc =
                new DevExpress.XtraDiagram.DiagramShape
                {
                    Shape = BasicShapes.Rectangle,
                    Position = ptPosition,
                    Size = sz,
                    Padding = new Padding(5, 0, 5, 0),
                    Content = strContent,
                    Tag = strKey,
                };

            // The setting is compared with true, so any other value counts as off. When it is on,
            // each member shape shows a 1-wide gray outline for checking the layout.
            dc.Appearance.BorderSize = this.m_ddiagops.ShowContainerStructure == true ? 1 : 0;
            dc.Appearance.BorderColor = this.m_ddiagops.ShowContainerStructure == true ? Color.Gray : Color.Transparent;
            dc.Appearance.Font = fnt;
            dc.Appearance.TextOptions.HAlignment = hal;
            dc.Appearance.TextOptions.VAlignment = val;
            dc.Appearance.ForeColor = coText;
            // A transparent fill lets the container's background color show through the member
            // shapes.
            dc.Appearance.BackColor = Color.Transparent;
            contOwner.Items.Add(dc);
            return dc;
        }

        /// <summary>
        /// Creates a line.
        /// </summary>
        /// <param name="contOwner">Container owning the shape.</param>
        /// <param name="ptFrom">From.</param>
        /// <param name="ptTo">To.</param>
        /// <param name="coBorder">Border color.</param>
        /// <returns>The diagram shape.</returns>
        protected DevExpress.XtraDiagram.DiagramShape CreateMemberLine(
            DevExpress.XtraDiagram.DiagramContainer contOwner,
            PointFloat ptFrom,
            PointFloat ptTo,
            Color coBorder)
        {
            // A line is a rectangle spanning both points, with a size equal to their difference. A
            // MinSize of zero lets one side collapse, so (10, 20) to (90, 20) gives an 80 x 0
            // horizontal line. Lines get no tag, which keeps them out of GetMemberShape lookups.
            DevExpress.XtraDiagram.DiagramShape dc =
                new DevExpress.XtraDiagram.DiagramShape
                {
                    Shape = BasicShapes.Rectangle,
                    Position = ptFrom,
                    MinSize = new SizeF(0, 0),
                    Size = new SizeF(ptTo.X - ptFrom.X, ptTo.Y - ptFrom.Y),
                };

            dc.Appearance.BorderSize = 1;
            dc.Appearance.BorderColor = coBorder;
            dc.Appearance.BackColor = Color.Transparent;
            contOwner.Items.Add(dc);
            return dc;
        }

        /// <summary>
        /// Creates an icon.
        /// </summary>
        /// <param name="contOwner">Container owning the shape.</param>
        /// <param name="strKey">Key.</param>
        /// <param name="ptPosition">Position.</param>
        /// <param name="sz">Size.</param>
        /// <param name="img">Image.</param>
        /// <returns>The diagram shape.</returns>
        protected DevExpress.XtraDiagram.DiagramImage CreateMemberIcon(
            DevExpress.XtraDiagram.DiagramContainer contOwner,
            string strKey,
            PointFloat ptPosition,
            SizeF sz,
            Image img)
        {
            // The key tag makes icons findable by key, the same way as member shapes.
            DevExpress.XtraDiagram.DiagramImage dc =
                new DevExpress.XtraDiagram.DiagramImage
                {
                    Position = ptPosition,
                    Size = sz,
                    Tag = strKey,
                    Image = img,
                };

            contOwner.Items.Add(dc);
            return dc;
        }

        /// <summary>
        /// Gets the shape of an element member.
        /// </summary>
        /// <param name="cont">Container.</param>
        /// <param name="strKey">Member key.</param>
        /// <returns>The shape.</returns>
        protected static DevExpress.XtraDiagram.DiagramShape? GetMemberShape(DevExpress.XtraDiagram.DiagramContainer cont, string strKey)
        {
            // First throws when no item has the key, so this never returns null despite the
            // nullable type. The cast throws when the first match is not a DiagramShape. With
            // duplicate keys, the item added first wins.
            return (DevExpress.XtraDiagram.DiagramShape)cont.Items.First(di => ShapeManager.GetDiagramItemMemberInfo(di) == strKey);
        }
    }
}
