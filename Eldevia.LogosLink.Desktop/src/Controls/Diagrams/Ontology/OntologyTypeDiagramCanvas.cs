/*
 * Lays out an ontology's categories as a layered tree diagram. Each category depth forms a row,
 * and within a row the categories are grouped into blocks of siblings that share their first
 * super-type. ShowData creates one container per category and sizes the rows and blocks. It places
 * root blocks left to right, centres each deeper block under its super-type, and pushes a block
 * right when it would overlap its neighbour, with MoveSuperTypeToAvoidOverlap shifting the
 * ancestors to match. The category-to-block map must be filled row by row from depth 0, because
 * each block looks up its super-type's block.
 */
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Ontology;

/// @ingroup Diagram
///
/// \~German @brief Diagramm-Leinwand für eine Ontologie
public class OntologyTypeDiagramCanvas : OntologyDiagramCanvas
{


    // constructors
    /// \~English @brief Constructor
    /// \~German @brief Konstruktor
    public OntologyTypeDiagramCanvas()
    {
        // Horizontal gap between boxes and between blocks, and vertical gap between rows, used in
        // every position and width calculation below.
        m_fSepWidth = 20;
        m_fSepHeight = 40;
    }

    // public methods
    /// @name Other
    /// @{
    internal void SetUp(LoadedOntology lon)
    {
        base.SetUp(lon);
    }

    internal override void ReloadData()
    {
        base.ReloadData();
        m_dicElementContainers.Clear();
        m_dicElementConnectors.Clear();
        Items.Clear();
        ShowData();
    }

