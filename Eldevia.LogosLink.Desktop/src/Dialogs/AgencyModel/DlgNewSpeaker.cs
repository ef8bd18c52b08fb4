using System;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Dialogs.AgencyModel {
    internal partial class DlgNewSpeaker : DlgNewAgencyModelElement {
        public DlgNewSpeaker() : base() {
            InitializeComponent();

            //--- set up composite principal text element
            UiUtils.SetPrincipalTextColour(this.txName);
        }

        //--- set up
        internal void SetUp(LoadedAgencyModel laym, string strName) {
            //--- call base
            SetUp(laym);
            
            //--- set up speaker name control
            this.txName.Text = strName;
        }

        //--- editable state
        internal string Data_Name => this.txName.Text.Trim();

        //--- validation
        protected override bool ValidateData() {
            //--- call base
            if(!base.ValidateData()) {
                // Base checks run first; when they fail, the name is not checked at all.
                return false;
            }

            //--- Name, mandatory
            if(!this.txName.ValidateTextBox("Name", 1, 128, true)) {
                // The name must be 1 to 128 characters; Data_Name hands it out trimmed.
                return false;
            }

            return true;
        }
    }
}
