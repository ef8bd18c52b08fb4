/*
 * Edits a Rephrase relation. The page shows its source and target propositions as navigable links
 * and its type in an enum box. It passes the element to the base page through the
 * ArgumentationRelation override. SetUp must run before ShowData, because ShowData reads Rephrase
 * and m_larm.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Eldevia.Basics.WinForms;

using Eldevia.LogosLink.ArgumentationEngine;


namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    internal partial class PageRephraseProperties : PageArgumentationRelationProperties
    {
        /// <summary>
        /// Wraps the designer's imglsMain so it can be filled from UiUtils and rescaled for DPI.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;

        public PageRephraseProperties()
        {
            this.InitializeComponent();

            // The source proposition link gets focus first when the page is shown.
            this.FocusOnShown = this.dnSourceProposition;

            m_bimglsMain = new BetterImageList(imglsMain, null);
            UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);
        }

        internal void SetUp(LoadedArgumentationModel larm,
         Rephrase rph)
        {
            // Assigned before the type box setup and base.SetUp, so the overrides already see this
            // element.
            this.Rephrase = rph;

            this.wecbType.SetUp<RephraseType>(BetterEnums.RephraseTypeEnum,
             Desktop.Properties.Resources.DK_ar_RephraseType);

            base.SetUp(larm, rph);
        }

        internal Rephrase Rephrase
        { get; private set; }



        protected internal override ArgumentationRelation ArgumentationRelation
         => this.Rephrase;



        /// <summary>
        /// The base page scales its own parts first, and then this page's icon list is scaled to
        /// match.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            dpisc.ScaleImageList(m_bimglsMain);
        }



        protected internal override void ShowData()
        {
            // Display text for each end comes from the loaded model, not from the element itself.
            this.dnSourceProposition.Text = m_larm.ArgumentationModelElementToDisplay(this.Rephrase.Source);
            this.dnTargetProposition.Text = m_larm.ArgumentationModelElementToDisplay(this.Rephrase.Target);

            this.wecbType.SelectedEnumItem = this.Rephrase.Type;

            base.ShowData();
        }



        /// <summary>
        /// Navigation goes to the linked proposition, within this page's panel.
        /// </summary>
        private void dnSourceProposition_NavRequested(object sender, EventArgs e)
         => base.RaiseNavRequested(this.Rephrase.Source, base.Panel);

        private void dnTargetProposition_NavRequested(object sender, EventArgs e)
         => base.RaiseNavRequested(this.Rephrase.Target, base.Panel);



        /// <summary>
        /// Cancelling keeps focus in the type box when the value is not accepted.
        /// </summary>
        private void wecbType_Validating(object sender, CancelEventArgs e)
         => e.Cancel = !UiUtils.SetProperty(this.Rephrase, nameof(Rephrase.Type),
          wecbType.SelectedEnumItem, nameof(Rephrase.Type), wecbType, m_larm,
          base.RaiseElementChanged);
    }
}
