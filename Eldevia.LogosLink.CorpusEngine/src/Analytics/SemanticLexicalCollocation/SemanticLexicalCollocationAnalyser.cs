using System.Linq;
using System.Collections.Generic;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.OntologyEngine.Analytics.SemanticLexicalCollocation;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.SemanticLexicalCollocation;
using SlcAnalyserOnt = Eldevia.LogosLink.OntologyEngine.Analytics.SemanticLexicalCollocation.SemanticLexicalCollocationAnalyser;
using SlcAnalyserArm = Eldevia.LogosLink.ArgumentationEngine.Analytics.SemanticLexicalCollocation.SemanticLexicalCollocationAnalyser;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.SemanticLexicalCollocation
{
	/// <summary>
	/// Represents the semantic lexical collocation analyser for a corpus.
	/// </summary>
	public class SemanticLexicalCollocationAnalyser
		: CorpusAnalyser
	{
		// ----- constructors -----

		/// <summary>
		/// Initialises a semantic lexical collocation analyser.
		/// </summary>
		/// <param name="cor">The corpus to be analysed.</param>
		public SemanticLexicalCollocationAnalyser(Corpus cor)
			: base(cor)
		{
			// initialise parameters and outcomes variables
			this.Agent = null;
			// Each setter calls CleanUpResults, so these assignments also create the empty result
			// dictionaries before Prepare runs.
			this.FocusConcept = null;
			this.MaxDistance = 5;
			this.CrossOverSentenceBoundaries = false;
			this.IncludeNumbers = false;
			this.IncludeCodes = false;
			this.IncludeUrls = false;
			this.IsCaseSensitive = false;

			// initially prepare the analyser
			Prepare();
		}

		// ----- public parameters -----

		/// <summary>
		/// Retrieves or sets the agent whose assertions are to be analysed.
		/// </summary>
		public Agent? Agent
		{
			get => this.m_agtAgent;
			set
			{
				// Every parameter setter discards earlier outcomes, so results never mix with a
				// different setting.
				this.m_agtAgent = value;
				CleanUpResults();
			}
		}
		private Agent? m_agtAgent;

		/// <summary>
		/// Retrieves or sets the target concept to find the collocations for locally.
		/// </summary>
		public Concept? FocusConcept
		{
			get => this.m_conFocusConcept;
			set
			{
				this.m_conFocusConcept = value;
				CleanUpResults();
			}
		}
		private Concept? m_conFocusConcept;

		/// <summary>
		/// Retrieves or sets the maximum distance at which a word is still associated with a concept.
		/// </summary>
		public int MaxDistance
		{
			get => this.m_iMaxDistance;
			set
			{
				this.m_iMaxDistance = value;
				CleanUpResults();
			}
		}
		private int m_iMaxDistance;

		/// <summary>
		/// Retrieves or sets whether to crossover sentence boundaries when analysing the collocations.
		/// </summary>
		public bool CrossOverSentenceBoundaries
		{
			get => this.m_bCrossOverSentenceBoundaries;
			set
			{
				this.m_bCrossOverSentenceBoundaries = value;
				CleanUpResults();
			}
		}
		private bool m_bCrossOverSentenceBoundaries;
		
		/// <summary>
		/// Retrieves or sets whether to include apparently numeric tokens.
		/// </summary>
		public bool IncludeNumbers
		{
			get => this.m_bIncludeNumbers;
			set
			{
				this.m_bIncludeNumbers = value;
				CleanUpResults();
			}
		}
		private bool m_bIncludeNumbers;

		/// <summary>
		/// Retrieves or sets whether to include apparently code tokens.
		/// </summary>
		public bool IncludeCodes
		{
			get => this.m_bIncludeCodes;
			set
			{
				this.m_bIncludeCodes = value;
				CleanUpResults();
			}
		}
		private bool m_bIncludeCodes;

		/// <summary>
		/// Retrieves or sets whether to include apparently URLs or other Web tokens.
		/// </summary>
		public bool IncludeUrls
		{
			get => this.m_bIncludeUrls;
			set
			{
				this.m_bIncludeUrls = value;
				CleanUpResults();
			}
		}
		private bool m_bIncludeUrls;

		/// <summary>
		/// Retrieves or sets whether to distinguish lower case and upper case.
		/// </summary>
		public bool IsCaseSensitive
		{
			get => this.m_bIsCaseSensitive;
			set
			{
				this.m_bIsCaseSensitive = value;
				CleanUpResults();
			}
		}
		private bool m_bIsCaseSensitive;

		// ----- public outcomes for ontology element scope -----

		/// <summary>
		/// Retrieves the number of ontologies analysed.
		/// </summary>
		public int OntologyCount
		{
			get; private set;
		}

		/// <summary>
		/// Retrieves the number of tokens in the ontologies that match the focus concept.
		/// </summary>
		public int OntologyFocusConceptOccurrenceCount
		{
			get; private set;
		}

		/// <summary>
		/// Retrieves the number of collocations collected across all analysed ontologies.
		/// </summary>
		public int OntologyCollocationCount
		{
			get; private set;
		}

		/// <summary>
		/// Retrieves the collocations with distance ranges by word in the ontology scope.
		/// </summary>
		public IReadOnlyDictionary<string, CollocationDistanceRecord> OntologyCollocationsByWord
		{
			get => this.m_dicOntologyCollocationsByWord;
		}
		private Dictionary<string, CollocationDistanceRecord> m_dicOntologyCollocationsByWord;

		// ----- public outcomes for argumentation model element scope -----

		/// <summary>
		/// Retrieves the number of argumentation models analysed.
		/// </summary>
		public int ArgumentationModelCount
		{
			get; private set;
		}

		/// <summary>
		/// Retrieves the number of tokens in the argumentation models that match the focus concept.
		/// </summary>
		public int ArgumentationModelFocusConceptOccurrenceCount
		{
			get; private set;
		}

		/// <summary>
		/// Retrieves the number of collocations collected across all analysed argumentation models.
		/// </summary>
		public int ArgumentationModelCollocationCount
		{
			get; private set;
		}

		/// <summary>
		/// Retrieves the collocations with distance ranges by word in the argumentation model scope.
		/// </summary>
		public IReadOnlyDictionary<string, CollocationDistanceRecord> ArgumentationModelCollocationsByWord
		{
			get => this.m_dicArgumentationModelCollocationsByWord;
		}
		private Dictionary<string, CollocationDistanceRecord> m_dicArgumentationModelCollocationsByWord;

		// ----- public outcomes across all analysed elements -----

		/// <summary>
		/// Retrieves the number of tokens that match the focus concept across all analysed ontologies and argumentation models.
		/// </summary>
		public int AggregatedFocusConceptOccurrenceCount
		{
			get; private set;
		}

		/// <summary>
		/// Retrieves the number of collocations collected across all the analysed ontologies and argumentation models.
		/// </summary>
		public int AggregatedCollocationCount
		{
			get; private set;
		}

		/// <summary>
		/// Retrieves the collocations with distance ranges by word across all the analysed ontologies and argumentation models.
		/// </summary>
		public IReadOnlyDictionary<string, CollocationDistanceRecord> AggregatedCollocationsByWord
		{
			get => this.m_dicAggregatedCollocationsByWord;
		}
		private Dictionary<string, CollocationDistanceRecord> m_dicAggregatedCollocationsByWord;

		// ----- public methods -----

		/// <summary>
		/// Prepares the analysis immediately after the parameters are set.
		/// </summary>
		public override void Prepare()
		{
			base.Prepare();

			// hook up the reference context and ontology of the dataset
			this.ReferenceContext = this.Dataset.GetReferenceContext();
			// The corpus's reference context and ontology are taken from the dataset each time
			// Prepare runs.
			this.ReferenceOntology = this.Dataset.GetReferenceOntology();
		}

		/// <summary>
		/// Composes an ontology collocations table according to the specified parameters.
		/// </summary>
		/// <param name="iDecimalDigits">The number of decimal digits to use for the numbers retrieved from the data.</param>
		/// <returns>The ontology collocations table as formatted text.</returns>
		public string ComposeOntologyCollocationsTable(int iDecimalDigits = 2)
		{
			// With no analysis run, or after a parameter change, the dictionary is empty and the
			// table has only its header row.
			return ComposeCollocationsTableImpl(this.m_dicOntologyCollocationsByWord, iDecimalDigits);
		}

		/// <summary>
		/// Composes an argumentation model collocations table according to the specified parameters.
		/// </summary>
		/// <param name="iDecimalDigits">The number of decimal digits to use for the numbers retrieved from the data.</param>
		/// <returns>The argumentation model collocations table as formatted text.</returns>
		public string ComposeArgumentationModelCollocationsTable(int iDecimalDigits = 2)
		{
			return ComposeCollocationsTableImpl(this.m_dicArgumentationModelCollocationsByWord, iDecimalDigits);
		}

		/// <summary>
		/// Composes an overall collocations table according to the specified parameters.
		/// </summary>
		/// <param name="iDecimalDigits">The number of decimal digits to use for the numbers retrieved from the data.</param>
		/// <returns>The overall collocations table as formatted text.</returns>
		public string ComposeAggregatedCollocationsTable(int iDecimalDigits = 2)
		{
			return ComposeCollocationsTableImpl(this.m_dicAggregatedCollocationsByWord, iDecimalDigits);
		}

		// ----- implementation of public methods -----

		private static string ComposeCollocationsTableImpl(Dictionary<string, CollocationDistanceRecord> dicData, int iDecimalDigits)
		{
			// declare and initialise the result variable
			TextTableBuilder ttbResult = new TextTableBuilder("\t");

			// assemble the table header
			ttbResult.AddColumns("Word");
			ttbResult.AddColumns("Collocation Count",
				"Minimum Distance",
				"Maximum Distance",
				"Average Distance");

			// assemble the table body
			foreach (var kvp in from kvp in dicData orderby kvp.Key select kvp)
			{
				// Rows are sorted by word with the default string ordering, whatever the case
				// setting.
				ttbResult.BeginRow();
				ttbResult.AddRowItems(kvp.Key);
				ttbResult.AddRowItems(
					DataConversion.Int32ToTextCount(kvp.Value.CollocationCount),
					DataConversion.Int32ToText(kvp.Value.MinimumDistance),
					DataConversion.Int32ToText(kvp.Value.MaximumDistance),
					DataConversion.DoubleToText(kvp.Value.AverageDistance, iDecimalDigits));
				ttbResult.EndRow();
			}

			// return the result
			return ttbResult.Text;
		}

		// ----- private methods -----

		/// <summary>
		/// Cleans up the results of a previous analysis.
		/// </summary>
		protected override void CleanUpResults()
		{
			// The base results are reset first, then this class's outcomes.
			base.CleanUpResults();

			// ontology element scope
			this.OntologyCount = 0;
			this.OntologyFocusConceptOccurrenceCount = 0;
			this.OntologyCollocationCount = 0;
			// Fresh instances are created rather than cleared, so a dictionary a caller got
			// earlier keeps the old results unchanged.
			this.m_dicOntologyCollocationsByWord = new Dictionary<string, CollocationDistanceRecord>();

			// argumentation model element scope
			this.ArgumentationModelCount = 0;
			this.ArgumentationModelFocusConceptOccurrenceCount = 0;
			this.ArgumentationModelCollocationCount = 0;
			this.m_dicArgumentationModelCollocationsByWord = new Dictionary<string, CollocationDistanceRecord>();

			// overall results
			this.AggregatedFocusConceptOccurrenceCount = 0;
			this.AggregatedCollocationCount = 0;
			this.m_dicAggregatedCollocationsByWord = new Dictionary<string, CollocationDistanceRecord>();
		}

		/// <summary>
		/// Validates the parameters for the analysis.
		/// </summary>
		/// <returns><c>True</c> if the parameters are valid, <c>false</c> if not in which case
		/// the failure message will have been set to a valid explanation.</returns>
		protected override bool ValidateParameters()
		{
			// The focus concept is checked before the distance, so only the first problem is
			// reported.
			if (this.FocusConcept == null)
			{
				this.FailMessage = "No focus concept has been set.";
				return false;
			}
			// A distance of zero or less would admit no neighbouring word.
			if (this.MaxDistance < 1)
			{
				this.FailMessage = "The maximum distance must be 1 or greater.";
				return false;
			}

			// return the result
			return true;
		}

		/// <summary>
		/// Analyses the corpus.
		/// </summary>
		/// <returns><c>True</c> if the analytics are completed, <c>false</c> if not in which case the failure
		/// message will have been set to a valid explanation.</returns>
		protected override bool Analyse()
		{
			// assemble active ontologies with known languages
			var dicOntologies = this.CollectOntologies(on => on.TextContent.IsEmpty == false && on.TextContent.Language != Language.Unknown);

			// assemble the active argumentation models with known languages
			var dicArgumentationModel = this.CollectArgumentationModels(arm => arm.EmbeddedOntology != null && arm.TextContent.IsEmpty == false && arm.TextContent.Language != Language.Unknown);

			// check that there are any active documents
			if (dicOntologies.Count == 0 && dicArgumentationModel.Count == 0)
			{
				// Failure needs both scopes to be empty. If only one is empty, the run proceeds
				// and that scope reports zeros and an empty table.
				this.FailMessage = "There are no active documents with embedded ontologies or argumentation models having text contents in a known language, " +
					"so the analytics cannot be carried out.";
				return false;
			}

			// record the analyser phases
			StartProgressReporting(dicOntologies.Count + 1 + dicArgumentationModel.Count + 1 + 1);
			// This counter is passed by ref, so the per-dataset phases and the merge phases
			// advance one shared count.
			int iPhase = 0;

			// identify the string comparer to use in accordance with the case-sensitivity setting
			var stringComparer = this.IsCaseSensitive ?
				System.StringComparer.InvariantCulture :
				System.StringComparer.InvariantCultureIgnoreCase;

			// analyse all the active documents with embedded ontologies and text in a known language
			this.OntologyCount = dicOntologies.Count;
			var dicAnalyserByOntology = this.AnalyseDatasets(
				dicOntologies.Keys.ToList(),
				on => new SlcAnalyserOnt(on)
				{
					FocusConcept = this.FocusConcept,
					MaxDistance = this.MaxDistance,
					CrossOverSentenceBoundaries = this.CrossOverSentenceBoundaries,
					IncludeNumbers = this.IncludeNumbers,
					IncludeCodes = this.IncludeCodes,
					IncludeUrls = this.IncludeUrls,
					IsCaseSensitive = this.IsCaseSensitive
				},
				ref iPhase);
			// On null the analysis stops with whatever fail message was set, and the aggregation
			// is skipped.
			if (dicAnalyserByOntology == null)
				return false;	// just in case

			// collect and store ontology element scope results
			this.OntologyCollocationCount = dicAnalyserByOntology.Values.Sum(ana => ana.CollocationCount);
			// Occurrence counts are summed per analyser and are not grouped by word.
			this.OntologyFocusConceptOccurrenceCount = dicAnalyserByOntology.Values.Sum(ana => ana.FocusConceptOccurrenceCount);
			// Words from all ontology analysers are grouped with the case setting's comparer, so
			// "Risk" and "risk" merge when case-insensitive. The group key is the first spelling
			// met. Keys are then unique, so the Add below cannot meet a duplicate.
			foreach (var grp in
				(
					from ana in dicAnalyserByOntology.Values
					from kvp in ana.CollocationsByWord
					select kvp
				)
				.GroupBy(kvp => kvp.Key,
					kvp => kvp.Value,
					stringComparer))
			{
				// Counts add up, the smallest minimum and largest maximum are kept, and averages
				// are weighted by count. For example, counts 3 and 1 with averages 2.0 and 6.0
				// give count 4, average (3×2 + 1×6) / 4 = 3.0.
				var cdr = new CollocationDistanceRecord(grp.Sum(kvp => kvp.CollocationCount),
					grp.Min(kvp => kvp.MinimumDistance),
					grp.Max(kvp => kvp.MaximumDistance),
					grp.WeightedAverage(kvp => kvp.AverageDistance, kvp => kvp.CollocationCount));
				this.m_dicOntologyCollocationsByWord.Add(grp.Key, cdr);
			}

			// report progress
			this.ReportProgress(++iPhase);

			// analyse all the active documents with embedded argumentation models and text in a known language
			this.ArgumentationModelCount = dicArgumentationModel.Count;
			// Only this scope is given the agent. The ontology analysers are never restricted by
			// it.
			var dicAnalyserByArgumentationModel = this.AnalyseDatasets(
				dicArgumentationModel.Keys.ToList(),
				arm => new SlcAnalyserArm(arm)
				{
					Speaker = null,
					Agent = this.Agent,
					FocusConcept = this.FocusConcept,
					MaxDistance = this.MaxDistance,
					IncludeNumbers = this.IncludeNumbers,
					IncludeCodes = this.IncludeCodes,
					IncludeUrls = this.IncludeUrls,
					IsCaseSensitive = this.IsCaseSensitive
				},
				ref iPhase);
			// Ontology outcomes are already stored at this point, so they remain even if this
			// returns false.
			if (dicAnalyserByArgumentationModel == null)
				return false;	// just in case

			// collect and store argumentation model element scope results
			this.ArgumentationModelCollocationCount = dicAnalyserByArgumentationModel.Values.Sum(ana => ana.CollocationCount);
			this.ArgumentationModelFocusConceptOccurrenceCount = dicAnalyserByArgumentationModel.Values.Sum(ana => ana.FocusConceptOccurrenceCount);
			foreach (var grp in
				(
					from ana in dicAnalyserByArgumentationModel.Values
					from kvp in ana.CollocationsByWord
					select kvp
				)
				.GroupBy(kvp => kvp.Key,
					kvp => kvp.Value,
					stringComparer))
			{
				var cdr = new CollocationDistanceRecord(grp.Sum(kvp => kvp.CollocationCount),
					grp.Min(kvp => kvp.MinimumDistance),
					grp.Max(kvp => kvp.MaximumDistance),
					grp.WeightedAverage(kvp => kvp.AverageDistance, kvp => kvp.CollocationCount));
				this.m_dicArgumentationModelCollocationsByWord.Add(grp.Key, cdr);
			}

			// report progress
			this.ReportProgress(++iPhase);

			// process aggregated results
			this.AggregatedCollocationCount = this.OntologyCollocationCount + this.ArgumentationModelCollocationCount;
			// Aggregated totals are the sums of the two scope totals, not recounted from the
			// merged table.
			this.AggregatedFocusConceptOccurrenceCount = this.OntologyFocusConceptOccurrenceCount + this.ArgumentationModelFocusConceptOccurrenceCount;
			// The ontology table comes first, so when spellings differ only by case, the
			// aggregated key takes the ontology spelling.
			List<Dictionary<string, CollocationDistanceRecord>> lscDict =
			[
				this.m_dicOntologyCollocationsByWord,
				this.m_dicArgumentationModelCollocationsByWord
			];
			// Merging the two already-merged scope tables gives the same result as merging every
			// analyser directly, because the averages are weighted by their counts.
			foreach (var grp in
				(
					from dic in lscDict
					from kvp in dic
					select kvp
				)
				.GroupBy(kvp => kvp.Key,
					kvp => kvp.Value,
					stringComparer))
			{
				var cdr = new CollocationDistanceRecord(grp.Sum(kvp => kvp.CollocationCount),
					grp.Min(kvp => kvp.MinimumDistance),
					grp.Max(kvp => kvp.MaximumDistance),
					grp.WeightedAverage(kvp => kvp.AverageDistance, kvp => kvp.CollocationCount));
				this.m_dicAggregatedCollocationsByWord.Add(grp.Key, cdr);
			}

			// report progress
			this.ReportProgress(++iPhase);

			// complete progress reporting
			this.EndProgressReporting();

			// if it gets this far the analyser has completed successfully
			return true;
		}
	}
}
