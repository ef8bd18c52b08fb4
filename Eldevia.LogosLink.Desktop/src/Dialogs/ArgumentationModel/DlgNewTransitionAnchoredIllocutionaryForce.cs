/*
 * Dialog part that picks an anchor transition from all of the model's transitions. Its SetUp is
 * protected, so only this class or subclasses can preselect the anchor. ValidateData adds the
 * anchor-picker check after the base checks.
 */
using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
  internal partial class DlgNewTransitionAnchoredIllocutionaryForce : DlgNewArgumentationModelElement
  {
    public DlgNewTransitionAnchoredIllocutionaryForce()
      : base()
    {
      InitializeComponent();
    }

    protected void SetUp(LoadedArgumentationModel larm, Transition? traAnchor)
    {
      this.SetUp(larm);
      this.itpkAnchorTransition.SetUp(larm, false, larm.ArgumentationModel.Transitions, traAnchor);
    }

    internal Transition? Data_AnchorTransition => (Transition?)itpkAnchorTransition.SelectedItem;

    protected override bool ValidateData()
    {
      if (!base.ValidateData()) return false;
      if (!this.itpkAnchorTransition.ValidatePicker("Anchor Transition", false)) return false;
      return true;
    }
  }
}
