/*
 * Builds and restyles DevExpress diagram items for an ontology view: box containers for categories
 * and atoms, each split into key, optional identifier, heading and details member shapes under a
 * separator line, plus connectors for super-typing, associations and links. Text is measured with
 * TextRenderer and passed through m_dpisc.UnScale, so box sizes come from the measured text and
 * two cached measures set in PreComputeParameters. The four font managers are shared state:
 * resizing them refreshes the cached measures, but existing items take the new fonts only when
 * ReApplyFonts is called for each one. TakeMeasures must run before any shape is created, and the
 * constructor does this.
 */
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Ontology;

/// <summary>
/// Relies on base ShapeManager helpers (CreateContainer, CreateMemberShape, CreateConnector,
/// GetDiagramItemInfo and others) that attach the type tag and ontology element to each item.
/// </summary>
internal class OntologyShapeManager : ShapeManager {
    /// <summary>
    /// Minimum box sizes: the width grows to the widest measured text and the details row grows to
    /// fit its text, so boxes are never smaller than these.
    /// </summary>
    internal static readonly SizeF CategoryBoxSize = new(120.0f, 60.0f);
    internal static readonly SizeF AtomBoxSize = new(120.0f, 60.0f);

    /// <summary>
    /// The type tags are stored on items and matched by ReApplyFonts; categories and atoms share
    /// the "Box" tag, so they are restyled alike.
    /// </summary>
    internal const string ContainerType_Box = "Box";
    internal const string ConnectorType_SuperTyping = "ST";
    internal const string ConnectorType_Association = "AN";
    internal const string ConnectorType_Link = "LK";

    readonly LoadedOntology m_lon;

    /// <summary>
    /// Member shape names act as lookup keys, both in ReApplyFonts and in GetMemberShape when
    /// applying highlights.
    /// </summary>
    private const string km_strMemberShapeName_Key = "Key";
    private const string km_strMemberShapeName_Identifier = "Identifier";
    private const string km_strMemberShapeName_Heading = "Heading";
    private const string km_strMemberShapeName_Details = "Details";

    /// <summary>
    /// Added to the heading's height in the box layout and to its measured width.
    /// </summary>
    private const int ks_iTextGap = 6;

    /// <summary>
    /// Share of the box width given to the key shape; the identifier takes the rest, e.g. a
    /// 120-wide box gives key 42 and identifier 78.
    /// </summary>
    private static readonly float ms_fKeyWidthRatio;
    private readonly FontManager m_fntmanBoxHeading;
    private readonly FontManager m_fntmanBoxKeyAndIdentifier;
    private readonly FontManager m_fntmanBoxDetails;
    private readonly FontManager m_fntmanRelationship;

    private static readonly Color ms_coCategoryBorder = Color.Black;
    private static readonly Color ms_coAtomBorder = Color.Black;
    private static readonly Color ms_coSuperTypingArrow = Color.Black;
    private static readonly Color ms_coLinkArrow = Color.Black;
    private static readonly Color ms_coAssociationArrow = Color.Black;
    private static readonly Color ms_coShapeBackground = Color.White;
    private static readonly Color ms_coBoxTextHeading = Color.Black;
    private static readonly Color ms_coBoxTextKeyAndIdentifier = Color.DarkSlateGray;
    private static readonly Color ms_coBoxTextDetails = Color.Black;
    private static readonly Color ms_coConnectorText = Color.FromArgb(16, 16, 16);

    /// <summary>
    /// Unscaled height of a line of key/identifier text; box layouts cap it at half the box's
    /// minimum height.
    /// </summary>
    private int m_iBoxKeyAndIdentifierTextHeight;
    /// <summary>
    /// Unscaled width of "-" in the details font, added to the atom details width.
    /// </summary>
    private int m_iAtomDetailsExtraWidth;

    /// <summary>
    /// Set by TakeMeasures and read by PreComputeParameters and every measurement helper, so it
    /// must exist before any of them runs.
    /// </summary>
    private DpiScaler m_dpisc;

    static OntologyShapeManager() {
        ms_fKeyWidthRatio = 0.35f;
    }

