using Eldevia.Basics.DataProcessing;
namespace Eldevia.LogosLink.Common.TextProcessing
{
  /// <summary>
  /// Aggregates the statistics of several TextContents by running one TextParser per text and
  /// combining their counts, word lists, class frequencies and per-word and per-sentence spreads.
  /// Every statistic stays at its default until Collect runs.
  /// </summary>
  public class AggregateTextStatistics
  {
    /// <summary>
    /// Sets empty word, sentence and class collections, so the properties are never null before
    /// Collect runs or when TextContents is empty.
    /// </summary>
    public AggregateTextStatistics(IEnumerable<TextContent> txcons, IgnoreTextTokens itt)
    {
      TextContents = txcons;
      IgnoreTextTokens = itt;
      Words = [];
      WordClassStats = new Dictionary<string, (int, double)>();
      NonStopWords = [];
      NonStopWordClassStats = new Dictionary<string, (int, double)>();
      Sentences = [];
    }

    /// <summary>
    /// Uses an IgnoreTextTokens with both tokens empty, so no range of text is skipped.
    /// </summary>
    public AggregateTextStatistics(IEnumerable<TextContent> txcons)
      : this(txcons, new IgnoreTextTokens())
    {
    }

    /// <summary>
    /// List of text contents whose characteristics have to be aggregated
    /// </summary>
    public IEnumerable<TextContent> TextContents
    { get; private set; }

    /// <summary>
    /// Tokens marking start and end of the range inside text to ignore. Both
    /// token may be cleared if they should be ignored
    /// </summary>
    /// <remarks>
    /// If both first and last markers are specified, then any texts between will
    /// be ignored
    /// </remarks>
    public IgnoreTextTokens IgnoreTextTokens
    { get; }

    /// <summary>
    /// Date and time that collection was last done (as obtained from the system clock)
    /// </summary>
    public DateTime? CollectionTime
    { get; private set; }

    /// <summary>
    /// Total number of characters in TextContents used to obtain collected statistics
    /// </summary>
    public int CharacterCount
    { get; private set; }

    /// <summary>
    /// Ratio of characters to words
    /// </summary>
    public double RatioCharactersPerWord
    { get { return (double)CharacterCount / WordCount; } }

    /// <summary>
    /// Characters that can form words in TextContents used to obtain collected statistics
    /// </summary>
    public int WordFormingCharacterCount
    { get; private set; }

    /// <summary>
    /// Average characters per word
    /// </summary>
    public double AverageCharactersPerWord
    { get; private set; }

    /// <summary>
    /// Standard deviation of characters per word
    /// </summary>
    public double StandardDeviationCharactersPerWord
    { get; private set; }

    /// <summary>
    /// Total number of words in TextContents used to obtain collected statistics
    /// </summary>
    public int WordCount
    { get; private set; }

    /// <summary>
    /// Total number of non-stop words in TextContents used to obtain collected statistics
    /// </summary>
    public int NonStopWordCount
    { get; private set; }

    /// <summary>
    /// Average words per sentence
    /// </summary>
    public double AverageWordsPerSentence
    { get; private set; }

    /// <summary>
    /// Standard deviation of words per sentence
    /// </summary>
    public double StandardDeviationWordsPerSentence
    { get; private set; }

    /// <summary>
    /// Average non-stop words per sentence
    /// </summary>
    public double AverageNonStopWordsPerSentence
    { get; private set; }

    /// <summary>
    /// Standard deviation of non-stop words per sentence
    /// </summary>
    public double StandardDeviationNonStopWordsPerSentence
    { get; private set; }

    /// <summary>
    /// Total number of word classes in TextContents used to obtain collected statistics
    /// </summary>
    public int WordClassCount { get { return WordClassStats.Count; } }

    /// <summary>
    /// Total number of non-stop-word classes in TextContents
    /// </summary>
    public int NonStopWordClassCount
    { get { return NonStopWordClassStats.Count; } }

    /// <summary>
    /// Total number of sentences in TextContents used to obtain collected statistics
    /// </summary>
    public int SentenceCount
    { get; private set; }

    /// <summary>
    /// Information about all words in TextContents used to obtain collected statistics
    /// </summary>
    public IEnumerable<WordInfo> Words
    { get; private set; }

    /// <summary>
    /// Dictionary of relative frequencies for each word class in TextContent
    /// </summary>
    public IReadOnlyDictionary<string, (int, double)> WordClassStats
    { get; private set; }

    /// <summary>
    /// Ratio of word classes / words
    /// </summary>
    public double WordDiversity
    { get { return (double)WordClassCount / WordCount; } }

    /// <summary>
    /// Information about all non-stop words in TextContents
    /// </summary>
    public IEnumerable<WordInfo> NonStopWords
    { get; private set; }

    /// <summary>
    /// Dictionary of relative frequencies for each non-stop word class
    /// </summary>
    public IReadOnlyDictionary<string, (int, double)> NonStopWordClassStats
    { get; private set; }

    /// <summary>
    /// Ratio of non-stop word classes / non-stop words
    /// </summary>
    public double NonStopWordDiversity
    { get { return (double)NonStopWordClassCount / NonStopWordCount; } }

