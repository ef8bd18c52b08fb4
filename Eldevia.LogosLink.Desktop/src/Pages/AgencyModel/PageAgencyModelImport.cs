/*
 * Import page for an agency model. SetUp stores the loaded model before base.SetUp, so
 * LoadedDataset returns it from then on. DatasetKind marks the import as AgencyModel.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel
   {
    internal partial class PageAgencyModelImport : PageDatasetImport
       {
        private LoadedAgencyModel m_laym;

        public PageAgencyModelImport()
           {
            InitializeComponent();
            }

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
