/*
 * Lets the user enter terms, finds their whole-word occurrences in the ontology's text, lists them
 * for review and removal, and hands back the remaining ranges with a chosen target concept. The
 * Find button rebuilds m_teocs through FindTermOccurrences. Delete removes items from m_teocs.
 * After each change, ShowTermOccurrences redraws the list view from m_teocs. The caller reads the
 * result through Data_DenotationSpecs and Data_Target.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    internal partial class DlgNewDenotationsBatch : DlgNewOntologyElement
    {
        /// <summary>
        /// The list view only mirrors this list, so a deletion has to be made here to drop the
        /// range from Data_DenotationSpecs.
        /// </summary>
        private readonly List<TermOccurrence> m_teocs = [];

        public DlgNewDenotationsBatch()
        {
            InitializeComponent();
            // Overrides the designer's width of 75 for the range column.
            chRange.Width = 90;
            // The list is still empty here, so both occurrence buttons start disabled.
            RefreshUI();
        }

        internal void SetUp(LoadedOntology lon, string strSource, Concept conTarget)
        {
            SetUp(lon);
            LayOutIdentifierPanel(false);
            txTerms.Text = strSource;
            lvOccurrences.PrepareForEntities<TermOccurrence>();
            lvOccurrences.SetColumnDetails<TermOccurrence>(chTerm, teoc => teoc.Term);
            lvOccurrences.SetColumnDetails<TermOccurrence>(chRange, teoc => UiUtils.TextRangeToDisplay(teoc.Range), teoc => teoc.Range.Start);
            lvOccurrences.SetColumnDetails<TermOccurrence>(chExcerpt, teoc => teoc.Excerpt, null, true, true);
            conpkTarget.SetUp(lon, lon.OntologyWindow.ConceptFilter, false, conTarget);
        }

        /// <summary>
        /// Ranges come out grouped by term in input order, then by position within each term. A
        /// term entered on two lines yields each of its ranges twice.
        /// </summary>
        internal IEnumerable<global::Eldevia.LogosLink.Common.TextRange> Data_DenotationSpecs => m_teocs.Select(teoc => teoc.Range);

        internal Concept Data_Target => conpkTarget.SelectedConcept;

        private void RefreshUI()
        {
            var enSelected = GetSelectedTermOccurrences();
            // Viewing needs exactly one selected row, while deleting works on any non-empty
            // selection.
            tsbuOccurrenceView.Enabled = enSelected.Count() == 1;
            tsbuOccurrenceDelete.Enabled = enSelected.Any();
        }

        private void FindTermOccurrences()
        {
            m_teocs.Clear();
            // Lines are trimmed and blank ones dropped, but duplicates are kept.
            var enTerms = txTerms.Text.Split([Environment.NewLine], StringSplitOptions.RemoveEmptyEntries).Select(str => str.Trim()).Where(str => str.Length > 0);
            if (enTerms.Any())
            {
                m_lon.OntologyWindow.BeginLongOperation("Searching term occurrences...");
                var strDocumentText = m_lon.Ontology.TextContent.Text;
                // The case-sensitive toggle selects an ordinal comparison; otherwise case is
                // ignored.
                var strscCase = tsbuCaseSensitive.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
                foreach (var strTerm in enTerms)
                {
                    int iOccurrenceStart = 0;
                    while (true)
                    {
                        int iOccurrence = strDocumentText.IndexOf(strTerm, iOccurrenceStart, strscCase);
                        if (iOccurrence == -1)
                        {
                            break;
                        }
                        // A match counts only when neither neighbour is a letter, digit or hyphen,
                        // and the text edges count as boundaries. For example, "art" is rejected
                        // inside "start" or "art-deco" but accepted in "(art)".
                        bool bLeadingAlphanumerical = (iOccurrence > 0) && (char.IsLetterOrDigit(strDocumentText[iOccurrence - 1]) || strDocumentText[iOccurrence - 1] == '-');
                        bool bTrailingAlphanumerical = (iOccurrence + strTerm.Length < strDocumentText.Length) && (char.IsLetterOrDigit(strDocumentText[iOccurrence + strTerm.Length]) || strDocumentText[iOccurrence + strTerm.Length] == '-');
                        if (!bLeadingAlphanumerical && !bTrailingAlphanumerical)
                        {
                            var tr = global::Eldevia.LogosLink.Common.TextRange.FromStartAndLength(iOccurrence, strTerm.Length);
                            string strExcerpt = LanguageUtils.GetExcerpt(strTerm, strDocumentText, iOccurrence);
                            m_teocs.Add(new TermOccurrence(strTerm, tr, strExcerpt));
                        }
                        // The search advances by one character rather than the term length, so
                        // overlapping candidates are each tested.
                        iOccurrenceStart = iOccurrence + 1;
                    }
                }
                m_lon.OntologyWindow.EndLongOperation();
            }
            // This runs even when no terms were entered, which leaves the list empty.
            ShowTermOccurrences();
        }

        private void ShowTermOccurrences()
        {
            lvOccurrences.BeginUpdate();
            lvOccurrences.ClearEntities();
            // Rebuilding the list drops the selection, so RefreshUI then disables both buttons.
            lvOccurrences.AddEntities(m_teocs);
            lvOccurrences.EndUpdate();
            RefreshUI();
        }

        private IEnumerable<TermOccurrence> GetSelectedTermOccurrences() => lvOccurrences.GetSelectedEntities<TermOccurrence>();

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!conpkTarget.ValidatePicker("Target", false))
            {
                return false;
            }
            return true;
        }

        private void tsbuFindTerms_Click(object sender, EventArgs e) => FindTermOccurrences();

        private void lvOccurrences_SelectedIndexChanged(object sender, EventArgs e) => RefreshUI();

        /// <summary>
        /// In WinForms, PerformClick does nothing on a disabled button. A double-click therefore
        /// opens the viewer only when exactly one row is selected.
        /// </summary>
        private void lvOccurrences_DoubleClick(object sender, EventArgs e) => tsbuOccurrenceView.PerformClick();

        private void tsbuOccurrenceView_Click(object sender, EventArgs e)
        {
            var teoc = GetSelectedTermOccurrences().First();
            var dlg = new DlgViewTermOccurrence();
            dlg.SetUp(m_lon.Ontology.TextContent.Text, teoc);
            dlg.ShowDialog();
        }

        private void tsbuOccurrenceDelete_Click(object sender, EventArgs e)
        {
            // ToList takes a snapshot of the selection before m_teocs changes.
            GetSelectedTermOccurrences().ToList().ForEach(teoc => m_teocs.Remove(teoc));
            ShowTermOccurrences();
        }

        /// <summary>
        /// As a record, it compares by value on Term, Range and Excerpt.
        /// </summary>
        internal record TermOccurrence
        {
            internal TermOccurrence(string strTerm, global::Eldevia.LogosLink.Common.TextRange tr, string strExcerpt)
            {
                Term = strTerm;
                Range = tr;
                Excerpt = strExcerpt;
            }

            internal string Term { get; }

            internal global::Eldevia.LogosLink.Common.TextRange Range { get; }

            internal string Excerpt { get; }
        }
    }
}
