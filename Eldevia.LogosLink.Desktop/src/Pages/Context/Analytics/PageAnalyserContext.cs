/*
 * Base for context analyser pages. The four-argument SetUp stores the context and then runs the
 * generic analyser setup. LoadedDataset exposes the stored context to that base.
 */
namespace Eldevia.LogosLink.Desktop.Pages.Context.Analytics
{
    partial class PageAnalyserContext : PageAnalyser
    {
        public PageAnalyserContext()
        {
            InitializeComponent();
        }

        protected void SetUp(LoadedContext lcx, string strTitle, bool bAllowChartResize, bool bAllowChartToggleValues)
        {
            // Stored before base.SetUp so that LoadedDataset already returns this context during
            // that call.
            m_lcx = lcx;
            base.SetUp(lcx, strTitle, bAllowChartResize, bAllowChartToggleValues);
        }

        internal virtual void SetUp(LoadedContext lcx) => ExceptionUtils.NewNotImplementedException_Derived();

        protected override LoadedDataset LoadedDataset => m_lcx;
    }
}
