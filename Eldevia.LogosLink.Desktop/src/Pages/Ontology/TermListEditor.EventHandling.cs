/*
 * Handles the editor's toolbar, drop-down menu and tree events, turning each user action into a
 * dialog, a change to the term list and a refresh of the tree. Most term actions run in the same
 * order: read the selection, show a dialog, apply the result inside a try block that reports any
 * exception and returns early, then call ShowData, reselect the affected item and set
 * m_lon.IsDirty. A selected occurrence is resolved to its owning term through
 * GetSelectedTermIndirect wherever a term is needed. The ontology element menu items hand creation
 * to the ontology window and rebuild the tree only when it returns an item.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Dialogs.Ontology;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Linq;
using System.Windows.Forms;
using DlgRes = System.Windows.Forms.DialogResult;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology
{
    partial class TermListEditor
    {
        /// <summary>
        /// Raised on focus entry even though the selection is unchanged, so listeners can pick up
        /// this editor's current selection when the user switches to it.
        /// </summary>
        private void TermListEditor_Enter(object sender, EventArgs e)
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// RefreshUI runs before the event so the button states already match the new selection
        /// when listeners react.
        /// </summary>
        private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.RefreshUI();

            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
        private void tvMain_DoubleClick(object sender, EventArgs e)
        {
            // PerformClick does nothing while the button is disabled, so a double-click with
            // nothing selected never reaches Edit. The tree's own double-click expand or collapse
            // is set to None, so a double-click only edits.
            tsbuEdit.PerformClick();
        }

        /// <summary>
        /// The text range is read once, before the dialog opens, and the same value is used for the
        /// optional occurrence, so the range added is the one selected when the button was clicked,
        /// not Data_Range.
        /// </summary>
        private void tsbuAddNewTerm_Click(object sender, EventArgs e)
        {
            TextRange trng = m_funcGetSelectedTextRange();
            DlgTerm dlg = new DlgTerm();
            dlg.SetUp(m_tel, DialogMode.AddNew, null, trng);
            if (dlg.ShowDialog() != DlgRes.OK)
                return;

            Term te;
            try
            {
                te = m_tel.AddNewTerm(dlg.Data_Name);
                te.Description = dlg.Data_Description;
                if (dlg.Data_AddOccurrence)
                    te.AddNewTermOccurrence(trng);
            }
            catch (Exception ex)
            {
                // On failure nothing after the catch runs: the tree is not rebuilt and the
                // ontology is not marked dirty.
                CommonDialogs.ShowDlgException(dlg.Text,
                    $"The new {m_ittyn.SingularFull.ToLower()} could not be added.", ex);
                return;
            }

            // ShowData restores the previous selection; the explicit call afterwards moves it to
            // the new term.
            this.ShowData();
            this.SetSelectedOntologyItem(te);

            m_lon.IsDirty = true;
        }

        /// <summary>
        /// RefreshUI enables this button only when an item is selected, so te is the selected term
        /// or the owner of the selected occurrence. Unlike the add-term path, the occurrence uses
        /// the range returned by the dialog.
        /// </summary>
        private void tsbuAddNewTermOccurrence_Click(object sender, EventArgs e)
        {
            Term te = this.GetSelectedTermIndirect();
            TextRange trng = m_funcGetSelectedTextRange();
            DlgTermOccurrence dlg = new DlgTermOccurrence();
            dlg.SetUp(te, DialogMode.AddNew, null, trng);
            if (dlg.ShowDialog() != DlgRes.OK)
                return;

            TermOccurrence teo;
            try
            {
                teo = te.AddNewTermOccurrence(dlg.Data_Range);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text,
                    $"The new term occurrence could not be added.", ex);
                return;
            }

            this.ShowData();
            this.SetSelectedOntologyItem(teo);

            m_lon.IsDirty = true;
        }

        /// <summary>
        /// The button is enabled only with a selection, so onit is expected to be a Term or a
        /// TermOccurrence; any other type, including null, reaches the default branch and throws.
        /// </summary>
        private void tsbuEdit_Click(object sender, EventArgs e)
        {
            OntologyItem onit = this.GetSelectedOntologyItem();
            bool bSuccess;
            switch (onit)
            {
                case Term te:
                    bSuccess = this.EditTerm(te);
                    break;
                case TermOccurrence teo:
                    bSuccess = this.EditTermOccurrence(teo);
                    break;
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology item", onit);
            }
            if (!bSuccess)
                return;

            // The tree is rebuilt because an edited name can change the sort order; the same
            // object is then reselected.
            this.ShowData();
            this.SetSelectedOntologyItem(onit);

            m_lon.IsDirty = true;
        }
        private bool EditTerm(Term te)
        {
            DlgTerm dlg = new DlgTerm();
            // Edit mode passes the existing term and an empty range instead of the current text
            // selection.
            dlg.SetUp(m_tel, DialogMode.Edit, te, TextRange.Empty);
            if (dlg.ShowDialog() != DlgRes.OK)
                return false;

            try
            {
                // Name is assigned before Description, so if setting the name throws, the
                // description stays unchanged.
                te.Name = dlg.Data_Name;
                te.Description = dlg.Data_Description;
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text,
                    $"The {m_ittyn.SingularFull.ToLower()} could not be modified.", ex);
                return false;
            }
            return true;
        }
        private bool EditTermOccurrence(TermOccurrence teo)
        {
            DlgTermOccurrence dlg = new DlgTermOccurrence();
            // The dialog receives the owning term and the existing occurrence, with no range.
            dlg.SetUp(teo.OwnerTerm, DialogMode.Edit, teo, null);
            if (dlg.ShowDialog() != DlgRes.OK)
                return false;

            try
            {
                teo.TextRange = dlg.Data_Range;
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(dlg.Text, "The term occurrence could not be modified.", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The merge target is the selected term, or the owner of the selected occurrence. The
        /// candidates are every other term in the list. The second sequence is non-empty only when
        /// the list holds exactly two terms: with terms A and B and A selected it is {B}, with
        /// three terms it is empty.
        /// </summary>
        private void tsbuMerge_Click(object sender, EventArgs e)
        {
            Term teTarget = this.GetSelectedTermIndirect();
            DlgMergeItems dlg = new DlgMergeItems();
            dlg.SetUp(m_lon, UiUtils.OntologyItemTypeToDisplay(teTarget),
                from te in m_tel.Terms
                                where te != teTarget
                                select te,
                m_tel.Terms.Count != 2
                    ?     Array.Empty<Term>()
                    :     from teFind in m_tel.Terms
                          where teFind != teTarget
                          select teFind,
                (te) => m_lon.OntologyItemToDisplay((Term)te),
                teTarget);
            if (dlg.ShowDialog() != DlgRes.OK)
                return;

            try
            {
                // Source items come back as ontology items and are cast to Term, which holds
                // because only terms were offered.
                teTarget.Merge(dlg.Data_SourceItems.Cast<Term>());
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Merge Terms", "The terms could not be merged.", ex);
                return;
            }

            // The tree is not explicitly reselected here; ShowData restores whatever was selected
            // before.
            this.ShowData();

            m_lon.IsDirty = true;
        }

        private void tsbuDelete_Click(object sender, EventArgs e)
        {
            OntologyItem onit = this.GetSelectedOntologyItem();
            bool bSuccess;
            switch (onit)
            {
                case Term te:
                    bSuccess = this.DeleteTerm(te);
                    break;
                case TermOccurrence teo:
                    bSuccess = this.DeleteTermOccurrence(teo);
                    break;
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology item", onit);
            }
            if (!bSuccess) 
                return;

            this.ShowData();

            // After an occurrence is deleted, selection moves to its owning term; after a term is
            // deleted, no explicit selection is made.
            switch(onit)
            {
                case Term:
                    break;
                case TermOccurrence teo:
                    this.SetSelectedOntologyItem(teo.OwnerTerm);
                    break;
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology item", onit);
            }
            m_lon.IsDirty = true;
        }
        private bool DeleteTerm(Term te)
        {
            if (!CommonDialogs.GetDlgConfirmation($"Delete {m_ittyn.SingularFull}",
                $"You are about to delete {m_ittyn.SingularFull.ToLower()} '{UiUtils.TermToDisplay(te)}'.\n" +
                    $"Are you sure?",
                MessageBoxDefaultButton.Button1))
                return false;

            try
            {
                // Deletion goes through the term's own owner list, by Id.
                te.OwnerTermList.DeleteTerm(te.Id);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException($"Delete {m_ittyn.SingularFull}",
                    $"The {m_ittyn.SingularFull.ToLower()} could not be deleted.", ex);
                return false;
            }
            return true;
        }
        private bool DeleteTermOccurrence(TermOccurrence teo)
        {
            if (!CommonDialogs.GetDlgConfirmation($"Delete Term Occurrence",
                $"You are about to delete occurence '{UiUtils.TermOccurrenceToDisplay(teo)}'.\n" +
                    $"Are you sure?",
                MessageBoxDefaultButton.Button1))
                return false;

            try
            {
                teo.OwnerTerm.DeleteTermOccurrence(teo.Id);
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException($"Delete Term Occurrence",
                    $"The term occurrence could not be deleted.", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The selected term's name is offered as the default name and the term is passed as the
        /// anchor. A null result means nothing was created, so the tree is left as is.
        /// </summary>
        private void tsmiAddNewCategory_Click(object sender, EventArgs e)
        {
            Term te = this.GetSelectedTermIndirect();
            Category cat;
            cat = m_lon.OntologyWindow.DoInsertNewCategory(null, null, te.Name, this.GetSelectedTermIndirect());
            if (cat == null)
                return;

            this.ShowData();
        }
        private void tsmiAddNewProperty_Click(object sender, EventArgs e)
        {
            Term te = this.GetSelectedTermIndirect();
            Property prop;
            prop = m_lon.OntologyWindow.DoInsertNewProperty(null, te.Name, this.GetSelectedTermIndirect());
            if (prop == null)
                return;

            this.ShowData();
        }
        private void tsmiAddNewAssociation_Click(object sender, EventArgs e)
        {
            Term te = this.GetSelectedTermIndirect();
            Association assoc;
            assoc = m_lon.OntologyWindow.DoInsertNewAssociation(null, te.Name, this.GetSelectedTermIndirect());
            if (assoc == null)
                return;

            this.ShowData();
        }
        private void tsmiAddNewAtom_Click(object sender, EventArgs e)
        {
            Term te = this.GetSelectedTermIndirect();
            Atom atom;
            atom = m_lon.OntologyWindow.DoInsertNewAtom(null, te.Name, this.GetSelectedTermIndirect());
            if (atom == null)
                return;

            this.ShowData();
        }
        private void tsmiAddNewValue_Click(object sender, EventArgs e)
        {
            Term te = this.GetSelectedTermIndirect();
            Value val;
            val = m_lon.OntologyWindow.DoInsertNewValue(null, te.Name, this.GetSelectedTermIndirect());
            if (val == null)
                return;

            this.ShowData();
        }
        private void tsmiAddNewLink_Click(object sender, EventArgs e)
        {
            Link link;
            // Unlike the other element kinds, no name is passed for a link, only the anchor term.
            link = m_lon.OntologyWindow.DoInsertNewLink(null, null, this.GetSelectedTermIndirect());
            if (link == null)
                return;

            this.ShowData();
        }

        /// <summary>
        /// RefreshUI enables this button only when the selected term has a concept, so te.Concept
        /// is not null when the event is raised.
        /// </summary>
        private void tsbuGoToConcept_Click(object sender, EventArgs e)
        {
            Term te = this.GetSelectedTermIndirect();
            this.NavRequested?.Invoke(this, new ElementEventArgs(te.Concept));
        }
    }
}
