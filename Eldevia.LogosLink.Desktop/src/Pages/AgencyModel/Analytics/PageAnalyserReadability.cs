/*
 * Shows readability analytics for a loaded agency model: SetUp builds a ReadabilityAnalyser over
 * the model's text content, and ShowData hands the model and the analyser to the report viewer
 * that fills the page.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common.Analytics.Readability;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics
{
    internal partial class PageAnalyserReadability : PageAnalyserAgencyModel
    {
        private ReadabilityAnalyser m_ana;

        public PageAnalyserReadability()
        {
            InitializeComponent();

            FocusOnShown = rarevMain;
        }

        internal override void SetUp(LoadedAgencyModel laym)
        {
            base.SetUp(laym, "Readability Analytics", false, false);           

            m_ana = new ReadabilityAnalyser(m_laym.AgencyModel.TextContent);
        }

        protected override Common.Analyser Analyser => m_ana;
        

        protected internal override void ShowData()
        {
            // No analyser status is checked here; the viewer is set up again with the same model
            // and analyser each time ShowData runs.
            rarevMain.SetUp(m_laym, m_ana);
        }
    }
}
