/*
 * Handles the context menus of the argumentation model window. Each menu's Opening handler reads
 * the selected element to enable, disable or check items, and each Click handler does one of three
 * things: moves the selection to a related element through SetSelectedElementAbsolute, passes
 * selected elements to a DoInsertNew or DoChange method, or edits locutions directly. Handlers get
 * the selection from GetSelectedElement or GetSelectedElements and cast it to the menu's element
 * type with the null-forgiving operator, so a selection of another type gives null and the next
 * member access throws. The join and split handlers ask for confirmation first, then call ShowData
 * and UpdateElementAfterChange, and then set IsDirty on the loaded model.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.DecisionKeyWizard.Engine;
using Eldevia.DecisionKeyWizard.UserInterface;
using Eldevia.LanguageProfiler.Engine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Eldevia.LogosLink.Desktop
{
    internal partial class WndArgumentationModel: WndDataset
	{
        #region User events

        /// <summary>
        /// The selection can hold several elements of mixed types. The first Locution is required,
        /// and First throws InvalidOperationException if none is selected. The Proposition is
        /// optional: FirstOrDefault yields null when none is selected, and that null is passed on
        /// to DoInsertNewDeclaring.
        /// </summary>
        private void cxmiLocutionAddNewDeclaring_Click(object sender, EventArgs e)
        {
            var selectionEnum = GetSelectedElements();
            var selectedLocution = selectionEnum.First(arme => arme is Locution) as Locution;
            var selectedProposition = selectionEnum.FirstOrDefault(arme => arme is Proposition) as Proposition;
            DoInsertNewDeclaring(selectedLocution, selectedProposition);
        }

        /// <summary>
        /// Joins the selected locution with the one after it, after the user confirms.
        /// </summary>
        private void cxmiLocutionJoin_Click(object sender, EventArgs e)
        {
            var selectedLocution = GetSelectedElement() as Locution;
            // The confirmation text reads Next with the null-forgiving operator, so this handler
            // expects a following locution to exist before the dialog is even built.
            if (!CommonDialogs.GetDlgConfirmation("Join with Next", $"You are about to join" +
                $" locution {selectedLocution!.Key} with the next one {selectedLocution.Next!.Key}.\n" +
                $"Are you sure?"))
            {
                return;
            }

            // Any exception from the model operation is shown in a dialog and the handler returns
            // early. ShowData, the element update and the dirty flag are then all skipped, so a
            // failed join leaves IsDirty as it was.
            try
            {
                selectedLocution.JoinWithNext();
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(Title, $"The locutions could not be joined.", ex);
                return;
            }
            // On success the view is redrawn first, then the kept locution is refreshed at level
            // All, and only then is the model flagged as having unsaved changes.
            ShowData();
            UpdateElementAfterChange(selectedLocution, ElementChangeEventArgs.ChangeUpdateLevel.All);
            LoadedArgumentationModel!.IsDirty = true;
        }

        /// <summary>
        /// Splits the selected locution at sentence boundaries, with the same confirm, try and
        /// refresh sequence as the join handler above.
        /// </summary>
        private void cxmiLocutionSplitSentence_Click(object sender, EventArgs e)
        {
            var selectedLocution = GetSelectedElement() as Locution;
            if (!CommonDialogs.GetDlgConfirmation("Split in Sentences", $"You are about to split" +
                $" locution {selectedLocution!.Key} according to sentence boundaries.\n" +
                $"Are you sure?"))
            {
                return;
            }

            // A thrown exception aborts the handler before any refresh, so the view and the dirty
            // flag stay untouched.
            try
            {
                selectedLocution.SplitInSentences();
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException(Title, $"The locution could not be split in sentences.", ex);
                return;
            }
            // The refresh uses the original locution object; any locutions created by the split
            // are picked up by the full redraw.
            ShowData();
			UpdateElementAfterChange(selectedLocution, ElementChangeEventArgs.ChangeUpdateLevel.All);
			LoadedArgumentationModel!.IsDirty = true;
        }

        /// <summary>
        /// Runs each time the transition menu opens, so the item states follow the current
        /// selection.
        /// </summary>
        private void cxmuTransition_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var selectedTransition = GetSelectedElement() as Transition;
            // The go-to-force item is enabled only when at least one outgoing force exists, which
            // matches its click handler taking the element at index 0.
            cxmiTransitionGoToFirstIllocutionaryForce.Enabled = selectedTransition!.OutgoingIllocutionaryForces.Any();
            cxmiTransitionBookmark.Checked = selectedTransition.IsBookmarkedByCurrent;
        }

        private void cxmiTransitionGoToInitialLocution_Click(object sender, EventArgs e)
        {
            var selectedTransition = GetSelectedElement() as Transition;
            SetSelectedElementAbsolute(selectedTransition!.InitialLocution);
        }

        /// <summary>
        /// Jumps to the element at index 0 of FinalLocutions; ElementAt throws if that sequence is
        /// empty.
        /// </summary>
        private void cxmiTransitionGoToFirstFinalLocution_Click(object sender, EventArgs e)
        {
            var selectedTransition = GetSelectedElement() as Transition;
            SetSelectedElementAbsolute(selectedTransition!.FinalLocutions.ElementAt(0));
        }

        private void cxmiTransitionGoToFirstIllocutionaryForce_Click(object sender, EventArgs e)
        {
            var selectedTransition = GetSelectedElement() as Transition;
            SetSelectedElementAbsolute(selectedTransition!.OutgoingIllocutionaryForces.ElementAt(0));
        }

        /// <summary>
        /// The transition is required and the inference is optional (null if none is selected). The
        /// inference menu's handler below reverses these roles.
        /// </summary>
        private void cxmiTransitionAddNewArguing_Click(object sender, EventArgs e)
        {
			var selectionEnum = GetSelectedElements();
			var selectedTransition = selectionEnum.First(arme => arme is Transition) as Transition;
			var selectedInference = selectionEnum.FirstOrDefault(arme => arme is Inference) as Inference;
			DoInsertNewArguing(selectedTransition, selectedInference);
        }

        /// <summary>
        /// Agreeing pairs a transition with a Rephrase, the same element type that restating uses
        /// below; only the DoInsert method called differs.
        /// </summary>
        private void cxmiTransitionAddNewAgreeing_Click(object sender, EventArgs e)
        {
            var selectionEnum = GetSelectedElements();
            var selectedTransition = selectionEnum.First(arme => arme is Transition) as Transition;
            var selectedRephrase = selectionEnum.FirstOrDefault(arme => arme is Rephrase) as Rephrase;
            DoInsertNewAgreeing(selectedTransition, selectedRephrase);
        }

        /// <summary>
        /// Disagreeing pairs a transition with an optional Conflict, found by the same
        /// first-of-type search.
        /// </summary>
        private void cxmiTransitionAddNewDisagreeing_Click(object sender, EventArgs e)
        {
            var selectionEnum = GetSelectedElements();
            var selectedTransition = selectionEnum.First(arme => arme is Transition) as Transition;
            var selectedConflict = selectionEnum.FirstOrDefault(arme => arme is Conflict) as Conflict;
            DoInsertNewDisagreeing(selectedTransition, selectedConflict);
        }

        private void cxmiTransitionAddNewRestating_Click(object sender, EventArgs e)
        {
            var selectionEnum = GetSelectedElements();
            var selectedTransition = selectionEnum.First(arme => arme is Transition) as Transition;
            var selectedRephrase = selectionEnum.FirstOrDefault(arme => arme is Rephrase) as Rephrase;
            DoInsertNewRestating(selectedTransition, selectedRephrase);
        }

        /// <summary>
        /// Both go-to items depend on IncomingIllocutionaryForce, because the anchor locution is
        /// reached only through that force.
        /// </summary>
        private void cxmuProposition_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var selectedProposition = GetSelectedElement() as Proposition;
            cxmiPropositionGoToIllocutionaryForce.Enabled = selectedProposition!.IncomingIllocutionaryForce != null;
            cxmiPropositionGoToAnchorLocution.Enabled = selectedProposition.IncomingIllocutionaryForce != null;
            cxmiPropositionBookmark.Checked = selectedProposition.IsBookmarkedByCurrent;
        }

        /// <summary>
        /// Speaker is selected without an enable check in the Opening handler.
        /// </summary>
        private void cxmiPropositionGoToSpeaker_Click(object sender, EventArgs e)
        {
            var selectedProposition = GetSelectedElement() as Proposition;
            SetSelectedElementAbsolute(selectedProposition!.Speaker);
        }

        private void cxmiPropositionGoToIllocutionaryForce_Click(object sender, EventArgs e)
        {
            var selectedProposition = GetSelectedElement() as Proposition;
            SetSelectedElementAbsolute(selectedProposition!.IncomingIllocutionaryForce);
        }

        /// <summary>
        /// Reached only when the Opening handler found a force, hence the second null-forgiving
        /// operator.
        /// </summary>
        private void cxmiPropositionGoToAnchorLocution_Click(object sender, EventArgs e)
        {
            var selectedProposition = GetSelectedElement() as Proposition;
            SetSelectedElementAbsolute(selectedProposition!.IncomingIllocutionaryForce!.Anchor);
        }

        /// <summary>
        /// Selection order decides the roles. For selected propositions A, B and C, A and B become
        /// the premises (SkipLast(1)) and C the conclusion (Last). With one proposition, the
        /// premises are empty and that proposition is the conclusion. With none, Last throws.
        /// </summary>
        private void cxmiPropositionAddNewInference_Click(object sender, EventArgs e)
        {
			var selectPropositions = GetSelectedElements().OfType<Proposition>();
            DoInsertNewInference(selectPropositions.SkipLast(1), selectPropositions.Last());
		}

        /// <summary>
        /// The first selected proposition goes first and the second goes second, or null when only
        /// one is selected (ElementAtOrDefault(1)). A third and any later ones are ignored. First
        /// throws if no proposition is selected.
        /// </summary>
        private void cxmiPropositionAddNewConflict_Click(object sender, EventArgs e)
        {
			var selectPropositions = GetSelectedElements().OfType<Proposition>();
			DoInsertNewConflict(selectPropositions.First(), selectPropositions.ElementAtOrDefault(1));
        }

        /// <summary>
        /// Uses the same first and optional second pairing as the conflict handler, but for a
        /// rephrase.
        /// </summary>
        private void cxmiPropositionAddNewRephrase_Click(object sender, EventArgs e)
        {
			var selectPropositions = GetSelectedElements().OfType<Proposition>();
			DoInsertNewRephrase(selectPropositions.First(), selectPropositions.ElementAtOrDefault(1));
        }

        /// <summary>
        /// The go-to items and the add-arguing item are mutually exclusive. Once an inference has
        /// an incoming force it can be navigated to, but this menu will not offer a second arguing
        /// for it.
        /// </summary>
        private void cxmuInference_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var selectedInference = GetSelectedElement() as Inference;
            cxmiInferenceGoToIllocutionaryForce.Enabled = selectedInference!.IncomingIllocutionaryForce != null;
            cxmiInferenceGoToAnchorTransition.Enabled = selectedInference.IncomingIllocutionaryForce != null;
            cxmiInferenceAddNewArguing.Enabled = selectedInference.IncomingIllocutionaryForce == null;
            cxmiInferenceBookmark.Checked = selectedInference.IsBookmarkedByCurrent;
        }

        /// <summary>
        /// Jumps to the first premise at index 0; ElementAt throws if Premises is empty.
        /// </summary>
        private void cxmiInferenceGoToFirstPremise_Click(object sender, EventArgs e)
        {
            var selectedInference = GetSelectedElement() as Inference;
            SetSelectedElementAbsolute(selectedInference!.Premises.ElementAt(0));
        }

        private void cxmiInferenceGoToConclusion_Click(object sender, EventArgs e)
        {
            var selectedInference = GetSelectedElement() as Inference;
            SetSelectedElementAbsolute(selectedInference!.Conclusion);
        }

        private void cxmiInferenceGoToIllocutionaryForce_Click(object sender, EventArgs e)
        {
            var selectedInference = GetSelectedElement() as Inference;
            SetSelectedElementAbsolute(selectedInference!.IncomingIllocutionaryForce);
        }

        private void cxmiInferenceGoToAnchorTransition_Click(object sender, EventArgs e)
        {
			var selectedInference = GetSelectedElement() as Inference;
            SetSelectedElementAbsolute(selectedInference!.IncomingIllocutionaryForce!.Anchor);
        }

        /// <summary>
        /// Here the inference is required (First) and the transition is optional (FirstOrDefault),
        /// the reverse of the transition menu's arguing handler. Both call the same
        /// DoInsertNewArguing.
        /// </summary>
        private void cxmiInferenceAddNewArguing_Click(object sender, EventArgs e)
        {
			var selectionEnum = GetSelectedElements();
			var selectedTransition = selectionEnum.FirstOrDefault(arme => arme is Transition) as Transition;
			var selectedInference = selectionEnum.First(arme => arme is Inference) as Inference;
			DoInsertNewArguing(selectedTransition, selectedInference);
		}

        /// <summary>
        /// The conversion itself is left to DoChangeInferenceToConflict; this handler only supplies
        /// the cast selection.
        /// </summary>
        private void cxmiInferenceChangeToConflict_Click(object sender, EventArgs e)
        {
			var selectedInference = GetSelectedElement() as Inference;
			DoChangeInferenceToConflict(selectedInference);
		}

        private void cxmiInferenceChangeToRephrase_Click(object sender, EventArgs e)
        {
			var selectedInference = GetSelectedElement() as Inference;
			DoChangeInferenceToRephrase(selectedInference);
		}

        /// <summary>
        /// Follows the inference menu's pattern: navigation needs an incoming force, and
        /// add-disagreeing is offered only while none exists.
        /// </summary>
        private void cxmuConflict_Opening(object sender, CancelEventArgs e)
        {
            var selectedConflict = GetSelectedElement() as Conflict;
            cxmiConflictGoToIllocutionaryForce.Enabled = selectedConflict!.IncomingIllocutionaryForce != null;
            cxmiConflictGoToAnchorTransition.Enabled = selectedConflict.IncomingIllocutionaryForce != null;
            cxmiConflictAddNewDisagreeing.Enabled = selectedConflict.IncomingIllocutionaryForce == null;
            cxmiConflictBookmark.Checked = selectedConflict.IsBookmarkedByCurrent;
        }

        private void cxmiConflictGoToSourceProposition_Click(object sender, EventArgs e)
        {
            var selectedConflict = GetSelectedElement() as Conflict;
            SetSelectedElementAbsolute(selectedConflict!.Source);
        }

        /// <summary>
        /// Jumps to whatever element Target holds; the selection then moves to that element.
        /// </summary>
        private void cxmiConflictGoToTargetArgumentationElement_Click(object sender, EventArgs e)
        {
            var selectedConflict = GetSelectedElement() as Conflict;
            SetSelectedElementAbsolute(selectedConflict!.Target);
        }

        private void cxmiConflictGoToIllocutionaryForce_Click(object sender, EventArgs e)
        {
            var selectedConflict = GetSelectedElement() as Conflict;
            SetSelectedElementAbsolute(selectedConflict!.IncomingIllocutionaryForce);
        }

        private void cxmiConflictGoToAnchorTransition_Click(object sender, EventArgs e)
        {
            var selectedConflict = GetSelectedElement() as Conflict;
            SetSelectedElementAbsolute(selectedConflict!.IncomingIllocutionaryForce!.Anchor);
        }

        /// <summary>
        /// The conflict is required and the transition optional, mirroring
        /// cxmiInferenceAddNewArguing_Click.
        /// </summary>
        private void cxmiConflictAddNewDisagreeing_Click(object sender, EventArgs e)
        {
			var selectionEnum = GetSelectedElements();
			var selectedTransition = selectionEnum.FirstOrDefault(arme => arme is Transition) as Transition;
			var selectedConflict = selectionEnum.First(arme => arme is Conflict) as Conflict;
			DoInsertNewDisagreeing(selectedTransition, selectedConflict);
		}

        /// <summary>
        /// Passes the conflict to DoChangeConflictToInference, which performs the conversion.
        /// </summary>
        private void cxmiConflictChangeToInference_Click(object sender, EventArgs e)
        {
			var selectedConflict = GetSelectedElement() as Conflict;
			DoChangeConflictToInference(selectedConflict);
		}

        private void cxmiConflictChangeToRephrase_Click(object sender, EventArgs e)
        {
			var selectedConflict = GetSelectedElement() as Conflict;
			DoChangeConflictToRephrase(selectedConflict);
		}

        /// <summary>
        /// A rephrase can receive either an agreeing or a restating. Both items are disabled
        /// together once any incoming force exists.
        /// </summary>
        private void cxmuRephrase_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var selectedRephrase = GetSelectedElement() as Rephrase;
            cxmiRephraseGoToIllocutionaryForce.Enabled = selectedRephrase!.IncomingIllocutionaryForce != null;
            cxmiRephraseGoToAnchorTransition.Enabled = selectedRephrase.IncomingIllocutionaryForce != null;
            cxmiRephraseAddNewAgreeing.Enabled = selectedRephrase.IncomingIllocutionaryForce == null;
            cxmiRephraseAddNewRestating.Enabled = selectedRephrase.IncomingIllocutionaryForce == null;
            cxmiRephraseBookmark.Checked = selectedRephrase.IsBookmarkedByCurrent;
        }

        /// <summary>
        /// Source and Target are both selected without checks in the Opening handler.
        /// </summary>
        private void cxmiRephraseGoToSourceProposition_Click(object sender, EventArgs e)
        {
            var selectedRephrase = GetSelectedElement() as Rephrase;
            SetSelectedElementAbsolute(selectedRephrase!.Source);
        }

        private void cxmiRephraseGoToTargetProposition_Click(object sender, EventArgs e)
        {
            var selectedRephrase = GetSelectedElement() as Rephrase;
            SetSelectedElementAbsolute(selectedRephrase!.Target);
        }

        private void cxmiRephraseGoToIllocutionaryForce_Click(object sender, EventArgs e)
        {
            var selectedRephrase = GetSelectedElement() as Rephrase;
            SetSelectedElementAbsolute(selectedRephrase!.IncomingIllocutionaryForce);
        }

        private void cxmiRephraseGoToAnchorTransition_Click(object sender, EventArgs e)
        {
            var selectedRephrase = GetSelectedElement() as Rephrase;
            SetSelectedElementAbsolute(selectedRephrase!.IncomingIllocutionaryForce!.Anchor);
        }

        /// <summary>
        /// The rephrase is required and the transition is optional. The same arguments go to
        /// DoInsertNewAgreeing here and to DoInsertNewRestating in the next handler.
        /// </summary>
        private void cxmiRephraseAddNewAgreeing_Click(object sender, EventArgs e)
        {
			var selectionEnum = GetSelectedElements();
			var selectedTransition = selectionEnum.FirstOrDefault(arme => arme is Transition) as Transition;
			var selectedRephrase = selectionEnum.First(arme => arme is Rephrase) as Rephrase;
			DoInsertNewAgreeing(selectedTransition, selectedRephrase);
		}

        private void cxmiRephraseAddNewRestating_Click(object sender, EventArgs e)
        {
			var selectionEnum = GetSelectedElements();
			var selectedTransition = selectionEnum.FirstOrDefault(arme => arme is Transition) as Transition;
			var selectedRephrase = selectionEnum.First(arme => arme is Rephrase) as Rephrase;
			DoInsertNewRestating(selectedTransition, selectedRephrase);
		}

        /// <summary>
        /// Passes the rephrase to DoChangeRephraseToInference, which performs the conversion.
        /// </summary>
        private void cxmiRephraseChangeToInference_Click(object sender, EventArgs e)
        {
			var selectedRephrase = GetSelectedElement() as Rephrase;
			DoChangeRephraseToInference(selectedRephrase);
		}

        private void cxmiRephraseChangeToConflict_Click(object sender, EventArgs e)
        {
			var selectedRephrase = GetSelectedElement() as Rephrase;
			DoChangeRephraseToConflict(selectedRephrase);
		}

        /// <summary>
        /// The selection is cast to the common base type ArgumentationModelElement, since only the
        /// bookmark flag is read here.
        /// </summary>
        private void cxmuIllocutionaryForce_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var selectedArgumentationModelElement = GetSelectedElement() as ArgumentationModelElement;
            cxmiIllocutionaryForceBookmark.Checked = selectedArgumentationModelElement!.IsBookmarkedByCurrent;
        }


        /// <summary>
        /// AbstractAnchor is read from the base IllocutionaryForce type, so one handler serves
        /// every kind of force.
        /// </summary>
        private void cxmiIllocutionaryForceGoToAnchor_Click(object sender, EventArgs e)
        {
            var selectedIllocutionaryForce = GetSelectedElement() as IllocutionaryForce;
            SetSelectedElementAbsolute(selectedIllocutionaryForce!.AbstractAnchor);
        }

        /// <summary>
        /// Does the same for the content side, through AbstractContent.
        /// </summary>
        private void cxmiIllocutionaryForceGoToContent_Click(object sender, EventArgs e)
        {
            var selectedIllocutionaryForce = GetSelectedElement() as IllocutionaryForce;
            SetSelectedElementAbsolute(selectedIllocutionaryForce!.AbstractContent);
        }



        #endregion

    }

}
