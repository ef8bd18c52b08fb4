/*
 * Sets up a dialog that adds no fields of its own: it only lays out its buttons and passes the
 * model, anchor locution and content proposition to the base dialog.
 */
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.OntologyEngine;


namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
   internal partial class DlgNewDirecting : DlgNewLocutionAnchoredIllocutionaryForce
   {
      public DlgNewDirecting()
      {
         InitializeComponent();
      }

      internal void SetUp(LoadedArgumentationModel larm, Locution locAnchor, Proposition propContent)
      {
         base.SetUp(larm, locAnchor, propContent);
      }
   }
}
