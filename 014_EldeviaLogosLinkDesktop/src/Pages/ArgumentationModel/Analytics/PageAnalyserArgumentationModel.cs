using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    /// <summary>
    /// Base for analytics chart pages that work over a loaded argumentation model.
    /// </summary>
    internal class PageAnalyserArgumentationModel : PageAnalyser
    {
        protected LoadedArgumentationModel m_larm;

        private IContainer components;

        public PageAnalyserArgumentationModel()
        {
            InitializeComponent();
        }

        protected void SetUp(LoadedArgumentationModel larm, string strTitle,
            bool bAllowChartResize, bool bAllowChartToggleValues)
        {
            // Stored before base.SetUp, so LoadedDataset already returns this model during the
            // base setup.
            m_larm = larm;
            base.SetUp(larm, strTitle, bAllowChartResize, bAllowChartToggleValues);
        }

        internal virtual void SetUp(LoadedArgumentationModel larm)
            => ExceptionUtils.NewNotImplementedException_Derived();

        /// <summary>
        /// This is null until SetUp has run.
        /// </summary>
        protected override LoadedDataset LoadedDataset => m_larm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
