/*
 * Gathers premises, a conclusion, an inference type and an optional anchor transition, all drawn
 * from the loaded argumentation model. SetUp must run first: it fills the premise editor, the
 * conclusion picker and the type box, then guesses an anchor transition. Editing the premise list
 * rebuilds the conclusion choices so they leave out current premises, and then guesses the anchor
 * again. Changing the conclusion only guesses the anchor again. The Data_ properties read the
 * final choices straight from the controls.
 */
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.OntologyEngine;
using System.Collections.Generic;
using System.Linq;


namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
   internal partial class DlgNewInference : DlgNewArgumentationModelElement
   {
      public DlgNewInference()
      {
         InitializeComponent();

         itledPremises.ItemListChanged += itledPremises_ItemListChanged;
      }

      internal void SetUp(LoadedArgumentationModel larm, IEnumerable<Proposition>? propsPremises,
         Proposition? propConclusion)
      {
         base.SetUp(larm);

         itledPremises.SetUp(m_larm, UiUtils.ArgumentationModelElementTypeToDisplay(typeof(Proposition)),
            m_larm.ArgumentationModel.Propositions, null);
         itledPremises.AddColumn<Proposition>("Key", UiUtils.ColumnWidth_Key,
               prop => prop.Key, prop => prop.Id);
         itledPremises.AddColumn<Proposition>("Speaker", 120,
            prop => m_larm.ArgumentationModelElementToDisplay(prop.Speaker));
         itledPremises.AddColumn<Proposition>("Content", 120,
            prop => prop.Content, isSorted: true);
         LoadPremises(propsPremises);

         // With no premises given, every proposition can be the conclusion.
         itpkConclusion.SetUp(larm, false, m_larm.ArgumentationModel.Propositions.Except(propsPremises ?? []), propConclusion);
         // Filters again against the premises the editor actually holds.
         LoadConclusions();

         wecbType.SetUp<InferenceType>(ArgumentationEngine.BetterEnums.InferenceTypeEnum, Properties.Resources.DK_ar_InferenceType);

         itpkAnchorTransition.SetUp(larm, true, larm.ArgumentationModel.Transitions, null);
         InferAnchorTransition();
      }

      /// <summary>
      /// These read the controls live, so they reflect any edits made after SetUp.
      /// </summary>
      internal IEnumerable<Proposition> Data_Premises { get { return itledPremises.GetItems<Proposition>(); } }
      internal Proposition? Data_Conclusion { get { return (Proposition?)itpkConclusion.SelectedItem; } }
      internal InferenceType Data_Type { get { return (InferenceType)wecbType.SelectedEnumItem; } }
      internal Transition? Data_AnchorTransition { get { return (Transition?)itpkAnchorTransition.SelectedItem; } }

      private void LoadPremises(IEnumerable<Proposition>? propsPremises)
      {
         itledPremises.ItemsAll = m_larm.ArgumentationModel.Propositions;
         itledPremises.ItemsShown = propsPremises ?? [];
      }

      private void LoadConclusions()
      {
         itpkConclusion.Items = m_larm.ArgumentationModel.Propositions.Except(Data_Premises);
         // Puts the current selection back once the item list has been replaced.
         itpkConclusion.SelectedItem = Data_Conclusion;
      }

      private void InferAnchorTransition()
      {
         // Without premises and a conclusion there is nothing to guess from, so the picker keeps
         // its value.
         if (!Data_Premises.Any() || Data_Conclusion == null)
            return;

         Transition? traAnchor = null;
         // If the conclusion's Index is below every premise's, the anchor is the incoming
         // transition of the first premise's locution. For example, a conclusion at 2 with
         // premises at 5 and 7 uses the premise at 5. Otherwise it is the conclusion's own
         // locution's incoming transition.
         if (Data_Premises.All(propPremise => Data_Conclusion.Index < propPremise.Index))
            traAnchor = Data_Premises
               .Select(prop => prop.AssociatedLocution)
               .ElementAtOrDefault(0)?.IncomingTransition;
         else
         {
            Locution? locConclusionAssoc = Data_Conclusion.AssociatedLocution;
            if (locConclusionAssoc is not null)
               traAnchor = locConclusionAssoc.IncomingTransition;
         }
         // Only a found transition overwrites the picker, so a manual choice survives when no
         // guess is possible.
         if (traAnchor != null)
            itpkAnchorTransition.SelectedItem = traAnchor;
      }

      protected override bool ValidateData()
      {
         if (!base.ValidateData())
            return false;

         // The checks run in order and stop at the first failure.
         if (!itledPremises.ValidateItemList("Premises", false))
            return false;
         if (!itpkConclusion.ValidatePicker("Conclusion", false))
            return false;
         if (!wecbType.ValidateListControl("Type", false))
            return false;
         if (!itpkAnchorTransition.ValidatePicker("Anchor Transition", true))
            return false;

         return true;
      }

      /// <summary>
      /// A premise edit can turn the chosen conclusion into a premise, so the conclusion choices
      /// are rebuilt before the anchor is guessed again.
      /// </summary>
      private void itledPremises_ItemListChanged(object? sender, EventArgs e)
      {
         LoadConclusions();
         InferAnchorTransition();
      }

      private void itpkConclusion_EditValueChanged(object? sender, EventArgs e)
      {
         InferAnchorTransition();
      }
   }
}
