using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics.WordFrequency;
using Eldevia.Basics.Infrastructure;
using DocumentWordFrequencyAnalyser = Eldevia.LogosLink.Common.Analytics.WordFrequency.WordFrequencyAnalyser;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.WordFrequency
	{
	/// <summary>
	/// Runs a per-document word frequency analyser on each active document, then merges their
	/// counts into corpus-wide totals.
	/// </summary>
	public class WordFrequencyAnalyser : CorpusAnalyser
		{
		#region Construction and copy
		public WordFrequencyAnalyser (Corpus cor) : base(cor)
			{	// Configure:
			// The setters reset results, so configuring here also leaves the analyser with empty
			// results. Defaults skip numbers, codes and URLs and ignore case.
			IncludeNumbers = false;
			IncludeCodes = false;
			IncludeUrls =false;
			IsCaseSentitive = false;
			// Finalise:
			Prepare();
			}
		#endregion
		#region Properties
		// BASIC:
		private bool m_bIncludeNumbers;
		// METHODS OF COUNTING
		/// <summary>
		/// True if numbers are to be counted as separate words; false if numbers are to be ignored.
		/// </summary>
	    public bool IncludeNumbers
		    {
		    get => m_bIncludeNumbers;
		    set
	            {
	            m_bIncludeNumbers = value;
	            // Results computed under the old setting would no longer match, so they are
	            // discarded.
	            CleanUpResults();
	            }
		    }


		private bool m_bIncludeCodes;
		/// <summary>
		/// True if coded words are to be counted as separate words; false if they are to be ignored.
		/// </summary>
	    public bool IncludeCodes
		    {
		    get => m_bIncludeCodes;
		    set
	            {
	            m_bIncludeCodes = value;
	            // Changing this setting discards results computed under the old one.
	            CleanUpResults();
	            }
		    }


		private bool m_bIncludeUrls;
		/// <summary>
		/// True if URL's are to be counted as separate words; false if URL's are to be ignored.
		/// </summary>
	    public bool IncludeUrls
		    {
		    get => m_bIncludeUrls;
		    set
	            {
	            m_bIncludeUrls = value;
	            // Changing this setting discards results computed under the old one.
	            CleanUpResults();
	            }
		    }


		private bool m_bIsCaseSensitive;
		/// <summary>
		/// True if words are to be compared case-sensitively; false if the case of letters is to be ignored.
		/// </summary>
	    public bool IsCaseSentitive
		    {
		    get => m_bIsCaseSensitive;
		    set
	            {
	            m_bIsCaseSensitive = value;
	            // Changing this also changes which words merge into one class, so earlier results
	            // are discarded.
	            CleanUpResults();
	            }
		    }
		// ANALYTICS:
		/// <summary>
		/// Number of word classes, i.e. of distinct words in the dataset.
		/// </summary>
		public int WordClassCount { get; private set; }


		/// <summary>
		/// Number of words, i.e. signs found separated by patterns set in the configuration.
		/// </summary>
		public int WordCount { get; private set; }


		private Dictionary<string,WordFrequencyRecord> m_dicFrequencies;
		/// <summary>
		/// Dictionary from words of interest to word frequency records.
		/// </summary>
		public IReadOnlyDictionary<string,WordFrequencyRecord> Frequencies => m_dicFrequencies;
		#endregion
		#region Methods (public)
		/// <summary>
		/// Composes the tab-separated table containing frequency of words in the corpus.
		/// </summary>
		/// <param name="iDecimalDigits">the number of decimal digits to show for each frequency; default is 2</param>
		public string ComposeFrequenciesTable (int iDecimalDigits = 2)
			{
			// Prepare:
			TextTableBuilder ttb = new("\t");
			ttb.AddColumns("Word Class");
			ttb.AddColumns("Count", "Frequency");
			// Report every item:
			foreach (var kvp in from kvp in m_dicFrequencies orderby kvp.Key select kvp)
				{
				// Rows are sorted by the default string comparer, which is not the ordinal
				// comparer used for the dictionary keys.
				ttb.BeginRow();
				ttb.AddRowItems(kvp.Key);
				// Frequency is relative to the whole corpus, for example 5 occurrences in 200
				// words gives 0.025.
				ttb.AddRowItems(DataConversion.Int32ToText(kvp.Value.Count), DataConversion.DoubleToText(kvp.Value.Frequency, iDecimalDigits));
				ttb.EndRow();
				}
			// Finish:
			return ttb.Text;
			}
		#endregion
		#region Methods (private)
		protected override void CleanUpResults()
			{
			base.CleanUpResults();
			WordClassCount = 0;
			WordCount = 0;
			// Analyse replaces this empty dictionary with one using the configured comparer.
			m_dicFrequencies = [];
			}


		//{ Analyser implementation
		protected override bool Analyse()
			{	// Prepare:
			#region The comparer to use
			// The comparer to use:
			StringComparer comparer = IsCaseSentitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
			#endregion
			#region Collect the candidate documents into a list
			// Collect the candidate documents into a list:
			var cldocs = (from doc in Dataset.ActiveDocuments
				let txcon = doc.TextContent
				where txcon != null && !txcon.IsEmpty && txcon.Language != Language.Unknown
				select (Document: doc, Content: txcon)).ToList();
			// Nothing to analyse, so the run fails rather than reporting zero counts.
			if (cldocs.Count == 0)
				{	// Report the problem:
				FailMessage = "There are no active documents with text content and a known language, so the analytics cannot be carried out.";
				// Finish:
				return false;
				}
			#endregion
			#region Create word frequency analysers for documents in parallel
			// Prepare the progress report:
			StartProgressReporting(cldocs.Count + 1 + cldocs.Count);		// frequency analyser for each document + pre-calculations + record results from all documents
			// Create frequency analysers for documents in parallel:
			int iPhase = 0;
			// Each document analyser gets the corpus settings so the counts can be merged.
			// Progress runs to 2n+1, e.g. 3 documents: 3 analyses, 1 pre-calculation, 3 merges, 7
			// in all.
			Dictionary<Document,DocumentWordFrequencyAnalyser> frequencies = AnalyseDocuments(cldocs, (doc_cont) => new DocumentWordFrequencyAnalyser(doc_cont.Content)
					{	// Transfer the settings to them:
					IncludeNumbers = IncludeNumbers,
					IncludeCodes = IncludeCodes,
					IncludeUrls = IncludeUrls,
					IsCaseSentitive = IsCaseSentitive
					}, ref iPhase);
			// Null means a document failed; the fail message is set and progress reporting has
			// already ended.
			if (frequencies == null) return false;
			#endregion
			#region Compose the results
			// Compose the results:
			WordCount = frequencies.Values.Sum((ana) => ana.WordCount);
			// Distinct uses the same comparer as the merged dictionary. Without case sensitivity
			// "The" and "the" form one class.
			WordClassCount = frequencies.Values.SelectMany((ana) => ana.Frequencies.Keys).Distinct(comparer).Count();
			// Report:
			ReportProgress(++iPhase);		// <--- pre-calculations
			#endregion
			#region Record the results of different documents
			// Record the results of different documents:
			m_dicFrequencies = new Dictionary<string,WordFrequencyRecord>(IsCaseSentitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
			foreach (DocumentWordFrequencyAnalyser ana in frequencies.Values)
				{
				foreach (var kvp in ana.Frequencies)
					{
					// Records are replaced, not changed in place, with the summed count over the
					// corpus word count. For example "cat" 3 times in one document and 2 in
					// another, with 100 words, gives 5 and 0.05. Without case sensitivity the key
					// keeps the spelling seen first.
					if (!m_dicFrequencies.TryGetValue(kvp.Key, out WordFrequencyRecord wfr))
						m_dicFrequencies.Add(kvp.Key, new WordFrequencyRecord(kvp.Value.Count, (double)kvp.Value.Count/(double)WordCount));
					else m_dicFrequencies[kvp.Key] = new WordFrequencyRecord(wfr.Count + kvp.Value.Count, (double)(wfr.Count + kvp.Value.Count)/(double)WordCount);
					}
				// Report:
				ReportProgress(++iPhase);		// <--- each document
				}
			#endregion
			// Finish:
			EndProgressReporting();
			return true;
			}
		//} Analyser implementation
		#endregion
		}
	}
