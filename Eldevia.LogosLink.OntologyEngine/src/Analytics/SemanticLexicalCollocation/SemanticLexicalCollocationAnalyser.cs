using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.OntologyEngine.Analytics.SemanticLexicalCollocation;

using Denotation = Eldevia.LogosLink.OntologyEngine.Denotation;

/// <summary>
/// An analytical stats reporter concerned with the level of occurrence(s) of each word or word
/// sequence in an ontology dataset that collocates with the occurrences of a particular identified
/// concept in that dataset.
/// </summary>
/// <remarks>The collocations are cached after the first call to the Analyse... method.
/// The collocations state is cleared if any parameters are changed.</remarks>
public class SemanticLexicalCollocationAnalyser : DatasetAnalyser<Ontology>
{
    private Concept m_conFocus = null!;
    private int m_iMaxDistance;
    private bool m_bCrossOverSentenceBoundaries;
    private bool m_bIncludeNumbers;
    private bool m_bIncludeCodes;
    private bool m_bIncludeUrls;
    private bool m_bIsCaseSensitive;

    private int m_iFocusConceptOccurrenceCount;
    private int m_iCollocationCount;
    Dictionary<string, CollocationDistanceRecord> m_dicCollocationsByWord = null!;


    /// <summary>
    /// Initialises the analyser.
    /// </summary>
    /// <param name="on">The (non-null) ontology.</param>
    public SemanticLexicalCollocationAnalyser(Ontology on) : base(on)
    {
        FocusConcept = null!;
        MaxDistance = 5;
        CrossOverSentenceBoundaries = false;
        IncludeNumbers = false;
        IncludeCodes = false;
        IncludeUrls = false;
        IsCaseSensitive = false;
        // Each property setter above already clears the results. Prepare belongs to the base
        // class, and the ordering after the property settings is kept.
        Prepare();
    }