    internal OntologyShapeManager(LoadedOntology lon) {
        m_lon = lon;

        m_fntmanBoxHeading = new FontManager(SystemFonts.MessageBoxFont.FontFamily.Name, 8.5f, FontStyle.Regular);
        m_fntmanBoxKeyAndIdentifier = new FontManager(SystemFonts.MessageBoxFont.FontFamily.Name, 7.5f, FontStyle.Regular);
        m_fntmanBoxDetails = new FontManager(SystemFonts.MessageBoxFont.FontFamily.Name, 8.0f, FontStyle.Regular);
        m_fntmanRelationship = new FontManager(SystemFonts.MessageBoxFont.FontFamily.Name, 8.0f, FontStyle.Regular);

        // Needs the font managers above to exist, because PreComputeParameters measures text with
        // them.
        TakeMeasures(lon.OntologyWindow);
    }

    /// <summary>
    /// Reads DeviceDpi through reflection so the code still runs where that property is missing,
    /// falling back to the control's graphics. Calling it again replaces the scaler and refreshes
    /// the cached measures.
    /// </summary>
    internal void TakeMeasures(Control ctl) {
        // Mono's Windows Forms has no Control.DeviceDpi; there the control's graphics give it.
        if (typeof(Control).GetProperty(nameof(Control.DeviceDpi))?.GetValue(ctl) is not int iDpi) {
            using Graphics g = ctl.CreateGraphics();
            // DpiX is a float and is rounded to a whole DPI here.
            iDpi = Convert.ToInt32(g.DpiX);
        }
        m_dpisc = new DpiScaler(0, iDpi);

        PreComputeParameters();
    }

    /// <summary>
    /// Only the font managers and cached measures change here; items already on the diagram keep
    /// their old fonts and sizes until ReApplyFonts is called on them.
    /// </summary>
    internal override void MakeFontSmaller() {
        m_fntmanBoxHeading.MakeSmaller();
        m_fntmanBoxKeyAndIdentifier.MakeSmaller();
        m_fntmanBoxDetails.MakeSmaller();
        m_fntmanRelationship.MakeSmaller();

        PreComputeParameters();
    }

    internal override void MakeFontLarger() {
        m_fntmanBoxHeading.MakeLarger();
        m_fntmanBoxKeyAndIdentifier.MakeLarger();
        m_fntmanBoxDetails.MakeLarger();
        m_fntmanRelationship.MakeLarger();

        PreComputeParameters();
    }

    /// <summary>
    /// Walks the container's child items and sets each font by member name; items with no member
    /// name, or with a name not listed, are left alone. Box sizes are not recalculated, so text in
    /// larger fonts may not fit.
    /// </summary>
    internal void ReApplyFonts(DiagramContainer cont) {
        var ii = GetDiagramItemInfo(cont);
        if (ii.ItemType == ContainerType_Box) {
            foreach (var shi in cont.Items) {
                var sShapeName = GetDiagramItemMemberInfo(shi);
                if (sShapeName != null) {
                    switch (sShapeName) {
                        case km_strMemberShapeName_Key:
                        case km_strMemberShapeName_Identifier:
                            shi.Appearance.Font = m_fntmanBoxKeyAndIdentifier.Font;
                            break;
                        case km_strMemberShapeName_Heading:
                            shi.Appearance.Font = m_fntmanBoxHeading.Font;
                            break;
                        case km_strMemberShapeName_Details:
                            shi.Appearance.Font = m_fntmanBoxDetails.Font;
                            break;
                    }
                }
            }
        } else {
            // Any container not tagged as a box is treated as an error.
            throw ExceptionUtils.NewInvalidOperationException_UnexpectedText("container type", ii.ItemType);
        }
    }

    /// <summary>
    /// All three connector types share the relationship font; an unrecognised tag throws rather
    /// than leaving the font unchanged.
    /// </summary>
    internal void ReApplyFonts(DiagramConnector conn) {
        var ii = GetDiagramItemInfo(conn);
        conn.Appearance.Font = ii.ItemType switch {
            ConnectorType_SuperTyping => m_fntmanRelationship.Font,
            ConnectorType_Association => m_fntmanRelationship.Font,
            ConnectorType_Link => m_fntmanRelationship.Font,
            _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedText("connector type", ii.ItemType),
        };
    }

