/*
 * Finds the words that occur near a chosen focus concept in an argumentation model's locutions and
 * summarises how far away they are. Every setting's setter discards earlier results through
 * CleanUpResults. ValidateParameters rejects a missing concept or a MaxDistance below 1. Analyse
 * filters locutions by speaker and agent, then tokenises each one in parallel.
 * FindCollocationsImpl locates each focus-concept denotation among the tokens and adds signed
 * distances to a shared dictionary, which is then reduced into per-word CollocationDistanceRecord
 * values that ComposeCollocationsTable can render. The counters and the dictionary are shared
 * across parallel workers and guarded by locks.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;

using Eldevia.Basics.DataProcessing;

using Eldevia.LogosLink.ArgumentationEngine.Analytics.SemanticCollocation;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;


namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.SemanticLexicalCollocation;

public class SemanticLexicalCollocationAnalyser : DatasetAnalyser<ArgumentationEngine.ArgumentationModel>
{
  public SemanticLexicalCollocationAnalyser(ArgumentationModel arm)
    : base(arm)
  {
    // Assigning through the properties runs CleanUpResults, which also gives the non-nullable
    // results dictionary its first value before Prepare runs.
    Speaker = null;
    Agent = null;
    FocusConcept = null;
    // Counted in words on each side of the focus span.
    MaxDistance = 5;
    IncludeNumbers = false;
    IncludeCodes = false;
    IncludeUrls = false;
    IsCaseSensitive = false;

    Prepare();
  }

  #region Settings
  public Speaker? Speaker
  {
    get { return m_sp; }
    // Each setter clears results, so result properties read after a settings change show zeros and
    // an empty dictionary until the next analysis.
    set { m_sp = value; CleanUpResults(); }
  }
  private Speaker? m_sp;

  public Agent? Agent
  {
    get { return m_ag; }
    set { m_ag = value; CleanUpResults(); }
  }
  private Agent? m_ag;

  public Concept? FocusConcept
  {
    get { return m_conFocus; }
    set { m_conFocus = value; CleanUpResults(); }
  }
  private Concept? m_conFocus;

  public int MaxDistance
  {
    get { return m_iMaxDistance; }
    set { m_iMaxDistance = value; CleanUpResults(); }
  }
  private int m_iMaxDistance;

  public bool IncludeNumbers
  {
    get { return m_bIncludeNumbers; }
    set { m_bIncludeNumbers = value; CleanUpResults(); }
  }
  private bool m_bIncludeNumbers;

  public bool IncludeCodes
  {
    get { return m_bIncludeCodes; }
    set { m_bIncludeCodes = value; CleanUpResults(); }
  }
  private bool m_bIncludeCodes;

  public bool IncludeUrls
  {
    get { return m_bIncludeUrls; }
    set { m_bIncludeUrls = value; CleanUpResults(); }
  }
  private bool m_bIncludeUrls;

  /// <summary>
  /// When false, "Claim" and "claim" are grouped under one entry.
  /// </summary>
  public bool IsCaseSensitive
  {
    get { return m_bIsCaseSensitive; }
    set { m_bIsCaseSensitive = value; CleanUpResults(); }
  }
  private bool m_bIsCaseSensitive;
  #endregion

  #region Analysis Results
  /// <summary>
  /// Counts only denotations that FindWordSubSequence could locate in their locution.
  /// </summary>
  public int FocusConceptOccurrenceCount
  {
    get { return m_iFocusConceptOccurrenceCount; }
  }
  private int m_iFocusConceptOccurrenceCount;

  /// <summary>
  /// Counts over occurrences, so a word near two focus occurrences is counted twice.
  /// </summary>
  public int CollocationCount
  {
    get { return m_iCollocationCount; }
  }
  private int m_iCollocationCount;

  public IReadOnlyDictionary<string, CollocationDistanceRecord> CollocationsByWord
  {
    get { return m_dicCollocationsByWord; }
  }
    private Dictionary<string, CollocationDistanceRecord> m_dicCollocationsByWord;
  #endregion

  private readonly object m_oCountLock = new();

  /// <summary>
  /// Composes a text table, describing the collocations by word.</summary>
  /// <returns>The standard 'TextTableBuilder'-compatible text table</returns>
  public string ComposeCollocationsTable(
    int iDecimalDigits = 2)
  {
    var ttb = new TextTableBuilder("\t");

    ttb.AddColumns("Word");

    ttb.AddColumns("Collocation Count",
      "Minimum Distance",
      "Maximum Distance",
      "Average Distance");

    foreach (var kvp in m_dicCollocationsByWord
      .OrderBy(kvp => kvp.Key))
    {
      ttb.BeginRow();
      {
        ttb.AddRowItems(kvp.Key);

        ttb.AddRowItems(
          DataConversion.Int32ToTextCount(kvp.Value.CollocationCount),
          DataConversion.Int32ToText(kvp.Value.MinimumDistance),
          DataConversion.Int32ToText(kvp.Value.MaximumDistance),
          DataConversion.DoubleToText(kvp.Value.AverageDistance, iDecimalDigits));
      }
      ttb.EndRow();
    }

    return ttb.Text;
  }

  #region Overrides
  protected override void CleanUpResults()
  {
    base.CleanUpResults();

    m_iFocusConceptOccurrenceCount = 0;
    m_iCollocationCount = 0;
    // A new instance is created instead of calling Clear, so a dictionary previously returned by
    // CollocationsByWord keeps its old contents.
    m_dicCollocationsByWord = new Dictionary<string, CollocationDistanceRecord>();
  }

  protected override bool ValidateParameters()
  {
    if (FocusConcept == null)
    {
      FailMessage = "No focus concept has been set.";
      return false;
    }

    // With 0, the window would cover only the focus span itself, and that span is excluded.
    if (MaxDistance < 1)
    {
      FailMessage = "The maximum distance must be 1 or greater.";
      return false;
    }

    return true;
  }

  protected override bool Analyse()
  {
    #region Preparation
    if (Dataset.TextContent.IsEmpty)
    {
      FailMessage = $"The argumentation model text content is empty, " +
        $"so the analytics cannot be carried out.";
      return false;
    }

    if (Dataset.TextContent.Language == Language.Unknown)
    {
      FailMessage = $"The argumentation model text content is in an unknown language, " +
        $"so the analytics cannot be carried out.";
      return false;
    }

    if (Dataset.EmbeddedOntology == null)
    {
      FailMessage = $"The argumentation model has no embedded ontology, " +
        $"so the analytics cannot be carried out.";
      return false;
    }

    // LINQ queries can be composed progressively this way
    IEnumerable<Locution> enuLocutions = Dataset.Locutions;

    // The Speaker and Agent filters combine, so a locution must satisfy both when both are set.
    if (Speaker != null)
      enuLocutions = enuLocutions.Where(loc => loc.Speaker == Speaker);

    // Agents are matched by Identifier, not by reference.
    if (Agent != null)
      enuLocutions = enuLocutions.Where(loc => loc.Speaker.LinkedAgents
        .Any(ag => ag.Identifier == Agent.Identifier));

    List<Locution> locs = enuLocutions
      .ToList();


    // One step per locution, plus one for post-processing.
    StartProgressReporting(locs.Count + 1);

    int iDoneCount = 0;
    #endregion

    // Reset here because FindCollocationsImpl accumulates with +=.
    m_iFocusConceptOccurrenceCount = 0;
    m_iCollocationCount = 0;

    object oLock = new();

    // The same comparer is used for the raw and final dictionaries, so key grouping stays
    // consistent.
    IEqualityComparer<string> eqc = IsCaseSensitive ?
      StringComparer.InvariantCulture
      : StringComparer.InvariantCultureIgnoreCase;

    Dictionary<string, List<int>> dicRawResults = new(eqc);

    #region Denotations analysis
    // Analyse each locution
    Parallel.ForEach(locs, loc =>
    {
      // Each locution is parsed on its own, so word indices are positions within that locution and
      // collocations never cross locution boundaries.
      var tp = new TextParser(new(loc.Content, Dataset.TextContent.Language),
        Dataset.IgnoreTextTokens);
      tp.ParseText();

      var locWordInfos = tp.WordInfos
        .Select((wi, i) => (WordInfo: wi, Index: i)).ToList();

      // Analyse the locution's matching focus concept denotations
      FindCollocationsImpl(loc, locWordInfos, dicRawResults);

      // iDoneCount is shared by the workers, so it is incremented under a lock.
      lock (oLock)
      {
        ReportProgress(++iDoneCount);
      }
    });
    #endregion

    #region Post-process results
    // Calculate distances
    m_dicCollocationsByWord = dicRawResults
      .OrderBy(kvp => kvp.Key)
      .ToDictionary(
      kvp => kvp.Key,
      kvp => new CollocationDistanceRecord(
        kvp.Value.Count,
        kvp.Value.Select(i => Math.Abs(i)).Min(),
        kvp.Value.Select(i => Math.Abs(i)).Max(),
        kvp.Value.Select(i => Math.Abs(i)).Average()),
      eqc);
    #endregion

    ReportProgress(++iDoneCount);
    EndProgressReporting();

    return true;
  }

  private void FindCollocationsImpl(Locution loc,
    List<(WordInfo WordInfo, int Index)> tusWordInfos,
    Dictionary<string, List<int>> dicRawResults)
  {
    // Only denotations whose target has the focus concept's Identifier are considered.
    var enuDenotations = loc.Denotations
      .Where(den => den.Target.Identifier == FocusConcept!.Identifier);

    object oLockThis = m_oCountLock;

    List<(Concept, int, int)> tusFocusConceptOccurrences = [];

    // The search start moves past each match, so a second denotation with the same text maps to a
    // later position than the first.
    int iWordInfoSearchStart = 0;

    foreach (var den in enuDenotations)
    {
      var tp = new TextParser(new(den.Content, Dataset.TextContent.Language),
        Dataset.IgnoreTextTokens);
      tp.ParseText();

      var theseWordInfos = tp.WordInfos
        .Select((wi, i) => (WordInfo: wi, Index: i)).ToList();

      int iFocusConceptWordLoc = FindWordSubSequence(
        iWordInfoSearchStart,
        theseWordInfos,
        tusWordInfos!);

      // Denotations that cannot be located are skipped and are not counted as occurrences.
      if (iFocusConceptWordLoc == -1)
        // Shouldn't happen
        continue;

      // The end is inclusive: a 3-word denotation at 4 spans 4..6.
      int iFocusConceptWordEnd = iFocusConceptWordLoc + theseWordInfos.Count() - 1;

      iWordInfoSearchStart = iFocusConceptWordLoc + 1;

      tusFocusConceptOccurrences.Add((den.Target, iFocusConceptWordLoc, iFocusConceptWordEnd));
    }

    lock (oLockThis)
    {
      m_iFocusConceptOccurrenceCount += tusFocusConceptOccurrences.Count;
    }

    foreach ((Concept, int iFcoLoc, int iFcoEnd) tuFocusConceptOccurrence in tusFocusConceptOccurrences)
    {
      // Example: MaxDistance 5, span 4..6, 20 words gives window 0..11.
      int iStart = Math.Max(0, tuFocusConceptOccurrence.iFcoLoc - MaxDistance);
      int iEnd = Math.Min(tusWordInfos.Count - 1, tuFocusConceptOccurrence.iFcoEnd + MaxDistance);

      // Skip/Take relies on each Index equalling its list position. Words inside the focus span
      // and stop words are dropped.
      var enu = tusWordInfos.Skip(iStart).Take(iEnd - iStart + 1)
        .Where(tuFind => (tuFind.Item2 < tuFocusConceptOccurrence.iFcoLoc
          || tuFind.Item2 > tuFocusConceptOccurrence.iFcoEnd)
        && tuFind.WordInfo.IsStop == false);

      if (IncludeNumbers == false)
        enu = enu.Where(tuFind => tuFind.WordInfo.IsNumber == false);

      if (IncludeCodes == false)
        enu = enu.Where(tuFind => tuFind.WordInfo.IsCode == false);

      if (IncludeUrls == false)
        enu = enu.Where(tuFind => tuFind.WordInfo.IsUrl == false);

      // enu is lazy: Count enumerates it here, and the foreach below evaluates the filters again.
      lock (oLockThis)
      {
        m_iCollocationCount += enu.Count();
      }

      foreach (var tuFind in enu)
      {
        // The dictionary is shared by all parallel workers, so it is locked around each lookup and
        // insert.
        lock (dicRawResults)
        {
          if (!dicRawResults.TryGetValue(tuFind.Item1.Text, out List<int>? recs))
          {
            recs = new List<int>();
            dicRawResults.Add(tuFind.Item1.Text, recs);
          }

          // Right-side distances are positive and measured from the span end; left-side ones are
          // negative and measured from the span start. With span 4..6, a word at 8 gives +2 and a
          // word at 1 gives -3.
          if (tuFind.Item2 > tuFocusConceptOccurrence.iFcoEnd)
            recs.Add(tuFind.Item2 - tuFocusConceptOccurrence.iFcoEnd);
          else
            // 'tuFind.Item2 - tuFocus.iFcoLoc' will never be zero here
            recs.Add(tuFind.Item2 - tuFocusConceptOccurrence.iFcoLoc);
        }
      }
    }
  }

  /// <summary>
  /// Returns the first index at or after iStart where the denotation's token texts match
  /// consecutive locution tokens, or -1 if there is none.
  /// </summary>
  private static int FindWordSubSequence(
    int iStart,
    List<(WordInfo WordInfo, int Index)> tusDenotationWordInfos,
    List<(WordInfo WordInfo, int Index)> tusSurroundingTextWordInfos)
  {
    // If the denotation has more words than the locution, the loop does not run.
    for (int i = iStart; i <= tusSurroundingTextWordInfos.Count - tusDenotationWordInfos.Count; i++)
    {
      // Texts are compared with default string equality, so case must match exactly.
      if (tusSurroundingTextWordInfos.Select(tu => tu.WordInfo.Text)
        .Skip(i)
        .Take(tusDenotationWordInfos.Count)
        .SequenceEqual(tusDenotationWordInfos.Select(tu => tu.WordInfo.Text)))
        return i;
    }

    // Compound analysis
    if (tusDenotationWordInfos.Count == 1)
    {
      string strFirstWordText = tusDenotationWordInfos[0].WordInfo.Text;

      int iSurroundingTextTextWordCount;
      for (iSurroundingTextTextWordCount = iStart; iSurroundingTextTextWordCount <= tusSurroundingTextWordInfos.Count - 1;
        iSurroundingTextTextWordCount++)
      {
        string strSurroundingTextWordText = tusSurroundingTextWordInfos[iSurroundingTextTextWordCount]
          .WordInfo.Text;

        // The length check keeps the index strFirstWordText.Length inside the token before that
        // character is read.
        if (strSurroundingTextWordText.StartsWith(strFirstWordText)
          && strSurroundingTextWordText.Length > strFirstWordText.Length
          && LanguageUtils.ApostropheChars.Contains(strSurroundingTextWordText[strFirstWordText.Length]))
          return iSurroundingTextTextWordCount;
      }
    }

    return -1;
  }
  #endregion
}
