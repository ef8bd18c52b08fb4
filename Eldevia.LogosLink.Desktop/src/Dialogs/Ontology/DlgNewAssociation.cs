/*
 * Collects an identifier, an owner category and a name for each of the two ends of a new
 * association, on top of the inherited new-element dialog. SetUp wires the editors and pickers to
 * the loaded ontology. ValidateData adds checks for both groups after the base checks, and the
 * Data_ properties give the trimmed or selected values afterwards.
 */
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop.Dialogs.Ontology
{
    internal partial class DlgNewAssociation : DlgNewOntologyElement
    {
        public DlgNewAssociation()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(txPrimaryName);
            UiUtils.SetPrincipalTextColour(txSecondaryName);
        }

        internal void SetUp(LoadedOntology lon, Category? caPrimaryOwner, string? strPrimaryName)
        {
            // The base set-up runs first, and every editor and picker below is then given m_lon.
            SetUp(lon);
            idtxPrimaryIdentifier.SetUp(m_lon);
            idtxSecondaryIdentifier.SetUp(m_lon);

            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                idtxPrimaryIdentifier.SetAutoText();
                idtxSecondaryIdentifier.SetAutoText();
            }

            // Only the primary owner picker is preselected with caPrimaryOwner; the secondary
            // picker starts with no choice.
            itpkPrimaryOwner.SetUp(m_lon, false, m_lon!.Ontology.Categories, caPrimaryOwner);
            itpkSecondaryOwner.SetUp(m_lon, false, m_lon!.Ontology.Categories);
            txPrimaryName.Text = strPrimaryName;
        }

        internal string Data_PrimaryIdentifier => idtxPrimaryIdentifier.Text.Trim();
        /// <summary>
        /// Gives null when nothing is picked or the pick is not a Category.
        /// </summary>
        internal Category? Data_PrimaryOwner => itpkPrimaryOwner.SelectedItem as Category;
        internal string Data_PrimaryName => txPrimaryName.Text.Trim();

        internal string Data_SecondaryIdentifier => idtxSecondaryIdentifier.Text.Trim();
        internal Category? Data_SecondaryOwner => itpkSecondaryOwner.SelectedItem as Category;
        internal string Data_SecondaryName => txSecondaryName.Text.Trim();

        protected override bool ValidateData()
        {
            if (!base.ValidateData()) return false;

            // Checks run primary then secondary, top to bottom, and stop at the first failure, so
            // fields after it are not checked.
            if (!idtxPrimaryIdentifier.ValidateTextBox("Primary Identifier")) return false;
            if (!itpkPrimaryOwner.ValidatePicker("Primary Owner", false)) return false;
            if (!txPrimaryName.ValidateTextBox("Primary Name", 1, 128, true)) return false;

            if (!idtxSecondaryIdentifier.ValidateTextBox("Secondary Identifier")) return false;
            if (!itpkSecondaryOwner.ValidatePicker("Secondary Owner", false)) return false;
            if (!txSecondaryName.ValidateTextBox("Secondary Name", 1, 128, true)) return false;
            return true;
        }

        void DlgNewEntity_Shown(object? sender, System.EventArgs e)
        {
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                // With this setting on, SetUp has already called SetAutoText on both identifiers,
                // so focus starts on the primary name.
                txPrimaryName.Focus();
            }
            else
            {
                idtxIdentifier.Focus();
            }
        }
    }
}
