/*
 * Shows a Restating element. Its content rephrase appears as a link that raises navigation to that
 * rephrase. The base page handles the shared fields through the
 * TransitionAnchoredIllocutionaryForce override.
 */
using System;
using System.Windows.Forms;

using Eldevia.Basics.WinForms;

using Eldevia.LogosLink.ArgumentationEngine;


namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    internal partial class PageRestatingProperties : PageTransitionAnchoredIllocutionaryForceProperties
    {
        public PageRestatingProperties()
        {
            this.InitializeComponent();
        }

        internal void SetUp(LoadedArgumentationModel larm,
         Restating rst)
        {
            // Set before base.SetUp so the override returns this element during base setup.
            this.Restating = rst;

            base.SetUp(larm, rst);
        }

        internal Restating Restating
        { get; private set; }



        protected internal override TransitionAnchoredIllocutionaryForce TransitionAnchoredIllocutionaryForce
         => this.Restating;



        protected internal override void ShowData()
        {
            // The rephrase's display text comes from the loaded model before the base page fills
            // in its own fields.
            this.dnContentRephrase.Text = m_larm.ArgumentationModelElementToDisplay(this.Restating.Content);

            base.ShowData();
        }



        private void dnContentRephrase_NavRequested(object sender, EventArgs e)
         => base.RaiseNavRequested(this.Restating.Content, base.Panel);
    }
}
