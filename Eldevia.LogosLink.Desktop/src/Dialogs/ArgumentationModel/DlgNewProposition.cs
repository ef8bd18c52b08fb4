/*
 * Gathers an optional anchor locution, a speaker, content text and an illocutionary-force kind for
 * a new proposition. After SetUp fills the pickers, InferOtherData runs once and again on every
 * anchor change, deriving the speaker, content and force from the anchor. ValidateData checks the
 * base data, the anchor, the speaker, the content and the force kind, in that order, stopping at
 * the first failure.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    using System;
    using System.Windows.Forms;

    using Eldevia.Basics.DataTypes;
    using Eldevia.Basics.WinForms;

    using Eldevia.LogosLink.Common;
    using Eldevia.LogosLink.ArgumentationEngine;

    internal partial class DlgNewProposition : DlgNewArgumentationModelElement
    {
        #region Construction

        public DlgNewProposition()
        {
            InitializeComponent();

            // Overrides the designer's UseNone = true.
            ecbIllocutionaryForceKind.UseNone = false;

            UiUtils.SetPrincipalTextColour(txContent);
        }

        internal void SetUp(
            LoadedArgumentationModel larm,
            Locution? locAnchor,
            Speaker? sp)
        {
            SetUp(larm);

            // The anchor picker gets true where the speaker picker gets false, matching the true
            // passed when the anchor is validated; the anchor may be left empty.
            this.itpkAnchorLocution.SetUp(
                larm,
                true,
                larm.ArgumentationModel.Locutions,
                locAnchor);

            // An anchor's speaker wins over the speaker passed in; InferOtherData then locks it.
            this.itpkSpeaker.SetUp(
                larm,
                false,
                larm.ArgumentationModel.Speakers,
                locAnchor?.Speaker ?? sp);

            // Only kinds whose integer value is below 100 are listed.
            ecbIllocutionaryForceKind.SetUp<AddIllocutionaryForceKind>(
                UiUtils.AddIllocutionaryForceKindEnum,
                e => (int)e.Value < 100);

            InferOtherData();
        }

        #endregion
        #region Data properties

        internal Locution? Data_AnchorLocution
        {
            get => (Locution)itpkAnchorLocution.SelectedItem!;
        }

        internal Speaker Data_Speaker
        {
            get => (Speaker)itpkSpeaker.SelectedItem!;
        }

        /// <summary>
        /// Trimmed, so surrounding whitespace is never stored.
        /// </summary>
        internal string Data_Content => txContent.Text.Trim();

        internal AddIllocutionaryForceKind? Data_AddIllocutionaryForceKind
        {
            get => (AddIllocutionaryForceKind?)ecbIllocutionaryForceKind.SelectedEnumItem;
        }
        #endregion

        /// <summary>
        /// With an anchor, e.g. a locution by speaker S with content "text", the speaker becomes S
        /// and read-only, the content box gets "text" and the force defaults to Asserting if the
        /// list has items. Without one, the speaker is editable again and the force is cleared and
        /// disabled; the content box keeps its text.
        /// </summary>
        private void InferOtherData()
        {
            var locAnchor = Data_AnchorLocution;

            if (locAnchor != null)
            {
                itpkSpeaker.SelectedItem = locAnchor.Speaker;
                itpkSpeaker.ReadOnly = true;

                txContent.Text = locAnchor.Content;

                if (ecbIllocutionaryForceKind.Items.Count > 0)
                    ecbIllocutionaryForceKind.SelectedEnumItem = AddIllocutionaryForceKind.Asserting;
                ecbIllocutionaryForceKind.Enabled = true;
            }
            else
            {
                itpkSpeaker.ReadOnly = false;

                ecbIllocutionaryForceKind.SelectedItem = null!;
                ecbIllocutionaryForceKind.Enabled = false;
            }
        }

        #region EVENT HANDLING METHODS

        /// <summary>
        /// Puts the cursor in the content box when the dialog first appears.
        /// </summary>
        private void DlgNewProposition_Shown(
            object? sender,
            EventArgs e)
        {
            txContent.Focus();
        }

        /// <summary>
        /// Wired in the designer, so any anchor change re-derives speaker, content and force.
        /// </summary>
        private void itpkAnchorLocution_EditValueChanged(
            object? sender,
            EventArgs e)
        {
            InferOtherData();
        }

        #endregion


        protected override bool ValidateData()
        {
            if (!base.ValidateData())
                return false;

            if (!itpkAnchorLocution.ValidatePicker("Anchor Locution", true))
                return false;

            if (!itpkSpeaker.ValidatePicker("Speaker"))
                return false;

            // Content must be at least one character long.
            if (!txContent.ValidateTextBox("Content", 1, int.MaxValue, true))
                return false;

            // The second argument is true only when no anchor is chosen, the case in which
            // InferOtherData disables the force list.
            if (!ecbIllocutionaryForceKind.ValidateEnumComboBox(
                "Add Illocutionary Force",
                Data_AnchorLocution == null))
                return false;

            return true;
        }
    }
}
