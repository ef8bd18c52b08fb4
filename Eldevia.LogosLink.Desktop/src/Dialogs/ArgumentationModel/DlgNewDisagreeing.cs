/*
 * Builds the dialog for a new disagreeing force that is anchored at a transition and takes a
 * conflict as content. SetUp hands the model and anchor to the inherited setup, then fills the
 * conflict picker and the type combo; the Data_ properties read the choices back, and ValidateData
 * checks them after the base fields.
 */
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.OntologyEngine;

using System.Linq;


namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
   internal partial class DlgNewDisagreeing : DlgNewTransitionAnchoredIllocutionaryForce
   {
      public DlgNewDisagreeing()
      {
         InitializeComponent();
      }

      internal void SetUp(LoadedArgumentationModel larm, Transition traAnchor, Conflict cflContent)
      {
         SetUp(larm, traAnchor);

         // Only conflicts with no incoming illocutionary force are offered as content.
         itpkContentConflict.SetUp(larm, false,
            larm.ArgumentationModel.Conflicts.Where(cfl => cfl.IncomingIllocutionaryForce == null), cflContent);
         // With no given conflict, the first open one is preselected; if none exist the picker
         // shows "(none)".
         if (cflContent == null)
            itpkContentConflict.SelectedItem = itpkContentConflict.Items.FirstOrDefault();

         wecbType.SetUp<DisagreeingType>(ArgumentationEngine.BetterEnums.DisagreeingTypeEnum, Properties.Resources.DK_ar_DisagreeingType);
         // The type always starts at Full; the caller cannot preset another value.
         wecbType.SelectedEnumItem = DisagreeingType.Full;
      }

      /// <summary>
      /// Casts the picker's selection, so it is null when no conflict is selected.
      /// </summary>
      internal Conflict Data_ContentConflict { get { return (Conflict)itpkContentConflict.SelectedItem; } }
      internal DisagreeingType Data_Type { get { return (DisagreeingType)wecbType.SelectedEnumItem; } }

      /// <summary>
      /// Checks run in order (base fields, then conflict, then type) and stop at the first failure.
      /// </summary>
      protected override bool ValidateData()
      {
         if (!base.ValidateData())
            return false;

         if (!itpkContentConflict.ValidatePicker("Content Conflict", false))
            return false;
         if (!wecbType.ValidateListControl("Type", false))
            return false;

         return true;
      }
   }
}
