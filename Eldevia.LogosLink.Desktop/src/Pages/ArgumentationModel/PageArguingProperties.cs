/*
 * Property page for an Arguing element, built like the agreeing page. SetUp binds the element and
 * the type choices. ShowData shows the inference content and the current type. Leaving the combo
 * box commits the type through UiUtils.SetProperty at element update level.
 */
using Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    internal partial class PageArguingProperties : PageTransitionAnchoredIllocutionaryForceProperties
    {
        public PageArguingProperties()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedArgumentationModel larm, Arguing ar)
        {
            // Assigned before base.SetUp so the TransitionAnchoredIllocutionaryForce override
            // already yields this Arguing during the base setup.
            Arguing = ar;
            wecbType.SetUp(BetterEnums.ArguingTypeEnum, Properties.Resources.DK_ar_ArguingType);
            base.SetUp(larm, ar);
        }

        internal Arguing Arguing { get; private set; } = default!;

        // PRIVATE
        protected internal override TransitionAnchoredIllocutionaryForce TransitionAnchoredIllocutionaryForce => Arguing;

        protected internal override void ShowData()
        {
            dnContentInference.Text = m_larm.ArgumentationModelElementToDisplay(Arguing.Content);
            wecbType.SelectedEnumItem = Arguing.Type;
            base.ShowData();
        }

        /// <summary>
        /// The link opens the inferred Content element in the current Panel.
        /// </summary>
        private void dnContentInference_NavRequested(object sender, EventArgs e) => RaiseNavRequested(Arguing.Content, Panel);

        private void wecbType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A false result from SetProperty cancels validation, which holds focus in the combo
            // box until an accepted type is chosen.
            e.Cancel = !UiUtils.SetProperty(Arguing, nameof(Arguing.Type), wecbType.SelectedEnumItem, nameof(Arguing.Type), wecbType,
                m_larm, RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
        }
    }
}
