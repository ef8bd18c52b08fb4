using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop.Dialogs.AgencyModel {
    internal partial class DlgResponsePartItem : Form {
        public DlgResponsePartItem() : base() {
            InitializeComponent();
        }

        //--- set up
        internal void SetUp(DialogMode dm, string strItem) {
            //--- set up controls
            this.txText.Text = strItem;

            //--- adapt dialogue to current mode
            switch(dm) {
                case DialogMode.AddNew:
                    // Divide starts checked, so "a, b. c" becomes three items "a", "b" and "c";
                    // text of only delimiters and spaces passes validation yet yields no items.
                    this.Text = "Add Item";

                    //--- "Divide" enabled and checked by default
                    this.chkDivide.Checked = true;
                    break;

                case DialogMode.Edit:
                    // Hidden and never checked in this mode, so an edited item always comes back
                    // as one unsplit string.
                    this.Text = "Edit Item";

                    //--- hide "Divide"
                    this.chkDivide.Visible = false;
                    break;

                default:
                    // Only AddNew and Edit are supported; any other mode throws.
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("dialog mode", dm);
            }
        }

        //--- constitution of response part item is determined by "Divide" flag:
        //--- if it is checked where it is visible, divide input text by
        //--- delimiter charas, return resulting array, else return input text
        internal IEnumerable<string> Data_Items => this.chkDivide.Checked ?
            this.txText.Text.Split(new char[] { ',', '.', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(str => str.Trim()).Where(str => str.Length > 0) :
            [this.txText.Text];

        //--- data validation
        private bool ValidateData() {
            //--- Text, mandatory
            if(!this.txText.ValidateTextBox("Item Text", 1, 1024, true)) {
                return false;
            }

            return true;
        }

        //--- event handlers: buttons
        //---   OK
        private void buOk_Click(System.Object sender, System.EventArgs e) {
            //--- exit here if data isn't valid
            if(!ValidateData()) {
                // OK has no DialogResult of its own, so returning here keeps the dialog open.
                return;
            }

            //--- indicate successful input
            this.DialogResult = DialogResult.OK;
        }
    }
}
