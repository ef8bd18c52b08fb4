using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.AgencyEngine.Analytics.ContextCoverage;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.ContextCoverage;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.OntologyEngine.Analytics.ContextCoverage;
using System.Collections.Generic;
using System.Linq;
using OntologyCoverageAnalyser = Eldevia.LogosLink.OntologyEngine.Analytics.ContextCoverage.ContextCoverageAnalyser;
using ArgumentationCoverageAnalyser = Eldevia.LogosLink.ArgumentationEngine.Analytics.ContextCoverage.ContextCoverageAnalyser;
using AgencyCoverageAnalyser = Eldevia.LogosLink.AgencyEngine.Analytics.ContextCoverage.ContextCoverageAnalyser;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.ContextCoverage
{
    /// <summary>
    /// Context coverage analyser for corpora.
    /// </summary>
    public class ContextCoverageAnalyser : CorpusAnalyser
    {
        #region Constructor
        /// <summary>
        /// Creates a Context Coverage Analyser for a corpus.
        /// </summary>
        /// <param name="cor">The corpus to be analysed.</param>
        public ContextCoverageAnalyser(Corpus cor)
            : base(cor)
        {
            // The default Beta is 2. It is set before Prepare so that the weighted scores have a
            // defined Beta from the start.
            Beta = 2;
            Prepare();
        }
        #endregion

        #region Settable properties
        /// <summary>
        /// The beta value to be used for calculating weighted F-values. Note that
        /// because of the nature of natural language, it is highly recommended to
        /// use a value of 2 because here modelled elements are more relevant than
        /// their lacking.
        /// </summary>
        public double Beta
        {
            get
            {
                return m_dBeta;
            }
            set
            {
                m_dBeta = value;
                // Changing Beta invalidates every weighted score, so all results are cleared and
                // must be recomputed.
                CleanUpResults();
            }
        }
        private double m_dBeta;
        #endregion

        #region Properties for corpus results
        /// <summary>
        /// Read out the count of covering corpus elements.
        /// </summary>
        public CoverageRecord CorpusElementCoverage
        {
            get
            {
                return m_crCorpusElement;
            }
        }
        private CoverageRecord m_crCorpusElement;

        /// <summary>
        /// Read out the count of covering topics.
        /// </summary>
        public CoverageRecord CorpusTopicCoverage
        {
            get
            {
                return m_crCorpusTopic;
            }
        }
        private CoverageRecord m_crCorpusTopic;

        /// <summary>
        /// Read out the count of covering authors.
        /// </summary>
        public CoverageRecord CorpusAuthorCoverage
        {
            get
            {
                return m_crCorpusAuthor;
            }
        }
        private CoverageRecord m_crCorpusAuthor;

        /// <summary>
        /// Read out the count of covering Linked Context Elements.
        /// </summary>
        public CoverageRecord CorpusLinkedContextElementCoverage
        {
            get
            {
                return m_crCorpusLinkedContextElement;
            }
        }
        private CoverageRecord m_crCorpusLinkedContextElement;

        /// <summary>
        /// Read out the count of covering Linked Themes.
        /// </summary>
        public CoverageRecord CorpusLinkedThemeCoverage
        {
            get
            {
                return m_crCorpusLinkedTheme;
            }
        }
        private CoverageRecord m_crCorpusLinkedTheme;

        /// <summary>
        /// Read out the count of covering Linked Agents.
        /// </summary>
        public CoverageRecord CorpusLinkedAgentCoverage
        {
            get
            {
                return m_crCorpusLinkedAgent;
            }
        }
        private CoverageRecord m_crCorpusLinkedAgent;

        /// <summary>
        /// Read out the overall corpus coverage.
        /// </summary>
        public double CorpusOverallCoverage
        {
            get;
            private set;
        }

        /// <summary>
        /// Read out the overall corpus weighted coverage.
        /// </summary>
        public double CorpusOverallCoverageWeighted
        {
            get;
            private set;
        }
        #endregion

        #region Properties for ontology results
        /// <summary>
        /// The total number of ontologies analysed.
        /// </summary>
        public int OntologyCount
        {
            get;
            private set;
        }

        /// <summary>
        /// Read out the structural coverage of ontology elements.
        /// </summary>
        public CoverageRecord OntologyElementCoverage
        {
            get
            {
                return m_crOntologyElement;
            }
        }
        private CoverageRecord m_crOntologyElement;

        /// <summary>
        /// Read out the structural coverage of entities.
        /// </summary>
        public CoverageRecord OntologyEntityCoverage
        {
            get
            {
                return m_crOntologyEntity;
            }
        }
        private CoverageRecord m_crOntologyEntity;

        /// <summary>
        /// Read out the structural coverage of categories.
        /// </summary>
        public CoverageRecord OntologyCategoryCoverage
        {
            get
            {
                return m_crOntologyCategory;
            }
        }
        private CoverageRecord m_crOntologyCategory;

        /// <summary>
        /// Read out the structural coverage of atoms.
        /// </summary>
        public CoverageRecord OntologyAtomCoverage
        {
            get
            {
                return m_crOntologyAtom;
            }
        }
        private CoverageRecord m_crOntologyAtom;

        /// <summary>
        /// Read out the ontology coverage of Linked Context Elements.
        /// </summary>
        public CoverageRecord OntologyLinkedContextElementCoverage
        {
            get
            {
                return m_crOntologyLinkedContextElement;
            }
        }
        private CoverageRecord m_crOntologyLinkedContextElement;

        /// <summary>
        /// Read out the ontology coverage of Linked Themes.
        /// </summary>
        public CoverageRecord OntologyLinkedThemeCoverage
        {
            get
            {
                return m_crOntologyLinkedTheme;
            }
        }
        private CoverageRecord m_crOntologyLinkedTheme;

        /// <summary>
        /// Read out the ontology coverage of Linked Positions.
        /// </summary>
        public CoverageRecord OntologyLinkedPositionCoverage
        {
            get
            {
                return m_crOntologyLinkedPosition;
            }
        }
        private CoverageRecord m_crOntologyLinkedPosition;

        /// <summary>
        /// Read out the ontology coverage of Linked Agents.
        /// </summary>
        public CoverageRecord OntologyLinkedAgentCoverage
        {
            get
            {
                return m_crOntologyLinkedAgent;
            }
        }
        private CoverageRecord m_crOntologyLinkedAgent;

        /// <summary>
        /// Read out the overall ontology coverage.
        /// </summary>
        public double OntologyOverallCoverage
        {
            get;
            private set;
        }

        /// <summary>
        /// Read out the overall ontology weighted coverage.
        /// </summary>
        public double OntologyOverallCoverageWeighted
        {
            get;
            private set;
        }
        #endregion

        #region Properties for argumentation results
        /// <summary>
        /// The total count of all embedded argumentation models.
        /// </summary>
        public int ArgumentationModelCount
        {
            get;
            private set;
        }

        /// <summary>
        /// Read out the count of covering Argumentation Model Elements.
        /// </summary>
        public CoverageRecord ArgumentationModelElementCoverage
        {
            get
            {
                return m_crArgumentationModelElement;
            }
        }
        private CoverageRecord m_crArgumentationModelElement;

        /// <summary>
        /// Read out the count of covering speakers.
        /// </summary>
        public CoverageRecord ArgumentationModelSpeakerCoverage
        {
            get
            {
                return m_crArgumentationModelSpeaker;
            }
        }
        private CoverageRecord m_crArgumentationModelSpeaker;

        /// <summary>
        /// Read out the count of covering propositions.
        /// </summary>
        public CoverageRecord ArgumentationModelPropositionCoverage
        {
            get
            {
                return m_crArgumentationModelProposition;
            }
        }
        private CoverageRecord m_crArgumentationModelProposition;

        /// <summary>
        /// Read out the count of covering Linked Context Elements.
        /// </summary>
        public CoverageRecord ArgumentationModelLinkedContextElementCoverage
        {
            get
            {
                return m_crArgumentationModelLinkedContextElement;
            }
        }
        private CoverageRecord m_crArgumentationModelLinkedContextElement;

        /// <summary>
        /// Read out the count of covering Linked Themes.
        /// </summary>
        public CoverageRecord ArgumentationModelLinkedThemeCoverage
        {
            get
            {
                return m_crArgumentationModelLinkedTheme;
            }
        }
        private CoverageRecord m_crArgumentationModelLinkedTheme;

        /// <summary>
        /// Read out the count of covering Linked Positions.
        /// </summary>
        public CoverageRecord ArgumentationModelLinkedPositionCoverage
        {
            get
            {
                return m_crArgumentationModelLinkedPosition;
            }
        }
        private CoverageRecord m_crArgumentationModelLinkedPosition;

        /// <summary>
        /// Read out the count of covering linked agents.
        /// </summary>
        public CoverageRecord ArgumentationModelLinkedAgentCoverage
        {
            get
            {
                return m_crArgumentationModelLinkedAgent;
            }
        }
        private CoverageRecord m_crArgumentationModelLinkedAgent;

        /// <summary>
        /// Read out the overall coverage of the embedded argumentation models.
        /// </summary>
        public double ArgumentationModelOverallCoverage
        {
            get;
            private set;
        }

        /// <summary>
        /// Read out the overall weighted coverage of the embedded argumentation
        /// models.
        /// </summary>
        public double ArgumentationModelOverallCoverageWeighted
        {
            get;
            private set;
        }
        #endregion

        #region Properties for agency results
        /// <summary>
        /// Read out the count of embedded agency models.
        /// </summary>
        public int AgencyModelCount
        {
            get;
            private set;
        }

        /// <summary>
        /// Read out the count of covering Agency Model Elements.
        /// </summary>
        public CoverageRecord AgencyModelElementCoverage
        {
            get
            {
                return m_crAgencyModelElement;
            }
        }
        private CoverageRecord m_crAgencyModelElement;

        /// <summary>
        /// Read out the count of covering speakers.
        /// </summary>
        public CoverageRecord AgencyModelSpeakerCoverage
        {
            get
            {
                return m_crAgencyModelSpeaker;
            }
        }
        private CoverageRecord m_crAgencyModelSpeaker;

        /// <summary>
        /// Read out the count of covering response parts.
        /// </summary>
        public CoverageRecord AgencyModelResponsePartCoverage
        {
            get
            {
                return m_crAgencyModelResponsePart;
            }
        }
        private CoverageRecord m_crAgencyModelResponsePart;

        /// <summary>
        /// Read out the count of covering Linked Context Elements.
        /// </summary>
        public CoverageRecord AgencyModelLinkedContextElementCoverage
        {
            get
            {
                return m_crAgencyModelLinkedContextElement;
            }
        }
        private CoverageRecord m_crAgencyModelLinkedContextElement;

        /// <summary>
        /// Read out the count of covering Linked Positions.
        /// </summary>
        public CoverageRecord AgencyModelLinkedPositionCoverage
        {
            get
            {
                return m_crAgencyModelLinkedPosition;
            }
        }
        private CoverageRecord m_crAgencyModelLinkedPosition;

        /// <summary>
        /// Read out the count of covering linked agents.
        /// </summary>
        public CoverageRecord AgencyModelLinkedAgentCoverage
        {
            get
            {
                return m_crAgencyModelLinkedAgent;
            }
        }
        private CoverageRecord m_crAgencyModelLinkedAgent;

        /// <summary>
        /// Read out the overall coverage of the embedded agency models.
        /// </summary>
        public double AgencyModelOverallCoverage
        {
            get;
            private set;
        }

        /// <summary>
        /// Read out the overall weighted coverage of the embedded agency models.
        /// </summary>
        public double AgencyModelOverallCoverageWeighted
        {
            get;
            private set;
        }
        #endregion

        #region Properties for aggregated results
        /// <summary>
        /// Read out the count of covering elements of document embeddings.
        /// </summary>
        public CoverageRecord AggregatedElementCoverage
        {
            get
            {
                return m_crAggregatedElement;
            }
        }
        private CoverageRecord m_crAggregatedElement;

        /// <summary>
        /// Read out the count of covering context elements of document embeddings.
        /// </summary>
        public CoverageRecord AggregatedLinkedContextElementCoverage
        {
            get
            {
                return m_crAggregatedLinkedContextElement;
            }
        }
        private CoverageRecord m_crAggregatedLinkedContextElement;

        /// <summary>
        /// Read out the count of covering themes of document embeddings.
        /// </summary>
        public CoverageRecord AggregatedLinkedThemeCoverage
        {
            get
            {
                return m_crAggregatedLinkedTheme;
            }
        }
        private CoverageRecord m_crAggregatedLinkedTheme;

        /// <summary>
        /// Read out the count of covering positions of document embeddings.
        /// </summary>
        public CoverageRecord AggregatedLinkedPositionCoverage
        {
            get
            {
                return m_crAggregatedLinkedPosition;
            }
        }
        private CoverageRecord m_crAggregatedLinkedPosition;

        /// <summary>
        /// Read out the count of covering agents of document embeddings.
        /// </summary>
        public CoverageRecord AggregatedLinkedAgentCoverage
        {
            get
            {
                return m_crAggregatedLinkedAgent;
            }
        }
        private CoverageRecord m_crAggregatedLinkedAgent;

        /// <summary>
        /// Read out the overall coverage of the document embeddings.
        /// </summary>
        public double AggregatedOverallCoverage
        {
            get;
            private set;
        }

        /// <summary>
        /// Read out the overall weighted coverage of the document embeddings.
        /// </summary>
        public double AggregatedOverallCoverageWeighted
        {
            get;
            private set;
        }
        #endregion

        #region Table data output
        /// <summary>
        /// Compose a tab-separated table with corpus coverage summary.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits for coverage
        /// values.</param>
        /// <returns>A table with coverage summary, for display in a reporting text
        /// control.</returns>
        public string ComposeCorpusCoverageTable(int iDecimalDigits = 2)
        {
            // All summary tables share the same four columns, so rows from different levels line
            // up when shown together.
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns("Element Kind");
            ttb.AddColumns("Cover Count", "Total Count", "Coverage");
            AddTableRowForKind(ttb, "Corpus Element", CorpusElementCoverage,
                iDecimalDigits);
            AddTableRowForKind(ttb, "Topic", CorpusTopicCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Author", CorpusAuthorCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Context Element",
                CorpusLinkedContextElementCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Theme", CorpusLinkedThemeCoverage,
                iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", CorpusLinkedAgentCoverage,
                iDecimalDigits);
            return ttb.Text;
        }

        /// <summary>
        /// Compose a tab-separated table with ontology coverage summary.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits for coverage
        /// values.</param>
        /// <returns>A table with coverage summary, for display in a reporting text
        /// control.</returns>
        public string ComposeOntologyCoverageTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns("Element Kind");
            ttb.AddColumns("Cover Count", "Total Count", "Coverage");
            AddTableRowForKind(ttb, "Ontology Element", OntologyElementCoverage,
                iDecimalDigits);
            AddTableRowForKind(ttb, "Entity", OntologyEntityCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Category", OntologyCategoryCoverage,
                iDecimalDigits);
            AddTableRowForKind(ttb, "Atom", OntologyAtomCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Context Element",
                OntologyLinkedContextElementCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Theme",  OntologyLinkedThemeCoverage,
                iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position",
                OntologyLinkedPositionCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent",  OntologyLinkedAgentCoverage,
                iDecimalDigits);
            return ttb.Text;
        }

        /// <summary>
        /// Compose a tab-separated table with argumentation model coverage summary.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits for coverage
        /// values.</param>
        /// <returns>A table with coverage summary, for display in a reporting text
        /// control.</returns>
        public string ComposeArgumentationModelCoverageTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns("Element Kind");
            ttb.AddColumns("Cover Count", "Total Count", "Coverage");
            AddTableRowForKind(ttb, "Argumentation Model Element",
                ArgumentationModelElementCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Speaker", ArgumentationModelSpeakerCoverage,
                iDecimalDigits);
            AddTableRowForKind(ttb, "Proposition",
                ArgumentationModelPropositionCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Context Element",
                ArgumentationModelLinkedContextElementCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Theme", 
                ArgumentationModelLinkedThemeCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", 
                ArgumentationModelLinkedPositionCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", 
                ArgumentationModelLinkedAgentCoverage, iDecimalDigits);
            return ttb.Text;
        }

        /// <summary>
        /// Compose a tab-separated table with agency model coverage summary.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits for coverage
        /// values.</param>
        /// <returns>A table with coverage summary, for display in a reporting text
        /// control.</returns>
        public string ComposeAgencyModelCoverageTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns("Element Kind");
            ttb.AddColumns("Cover Count", "Total Count", "Coverage");
            AddTableRowForKind(ttb, "Agency Model Element",
                AgencyModelElementCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Speaker", AgencyModelSpeakerCoverage,
                iDecimalDigits);
            AddTableRowForKind(ttb, "Response Part",
                AgencyModelResponsePartCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Context Element",
                AgencyModelLinkedContextElementCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", 
                AgencyModelLinkedPositionCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent", 
                AgencyModelLinkedAgentCoverage, iDecimalDigits);
            return ttb.Text;
        }

        /// <summary>
        /// Compose a tab-separated table with aggregated coverage summary.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits for coverage
        /// values.</param>
        /// <returns>A table with coverage summary, for display in a reporting text
        /// control.</returns>
        public string ComposeAggregatedCoverageTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns("Element Kind");
            ttb.AddColumns("Cover Count", "Total Count", "Coverage");
            AddTableRowForKind(ttb, "Element", AggregatedElementCoverage,
                iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Context Element",
                AggregatedLinkedContextElementCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Theme",
                AggregatedLinkedThemeCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Position", 
                AggregatedLinkedPositionCoverage, iDecimalDigits);
            AddTableRowForKind(ttb, "Linked Agent",
                AggregatedLinkedAgentCoverage, iDecimalDigits);
            return ttb.Text;
        }

        /// <summary>
        /// Add a coverage record to a table builder, for an embedding overview
        /// table.
        /// </summary>
        /// <param name="ttb">The table builder to use.</param>
        /// <param name="strKind">The kind of elements being reported.</param>
        /// <param name="cr">The coverage record to use.</param>
        /// <param name="iDecimalDigits">The number of decimal digits for coverage
        /// values.</param>
        private static void AddTableRowForKind(TextTableBuilder ttb, string strKind,
            CoverageRecord cr, int iDecimalDigits)
        {
            // This writes one row per element kind: the cover count, the total count and the
            // coverage ratio rounded to the requested number of digits.
            ttb.AddFullRow(strKind, DataConversion.Int32ToText(cr.CoverCount),
                DataConversion.Int32ToText(cr.TotalCount),
                DataConversion.DoubleToText(cr.Coverage, iDecimalDigits));
        }
        #endregion //Table data output

        #region Analysis
        /// <summary>
        /// Clean up all result fields.
        /// </summary>
        protected override void CleanUpResults()
        {
            // Coverage records are reset to null and overall values to NaN. Reading a record
            // property before a successful analysis therefore gives null, and any table composer
            // will fail on such a record.
            base.CleanUpResults();
            //Corpus level
            m_crCorpusElement = null;
            m_crCorpusTopic = null;
            m_crCorpusAuthor = null;
            m_crCorpusLinkedContextElement = null;
            m_crCorpusLinkedTheme = null;
            m_crCorpusLinkedAgent = null;
            // NaN marks an overall value that has not been computed. It is kept distinct from a
            // real zero coverage.
            CorpusOverallCoverage = double.NaN;
            CorpusOverallCoverageWeighted = double.NaN;

            //Ontology level
            OntologyCount = 0;
            m_crOntologyElement = null;
            m_crOntologyEntity = null;
            m_crOntologyCategory = null;
            m_crOntologyAtom = null;
            m_crOntologyLinkedContextElement = null;
            m_crOntologyLinkedTheme = null;
            m_crOntologyLinkedPosition = null;
            m_crOntologyLinkedAgent = null;
            OntologyOverallCoverage = double.NaN;
            OntologyOverallCoverageWeighted = double.NaN;

            //Argumentation model level
            ArgumentationModelCount = 0;
            m_crArgumentationModelElement = null;
            m_crArgumentationModelSpeaker = null;
            m_crArgumentationModelProposition = null;
            m_crArgumentationModelLinkedContextElement = null;
            m_crArgumentationModelLinkedTheme = null;
            m_crArgumentationModelLinkedPosition = null;
            m_crArgumentationModelLinkedAgent = null;
            ArgumentationModelOverallCoverage = double.NaN;
            ArgumentationModelOverallCoverageWeighted = double.NaN;

            //Agency model level
            AgencyModelCount = 0;
            m_crAgencyModelElement = null;
            m_crAgencyModelSpeaker = null;
            m_crAgencyModelResponsePart = null;
            m_crAgencyModelLinkedContextElement = null;
            m_crAgencyModelLinkedPosition = null;
            m_crAgencyModelLinkedAgent = null;
            AgencyModelOverallCoverage = double.NaN;
            AgencyModelOverallCoverageWeighted = double.NaN;

            //Aggregated level
            m_crAggregatedElement = null;
            m_crAggregatedLinkedContextElement = null;
            m_crAggregatedLinkedTheme = null;
            m_crAggregatedLinkedPosition = null;
            m_crAggregatedLinkedAgent = null;
            AggregatedOverallCoverage = double.NaN;
            AggregatedOverallCoverageWeighted = double.NaN;
        }

        /// <summary>
        /// Prepare the analytical process.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // The reference context is resolved once here and reused by Analyse. It must be
            // resolved again through Prepare if the active documents change.
            ReferenceContext = GetReferenceContext();
        }

        /// <summary>
        /// Analyse the assigned corpus.
        /// </summary>
        /// <returns>True if the analysis succeeded, false otherwise.</returns>
        protected override bool Analyse()
        {
            // Analysis cannot run without the reference context set in Prepare. In that case the
            // method fails with a message instead of throwing.
            if (ReferenceContext == null)
            {
                FailMessage = "A reference context for the active documents could not be "
                    + "determined, so the analytics cannot be carried out.";
                return false;
            }
            //Prepare ontology embeddings
            List<Ontology> dsOntologies = new List<Ontology>();
            // The dataset's own ontology is included only when it exists and has an embedded
            // context. Ontologies without a context cannot be measured against the reference
            // context.
            if (Dataset.EmbeddedOntology?.EmbeddedContext != null)
                dsOntologies.Add(Dataset.EmbeddedOntology);
            // Topic ontologies are added alongside the dataset ontology. If one ontology object is
            // reachable from more than one source, it appears more than once in this list.
            dsOntologies.AddRange(Dataset.ActiveTopics
                .Where(to => to.EmbeddedOntology != null)
                .Select(to => to.EmbeddedOntology)
                .Where(on => on.EmbeddedContext != null));
            // Document ontologies are loaded through GetOntology for each active document that
            // names an ontology file. The embedded context is then read from the result without a
            // null test.
            dsOntologies.AddRange(
                Dataset.ActiveDocuments.Where(doc => (doc.OntologyFile != null))
                .Select(doc => doc.GetOntology()).Where(on => on.EmbeddedContext != null));

            //Prepare argumentation model embeddings
            List<ArgumentationModel> dsArgumentationModels =
                new List<ArgumentationModel>();
            dsArgumentationModels.AddRange(Dataset.ActiveDocuments
                .Where(doc => (doc.ArgumentationModelFile != null))
                .Select(doc => doc.GetArgumentationModel())
                .Where(arm => arm.EmbeddedContext != null));

            //Prepare agency model embeddings
            List<AgencyModel> dsAgencyModels = new List<AgencyModel>();
            dsAgencyModels.AddRange(Dataset.ActiveDocuments
                .Where(doc => (doc.AgencyModelFile != null))
                .Select(doc => doc.GetAgencyModel())
                .Where(aym => aym.EmbeddedContext != null));

            //Prepare status reporting
            StartProgressReporting(3 + dsOntologies.Count + 1
                + dsArgumentationModels.Count + 1 + dsAgencyModels.Count + 1 + 1);
            int iProgress = 0;

            //Analyse the corpus
            //Analyse the corpus with respect to topics and authors
            int iTopicCheck = Dataset.ActiveTopics.Count(to => to.LinkedTheme != null);
            int iAuthorCheck = Dataset.ActiveAuthors
                .Count(au => au.LinkedAgents.Count > 0);
            m_crCorpusTopic = new CoverageRecord(Dataset.ActiveTopics.Count,
                iTopicCheck);
            m_crCorpusAuthor = new CoverageRecord(Dataset.ActiveAuthors.Count,
                iAuthorCheck);
            // The corpus element record pools topics and authors into one count. Two topics out of
            // four and one author out of one gives 3 out of 5, not the mean of 0.5 and 1.
            m_crCorpusElement = new CoverageRecord(Dataset.ActiveTopics.Count
                + Dataset.ActiveAuthors.Count, iTopicCheck + iAuthorCheck);
            ReportProgress(++iProgress);
            //Analyse the corpus with respect to linked context elements
            int iThemeCheck = ReferenceContext.Themes.Count(th =>
                Dataset.ActiveTopics.Any(to => (to.LinkedTheme?.Identifier == th.Identifier)));
            // Each reference agent counts once if any active author lists an agent with the same
            // identifier.
            int iAgentCheck = ReferenceContext.Agents.Count(ag =>
                Dataset.ActiveAuthors.Any(au => au.LinkedAgents
                .Any(agCheck => (agCheck.Identifier == ag.Identifier))));
            m_crCorpusLinkedTheme = new CoverageRecord(ReferenceContext.Themes.Count,
                iThemeCheck);
            m_crCorpusLinkedAgent = new CoverageRecord(ReferenceContext.Agents.Count,
                iAgentCheck);
            // Themes and agents are pooled the same way as topics and authors above.
            m_crCorpusLinkedContextElement = new CoverageRecord(
                ReferenceContext.Themes.Count + ReferenceContext.Agents.Count,
                iThemeCheck + iAgentCheck);
            ReportProgress(++iProgress);
            //Calculate the corpus' overall performance statistics
            CorpusOverallCoverage = (2 * CorpusLinkedContextElementCoverage.Coverage
                * CorpusElementCoverage.Coverage)
                / (CorpusLinkedContextElementCoverage.Coverage
                + CorpusElementCoverage.Coverage);
            // This is the F-beta form of the same two coverages. With Beta = 2 the factor is 1 + 4
            // = 5, and linked context coverage is multiplied by 4 in the denominator. For 0.5 and
            // 0.8 it gives 5 * 0.4 / (2.0 + 0.8) ≈ 0.714. Both coverages at zero again give NaN.
            CorpusOverallCoverageWeighted = ((1 + (Beta * Beta))
                * CorpusLinkedContextElementCoverage.Coverage
                * CorpusElementCoverage.Coverage)
                / ((Beta * Beta * CorpusLinkedContextElementCoverage.Coverage)
                + CorpusElementCoverage.Coverage);
            ReportProgress(++iProgress);

            //Analyse the ontology
            Dictionary<Ontology, OntologyCoverageAnalyser> odsOntologyAnalysers =
                AnalyseDatasets(dsOntologies, on =>
                    new OntologyCoverageAnalyser(on) { Beta = Beta }, ref iProgress);
            // A null dictionary means one of the ontology analyses failed. The whole analysis
            // stops here, and the ontology count and every later level keep their cleared values.
            if (odsOntologyAnalysers == null)
                return false;
            OntologyCount = dsOntologies.Count;

            //Collect the coverage statistics from all analysers
            m_crOntologyElement = CoverageRecord.Aggregate(odsOntologyAnalysers
                .Values.Select(ana => ana.OntologyElementCoverage));
            m_crOntologyEntity = CoverageRecord.Aggregate(odsOntologyAnalysers
                .Values.Select(ana => ana.EntityCoverage));
            m_crOntologyCategory = CoverageRecord.Aggregate(odsOntologyAnalysers
                .Values.Select(ana => ana.CategoryCoverage));
            m_crOntologyAtom = CoverageRecord.Aggregate(odsOntologyAnalysers
                .Values.Select(ana => ana.AtomCoverage));

            m_crOntologyLinkedContextElement = CoverageRecord.Aggregate(
                odsOntologyAnalysers.Values.Select(ana =>
                ana.LinkedContextElementCoverage));
            m_crOntologyLinkedTheme = CoverageRecord.Aggregate(
                odsOntologyAnalysers.Values.Select(ana => ana.LinkedThemeCoverage));
            m_crOntologyLinkedPosition = CoverageRecord.Aggregate(
                odsOntologyAnalysers.Values.Select(ana => ana.LinkedPositionCoverage));
            m_crOntologyLinkedAgent = CoverageRecord.Aggregate(
                odsOntologyAnalysers.Values.Select(ana => ana.LinkedAgentCoverage));

            // The ontology overall values are the average of each analyser's own overall value.
            // They are not computed from the aggregated records above, so the two can differ.
            OntologyOverallCoverage = odsOntologyAnalysers.Values
                .AverageValues(ana => ana.OverallCoverage);
            OntologyOverallCoverageWeighted = odsOntologyAnalysers.Values
                .AverageValues(ana => ana.OverallCoverageWeighted);
            ReportProgress(++iProgress);

            //Analyse the argumentation models
            Dictionary<ArgumentationModel, ArgumentationCoverageAnalyser> odsArgumentationModelAnalysers =
                AnalyseDatasets(dsArgumentationModels, arm =>
                    new ArgumentationCoverageAnalyser(arm) { Beta = Beta }, ref iProgress);
            // This stops on a failed argumentation model analysis, in the same way as the ontology
            // step.
            if (odsArgumentationModelAnalysers == null)
                return false;
            ArgumentationModelCount = dsArgumentationModels.Count;

            //Collect the coverage statistics from all analysers
            m_crArgumentationModelElement = 
                CoverageRecord.Aggregate(odsArgumentationModelAnalysers
                .Values.Select(ana => ana.ArgumentationModelElementCoverage));
            m_crArgumentationModelSpeaker = CoverageRecord.Aggregate(
                odsArgumentationModelAnalysers
                .Values.Select(ana => ana.SpeakerCoverage));
            m_crArgumentationModelProposition = CoverageRecord.Aggregate(
                odsArgumentationModelAnalysers
                .Values.Select(ana => ana.PropositionCoverage));

            m_crArgumentationModelLinkedContextElement = CoverageRecord.Aggregate(
                odsArgumentationModelAnalysers.Values.Select(ana =>
                ana.LinkedContextElementCoverage));
            m_crArgumentationModelLinkedTheme = CoverageRecord.Aggregate(
                odsArgumentationModelAnalysers.Values.Select(ana =>
                ana.LinkedThemeCoverage));
            m_crArgumentationModelLinkedPosition = CoverageRecord.Aggregate(
                odsArgumentationModelAnalysers.Values.Select(ana =>
                ana.LinkedPositionCoverage));
            m_crArgumentationModelLinkedAgent = CoverageRecord.Aggregate(
                odsArgumentationModelAnalysers.Values.Select(ana =>
                ana.LinkedAgentCoverage));

            ArgumentationModelOverallCoverage = odsArgumentationModelAnalysers.Values
                .AverageValues(ana => ana.OverallCoverage);
            ArgumentationModelOverallCoverageWeighted =
                odsArgumentationModelAnalysers.Values
                .AverageValues(ana => ana.OverallCoverageWeighted);
            ReportProgress(++iProgress);

            //Analyse the agency models
            Dictionary<AgencyModel, AgencyCoverageAnalyser> odsAgencyModelAnalysers =
                AnalyseDatasets(dsAgencyModels, aym =>
                    new AgencyCoverageAnalyser(aym) { Beta = Beta }, ref iProgress);
            // This stops on a failed agency model analysis, in the same way as the ontology step.
            if (odsAgencyModelAnalysers == null)
                return false;
            AgencyModelCount = dsAgencyModels.Count;

            //Collect the coverage statistics from all analysers
            m_crAgencyModelElement = CoverageRecord.Aggregate(
                odsAgencyModelAnalysers
                .Values.Select(ana => ana.AgencyModelElementCoverage));
            m_crAgencyModelSpeaker = CoverageRecord.Aggregate(
                odsAgencyModelAnalysers
                .Values.Select(ana => ana.SpeakerCoverage));
            m_crAgencyModelResponsePart = CoverageRecord.Aggregate(
                odsAgencyModelAnalysers
                .Values.Select(ana => ana.ResponsePartCoverage));
            
            m_crAgencyModelLinkedContextElement = CoverageRecord.Aggregate(
                odsAgencyModelAnalysers.Values.Select(ana =>
                ana.LinkedContextElementCoverage));
            m_crAgencyModelLinkedPosition = CoverageRecord.Aggregate(
                odsAgencyModelAnalysers.Values.Select(ana =>
                ana.LinkedPositionCoverage));
            m_crAgencyModelLinkedAgent = CoverageRecord.Aggregate(
                odsAgencyModelAnalysers.Values.Select(ana =>
                ana.LinkedAgentCoverage));

            AgencyModelOverallCoverage = odsAgencyModelAnalysers.Values
                .AverageValues(ana => ana.OverallCoverage);
            AgencyModelOverallCoverageWeighted = odsAgencyModelAnalysers.Values
                .AverageValues(ana => ana.OverallCoverageWeighted);
            ReportProgress(++iProgress);

            //Calculate the average to get the aggregated analytics
            m_crAggregatedElement = CoverageRecord.Aggregate(
                CorpusElementCoverage, OntologyElementCoverage,
                ArgumentationModelElementCoverage, AgencyModelElementCoverage);
            m_crAggregatedLinkedContextElement = CoverageRecord.Aggregate(
                CorpusLinkedContextElementCoverage, OntologyLinkedContextElementCoverage,
                ArgumentationModelLinkedContextElementCoverage,
                AgencyModelLinkedContextElementCoverage);
            // Agency models have no linked theme record, so only three sources feed this
            // aggregate. The agency model table likewise has no theme row.
            m_crAggregatedLinkedTheme = CoverageRecord.Aggregate(
                CorpusLinkedThemeCoverage, OntologyLinkedThemeCoverage,
                ArgumentationModelLinkedThemeCoverage);
            // The corpus level has no linked position record, so positions are aggregated from the
            // three embedding levels only.
            m_crAggregatedLinkedPosition = CoverageRecord.Aggregate(
                OntologyLinkedPositionCoverage,
                ArgumentationModelLinkedPositionCoverage,
                AgencyModelLinkedPositionCoverage);
            m_crAggregatedLinkedAgent = CoverageRecord.Aggregate(
                CorpusLinkedAgentCoverage, OntologyLinkedAgentCoverage,
                ArgumentationModelLinkedAgentCoverage, AgencyModelLinkedAgentCoverage);

            // The overall values of the four levels are averaged with equal weight, however many
            // ontologies or models each level holds. The result depends on how AverageValues
            // treats a NaN from a level whose inputs were all zero.
            AggregatedOverallCoverage = new List<double>(new double[] {
                CorpusOverallCoverage, OntologyOverallCoverage,
                ArgumentationModelOverallCoverage, AgencyModelOverallCoverage })
                .AverageValues();
            AggregatedOverallCoverageWeighted = new List<double>(new double[] {
                CorpusOverallCoverageWeighted, OntologyOverallCoverageWeighted,
                ArgumentationModelOverallCoverageWeighted, AgencyModelOverallCoverageWeighted })
                .AverageValues();
            ReportProgress(++iProgress);

            //Finalise the analytics process
            EndProgressReporting();
            return true;
        }
        #endregion //Analysis
    }
}
