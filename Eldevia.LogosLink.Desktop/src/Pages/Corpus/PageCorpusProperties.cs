/*
 * Shows a loaded corpus's file-naming setting and the folder it is saved to, and writes a changed
 * naming choice back to the corpus when the combo box is validated. SetUp stores the corpus and
 * fills the combo box with its enum items. ShowData then reads both values from that stored
 * corpus.
 */
using System.ComponentModel;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Common;
using BetterEnums = Eldevia.LogosLink.CorpusEngine.BetterEnums;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    internal partial class PageCorpusProperties : PageDatasetProperties
    {
        #region Instance data

        /// <summary>
        /// Stays null until SetUp runs, and LoadedDataset, ShowData and the validation handler all
        /// read it, so the page cannot show or edit anything before SetUp.
        /// </summary>
        private LoadedCorpus m_lcor;

        #endregion

        public PageCorpusProperties() {
            InitializeComponent();
        }

        #region Internal methods

        internal void SetUp(LoadedCorpus lcor) {
            m_lcor = lcor;

            // Set up combo boxes
            ecbNameFilesAfter.SetUp(BetterEnums.NameFilesAfterPropertyEnum);

            base.SetUp();
        }

        #endregion

        #region Internal properties

        internal override DatasetKind DatasetKind {
            get {
                return DatasetKind.Corpus;
            }
        }

        #endregion

        #region Protected properties

        protected override LoadedDataset LoadedDataset {
            get {
                return m_lcor;
            }
        }

        #endregion

        #region Protected methods

        protected override void ShowData() {
            base.ShowData();

            // Enum-type Metadata
            ecbNameFilesAfter.SelectedEnumItem = m_lcor.Corpus.NameFilesAfterProperty;

            // Non-editable
            pbxSavedTo.Text = m_lcor.PersistencePath;
            AdjustStructurePanel(pbxSavedTo);
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Setting e.Cancel when SetProperty fails keeps focus in the combo box, so the rejected
        /// choice has to be corrected before the user can leave.
        /// </summary>
        private void ecbNameFilesAfter_Validating(object sender, CancelEventArgs e) {
            // nameof ties the property name to the corpus member, so renaming that member changes
            // this argument as well.
            e.Cancel = !UiUtils.SetProperty(m_lcor.Corpus, nameof(m_lcor.Corpus.NameFilesAfterProperty), ecbNameFilesAfter.SelectedEnumItem,
                "Name Files After Property", ecbNameFilesAfter, LoadedDataset);
        }

        #endregion
    }
}
