/*
 * Counts how often each non-stop word class occurs in a text. Numbers, codes and URLs can be
 * excluded, and classes that the chosen case sensitivity treats as equal are merged. Changing any
 * option clears earlier results. Analyse rebuilds the dictionary from a fresh TextStatistics, and
 * ComposeFrequenciesTable renders it as a tab-separated table.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.Common.Analytics.WordFrequency
{
  public class WordFrequencyAnalyser : Analyser
  {
    private bool m_bIncludeNumbers;
    private bool m_bIncludeCodes;
    private bool m_bIncludeUrls;
    private bool m_bIsCaseSensitive;
    /// <summary>
    /// Null until Analyse succeeds, and set back to null after every option change.
    /// </summary>
    private Dictionary<string, WordFrequencyRecord> m_dicFrequencies;

    public WordFrequencyAnalyser(TextContent txcon) : this(txcon, new IgnoreTextTokens())
    {
    }

    public WordFrequencyAnalyser(TextContent txcon, IgnoreTextTokens itt)
    {
      TextContent = txcon;
      IgnoreTextTokens = itt;
      IncludeNumbers = false;
      IncludeCodes = false;
      IncludeUrls = false;
      IsCaseSentitive = false;

      // Each option setter above also clears results, so Prepare runs only after all inputs and
      // options are set.
      Prepare();
    }

    public TextContent TextContent { get; }
    public IgnoreTextTokens IgnoreTextTokens { get; }
    public bool IncludeNumbers
    {
      get => m_bIncludeNumbers;
      set
      {
        m_bIncludeNumbers = value;
        // Results computed under the old setting would no longer match it, so they are discarded.
        CleanUpResults();
      }
    }
    public bool IncludeCodes
    {
      get => m_bIncludeCodes;
      set
      {
        m_bIncludeCodes = value;
        CleanUpResults();
      }
    }
    public bool IncludeUrls
    {
      get => m_bIncludeUrls;
      set
      {
        m_bIncludeUrls = value;
        CleanUpResults();
      }
    }
    public bool IsCaseSentitive
    {
      get => m_bIsCaseSensitive;
      set
      {
        m_bIsCaseSensitive = value;
        CleanUpResults();
      }
    }
    public int WordClassCount { get; private set; }
    public int WordCount { get; private set; }
    public IReadOnlyDictionary<string, WordFrequencyRecord> Frequencies => m_dicFrequencies;

    /// <summary>
    /// Needs a completed analysis: while results are cleared the dictionary is null and OrderBy
    /// throws ArgumentNullException. Rows are sorted by word with the default string comparison.
    /// </summary>
    public string ComposeFrequenciesTable(int iDecimalDigits = 2)
    {
      var ttb = new TextTableBuilder("\t");
      ttb.AddColumns("Word Class");
      ttb.AddColumns("Count", "Frequency");
      foreach (var kvpFrequency in m_dicFrequencies.OrderBy(kvp => kvp.Key))
      {
        ttb.BeginRow();
        ttb.AddRowItems(kvpFrequency.Key);
        ttb.AddRowItems(DataConversion.Int32ToText(kvpFrequency.Value.Count), DataConversion.DoubleToText(kvpFrequency.Value.Frequency, iDecimalDigits));
        ttb.EndRow();
      }
      return ttb.Text;
    }

    protected override void CleanUpResults()
    {
      base.CleanUpResults();
      WordClassCount = 0;
      WordCount = 0;
      m_dicFrequencies = null;
    }

    protected override bool Analyse()
    {
      if(TextContent.Language == Language.Unknown)
      {
        FailMessage = "The text content is in an unknown language, so the analytics cannot be carried out.";
        return false;
      }

      StartProgressReporting(2);
      int iProgress = 0;
      var txsta = new TextStatistics(TextContent, IgnoreTextTokens ?? new IgnoreTextTokens());
      txsta.Collect();
      ReportProgress(++iProgress);
      // With case-insensitive matching, Word with 3 occurrences and word with 2 merge into one
      // entry with count 5 and summed frequencies; the spelling seen first stays as the key.
      m_dicFrequencies = new(IsCaseSentitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
      // Both totals are taken before the number, code and URL filters, so they can exceed what the
      // dictionary holds.
      WordClassCount = txsta.NonStopWordClassCount;
      WordCount = txsta.NonStopWordCount;
      foreach(var kvpStat in txsta.NonStopWordClassStats)
      { 
        if ((!IncludeNumbers) && TextParser.IsNumberWord(kvpStat.Key)) continue;
        if ((!IncludeCodes) && TextParser.IsCodeWord(kvpStat.Key)) continue;
        if ((!IncludeUrls) && TextParser.IsUrlWord(kvpStat.Key)) continue;
        if (m_dicFrequencies.TryGetValue(kvpStat.Key, out var wfe))
        {
          m_dicFrequencies[kvpStat.Key] = new(wfe.Count + kvpStat.Value.iOccurrenceCount, wfe.Frequency + kvpStat.Value.dFrequency);
        }
        else m_dicFrequencies.Add(kvpStat.Key, new(kvpStat.Value.iOccurrenceCount, kvpStat.Value.dFrequency));
      }
      ReportProgress(++iProgress);
      EndProgressReporting();
      return true;
    }
  }
}
