/*
 * Export page for an agency model. SetUp stores the loaded model before calling base.SetUp, so
 * LoadedDataset already returns it. DatasetKind tags the export as the AgencyModel kind.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel
   {
    internal partial class PageAgencyModelExport : PageDatasetExport
       {
        private LoadedAgencyModel m_laym;

        public PageAgencyModelExport()
           {
            InitializeComponent();
            }

        /// <summary>
        /// Must run before the export page is used, otherwise LoadedDataset is null.
        /// </summary>
        internal void SetUp( LoadedAgencyModel laym )
           {
            m_laym = laym;
            base.SetUp();
            }

        internal override DatasetKind DatasetKind
           {
            get { return DatasetKind.AgencyModel; }
            }

        protected override LoadedDataset LoadedDataset
           {
            get { return m_laym; }
            }
        }
    }
