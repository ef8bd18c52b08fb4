/*
 * Collects the inputs for a new theme in a loaded context: a parent theme and a name, alongside
 * the identifier handled by the base dialog. SetUp passes the context to the base and fills the
 * parent picker with all themes, preselecting thParent. ValidateData requires a parent and a name.
 */
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using System;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Dialogs.Context
{
    // Dialog "New Theme": concrete case of abstract DlgNewContextElement; adds a name and a mandatory parent theme.

    internal partial class DlgNewTheme : DlgNewContextElement
    {
        public DlgNewTheme()
        {
            InitializeComponent();
            UiUtils.SetPrincipalTextColour(this.txName);
        }


        internal void SetUp(LoadedContext lcx, Eldevia.LogosLink.ContextEngine.Theme thParent)
        {
            base.SetUp(lcx);
            this.itpkParentTheme.SetUp(lcx, true, lcx.Context.Themes, thParent);
        }


        internal string Data_Name
        {
            // Trimmed on every read, so "  Ethics " yields "Ethics".
            get { return (this.txName.Text.Trim()); }
        }


        internal Eldevia.LogosLink.ContextEngine.Theme? Data_ParentTheme
        {
            // The as cast yields null rather than throwing when nothing, or something other than a
            // Theme, is selected.
            get { return (this.itpkParentTheme.SelectedItem as Eldevia.LogosLink.ContextEngine.Theme); }
        }


        /// <summary>
        /// Checks run in the order base, parent, name and stop at the first failure. The name must
        /// be 1 to 128 characters.
        /// </summary>
        protected override bool ValidateData()
        {
            // Maybe base class has a problem.
            if (!base.ValidateData())
            {
                return false;
            }

            // Missing or inappropriate selection of a parent theme?
            if (!this.itpkParentTheme.ValidatePicker("Parent", true))
            {
                return false;
            }

            // Name missing, too short or too long?
            if (!this.txName.ValidateTextBox("Name", 1, 128, true))
            {
                return false;
            }

            return (true);
        }


        private void DlgNewTheme_Shown(Object sender, EventArgs e)
        {
            // With automatic identifiers, focus starts on the name; otherwise it starts on the
            // base dialog's identifier field.
            if (ServiceFacade.AppSettings.Settings.AutoGenerateIdentifiers)
            {
                txName.Focus();
            }
            else
            {
                this.idtxIdentifier.Focus();
            }
        }
    }
}
