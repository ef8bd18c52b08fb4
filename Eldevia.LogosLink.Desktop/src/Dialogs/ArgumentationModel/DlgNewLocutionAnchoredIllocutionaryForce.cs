/*
 * Base dialog for elements that tie a content proposition to an anchor locution. The protected
 * SetUp fills both pickers from the loaded model, and ValidateData checks the base data, then the
 * anchor and then the proposition, stopping at the first failure.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    using System.Linq;
    using System.Windows.Forms;

    using Eldevia.LogosLink.ArgumentationEngine;

    internal partial class DlgNewLocutionAnchoredIllocutionaryForce : DlgNewArgumentationModelElement
    {
        #region Construction

        public DlgNewLocutionAnchoredIllocutionaryForce()
        {
            InitializeComponent();
        }

        protected void SetUp(
            LoadedArgumentationModel larm,
            Locution? locAnchor,
            Proposition? propContent)
        {
            SetUp(larm);

            this.itpkAnchorLocution.SetUp(
                larm,
                false,
                larm.ArgumentationModel.Locutions,
                locAnchor);

            // Only propositions whose IncomingIllocutionaryForce is null are offered, so a
            // proposition that already has one cannot be picked.
            this.itpkContentProposition.SetUp(
                larm,
                false,
                larm.ArgumentationModel.Propositions.Where(
                    prop => prop.IncomingIllocutionaryForce == null),
                propContent);

            // Without a given proposition, the first eligible one is preselected; if none qualify,
            // FirstOrDefault yields null and the picker stays empty. The anchor picker gets no
            // such default.
            if (propContent == null)
                itpkContentProposition.SelectedItem =
                    itpkContentProposition.Items.FirstOrDefault();
        }
        #endregion
        #region Data properties

        /// <summary>
        /// The null-forgiving cast only silences the compiler; an empty picker yields null here.
        /// </summary>
        internal Locution? Data_AnchorLocution
        {
            get => (Locution)itpkAnchorLocution.SelectedItem!;
        }

        internal Proposition? Data_ContentProposition
        {
            get => (Proposition)itpkContentProposition.SelectedItem!;
        }

        #endregion

        #region EVENT HANDLING METHODS

        #endregion


        protected override bool ValidateData()
        {
            if (!base.ValidateData())
                return false;

            if (!itpkAnchorLocution.ValidatePicker("Anchor Locution"))
                return false;

            if (!itpkContentProposition.ValidatePicker("Content Proposition"))
                return false;

            return true;
        }
    }
}
