using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
    /// <summary>
    /// Backstage "Sharing" page of a corpus window. It states whether the loaded corpus is shared;
    /// the shared-corpus commands themselves are on the ribbon.
    /// </summary>
    internal class PageCorpusSharing : PageDatasetSharing
    {
        #region Instance data

        private LoadedCorpus m_lcor;

        #endregion

        #region Internal methods

        internal void SetUp(LoadedCorpus lcor)
        {
            m_lcor = lcor;

            SetTitleAndInfo("Share " + BetterEnums.DatasetKindEnum.AllItems[DatasetKind].Text,
                m_lcor.IsShared ? "This corpus is shared." : "This corpus is not shared.");
        }

        #endregion

        #region Properties

        internal override DatasetKind DatasetKind => DatasetKind.Corpus;

        protected override LoadedDataset LoadedDataset => m_lcor;

        #endregion
    }
}
