/*
 * Holds the loaded context that context analyser pages share, set by SetUp, and disposes the
 * designer container before the base page.
 */
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Context.Analytics
{
    partial class PageAnalyserContext
    {
        protected LoadedContext? m_lcx;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
    }
}