    /// <summary>
    /// When bVisible is false, or no highlight applies to the element behind the container, the
    /// heading text and background return to the default colours. The cast assumes the item's
    /// element is an OntologyElement.
    /// </summary>
    internal static void ReApplyHighlights(bool bVisible, DiagramContainer cont) {
        Highlight<OntologyElementKind> hlProgram = null;
        if (bVisible) {
            var oe = (OntologyElement)GetDiagramItemInfo(cont).Element;
            hlProgram = UiUtils.GetApplicableHighlight(oe);
        }

        // Only the heading shape and the container background are recoloured; key, identifier and
        // details text keep their colours.
        var shiHeading = GetMemberShape(cont, km_strMemberShapeName_Heading);
        if (hlProgram != null) {
            shiHeading.Appearance.ForeColor = hlProgram.TextColour;
            cont.Appearance.BackColor = hlProgram.BackgroundColour;
        } else {
            shiHeading.Appearance.ForeColor = ms_coBoxTextHeading;
            cont.Appearance.BackColor = ms_coShapeBackground;
        }
    }

    /// <summary>
    /// Only the connector's text colour follows the highlight; its border colour stays as created.
    /// </summary>
    internal static void ReApplyHighlights(bool bVisible, DiagramConnector conn) {
        Highlight<OntologyElementKind> hlOntology = null;
        if (bVisible) {
            var oe = (OntologyElement)GetDiagramItemInfo(conn).Element;
            hlOntology = UiUtils.GetApplicableHighlight(oe);
        }

        if (hlOntology != null) {
            conn.Appearance.ForeColor = hlOntology.TextColour;
        } else {
            conn.Appearance.ForeColor = ms_coConnectorText;
        }
    }

    /// <summary>
    /// Stacks three rows. Example: key text height 15, heading measured 13 high, details measured
    /// 40 high: key row min(15, 30) = 15, heading 13 + 6 = 19, details max(60 − 15 − 19, 40 + 9) =
    /// 49, so the box is 83 high. Width is the largest of 120 and the two text widths.
    /// </summary>
    internal DiagramContainer CreateCategoryShape(Category ca) {
        var (sHeadingToDisplay, sizeForHeading) = CategoryHeadingToDisplay(ca);
        var (sDetailsToDisplay, sizeForDetails) = CategoryDetailsToDisplay(ca);

        var iKeyAndIdentifierHeight = Convert.ToInt32(Math.Min(m_iBoxKeyAndIdentifierTextHeight, CategoryBoxSize.Height / 2.0f));
        var iHeadingHeight = sizeForHeading.Height + ks_iTextGap;
        // The details row fills whatever the minimum height leaves, but never less than its text
        // plus 9 units of padding.
        var iDetailsHeight = Convert.ToInt32(Math.Max(CategoryBoxSize.Height - iKeyAndIdentifierHeight - iHeadingHeight, sizeForDetails.Height + 9.0f));
        var ifBoxHeight = iKeyAndIdentifierHeight + iHeadingHeight + iDetailsHeight;
        var ifBoxWidth = Convert.ToInt32(Math.Max(CategoryBoxSize.Width, Math.Max(sizeForHeading.Width, sizeForDetails.Width)));

        var contFrame = CreateContainer(ContainerType_Box, ca, BasicShapes.Rectangle, new SizeF(ifBoxWidth, ifBoxHeight), ms_coCategoryBorder, ms_coShapeBackground);

        // The key sits top-left in 35% of the frame width; its height also places the heading, so
        // layout is the same whether or not the identifier is shown.
        var shiKey = CreateMemberShape(contFrame, km_strMemberShapeName_Key, new PointFloat(0.0f, 0.0f), new SizeF(contFrame.Width * ms_fKeyWidthRatio, iKeyAndIdentifierHeight), m_fntmanBoxKeyAndIdentifier.Font, HorzAlignment.Near, VertAlignment.Center, ms_coBoxTextKeyAndIdentifier, ca.Key);
        if (m_lon.OntologyWindow.Options.ShowIdentifiers) {
            // Right-aligned identifier filling the rest of the top row, added only when the
            // window's options ask for identifiers.
            _ = CreateMemberShape(contFrame, km_strMemberShapeName_Identifier, new PointFloat(shiKey.Width, 0.0f), new SizeF(contFrame.Width - shiKey.Width, iKeyAndIdentifierHeight), m_fntmanBoxKeyAndIdentifier.Font, HorzAlignment.Far, VertAlignment.Center, ms_coBoxTextKeyAndIdentifier, ca.Identifier);
        }

        var shiHeading = CreateMemberShape(contFrame, km_strMemberShapeName_Heading, new PointFloat(0.0f, shiKey.Size.Height), new SizeF(contFrame.Width, iHeadingHeight), m_fntmanBoxHeading.Font, HorzAlignment.Center, VertAlignment.Center, ms_coBoxTextHeading, sHeadingToDisplay);

        // Details start right under the heading, using the heading's actual position and height.
        _ = CreateMemberShape(contFrame, km_strMemberShapeName_Details, new PointFloat(0.0f, shiHeading.Y + shiHeading.Size.Height), new SizeF(contFrame.Width, iDetailsHeight), m_fntmanBoxDetails.Font, HorzAlignment.Near, VertAlignment.Center, ms_coBoxTextDetails, sDetailsToDisplay);

        // Separator line across the full width at the bottom of the heading row.
        _ = CreateMemberLine(contFrame, new PointFloat(0.0f, shiHeading.Bounds.Bottom), new PointFloat(contFrame.Width, shiHeading.Bounds.Bottom), ms_coCategoryBorder);

        return contFrame;
    }

