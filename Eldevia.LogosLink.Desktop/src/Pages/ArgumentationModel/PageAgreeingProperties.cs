/*
 * Property page for an Agreeing element. SetUp stores the element and fills the type combo box.
 * ShowData copies the rephrased content and the type into the controls. Validating the combo box
 * writes the chosen type back through UiUtils.SetProperty.
 */
using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    internal partial class PageAgreeingProperties : PageTransitionAnchoredIllocutionaryForceProperties
    {
        public PageAgreeingProperties()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedArgumentationModel larm, Agreeing ag)
        {
            // Set first so that the TransitionAnchoredIllocutionaryForce override returns this
            // element, not the default, while base.SetUp runs.
            Agreeing = ag;
            wecbType.SetUp(BetterEnums.AgreeingTypeEnum, Properties.Resources.DK_ar_AgreeingType);
            base.SetUp(larm, ag);
        }

        internal Agreeing Agreeing { get; private set; } = default!;

        // PRIVATE
        protected internal override TransitionAnchoredIllocutionaryForce TransitionAnchoredIllocutionaryForce => Agreeing;

        protected internal override void ShowData()
        {
            dnContentRephrase.Text = m_larm.ArgumentationModelElementToDisplay(Agreeing.Content);
            wecbType.SelectedEnumItem = Agreeing.Type;
            base.ShowData();
        }

        /// <summary>
        /// Navigation goes to the Content element that the rephrase display shows, not to the
        /// Agreeing itself.
        /// </summary>
        private void dnContentRephrase_NavRequested(object sender, EventArgs e) => RaiseNavRequested(Agreeing.Content, Panel);

        private void wecbType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When SetProperty returns false, e.Cancel keeps focus on the combo box, so a type
            // that was not accepted is not silently left behind.
            e.Cancel = !UiUtils.SetProperty(Agreeing, nameof(Agreeing.Type), wecbType.SelectedEnumItem, nameof(Agreeing.Type), wecbType,
                m_larm, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
        }
    }
}
