/*
 * Declares the controls that InitializeComponent creates and wires, and disposes the designer
 * container, if one exists, before passing disposal to the base page.
 */
namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    internal partial class PageAgreeingProperties
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// This page's InitializeComponent does not assign this field, so the null check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.WizardEnumComboBox wecbType;
        private System.Windows.Forms.Label label3;
        private Basics.WinForms.Controls.DisplayNav dnContentRephrase;
        private System.Windows.Forms.Label label4;
    }
}
