/*
 * Shows and edits one locution of an argumentation model. SetUp stores the locution and wires the
 * speaker picker, the range editor and three list editors (denotations, outgoing transitions,
 * outgoing illocutionary forces), each with its own columns and add or delete handlers. ShowData
 * copies the locution's values into the controls, and RefreshUI enables the structural buttons
 * from the denotation count, the content selection and any embedded locutions. Plain edits are
 * written back in Validating handlers through UiUtils.SetProperty. Join, split and extract ask for
 * confirmation, call the model, and on success reload the page, raise ElementChanged at level All
 * and mark the model dirty. SetUp must run before ShowData or RefreshUI, because both read
 * Locution.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.Desktop.Controls;
using BetterEnums = Eldevia.LogosLink.ArgumentationEngine.BetterEnums;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;

//
// Class
//

internal class PageLocutionProperties : PageArgumentationModelElementProperties
{
    //
    // Constructors and destructor
    //

    public PageLocutionProperties()
    {
        // The designer controls must exist before the focus target and handlers below are set up.
        InitializeComponent();

        // adjustments
        FocusOnShown = (Control) txContent;

        // event handling

        epkSpeaker.NavRequested += (_, e) =>
            RaiseNavRequested(e.Element, Panel);

        // Navigation from the tab lists is forwarded with this page's panel.
        eledOutgoingTransitions.NavRequested += (_, e) =>
            RaiseNavRequested(e.Element, Panel);

        // Changes inside the lists are passed on at the level they report.
        eledOutgoingTransitions.ElementChanged += (_, e) =>
            RaiseElementChanged(e.Level);

        // The illocutionary force list forwards navigation in the same way, tagged with this
        // page's panel.
        eledOutgoingIllocutionaryForces.NavRequested += (_, e) =>
            RaiseNavRequested(e.Element, Panel);

        eledOutgoingIllocutionaryForces.ElementChanged += (_, e) =>
            RaiseElementChanged(e.Level);

        // The denotation list is wired the same way as the other two lists, for both navigation
        // and change events.
        eledDenotations.NavRequested += (_, e) =>
            RaiseNavRequested(e.Element, Panel);

        eledDenotations.ElementChanged += (_, e) =>
            RaiseElementChanged(e.Level);

        // data members
        m_bimglsMain = new BetterImageList(imglsMain);
        // Images are loaded through the wrapper so that ProcessDpiScaling can rescale the same
        // list.
        UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);

        // The designer hides tsMain3. Its buttons are merged into the page's toolstrip instead.
        MergeToolStrip(tsMain3);
        // RefreshSettings repeats this call, so the content box follows later settings changes as
        // well.
        UiUtils.SetPrincipalTextColour(txContent);
    }

    /// <summary>
    /// Releases the designer container before the base class disposes its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components is disposed only when it was created.
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    //
    // Internal instance methods
    //

    internal void SetUp(LoadedArgumentationModel larm, Locution loc)
    {
        // data members
        Locution = loc;

        // data providers
        epkSpeaker.ItemPicker.SetUp(larm, false, larm.ArgumentationModel.Speakers!);

        // The range editor works on the owner's full text and writes the selected part into the
        // content box.
        tredRange.SetUp(Locution.Owner!.TextContent!.Text, Locution.Range, txContent, () => Locution.Content);

        // The getter lambda reads Locution.OutgoingTransitions each time the list reloads, not
        // once here. New transitions come from AddNewTransition. Deletions are passed on through
        // RaiseDeleteElementsRequested.
        eledOutgoingTransitions.SetUp<Transition>(larm, () => Locution.OutgoingTransitions!, AddNewTransition, RaiseDeleteElementsRequested);

        // Keys are shown as text but sorted by Id.
        eledOutgoingTransitions.AddColumn<Transition>(
            "Key", UiUtils.ColumnWidth_Key,
            funcGetText: tra => tra.Key,
            funcSortBy: tra => tra.Id,
            bIsAutoWidth: false);

        // The display text is looked up by the transition's Type in the enum table. The
        // null-forgiving operator assumes every type has an entry.
        eledOutgoingTransitions.AddColumn<Transition>(
            "Type", 120,
            funcGetText: tra => BetterEnums.TransitionTypeEnum.AllItems[tra.Type]!.Text,
            funcSortBy: null,
            bIsAutoWidth: false);

        // This is the list's only auto-width column. The lambda reads m_larm when the row text is
        // built, not the larm parameter given to SetUp.
        eledOutgoingTransitions.AddColumn<Transition>(
            "Final locutions", 150,
            funcGetText: tra => UiUtils.MakeItemList(tra.FinalLocutions.Select(e => m_larm.ArgumentationModelElementToDisplay!(e))),
            funcSortBy: null,
            bIsAutoWidth: true);

        // No general add handler is given. Forces are added through the buttons for each kind
        // below.
        eledOutgoingIllocutionaryForces.SetUp<LocutionAnchoredIllocutionaryForce>(
            larm, () => Locution.OutgoingIllocutionaryForces!, null);

        // The null in the enabling slot keeps the add buttons without a condition. The delete
        // button below passes a selection check in that same slot.
        eledOutgoingIllocutionaryForces.AddToolStripButton(
            0, Properties.Resources.Asserting_New,
            "Add a new asserting", true, null, AddNewOutgoingAsserting);

        eledOutgoingIllocutionaryForces.AddToolStripButton(
            1, Properties.Resources.Questioning_New,
            "Add a new questioning", true, null, AddNewOutgoingQuestioning);

        eledOutgoingIllocutionaryForces.AddToolStripButton(
            2, Properties.Resources.Challenging_New,
            "Add a new challenging", true, null, AddNewOutgoingChallenging);

        eledOutgoingIllocutionaryForces.AddToolStripButton(
            3, Properties.Resources.PopularConceding_New,
            "Add a new popular conceding", true, null, AddNewOutgoingPopularConceding);

        eledOutgoingIllocutionaryForces.AddToolStripButton(
            3, Properties.Resources.Directing_New,
            "Add a new directing", true, null, AddNewOutgoingDirecting);

        eledOutgoingIllocutionaryForces.AddToolStripButton(
            3, Properties.Resources.Declaring_New,
            "Add a new declaring", true, null, AddNewOutgoingDeclaring);

        // The separator keeps the add buttons apart from the delete button.
        eledOutgoingIllocutionaryForces.AddToolStripSeparator(4);

        // This button is enabled only while at least one force is selected.
        eledOutgoingIllocutionaryForces.AddToolStripButton(
            6, Properties.Resources.Delete,
            "Delete the selected illocutionary forces", true, () => eledOutgoingIllocutionaryForces.GetSelectedElements<IllocutionaryForce>().Any(), DeleteOutgoingIllocutionaryForces);

        // As in the other two lists, keys are shown as text but sorted by Id.
        eledOutgoingIllocutionaryForces.AddColumn<IllocutionaryForce>(
            "Key", UiUtils.ColumnWidth_Key,
            funcGetText: ifo => ifo.Key,
            funcSortBy: ifo => ifo.Id,
            bIsAutoWidth: false);

        // The kind is taken from the force's element type, so one column covers all six kinds that
        // the buttons can add.
        eledOutgoingIllocutionaryForces.AddColumn<IllocutionaryForce>(
            "Kind", UiUtils.ColumnWidth_Kind,
            funcGetText: ifo => UiUtils.ArgumentationModelElementTypeToDisplay(ifo).SingularFull,
            funcSortBy: null,
            bIsAutoWidth: false);

        // Shows the force's AbstractContent and is the auto-width column for this list.
        eledOutgoingIllocutionaryForces.AddColumn<IllocutionaryForce>(
            "Target", 150,
            funcGetText: ifo => UiUtils.ArgumentationModelElementToDisplay(ifo.AbstractContent, false),
            funcSortBy: null,
            bIsAutoWidth: true);

        // Unlike the force list, this editor gets both an add and a delete delegate. Each delegate
        // wraps the page's own handler.
        eledDenotations.SetUp<Denotation>(
            larm, () => Locution.Denotations!, () =>
            {
                // The denotation count controls the structural buttons and whether the range can
                // be edited, so the UI is refreshed after adding.
                var den = AddNewDenotation();
                // RefreshUI runs before the denotation is returned to the list editor.
                RefreshUI();
                return den;
            },
            dens =>
            {
                // Deleting changes the denotation count too, so the UI is refreshed here as well.
                RaiseDeleteElementsRequested(dens);
                // The refresh runs after the request is raised, so the counts it reads include
                // whatever the handler removed.
                RefreshUI();
            }, null);

        // Denotation keys are sorted by Id, as in the other lists.
        eledDenotations.AddColumn<Denotation>(
            "Key", UiUtils.ColumnWidth_Key,
            funcGetText: den => den.Key,
            funcSortBy: den => den.Id,
            bIsAutoWidth: false);

        // The ShowIdentifiers setting is read each time the text is built, so a settings change
        // shows up on the next reload.
        eledDenotations.AddColumn<Denotation>(
            "Target", 180,
            funcGetText: den => UiUtils.OntologyElementToDisplay(den.Target, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true),
            funcSortBy: null,
            bIsAutoWidth: false);

        // Ranges are sorted by their start offset.
        eledDenotations.AddColumn<Denotation>(
            "Range", 90,
            funcGetText: den => UiUtils.TextRangeToDisplay(den.RangeInLocution),
            funcSortBy: den => den.RangeInLocution.Start,
            bIsAutoWidth: false);

        // In each of the three lists, the last column is the only one with bIsAutoWidth set.
        eledDenotations.AddColumn<Denotation>(
            "Content", 150,
            funcGetText: den => den.Content,
            funcSortBy: null,
            bIsAutoWidth: true);

        // expansion
        base.SetUp(larm, loc);
    }

    //
    // Internal instance properties
    //

    internal Locution Locution { get; private set; } = null!;

    //
    // Protected internal instance properties
    //

    protected internal override ArgumentationModelElement ArgumentationModelElement
        => Locution;

    //
    // Internal instance methods
    //

    internal override void ProcessDpiScaling(DpiScaler dpisc)
    {
        // Base controls are scaled first.
        base.ProcessDpiScaling(dpisc);
        // The shared image list is scaled here, after the base controls.
        dpisc.ScaleImageList(m_bimglsMain);
    }

    //
    // Protected internal instance methods
    //

    protected internal override void RefreshUI()
    {
        // The base state is refreshed first, then the enabled states that depend on this locution.
        base.RefreshUI();

        // relations among UI elements
        var strSelectedText = txContent.SelectedText;

        // Joining, splitting and extracting are all blocked while the locution has denotations.
        // Joining also needs a following locution.
        tsbuJoinWithNext.Enabled = Locution.Next != null && Locution.Denotations!.Count == 0;
        // Splitting needs an empty selection because the split point is the caret position.
        tsbuSplit.Enabled = strSelectedText.Length == 0 && Locution.Denotations!.Count == 0;
        // Sentence splitting works on the whole locution, so unlike Split it has no selection
        // rule.
        tsbuSplitInSentences.Enabled = Locution.Denotations!.Count == 0;
        // Extracting works on the selected text, so it needs a non-empty selection.
        tsbuExtractEmbedding.Enabled = strSelectedText.Length > 0 && Locution.Denotations!.Count == 0;
        // Same rule as extracting an embedding: a non-empty selection and no denotations.
        tsbuExtractReporting.Enabled = strSelectedText.Length > 0 && Locution.Denotations!.Count == 0;

        // While denotations exist, the range cannot be changed. Their ranges are stored relative
        // to this locution, so moving it would shift them.
        tredRange.IsReadOnly = Locution.Denotations!.Count > 0;
        // Once embedded locutions exist, the text can no longer be edited directly.
        tredRange.AllowTextEdit = !Locution.EmbeddedLocutions.Any();

        // New denotations can only be added when the model has an embedded ontology.
        eledDenotations.AllowAddNew = m_larm?.ArgumentationModel?.EmbeddedOntology != null;
    }

    /// <summary>
    /// Settings may change the principal text colour, so it is applied again after the base update.
    /// </summary>
    protected internal override void RefreshSettings()
    {
        base.RefreshSettings();

        UiUtils.SetPrincipalTextColour(txContent);
    }

    /// <summary>
    /// Copies the locution's current values into every control and reloads the three lists. This
    /// requires SetUp to have set Locution first.
    /// </summary>
    protected internal override void ShowData()
    {
        // UI data
        txIndex.Text = DataConversion.Int32ToText(Locution.Index);

        // Setting the picker here does not write back. Write-back happens only in
        // epkSpeaker_Validating.
        epkSpeaker.SelectedElement = Locution.Speaker;
        // This mirrors RefreshUI so the editor's permission is up to date before the range is
        // assigned.
        tredRange.AllowTextEdit = !Locution.EmbeddedLocutions.Any();
        tredRange.Range = Locution.Range;

        // Start and end are set one after the other. tsredStartAndEnd_Validating writes them back
        // as a pair.
        tsredStartAndEnd.StartTime = Locution.StartTime;
        tsredStartAndEnd.EndTime = Locution.EndTime;

        // The incoming transition is only displayed. Navigation to it goes through
        // dnIncomingTransition_NavRequested.
        dnIncomingTransition.Text = m_larm.ArgumentationModelElementToDisplay!(Locution.IncomingTransition);

        // Each list reloads through the getter lambda it was given in SetUp.
        eledOutgoingTransitions.ShowData();
        eledOutgoingIllocutionaryForces.ShowData();
        eledDenotations.ShowData();

        // expansion
        base.ShowData();

        // final actions
        base.RefreshUI();
    }

    //
    // Private instance methods
    //

    private Transition AddNewTransition()
        => m_larm.ArgumentationModelWindow.DoInsertNewTransition(Locution, []);

    /// <summary>
    /// Every AddNewOutgoing method follows this pattern and differs only in which insert call the
    /// window makes.
    /// </summary>
    private void AddNewOutgoingAsserting()
    {
        // A null result means nothing was inserted. In that case the page is neither refreshed nor
        // marked dirty.
        if (m_larm.ArgumentationModelWindow.DoInsertNewAsserting(Locution, null) is not {} _)
            return;

        // Reload first so the list shows the new force, then notify listeners, then mark the model
        // as changed.
        ShowData();
        // Level All is raised for every structural change on this page, unlike the list editors,
        // which pass on their own level.
        RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        m_larm.IsDirty = true;
    }

    /// <summary>
    /// Same flow as AddNewOutgoingAsserting, inserting a questioning.
    /// </summary>
    private void AddNewOutgoingQuestioning()
    {
        if (m_larm.ArgumentationModelWindow.DoInsertNewQuestioning(Locution, null) is not {} _)
            return;

        ShowData();
        RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        m_larm.IsDirty = true;
    }

    /// <summary>
    /// Same flow, inserting a challenging.
    /// </summary>
    private void AddNewOutgoingChallenging()
    {
        if (m_larm.ArgumentationModelWindow.DoInsertNewChallenging(Locution, null) is not {} _)
            return;

        ShowData();
        RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        m_larm.IsDirty = true;
    }

    /// <summary>
    /// Same flow, inserting a popular conceding.
    /// </summary>
    private void AddNewOutgoingPopularConceding()
    {
        if (m_larm.ArgumentationModelWindow.DoInsertNewPopularConceding(Locution, null) is not {} _)
            return;

        ShowData();
        RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        m_larm.IsDirty = true;
    }

    /// <summary>
    /// Same flow, inserting a directing.
    /// </summary>
    private void AddNewOutgoingDirecting()
    {
        if (m_larm.ArgumentationModelWindow.DoInsertNewDirecting(Locution, null) is not {} _)
            return;

        ShowData();
        RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        m_larm.IsDirty = true;
    }

    /// <summary>
    /// Same flow, inserting a declaring.
    /// </summary>
    private void AddNewOutgoingDeclaring()
    {
        if (m_larm.ArgumentationModelWindow.DoInsertNewDeclaring(Locution, null) is not {} _)
            return;

        ShowData();
        RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        m_larm.IsDirty = true;
    }

    /// <summary>
    /// Runs from the delete button, which is enabled only while forces are selected.
    /// </summary>
    private void DeleteOutgoingIllocutionaryForces()
    {
        // The selection is read before the request is raised, because ShowData reloads the list
        // afterwards.
        var iforces = eledOutgoingIllocutionaryForces.GetSelectedElements<IllocutionaryForce>();
        // Deletion is left to whoever handles the request. Afterwards the page reloads to show
        // what remains.
        RaiseDeleteElementsRequested(iforces);

        ShowData();
        RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        // The model is marked dirty as soon as the request has been raised, whatever the handler
        // did.
        m_larm.IsDirty = true;
    }

    // denotations

    private Denotation AddNewDenotation()
    {
        // The selection is trimmed first, so the new denotation does not include leading or
        // trailing embedding characters.
        var strText = txContent.SelectedText.Trim(LanguageUtils.EmbedTrimChars.ToArray());

        // The search starts at the selection start, so it finds the trimmed text inside the
        // selection, not an earlier copy. For example, a selection at 10 with two leading trimmed
        // characters gives a start of 12. If nothing is left after trimming, the result is an
        // empty range at the caret.
        var intStart = txContent.Text.IndexOf(strText, txContent.SelectionStart);
        // The range is measured in txContent's text. For example, a start of 12 and three
        // remaining characters give a range that starts at 12 with length 3.
        var tra = TextRange.FromStartAndLength(intStart, strText.Length);

        // The window performs the insertion. The result goes back to the denotation list through
        // the add delegate set up in SetUp.
        return m_larm.ArgumentationModelWindow.DoInsertNewDenotation(Locution, tra);
    }

    // rhetorical structure

    private void JoinWithNext()
    {
        // If the user cancels or the join throws, the method returns before the page is reloaded
        // or marked dirty.
        if (!CommonDialogs.GetDlgConfirmation("Join with Next", "You are about to join this locution with the next one.\nAre you sure?"))
            return;

        // Any exception from the model is shown in a dialog and ends the method, so a failed join
        // leaves the page state untouched.
        try
        {
            Locution.JoinWithNext();
        }
        catch (Exception ex)
        {
            // Title is the page title from the base class, used as the dialog caption.
            CommonDialogs.ShowDlgException(Title, "The locutions could not be joined.", ex);
            return;
        }
        // The page reloads from the model, because joining changes this locution's range and
        // content.
        ShowData();
        RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        m_larm.IsDirty = true;
    }

    /// <summary>
    /// Confirms with the user, then splits at the caret. A failure is reported the same way as in
    /// JoinWithNext.
    /// </summary>
    private void Split()
    {
        if (!CommonDialogs.GetDlgConfirmation("Split", "You are about to split this locution in two.\nAre you sure?"))
            return;

        // The button is enabled only with an empty selection, so this is the caret position within
        // the content text.
        var intIndex = txContent.SelectionStart;
        try
        {
            // The index is an offset within the content text. The model decides whether it is a
            // valid split point and throws if it is not.
            Locution.Split(intIndex);
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException(Title, "The locution could not be split.", ex);
            return;
        }
        // After a successful split the page shows the same Locution object again, reloaded from
        // the model.
        ShowData();
        RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        m_larm.IsDirty = true;
    }

    /// <summary>
    /// Splits by sentence boundaries that the model determines, with the same confirmation and
    /// error flow.
    /// </summary>
    private void SplitInSentences()
    {
        if (!CommonDialogs.GetDlgConfirmation("Split in Sentences", "You are about to split this locution according to sentence boundaries.\nAre you sure?"))
            return;

        try
        {
            // No position is passed. The model finds all boundaries itself.
            Locution.SplitInSentences();
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException(Title, "The locution could not be split in sentences.", ex);
            return;
        }
        ShowData();
        RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        m_larm.IsDirty = true;
    }

    // rhetorical structure elaborations

    private void ExtractEmbedding()
    {
        // Extracting uses the current selection. RefreshUI enables this button only when that
        // selection is non-empty.
        if (!CommonDialogs.GetDlgConfirmation("Extract Embedding", "You are about to extract the selected text as an embedded locution.\nAre you sure?"))
            return;

        // The selection is measured within the content text box.
        var traExtractedRange = TextRange.FromStartAndLength(txContent.SelectionStart, txContent.SelectionLength);

        try
        {
            // After a successful extraction, EmbeddedLocutions is non-empty, so ShowData and
            // RefreshUI turn off direct text editing in the range editor.
            Locution.ExtractEmbedded(traExtractedRange);
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException(Title, "The embedded locution could not be extracted.", ex);
            return;
        }
        ShowData();
        RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        m_larm.IsDirty = true;
    }

    /// <summary>
    /// Same flow as ExtractEmbedding, except that the model call creates a reported locution.
    /// </summary>
    private void ExtractReporting()
    {
        if (!CommonDialogs.GetDlgConfirmation("Extract Reporting", "You are about to extract the selected text as a reported locution.\nAre you sure?"))
            return;

        // The range is built from the text box selection, as in ExtractEmbedding.
        var traExtractedRange = TextRange.FromStartAndLength(txContent.SelectionStart, txContent.SelectionLength);

        try
        {
            // The model throws if the range cannot be extracted, and the catch block below reports
            // it.
            Locution.ExtractReported(traExtractedRange);
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException(Title, "The reported locution could not be extracted.", ex);
            return;
        }
        ShowData();
        RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        m_larm.IsDirty = true;
    }

    // main toolstrip

    private void tsbuJoinWithNext_Click(object sender, EventArgs e)
        => JoinWithNext();

    /// <summary>
    /// Each toolstrip click handler only forwards to the matching method, which shows its own
    /// confirmation dialog.
    /// </summary>
    private void tsbuSplit_Click(object sender, EventArgs e)
        => Split();

    private void tsbuSplitInSentences_Click(object sender, EventArgs e)
        => SplitInSentences();

    private void tsbuExtractEmbedding_Click(object sender, EventArgs e)
        => ExtractEmbedding();

    private void tsbuExtractReporting_Click(object sender, EventArgs e)
        => ExtractReporting();

    // other

    private void txContent_TextChanged(object sender, EventArgs e)
        => RefreshUI();

    /// <summary>
    /// Moving the caret or selection with keys changes SelectedText, and the Split and Extract
    /// buttons depend on it.
    /// </summary>
    private void txContent_KeyUp(object sender, KeyEventArgs e)
        => RefreshUI();

    /// <summary>
    /// Mouse selection changes are handled the same way as key changes.
    /// </summary>
    private void txContent_MouseUp(object sender, MouseEventArgs e)
        => RefreshUI();

    /// <summary>
    /// Cancelling validation keeps focus in the picker when SetProperty rejects the speaker. Unlike
    /// the range handlers, no change callback is passed here.
    /// </summary>
    private void epkSpeaker_Validating(object sender, CancelEventArgs e) =>
        e.Cancel = !UiUtils.SetProperty(Locution, nameof(Locution.Speaker), epkSpeaker.SelectedElement!, "Speaker", epkSpeaker, m_larm);

    /// <summary>
    /// Writes the edited range back. RaiseElementChanged is passed to SetProperty so that it can
    /// report the change.
    /// </summary>
    private void tredRange_Validating(object sender, CancelEventArgs e)
    {
        // When SetProperty returns false, Cancel is set, and WinForms keeps focus in the range
        // editor.
        e.Cancel = !UiUtils.SetProperty(Locution, nameof(Locution.Range), tredRange.Range!, "Range", tredRange, m_larm, RaiseElementChanged);
        // Listeners are told the range changed whether or not the new value was accepted.
        RaiseTextRangeChanged(Locution);
    }

    /// <summary>
    /// Edits typed in the content box are checked as a Range change, with txContent passed as the
    /// control that keeps focus.
    /// </summary>
    private void txContent_Validating(object sender, CancelEventArgs e)
    {
        // The content box is linked to the range editor (see SetUp), so editing the content also
        // goes through the range property.
        e.Cancel = !UiUtils.SetProperty(Locution, nameof(Locution.Range), tredRange.Range, "Range", txContent, m_larm, RaiseElementChanged);
        // As in tredRange_Validating, the range-changed notice is raised even when validation was
        // cancelled.
        RaiseTextRangeChanged(Locution);
    }

    /// <summary>
    /// Writes start and end times back separately. Each call reports its own failure against the
    /// same editor control.
    /// </summary>
    private void tsredStartAndEnd_Validating(object sender, CancelEventArgs e)
    {
        // The end time is still applied even if the start time fails. A failure in either one
        // cancels validation.
        e.Cancel = !UiUtils.SetProperty(Locution, nameof(Locution.StartTime), tsredStartAndEnd.StartTime!, "Start Time", tsredStartAndEnd, m_larm);
        // The |= keeps a start-time failure from being cleared by a successful end-time write.
        e.Cancel |= !UiUtils.SetProperty(Locution, nameof(Locution.EndTime), tsredStartAndEnd.EndTime!, "End Time", tsredStartAndEnd, m_larm);
    }

    /// <summary>
    /// Requests navigation to the incoming transition, tagged with this page's panel like the other
    /// navigation events.
    /// </summary>
    private void dnIncomingTransition_NavRequested(object? sender, EventArgs e)
        => RaiseNavRequested(Locution.IncomingTransition, Panel);

    //
    // Designer
    //

    private void InitializeComponent()
    {
        components = new Container();
        label2 = new Label();
        txIndex = new TextBox();
        label3 = new Label();
        txContent = new TextBox();
        label5 = new Label();
        label6 = new Label();
        tredRange = new TextRangeEditor();
        label7 = new Label();
        epkSpeaker = new ElementPickerNav();
        tabRelated = new TabControl();
        tapDenotations = new TabPage();
        eledDenotations = new OwnedElementListEditorAND();
        imglsMain = new ImageList(components);
        tapOutgoingTransitions = new TabPage();
        eledOutgoingTransitions = new OwnedElementListEditorAND();
        tapOutgoingIllocutionaryForces = new TabPage();
        eledOutgoingIllocutionaryForces = new OwnedElementListEditor();
        dnIncomingTransition = new DisplayNav();
        label8 = new Label();
        tsMain3 = new ToolStrip();
        toolStripSeparator1 = new ToolStripSeparator();
        tsbuJoinWithNext = new ToolStripButton();
        tsbuSplit = new ToolStripButton();
        tsbuSplitInSentences = new ToolStripButton();
        tsbuExtractEmbedding = new ToolStripButton();
        tsbuExtractReporting = new ToolStripButton();
        tsredStartAndEnd = new TimeSpanRangeEditor();
        tabRelated.SuspendLayout();
        tapDenotations.SuspendLayout();
        tapOutgoingTransitions.SuspendLayout();
        tapOutgoingIllocutionaryForces.SuspendLayout();
        tsMain3.SuspendLayout();
        SuspendLayout();
        //
        // txKey
        //
        txKey.Location = new Point(124, 28);
        //
        // label2
        //
        label2.AutoSize = true;
        label2.Location = new Point(3, 60);
        label2.Name = "label2";
        label2.Size = new Size(38, 15);
        label2.TabIndex = 4;
        label2.Text = "&Index:";
        //
        // txIndex
        //
        txIndex.Location = new Point(124, 57);
        txIndex.Name = "txIndex";
        txIndex.ReadOnly = true;
        txIndex.Size = new Size(50, 23);
        txIndex.TabIndex = 5;
        txIndex.TextAlign = HorizontalAlignment.Right;
        //
        // label3
        //
        label3.AutoSize = true;
        label3.Location = new Point(3, 222);
        label3.Name = "label3";
        label3.Size = new Size(70, 15);
        label3.TabIndex = 12;
        label3.Text = "Start && &end:";
        //
        // txContent
        //
        txContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txContent.Location = new Point(124, 144);
        txContent.Multiline = true;
        txContent.Name = "txContent";
        txContent.ScrollBars = ScrollBars.Vertical;
        txContent.Size = new Size(897, 69);
        txContent.TabIndex = 11;
        txContent.Text = "\r\n";
        txContent.TextChanged += txContent_TextChanged;
        txContent.KeyUp += txContent_KeyUp;
        txContent.MouseUp += txContent_MouseUp;
        txContent.Validating += txContent_Validating;
        //
        // label5
        //
        label5.AutoSize = true;
        label5.Location = new Point(3, 147);
        label5.Name = "label5";
        label5.Size = new Size(53, 15);
        label5.TabIndex = 10;
        label5.Text = "&Content:";
        //
        // label6
        //
        label6.AutoSize = true;
        label6.Location = new Point(3, 118);
        label6.Name = "label6";
        label6.Size = new Size(43, 15);
        label6.TabIndex = 8;
        label6.Text = "&Range:";
        //
        // tredRange
        //
        tredRange.AllowTextEdit = false;
        tredRange.Location = new Point(124, 115);
        tredRange.Name = "tredRange";
        tredRange.Size = new Size(195, 23);
        tredRange.TabIndex = 9;
        tredRange.Validating += tredRange_Validating;
        //
        // label7
        //
        label7.AutoSize = true;
        label7.Location = new Point(3, 88);
        label7.Name = "label7";
        label7.Size = new Size(51, 15);
        label7.TabIndex = 6;
        label7.Text = "&Speaker:";
        //
        // epkSpeaker
        //
        epkSpeaker.Location = new Point(124, 86);
        epkSpeaker.Name = "epkSpeaker";
        epkSpeaker.Size = new Size(279, 23);
        epkSpeaker.TabIndex = 7;
        epkSpeaker.Validating += epkSpeaker_Validating;
        //
        // tabRelated
        //
        tabRelated.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        tabRelated.Controls.Add(tapDenotations);
        tabRelated.Controls.Add(tapOutgoingTransitions);
        tabRelated.Controls.Add(tapOutgoingIllocutionaryForces);
        tabRelated.Location = new Point(3, 297);
        tabRelated.MinimumSize = new Size(0, 150);
        tabRelated.Name = "tabRelated";
        tabRelated.SelectedIndex = 0;
        tabRelated.Size = new Size(1018, 468);
        tabRelated.TabIndex = 16;
        //
        // tapDenotations
        //
        tapDenotations.Controls.Add(eledDenotations);
        tapDenotations.Location = new Point(4, 24);
        tapDenotations.Name = "tapDenotations";
        tapDenotations.Padding = new Padding(3);
        tapDenotations.Size = new Size(1010, 440);
        tapDenotations.TabIndex = 1;
        tapDenotations.Text = "Denotations";
        tapDenotations.UseVisualStyleBackColor = true;
        //
        // eledDenotations
        //
        eledDenotations.AutoWidthColumn = null;
        eledDenotations.Dock = DockStyle.Fill;
        eledDenotations.ImageList = imglsMain;
        eledDenotations.Location = new Point(3, 3);
        eledDenotations.Name = "eledDenotations";
        eledDenotations.Size = new Size(1004, 434);
        eledDenotations.TabIndex = 0;
        //
        // imglsMain
        //
        imglsMain.ColorDepth = ColorDepth.Depth8Bit;
        imglsMain.ImageSize = new Size(16, 16);
        imglsMain.TransparentColor = Color.Transparent;
        //
        // tapOutgoingTransitions
        //
        tapOutgoingTransitions.Controls.Add(eledOutgoingTransitions);
        tapOutgoingTransitions.Location = new Point(4, 24);
        tapOutgoingTransitions.Name = "tapOutgoingTransitions";
        tapOutgoingTransitions.Padding = new Padding(3);
        tapOutgoingTransitions.Size = new Size(1010, 440);
        tapOutgoingTransitions.TabIndex = 0;
        tapOutgoingTransitions.Text = "Outgoing Transitions";
        tapOutgoingTransitions.UseVisualStyleBackColor = true;
        //
        // eledOutgoingTransitions
        //
        eledOutgoingTransitions.AutoWidthColumn = null;
        eledOutgoingTransitions.Dock = DockStyle.Fill;
        eledOutgoingTransitions.ImageList = imglsMain;
        eledOutgoingTransitions.Location = new Point(3, 3);
        eledOutgoingTransitions.Name = "eledOutgoingTransitions";
        eledOutgoingTransitions.Size = new Size(1004, 434);
        eledOutgoingTransitions.TabIndex = 0;
        //
        // tapOutgoingIllocutionaryForces
        //
        tapOutgoingIllocutionaryForces.Controls.Add(eledOutgoingIllocutionaryForces);
        tapOutgoingIllocutionaryForces.Location = new Point(4, 24);
        tapOutgoingIllocutionaryForces.Name = "tapOutgoingIllocutionaryForces";
        tapOutgoingIllocutionaryForces.Padding = new Padding(3);
        tapOutgoingIllocutionaryForces.Size = new Size(1010, 440);
        tapOutgoingIllocutionaryForces.TabIndex = 2;
        tapOutgoingIllocutionaryForces.Text = "Outgoing Illocutionary Forces";
        tapOutgoingIllocutionaryForces.UseVisualStyleBackColor = true;
        //
        // eledOutgoingIllocutionaryForces
        //
        eledOutgoingIllocutionaryForces.AutoWidthColumn = null;
        eledOutgoingIllocutionaryForces.Dock = DockStyle.Fill;
        eledOutgoingIllocutionaryForces.ImageList = imglsMain;
        eledOutgoingIllocutionaryForces.Location = new Point(3, 3);
        eledOutgoingIllocutionaryForces.Name = "eledOutgoingIllocutionaryForces";
        eledOutgoingIllocutionaryForces.Size = new Size(1004, 434);
        eledOutgoingIllocutionaryForces.TabIndex = 0;
        //
        // dnIncomingTransition
        //
        dnIncomingTransition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        dnIncomingTransition.Location = new Point(124, 258);
        dnIncomingTransition.Margin = new Padding(4, 3, 4, 3);
        dnIncomingTransition.Name = "dnIncomingTransition";
        dnIncomingTransition.Size = new Size(896, 23);
        dnIncomingTransition.TabIndex = 15;
        dnIncomingTransition.NavRequested += dnIncomingTransition_NavRequested;
        //
        // label8
        //
        label8.AutoSize = true;
        label8.Location = new Point(3, 261);
        label8.Name = "label8";
        label8.Size = new Size(114, 15);
        label8.TabIndex = 14;
        label8.Text = "Incoming &transition:";
        //
        // tsMain3
        //
        tsMain3.GripStyle = ToolStripGripStyle.Hidden;
        tsMain3.Items.AddRange(new ToolStripItem[] { toolStripSeparator1, tsbuJoinWithNext, tsbuSplit, tsbuSplitInSentences, tsbuExtractEmbedding, tsbuExtractReporting });
        tsMain3.Location = new Point(0, 50);
        tsMain3.Name = "tsMain3";
        tsMain3.Size = new Size(1024, 25);
        tsMain3.TabIndex = 19;
        tsMain3.Visible = false;
        //
        // toolStripSeparator1
        //
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new Size(6, 25);
        //
        // tsbuJoinWithNext
        //
        tsbuJoinWithNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuJoinWithNext.Image = Properties.Resources.JoinLocutions;
        tsbuJoinWithNext.ImageTransparentColor = Color.Magenta;
        tsbuJoinWithNext.Name = "tsbuJoinWithNext";
        tsbuJoinWithNext.Size = new Size(23, 22);
        tsbuJoinWithNext.ToolTipText = "Join this locution with the next one";
        tsbuJoinWithNext.Click += tsbuJoinWithNext_Click;
        //
        // tsbuSplit
        //
        tsbuSplit.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuSplit.Image = Properties.Resources.SplitLocution;
        tsbuSplit.ImageTransparentColor = Color.Magenta;
        tsbuSplit.Name = "tsbuSplit";
        tsbuSplit.Size = new Size(23, 22);
        tsbuSplit.Text = "toolStripButton2";
        tsbuSplit.ToolTipText = "Split this locution in two";
        tsbuSplit.Click += tsbuSplit_Click;
        //
        // tsbuSplitInSentences
        //
        tsbuSplitInSentences.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuSplitInSentences.Image = Properties.Resources.SplitLocutionSentence;
        tsbuSplitInSentences.ImageTransparentColor = Color.Magenta;
        tsbuSplitInSentences.Name = "tsbuSplitInSentences";
        tsbuSplitInSentences.Size = new Size(23, 22);
        tsbuSplitInSentences.ToolTipText = "Split this locution according to sentence boundaries";
        tsbuSplitInSentences.Click += tsbuSplitInSentences_Click;
        //
        // tsbuExtractEmbedding
        //
        tsbuExtractEmbedding.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuExtractEmbedding.Image = Properties.Resources.ExtractLocutionEmbedding;
        tsbuExtractEmbedding.ImageTransparentColor = Color.Magenta;
        tsbuExtractEmbedding.Name = "tsbuExtractEmbedding";
        tsbuExtractEmbedding.Size = new Size(23, 22);
        tsbuExtractEmbedding.ToolTipText = "Extract an embedded locution from this one";
        tsbuExtractEmbedding.Click += tsbuExtractEmbedding_Click;
        //
        // tsbuExtractReporting
        //
        tsbuExtractReporting.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuExtractReporting.Image = Properties.Resources.ExtractLocutionReporting;
        tsbuExtractReporting.ImageTransparentColor = Color.Magenta;
        tsbuExtractReporting.Name = "tsbuExtractReporting";
        tsbuExtractReporting.Size = new Size(23, 22);
        tsbuExtractReporting.ToolTipText = "Extract a reported locution from this one";
        tsbuExtractReporting.Click += tsbuExtractReporting_Click;
        //
        // tsredStartAndEnd
        //
        tsredStartAndEnd.EndTime = TimeSpan.Parse("00:00:00");
        tsredStartAndEnd.Location = new Point(124, 219);
        tsredStartAndEnd.Name = "tsredStartAndEnd";
        tsredStartAndEnd.Size = new Size(233, 23);
        tsredStartAndEnd.StartTime = TimeSpan.Parse("00:00:00");
        tsredStartAndEnd.TabIndex = 13;
        tsredStartAndEnd.Validating += tsredStartAndEnd_Validating;
        //
        // PageLocutionProperties
        //
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tsredStartAndEnd);
        Controls.Add(tsMain3);
        Controls.Add(dnIncomingTransition);
        Controls.Add(tabRelated);
        Controls.Add(epkSpeaker);
        Controls.Add(tredRange);
        Controls.Add(txContent);
        Controls.Add(label5);
        Controls.Add(label7);
        Controls.Add(label6);
        Controls.Add(txIndex);
        Controls.Add(label8);
        Controls.Add(label3);
        Controls.Add(label2);
        Name = "PageLocutionProperties";
        Controls.SetChildIndex(txKey, 0);
        Controls.SetChildIndex(label2, 0);
        Controls.SetChildIndex(label3, 0);
        Controls.SetChildIndex(label8, 0);
        Controls.SetChildIndex(txIndex, 0);
        Controls.SetChildIndex(label6, 0);
        Controls.SetChildIndex(label7, 0);
        Controls.SetChildIndex(label5, 0);
        Controls.SetChildIndex(txContent, 0);
        Controls.SetChildIndex(tredRange, 0);
        Controls.SetChildIndex(epkSpeaker, 0);
        Controls.SetChildIndex(tabRelated, 0);
        Controls.SetChildIndex(dnIncomingTransition, 0);
        Controls.SetChildIndex(tsMain3, 0);
        Controls.SetChildIndex(tsredStartAndEnd, 0);
        tabRelated.ResumeLayout(false);
        tapDenotations.ResumeLayout(false);
        tapOutgoingTransitions.ResumeLayout(false);
        tapOutgoingIllocutionaryForces.ResumeLayout(false);
        tsMain3.ResumeLayout(false);
        tsMain3.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    //
    // Private instance fields
    //

    private readonly BetterImageList m_bimglsMain;

    /// <summary>
    /// Created in InitializeComponent. It owns imglsMain and is released in Dispose.
    /// </summary>
    private IContainer components = null!;
    private Label label2 = null!;
    private TextBox txIndex = null!;
    private Label label3 = null!;
    /// <summary>
    /// The main text box. Its selection drives button states, and its text is linked to tredRange
    /// through SetUp.
    /// </summary>
    private TextBox txContent = null!;
    private Label label5 = null!;
    private Label label6 = null!;
    /// <summary>
    /// Edits the locution's range within its owner's text. RefreshUI sets IsReadOnly and
    /// AllowTextEdit on it.
    /// </summary>
    private TextRangeEditor tredRange = null!;
    private Label label7 = null!;
    private ElementPickerNav epkSpeaker = null!;
    private TabControl tabRelated = null!;
    private TabPage tapOutgoingTransitions = null!;
    private DisplayNav dnIncomingTransition = null!;
    private Label label8 = null!;
    private TabPage tapDenotations = null!;
    private OwnedElementListEditorAND eledOutgoingTransitions = null!;
    private TabPage tapOutgoingIllocutionaryForces = null!;
    /// <summary>
    /// A plain OwnedElementListEditor, unlike the other two lists. Its SetUp takes no delete
    /// delegate, so deletion goes through DeleteOutgoingIllocutionaryForces.
    /// </summary>
    private OwnedElementListEditor eledOutgoingIllocutionaryForces = null!;
    private OwnedElementListEditorAND eledDenotations = null!;
    /// <summary>
    /// Shared by all three list editors. It is loaded and DPI-scaled through m_bimglsMain.
    /// </summary>
    private ImageList imglsMain = null!;
    /// <summary>
    /// Stays hidden. The constructor merges its items into the page toolstrip, so these buttons
    /// show up there.
    /// </summary>
    private ToolStrip tsMain3 = null!;
    private ToolStripSeparator toolStripSeparator1 = null!;
    /// <summary>
    /// RefreshUI enables this only when a next locution exists and the locution has no denotations.
    /// </summary>
    private ToolStripButton tsbuJoinWithNext = null!;
    private ToolStripButton tsbuSplit = null!;
    private ToolStripButton tsbuSplitInSentences = null!;
    private ToolStripButton tsbuExtractEmbedding = null!;
    private ToolStripButton tsbuExtractReporting = null!;
    /// <summary>
    /// Holds start and end together. Its Validating handler writes both properties back.
    /// </summary>
    private TimeSpanRangeEditor tsredStartAndEnd = null!;
}
