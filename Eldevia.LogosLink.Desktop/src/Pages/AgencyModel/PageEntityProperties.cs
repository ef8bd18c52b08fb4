/*
 * Properties page for an entity, showing its owner entity list, name and description. SetUp stores
 * the entity before the base setup so AgencyModelElement returns it. Edits are written back when a
 * text box validates.
 */
using System.ComponentModel;
using Eldevia.LogosLink.AgencyEngine;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel
   {
    internal partial class PageEntityProperties : PageAgencyModelElementProperties
       {
        public PageEntityProperties()
           {
            InitializeComponent();
            // The name box gets focus when the page is shown, and its text colour is refreshed
            // whenever the settings change.
            FocusOnShown = txName;
            UiUtils.SetPrincipalTextColour(txName);
            }

        internal void SetUp( LoadedAgencyModel laym, Entity en )
           {
            Entity = en;
            base.SetUp( laym, en );
            }

        internal Entity Entity { get; private set; }

        protected internal override AgencyModelElement AgencyModelElement
           {
            get { return Entity; }
            }

        protected internal override void RefreshSettings()
           {
            base.RefreshSettings();
            UiUtils.SetPrincipalTextColour(txName);
            }

        protected internal override void ShowData()
           {
            // Whether the owner list shows identifiers follows the model window's ShowIdentifiers
            // option.
            dnOwnerEntityList.Text = UiUtils.EntityListToDisplay(Entity.OwnerEntityList, m_laym.AgencyModelWindow.Options.ShowIdentifiers);
            txName.Text = Entity.Name;
            txDescription.Text = Entity.Description;
            base.ShowData();
            }

        private void txName_Validating( object sender, CancelEventArgs e )
           {
            // If SetProperty returns false, Cancel keeps focus in the box. Only name changes pass
            // RaiseElementChanged, so description edits raise no element change.
            e.Cancel = !UiUtils.SetProperty( Entity, "Name", txName.Text, "Name", txName, m_laym, RaiseElementChanged );
            }

        private void txDescription_Validating( object sender, CancelEventArgs e )
           {
            e.Cancel = !UiUtils.SetProperty( Entity, "Description", txDescription.Text, "Description", txDescription, m_laym );
            }
        }
    }