    /// <summary>
    /// Information about all sentences in TextContents
    /// </summary>
    public IEnumerable<SentenceInfo> Sentences
    { get; private set; }

    #region Methods

    /// <summary>
    /// Collects information about words in TextContents
    /// </summary>
    /// <remarks>
    /// Sets value of all properties as derived from information about words in TextContents
    /// </remarks>
    public void Collect()
    {
      // The time is set before the empty check, so a collection over no texts still records when
      // it ran while every count keeps its previous value.
      CollectionTime = DateTime.Now;
      if (!TextContents.Any())
        return;

      // Create a parser for each textcontent aggregated
      List<TextParser> lTextParsers = [.. TextContents.Select(CreateTextParser)];

      // Parse each textparsers in TextParsers

      Parallel.ForEach(lTextParsers, txp => txp.ParseText());

      // These sums run only after Parallel.ForEach has returned, so every parser has finished
      // parsing before its counts are read.
      CharacterCount = lTextParsers.Sum(txp => txp.CharacterCount);
      WordFormingCharacterCount = lTextParsers.Sum(txp => txp.WordFormingCharacterCount);
      WordCount = lTextParsers.Sum(txp => txp.WordInfos.Count());
      NonStopWordCount = lTextParsers.Sum(txp => txp.NonStopWordInfos.Count());
      SentenceCount = lTextParsers.Sum(txp => txp.SentenceInfos.Count());
      // Concatenated in the order of TextContents, not in the order the parsers finished, because
      // lTextParsers keeps the Select order.
      Words = lTextParsers.ConcatAll(txp => txp.WordInfos);
      NonStopWords = lTextParsers.ConcatAll(txp => txp.NonStopWordInfos);
      Sentences = lTextParsers.ConcatAll(txp => txp.SentenceInfos);

      // Each parser's class counts are turned into a dictionary and the dictionaries are merged by
      // summing counts, e.g. "dog" 2 in one text and 3 in another gives ("dog", 5). Item2 stays 0
      // because ComputeFrequencies requires it.
      Dictionary<string, (int, double)> dicfWordClassFreqs = lTextParsers.Select(txp => txp.WordClassInfos.ToDictionary(kvp => kvp.Key, kvp => (kvp.Value.OccurrenceCount, 0d))).AggregateDictionaries((tu1, tu2) => (tu1.Item1 + tu2.Item1, 0));
      Dictionary<string, (int, double)> dicfNonStopWordClassFreqs = lTextParsers.Select(txp => txp.NonStopWordClassInfos.ToDictionary(kvp => kvp.Key, kvp => (kvp.Value.OccurrenceCount, 0d))).AggregateDictionaries((tu1, tu2) => (tu1.Item1 + tu2.Item1, 0));
      // Frequencies must come after the merge; computing them per parser would give shares of each
      // text instead of shares of the whole set.
      ComputeFrequencies(dicfWordClassFreqs);
      ComputeFrequencies(dicfNonStopWordClassFreqs);
      WordClassStats = dicfWordClassFreqs;
      NonStopWordClassStats = dicfNonStopWordClassFreqs;

      (_, double aver, double std) = lTextParsers.SelectMany(txp => txp.WordInfos.Select(wi => (double)wi.CharacterCount)).AverageAndStandardDeviation();
      // The average and spread are taken over every word of every text together, not as an average
      // of per-text averages.
      AverageCharactersPerWord = aver;
      StandardDeviationCharactersPerWord = std;

      (_, aver, std) = lTextParsers.SelectMany(txp => txp.SentenceInfos.Select(si => (double)si.Words.Count())).AverageAndStandardDeviation();
      // Every sentence is weighted equally wherever it comes from, e.g. sentences of 4, 6 and 8
      // words give an average of 6.
      AverageWordsPerSentence = aver;
      StandardDeviationWordsPerSentence = std;

      (_, aver, std) = lTextParsers.SelectMany(txp => txp.SentenceInfos.Select(si => (double)si.NonStopWords.Count())).AverageAndStandardDeviation();
      AverageNonStopWordsPerSentence = aver;
      StandardDeviationNonStopWordsPerSentence = std;
    }

    /// <summary>
    /// Computes relative frequencies from dictionary of absolute occurrence counts.
    /// </summary>
    /// <remarks>
    /// Item2 of the tuple, which contains the relative frequency, must be initialised
    /// with 0.
    /// </remarks>
    /// <param name="dic"></param>
    private static void ComputeFrequencies(Dictionary<string, (int, double)> dic)
    {
      // When dic is empty the total is 0, but the loop then never runs, so nothing is divided by
      // zero.
      int iTotal = dic.Values.Sum(tu => tu.Item1);

      // Only values are replaced under keys that already exist, so the key set does not change
      // while it is enumerated. Example: counts 1 and 3 give frequencies 0.25 and 0.75.
      foreach (string strKey in dic.Keys.ToList())
        dic[strKey] = (dic[strKey].Item1, (double)dic[strKey].Item1 / iTotal);
    }

    /// <summary>
    /// Every parser shares this instance's IgnoreTextTokens, so all texts skip the same marked
    /// ranges.
    /// </summary>
    private TextParser CreateTextParser(TextContent txcon)
    { return new TextParser(txcon, IgnoreTextTokens); }
    #endregion
  }
}