    /// <summary>
    /// Built directly rather than through CreateConnector, so it gets no element, label text or
    /// font here, only OrgChart routing, a closed arrow at the target, fixed connection point
    /// indices on both shapes and a 1-unit border.
    /// </summary>
    internal DiagramConnector CreateSuperTypingConnector(DiagramContainer contFrom, DiagramContainer contTo) {
        var con = new DiagramConnector(ConnectorType.OrgChart, contFrom, contTo) {
            EndArrow = ArrowDescriptions.ClosedASMEArrow,
            EndArrowSize = new(12.0f, 12.0f),
            BeginItemPointIndex = 1,
            EndItemPointIndex = 7,
        };
        con.Appearance.BorderSize = 1;
        con.Appearance.BorderColor = ms_coSuperTypingArrow;

        return con;
    }

    /// <summary>
    /// Right-angle routing, labelled with the name of the association's primary connection and
    /// ending in a filled arrow.
    /// </summary>
    internal DiagramConnector CreateAssociationConnector(Association an, DiagramContainer contFrom, DiagramContainer contTo) {
        var con = CreateConnector(ConnectorType_Association, an, ConnectorType.RightAngle, contFrom, contTo, m_fntmanRelationship.Font, ms_coAssociationArrow, ms_coConnectorText, AssociationToDisplay(an));
        con.EndArrow = ArrowDescriptions.Filled90;

        return con;
    }

    /// <summary>
    /// Same row layout as CreateCategoryShape; only the heading and details text differ, and the
    /// details width includes the extra dash width.
    /// </summary>
    internal DiagramContainer CreateAtomShape(Atom at) {
        var (sHeadingToDisplay, sizeForHeading) = AtomHeadingToDisplay(at);
        var (sDetailsToDisplay, sizeForDetails) = AtomDetailsToDisplay(at);

        var iKeyAndIdentifierHeight = Convert.ToInt32(Math.Min(m_iBoxKeyAndIdentifierTextHeight, AtomBoxSize.Height / 2.0f));
        var iHeadingHeight = sizeForHeading.Height + ks_iTextGap;
        var iDetailsHeight = Convert.ToInt32(Math.Max(AtomBoxSize.Height - iKeyAndIdentifierHeight - iHeadingHeight, sizeForDetails.Height + 9.0f));
        var ifBoxHeight = iKeyAndIdentifierHeight + iHeadingHeight + iDetailsHeight;
        var ifBoxWidth = Convert.ToInt32(Math.Max(AtomBoxSize.Width, Math.Max(sizeForHeading.Width, sizeForDetails.Width)));

        var contFrame = CreateContainer(ContainerType_Box, at, BasicShapes.Rectangle, new SizeF(ifBoxWidth, ifBoxHeight), ms_coAtomBorder, ms_coShapeBackground);

        var shiKey = CreateMemberShape(contFrame, km_strMemberShapeName_Key, new PointFloat(0.0f, 0.0f), new SizeF(contFrame.Width * ms_fKeyWidthRatio, iKeyAndIdentifierHeight), m_fntmanBoxKeyAndIdentifier.Font, HorzAlignment.Near, VertAlignment.Center, ms_coBoxTextKeyAndIdentifier, at.Key);
        if (m_lon.OntologyWindow.Options.ShowIdentifiers) {
            _ = CreateMemberShape(contFrame, km_strMemberShapeName_Identifier, new PointFloat(shiKey.Width, 0.0f), new SizeF(contFrame.Width - shiKey.Width, iKeyAndIdentifierHeight), m_fntmanBoxKeyAndIdentifier.Font, HorzAlignment.Far, VertAlignment.Center, ms_coBoxTextKeyAndIdentifier, at.Identifier);
        }

        var shiHeading = CreateMemberShape(contFrame, km_strMemberShapeName_Heading, new PointFloat(0.0f, shiKey.Size.Height), new SizeF(contFrame.Width, iHeadingHeight), m_fntmanBoxHeading.Font, HorzAlignment.Center, VertAlignment.Center, ms_coBoxTextHeading, sHeadingToDisplay);

        _ = CreateMemberShape(contFrame, km_strMemberShapeName_Details, new PointFloat(0.0f, shiHeading.Y + shiHeading.Size.Height), new SizeF(contFrame.Width, iDetailsHeight), m_fntmanBoxDetails.Font, HorzAlignment.Near, VertAlignment.Center, ms_coBoxTextDetails, sDetailsToDisplay);

        _ = CreateMemberLine(contFrame, new PointFloat(0.0f, shiHeading.Bounds.Bottom), new PointFloat(contFrame.Width, shiHeading.Bounds.Bottom), ms_coAtomBorder);

        return contFrame;
    }

