/*
 * Opens, activates and closes tab pages for argumentation model elements and analysers, highlights
 * elements in the text content editor and the diagram, and deletes groups of elements. A property
 * page is looked up by the element's key and reused if it is already open. Otherwise a page of the
 * element's concrete type is built, its events are wired back to this window's handlers, it is
 * DPI-scaled, it is added to a panel and it is formatted for highlights. Text highlighting turns
 * an element into one or more text ranges by following transitions, propositions and relations
 * down to locutions or text fragments. Both highlight paths do nothing while their view is hidden.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls.Diagrams.Argumentation;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;
using Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.TeamEngine;

#endregion

namespace Eldevia.LogosLink.Desktop
    {
    /// <summary>
    /// Argumentation Model window that includes a Body panel footer panel, and that allows to display, edit, and manage, argumentation models.
    /// </summary>
    internal partial class WndArgumentationModel : WndDataset
        {
        #region Properties

        /// <inheritdoc/>
        protected internal override bool IsPagePaneSplit { get => tabMain.IsSplit; }

        #endregion

        #region Overrides

        /// <inheritdoc/>
        internal override void RefreshPageData ()
            {
            // The base refresh runs first; the highlight formatting of every open element page is
            // then applied again on top of it.
            base.RefreshPageData ();

            // Only element property pages are reformatted; analyser pages and other pages in the
            // collection are skipped by the type filter.
            Pages.Values.OfType<PageArgumentationModelElementProperties> ().ForEach (FormatTabPageForHighlights);

            return;
            }

        /// <inheritdoc/>
        protected override void AddPage (BetterTabPageContent pa, bool bUseSecondaryPanel)
            {
            // The tab control is switched to split mode before the page is added, so the second
            // panel is in use when the page lands there; a first-panel request leaves the current
            // split state as it is.
            if (bUseSecondaryPanel)
                {
                tabMain.IsSplit = true;
                }

            tabMain.AddNewPage (pa, bUseSecondaryPanel ? BetterTabControl.Panel.Second : BetterTabControl.Panel.First);
            }

        /// <inheritdoc/>
        protected override bool SetActivePage (String strKey)
            {
            // Element pages are keyed by the element's Key, so this returns false when no page
            // with that key is open, which tells callers to create one.
            if (Pages.ContainsKey (strKey))
                {
                tabMain.SetActivePage (strKey);

                return true;
                }

            return false;
            }

        #endregion

        #region Panes

        #region Property

        /// <summary>
        /// Shows the element (open-or-adjust means that if the page is already opened, makes it active  rather than opening a new one).
        /// </summary>
        protected internal override void ShowElement (Int32? iElementId)
            {
            // A null id is ignored without any message.
            if (iElementId is null) return;

            var oArme = LoadedArgumentationModel.ArgumentationModel.ArgumentationModelElements.GetOrDefault (iElementId.Value);

            // An id that is not in the loaded model shows a warning and opens nothing.
            if (oArme is null)
                {
                CommonDialogs.ShowDlgExclamation (Title, $"No element with id {iElementId.Value} can be found.");
                return;
                }

            // The first panel is only the default: holding Ctrl while this runs sends the page to
            // the other panel.
            OpenElementPropertyPage (oArme, BetterTabControl.Panel.First);

            return;
            }

        /// <inheritdoc/>
        protected internal override void SyncElement (Element e)
            {
            // The cast requires that the element belongs to an argumentation model; any other
            // Element type throws InvalidCastException.
            SetSelectedElement_Tree ((ArgumentationModelElement)e);
            return;
            }

        /// <summary>
        /// Opens an element property page (if not already opened); if already opened, it becomes the active page.
        /// </summary>
        private PageArgumentationModelElementProperties OpenElementPropertyPage (ArgumentationModelElement arme, BetterTabControl.Panel epaSource = BetterTabControl.Panel.First)
            {
            // If the page is already open it is only activated, and no long operation is started,
            // so none has to be ended on this path.
            if (SetActivePage (arme.Key))
                {
                return (PageArgumentationModelElementProperties)tabMain.ActivePage;
                }

            // This is paired with the EndLongOperation call just before the return at the end of
            // the method.
            BeginLongOperation ("Opening properties...");

            var epa = epaSource;

            // Holding Ctrl swaps the requested panel. For example, a navigation that asks for the
            // First panel opens the page in Second, and the reverse. Any other panel value throws.
            if (Control.ModifierKeys.HasFlag (Keys.Control))
                {
                epa = epa switch
                    {
                    BetterTabControl.Panel.First => BetterTabControl.Panel.Second,
                    BetterTabControl.Panel.Second => BetterTabControl.Panel.First,
                    _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum ("panel", epa),
                    };
                }

            // Each concrete element type gets its own property page, set up with the loaded model
            // and the element; a type that is not listed throws instead of opening a generic page.
            PageArgumentationModelElementProperties page = arme switch
                {
                Speaker sp => new PageSpeakerProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, sp)),
                Locution lo => new PageLocutionProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, lo)),
                Denotation dn => new PageDenotationProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, dn)),
                Transition tn => new PageTransitionProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, tn)),
                Proposition pn => new PagePropositionProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, pn)),
                Inference fn => new PageInferenceProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, fn)),
                Conflict cf => new PageConflictProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, cf)),
                Rephrase rh => new PageRephraseProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, rh)),
                Asserting fs => new PageAssertingProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, fs)),
                Questioning fq => new PageQuestioningProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, fq)),
                Challenging fc => new PageChallengingProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, fc)),
                PopularConceding fp => new PagePopularConcedingProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, fp)),
                Directing fd => new PageDirectingProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, fd)),
                Declaring fw => new PageDeclaringProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, fw)),
                Arguing fa => new PageArguingProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, fa)),
                Agreeing fg => new PageAgreeingProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, fg)),
                Disagreeing fj => new PageDisagreeingProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, fj)),
                Restating fr => new PageRestatingProperties ().SetAnd (pg => pg.SetUp (LoadedArgumentationModel, fr)),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType<ArgumentationModelElement> ("argumentation model element", arme),
                };

            // A navigation request from the page re-enters this method with the panel carried by
            // the event, so an already open target is only activated and the Ctrl swap applies
            // again.
            page.NavRequested += (_, e) => OpenElementPropertyPage ((ArgumentationModelElement)e.Element, e.Panel);
            page.SyncRequested += (_, e) => SetSelectedElement_Tree ((ArgumentationModelElement)e.Element);
            page.DeleteElementRequested += (_, e) => DeleteElement ((ArgumentationModelElement)e.Element, false);
            page.DeleteElementsRequested += (_, e) => DeleteElements (e.Elements.Cast<ArgumentationModelElement> ());
            // The change level from the event is passed on, so the window can decide how much to
            // update after the edit.
            page.ElementChanged += (_, e) => UpdateElementAfterChange ((ArgumentationModelElement)e.Element, e.Level);
            // When the page changes the element's text range, the highlights in the text content
            // are redrawn for that element.
            page.TextRangeChanged += (_, e) => ShowElementInTextContent ((ArgumentationModelElement)e.Element);
            page.ToggleElementBookmarkRequested += (_, e) => ToggleElementBookmark ((ArgumentationModelElement)e.Element);
            page.AddNewElementCommentRequested += (_, e) => AddNewElementComment ((ArgumentationModelElement)e.Element);

            // The page is scaled to the window's current DeviceDpi before it is added to the tab
            // control.
            DpiScaler ods = new (0, DeviceDpi);

            page.ProcessDpiScaling (ods);

            // This is the same rule as in AddPage: split first whenever the target is the second
            // panel.
            if (epa == BetterTabControl.Panel.Second)
                {
                tabMain.IsSplit = true;
                }

            tabMain.AddNewPage (page, epa);
            // Highlight formatting is applied once the page is in the tab control; RefreshPageData
            // applies it again later.
            FormatTabPageForHighlights (page);
            EndLongOperation ();
            return page;
            }

        #endregion

        #region Analytic

        /// <summary>
        /// Opens an analytic page of the specified type.
        /// </summary>
        private void AddAnalyserPage<TPageAnalyser> ()
            where TPageAnalyser : PageAnalyserArgumentationModel, new()
            {
            // The new() constraint lets any analyser page type be built here and set up with the
            // loaded model before its events are wired.
            BeginLongOperation ("Opening analyser...");

            var pa = new TPageAnalyser ();
            pa.SetUp (LoadedArgumentationModel);
            pa.NavRequested += (_, e) => OpenElementPropertyPage ((ArgumentationModelElement)e.Element, e.Panel);
            // External navigation opens a dependent stand-alone window for the event's dataset,
            // positioned on the element's id.
            pa.ExternalNavRequested += (_, e) => ServiceFacade.OpenDependentStandAloneDatasetWindow (e.LoadedDataset, e.Element.Id);
            // Analyser sync uses SetSelectedElementAbsolute, while property pages sync through
            // SetSelectedElement_Tree.
            pa.SyncRequested += (_, e) => SetSelectedElementAbsolute ((ArgumentationModelElement)e.Element);
            DpiScaler ods = new (0, DeviceDpi);
            pa.ProcessDpiScaling (ods);

            // The secondary panel is used only when the setting is on and the pane is already
            // split. Since AddPage splits only for secondary requests, opening an analyser never
            // causes a split by itself.
            AddPage (pa, ServiceFacade.AppSettings.Settings.PageDisplay.OpenOnSecondaryAnalytics && IsPagePaneSplit);
            EndLongOperation ();
            return;
            }

        #endregion

        #endregion

        #region Close element page

        /// <summary>
        /// Closes the the page of an element the indicated element, if any.
        /// </summary>
        private void CloseElementPropertyPage (ArgumentationModelElement arme)
            {
            // The element key is also the page key, the same one that OpenElementPropertyPage
            // activates.
            var page = tabMain.Pages.GetValueOrDefault (arme.Key); // key is unique across all elements

            if (page is null) return;

            // If the page refuses validation it stays open and nothing is removed.
            if (!page.Validate ()) return; // confirm no unsaved changes

            page.Remove ();
            return;
            }

        #endregion

        #region Text content highlights

        /// <summary>
        /// Shows highlights corresponding to the selected element.
        /// </summary>
        private void ShowSelectedElementInTextContent ()
            {
            ShowElementInTextContent (GetSelectedElement ());
            return;
            }

        /// <summary>
        /// Shows highlights corresponding to the indicated argumentation model element.
        /// </summary>
        private void ShowElementInTextContent (ArgumentationModelElement arme)
            {
            // While the text content view is hidden nothing changes, and any existing highlight is
            // left as it was.
            if (!m_txconvman.IsVisible) return;

            // A null element, such as an empty selection, clears every highlight.
            if (arme is null)
                {
                txconedMain.HighlightNone ();
                return;
                }

            switch (arme)
                {
            // Locutions and denotations each map straight to one range of their own.
            case Locution or Denotation:
                {
                txconedMain.HighlightSimple (GetElementSimpleRange (arme));

                break;
                }

            case Transition: // (one initial locution to many final locutions)
                {
                // A transition highlights its initial locution's range against the ranges of all
                // its final locutions.
                var (rgeInitial, lrgeFinal) = GetElementDoubleRangesOneToMany (arme);

                txconedMain.HighlightDouble (rgeInitial, lrgeFinal);

                break;
                }

            case Proposition: // (one locution with regard to idea)
                {
                var rge = GetElementSimpleRange (arme);

                // A proposition with no associated locution yields an empty range; the method then
                // returns and keeps the current highlight, unlike the default case, which clears
                // it.
                if (rge.IsEmpty) return;

                txconedMain.HighlightSimple (rge);

                break;
                }

            // A relation highlights the ranges of all its sources against the range of its target.
            // When the target is itself a relation, that relation's target is used instead.
            case ArgumentationRelation: // (many premises to one conclusion)
                {
                var (lrgeSources, rgeTarget) = GetElementDoubleRangesManyToOne (arme);

                txconedMain.HighlightDouble (lrgeSources, rgeTarget);

                break;
                }

            // An illocutionary force has no range of its own: the method recurses on its
            // AbstractAnchor, and the anchor's type picks the case. A null anchor clears the
            // highlights.
            case IllocutionaryForce fo: // see items above
                {
                ShowElementInTextContent (fo.AbstractAnchor);

                break;
                }

            // Element types that have no text representation clear the highlights.
            default:
                txconedMain.HighlightNone ();
                break;
                }

            return;
            }

        /// <summary>
        /// Gets the simple range corresponding to the specified element.
        /// </summary>
        private TextRange GetElementSimpleRange (ArgumentationModelElement arme) => arme switch
            {
            Locution lo => lo.Range, // (the locution)
            Denotation dn => dn.RangeInContent, // (text fragment)
            Transition tn => GetElementSimpleRange (tn.InitialLocution), // (initial locution)
            Proposition pn => pn.AssociatedLocution?.Range ?? TextRange.Empty, // (associated locution)
            ArgumentationRelation fr => fr.AbstractTarget is ArgumentationRelation frTarget // assertives (descend until anchor)
                ? GetElementSimpleRange (frTarget)
                : GetElementSimpleRange ((Proposition)fr.AbstractTarget),
            _ => TextRange.Empty,
            };

        /// <summary>
        /// Gets the range representing components corresponding to the specified element.
        /// </summary>
        private (TextRange, IEnumerable<TextRange>) GetElementDoubleRangesOneToMany (ArgumentationModelElement arme) => arme switch
            {
            Transition tn => // (initial locutions)
                (GetElementSimpleRange (tn.InitialLocution), // initial
                tn.FinalLocutions.Select (GetElementSimpleRange)), // final

            _ => (TextRange.Empty, []),
            };

        /// <summary>
        /// Gets the range representing components corresponding to the specified element.
        /// </summary>
        private (IEnumerable<TextRange>, TextRange) GetElementDoubleRangesManyToOne (ArgumentationModelElement arme) => arme switch
            {
            ArgumentationRelation fr => fr.AbstractTarget switch // reversed - source to target
                {
                Proposition pn => (fr.AbstractSources.Select (GetElementSimpleRange), // final
                    GetElementSimpleRange (pn)), // initial

                ArgumentationRelation => (fr.AbstractSources.Select (GetElementSimpleRange), // final
                    GetElementSimpleRange (((ArgumentationRelation)fr.AbstractTarget).AbstractTarget)), // initial

                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType<ArgumentationRelation> ("argumentation relation", fr),
                }, // assertives - they descend to anchor but do not represent text content
            _ => ([], TextRange.Empty),
            };

        #endregion

        #region Diagram highlights

        /// <summary>
        /// Shows highlights corresponding to the selected element.
        /// </summary>
        private void ShowSelectedElementInDiagram ()
            {
            // A null selection reaches the null branch of ShowElementInDiagram and clears the
            // diagram selection.
            ShowElementInDiagram (GetSelectedElement ());
            return;
            }

        /// <summary>
        /// Shows highlights corresponding to the indicated argumentation model element.
        /// </summary>
        private void ShowElementInDiagram (ArgumentationModelElement arme)
            {
            // As with text highlights, a hidden diagram view leaves its selection untouched.
            if (!m_diagvman.IsVisible) return;

            if (arme is null)
                {
                // A null element clears the diagram selection instead of selecting something.
                diagedMain.SelectNone ();
                }
            else
                {
                // The diagram editor receives the element itself, not a range; highlighting means
                // selecting it.
                diagedMain.SelectElement (arme);
                }
            }

        #endregion

        #region Miscellaneous

        /// <inheritdoc/>
        protected internal override Team Team => LoadedArgumentationModel.ArgumentationModel.EmbeddedTeam;

        /// <summary>
        /// Deletes the indicated collection of elements from the argumentation model.
        /// </summary>
        private Boolean DeleteElements (IEnumerable<ArgumentationModelElement> armes)
            {
            // The sequence is copied once so that Count and indexing work on a fixed list.
            List<ArgumentationModelElement> larmes = [.. armes];

            // A single element skips the group dialog and goes to DeleteElement with false.
            if (larmes.Count == 1)
                {
                return DeleteElement (larmes[0], false);
                }

            ItemTypeName itn;

            // Type names are compared at runtime. If all three elements are, say, Proposition, the
            // dialog uses that type's display names; a mix of types uses the generic Element and
            // Elements names.
            if (armes.Select (one => one.GetType ()).Distinct ().Count () == 1)
                {
                itn = UiUtils.ArgumentationModelElementTypeToDisplay (armes.First ());
                }
            else
                {
                itn = new ItemTypeName ("Element", "Elements", "");
                }

            // For three elements of one type, the title is "Delete " plus the plural name, and the
            // body gives the count formatted by Int32ToTextCount followed by the plural name in
            // lowercase.
            var bConfirmed = CommonDialogs.GetDlgConfirmation ("Delete " + itn.PluralFull,
                $"You are about to delete {DataConversion.Int32ToTextCount (larmes.Count)} {itn.PluralFull.ToLower ()} plus the associated information.\nAre you sure?");

            // If the user declines, nothing is deleted and false is returned.
            if (!bConfirmed) return false;

            Boolean bDeleted = false;
            // The non-short-circuit |= lets every element be passed to DeleteElement with true,
            // and the result is true when at least one of those calls returned true.
            armes.ToList ().ForEach (one => bDeleted |= DeleteElement (one, true));

            return bDeleted;
            }

        #endregion
        }
    }
