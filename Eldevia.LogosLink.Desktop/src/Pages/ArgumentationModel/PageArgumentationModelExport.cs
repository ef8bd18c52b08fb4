/*
 * Export page for one loaded argumentation model. It reports its dataset kind as
 * ArgumentationModel and exposes the model stored by SetUp as LoadedDataset.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    internal partial class PageArgumentationModelExport : PageDatasetExport
    {
        public PageArgumentationModelExport()
        {
            InitializeComponent();
        }

        internal void SetUp(LoadedArgumentationModel larm)
        {
            // Stored before the base SetUp so LoadedDataset is not null if that setup reads it.
            m_larm = larm;
            SetUp();
        }

        internal override DatasetKind DatasetKind => DatasetKind.ArgumentationModel;

        protected override LoadedDataset LoadedDataset => m_larm;
    }
}
