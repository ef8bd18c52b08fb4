/*
 * Lets the user choose which unused question-set parts to prune and returns the choices as
 * QuestionSetPruneOptions.
 */
using Eldevia.LogosLink.AgencyEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.QuestionSet
{
    internal partial class DlgPruneQuestionSetOptions : Form
    {
        public DlgPruneQuestionSetOptions()
        {
            InitializeComponent();
        }

        internal QuestionSetPruneOptions Data_Options
        {
            get
            {
                // Builds a fresh options object from the three checkboxes on each read.
                return new QuestionSetPruneOptions()
                {
                    PruneOptionLists = chkPruneOptionLists.Checked,
                    PruneEntityLists = chkPruneEntityLists.Checked,
                    PruneQuestionGroups = chkPruneQuestionGroups.Checked
                };
            }
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            // No checks are made, so OK with every box cleared is accepted.
            DialogResult = DialogResult.OK;
        }
    }
}
