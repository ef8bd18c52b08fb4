/*
 * Collects a speaker and a text range for a new locution. SetUp must follow construction: it
 * primes the base dialog with the model, fills the speaker picker and wires the range editor to
 * the content box.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    using Eldevia.LogosLink.Common;
    using Eldevia.LogosLink.ArgumentationEngine;

    internal partial class DlgNewLocution : DlgNewArgumentationModelElement
    {
        #region Construction

        public DlgNewLocution()
        {
            InitializeComponent();

            UiUtils.SetPrincipalTextColour(txContent);
        }

        internal void SetUp(
            LoadedArgumentationModel larm,
            Speaker? sp,
            TextRange tr)
        {
            SetUp(larm);

            // With no speaker given, the model's first speaker is preselected; ElementAtOrDefault
            // yields null when there are no speakers, leaving the picker empty.
            this.itpkSpeaker.SetUp(
                larm,
                false,
                larm.ArgumentationModel.Speakers,
                sp ?? larm.ArgumentationModel.Speakers.ElementAtOrDefault(0));

            // The lambda reads Data_Range each time it runs, so it returns the text of the range
            // current at that moment, not of the range passed in.
            this.tredRange.SetUp(
                larm.ArgumentationModel.TextContent.Text,
                tr,
                this.txContent,
                () => larm.ArgumentationModel.TextContent.GetTextFromRange(Data_Range));
        }

        #endregion
        #region Data properties

        internal Speaker Data_Speaker
        {
            get => (Speaker)itpkSpeaker.SelectedItem!;
        }

        internal TextRange Data_Range
        {
            get => tredRange.Range;
        }

        #endregion

        #region EVENT HANDLING METHODS

        #endregion


        /// <summary>
        /// Checks the base, then the speaker, then the range, stopping at the first failure.
        /// </summary>
        protected override bool ValidateData()
        {
            if (!base.ValidateData())
                return false;

            if (!itpkSpeaker.ValidatePicker("Speaker"))
                return false;

            if (!tredRange.ValidateTextRangeEditor("Range"))
                return false;

            return true;
        }
    }
}
