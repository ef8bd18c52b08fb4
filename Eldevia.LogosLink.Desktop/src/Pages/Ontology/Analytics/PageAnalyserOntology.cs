using Eldevia.LogosLink.OntologyEngine;
using DevExpress.XtraEditors.Controls;
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics
{
    /// <summary>
    /// A base class, from which all analyser pages for ontologies are derived
    ///
    /// Version of April 23, 2026.
    /// </summary>
    internal partial class PageAnalyserOntology: PageAnalyser
    {
        #region Attributes

        /// <summary>
        /// Holds the same object passed to the base SetUp, so LoadedDataset and derived pages see
        /// one ontology. Null until SetUp has run.
        /// </summary>
        protected LoadedOntology m_lon;

        #endregion Attributes
        #region Constructors etc.

        /// <summary>
        /// Constructor.
        /// </summary>
        public PageAnalyserOntology()
        {
            InitializeComponent();
        }
        #endregion Constructors etc.
        #region Setup

        /// <summary>
        /// Sets up the analyser with an ontology in memory. Task-specific
        /// variable initialisations must also be overridden in derived classes.
        ///
        /// Version of 3 April 2026.
        /// </summary>
        /// <param name="lon"></param>
        /// <param name="strTitle"></param>
        /// <param name="bAllowChartResize"></param>
        /// <param name="bAllowChartToggleValues"></param>
        protected void SetUp(LoadedOntology lon, string strTitle, bool bAllowChartResize, bool bAllowChartToggleValues)
        {
            // Stored before the base setup runs, so LoadedDataset already returns this ontology if
            // the base setup reads it.
            m_lon = lon;
            base.SetUp(lon, strTitle, bAllowChartResize, bAllowChartToggleValues);
        }


        /// <summary>
        /// Sets up the analyser with an ontology in memory. Task-specific
        /// variable initialisations must also be overridden in derived classes.
        ///
        /// Must be overridden in all derived classes.
        /// </summary>
        /// <param name="lon">The ontology to be analysed.</param>
        internal virtual void SetUp(LoadedOntology lon)
        {
            // Derived pages must override this. The base version does no setup.
            ExceptionUtils.NewNotImplementedException_Derived();
        }


        #endregion Setup

        #region Base class forwards

        protected override LoadedDataset LoadedDataset
        {
            // Null until SetUp has run.
            get { return m_lon; }
        }

        #endregion Base class forwards
    } // PageAnalyserOntology
} // Namespace
