using System;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Controls {
    /// <summary>
    /// wrapper for a <see cref="TextBox"/>, making it anonymised, i.e. not readable and not validatable if corresponding
    /// "Anonymise" flag is set
    /// </summary>
    public class AnonymisableTextBox : TextBox {
        //--- internal state
        private Func<bool> m_funcGetAnonymise;

        //--- internals
        //---   set_up
        internal void SetUp(Func<bool> funcGetAnonymise) {
            //--- store func
            this.m_funcGetAnonymise = funcGetAnonymise;

            //--- refresh ui
            RefreshUI();
        }

        //---   refresh_ui
        internal void RefreshUI() {
            //--- read_only/validate?
            if(!this.m_funcGetAnonymise()) {
                //--- not anonymised: read_write, validate
                base.ReadOnly = false;
                // SetUp must run before this; with no func stored, the check above throws.
                base.CausesValidation = true;
                return;
            }

            //--- anonymised: read_only, don't validate
            base.ReadOnly = true;
            base.CausesValidation = false;
            // The entered text is overwritten, and the read-write branch never restores it, so it
            // has to be reloaded after anonymising is switched off.
            this.Text = "(anonymised)";
        }

        //--- construction: default
    }
}
