/*
 * Properties page for an agency model that also shows its dataset context in an embedded viewer.
 * SetUp stores the model before the base setup. ShowData fills the base fields, then the viewer,
 * then resizes the structure panel around it.
 */
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel
   {
    internal partial class PageAgencyModelProperties : PageDatasetProperties
       {
        private LoadedAgencyModel m_laym;

        public PageAgencyModelProperties()
           {
            InitializeComponent();
            dsctxvMain.LabelWidth = LabelWidth;
            dsctxvMain.BoxHeight = BoxHeight;
            // Before opening the embedded dataset window, the handler closes the model window's
            // backstage. The ?. passes a null id when no element is given. The cast throws if the
            // element is not an Item.
            dsctxvMain.DatasetNavRequested += ( _, e ) =>
               {
                m_laym.DatasetWindow.CloseBackstage();
                ServiceFacade.OpenEmbeddedDatasetWindow( e.Dataset, ( ( Item ) e.Element )?.Id );
                };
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

        /// <summary>
        /// The viewer is set up after the base fields, and the panel is adjusted last so it fits
        /// the viewer's filled content.
        /// </summary>
        protected override void ShowData()
           {
            base.ShowData();
            dsctxvMain.SetUp( m_laym );
            AdjustStructurePanel( dsctxvMain );
            }

        private void dpivProvider_DatasetLocated(object sender, DatasetLocationEventArgs e)
           {
            ServiceFacade.OpenDatasetWindow( e.DatasetFilename, e.ElementId, false );
            }
        }
    }
