/*
 * Shows one term list as a tree, with terms as root nodes and their occurrences as child nodes,
 * and keeps the toolbar states in line with the selection. SetUp has to be called before anything
 * else: it stores the ontology, the list and the text-range callback, configures the drop-down
 * menu and the tree, creates the filter options, and then builds the first view. ShowData rebuilds
 * the tree from GetTerms, which applies the options, and then restores the selection. RefreshUI
 * enables each button from the selected item, and the event handlers and the options call back
 * into these two methods.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Dialogs.Ontology;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DlgRes = System.Windows.Forms.DialogResult;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
    public partial class TermListEditor : UserControl
    {
        private ImageList                   m_imgls;
        private LoadedOntology              m_lon;
        private OntologyEngine.TermList     m_tel;
        private ItemTypeName                m_ittyn;
        /// <summary>
        /// Supplied by the host in SetUp and called whenever a new term or occurrence needs the
        /// current text selection.
        /// </summary>
        private Func<TextRange>             m_funcGetSelectedTextRange;

        internal event EventHandler SelectionChanged;
        internal event ElementEventHandler NavRequested;

        public TermListEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: m_tel must be set before SetUpAddNewOptions reads its kind, and the
        /// tree and Options must be ready before ShowData reads them.
        /// </summary>
        internal void SetUp(LoadedOntology lon, OntologyEngine.TermList tel, Func<TextRange> funcGetSelectedTextRange)
        {
            m_lon = lon;
            m_tel = tel;
            m_ittyn = UiUtils.TermListTypeToDisplay(m_tel);
            m_funcGetSelectedTextRange = funcGetSelectedTextRange;

            this.SetUpAddNewOptions();
            // Nodes are keyed by the item's Id string; the third function gives the runtime type
            // name, such as Term or TermOccurrence.
            tvMain.PrepareForEntities<OntologyItem>(
                (onit) => onit.Id.ToString(),
                UiUtils.OntologyItemToDisplay,
                (onit) => onit.GetType().Name);
            this.Options = new TermListEditorOptions(this,
                bViewAssigned: true, bViewUnassigned: true, strFindText: string.Empty);

            this.ShowData();
        }

        private void SetUpAddNewOptions()
        {
            var rgokind = OntologyEngine.Ontology.GetSuggestedOntologyElementKinds(m_tel.Kind);
            tsmiAddNewCategory.Visible = rgokind.Contains(OntologyElementKind.Category);
            tsmiAddNewProperty.Visible = rgokind.Contains(OntologyElementKind.Property);
            tsmiAddNewAssociation.Visible = rgokind.Contains(OntologyElementKind.Association);
            tsmiAddNewAtom.Visible = rgokind.Contains(OntologyElementKind.Atom);
            tsmiAddNewValue.Visible = rgokind.Contains(OntologyElementKind.Value);
            tsmiAddNewLink.Visible = rgokind.Contains(OntologyElementKind.Link);

            // The separator is shown only when both groups have a visible item. For example, kinds
            // {Category, Atom} show it, while {Atom, Link} hide it.
            tssepOne.Visible =
                (rgokind.Contains(OntologyElementKind.Category) ||
                 rgokind.Contains(OntologyElementKind.Property) ||
                 rgokind.Contains(OntologyElementKind.Association)) &&
                (rgokind.Contains(OntologyElementKind.Atom) ||
                 rgokind.Contains(OntologyElementKind.Value) ||
                 rgokind.Contains(OntologyElementKind.Link));
        }

        /// <summary>
        /// Hidden from designer serialization; the value is forwarded to the tree.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageList ImageList
        {
            get => m_imgls;
            set
            {
                m_imgls = value;
                tvMain.ImageList = m_imgls;
            }
        }

        internal OntologyItem SelectedOntologyItem => GetSelectedOntologyItem();
        internal Term SelectedTerm => GetSelectedTermIndirect();
        internal TermOccurrence SelectedTermOccurrence => GetSelectedOntologyItem() as TermOccurrence;

        internal TermListEditorOptions Options {get; private set;}

        /// <summary>
        /// The two flags select the terms: both on gives all terms, only ViewAssigned gives terms
        /// with a concept, only ViewUnassigned gives terms without one, and neither gives none. The
        /// result is a deferred query, evaluated when enumerated.
        /// </summary>
        internal IEnumerable<Term> GetTerms()
        {
            IEnumerable<Term> teherRes;
            if(this.Options.ViewAssigned)
            {
                if(this.Options.ViewUnassigned)
                    teherRes = m_tel.Terms;
                else
                    teherRes = (from te in m_tel.Terms
                                where te.Concept != null
                                select te);
            }
            else
            {
                if(this.Options.ViewUnassigned)
                    teherRes = (from te in m_tel.Terms
                                where te.Concept == null
                                select te);
                else
                    teherRes = Array.Empty<Term>();
            }

            // The text filter is applied only when FindText is non-empty, and it narrows the
            // result of the flag filter.
            if(Options.FindText != string.Empty)
                teherRes = from te in teherRes
                           where te.MatchesText(Options.FindText, false, false)
                           select te;

            return teherRes;
        }

        protected internal void ShowData()
        {
            // The selection is captured before ClearNodes removes it, so it can be restored after
            // the rebuild.
            OntologyItem onitSel = this.GetSelectedOntologyItem();

            IEnumerable<Term> teherTerm = this.GetTerms();
            // BeginUpdate and EndUpdate stop the tree from repainting once per added node.
            tvMain.BeginUpdate();
            tvMain.ClearNodes();
            foreach (Term teVar in UiUtils.SortTerms(teherTerm))
            {
                TreeNode tnTerm = tvMain.AddEntity<Term>(teVar, null);
                tvMain.AddEntities<TermOccurrence>(
                    UiUtils.SortTermOccurrences(teVar.TermOccurrences),
                    tnTerm);
            }
            tvMain.EndUpdate();

            this.SetSelectedOntologyItem(onitSel);
            this.RefreshUI();
        }

        protected internal void RefreshUI()
        {
            OntologyItem onitSel = this.GetSelectedOntologyItem();
            Term termSel = this.GetSelectedTermIndirect();
            Concept conSut = termSel?.Concept;

            // Adding an occurrence also requires text content on the list's owner. Add New and Go
            // To are mutually exclusive: a term without a concept can only get a new element,
            // while a term with one can only navigate to it.
            tsbuAddNewTermOccurrence.Enabled = onitSel != null && !m_tel.Owner.TextContent.IsEmpty;
            tsbuEdit.Enabled = onitSel != null;
            tsbuMerge.Enabled = onitSel != null;
            tsbuDelete.Enabled = onitSel != null;
            tsddbuAddNew.Enabled = termSel != null && conSut == null;
            tsbuGoToConcept.Enabled = termSel != null && conSut != null;
        }

        private OntologyItem GetSelectedOntologyItem() => tvMain.GetSelectedEntity<OntologyItem>();
        private void SetSelectedOntologyItem(OntologyItem onit) => tvMain.SetSelectedEntity(onit);
        /// <summary>
        /// Maps the selection to a term: null stays null, a term is returned as is, an occurrence
        /// yields its owner, and any other item type throws.
        /// </summary>
        private Term GetSelectedTermIndirect()
        {
            OntologyItem onitSel = this.GetSelectedOntologyItem();
            Term teRes = onitSel switch
            {
                null => null,
                Term te => te,
                TermOccurrence teo => teo.OwnerTerm,
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology item", onitSel)
            };
            return teRes;
        }
    }
}