    internal override void ShowData()
    {
        base.ShowData();
        m_sham.TakeMeasures(this);
        Dictionary<Category, DiagramContainer> dicAddedContainers = new Dictionary<Category, DiagramContainer>();
        Dictionary<Association, DiagramConnector> dicAddedAssociations = new Dictionary<Association, DiagramConnector>();
        m_dicCategoriesAndBlocks.Clear();
        m_dicElementContainers.Clear();
        m_dicElementConnectors.Clear();
        Items.Clear();
        // With no categories the canvas stays empty; returning here also keeps Max from throwing
        // on an empty sequence.
        if (m_lon.Ontology.Categories.Count == 0)
        {
            return;
        }
        int iMaxDepth = m_lon.Ontology.Categories.Max(ca => ca.Depth);
        List<CategoryRow> rows = new List<CategoryRow>(iMaxDepth);
        // Direction of entry:
        // 0 1 2
        // 9   3
        // 10  4
        // 11  5
        // 6 7 8
        PointCollection pcSidePoints = new PointCollection(
        [
            new PointFloat(0.25f, 0),
            new PointFloat(0.5f, 0),
            new PointFloat(0.75f, 0),

            new PointFloat(1, 0.25f),
            new PointFloat(1, 0.5f),
            new PointFloat(1, 0.75f),

            new PointFloat(0.25f, 1),
            new PointFloat(0.5f, 1),
            new PointFloat(0.75f, 1),

            new PointFloat(0, 0.25f),
            new PointFloat(0, 0.5f),
            new PointFloat(0, 0.75f)
        ]);
        for (int iDepth = 0; iDepth <= iMaxDepth; iDepth++)
        {
            // Create row
            CategoryRow cor = new CategoryRow(iDepth);
            rows.Add(cor);
            // Categories of this depth are sorted, then grouped by their first super-type (null
            // for roots); GroupBy keeps the sorted order of first appearance, which becomes the
            // left-to-right block order.
            foreach (IGrouping<Category, Category> grp in m_lon.SortOntologyElements(
                m_lon.Ontology.Categories.Where(ca => ca.Depth == iDepth))
                .Cast<Category>().GroupBy(ca => ca.SuperTypes.ElementAtOrDefault(0), ca => ca))
            {
                CategoryBlock cab = new CategoryBlock(grp.Key);
                if (cab.SuperType != null)
                {
                    // The super-type must already sit in a block from an earlier row, or the
                    // indexer throws KeyNotFoundException; Add throws if the same super-type gets
                    // a second sub-type block.
                    m_dicCategoriesAndBlocks[cab.SuperType].SubTypeBlocks.Add(cab.SuperType, cab);
                }
                cor.Blocks.Add(cab);
                // Categories that already have a container are skipped; later lookups in
                // m_dicElementContainers expect each new container to be registered there.
                foreach (Category ca in grp.Where(ca => !m_dicElementContainers.ContainsKey(ca)))
                {
                    cab.Categories.Add(ca);
                    m_dicCategoriesAndBlocks.Add(ca, cab);
                    DiagramContainer dc = CreateAndAddCategoryItem(ca);
                    // Every container shares the same twelve connection points, three per side at
                    // the quarter marks, numbered as in the sketch above.
                    dc.ConnectionPoints = pcSidePoints;
                    dicAddedContainers.Add(ca, dc);
                }
            }
            // Row height is the tallest container in the row; Max throws if a depth between 0 and
            // the maximum has no category.
            cor.Height = cor.Blocks.SelectMany(cab => cab.Categories).Select(ca => dicAddedContainers[ca].Height).Max();
        }
        float fCurrentY = 0;
        for (int iDepth = 0; iDepth <= iMaxDepth; iDepth++)
        {
            // Example: row heights 60 and 80 with a gap of 40 give Y values 0 and 100, and a third
            // row would start at 220.
            rows[iDepth].Y = fCurrentY;
            fCurrentY += rows[iDepth].Height + m_fSepHeight;
        }
        foreach (CategoryRow cor in rows)
        {
            foreach (CategoryBlock cab in cor.Blocks)
            {
                // Example: three boxes 100 wide give 3 × 100 + 2 × 20 = 340.
                cab.Width = cab.Categories.Sum(ca => dicAddedContainers[ca].Width) + (cab.Categories.Count - 1) * m_fSepWidth;
            }
        }
        float fCurrentX = 0;
        foreach (CategoryBlock cab in rows[0].Blocks)
        {
            cab.X = fCurrentX;
            float fX = cab.X;
            foreach (Category ca in cab.Categories)
            {
                DiagramContainer dc = m_dicElementContainers[ca];
                dc.Position = new PointFloat(fX, rows[0].Y);
                fX += dc.Width + m_fSepWidth;
            }
            fCurrentX += cab.Width + m_fSepWidth;
        }
        for (int iDepth = 1; iDepth <= iMaxDepth; iDepth++)
        {
            CategoryRow cor = rows[iDepth];
            // This is reset for each row, so a first block whose centred X falls below 0 counts as
            // overlapping and is pushed right to 0.
            float fPrevXEnd = 0;
            foreach (CategoryBlock cab in cor.Blocks)
            {
                // Centres the block under its super-type using the standard box width. Example:
                // super-type at X 200, box width 100 and block width 340 give 200 − 120 = 80, so
                // the block centre 250 matches the box centre.
                cab.X = m_dicElementContainers[cab.SuperType].X - (cab.Width - OntologyShapeManager.CategoryBoxSize.Width) / 2;
                float fOverlap = fPrevXEnd - cab.X;
                if (fOverlap > 0)
                {
                    cab.X += fOverlap;
                    // The block keeps the full shift. The super-type and its right-hand siblings
                    // follow only as far as the cap allows, and later blocks in this row read the
                    // super-type's updated X.
                    MoveSuperTypeToAvoidOverlap(cab, fOverlap);
                }
                fPrevXEnd = cab.X + cab.Width + m_fSepWidth;
                float fX = cab.X;
                foreach (Category ca in cab.Categories)
                {
                    DiagramContainer dc = m_dicElementContainers[ca];
                    dc.Position = new PointFloat(fX, cor.Y);
                    fX += dc.Width + m_fSepWidth;
                }
            }
        }
        // Both owner categories must have containers; either lookup throws KeyNotFoundException
        // otherwise.
        foreach (Association an in m_lon.Ontology.Associations.Where(an => !m_dicElementConnectors.ContainsKey(an)))
        {
            DiagramContainer dcPrimary = m_dicElementContainers[an.PrimaryConnection.OwnerCategory];
            DiagramContainer dcSecondary = m_dicElementContainers[an.SecondaryConnection.OwnerCategory];
            DiagramConnector dc = CreateAndAddAssociation(an);
            dicAddedAssociations.Add(an, dc);
        }
        // Containers enter Items first, then super-typing connectors, then association connectors.
        foreach (KeyValuePair<Category, DiagramContainer> kvp in dicAddedContainers)
        {
            Items.Add(kvp.Value);
        }
        foreach (Category ca in dicAddedContainers.Keys)
        {
            DiagramContainer dcSuperType = m_dicElementContainers[ca];
            foreach (Category taSub in ca.SubTypes)
            {
                // One connector runs from each sub-type's container to this super-type's
                // container.
                DiagramConnector dc = CreateAndAddSuperTyping(m_dicElementContainers[taSub], dcSuperType);
                Items.Add(dc);
            }
        }
        foreach (KeyValuePair<Association, DiagramConnector> kvp in dicAddedAssociations)
        {
            Items.Add(kvp.Value);
        }
        ReApplyHighlights();
    }

