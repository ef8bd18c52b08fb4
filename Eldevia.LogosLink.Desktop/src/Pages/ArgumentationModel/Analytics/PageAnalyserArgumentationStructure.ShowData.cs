/*
 * Fills the argumentation-structure analysis page from the analysis result in m_ana. It shows the
 * counts and shares of unsupported, key-foundation and final-thesis propositions, their average
 * metrics, four proposition list views and a diagram. When the argumentation model has an embedded
 * context, it then shows the same figures and lists for linked themes and for linked positions.
 * m_larm supplies that model and the order used for propositions. Every list is cleared before it
 * is refilled, so calling ShowData again replaces what is shown rather than adding to it.
 */
namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.DecisionKeyWizard.Engine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.ArgumentationEngine;

using Eldevia.LogosLink.Common;

internal partial class PageAnalyserArgumentationStructure : PageAnalyserArgumentationModel
{
    /// <summary>
    /// Reads only from m_ana and m_larm and writes only to the page's controls. It assumes the
    /// analysis behind m_ana has already been computed before the page is shown.
    /// </summary>
    protected internal override void ShowData()
    {
        // The total comes from the results dictionary's Count property, while the category sizes
        // below come from LINQ Count() over sequences. The total is also the denominator of every
        // proposition percentage.
        laPropositionCount.Text = DataConversion.Int32ToTextCount(m_ana.PropositionArgumentationStructureResults.Count);
        laUnsupportedPropositionCount.Text = DataConversion.Int32ToTextCount(m_ana.UnsupportedPropositions.Count());
        // The count is converted to double so the division is floating-point: 3 unsupported of 12
        // propositions gives 0.25 rather than the integer result 0. If there are no propositions,
        // the double division yields NaN instead of throwing.
        laUnsupportedPropositionPercent.Text = "(" + DataConversion.DoubleToTextPercent(Convert.ToDouble(m_ana.UnsupportedPropositions.Count()) / m_ana.PropositionArgumentationStructureResults.Count, 0) + ")";
        laKeyFoundationPropositionCount.Text = DataConversion.Int32ToTextCount(m_ana.KeyFoundationPropositions.Count());
        laKeyFoundationPropositionPercent.Text = "(" + DataConversion.DoubleToTextPercent(Convert.ToDouble(m_ana.KeyFoundationPropositions.Count()) / m_ana.PropositionArgumentationStructureResults.Count, 0) + ")";
        laFinalThesisPropositionCount.Text = DataConversion.Int32ToTextCount(m_ana.FinalThesisPropositions.Count());
        laFinalThesisPropositionPercent.Text = "(" + DataConversion.DoubleToTextPercent(Convert.ToDouble(m_ana.FinalThesisPropositions.Count()) / m_ana.PropositionArgumentationStructureResults.Count, 0) + ")";
        // Each average is taken over the per-proposition records, one metric at a time, and passed
        // with precision 2, unlike the share labels, which use 0.
        laPropositionAvgSupport.Text = DataConversion.DoubleToTextPercent(m_ana.PropositionArgumentationStructureResults.Values.AverageValues(pasr => pasr.RelativeSupport), 2);
        laPropositionAvgAttack.Text = DataConversion.DoubleToTextPercent(m_ana.PropositionArgumentationStructureResults.Values.AverageValues(pasr => pasr.RelativeAttack), 2);
        laPropositionAvgCogency.Text = DataConversion.DoubleToTextPercent(m_ana.PropositionArgumentationStructureResults.Values.AverageValues(pasr => pasr.RelativeCogency), 2);
        laPropositionAvgFoundation.Text = DataConversion.DoubleToTextPercent(m_ana.PropositionArgumentationStructureResults.Values.AverageValues(pasr => pasr.RelativeFoundation), 2);
        laPropositionAvgContentiousness.Text = DataConversion.DoubleToTextPercent(m_ana.PropositionArgumentationStructureResults.Values.AverageValues(pasr => pasr.Contentiousness), 2);

        // Builds the list content in model order. The result keys are sorted by m_larm, cast back
        // to Proposition and paired with their records by dictionary lookup. The lookup cannot
        // miss, because every key comes from the same dictionary. The filtered lists below reuse
        // this dictionary, so they keep its order until they are re-sorted.
        Dictionary<Proposition, PropositionArgumentationStructureRecord> argModPropsResults = m_larm.SortArgumentationModelElements(m_ana.PropositionArgumentationStructureResults.Keys).Cast<Proposition>().Select(prop => new KeyValuePair<Proposition, PropositionArgumentationStructureRecord>(prop, m_ana.PropositionArgumentationStructureResults[prop])).ToDictionary();

        // BeginUpdate and EndUpdate bracket each refill so the list view is changed as one batch.
        lvAllPropositions.BeginUpdate();
        // Clearing first keeps repeated ShowData calls from appending duplicate rows.
        lvAllPropositions.ClearEntities();
        lvAllPropositions.AddEntities<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>>(argModPropsResults);
        lvAllPropositions.EndUpdate();

        lvUnsupportedPropositions.BeginUpdate();
        lvUnsupportedPropositions.ClearEntities();
        // Keeps only the pairs whose proposition is in the unsupported set. Contains is evaluated
        // against m_ana for each pair.
        lvUnsupportedPropositions.AddEntities<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>>(argModPropsResults.Where(kvp => m_ana.UnsupportedPropositions.Contains(kvp.Key)));
        // Re-sorts the unsupported list by its cogency column, replacing the model order it was
        // filled in. The key-foundation list below is sorted by foundation and the final-thesis
        // list by cogency.
        lvUnsupportedPropositions.SortBy(chUnsupportedCogency, true);
        lvUnsupportedPropositions.EndUpdate();

        lvKeyFoundationPropositions.BeginUpdate();
        lvKeyFoundationPropositions.ClearEntities();
        lvKeyFoundationPropositions.AddEntities<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>>(argModPropsResults.Where(kvp => m_ana.KeyFoundationPropositions.Contains(kvp.Key)));
        lvKeyFoundationPropositions.SortBy(chKeyFoundationsFoundation, true);
        lvKeyFoundationPropositions.EndUpdate();

        lvFinalThesisPropositions.BeginUpdate();
        lvFinalThesisPropositions.ClearEntities();
        lvFinalThesisPropositions.AddEntities<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>>(argModPropsResults.Where(kvp => m_ana.FinalThesisPropositions.Contains(kvp.Key)));
        lvFinalThesisPropositions.SortBy(chFinalThesesCogency, true);
        lvFinalThesisPropositions.EndUpdate();

        // The diagram refreshes itself from its own data source; nothing from this method is
        // passed to it.
        diagedPropositions.ShowData();

        // Themes and positions exist only through an embedded context. Without one, this whole
        // block is skipped and those labels and lists are left as they were.
        if (m_larm.ArgumentationModel.EmbeddedContext is not null)
        {
            // Each category is materialized once, so its count label and its percentage label use
            // the same list.
            List<Theme> unsupportedThemes = m_ana.UnsupportedLinkedThemes.ToList();
            List<Theme> keyFoundationsThemes = m_ana.KeyFoundationLinkedThemes.ToList();
            List<Theme> finalThesisThemes = m_ana.FinalThesisLinkedThemes.ToList();

            // Themen
            laThemeCount.Text = DataConversion.Int32ToTextCount(m_ana.LinkedThemeArgumentationStructureResults.Count);
            // The theme percentages divide by the number of linked-theme results, not by the
            // proposition total.
            laUnsupportedThemeCount.Text = DataConversion.Int32ToTextCount(unsupportedThemes.Count);
            // With no linked themes, the denominator is 0 and the double division gives NaN, as
            // for propositions.
            laUnsupportedThemePercent.Text = "(" + DataConversion.DoubleToTextPercent(Convert.ToDouble(unsupportedThemes.Count) / m_ana.LinkedThemeArgumentationStructureResults.Count, 0) + ")";
            laKeyFoundationThemeCount.Text = DataConversion.Int32ToTextCount(keyFoundationsThemes.Count);
            laKeyFoundationThemePercent.Text = "(" + DataConversion.DoubleToTextPercent(Convert.ToDouble(keyFoundationsThemes.Count) / m_ana.LinkedThemeArgumentationStructureResults.Count, 0) + ")";
            laFinalThesisThemeCount.Text = DataConversion.Int32ToTextCount(finalThesisThemes.Count);
            laFinalThesisThemePercent.Text = "(" + DataConversion.DoubleToTextPercent(Convert.ToDouble(finalThesisThemes.Count) / m_ana.LinkedThemeArgumentationStructureResults.Count, 0) + ")";

            // The lambda parameter is named pasr, but here it receives theme records from the
            // linked-theme results.
            laThemeAvgSupport.Text = DataConversion.DoubleToTextPercent(m_ana.LinkedThemeArgumentationStructureResults.Values.AverageValues(pasr => pasr.RelativeSupport), 2);
            laThemeAvgAttack.Text = DataConversion.DoubleToTextPercent(m_ana.LinkedThemeArgumentationStructureResults.Values.AverageValues(pasr => pasr.RelativeAttack), 2);
            laThemeAvgCogency.Text = DataConversion.DoubleToTextPercent(m_ana.LinkedThemeArgumentationStructureResults.Values.AverageValues(pasr => pasr.RelativeCogency), 2);
            laThemeAvgFoundation.Text = DataConversion.DoubleToTextPercent(m_ana.LinkedThemeArgumentationStructureResults.Values.AverageValues(pasr => pasr.RelativeFoundation), 2);
            laThemeAvgContentiousness.Text = DataConversion.DoubleToTextPercent(m_ana.LinkedThemeArgumentationStructureResults.Values.AverageValues(pasr => pasr.Contentiousness), 2);

            // Themes are handed over in the results dictionary's own order, without the model sort
            // applied to propositions. Any ordering or filling is left to ShowResults_Themes.
            ShowResults_Themes(tlAllThemes, m_ana.LinkedThemeArgumentationStructureResults);
            // These filters query the m_ana sequences directly, not the lists materialized above.
            ShowResults_Themes(tlUnsupportedThemes, m_ana.LinkedThemeArgumentationStructureResults.Where(kvp => m_ana.UnsupportedLinkedThemes.Contains(kvp.Key)));
            ShowResults_Themes(tlKeyFoundationThemes, m_ana.LinkedThemeArgumentationStructureResults.Where(kvp => m_ana.KeyFoundationLinkedThemes.Contains(kvp.Key)));
            ShowResults_Themes(tlFinalThesisThemes, m_ana.LinkedThemeArgumentationStructureResults.Where(kvp => m_ana.FinalThesisLinkedThemes.Contains(kvp.Key)));

            // Positions follow the same pattern as themes: materialize the categories, set the
            // count and share labels, then set the averages and fill the four lists.
            List<Position> unsupportedPositions = m_ana.UnsupportedLinkedPositions.ToList();
            List<Position> keyFoundationsPositions = m_ana.KeyFoundationLinkedPositions.ToList();
            List<Position> finalThesisPositions = m_ana.FinalThesisLinkedPositions.ToList();

            // Positionen
            laPositionCount.Text = DataConversion.Int32ToTextCount(m_ana.LinkedPositionArgumentationStructureResults.Count);
            laUnsupportedPositionCount.Text = DataConversion.Int32ToTextCount(unsupportedPositions.Count);
            // The position shares are relative to the number of linked-position results.
            laUnsupportedPositionPercent.Text = "(" + DataConversion.DoubleToTextPercent(Convert.ToDouble(unsupportedPositions.Count) / m_ana.LinkedPositionArgumentationStructureResults.Count, 0) + ")";
            laKeyFoundationPositionCount.Text = DataConversion.Int32ToTextCount(keyFoundationsPositions.Count);
            laKeyFoundationPositionPercent.Text = "(" + DataConversion.DoubleToTextPercent(Convert.ToDouble(keyFoundationsPositions.Count) / m_ana.LinkedPositionArgumentationStructureResults.Count, 0) + ")";
            laFinalThesisPositionCount.Text = DataConversion.Int32ToTextCount(finalThesisPositions.Count);
            laFinalThesisPositionPercent.Text = "(" + DataConversion.DoubleToTextPercent(Convert.ToDouble(finalThesisPositions.Count) / m_ana.LinkedPositionArgumentationStructureResults.Count, 0) + ")";

            // Averages again run over all linked-position records, not only those in one category.
            laPositionAvgSupport.Text = DataConversion.DoubleToTextPercent(m_ana.LinkedPositionArgumentationStructureResults.Values.AverageValues(pasr => pasr.RelativeSupport), 2);
            laPositionAvgAttack.Text = DataConversion.DoubleToTextPercent(m_ana.LinkedPositionArgumentationStructureResults.Values.AverageValues(pasr => pasr.RelativeAttack), 2);
            laPositionAvgCogency.Text = DataConversion.DoubleToTextPercent(m_ana.LinkedPositionArgumentationStructureResults.Values.AverageValues(pasr => pasr.RelativeCogency), 2);
            laPositionAvgFoundation.Text = DataConversion.DoubleToTextPercent(m_ana.LinkedPositionArgumentationStructureResults.Values.AverageValues(pasr => pasr.RelativeFoundation), 2);
            laPositionAvgContentiousness.Text = DataConversion.DoubleToTextPercent(m_ana.LinkedPositionArgumentationStructureResults.Values.AverageValues(pasr => pasr.Contentiousness), 2);

            // The all-positions list gets every linked-position result. The next three calls get
            // only the pairs whose position is in the matching m_ana category.
            ShowResults_Positions(tlAllPositions, m_ana.LinkedPositionArgumentationStructureResults);
            ShowResults_Positions(tlUnsupportedPositions, m_ana.LinkedPositionArgumentationStructureResults.Where(kvp => m_ana.UnsupportedLinkedPositions.Contains(kvp.Key)));
            ShowResults_Positions(tlKeyFoundationPositions, m_ana.LinkedPositionArgumentationStructureResults.Where(kvp => m_ana.KeyFoundationLinkedPositions.Contains(kvp.Key)));
            ShowResults_Positions(tlFinalThesisPositions, m_ana.LinkedPositionArgumentationStructureResults.Where(kvp => m_ana.FinalThesisLinkedPositions.Contains(kvp.Key)));
        }
    }
}
