/*
 * These handlers take the ribbon and context-menu commands of the argumentation model window and
 * turn the current selection into arguments for insert, analytics, help and element actions.
 * Insert handlers read selected elements by position or by type, cast them to the element kinds
 * each command expects, and pass the results, possibly null, to a DoInsertNew method. Each
 * analytics handler opens one analyser page, chosen by type argument. The context-menu Opening
 * handlers set Enabled and Checked flags from the selection, and the Click handlers that follow
 * rely on those flags. No handler keeps state of its own; each one reads the selection when it
 * fires.
 */
using DevExpress.XtraBars;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics;
using Eldevia.LogosLink.Desktop.Properties;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop;

internal partial class WndArgumentationModel
    : WndDataset
{
    // Commands - Insert argumentation
    private void bbuInsertArgumentationNewRephrase_ItemClick(object sender, ItemClickEventArgs e)
    {
        // OfType drops everything that is not a proposition before any position is counted. With a
        // locution followed by two propositions selected, pro_1 and pro_2 are still the two
        // propositions. If fewer than two remain, ElementAtOrDefault yields null for each missing
        // slot, and DoInsertNewRephrase receives those nulls.
        var arme = GetSelectedElements().OfType<Proposition>();

        Proposition? pro_1 = arme.ElementAtOrDefault(0);
        Proposition? pro_2 = arme.ElementAtOrDefault(1);

        DoInsertNewRephrase(pro_1, pro_2);
        return;
    }
    private void bbuInsertIllocutionaryForcesNewAsserting_ItemClick(object sender, ItemClickEventArgs e)
    {
        var arme = GetSelectedElements();

        // The selection is not filtered here, so positions refer to the raw order that
        // GetSelectedElements returns. The locution has to come first and the proposition second.
        // With the order reversed, both as casts fail and both arguments are null.
        Locution? loc = arme.ElementAtOrDefault(0) as Locution;
        Proposition? pro = arme.ElementAtOrDefault(1) as Proposition;

        DoInsertNewAsserting(loc, pro);
        return;
    }
    private void bbuInsertIllocutionaryForcesNewPopularConceding_ItemClick(object sender, ItemClickEventArgs e)
    {
        var arme = GetSelectedElements();

        // The same positional rule as the asserting handler applies: slot 0 must be a Locution and
        // slot 1 a Proposition, or the value is null.
        Locution? loc = arme.ElementAtOrDefault(0) as Locution;
        Proposition? pro = arme.ElementAtOrDefault(1) as Proposition;

        DoInsertNewPopularConceding(loc, pro);
        return;
    }
    private void bbuInsertIllocutionaryForcesNewDirecting_ItemClick(object sender, ItemClickEventArgs e)
    {
        var arme = GetSelectedElements();

        // Slot 0 is cast to Locution and slot 1 to Proposition; a mismatch or a missing slot
        // passes null.
        Locution? loc = arme.ElementAtOrDefault(0) as Locution;
        Proposition? pro = arme.ElementAtOrDefault(1) as Proposition;

        DoInsertNewDirecting(loc, pro);
        return;
    }
    private void bbuInsertIllocutionaryForcesNewDeclaring_ItemClick(object sender, ItemClickEventArgs e)
    {
        var arme = GetSelectedElements();

        // The positional casts are the same as the other locution-and-proposition handlers; only
        // the insert method differs.
        Locution? loc = arme.ElementAtOrDefault(0) as Locution;
        Proposition? pro = arme.ElementAtOrDefault(1) as Proposition;

        DoInsertNewDeclaring(loc, pro);
        return;
    }
    private void bbuInsertIllocutionaryForcesNewQuestioning_ItemClick(object sender, ItemClickEventArgs e)
    {
        var arme = GetSelectedElements();

        // The same locution-then-proposition pairing as the other handlers applies; a missing or
        // mistyped element becomes null.
        Locution? loc = arme.ElementAtOrDefault(0) as Locution;
        Proposition? pro = arme.ElementAtOrDefault(1) as Proposition;

        DoInsertNewQuestioning(loc, pro);
        return;
    }
    private void bbuInsertIllocutionaryForcesNewChallenging_ItemClick(object sender, ItemClickEventArgs e)
    {
        var arme = GetSelectedElements();

        // The same locution-then-proposition pairing applies; the two values are forwarded
        // unchanged to DoInsertNewChallenging.
        Locution? loc = arme.ElementAtOrDefault(0) as Locution;
        Proposition? pro = arme.ElementAtOrDefault(1) as Proposition;

        DoInsertNewChallenging(loc, pro);
        return;
    }
    private void bbuInsertIllocutionaryForcesNewArguing_ItemClick(object sender, ItemClickEventArgs e)
    {
        var arme = GetSelectedElements();

        // These handlers pair a Transition in slot 0 with a relation element in slot 1; here the
        // relation is an Inference.
        Transition? tra = arme.ElementAtOrDefault(0) as Transition;
        Inference? inf = arme.ElementAtOrDefault(1) as Inference;

        DoInsertNewArguing(tra, inf);
        return;
    }
    private void bbuInsertIllocutionaryForcesNewAgreeing_ItemClick(object sender, ItemClickEventArgs e)
    {
        var arme = GetSelectedElements();

        // This one expects a Transition first and a Rephrase second; any other order gives nulls.
        Transition? tra = arme.ElementAtOrDefault(0) as Transition;
        Rephrase? reph = arme.ElementAtOrDefault(1) as Rephrase;

        DoInsertNewAgreeing(tra, reph);
        return;
    }
    private void bbuInsertIllocutionaryForcesNewDisagreeing_ItemClick(object sender, ItemClickEventArgs e)
    {
        var arme = GetSelectedElements();

        // This one expects a Transition first and a Conflict second.
        Transition? tra = arme.ElementAtOrDefault(0) as Transition;
        Conflict? conf = arme.ElementAtOrDefault(1) as Conflict;

        DoInsertNewDisagreeing(tra, conf);
        return;
    }
    private void bbuInsertIllocutionaryForcesNewRestating_ItemClick(object sender, ItemClickEventArgs e)
    {
        var arme = GetSelectedElements();

        // The element pairing is the same as the agreeing handler (Transition, Rephrase); only the
        // insert method called differs.
        Transition? tra = arme.ElementAtOrDefault(0) as Transition;
        Rephrase? reph = arme.ElementAtOrDefault(1) as Rephrase;

        DoInsertNewRestating(tra, reph);
        return;
    }

    // Commands - Analytics
    private void bbuAnalyticsContentWordFrequency_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Each analytics handler differs only in the page type passed to AddAnalyserPage; adding
        // an analyser means adding a handler with a new type argument.
        AddAnalyserPage<PageAnalyserWordFrequency>();
        return;
    }
    private void bbuAnalyticsContentReadability_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserReadability>();
        return;
    }
    private void bbuAnalyticsContentElementDensity_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserElementDensity>();
        return;
    }
    private void bbuAnalyticsStructureContextCoverage_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserContextCoverage>();
        return;
    }
    private void bbuAnalyticsStructureCentrality_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserCentrality>();
        return;
    }
    private void bbuAnalyticsSpeakersParticipationByTime_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserParticipationByTime>();
        return;
    }
    private void bbuAnalyticsSpeakersParticipationByUnit_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserParticipationByUnit>();
        return;
    }
    private void bbuAnalyticsDiscourseCanonicity_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserCanonicity>();
        return;
    }
    private void bbuAnalyticsPatternsCollocationLexical_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserLexicalCollocation>();
        return;
    }
    private void bbuAnalyticsPatternsCollocationLexicalSemantic_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserLexicalSemanticCollocation>();
        return;
    }
    private void bbuAnalyticsPatternsCollocationSemanticLexical_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserSemanticLexicalCollocation>();
        return;
    }
    private void bbuAnalyticsPatternsCollocationSemantic_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserSemanticCollocation>();
        return;
    }
    private void bbuAnalyticsArgumentationStructure_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserArgumentationStructure>();
        return;
    }
    private void bbuAnalyticsArgumentationC3_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserC3>();
        return;
    }
    private void bbuAnalyticsSemanticsDenotation_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserDenotation>();
        return;
    }
    private void bbuAnalyticsSemanticsConceptDistribution_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserConceptDistribution>();
        return;
    }
    private void bbuAnalyticsContextLikeAboutness_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserLikeAboutness>();
        return;
    }
    private void bbuAnalyticsContextLikeMindedness_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserLikeMindedness>();
        return;
    }
    private void bbuAnalyticsContextPositionReasoning_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserPositionReasoning>();
        return;
    }
    private void bbuAnalyticsContextPositionAdherence_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddAnalyserPage<PageAnalyserPositionAdherence>();
        return;
    }

    // Commands - Help
    private void bbuHelpHelpUsersManual_ItemClick(object sender, ItemClickEventArgs e)
    {
        // The link target is read from the Resources string, so changing where the manual opens
        // means editing the resource, not this code.
        WindowsShell.ExploreToURL(Resources.URL_UsersManual);
        return;
    }
    private void bbuHelpHelpIatMlResources_ItemClick(object sender, ItemClickEventArgs e)
    {
        WindowsShell.ExploreToURL(Resources.URL_IATMLResources);
        return;
    }
    private void bbuHelpHelpReleaseHistory_ItemClick(object sender, ItemClickEventArgs e)
    {
        WindowsShell.ExploreToURL(Resources.URL_DesktopReleaseHistory);
        return;
    }
    private void bbuHelpHelpAbout_ItemClick(object sender, ItemClickEventArgs e)
    {
        // The About dialog is reached through ServiceFacade rather than through this window.
        ServiceFacade.DoAbout();
        return;
    }

    // Commands - Context menu
    private void cxmiElementBookmark_Click(object sender, System.EventArgs e)
    {
        // Bookmark and comment act on the single selected element, while properties and delete act
        // on the whole selection.
        var arme = GetSelectedElement();

        ToggleElementBookmark(arme);
        return;
    }
    private void cxmiElementComment_Click(object sender, System.EventArgs e)
    {
        var arme = GetSelectedElement();

        AddNewElementComment(arme);
        return;
    }
    private void cxmiElementProperties_Click(object sender, System.EventArgs e)
    {
        var armes = GetSelectedElements();

        // ToList materialises the selection so that List.ForEach can be used. Each selected
        // element then gets its own property page, opened in the first panel of the tab control.
        armes.ToList().ForEach(arme => OpenElementPropertyPage(arme, BetterTabControl.Panel.First));
        return;
    }
    private void cxmiElementDelete_Click(object sender, System.EventArgs e)
    {
        var arme = GetSelectedElements();

        // The whole selection is passed in one call, so DeleteElements receives every selected
        // element together.
        DeleteElements(arme);
        return;
    }
    private void cxmuSpeaker_Opening(object? sender, CancelEventArgs e)
    {
        var arme = GetSelectedElement();

        // The check mark mirrors whether the current user has bookmarked the element, so the menu
        // item shows the state that a toggle will change. There is no null check on the selection.
        cxmiSpeakerBookmark.Checked = arme.IsBookmarkedByCurrent;
        return;
    }
    private void cxmuLocution_Opening(object? sender, CancelEventArgs e)
    {
        // The ! only silences the nullable warning. If the selection is not a Locution, loc is
        // null and the next line throws NullReferenceException.
        var loc = (GetSelectedElement() as Locution)!;

        // These flags guard the go-to Click handlers below, which do not check anything
        // themselves. The incoming-transition handler dereferences with ! and the other two call
        // ElementAt(0).
        cxmiLocutionGoToIncomingTransition.Enabled = loc.IncomingTransition != null;
        cxmiLocutionGoToFirstOutgoingTransition.Enabled = loc.OutgoingTransitions.Any();
        cxmiLocutionGoToFirstIllocutionaryForce.Enabled = loc.OutgoingIllocutionaryForces.Any();

        // Joining needs a following locution and no denotations. Splitting only needs the locution
        // to have no denotations.
        cxmiLocutionJoin.Enabled = (loc.Next != null) && (loc.Denotations.Count == 0);
        cxmiLocutionSplitSentence.Enabled = loc.Denotations.Count == 0;

        cxmiLocutionBookmark.Checked = loc.IsBookmarkedByCurrent;
        return;
    }
    private void cxmiLocutionGoToSpeaker_Click(object sender, System.EventArgs e)
    {
        var loc = (GetSelectedElement() as Locution)!;

        SetSelectedElementAbsolute(loc.Speaker);
        return;
    }
    private void cxmiLocutionGoToIncomingTransition_Click(object sender, System.EventArgs e)
    {
        var loc = (GetSelectedElement() as Locution)!;

        // This relies on the item being disabled when IncomingTransition is null, as set in
        // cxmuLocution_Opening.
        SetSelectedElementAbsolute(loc.IncomingTransition!);
        return;
    }
    private void cxmiLocutionGoToFirstOutgoingTransition_Click(object sender, System.EventArgs e)
    {
        var loc = (GetSelectedElement() as Locution)!;

        // ElementAt(0) throws on an empty sequence. The Opening handler disables this item when
        // there are no outgoing transitions.
        SetSelectedElementAbsolute(loc.OutgoingTransitions.ElementAt(0));
        return;
    }
    private void cxmiLocutionGoToFirstIllocutionaryForce_Click(object sender, System.EventArgs e)
    {
        var loc = (GetSelectedElement() as Locution)!;

        // The same guard applies: the item is enabled only when OutgoingIllocutionaryForces has at
        // least one entry.
        SetSelectedElementAbsolute(loc.OutgoingIllocutionaryForces.ElementAt(0));
        return;
    }
    private void cxmiLocutionAddNewTransition_Click(object sender, System.EventArgs e)
    {
        // Locutions are ordered by Index, so the earliest one becomes the first argument and the
        // rest follow in order. For example, indices 7, 3 and 5 give 3 as the first and 5, 7 as
        // the rest. First throws if no locution is selected.
        var locs = GetSelectedElements().OfType<Locution>().OrderBy(loc => loc.Index);

        DoInsertNewTransition(locs.First(), locs.Skip(1));
        return;
    }
    private void cxmiLocutionAddNewProposition_Click(object sender, System.EventArgs e)
    {
        var loc = (GetSelectedElement() as Locution)!;

        // Null is passed as the second argument, so DoInsertNewProposition gets only the locution.
        DoInsertNewProposition(loc, null);
        return;
    }
    private void cxmiLocutionAddNewAsserting_Click(object sender, System.EventArgs e)
    {
        var arme = GetSelectedElements();

        // Unlike the ribbon handlers, this searches by type, so selection order does not matter.
        // First throws InvalidOperationException when no locution is selected. FirstOrDefault
        // gives a null proposition when none is selected.
        Locution? loc = arme.First(arme => arme is Locution) as Locution;
        Proposition? pro = arme.FirstOrDefault(arme => arme is Proposition) as Proposition;

        DoInsertNewAsserting(loc, pro);
        return;
    }
    private void cxmiLocutionAddNewQuestioning_Click(object sender, System.EventArgs e)
    {
        var arme = GetSelectedElements();

        // The lookup is by type, the same as the asserting item: a locution is required and the
        // proposition may be null.
        Locution? loc = arme.First(arme => arme is Locution) as Locution;
        Proposition? pro = arme.FirstOrDefault(arme => arme is Proposition) as Proposition;

        DoInsertNewQuestioning(loc, pro);
        return;
    }
    private void cxmiLocutionAddNewChallenging_Click(object sender, System.EventArgs e)
    {
        var arme = GetSelectedElements();

        // The locution is required, else First throws; a missing proposition becomes null.
        Locution? loc = arme.First(arme => arme is Locution) as Locution;
        Proposition? pro = arme.FirstOrDefault(arme => arme is Proposition) as Proposition;

        DoInsertNewChallenging(loc, pro);
        return;
    }
    private void cxmiLocutionAddNewPopularConceding_Click(object sender, System.EventArgs e)
    {
        var arme = GetSelectedElements();

        // The type-based lookup is the same as the other locution menu items; only the insert
        // method differs.
        Locution? loc = arme.First(arme => arme is Locution) as Locution;
        Proposition? pro = arme.FirstOrDefault(arme => arme is Proposition) as Proposition;

        DoInsertNewPopularConceding(loc, pro);
        return;
    }
    private void cxmiLocutionAddNewDirecting_Click(object sender, System.EventArgs e)
    {
        var arme = GetSelectedElements();

        // The lookup is by type, so a locution anywhere in the selection is found; a missing
        // proposition is passed as null to DoInsertNewDirecting.
        Locution? loc = arme.First(arme => arme is Locution) as Locution;
        Proposition? pro = arme.FirstOrDefault(arme => arme is Proposition) as Proposition;

        DoInsertNewDirecting(loc, pro);
        return;
    }
}