    /// <summary>
    /// Straight routing, labelled by LinkToDisplay and ending in a filled arrow.
    /// </summary>
    internal DiagramConnector CreateLinkConnector(Link lk, DiagramContainer contFrom, DiagramContainer contTo) {
        var con = CreateConnector(ConnectorType_Link, lk, ConnectorType.Straight, contFrom, contTo, m_fntmanRelationship.Font, ms_coLinkArrow, ms_coConnectorText, LinkToDisplay(lk));
        con.EndArrow = ArrowDescriptions.Filled90;

        return con;
    }

    private void PreComputeParameters() {
        // "Kj" has both a tall letter and a descender, so its height covers a full line of text.
        m_iBoxKeyAndIdentifierTextHeight = m_dpisc.UnScale(TextRenderer.MeasureText("Kj", m_fntmanBoxKeyAndIdentifier.Font).Height);
        m_iAtomDetailsExtraWidth = m_dpisc.UnScale(TextRenderer.MeasureText("-", m_fntmanBoxDetails.Font).Width);
    }

    private (string, Size) CategoryHeadingToDisplay(Category ca) {
        var sbHeading = $"{ca.Name}";
        if (ca.Type != null) {
            sbHeading += $": {ca.Type.Name}";
        }
        var sbQualifiers = string.Empty;
        if (ca.ExistenceSubjectiveQualifier != string.Empty) {
            sbQualifiers = $"${ca.ExistenceSubjectiveQualifier}";
        }
        if (ca.ExistenceTemporalQualifier != string.Empty) {
            if (sbQualifiers.Length > 0) {
                sbQualifiers += " ";
            }
            sbQualifiers += $"@{ca.ExistenceTemporalQualifier}";
        }
        if (sbQualifiers.Length > 0) {
            sbHeading += $"{Environment.NewLine}{sbQualifiers}";
        }
        // The text gap is added to the width before unscaling, so headings get horizontal padding.
        var sizeForHeading = TextRenderer.MeasureText(sbHeading, m_fntmanBoxHeading.Font) + new Size(ks_iTextGap, 0);
        sizeForHeading = m_dpisc.UnScale(sizeForHeading);
        return (sbHeading, sizeForHeading);
    }

    private (string, Size) CategoryDetailsToDisplay(Category ca) {
        IEnumerable<Concept> ecos;
        // The ShowInherited option picks between all values and properties and only those the
        // category owns.
        if (m_lon.OntologyWindow.Options.ShowInherited) {
            ecos = ca.AllValues.Cast<Concept>().Concat(ca.AllProperties);
        } else {
            ecos = ca.OwnedValues.Cast<Concept>().Concat(ca.OwnedProperties);
        }
        // Values and properties are sorted together by the loaded ontology, then each is formatted
        // on its own line.
        var asItems = m_lon.SortOntologyElements(ecos).Cast<Concept>().Select(ValueOrPropertyToDisplay);
        var sItems = string.Join(Environment.NewLine, asItems);
        var sizeForItems = TextRenderer.MeasureText(sItems, m_fntmanBoxDetails.Font);
        sizeForItems = m_dpisc.UnScale(sizeForItems);
        return (sItems, sizeForItems);
    }