    /// <summary>
    /// Gets or sets the focus concept of the collocations.
    /// </summary>
    /// <remarks>Setting the value causes any previous collocation results to be discarded.</remarks>
    public Concept FocusConcept
    {
        get => m_conFocus;
        set
        {
            m_conFocus = value;
            // Any change to a parameter makes the cached results stale, so every setter discards
            // them.
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets or sets the maximum sequential word distance from an occurrence of the focus concept
    /// that another word may be away from that occurrence of the focus concept and be considered
    /// a collocation of the focus concept. Must be 1 or greater.
    /// </summary>
    /// <remarks>If equal to 1, only the words directly adjacent to the focus concept are considered
    /// collocates of the focus concept.
    /// <para/>Setting the value causes any previous collocation results to be discarded.
    /// </remarks>
    public int MaxDistance
    {
        get => m_iMaxDistance;
        set
        {
            m_iMaxDistance = value;
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets or sets if collocations can be across sentence boundaries or not.
    /// </summary>
    /// <remarks>Setting the value causes any previous collocation results to be discarded.</remarks>
    public bool CrossOverSentenceBoundaries
    {
        get => m_bCrossOverSentenceBoundaries;
        set
        {
            m_bCrossOverSentenceBoundaries = value;
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets or sets whether to include numbers in the counts or not.
    /// </summary>
    /// <remarks>Setting the value causes any previous collocation results to be discarded.</remarks>
    public bool IncludeNumbers
    {
        get => m_bIncludeNumbers;
        set
        {
            m_bIncludeNumbers = value;
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets or sets whether to include codes in the counts or not.
    /// </summary>
    /// <remarks>Setting the value causes any previous collocation results to be discarded.</remarks>
    public bool IncludeCodes
    {
        get => m_bIncludeCodes;
        set
        {
            m_bIncludeCodes = value;
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets or sets whether to include URLs in the counts or not.
    /// </summary>
    /// <remarks>Setting the value causes any previous collocation results to be discarded.</remarks>
    public bool IncludeUrls
    {
        get => m_bIncludeUrls;
        set
        {
            m_bIncludeUrls = value;
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets or sets if the analytical scanning of the text to find collocations is case-sensitive or not.
    /// </summary>
    /// <remarks>Setting the value causes any previous collocation results to be discarded.</remarks>
    public bool IsCaseSensitive
    {
        get => m_bIsCaseSensitive;
        set
        {
            m_bIsCaseSensitive = value;
            CleanUpResults();
        }
    }

    /// <summary>
    /// Gets the number of separate occurrences (each of which may include multiple words) of the
    /// focus concept that have been found in the text corpus.
    /// </summary>
    public int FocusConceptOccurrenceCount => m_iFocusConceptOccurrenceCount;

    /// <summary>
    /// Gets the number of separate words that have been found collocating with the focus concept
    /// in all the occurrences of the focus concept.
    /// </summary>
    public int CollocationCount => m_iCollocationCount;

    /// <summary>
    /// Gets a key/value collection of the results, keyed by collocation, in order by collocated text.
    /// </summary>
    /// <remarks>If there are no results, because the analytics did not complete successfully, then the
    /// collection will be empty.</remarks>
    public IReadOnlyDictionary<string, CollocationDistanceRecord> CollocationsByWord => m_dicCollocationsByWord;

    /// <summary>
    /// Returns a text table representation of the collocation counts.
    /// </summary>
    /// <param name="iDecimalDigits">The number of digits after the decimal point. For rounding. Optional.</param>
    /// <returns>The text table containg the results.</returns>
    public string ComposeCollocationsTable(int iDecimalDigits = 2)
    {
        TextTableBuilder ttb = new("\t");
        ttb.AddColumns("Word");
        ttb.AddColumns("Collocation Count", "Minimum Distance", "Maximum Distance", "Average Distance");
        // The dictionary is sorted again here because Dictionary enumeration order is not
        // guaranteed to follow insertion order.
        foreach (KeyValuePair<string, CollocationDistanceRecord> kvp in from kvp in m_dicCollocationsByWord orderby kvp.Key select kvp)
        {
            ttb.BeginRow();
            ttb.AddRowItems(kvp.Key);
            ttb.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value.CollocationCount),
                            DataConversion.Int32ToText(kvp.Value.MinimumDistance), DataConversion.Int32ToText(kvp.Value.MaximumDistance),
                            DataConversion.DoubleToText(kvp.Value.AverageDistance, iDecimalDigits));
            ttb.EndRow();
        }

        return ttb.Text;
    }

    /// <summary>
    /// Erases the results.
    /// </summary>
    protected override void CleanUpResults()
    {
        base.CleanUpResults();
        m_iFocusConceptOccurrenceCount = 0;
        m_iCollocationCount = 0;
        // The dictionary is reset to an empty one rather than null, so CollocationsByWord and
        // ComposeCollocationsTable work before any analysis has run.
        m_dicCollocationsByWord = [];
    }

    /// <summary>
    /// Checks the given parameters are valid for analytics and returns the result
    /// (with error message if the parameters are invalid).
    /// </summary>
    /// <returns>true if the parameters are valid for analytics; otherwise false.</returns>
    protected override bool ValidateParameters()
    {
        if (FocusConcept == null)
        {
            FailMessage = "No focus concept has been set.";
            return false;
        }

        if (MaxDistance < 1)
        {
            FailMessage = "The maximum distance must be 1 or greater.";
            return false;
        }

        return true;
    }

    /// <inheritdoc />
    protected override bool Analyse()
    {
        // These checks are about the data, not the parameters, so they fail with a message rather
        // than throwing.
        if (Dataset.TextContent.IsEmpty)
        {
            FailMessage = "The ontology text content is empty, so the analytics cannot be carried out.";
            return false;
        }

        if (Dataset.TextContent.Language == Language.Unknown)
        {
            FailMessage = "The ontology text content is in an unknown language, so the analytics cannot be carried out.";
            return false;
        }

        // The total of three steps matches the three ReportProgress calls below: parsing,
        // collocation search and aggregation.
        StartProgressReporting(3);

        int iProgress = 0;

        TextParser txp = new(Dataset.TextContent, Dataset.IgnoreTextTokens);
        txp.ParseText();
        ReportProgress(++iProgress);

        m_iFocusConceptOccurrenceCount = 0;
        m_iCollocationCount = 0;

        // The same comparer keys both the raw and the final dictionaries, so with case-insensitive
        // matching "The" and "the" merge under whichever spelling was added first.
        StringComparer strc = IsCaseSensitive ? StringComparer.InvariantCulture : StringComparer.InvariantCultureIgnoreCase;
        Dictionary<string, List<int>> dicRawResults = new(strc);
        if (CrossOverSentenceBoundaries)
            FindCollocationsCrossOver(txp, dicRawResults);
        else
            FindCollocationsNoCrossOver(txp, dicRawResults);
        ReportProgress(++iProgress);

        // Each stored distance is signed, being negative before the occurrence and positive after
        // it, so Math.Abs is applied before Min, Max and Average. For example, -2, 1 and 3 give a
        // minimum of 1, a maximum of 3 and an average of 2.0. Every list holds at least one entry,
        // so Min and Average never throw on an empty list.
        m_dicCollocationsByWord = (from kvp in dicRawResults orderby kvp.Key select kvp).ToDictionary(kvp => kvp.Key, kvp => new CollocationDistanceRecord(kvp.Value.Count, (from i in kvp.Value select Math.Abs(i)).Min(), (from i in kvp.Value select Math.Abs(i)).Max(), (from i in kvp.Value select Math.Abs(i)).Average()), strc);
        ReportProgress(++iProgress);

        EndProgressReporting();

        return true;
    }

    private void FindCollocationsCrossOver(TextParser txp, Dictionary<string, List<int>> dicRawResults)
    {
        List<(WordInfo, int)> tusWordInfos = txp.WordInfos.Select((wi, i) => (wi, i)).ToList();
        FindCollocationsImpl(Dataset.TextContent.FullRange, tusWordInfos, dicRawResults);
    }

    private void FindCollocationsNoCrossOver(TextParser txp, Dictionary<string, List<int>> dicRawResults)
    {
        // Each sentence is searched separately, so an occurrence and its collocates must fall
        // within one sentence range, and word indices restart at zero for every sentence.
        Parallel.ForEach(txp.SentenceInfos, si =>
        {
            List<(WordInfo, int)> tusWordInfos = si.Words.Select((wi, i) => (wi, i)).ToList();
            FindCollocationsImpl(si.TextRange, tusWordInfos, dicRawResults);
        });
    }

    private void FindCollocationsImpl(TextRange tr, List<(WordInfo, int)> tusWordInfos, Dictionary<string, List<int>> dicRawResults)
    {
        // Only denotations that lie wholly inside the range are kept, so a denotation that spans
        // two sentences is never counted when sentence boundaries are respected.
        IEnumerable<Denotation> enmDenotations = from den in Dataset.Denotations where den.Target.Identifier == FocusConcept.Identifier where den.Range.Start >= tr.Start && den.Range.End <= tr.End select den;

        // .item1 of tuple is the Concept, as the target of the denotation.
        // .item2 of the tuple is the index of the first word in the text of the denotation.
        // .item3 of the tuple is the index of the last word in the text of the denotation.
        List<(Concept, int, int)> tusFocusConceptOccurrences = [];
        int iDenotationStartIndex = 0;
        foreach (Denotation den in enmDenotations)
        {
            // Find the word sequence of the denotation.
            TextParser txp1 = new(new TextContent(den.Content, Dataset.TextContent.Language), Dataset.IgnoreTextTokens);
            txp1.ParseText();
            List<(WordInfo, int)> tusDenotationWordInfos = txp1.WordInfos.Select((wi, i) => (wi, i)).ToList();

            // The word is likely to appear in the same order in both sequences.
            // So instead of checking from index zero each time, use the index above where the last
            // word sequence was found, as an optimisation.
            int iWordIndex = FindWordSubSequence(iDenotationStartIndex, tusDenotationWordInfos, tusWordInfos);
            if (iWordIndex != -1)
            {
                int iDenotationEndIndex = iWordIndex + tusDenotationWordInfos.Count - 1;
                // The next search starts one word after this match rather than after its end. This
                // allows overlapping occurrences but assumes the denotations come in text order. A
                // denotation that appears earlier in the text than the previous match is never
                // found and is silently skipped.
                iDenotationStartIndex = iWordIndex + 1;
                tusFocusConceptOccurrences.Add((den.Target, iWordIndex, iDenotationEndIndex));
            }
        }

        // The per-sentence calls run in parallel and share this dictionary, so the counters and
        // the lists are updated only under its lock.
        object rawResultsLocker = dicRawResults;
        lock (rawResultsLocker)
            m_iFocusConceptOccurrenceCount += tusFocusConceptOccurrences.Count;
        foreach ((Concept, int, int) tuFocusConceptOccurrence in tusFocusConceptOccurrences)
        {
            // The window is clamped to the list bounds. With MaxDistance 5 and an occurrence
            // covering words 2 to 3 of a 10-word list, words 0 to 8 are scanned.
            int iStart = Math.Max(0, tuFocusConceptOccurrence.Item2 - MaxDistance);
            int iEnd = Math.Min(tusWordInfos.Count - 1, tuFocusConceptOccurrence.Item3 + MaxDistance);
            // Words inside the occurrence itself are excluded, and stop words are always dropped
            // whatever the other settings are.
            IEnumerable<(WordInfo, int)> tusFinds = from tuFind in tusWordInfos.Skip(iStart).Take(iEnd - iStart + 1) where tuFind.Item2 < tuFocusConceptOccurrence.Item2 || tuFind.Item2 > tuFocusConceptOccurrence.Item3 where !tuFind.Item1.IsStop select tuFind;
            if (!IncludeNumbers)
                tusFinds = from tuFind in tusFinds where !tuFind.Item1.IsNumber select tuFind;
            if (!IncludeCodes)
                tusFinds = from tuFind in tusFinds where !tuFind.Item1.IsCode select tuFind;
            if (!IncludeUrls)
                tusFinds = from tuFind in tusFinds where !tuFind.Item1.IsUrl select tuFind;
            // The query is deferred, so Count() and the loop below each run the filters again, and
            // both give the same set.
            lock (rawResultsLocker)
                m_iCollocationCount += tusFinds.Count();
            foreach ((WordInfo wi, int i) in tusFinds)
                lock (dicRawResults)
                {
                    if (!dicRawResults.TryGetValue(wi.Text, out List<int>? lstCount))
                    {
                        lstCount = [];
                        dicRawResults.Add(wi.Text, lstCount);
                    }
                    int iDistanceFromFocusConcept;
                    // Distance is measured from the nearer end of a multi-word occurrence. For an
                    // occurrence at words 4 to 6, word 8 gives 2 and word 1 gives -3.
                    if (i > tuFocusConceptOccurrence.Item3)
                        iDistanceFromFocusConcept = i - tuFocusConceptOccurrence.Item3;
                    else
                        iDistanceFromFocusConcept = i - tuFocusConceptOccurrence.Item2;
                    lstCount.Add(iDistanceFromFocusConcept);
                }
        }
    }

    private static int FindWordSubSequence(int iStart, List<(WordInfo, int)> tusDenotationWordInfos, List<(WordInfo, int)> tusSurroundingTextWordInfos)
    {
        // The first pass looks for an exact word-for-word match of the whole denotation sequence,
        // comparing the texts ordinally.
        for (int i = iStart; i <= tusSurroundingTextWordInfos.Count - tusDenotationWordInfos.Count; ++i)
            if
            (
                (from tu in tusSurroundingTextWordInfos select tu.Item1.Text).Skip(i).Take(tusDenotationWordInfos.Count)
                .SequenceEqual(from tu in tusDenotationWordInfos select tu.Item1.Text)
            )
                return i;
        // Support for a single word matching the same word followed by an apostrophe.
        if (tusDenotationWordInfos.Count == 1)
        {
            string sWord = tusDenotationWordInfos[0].Item1.Text;
            for (int i = iStart; i <= tusSurroundingTextWordInfos.Count - 1; ++i)
            {
                string sText = tusSurroundingTextWordInfos[i].Item1.Text;
                if (sText.StartsWith(sWord) && sText.Length > sWord.Length && LanguageUtils.ApostropheChars.Contains(sText[sWord.Length]))
                    return i;
            }
        }

        // A return of -1 means no match was found, and the caller then ignores that denotation.
        return -1;
    }
}
