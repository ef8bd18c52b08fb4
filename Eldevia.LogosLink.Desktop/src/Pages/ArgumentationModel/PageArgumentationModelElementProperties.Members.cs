/*
 * Holds the loaded argumentation model that derived property pages use for display and change
 * handling, plus the designer container that this page disposes before its base.
 */
using System.ComponentModel;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    partial class PageArgumentationModelElementProperties
    {
        /// <summary>
        /// Null until SetUp stores the model.
        /// </summary>
        protected LoadedArgumentationModel? m_larm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
    }
}