    private static string PropertyToDisplay(Property py) {
        return $"{py.Name}";
    }

    private static string AssociationToDisplay(Association an) {
        return $"{an.PrimaryConnection.Name}";
    }

    /// <summary>
    /// Unlike category headings, ": " is always written and a missing type shows as "(unknown)".
    /// </summary>
    private (string, Size) AtomHeadingToDisplay(Atom at) {
        var sbHeading = $"{at.Name}: ";
        if (at.Type != null) {
            sbHeading += $"{at.Type.Name}";
        } else {
            sbHeading += "(unknown)";
        }
        var sbQualifiers = string.Empty;
        if (at.ExistenceSubjectiveQualifier != string.Empty) {
            sbQualifiers = $"${at.ExistenceSubjectiveQualifier}";
        }
        if (at.ExistenceTemporalQualifier != string.Empty) {
            if (sbQualifiers.Length > 0) {
                sbQualifiers += " ";
            }
            sbQualifiers += $"@{at.ExistenceTemporalQualifier}";
        }
        if (sbQualifiers.Length > 0) {
            sbHeading += $"{Environment.NewLine}{sbQualifiers}";
        }
        var sizeForHeading = TextRenderer.MeasureText(sbHeading, m_fntmanBoxHeading.Font) + new Size(ks_iTextGap, 0);
        sizeForHeading = m_dpisc.UnScale(sizeForHeading);
        return (sbHeading, sizeForHeading);
    }

    private (string, Size) AtomDetailsToDisplay(Atom at) {
        // Atoms list only their own values, sorted by the loaded ontology, one per line.
        var asValues = m_lon.SortOntologyElements(at.OwnedValues).Cast<Value>().Select(ValueToDisplay);
        var sValues = string.Join(Environment.NewLine, asValues);
        var sizeForValues = TextRenderer.MeasureText(sValues, m_fntmanBoxDetails.Font);
        // The dash width is added before unscaling, while the cached dash width is already
        // unscaled.
        sizeForValues = new Size(sizeForValues.Width + m_iAtomDetailsExtraWidth, sizeForValues.Height);
        sizeForValues = m_dpisc.UnScale(sizeForValues);
        return (sValues, sizeForValues);
    }

    /// <summary>
    /// Format is type name, optional qualifiers, then content. Example: type "Colour", subjective
    /// "s", no temporal, content "red" gives "Colour $s = red".
    /// </summary>
    private static string ValueToDisplay(Value va) {
        var sbValue = $"{va.Type.Name}";
        var sbQualifiers = string.Empty;
        if (va.PredicationSubjectiveQualifier != string.Empty) {
            sbQualifiers = $"${va.PredicationSubjectiveQualifier}";
        }
        if (va.PredicationTemporalQualifier != string.Empty) {
            if (sbQualifiers.Length > 0) {
                sbQualifiers += " ";
            }
            sbQualifiers += $"@{va.PredicationTemporalQualifier}";
        }
        if (sbQualifiers.Length > 0) {
            sbValue += $" {sbQualifiers}";
        }
        sbValue += $" = {va.Content}";
        return sbValue;
    }

    /// <summary>
    /// Same qualifier rules as ValueToDisplay, taken from the link's primary reference, with no
    /// content part.
    /// </summary>
    private static string LinkToDisplay(Link lk) {
        var sbItem = $"{lk.PrimaryReference.Name}";
        var sbQualifiers = string.Empty;
        if (lk.PrimaryReference.PredicationSubjectiveQualifier != string.Empty) {
            sbQualifiers = $"${lk.PrimaryReference.PredicationSubjectiveQualifier}";
        }
        if (lk.PrimaryReference.PredicationTemporalQualifier != string.Empty) {
            if (sbQualifiers.Length > 0) {
                sbQualifiers += " ";
            }
            sbQualifiers += $"@{lk.PrimaryReference.PredicationTemporalQualifier}";
        }
        if (sbQualifiers.Length > 0) {
            sbItem += $" {sbQualifiers}";
        }
        return sbItem;
    }

    /// <summary>
    /// Only properties and values can be formatted; any other concept throws.
    /// </summary>
    private static string ValueOrPropertyToDisplay(Concept con) {
        var sValueOrPropertyToDisplay = con switch {
            Property py => PropertyToDisplay(py),
            Value va => ValueToDisplay(va),
            _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("value or property", con),
        };
        return sValueOrPropertyToDisplay;
    }
}
