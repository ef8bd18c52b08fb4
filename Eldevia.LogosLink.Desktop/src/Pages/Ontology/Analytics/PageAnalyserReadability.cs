using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common.Analytics.Readability;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics
{
    /// <summary>
    /// Analyses readability of an ontology report.
    ///
    /// Version of April 16, 2026.
    /// </summary>
    internal partial class PageAnalyserReadability: PageAnalyserOntology
    {
        #region Attributes

        // Readability analyser
        private ReadabilityAnalyser m_ana;

        #endregion Attributes
        #region Constructors etc.

        /// <summary>
        /// Constructor.
        /// </summary>
        public PageAnalyserReadability()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because rarevMain is created there and would still
            // be null before it.
            FocusOnShown = rarevMain;
        }
        #endregion Constructors etc.
        #region Setup

        /// <summary>
        /// Sets up the analyser with a dataset in memory. Task-specific
        /// variable initialisations must also be overridden in derived classes.
        ///
        /// Version of 14 April 2026.
        /// </summary>
        /// <param name="lon">The ontology to be analysed.</param>
        internal override void SetUp(LoadedOntology lon)
        {
            // Must run before the next line, because it assigns m_lon, which the analyser is built
            // from. Both chart options are off for this page.
            SetUp(lon, "Readability Analytics", false, false);
            // Each call replaces the analyser with one for the new ontology's text.
            m_ana = new ReadabilityAnalyser(m_lon.Ontology.TextContent);
        }

        #endregion Setup

        #region Base class back forwards

        /// <summary>
        /// Version of 3.4.2026.
        /// </summary>
        protected override Common.Analyser Analyser
        {
            // Null until SetUp has run.
            get { return m_ana; }
        }


        #endregion Base class back forwards

        #region Display

        /// <summary>
        /// The readability analysis results must be manually arranged in a
        /// way faithful to the empirical procedure.
        /// </summary>
        protected internal override void ShowData()
        {
            // Relies on SetUp having run, because both m_lon and m_ana are null before it.
            rarevMain.SetUp(m_lon, m_ana);
        }
        #endregion Display
    } // PageAnalyserReadability
} // Namespace
