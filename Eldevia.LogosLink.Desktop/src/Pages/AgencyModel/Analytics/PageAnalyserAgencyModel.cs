/*
 * Presents an analyser page for a loaded agency model. The protected SetUp stores the model in
 * m_laym and passes it on to the base SetUp. The LoadedDataset override returns that same field,
 * so code in the base class works on this model.
 */
using Eldevia.Basics.Infrastructure;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics {
   internal class PageAnalyserAgencyModel : PageAnalyser {
      protected LoadedAgencyModel m_laym;

      private System.ComponentModel.IContainer components;

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         components = new System.ComponentModel.Container();
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      }

      public PageAnalyserAgencyModel() {
         InitializeComponent();
      }

      protected void SetUp(LoadedAgencyModel laym, string strTitle, bool bAllowChartResize, bool bAllowChartToggleValues) {
         m_laym = laym;
         base.SetUp(laym, strTitle, bAllowChartResize, bAllowChartToggleValues);
      }

      /// <summary>
      /// Each derived page must override this entry point, because this version only raises a
      /// not-implemented exception.
      /// </summary>
      internal virtual void SetUp(LoadedAgencyModel laym) { ExceptionUtils.NewNotImplementedException_Derived(); }
      protected override LoadedDataset LoadedDataset => m_laym;
   }
}