    /// <summary>
    /// Walks up the super-type chain, shifting each super-type container together with the siblings
    /// at or right of it; recursion ends at a block with no super-type.
    /// </summary>
    private void MoveSuperTypeToAvoidOverlap(CategoryBlock cabSubTypes, float fOverlap)
    {
        if (cabSubTypes.SuperType is not Category caSuperType)
        {
            return;
        }
        CategoryBlock cabSuperType = m_dicCategoriesAndBlocks[caSuperType];
        DiagramContainer contSuperType = m_dicElementContainers[caSuperType];
        // Check whether some of the categories are to the right => avoid resizing the block
        List<Category> lstRightCategoriesOfSuperType = cabSuperType.Categories
            .Where(ca => m_dicElementContainers[ca].X >= contSuperType.X).ToList();
        float fShift = fOverlap;
        // The cap stops the super-type's centre at the sub block's centre. Example: block X 110,
        // width 340 and super-type width 100 give 230, so a super-type at 220 moves only 10 of an
        // overlap of 30.
        float fMaxX = cabSubTypes.X + cabSubTypes.Width / 2 - contSuperType.Width / 2;
        if (contSuperType.X + fShift > fMaxX)
        {
            fShift = fMaxX - contSuperType.X;
        }
        // If the sub block has more categories than the super-type plus its right-hand siblings,
        // the block widens; otherwise the whole block moves.
        if (cabSubTypes.Categories.Count > lstRightCategoriesOfSuperType.Count)
        {
            cabSuperType.Width += fShift;
        }
        else
        {
            cabSuperType.X += fShift;
        }
        foreach (Category ca in lstRightCategoriesOfSuperType)
        {
            DiagramContainer dc = m_dicElementContainers[ca];
            dc.X = dc.X + fShift;
        }

        // Ancestors move by the capped shift, not by the original overlap.
        MoveSuperTypeToAvoidOverlap(cabSuperType, fShift);
    }


    // attributes
    /// @name Attributes
    /// @{
    private readonly float m_fSepWidth;
    private readonly float m_fSepHeight;
    /// <summary>
    /// Maps each placed category to its block, so a deeper block can find its super-type's block.
    /// </summary>
    private readonly Dictionary<Category, CategoryBlock> m_dicCategoriesAndBlocks = new Dictionary<Category, CategoryBlock>();


    private record CategoryRow(int Depth)
    {
        public override string ToString() => $"Depth: {Depth}, {Blocks.Count} blocks";


        // properties
        /// @name Properties
        /// @{

        /// \~English @brief Depth
        /// \~German @brief Tiefe
        internal int Depth { get; } = Depth;

        /// <summary>
        /// Rows are stacked by Y, with m_fSepHeight between each Height and the next row.
        /// </summary>
        internal float Height { get; set; }
        internal float Y { get; set; }
        internal List<CategoryBlock> Blocks { get; } = new List<CategoryBlock>();
    }
    private record CategoryBlock
    {
        internal CategoryBlock(Category caSuperType)
        {
            SuperType = caSuperType;
        }

        public override string ToString() => "Super-type: " + (SuperType?.Name ?? "(none)")
            + ", Categories: " + string.Join(", ", Categories.Select(ca => ca.Name));



        // properties
        /// @name Properties
        /// @{

        internal float Width { get; set; }
        /// <summary>
        /// Left edge; Width counts the gaps between the block's categories but no trailing gap.
        /// </summary>
        internal float X { get; set; }
        internal Category SuperType { get; }
        internal List<Category> Categories { get; } = new List<Category>();
        /// <summary>
        /// Sub-type blocks, keyed by the category of this block that they sit under.
        /// </summary>
        internal Dictionary<Category, CategoryBlock> SubTypeBlocks { get; } = new Dictionary<Category, CategoryBlock>();
    }
}
