/*
 * Builds the element tree for the ontology window and keeps its nodes, list items, tab colours and
 * selection in step with the loaded ontology. ShowData_AsHierarchy rebuilds the tree from the root
 * categories down through their subtypes. The ShowData_ByKind_* methods add atoms with their
 * values and references, plus properties and connections. Each node is recorded in m_tvim, either
 * as an element's main node or as a secondary node, so that UpdateElementAfterChange can later
 * retitle and recolour every node showing a changed element. Selection is read and written through
 * m_sloc, which picks the tree, list, active page or one of the two diagrams as the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.Ontology;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.OntologyEngine;
using ListViewItem=System.Windows.Forms.ListViewItem;
using TreeNode=System.Windows.Forms.TreeNode;
using Eldevia.LogosLink.Desktop.Managers;

namespace Eldevia.LogosLink.Desktop
{
    internal partial class WndOntology : WndDataset
    {
        #region Private methods

        /// <summary>
        /// Adds one property node, greyed by UiUtils when the property is not owned by the parent's
        /// element, and registers it in m_tvim as either the property's main node or one of its
        /// extra nodes.
        /// </summary>
        private void ShowData_ByKind_Property(Property py, TreeNode tnoParent, bool bIsOwned)
        {
            var tno = tvElements.AddEntity(py, tnoParent);

            tno.ForeColor = UiUtils.GetForeColorEnabled(bIsOwned);

            if (bIsOwned)
                m_tvim.AddItem(py, tno);
            else
                m_tvim.AddSecondaryNode(py, tno);

            // FormatTreeNodeForHighlights sets ForeColor again, so with highlights on, the owned
            // or inherited colour set above is replaced by the highlight colour or the tree's
            // default colour.
            if (bchkViewHighlightsToggle.Checked)
                FormatTreeNodeForHighlights(tno, py);
        }

        private void ShowData_ByKind_Connection(Connection cn, TreeNode tnoParent, bool bIsOwned)
        {
            var tno = tvElements.AddEntity(cn, tnoParent);

            tno.ForeColor = UiUtils.GetForeColorEnabled(bIsOwned);

            if (bIsOwned)
                m_tvim.AddItem(cn, tno);
            else
                m_tvim.AddSecondaryNode(cn, tno);

            if (bchkViewHighlightsToggle.Checked)
                FormatTreeNodeForHighlights(tno, cn);
        }

        /// <summary>
        /// Atom nodes are always registered as main nodes. Their values and references go under
        /// them as children, filtered by the quick-find text and sorted by the current view-by
        /// option.
        /// </summary>
        private void ShowData_ByKind_Atom(Atom at, TreeNode tnoParent, string strQuickFind)
        {
            var tno = tvElements.AddEntity(at, tnoParent);

            m_tvim.AddItem(at, tno);

            if (bchkViewHighlightsToggle.Checked)
                FormatTreeNodeForHighlights(tno, at);

            // With ShowInherited on, values defined on other entities are listed too, and the
            // ReferenceEquals check below marks those as not owned. For example, a value whose
            // OwnerEntity is the atom's type gets a greyed secondary node.
            IEnumerable<Value> vas = Options.ShowInherited ? at.AllValues : at.OwnedValues;

            // An empty quick-find string skips filtering, so every value is shown.
            if (strQuickFind.Length > 0)
                vas = vas.Where(va => va.MatchesText(strQuickFind, false, false));

            vas = UiUtils.SortValues(vas, Options.ViewBy);

            // Ownership is tested by identity with this atom, not by equality, so only values
            // whose OwnerEntity is this exact atom count as owned.
            foreach (var va in vas)
                ShowData_ByKind_Value(va, tno, ReferenceEquals(va.OwnerEntity, at));

            IEnumerable<Reference> rfs = Options.ShowInherited ? at.AllReferences : at.OwnedReferences;

            if (strQuickFind.Length > 0)
                rfs = rfs.Where(cn => cn.MatchesText(strQuickFind, false, false));

            rfs = UiUtils.SortReferences(rfs, Options.ViewBy);

            foreach (var rf in rfs)
                ShowData_ByKind_Reference(rf, tno, ReferenceEquals(rf.OwnerEntity, at));
        }

        private void ShowData_ByKind_Value(Value va, TreeNode tnoParent, bool bIsOwned)
        {
            var tno = tvElements.AddEntity(va, tnoParent);

            tno.ForeColor = UiUtils.GetForeColorEnabled(bIsOwned);

            if (bIsOwned)
                m_tvim.AddItem(va, tno);
            else
                m_tvim.AddSecondaryNode(va, tno);

            if (bchkViewHighlightsToggle.Checked)
                FormatTreeNodeForHighlights(tno, va);
        }

        private void ShowData_ByKind_Reference(Reference rf, TreeNode tnoParent, bool bIsOwned)
        {
            var tno = tvElements.AddEntity(rf, tnoParent);

            tno.ForeColor = UiUtils.GetForeColorEnabled(bIsOwned);

            if (bIsOwned)
                m_tvim.AddItem(rf, tno);
            else
                m_tvim.AddSecondaryNode(rf, tno);

            if (bchkViewHighlightsToggle.Checked)
                FormatTreeNodeForHighlights(tno, rf);
        }

        /// <summary>
        /// Fully rebuilds the category tree. The currently selected element is read first and
        /// reselected last, because ClearNodes and ClearItems drop every node and every m_tvim
        /// entry.
        /// </summary>
        private void ShowData_AsHierarchy()
        {
            var one = GetSelectedElement_Tree();
            var strQuickFind = txQuickFind.Text;

            // BeginUpdate and EndUpdate bracket the rebuild so the tree control does not repaint
            // as each node is added.
            tvElements.BeginUpdate();

            tvElements.ClearNodes();

            m_tvim.ClearItems();

            IEnumerable<Category> cas = LoadedOntology.Ontology.RootCategories;

            // A root category stays if it or any descendant matches the text, so the path down to
            // a deep match stays visible. For example, a root whose only matching element is a
            // grandchild is still added.
            if (strQuickFind.Length > 0)
            {
                cas = cas.Where(ca => ca.MatchesText(strQuickFind, false, false) ||
                                      ca.GetDescendants().Any(e => e.MatchesText(strQuickFind, false, false)));
            }

            cas = UiUtils.SortCategories(cas, Options.ViewBy);

            foreach (var ca in cas)
                ShowData_AsHierarchy_Category(ca, null, strQuickFind);

            tvElements.EndUpdate();

            // Reselection runs after m_tvim has been refilled, since SetSelectedElement_Tree finds
            // the node through that map.
            SetSelectedElement_Tree(one);
        }

        /// <summary>
        /// Adds one category node and recurses into its subtypes, applying the same
        /// match-or-descendant filter at every level. Only categories are added along this path.
        /// </summary>
        private void ShowData_AsHierarchy_Category(Category ca, TreeNode tnoParent, string strQuickFind)
        {
            var tno = tvElements.AddEntity(ca, tnoParent);

            m_tvim.AddItem(ca, tno);

            if (bchkViewHighlightsToggle.Checked)
                FormatTreeNodeForHighlights(tno, ca);

            IEnumerable<Category> cas = ca.SubTypes;

            if (strQuickFind.Length > 0)
            {
                cas = cas.Where(ac => ac.MatchesText(strQuickFind, false, false) ||
                                      ac.GetDescendants().Any(e => e.MatchesText(strQuickFind, false, false)));
            }

            cas = UiUtils.SortCategories(cas, Options.ViewBy);

            foreach (var ac in cas)
                ShowData_AsHierarchy_Category(ac, tno, strQuickFind);
        }

        /// <summary>
        /// Chooses how much of the display to refresh after an element changes. Element retitles
        /// and recolours the existing item or nodes in place and tells both diagram managers. All
        /// rebuilds through ShowData. None does nothing. Any other level throws.
        /// </summary>
        private void UpdateElementAfterChange(OntologyElement one, ElementChangeEventArgs.ChangeUpdateLevel chul)
        {
            switch (chul)
            {
                #region ElementChangeUpdateLevel.Element

                case ElementChangeEventArgs.ChangeUpdateLevel.Element:
                    // The list branch is taken only in list mode and only for concepts. Any other
                    // element, including a non-concept in list mode, goes to the tree branch,
                    // where the ContainsItem check skips elements that have no node.
                    if (Options.OrganiseMode == OntologyOrganiseMode.AsList && one is Concept cn)
                    {
                        var lvi = lvElements.FindEntity(cn);

                        // Concepts hidden by the quick-find filter have no item and are skipped.
                        // Subitem indexes 1 and 2 are the Identifier and Name columns, in the same
                        // order GetViewByFromColumn assumes.
                        if (lvi != null)
                        {
                            lvi.SubItems[1].Text = cn.Identifier;
                            lvi.SubItems[2].Text = cn.SimpleText;

                            FormatListViewItemForHighlights(lvi, cn);
                        }
                    }
                    else
                    {
                        if (m_tvim.ContainsItem(one))
                        {
                            // Item1 is the element's main node and Item2 holds its secondary
                            // nodes, so every place the element is shown gets the new text.
                            // Formatting afterwards also replaces the owned or inherited fore
                            // colour given when the node was built.
                            m_tvim[one].Item1.Text = GetElementText(one);

                            FormatTreeNodeForHighlights(m_tvim[one].Item1, one);

                            m_tvim[one].Item2.ForEach(tno =>
                            {
                                tno.Text = GetElementText(one);

                                FormatTreeNodeForHighlights(tno, one);
                            });
                        }
                    }

                    // The diagrams are updated whichever branch ran, including when no list item
                    // or tree node was found.
                    m_diagvmanType.UpdateElement(one);
                    m_diagvmanInstance.UpdateElement(one);

                    break;

                #endregion

                #region ElementChangeUpdateLevel.All

                // A full ShowData rebuild is needed when the change can add, remove or move
                // elements, not just alter their text.
                case ElementChangeEventArgs.ChangeUpdateLevel.All:
                    ShowData();
                    break;

                #endregion

                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("change update level", chul);

                #region ElementChangeUpdateLevel.None

                case ElementChangeEventArgs.ChangeUpdateLevel.None:
                    break; // Do nothing.

                    #endregion
            }
        }

        private string GetElementText(OntologyElement one)
        {
            return UiUtils.OntologyElementToDisplay(one, Options.ShowIdentifiers, true);
        }

        /// <summary>
        /// Maps a view-by option to its list column. GetViewByFromColumn does the reverse, so the
        /// two must stay in agreement.
        /// </summary>
        private ColumnHeader GetColumnFromViewBy(OntologyViewBy onvby)
        {
            ColumnHeader ch;

            switch (onvby)
            {
                case OntologyViewBy.Key: ch = chElementKey; break;
                case OntologyViewBy.Identifier: ch = chElementIdentifier; break;
                case OntologyViewBy.Name: ch = chElementText; break;
                default: throw ExceptionUtils.NewArgumentOutOfRangeException(nameof(onvby));
            }

            return ch;
        }

        /// <summary>
        /// Goes by the column's display index rather than by the column fields, so index 0 gives
        /// Key, 1 Identifier and 2 Name. Reordering the columns changes the result, and any other
        /// index throws.
        /// </summary>
        private static OntologyViewBy GetViewByFromColumn(ColumnHeader ch)
        {
            OntologyViewBy onvby;

            switch (ch.Index)
            {
                case 0: onvby = OntologyViewBy.Key; break;
                case 1: onvby = OntologyViewBy.Identifier; break;
                case 2: onvby = OntologyViewBy.Name; break;
                default: throw ExceptionUtils.NewArgumentOutOfRangeException(nameof(ch));
            }

            return onvby;
        }

        /// <summary>
        /// Safe to call with highlights off: it then resets the node to the tree's own colours,
        /// which is how UpdateElementAfterChange and RefreshPageData clear old highlight colours.
        /// </summary>
        private void FormatTreeNodeForHighlights(TreeNode tno, OntologyElement one)
        {
            Highlight<OntologyElementKind> hl = null;

            // hl also stays null when highlights are on but UiUtils finds no highlight for the
            // element, and the node falls back to default colours.
            if (bchkViewHighlightsToggle.Checked)
                hl = UiUtils.GetApplicableHighlight(one);

            if (hl == null)
            {
                tno.ForeColor = tvElements.ForeColor;
                tno.BackColor = tvElements.BackColor;
            }
            else
            {
                tno.ForeColor = hl.TextColour;
                tno.BackColor = hl.BackgroundColour;
            }
        }

        /// <summary>
        /// Same rule as the tree version, but the default colours come from the item's own
        /// ListView.
        /// </summary>
        private void FormatListViewItemForHighlights(ListViewItem lvi, Concept con)
        {
            Highlight<OntologyElementKind> hl = null;

            if (bchkViewHighlightsToggle.Checked)
                hl = UiUtils.GetApplicableHighlight(con);

            if (hl == null)
            {
                lvi.ForeColor = lvi.ListView.ForeColor;
                lvi.BackColor = lvi.ListView.BackColor;
            }
            else
            {
                lvi.ForeColor = hl.TextColour;
                lvi.BackColor = hl.BackgroundColour;
            }
        }

        /// <summary>
        /// Recolours a property page's tab to match the highlight of its element, or restores the
        /// page's default colours when there is none.
        /// </summary>
        private void FormatTabPageForHighlights(PageOntologyElementProperties pa)
        {
            Highlight<OntologyElementKind> hl = null;

            if (bchkViewHighlightsToggle.Checked)
                hl = UiUtils.GetApplicableHighlight(pa.OntologyElement);

            if (hl == null)
                pa.SetDefaultColours();
            else
            {
                pa.TabTextColour = hl.TextColour;
                pa.TabBackgroundColour = hl.BackgroundColour;
            }
        }

        #endregion

        /// <summary>
        /// Every page is cast directly to PageDatasetTab, so a page of any other type would throw
        /// InvalidCastException here.
        /// </summary>
        protected internal override System.Collections.Generic.IReadOnlyDictionary<string, PageDatasetTab> Pages =>
            tabMain.Pages.ToDictionary(kvp => kvp.Key, kvp => (PageDatasetTab)kvp.Value);

        protected internal override PageDatasetTab ActivePage => (PageDatasetTab)tabMain.ActivePage;

        /// <summary>
        /// Filters by type before casting, so only element-property pages are included and the cast
        /// cannot fail.
        /// </summary>
        protected internal override System.Collections.Generic.IReadOnlyDictionary<string, PageElementProperties> ElementPages =>
            tabMain.Pages.Where(kvp => kvp.Value is PageElementProperties).ToDictionary(kvp => kvp.Key, kvp => (PageElementProperties)kvp.Value);

        protected internal override bool IsPagePaneSplit => tabMain.IsSplit;

        /// <summary>
        /// Refreshes through the base class first, then recolours the tab of each ontology element
        /// page so tab colours follow the current highlight setting.
        /// </summary>
        internal override void RefreshPageData()
        {
            base.RefreshPageData();

            Pages.Values.OfType<PageOntologyElementProperties>().ForEach(FormatTabPageForHighlights);
        }

        #region GetSelected[Elem(s)]

        /// <summary>
        /// Returns all selected elements from whichever place m_sloc says was used last. Unknown,
        /// or a tree or page with nothing selected, gives an empty sequence.
        /// </summary>
        private IEnumerable<OntologyElement> GetSelectedElements()
        {
            IEnumerable<OntologyElement> ones;

            switch (m_sloc)
            {
                case SelectionLocus.Unknown: ones = Array.Empty<OntologyElement>(); break;
                // The tree and the active page hold at most one element, so each yields either
                // nothing or a one-element array.
                case SelectionLocus.Tree: ones = GetSelectedElement_Tree() == null ? Array.Empty<OntologyElement>() : [GetSelectedElement_Tree()]; break;
                case SelectionLocus.List: ones = GetSelectedElements_List(); break;
                case SelectionLocus.Page: ones = GetSelectedElement_Page() == null ? Array.Empty<OntologyElement>() : [GetSelectedElement_Page()]; break;
                case SelectionLocus.TypeDiagram: ones = GetSelectedElements_TypeDiagram(); break;
                case SelectionLocus.InstanceDiagram: ones = GetSelectedElements_InstanceDiagram(); break;
                default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("selection locus", m_sloc);
            }

            return ones;
        }

        /// <summary>
        /// Single-selection form of GetSelectedElements. For the list and the diagrams it returns
        /// just one of the selected elements, and null when none is selected.
        /// </summary>
        private OntologyElement GetSelectedElement()
        {
            OntologyElement one;

            switch (m_sloc)
            {
                case SelectionLocus.Unknown: one = null; break;
                case SelectionLocus.Tree: one = GetSelectedElement_Tree(); break;
                case SelectionLocus.List: one = GetSelectedElement_List(); break;
                case SelectionLocus.Page: one = GetSelectedElement_Page(); break;
                case SelectionLocus.TypeDiagram: one = GetSelectedElement_TypeDiagram(); break;
                case SelectionLocus.InstanceDiagram: one = GetSelectedElement_InstanceDiagram(); break;
                default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("selection locus", m_sloc);
            }

            return one;
        }

        #region FromDiagram

        private IEnumerable<OntologyElement> GetSelectedElements_TypeDiagram()
        {
            return diagedType.SelectedElements;
        }

        private IEnumerable<OntologyElement> GetSelectedElements_InstanceDiagram()
        {
            return diagedInstance.SelectedElements;
        }

        #endregion

        #region FromTree

        /// <summary>
        /// Returns null when no node is selected or the node carries no Tag. A non-null Tag is cast
        /// directly, so it must be an OntologyElement.
        /// </summary>
        private OntologyElement GetSelectedElement_Tree()
        {
            var tno = tvElements.SelectedNode;

            if (tno == null || tno.Tag == null)
                return null;

            return (OntologyElement)tno.Tag;
        }

        /// <summary>
        /// Returns the first of the diagram's selected elements, or null when the diagram has none
        /// selected.
        /// </summary>
        private OntologyElement GetSelectedElement_TypeDiagram()
        {
            return diagedType.SelectedElements.FirstOrDefault();
        }
        private OntologyElement GetSelectedElement_InstanceDiagram()
        {
            return diagedInstance.SelectedElements.FirstOrDefault();
        }

        #endregion

        #region FromList

        private IEnumerable<Concept> GetSelectedElements_List()
        {
            return lvElements.GetSelectedEntities<Concept>();
        }

        private Concept GetSelectedElement_List()
        {
            return lvElements.GetSelectedEntity<Concept>();
        }

        #endregion

        #region FromPage

        /// <summary>
        /// Returns null when the active tab is not an ontology element property page, for example
        /// when no page is open.
        /// </summary>
        private OntologyElement GetSelectedElement_Page()
        {
            var pa = tabMain.ActivePage as PageOntologyElementProperties;

            if (pa == null)
                return null;

            return pa.OntologyElement;
        }

        #endregion

        #endregion

        #region GetSelectedIndirect[One]

        /// <summary>
        /// Maps whatever is selected to a category. Features use their owner, associations use the
        /// owner of their primary connection, atoms use their type, and facets and links use the
        /// owning category or the owning entity's type. Returns null with no selection or a
        /// denotation and throws for an unknown element type.
        /// </summary>
        private Category GetSelectedIndirectCategory()
        {
            Category ca = null;

            var one = GetSelectedElement();

            if (one != null)
            {
                switch (one)
                {
                    case Category catego: ca = catego; break;
                    case Feature feat: ca = feat.OwnerCategory; break;
                    // Direct casts like these throw if the primary connection is not a Feature, or
                    // in the Link case if the primary reference is not a Facet.
                    case Association assoc: ca = ((Feature)assoc.PrimaryConnection).OwnerCategory; break;
                    case Atom at: ca = at.Type; break;
                    case Facet fc: ca = (fc.OwnerEntity as Category) ?? fc.OwnerEntity.Type; break;
                    case Link ln: ca = (((Facet)ln.PrimaryReference).OwnerEntity as Category) ?? ((Facet)ln.PrimaryReference).OwnerEntity.Type; break;
                    case Denotation: ca = null; break;
                    default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology element", one);
                }
            }

            return ca;
        }

        /// <summary>
        /// Follows the same mapping as GetSelectedIndirectCategory, except that atoms map to
        /// themselves and facets and links map to the owning entity itself, not to its type.
        /// </summary>
        private Entity GetSelectedIndirectEntity()
        {
            Entity en = null;

            var one = GetSelectedElement();

            if (one != null)
            {
                switch (one)
                {
                    case Category catego: en = catego; break;
                    case Feature feat: en = feat.OwnerCategory; break;
                    case Association assoc: en = ((Feature)assoc.PrimaryConnection).OwnerCategory; break;
                    case Atom at: en = at; break;
                    case Facet fc: en = fc.OwnerEntity; break;
                    case Link ln: en = ((Facet)ln.PrimaryReference).OwnerEntity; break;
                    case Denotation: en = null; break;
                    default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology element", one);
                }
            }

            return en;
        }

        /// <summary>
        /// Categories, properties, atoms, values and denotations have no association and yield null.
        /// </summary>
        private Association GetSelectedIndirectAssociation()
        {
            Association assoc = null;

            var one = GetSelectedElement();

            if (one != null)
            {
                switch (one)
                {
                    case Category: assoc = null; break;
                    case Property: assoc = null; break;
                    // Connections and references resolve to the owning association, a reference
                    // through its type, while a link's own Type is already the association.
                    case Connection cn: assoc = cn.OwnerAssociation; break;
                    case Association asso: assoc = asso; break;
                    case Atom: assoc = null; break;
                    case Value: assoc = null; break;
                    case Reference rf: assoc = rf.Type.OwnerAssociation; break;
                    case Link ln: assoc = ln.Type; break;
                    case Denotation: assoc = null; break;
                    default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology element", one);
                }
            }

            return assoc;
        }

        #endregion

        #region SetSelected[One(s)]

        private void SetSelectedElementAbsolute(OntologyElement one)
        {
            SetSelectedElement(one);
        }

        /// <summary>
        /// In list mode only concepts can be selected, so other elements leave the list selection
        /// unchanged. Both diagrams are still asked to show the element in either mode.
        /// </summary>
        private void SetSelectedElement(OntologyElement one)
        {
            if (Options.OrganiseMode == OntologyOrganiseMode.AsList)
            {
                if (one is Concept con)
                    SetSelectedElement_List(con);
            }
            else
            {
                SetSelectedElement_Tree(one);
            }

            ShowElementInTypeDiagram(one);
            ShowElementInInstanceDiagram(one);
        }

        #region ToTree

        /// <summary>
        /// A null element clears the tree selection. Otherwise the element's main node in m_tvim is
        /// selected, so the tree must already have been built.
        /// </summary>
        private void SetSelectedElement_Tree(OntologyElement one)
        {
            if (one == null)
                tvElements.SelectedNode = null;
            else
                tvElements.SelectedNode = m_tvim[one].Item1;
        }

        #endregion

        #region ToList

        private void SetSelectedElements_List(IEnumerable<Concept> cons)
        {
            lvElements.SetSelectedEntities(cons);
        }

        private void SetSelectedElement_List(Concept con)
        {
            lvElements.SetSelectedEntity(con);
        }

        #endregion

        #endregion

        #region GetSelectedTextContentRange
        /// <summary>
        /// Returns the selected range of the text content editor, optionally narrowed by the
        /// content's own TrimRange.
        /// </summary>
        internal TextRange GetSelectedTextContentRange(bool bTrim)
        {
            // Pending edits are committed first so the range is measured against the current text
            // rather than outdated content.
            CommitTextContentChanges();

            var txr = txconedMain.SelectedRange;

            if (bTrim)
                txr = txconedMain.TextContent.TrimRange(txr);

            return txr;
        }
        #endregion
    }
}
