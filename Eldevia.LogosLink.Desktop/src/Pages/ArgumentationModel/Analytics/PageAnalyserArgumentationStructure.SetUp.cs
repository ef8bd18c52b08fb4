/*
 * Prepares the argumentation structure page for a loaded model. It calls the base page set-up with
 * a title and two false flags, then registers three export commands for propositions, themes and
 * positions. It then defines display and sort accessors for four proposition list views that share
 * one column layout, each holding KeyValuePair items of a proposition and its structure record.
 * The column lambdas are only stored here and run when the list views show items, so they read
 * m_larm and the record values at that time. Afterwards it creates the structure analyser, passes
 * it to the diagram, seeds the exponent control from it and blanks every result label; the
 * analyser must exist before the diagram and the exponent control use it.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure;
using static Eldevia.LogosLink.ArgumentationEngine.BetterEnums;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    /// <summary>
    ///     A <see cref="PageAnalyserArgumentationModel"/> that calculates the following for each proposition, theme and position of a given argumentation model:
    ///         - The argumentation structure of the respective argumentation model
    ///         - The respective aggregate values
    /// </summary>
	internal partial class PageAnalyserArgumentationStructure : PageAnalyserArgumentationModel
    {
        /// <summary>
        ///     Sets up this instance with the given <paramref name="larm"/>.
        /// </summary>
        /// <param name="larm">
        ///     A <see cref="LoadedArgumentationModel"/> to be analysed when recalculating.
        /// </param>
        internal override void SetUp(LoadedArgumentationModel larm)
        {
            #region set up parent
            //already sets up all measure listviews (if any are given):
            base.SetUp(larm,
                "Argumentation Structure Analytics",
                false,      //should the export button be displayed?
                false);
            #endregion

            #region set up this
            //set up export commands:
            AddExportCommand("Proposition Structure Data", null, ExportPropositionStructureData);
            // Follows the proposition command with the same null second argument; each call pairs
            // a caption with the handler the page runs for it.
            AddExportCommand("Theme Structure Data", null, ExportThemeStructureData);
            // Last of the three export commands, so the calls cover propositions, themes and
            // positions in that order.
            AddExportCommand("Position Structure Data", null, ExportPositionStructureData);

            //Proposition category:
            //set up "All" listview:
            lvAllPropositions.PrepareForEntities<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>>(
                null,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return "Proposition"; }));
            // Shows the proposition's Key but sorts by its Id, so sorting this column follows Id
            // order even where that differs from the string order of the displayed keys.
            lvAllPropositions.SetColumnDetails(chAllKey,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return kvp.Key.Key; }),
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Key.Id; }),
                true, false);
            // Content has no sort accessor (null), and it is the only column in this view whose
            // fourth argument is true; every other column passes false there.
            lvAllPropositions.SetColumnDetails(chAllContent,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return kvp.Key.Content; }),
                    null,
                    true, true);
            // The speaker text comes from m_larm when the cell is shown, not when this line runs,
            // so it reflects whatever loaded model the field holds at display time; no sort
            // accessor is given.
            lvAllPropositions.SetColumnDetails(chAllSpeaker,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return m_larm.ArgumentationModelElementToDisplay(kvp.Key.Speaker); }),
                null,
                true, false);
            // Turns the proposition's argumentation role into text through the role enum helper,
            // with false as its second argument; like speaker, this column has no sort accessor.
            lvAllPropositions.SetColumnDetails(chAllArgumentationRole,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return ArgumentationRoleEnum.GetFlagText(kvp.Key.ArgumentationRole, false); }),
                null,
                true, false);
            // Absolute support is shown with one decimal but sorted on the raw double, so the
            // ordering is numeric: 9.5 sorts before 10.0 even though the text "10.0" would come
            // first in string order.
            lvAllPropositions.SetColumnDetails(chAllSupport,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Support, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Support; }),
                    true, false);
            // Relative values use the percent formatter with two decimals, while sorting uses the
            // unformatted RelativeSupport, so rounding in the shown text never changes the order.
            lvAllPropositions.SetColumnDetails(chAllSupportRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeSupport, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeSupport; }),
                    true, false);
            // Attack follows the same pattern as support: one decimal for display, raw value for
            // sorting.
            lvAllPropositions.SetColumnDetails(chAllAttack,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Attack, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Attack; }),
                    true, false);
            // Relative attack pairs with the absolute column above, formatted as a percent with
            // two decimals and sorted on the raw value.
            lvAllPropositions.SetColumnDetails(chAllAttackRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeAttack, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeAttack; }),
                    true, false);
            // Cogency is shown with one decimal and sorted on the raw double.
            lvAllPropositions.SetColumnDetails(chAllCogency,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Cogency, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Cogency; }),
                    true, false);
            // Relative cogency uses the same percent formatting and raw sort value as the other
            // relative columns.
            lvAllPropositions.SetColumnDetails(chAllCogencyRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeCogency, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeCogency; }),
                    true, false);
            // Foundation is shown with one decimal and sorted on the raw value.
            lvAllPropositions.SetColumnDetails(chAllFoundation,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Foundation, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Foundation; }),
                    true, false);
            // Relative foundation completes the four absolute and relative pairs: support, attack,
            // cogency and foundation.
            lvAllPropositions.SetColumnDetails(chAllFoundationRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeFoundation, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeFoundation; }),
                    true, false);
            // Contentiousness has no absolute partner column and is formatted with the percent
            // formatter at two decimals, like the relative values; it is sorted on the raw double.
            lvAllPropositions.SetColumnDetails(chAllContentiousness,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.Contentiousness, 2); }),
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Contentiousness; }),
                true, false);

            //Quality Conditions category:
            //set up "Unsupported" listview:
            lvUnsupportedPropositions.PrepareForEntities<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>>(
                null,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return "Proposition"; }));
            // The "Unsupported" view repeats the layout of the "All" view column by column, so a
            // column change in one view must be repeated in the other three to keep them
            // consistent. Key text comes from Key and sorting from Id.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedKey,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return kvp.Key.Key; }),
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Key.Id; }),
                true, false);
            // Content again has no sort accessor and is the only column here with true as its
            // fourth argument.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedContent,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return kvp.Key.Content; }),
                    null,
                    true, true);
            // Speaker text is resolved through m_larm at display time; the column is not sortable
            // by value.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedSpeaker,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return m_larm.ArgumentationModelElementToDisplay(kvp.Key.Speaker); }),
                    null,
                    true, false);
            // Role text comes from the role enum helper with false as its second argument; no sort
            // accessor.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedArgumentationRole,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return ArgumentationRoleEnum.GetFlagText(kvp.Key.ArgumentationRole, false); }),
                null,
                true, false);
            // Support is shown with one decimal and sorted numerically on the raw double.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedSupport,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Support, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Support; }),
                    true, false);
            // Relative support is shown as a percent with two decimals and sorted on the
            // unformatted value.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedSupportRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeSupport, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeSupport; }),
                    true, false);
            // Attack is shown with one decimal and sorted on the raw value.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedAttack,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Attack, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Attack; }),
                    true, false);
            // Relative attack is a two-decimal percent, sorted on the raw value.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedAttackRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeAttack, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeAttack; }),
                    true, false);
            // Cogency is shown with one decimal and sorted on the raw value.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedCogency,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Cogency, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Cogency; }),
                    true, false);
            // Relative cogency is a two-decimal percent, sorted on the raw value.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedCogencyRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeCogency, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeCogency; }),
                    true, false);
            // Foundation is shown with one decimal and sorted on the raw value.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedFoundation,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Foundation, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Foundation; }),
                    true, false);
            // Relative foundation is a two-decimal percent, sorted on the raw value.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedFoundationRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeFoundation, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeFoundation; }),
                    true, false);
            // Contentiousness is shown as a percent and sorted numerically, matching the "All"
            // view.
            lvUnsupportedPropositions.SetColumnDetails(chUnsupportedContentiousness,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.Contentiousness, 2); }),
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Contentiousness; }),
                true, false);

            //set up "Key Foundations" listview:
            lvKeyFoundationPropositions.PrepareForEntities<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>>(
                null,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return "Proposition"; }));
            // The "Key Foundations" view uses the same item type and accessors; only the list view
            // and column header fields differ. Key is displayed, Id is the sort key.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsKey,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return kvp.Key.Key; }),
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Key.Id; }),
                true, false);
            // Content is unsorted and carries the true fourth argument, as in the other views.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsContent,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return kvp.Key.Content; }),
                    null,
                    true, true);
            // Speaker text is produced from m_larm when the row is displayed.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsSpeaker,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return m_larm.ArgumentationModelElementToDisplay(kvp.Key.Speaker); }),
                    null,
                    true, false);
            // Role text has no sort accessor.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsArgumentationRole,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return ArgumentationRoleEnum.GetFlagText(kvp.Key.ArgumentationRole, false); }),
                null,
                true, false);
            // Support is shown with one decimal and sorted on the raw value, so ordering is
            // numeric, not textual.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsSupport,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Support, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Support; }),
                    true, false);
            // Relative support is a two-decimal percent, sorted on the raw value.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsSupportRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeSupport, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeSupport; }),
                    true, false);
            // Attack is shown with one decimal and sorted on the raw value.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsAttack,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Attack, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Attack; }),
                    true, false);
            // Relative attack is a two-decimal percent, sorted on the raw value.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsAttackRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeAttack, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeAttack; }),
                    true, false);
            // Cogency is shown with one decimal and sorted on the raw value.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsCogency,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Cogency, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Cogency; }),
                    true, false);
            // Relative cogency is a two-decimal percent, sorted on the raw value.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsCogencyRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeCogency, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeCogency; }),
                    true, false);
            // Foundation is shown with one decimal and sorted on the raw value.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsFoundation,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Foundation, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Foundation; }),
                    true, false);
            // Relative foundation is a two-decimal percent, sorted on the raw value.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsFoundationRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeFoundation, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeFoundation; }),
                    true, false);
            // Contentiousness is a two-decimal percent, sorted on the raw value.
            lvKeyFoundationPropositions.SetColumnDetails(chKeyFoundationsContentiousness,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.Contentiousness, 2); }),
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Contentiousness; }),
                true, false);

            //set up "Final Theses" listview:
            lvFinalThesisPropositions.PrepareForEntities<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>>(
               null,
               new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return "Proposition"; }));
            // The "Final Theses" view is the fourth copy of the same column layout. Its Key column
            // again displays Key and sorts by Id.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesKey,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return kvp.Key.Key; }),
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Key.Id; }),
                true, false);
            // Content is unsorted and is the only column here with true as its fourth argument.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesContent,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return kvp.Key.Content; }),
                    null,
                    true, true);
            // Speaker is resolved through m_larm at display time.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesSpeaker,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return m_larm.ArgumentationModelElementToDisplay(kvp.Key.Speaker); }),
                    null,
                    true, false);
            // Role text comes from the role enum helper; no sort accessor.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesArgumentationRole,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return ArgumentationRoleEnum.GetFlagText(kvp.Key.ArgumentationRole, false); }),
                null,
                true, false);
            // Support is shown with one decimal and sorted on the raw double.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesSupport,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Support, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Support; }),
                    true, false);
            // Relative support is a two-decimal percent, sorted on the raw value.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesSupportRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeSupport, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeSupport; }),
                    true, false);
            // Attack is shown with one decimal and sorted on the raw value.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesAttack,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Attack, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Attack; }),
                    true, false);
            // Relative attack is a two-decimal percent, sorted on the raw value.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesAttackRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeAttack, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeAttack; }),
                    true, false);
            // Cogency is shown with one decimal and sorted on the raw value.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesCogency,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Cogency, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Cogency; }),
                    true, false);
            // Relative cogency is a two-decimal percent, sorted on the raw value.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesCogencyRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeCogency, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeCogency; }),
                    true, false);
            // Foundation is shown with one decimal and sorted on the raw value.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesFoundation,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToText(kvp.Value.Foundation, 1); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Foundation; }),
                    true, false);
            // Relative foundation is a two-decimal percent, sorted on the raw value.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesFoundationRelative,
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.RelativeFoundation, 2); }),
                    new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.RelativeFoundation; }),
                    true, false);
            // Last column of the last proposition view; contentiousness is a percent with two
            // decimals, sorted on the raw value.
            lvFinalThesisPropositions.SetColumnDetails(chFinalThesesContentiousness,
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, string>(kvp => { return DataConversion.DoubleToTextPercent(kvp.Value.Contentiousness, 2); }),
                new Func<KeyValuePair<Proposition, PropositionArgumentationStructureRecord>, IComparable>(kvp => { return kvp.Value.Contentiousness; }),
                true, false);

            //diagram:
            m_ana = new ArgumentationStructureAnalyser(m_larm.ArgumentationModel);

            // The analyser is created from m_larm.ArgumentationModel just before this call, so the
            // diagram receives the same analyser instance the page keeps in m_ana. Reordering
            // these two statements would hand the diagram a null or stale analyser.
            diagedPropositions.SetUp(m_larm, m_ana);
            #endregion

            #region prepare controls
            // Seeds the exponent control from the freshly created analyser, converting to decimal
            // for the NumericUpDown. The WinForms setter throws if the value lies outside the
            // control's Minimum and Maximum, so those limits must cover the analyser's exponent.
            nudContentiousnessExponent.Value = Convert.ToDecimal(m_ana.ContentiousnessExponent);

            //Clear result controls:
            //- values affected by changes of the model
            laPropositionCount.Text = string.Empty;
            // Each category has a count label and, for the unsupported, key foundation and final
            // thesis groups, a count and percent pair; all start empty so no value from an earlier
            // model stays visible.
            laUnsupportedPropositionCount.Text = string.Empty;
            // Percent label paired with the unsupported proposition count.
            laUnsupportedPropositionPercent.Text = string.Empty;
            // Count of key foundation propositions, blanked until new results are shown.
            laKeyFoundationPropositionCount.Text = string.Empty;
            // Percent label paired with the key foundation proposition count.
            laKeyFoundationPropositionPercent.Text = string.Empty;
            // Count of final thesis propositions, blanked with the rest.
            laFinalThesisPropositionCount.Text = string.Empty;
            // Percent label paired with the final thesis proposition count.
            laFinalThesisPropositionPercent.Text = string.Empty;
            // The proposition averages follow: support, attack, cogency, foundation and
            // contentiousness, the same five measures as the list view columns.
            laPropositionAvgSupport.Text = string.Empty;
            // Average attack for propositions.
            laPropositionAvgAttack.Text = string.Empty;
            // Average cogency for propositions.
            laPropositionAvgCogency.Text = string.Empty;
            // Average foundation for propositions.
            laPropositionAvgFoundation.Text = string.Empty;
            // Average contentiousness closes the proposition block.
            laPropositionAvgContentiousness.Text = string.Empty;
            // The theme block repeats the proposition labels one for one: a count, three count and
            // percent pairs, and five averages.
            laThemeCount.Text = string.Empty;
            // Unsupported theme count.
            laUnsupportedThemeCount.Text = string.Empty;
            // Percent label paired with the unsupported theme count.
            laUnsupportedThemePercent.Text = string.Empty;
            // Key foundation theme count.
            laKeyFoundationThemeCount.Text = string.Empty;
            // Percent label paired with the key foundation theme count.
            laKeyFoundationThemePercent.Text = string.Empty;
            // Final thesis theme count.
            laFinalThesisThemeCount.Text = string.Empty;
            // Percent label paired with the final thesis theme count.
            laFinalThesisThemePercent.Text = string.Empty;
            // Theme averages start here, in the same measure order as for propositions.
            laThemeAvgSupport.Text = string.Empty;
            // Average attack for themes.
            laThemeAvgAttack.Text = string.Empty;
            // Average cogency for themes.
            laThemeAvgCogency.Text = string.Empty;
            // Average foundation for themes.
            laThemeAvgFoundation.Text = string.Empty;
            // Average contentiousness closes the theme block.
            laThemeAvgContentiousness.Text = string.Empty;
            // The position block has the same label set again, so all three categories start blank
            // together.
            laPositionCount.Text = string.Empty;
            // Unsupported position count.
            laUnsupportedPositionCount.Text = string.Empty;
            // Percent label paired with the unsupported position count.
            laUnsupportedPositionPercent.Text = string.Empty;
            // Key foundation position count.
            laKeyFoundationPositionCount.Text = string.Empty;
            // Percent label paired with the key foundation position count.
            laKeyFoundationPositionPercent.Text = string.Empty;
            // Final thesis position count.
            laFinalThesisPositionCount.Text = string.Empty;
            // Percent label paired with the final thesis position count.
            laFinalThesisPositionPercent.Text = string.Empty;
            // Position averages start here, in the same measure order as above.
            laPositionAvgSupport.Text = string.Empty;
            // Average attack for positions.
            laPositionAvgAttack.Text = string.Empty;
            // Average cogency for positions.
            laPositionAvgCogency.Text = string.Empty;
            // Average foundation for positions.
            laPositionAvgFoundation.Text = string.Empty;
            // Last label cleared; after this every result label on the page is empty.
            laPositionAvgContentiousness.Text = string.Empty;
            #endregion
        }
    }
}
