using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;

using Eldevia.LogosLink.Common;

using CommonWordFrequencyAnalyser = Eldevia.LogosLink.Common.Analytics.WordFrequency.WordFrequencyAnalyser;
using CommonWordFrequencyRecord = Eldevia.LogosLink.Common.Analytics.WordFrequency.WordFrequencyRecord;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.WordFrequency
{   /// <summary>
    /// An analyser that calculates the total and relative frequencies of the different classes of words (strings of hed
    /// characters separated by white space, hyphens and some other symbols) found in a corpus. Documents without text content
    /// or with unsupported languages are ignored.
    /// </summary>
    public class WordFrequencyAnalyser : CorpusAnalyser
    {
    #region Attributes
    
    private bool m_bIncludeNumbers;
    private bool m_bIncludeCodes;
    private bool m_bIsCaseSensitive;
    
    private Dictionary<String, WordFrequencyRecord> m_dicFrequencies;

    #endregion
    #region Constructors
				  
    /// <summary>
    /// Class constructor.
    /// </summary>
    /// <param name="cor">Corpus from which texts are extracted to be analysed.</param>
    public WordFrequencyAnalyser(Corpus cor) : base(cor)
    {
      IncludeNumbers = false;
      IncludeCodes = false;
      IsCaseSentitive = false;

      // Prepare runs only after all three options are set, since each setter calls CleanUpResults.
      Prepare();
    }
    
    #endregion
    #region Properties

    /// <summary>
    /// Get and set the flag indicating whether numbers will be included in the analysis or not.
    /// </summary>
    public bool IncludeNumbers
    {
      get
      {
        return( m_bIncludeNumbers );
      }
      set
      {
        m_bIncludeNumbers = value;
        // Any change to an option drops the stored results, because they were computed with the
        // previous settings.
        CleanUpResults();
      }
    }

    /// <summary>
    /// Get and set the flag indicating whether strings containing English abbreviations and Latin acronyms,
    /// and those containing digits and hyphens (perhaps after of before a letter) will be included in the analysis or not.
    /// </summary>
    public bool IncludeCodes
    {
      get
      {
        return( m_bIncludeCodes );
      }
      set
      {
        m_bIncludeCodes = value;
        CleanUpResults();
      }
    }
    

    /// <summary>
    /// Get and set the flag indicating whether the analysis will be case sensitive or not.
    /// </summary>
    public bool IsCaseSentitive
    {
      get
      {
        return( m_bIsCaseSensitive );
      }
      set
      {
        m_bIsCaseSensitive = value;
        CleanUpResults();
      }
    }

    /// <summary>
    /// Get the total number of different word classes found in the corpus.
    /// </summary>
    public int WordClassCount { get; private set; }

    /// <summary>
    /// Get the total number of words found in the corpus.
    /// </summary>
    public int WordCount { get; private set; }

    /// <summary>
    /// Get the frequencies resulting from the analysis, provided as a read-only dictionary:
    /// the keys are the different words found in the corpus, while the values are the total and relative frequencies of said words. 
    /// </summary>
    public IReadOnlyDictionary<String, WordFrequencyRecord> Frequencies
    {
      get
      {
        return( m_dicFrequencies );
      }
    }

    #endregion
    #region Methods

    /// <summary>
    /// Compose an analytics table that provides, for each of the word classes found throughout the corpus, a list of the total and relative
    /// frequencies found for said class.
    /// </summary>
    /// <param name="iDecimalDigits">Number of decimal digits used for the relative frequencies.</param>
    /// <returns>The tab-separated text of the table.</returns>
    public String ComposeFrequenciesTable(int iDecimalDigits = 2)
    {
      TextTableBuilder ttb = new TextTableBuilder("\t");
      
      ttb.AddColumns("Word Class");
      ttb.AddColumns("Count", "Frequency");

      // Rows are sorted by word with the default string comparer, whatever the case setting of the
      // analysis.
      foreach(KeyValuePair<String, WordFrequencyRecord> kvp in m_dicFrequencies.OrderBy<KeyValuePair<String, WordFrequencyRecord>, String>(kvp => kvp.Key))
      {
        ttb.BeginRow();
        
        ttb.AddRowItems(kvp.Key);
        ttb.AddRowItems(DataConversion.Int32ToText(kvp.Value.Count), DataConversion.DoubleToText(kvp.Value.Frequency, iDecimalDigits));
        
        ttb.EndRow();
      }

      return( ttb.Text );
    }
    
    /// <summary>
    /// Method override to perform additional clean up actions.
    /// </summary>
    protected override void CleanUpResults()
    {
      base.CleanUpResults();

      WordClassCount = 0;
      WordCount = 0;
      // A fresh, empty dictionary keeps Frequencies non-null before any analysis runs.
      m_dicFrequencies = new Dictionary<String, WordFrequencyRecord>();
    }

    /// <summary>
    /// Method override to perform the analysis.
    /// </summary>
    /// <returns>True if the analysis was carried out, false otherwise.</returns>
    protected override bool Analyse()
    {
      // Ordinal comparison keeps word matching independent of the current culture.
      StringComparer c = IsCaseSentitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;

      var anas = (from doc in Dataset.ActiveDocuments
                  select new { doc, txcon = doc.TextContent } into a
                  where a.txcon != null && !a.txcon.IsEmpty && a.txcon.Language != Language.Unknown
                  select (doc: a.doc, txcon: a.txcon)).ToList();
    
      // With no usable document there is nothing to count, and dividing by a zero WordCount later
      // is avoided.
      if (anas.Count == 0)
      {   FailMessage = "There are no active documents with text content and a known language, so the analytics cannot be carried out.";
        return( false );
      }

      // Progress steps are one per document while each is analysed, one after the totals, and one
      // per document while merging; the counter i carries on across all three phases.
      StartProgressReporting(anas.Count + 1 + anas.Count);

      int i = 0;
    
      Dictionary<Document, CommonWordFrequencyAnalyser> dicAnalysers = AnalyseDocuments( anas, tu => new CommonWordFrequencyAnalyser(tu.txcon, Dataset.IgnoreTextTokens) { IncludeNumbers = IncludeNumbers, IncludeCodes = IncludeCodes, IsCaseSentitive = IsCaseSentitive }, ref i);
    
      // A null result stops the analysis without ending the progress reporting.
      if (dicAnalysers is null)
        return( false );

      WordCount = dicAnalysers.Values.Sum(ana => ana.WordCount);
      // Distinct with the same comparer as the merge counts a word seen in several documents only
      // once.
      WordClassCount = (from ana in dicAnalysers.Values from wrd in ana.Frequencies.Keys select wrd ).Distinct(c).Count();

      ReportProgress(++i);

      // The dictionary is rebuilt with the same comparer as the class count, so that with
      // case-insensitive analysis "Word" and "word" from different documents fall into a single
      // entry and the entry count equals WordClassCount.
      m_dicFrequencies = new Dictionary<String, WordFrequencyRecord>(IsCaseSentitive ? StringComparer.Ordinal: StringComparer.OrdinalIgnoreCase);
      foreach (CommonWordFrequencyAnalyser ana in dicAnalysers.Values)
      {
        foreach (KeyValuePair<String, CommonWordFrequencyRecord> kvp in ana.Frequencies)
        {
          // Records are immutable, so a repeated word replaces its record with the summed count.
          // The share is worked out again over the corpus-wide WordCount; for example, 3 plus 2
          // occurrences out of 500 words gives 5/500 = 0.01.
          if (!m_dicFrequencies.TryGetValue(kvp.Key, out WordFrequencyRecord wrfo))
            m_dicFrequencies.Add(kvp.Key, new WordFrequencyRecord(kvp.Value.Count, (double)kvp.Value.Count/WordCount));
          else
            m_dicFrequencies[kvp.Key] = new WordFrequencyRecord(wrfo.Count + kvp.Value.Count, (double)(wrfo.Count + kvp.Value.Count)/WordCount);
        }

        ReportProgress(++i);
      }

      EndProgressReporting();
      return( true );
    }
    
    #endregion
  }
}
