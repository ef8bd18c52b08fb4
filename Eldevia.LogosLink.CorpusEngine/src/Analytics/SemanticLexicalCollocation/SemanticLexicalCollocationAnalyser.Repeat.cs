/*
 * Computes corpus-wide collocations of a focus concept by running one ontology-level analyser per
 * active document ontology and one argumentation-level analyser per active document argumentation
 * model, then merging their per-word distance records. Results come in three layers: merged
 * ontology records, merged argumentation-model records, and an aggregate of those two. The
 * parameters are set through properties, and each setter discards earlier results, so a run
 * reflects only the settings in force when it started. ValidateParameters requires a focus concept
 * and a distance of at least 1 before Analyse fills the counters and dictionaries, which can then
 * be read or rendered as tab-separated tables.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.Basics.DataProcessing;
using ARM = Eldevia.LogosLink.ArgumentationEngine.Analytics.SemanticLexicalCollocation;
using ONT = Eldevia.LogosLink.OntologyEngine.Analytics.SemanticLexicalCollocation;


namespace Eldevia.LogosLink.CorpusEngine.Analytics.SemanticLexicalCollocation
{
    /// <summary>
    /// Acts as a facade over the ontology and argumentation-model analysers and turns their outputs
    /// into this namespace's CollocationDistanceRecord type.
    /// </summary>
    public class SemanticLexicalCollocationAnalyser : CorpusAnalyser
    {

        #region Fields

        private Agent  m_ag = null;
        private Concept m_conFocus = null;
        private int m_iMaxDistance = 0;
        private bool m_bCrossOverSentenceBoundaries = false;
        private bool m_bIncludeNumbers = false;
        private bool m_bIncludeCodes = false;
        private bool m_bIsCaseSensitive = false;
        /// <summary>
        /// Keyed by word; each is replaced with a new empty instance by CleanUpResults rather than
        /// cleared, so a dictionary obtained through a property before a reset still holds the old
        /// results.
        /// </summary>
        private Dictionary< string, CollocationDistanceRecord > m_dicOntologyCollocationsByWord;
        private Dictionary< string, CollocationDistanceRecord > m_dicArgumentationModelCollocationsByWord;
        private Dictionary< string, CollocationDistanceRecord> m_dicAggregatedCollocationsByWord;

        #endregion
        #region Construction

        public SemanticLexicalCollocationAnalyser( Corpus cor )
            : base( cor )
        {
            // Each assignment goes through a setter that calls CleanUpResults, so the three result
            // dictionaries already exist before Prepare runs and before any analysis.
            this.Agent = null;
            this.FocusConcept = null;
            this.MaxDistance = 5;
            this.CrossOverSentenceBoundaries = false;
            this.IncludeNumbers = false;
            this.IncludeCodes = false;
            this.IsCaseSensitive = false;
            // Runs last, after the defaults, so the reference ontology is resolved for this corpus
            // at construction time.
            this.Prepare();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Only the argumentation-model analysers receive the agent; the ontology analysers are
        /// built without it.
        /// </summary>
        public Agent Agent
        {
            get { return m_ag; }
            set
            {
                m_ag = value;
                this.CleanUpResults();
            }
        }

        public Concept FocusConcept
        {
            get { return m_conFocus; }
            set
            {
                m_conFocus = value;
                this.CleanUpResults();
            }
        }

        /// <summary>
        /// Counted in the same units the inner analysers use; ValidateParameters rejects values
        /// below 1.
        /// </summary>
        public int MaxDistance
        {
            get { return m_iMaxDistance; }
            set
            {
                m_iMaxDistance = value;
                this.CleanUpResults();
            }
        }

        public bool CrossOverSentenceBoundaries
        {
            get { return m_bCrossOverSentenceBoundaries; }
            set
            {
                m_bCrossOverSentenceBoundaries = value;
                this.CleanUpResults();
            }
        }

        public bool IncludeNumbers
        {
            get { return m_bIncludeNumbers; }
            set
            {
                m_bIncludeNumbers = value;
                this.CleanUpResults();
            }
        }

        public bool IncludeCodes
        {
            get { return m_bIncludeCodes; }
            set
            {
                m_bIncludeCodes = value;
                this.CleanUpResults();
            }
        }

        public bool IsCaseSensitive
        {
            get { return m_bIsCaseSensitive; }
            set
            {
                m_bIsCaseSensitive = value;
                this.CleanUpResults();
            }
        }

        /// <summary>
        /// Number of ontologies that passed the filter in Analyse, not the number of documents in
        /// the dataset.
        /// </summary>
        public Int32 OntologyCount
        {
            get;
            private set;
        }

        /// <summary>
        /// Sum of the focus-concept occurrence counts reported by each per-ontology analyser.
        /// </summary>
        public Int32 OntologyFocusConceptOccurrenceCount
        {
            get;
            private set;
        }

        public Int32 OntologyCollocationCount
        {
            get;
            private set;
        }

        public IReadOnlyDictionary< string, CollocationDistanceRecord > OntologyCollocationsByWord
        {
            get { return m_dicOntologyCollocationsByWord; }
        }

        public Int32 ArgumentationModelCount
        {
            get;
            private set;
        }

        public Int32 ArgumentationModelFocusConceptOccurrenceCount
        {
            get;
            private set;
        }

        public Int32 ArgumentationModelCollocationCount
        {
            get;
            private set;
        }

        public IReadOnlyDictionary< string, CollocationDistanceRecord > ArgumentationModelCollocationsByWord
        {
            get { return m_dicArgumentationModelCollocationsByWord; }
        }

        /// <summary>
        /// Sum of the ontology and argumentation-model totals, computed without reading the merged
        /// dictionaries.
        /// </summary>
        public Int32 AggregatedFocusConceptOccurrenceCount
        {
            get;
            private set;
        }

        public Int32 AggregatedCollocationCount
        {
            get;
            private set;
        }

        public IReadOnlyDictionary< string, CollocationDistanceRecord > AggregatedCollocationsByWord
        {
            get { return m_dicAggregatedCollocationsByWord; }
        }

        #endregion
        #region Overrides

        public override void Prepare()
        {
            // The base preparation runs first, so the reference ontology lookup sees the prepared
            // base state.
            base.Prepare();

            this.ReferenceOntology = this.GetReferenceOntology();
        }

        #endregion

        #region Methods

        public string ComposeOntologyCollocationsTable( Int32 iDecimalDigits = 2 )
        {
            return ComposeCollocationsTableImpl( m_dicOntologyCollocationsByWord, iDecimalDigits );
        }

        public string ComposeArgumentationModelCollocationsTable( Int32 iDecimalDigits = 2 )
        {
            return ComposeCollocationsTableImpl( m_dicArgumentationModelCollocationsByWord, iDecimalDigits );
        }

        public string ComposeAggregatedCollocationsTable( Int32 iDecimalDigits = 2 )
        {
            return ComposeCollocationsTableImpl( m_dicAggregatedCollocationsByWord, iDecimalDigits );
        }

        /// <summary>
        /// Builds one tab-separated row per word, with a header row of five columns and rows sorted
        /// by word; only the average distance is rounded to the requested number of decimal digits.
        /// </summary>
        private static string ComposeCollocationsTableImpl(
            Dictionary< string, CollocationDistanceRecord > dicData,
            Int32 iDecimalDigits )
        {
            TextTableBuilder ttbOut = new TextTableBuilder( "\t" );
            ttbOut.AddColumns( "Word" );
            ttbOut.AddColumns( "Collocation Count", "Minimum Distance", "Maximum Distance", "Average Distance" );

            foreach( KeyValuePair<string, CollocationDistanceRecord> kvp in dicData.OrderBy( kvp => kvp.Key ) )
            {
                ttbOut.BeginRow();
                ttbOut.AddRowItems( kvp.Key );
                ttbOut.AddRowItems(
                    DataConversion.Int32ToTextCount( kvp.Value.CollocationCount ),
                    DataConversion.Int32ToText( kvp.Value.MinimumDistance ),
                    DataConversion.Int32ToText( kvp.Value.MaximumDistance ),
                    DataConversion.DoubleToText( kvp.Value.AverageDistance, iDecimalDigits ) );
                ttbOut.EndRow();
            }

            return ttbOut.Text;
        }

        #endregion
        #region Analyser Implementation

        /// <summary>
        /// Zeroes every counter in all three layers and allocates fresh dictionaries; called from
        /// each property setter and from the base cleanup path.
        /// </summary>
        protected override void CleanUpResults()
        {
            base.CleanUpResults();

            this.OntologyCount = 0;
            this.OntologyFocusConceptOccurrenceCount = 0;
            this.OntologyCollocationCount = 0;
            m_dicOntologyCollocationsByWord = new Dictionary< string, CollocationDistanceRecord >();

            this.ArgumentationModelCount = 0;
            this.ArgumentationModelFocusConceptOccurrenceCount = 0;
            this.ArgumentationModelCollocationCount = 0;
            m_dicArgumentationModelCollocationsByWord = new Dictionary< string, CollocationDistanceRecord >();

            this.AggregatedFocusConceptOccurrenceCount = 0;
            this.AggregatedCollocationCount = 0;
            m_dicAggregatedCollocationsByWord = new Dictionary< string, CollocationDistanceRecord >();
        }

        /// <summary>
        /// Sets FailMessage and returns false on the first failing check, so only one reason is
        /// reported even when both checks fail.
        /// </summary>
        protected override Boolean ValidateParameters()
        {
            if( this.FocusConcept == null )
            {
                this.FailMessage = "No focus concept has been set.";
                return false;
            }
            if( this.MaxDistance < 1 )
            {
                this.FailMessage = "The maximum distance must be 1 or greater.";
                return false;
            }

            return true;
        }

        protected override Boolean Analyse()
        {
            // An ontology is kept only when its document has an ontology file and its text content
            // is non-empty and in a determined language.
            List< Ontology > lstOntologies = this.Dataset.ActiveDocuments
                .Where( doc => doc.OntologyFile != null )
                .Select( doc => doc.GetOntology() )
                .Where( on => on.TextContent.IsEmpty == false && on.TextContent.Language != ContextEngine.Languages.Language.Undetermined )
                .ToList();

            // Argumentation models must also carry an embedded ontology, in addition to the same
            // text and language conditions as ontologies.
            List< ArgumentationModel > lstArgumentationModels = this.Dataset.ActiveDocuments
                .Where( doc => doc.ArgumentationModelFile != null )
                .Select( doc => doc.GetArgumentationModel() )
                .Where( arm =>
                    arm.EmbeddedOntology != null &&
                    arm.TextContent.IsEmpty == false &&
                    arm.TextContent.Language != ContextEngine.Languages.Language.Undetermined )
                .ToList();

            // The run fails only when both lists are empty; an empty list of one kind alone is
            // analysed as a layer with no records.
            if( lstOntologies.Count == 0 && lstArgumentationModels.Count == 0 )
            {
                this.FailMessage = "There are no active documents with embedded ontologies or argumentation models having text contents in a known language, so the analytics cannot be carried out.";
                return false;
            }

            // Reserves one unit per dataset plus one for each of the three merge steps; with 3
            // ontologies and 2 models the total is 3 + 1 + 2 + 1 + 1 = 8.
            this.StartProgressReporting( lstOntologies.Count + 1 + lstArgumentationModels.Count + 1 + 1 );
            Int32 iProgress = 0;
            // This comparer drives all three groupings, so when case is ignored "Word" and "word"
            // merge, and the group takes the key of the first record found.
            StringComparer stcsCaseSensitive = this.IsCaseSensitive ? StringComparer.InvariantCulture : StringComparer.InvariantCultureIgnoreCase;

            this.OntologyCount = lstOntologies.Count;
            // Every inner analyser gets a copy of this analyser's current settings; a null result
            // signals failure, and the run then stops with false.
            Dictionary< Ontology, ONT.SemanticLexicalCollocationAnalyser > dicOntologyAnalysers = this.AnalyseDatasets(
                lstOntologies,
                on => new ONT.SemanticLexicalCollocationAnalyser( on )
                {
                    FocusConcept = this.FocusConcept,
                    MaxDistance = this.MaxDistance,
                    CrossOverSentenceBoundaries = this.CrossOverSentenceBoundaries,
                    IncludeNumbers = this.IncludeNumbers,
                    IncludeCodes =  this.IncludeCodes,
                    IsCaseSensitive = this.IsCaseSensitive
                },
                ref iProgress );
            if( dicOntologyAnalysers == null )
                return false;

            this.OntologyCollocationCount = dicOntologyAnalysers.Values.Sum( ana => ana.CollocationCount );
            this.OntologyFocusConceptOccurrenceCount = dicOntologyAnalysers.Values.Sum( ana => ana.FocusConceptOccurrenceCount );
            // The grouping yields one entry per word, so the Add below cannot meet a duplicate
            // key, because keys that differ under the grouping comparer also differ under the
            // dictionary's default comparer.
            foreach( IGrouping< String, ONT.CollocationDistanceRecord > grp in
                dicOntologyAnalysers.Values.SelectMany( ana => ana.CollocationsByWord )
                    .GroupBy( kvp => kvp.Key, kvp => kvp.Value, stcsCaseSensitive ) )
            {
                // Counts add up, the shortest and longest distances are kept, and averages are
                // weighted by collocation count, so records with counts 2 and 6 and averages 1.5
                // and 3.0 merge to (3 + 18) / 8 = 2.625.
                CollocationDistanceRecord cdrAggregated = new CollocationDistanceRecord(
                    grp.Sum( cdr => cdr.CollocationCount ),
                    grp.Min( cdr => cdr.MinimumDistance ),
                    grp.Max( cdr => cdr.MaximumDistance ),
                    grp.WeightedAverage( cdr => cdr.AverageDistance, cdr => ( Double ) cdr.CollocationCount ) );
                m_dicOntologyCollocationsByWord.Add( grp.Key, cdrAggregated );
            }
            this.ReportProgress( ++iProgress );

            this.ArgumentationModelCount = lstArgumentationModels.Count;
            // Speaker is set to null and Agent is passed through; CrossOverSentenceBoundaries is
            // not among the settings copied to these analysers.
            Dictionary< ArgumentationModel, ARM.SemanticLexicalCollocationAnalyser > dicAmAnalysers = this.AnalyseDatasets(
                lstArgumentationModels,
                arm => new ARM.SemanticLexicalCollocationAnalyser( arm )
                {
                    Speaker = null,
                    Agent = this.Agent,
                    FocusConcept = this.FocusConcept,
                    MaxDistance = this.MaxDistance,
                    IncludeNumbers = this.IncludeNumbers,
                    IncludeCodes =  this.IncludeCodes,
                    IsCaseSensitive = this.IsCaseSensitive
                },
                ref iProgress );
            if( dicAmAnalysers == null )
                return false;


            this.ArgumentationModelCollocationCount = dicAmAnalysers.Values.Sum( ana => ana.CollocationCount );
            this.ArgumentationModelFocusConceptOccurrenceCount = dicAmAnalysers.Values.Sum( ana => ana.FocusConceptOccurrenceCount );

            // Same merge rule as for ontologies, converting the argumentation-level records into
            // this namespace's record type.
            foreach( IGrouping< String, ARM.CollocationDistanceRecord > grp in
                dicAmAnalysers.Values.SelectMany( ana => ana.CollocationsByWord )
                    .GroupBy( kvp => kvp.Key, kvp => kvp.Value, stcsCaseSensitive ) )
            {
                CollocationDistanceRecord cdrAggregated = new CollocationDistanceRecord(
                    grp.Sum( cdr => cdr.CollocationCount ),
                    grp.Min( cdr => cdr.MinimumDistance ),
                    grp.Max( cdr => cdr.MaximumDistance ),
                    grp.WeightedAverage( cdr => cdr.AverageDistance, cdr => ( Double ) cdr.CollocationCount ) );
                m_dicArgumentationModelCollocationsByWord.Add( grp.Key, cdrAggregated );
            }
            this.ReportProgress( ++iProgress );

            // Totals are summed directly, while the per-word dictionaries are merged again below.
            this.AggregatedCollocationCount = this.OntologyCollocationCount + this.ArgumentationModelCollocationCount;
            this.AggregatedFocusConceptOccurrenceCount = this.OntologyFocusConceptOccurrenceCount + this.ArgumentationModelFocusConceptOccurrenceCount;

            // Both layers' merged dictionaries are fed through the same grouping, so a word
            // present in both layers gets a single aggregated record.
            foreach( IGrouping< String, CollocationDistanceRecord > grp in
                new Dictionary< String, CollocationDistanceRecord >[]
                    {
                        m_dicOntologyCollocationsByWord,
                        m_dicArgumentationModelCollocationsByWord
                    }
                    .SelectMany( dic => dic )
                    .GroupBy( kvp => kvp.Key, kvp => kvp.Value, stcsCaseSensitive ) )
            {
                // Because each layer average is already weighted by its count, weighting them
                // again by count gives the same result as averaging over all original records at
                // once.
                CollocationDistanceRecord cdrAggregated = new CollocationDistanceRecord(
                    grp.Sum( cdr => cdr.CollocationCount ),
                    grp.Min( cdr => cdr.MinimumDistance ),
                    grp.Max( cdr => cdr.MaximumDistance ),
                    grp.WeightedAverage( cdr => cdr.AverageDistance, cdr => ( Double ) cdr.CollocationCount ) );
                m_dicAggregatedCollocationsByWord.Add( grp.Key, cdrAggregated );
            }

            // Final progress step for the aggregate merge, followed by closing the progress report
            // before success is returned.
            this.ReportProgress( ++iProgress );
            this.EndProgressReporting();
            return true;
        }

        #endregion
    }
}
