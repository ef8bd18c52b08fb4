/*
 * Finds which words occur near a chosen focus word in a text and summarises how far away they are.
 * Parameters are set through properties whose setters discard earlier results. ValidateParameters
 * checks the parameters, and Analyse parses the text and collects signed word-index offsets for
 * each nearby word into a raw dictionary. It then turns each offset list into a count and the
 * minimum, maximum and average absolute distance. Windows either span the whole word list or stay
 * inside each sentence; in the second case sentences run in parallel, and the shared counters and
 * raw dictionary are guarded by locks. ComposeCollocationsTable renders the final records as a
 * tab-separated table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.Common.Analytics.LexicalCollocation;

public class LexicalCollocationAnalyser : Analyser
{
    /// <summary>
    /// Guards the two occurrence counters, which parallel sentence workers update.
    /// </summary>
    private readonly object m_objSyncRoot = new object();

    private string m_strFocusWord;

    private int m_iMaxDistance;
    private bool m_bCrossOverSentenceBoundaries;
    private bool m_bIncludeNumbers;
    private bool m_bIncludeCodes;
    private bool m_bIncludeUrls;
    private bool m_bIsCaseSensitive;

    private int m_iFocusWordOccurrenceCount;
    private int m_iCollocationCount;
    /// <summary>
    /// Keyed by collocate text using the case mode of the last run; CleanUpResults and Analyse
    /// replace it as a whole.
    /// </summary>
    private Dictionary<string, CollocationDistanceRecord> m_dicCollocationsByWord;

    public LexicalCollocationAnalyser(TextContent txcon) : this(txcon, new IgnoreTextTokens())
    {
    }

    public LexicalCollocationAnalyser(TextContent txcon, IgnoreTextTokens itt) : base()
    {
        TextContent = txcon;
        IgnoreTextTokens = itt;

        // Each setter here also calls CleanUpResults, so the result fields are already initialised
        // before Prepare runs.
        FocusWord = m_strFocusWord = string.Empty;

        // Defaults are five words on either side, staying within sentences, excluding numbers,
        // codes and URLs, and ignoring case.
        MaxDistance = 5;
        CrossOverSentenceBoundaries = false;
        IncludeNumbers = false;
        IncludeCodes = false;
        IncludeUrls = false;
        IsCaseSensitive = false;

        Prepare();

        return;
    }

    public TextContent TextContent { get; }
    public IgnoreTextTokens IgnoreTextTokens { get; }

    public string FocusWord
    {
        get => m_strFocusWord;
        // Any parameter change resets the counts and the dictionary, so results computed under
        // earlier settings are dropped.
        set { m_strFocusWord = value; CleanUpResults(); return; }
    }

    public int MaxDistance
    {
        get => m_iMaxDistance;
        set { m_iMaxDistance = value; CleanUpResults(); return; }
    }

    public bool CrossOverSentenceBoundaries
    {
        get => m_bCrossOverSentenceBoundaries;
        set { m_bCrossOverSentenceBoundaries = value; CleanUpResults(); return; }
    }

    public bool IncludeNumbers
    {
        get => m_bIncludeNumbers;
        set { m_bIncludeNumbers = value; CleanUpResults(); return; }
    }

    public bool IncludeCodes
    {
        get => m_bIncludeCodes;
        set { m_bIncludeCodes = value; CleanUpResults(); return; }
    }

    public bool IncludeUrls
    {
        get => m_bIncludeUrls;
        set { m_bIncludeUrls = value; CleanUpResults(); return; }
    }

    public bool IsCaseSensitive
    {
        get => m_bIsCaseSensitive;
        set { m_bIsCaseSensitive = value; CleanUpResults(); return; }
    }

    public int FocusWordOccurrenceCount => m_iFocusWordOccurrenceCount;
    public int CollocationCount => m_iCollocationCount;
    public IReadOnlyDictionary<string, CollocationDistanceRecord> CollocationsByWord => m_dicCollocationsByWord;

    /// <summary>
    /// iDecimalDigits affects only the average column. When no run has produced results the
    /// dictionary is empty, so no rows are added.
    /// </summary>
    public string ComposeCollocationsTable(int iDecimalDigits = 2)
    {
        TextTableBuilder ttbTable;

        ttbTable = new TextTableBuilder("\t");

        ttbTable.AddColumns("Word");

        ttbTable.AddColumns(
            "Collocation Count",
            "Minimum Distance",
            "Maximum Distance",
            "Average Distance");

        // Rows are sorted by word here rather than relying on the dictionary's enumeration order.
        foreach (KeyValuePair<string, CollocationDistanceRecord> kvpCollocationsByWord in
            m_dicCollocationsByWord.OrderBy(kvp => kvp.Key))
        {
            ttbTable.BeginRow();

            ttbTable.AddRowItems(kvpCollocationsByWord.Key);

            ttbTable.AddRowItems(
                DataConversion.Int32ToTextCount(kvpCollocationsByWord.Value.CollocationCount),
                DataConversion.Int32ToText(kvpCollocationsByWord.Value.MinimumDistance),
                DataConversion.Int32ToText(kvpCollocationsByWord.Value.MaximumDistance),
                DataConversion.DoubleToText(kvpCollocationsByWord.Value.AverageDistance, iDecimalDigits));

            ttbTable.EndRow();
        }

        return ttbTable.Text;
    }

    /// <summary>
    /// Resets both counters to zero and installs a fresh empty dictionary.
    /// </summary>
    protected override void CleanUpResults()
    {
        base.CleanUpResults();

        m_iFocusWordOccurrenceCount = 0;
        m_iCollocationCount = 0;
        m_dicCollocationsByWord = new Dictionary<string, CollocationDistanceRecord>();
        
        return;
    }

    /// <summary>
    /// Rejects an empty focus word and distances below 1, setting FailMessage. With a distance of 0
    /// the window would hold only the focus word itself, and that word is always excluded.
    /// </summary>
    protected override bool ValidateParameters()
    {
        if (FocusWord.Length == 0)
        {
            FailMessage = "No focus word has been set.";
            return false;
        }

        if (MaxDistance < 1)
        {
            FailMessage = "The maximum distance must be 1 or greater.";
            return false;
        }

        return true;
    }

    protected override bool Analyse()
    {
        int iStepIndex;

        // Empty text or an unknown language fails with a message before any parsing or progress
        // reporting starts.
        if (TextContent.IsEmpty)
        {
            FailMessage = "The text content is empty, so the analytics cannot be carried out.";
            return false;
        }

        if (TextContent.Language == Language.Unknown)
        {
            FailMessage = "The text content is in an unknown language, " +
                "so the analytics cannot be carried out.";
            return false;
        }

        // Three steps are reported: parsing, collecting offsets, and building records.
        StartProgressReporting(3);

        iStepIndex = 0;

        // A null IgnoreTextTokens is replaced by an empty one.
        TextParser txp = new TextParser(TextContent, IgnoreTextTokens ?? new IgnoreTextTokens());

        txp.ParseText();

        ReportProgress(++iStepIndex);

        
        StringComparison stcStringComparison;
        StringComparer strcStringComparer;
        
        // The same case mode drives both focus-word matching and the collocate keys. With case
        // ignored, "Word" and "word" share one entry, stored under whichever spelling was added
        // first.
        stcStringComparison = (IsCaseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase);
        strcStringComparer = (IsCaseSensitive ? StringComparer.InvariantCulture : StringComparer.InvariantCultureIgnoreCase);

        Dictionary<string, List<int>> dicRawResults = new Dictionary<string, List<int>>(strcStringComparer);

        if (CrossOverSentenceBoundaries)
            FindCollocationsCrossOver(txp, dicRawResults, stcStringComparison);
        else
            FindCollocationsNoCrossOver(txp, dicRawResults, stcStringComparison);

        ReportProgress(++iStepIndex);

        // Each offset list has at least one item, because an entry is only created together with
        // its first offset, so Min, Max and Average never see an empty list. For example, offsets
        // -3 and +2 give count 2, minimum 2, maximum 3 and average 2.5.
        m_dicCollocationsByWord = dicRawResults
            .OrderBy(kvp => kvp.Key)
            .ToDictionary(
                kvp => kvp.Key,
                kvp => new CollocationDistanceRecord(
                    kvp.Value.Count,
                    kvp.Value.Select(i => Math.Abs(i)).Min(),
                    kvp.Value.Select(i => Math.Abs(i)).Max(),
                    kvp.Value.Select(i => Math.Abs(i)).Average()),
                strcStringComparer);

        ReportProgress(++iStepIndex);
        
        EndProgressReporting();
        
        return true;
    }

    private void FindCollocationsCrossOver(
        TextParser txp,
        Dictionary<string, List<int>> dicRawResults,
        StringComparison sc)
    {
        List<(WordInfo wiWordInfo, int iWordIndex)> tusWordInfos;

        // Pairs each word with its index in the whole text, so windows can span sentence
        // boundaries.
        tusWordInfos = txp.WordInfos
            .Select((wi, i) => (wi, i))
            .ToList();

        FindCollocationsImpl(tusWordInfos, dicRawResults, txp.WordInfos.Count, sc);

        return;
    }

    private void FindCollocationsNoCrossOver(
        TextParser txp,
        Dictionary<string, List<int>> dicRawResults, // NOTE: Remember to LOCK() on this!
        StringComparison sc)
    {
        // Each sentence is processed on its own, with indices restarting at 0, so a window never
        // reaches into a neighbouring sentence. Because the workers share the results,
        // FindCollocationsImpl locks when it updates them.
        Parallel.ForEach(
            txp.SentenceInfos,
            si =>
            {
                List<(WordInfo wiWordInfo, int iWordIndex)> tusWordInfos;

                tusWordInfos = si.Words
                    .Select((wi, i) => (wi, i))
                    .ToList();

                FindCollocationsImpl(tusWordInfos, dicRawResults, si.Words.Count, sc);
            });

        return;
    }

    /// <summary>
    /// Expects iWordIndex to equal each item's list position, because the window is cut with Skip
    /// and Take by position. Both callers build the list that way.
    /// </summary>
    private void FindCollocationsImpl(
        List<(WordInfo wiWordInfo, int iWordIndex)> tusWordInfos,
        Dictionary<string, List<int>> dicRawResults, // NOTE: Remember to LOCK() on this!
        int iWordTotalCount,
        StringComparison sc)
    {
        object objSyncRoot = m_objSyncRoot;

        List<(WordInfo wiWordInfo, int iWordIndex)> tusFocusWordOccurrences;

        tusFocusWordOccurrences = tusWordInfos
            .Where(tuFind => tuFind.wiWordInfo.Text.Equals(FocusWord, sc))
            .ToList();

        lock (objSyncRoot)
        {
            m_iFocusWordOccurrenceCount += tusFocusWordOccurrences.Count;
        }

        foreach (var tuFocusWordOccurrence in tusFocusWordOccurrences)
        {
            int iStart;
            int iEnd;

            IEnumerable<(WordInfo wiWordInfo, int iWordIndex)> tusCollocations;

            // The window is clipped to the list. With the focus word at index 2, MaxDistance 5 and
            // 20 words, iStart is 0 and iEnd is 7, so Take(8) covers indices 0 to 7.
            iStart = Math.Max(0, tuFocusWordOccurrence.iWordIndex - MaxDistance);
            iEnd = Math.Min(iWordTotalCount - 1, tuFocusWordOccurrence.iWordIndex + MaxDistance);

            // The focus position itself and stop words are dropped. Another occurrence of the
            // focus word inside the window still counts as a collocate.
            tusCollocations = tusWordInfos
                .Skip(iStart)
                .Take(iEnd - iStart + 1)
                .Where(tuFind => tuFind.iWordIndex != tuFocusWordOccurrence.iWordIndex && !tuFind.wiWordInfo.IsStop);

            // The filters are appended lazily, so the query is evaluated once for the count below
            // and again for the loop.
            if (!IncludeNumbers)
                tusCollocations = tusCollocations.Where(tuFind => !tuFind.wiWordInfo.IsNumber);

            if (!IncludeCodes)
                tusCollocations = tusCollocations.Where(tuFind => !tuFind.wiWordInfo.IsCode);

            if (!IncludeUrls)
                tusCollocations = tusCollocations.Where(tuFind => !tuFind.wiWordInfo.IsUrl);

            // Counts every collocate occurrence, so a word seen twice near one focus occurrence
            // adds two.
            lock (objSyncRoot)
            {
                m_iCollocationCount += tusCollocations.Count();
            }

            foreach (var tuCollocation in tusCollocations)
            {
                List<int> iDistList;

                // The raw dictionary is locked on itself, separately from the counter lock.
                lock (dicRawResults)
                {
                    if (!dicRawResults.TryGetValue(tuCollocation.wiWordInfo.Text, out iDistList))
                    {
                        iDistList = new List<int>();
                        dicRawResults.Add(tuCollocation.wiWordInfo.Text, iDistList);
                    }

                    // The offset is signed: negative for words before the focus word and positive
                    // for words after it. Absolute values are taken only when the records are
                    // built.
                    iDistList.Add(tuCollocation.iWordIndex - tuFocusWordOccurrence.iWordIndex);
                }
            }
        }

        return;
    }
}
