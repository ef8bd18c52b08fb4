/*
 * Computes readability in one pass. Analyse gathers TextStatistics and builds a universal record
 * from word counts and diversities. It then builds one language-specific record chosen by the
 * text's language: English grade-level indices or Spanish Mu and Polini scores. The static helpers
 * map scores to bands and are also used by EnglishReadabilityRecord. CleanUpResults clears every
 * record so that none from an earlier run survives.
 */
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.Common.Analytics.Readability
{
  public class ReadabilityAnalyser : Analyser
  {
    /// <summary>
    /// Analyse fills only the field matching the text's language, so the other language properties
    /// read null.
    /// </summary>
    private UniversalReadabilityRecord m_rrUniversal;
    private AsturianReadabilityRecord m_rrAsturian;
    private CatalanReadabilityRecord m_rrCatalan;
    private EnglishReadabilityRecord m_rrEnglish;
    private GalicianReadabilityRecord m_rrGalician;
    private SpanishReadabilityRecord m_rrSpanish;

    public ReadabilityAnalyser(TextContent txcon) : this(txcon, new IgnoreTextTokens())
    {
    }

    public ReadabilityAnalyser(TextContent txcon, IgnoreTextTokens itt)
    {
      TextContent = txcon;
      IgnoreTextTokens = itt;

      // Called last so that TextContent and IgnoreTextTokens are already assigned when the
      // inherited Prepare runs.
      Prepare();
    }

    public TextContent TextContent { get; }
    public IgnoreTextTokens IgnoreTextTokens { get; }
    public UniversalReadabilityRecord UniversalReadability => m_rrUniversal;
    public AsturianReadabilityRecord AsturianReadability => m_rrAsturian;
    public CatalanReadabilityRecord CatalanReadability => m_rrCatalan;
    public EnglishReadabilityRecord EnglishReadability => m_rrEnglish;
    public GalicianReadabilityRecord GalicianReadability => m_rrGalician;
    public SpanishReadabilityRecord SpanishReadability => m_rrSpanish;
    public TextStatistics TextStatistics { get; private set; }

    /// <summary>
    /// Rounds to a whole grade with Math.Round's default to-even rounding (12.5 becomes 12) and
    /// maps it to an age band. NaN gives Unknown, 1 or below gives the youngest band and 14 or
    /// above the oldest. Infinite values make Convert.ToInt32 throw OverflowException. Example:
    /// 12.12 becomes 12, which is Age17_18.
    /// </summary>
    public static USGradeLevelInterpretation GetUSGradeLevelInterpretation(double dValue)
    {
      USGradeLevelInterpretation gl;
      if (double.IsNaN(dValue)) return USGradeLevelInterpretation.Unknown;
      int iGL = Convert.ToInt32(Math.Round(dValue));
      switch (iGL)
      {
        case <= 1: gl = USGradeLevelInterpretation.Age5_6; break;
        case 2: gl = USGradeLevelInterpretation.Age6_7; break;
        case 3: gl = USGradeLevelInterpretation.Age7_9; break;
        case 4: gl = USGradeLevelInterpretation.Age9_10; break;
        case 5: gl = USGradeLevelInterpretation.Age10_11; break;
        case 6: gl = USGradeLevelInterpretation.Age11_12; break;
        case 7: gl = USGradeLevelInterpretation.Age12_13; break;
        case 8: gl = USGradeLevelInterpretation.Age13_14; break;
        case 9: gl = USGradeLevelInterpretation.Age14_15; break;
        case 10: gl = USGradeLevelInterpretation.Age15_16; break;
        case 11: gl = USGradeLevelInterpretation.Age16_17; break;
        case 12: gl = USGradeLevelInterpretation.Age17_18; break;
        case 13: gl = USGradeLevelInterpretation.Age18_24; break;
        default: if(iGL >= 14) gl = USGradeLevelInterpretation.Age25AndAbove; else gl = USGradeLevelInterpretation.Unknown; break;
      }
      return gl;
    }

    /// <summary>
    /// Checks descending thresholds 91, 81, 71, 61, 51 and 31. Difficult spans 31 up to 51, twice
    /// the width of the other bands, and anything below 31 is VeryDifficult. Example: 80 is
    /// SomewhatEasy.
    /// </summary>
    public static MuReadabilityInterpretation GetMuReadabilityInterpretation(double dValue)
    {
      MuReadabilityInterpretation mr;
      if (double.IsNaN(dValue)) return MuReadabilityInterpretation.Unknown;
      double dMu = dValue;
      if (dMu >= 91) mr = MuReadabilityInterpretation.VeryEasy;
      else if (dMu >= 81) mr = MuReadabilityInterpretation.Easy;
      else if (dMu >= 71) mr = MuReadabilityInterpretation.SomewhatEasy;
      else if (dMu >= 61) mr = MuReadabilityInterpretation.Medium;
      else if (dMu >= 51) mr = MuReadabilityInterpretation.SomewhatDifficult;
      else if (dMu >= 31) mr = MuReadabilityInterpretation.Difficult;
      else mr = MuReadabilityInterpretation.VeryDifficult;
      return mr;
    }

    /// <summary>
    /// Base cleanup runs first; then every record and the statistics are dropped, so the properties
    /// read null until Analyse succeeds again.
    /// </summary>
    protected override void CleanUpResults() 
    { 
      base.CleanUpResults();
      m_rrUniversal = null;
      m_rrAsturian = null;
      m_rrCatalan = null;
      m_rrEnglish = null;
      m_rrGalician = null;
      m_rrSpanish = null;
      TextStatistics = null;
    }

    /// <summary>
    /// Fails with FailMessage set for empty or unknown-language text before progress reporting
    /// starts. Otherwise it reports three steps: statistics, universal record and language record.
    /// </summary>
    protected override bool Analyse()
    {
      if (TextContent.IsEmpty)
      {
        FailMessage = "The text content is empty, so the analytics cannot be carried out.";
        return false;
      }
      if (TextContent.Language == Language.Unknown)
      {
        FailMessage = "The text content is in an unknown language, so the analytics cannot be carried out.";
        return false;
      }

      StartProgressReporting(3);
      int iProgress = 0;
      // A null IgnoreTextTokens falls back to a fresh default set.
      var txsta = new TextStatistics(TextContent, IgnoreTextTokens ?? new IgnoreTextTokens());
      txsta.Collect();
      TextStatistics = txsta;
      ReportProgress(++iProgress);
      m_rrUniversal = new(TextContent, txsta.WordCount, txsta.NonStopWordCount, txsta.WordDiversity, txsta.NonStopWordDiversity);
      ReportProgress(++iProgress);
      switch(TextContent.Language)
      {
        case Language.Asturian: m_rrAsturian = new(TextContent, txsta.WordCount, txsta.NonStopWordCount); break;
        case Language.Catalan: m_rrCatalan = new(TextContent, txsta.WordCount, txsta.NonStopWordCount); break;
        case Language.English: m_rrEnglish = new(TextContent, txsta.WordCount, txsta.NonStopWordCount, 
          CalculateARI(txsta), CalculateCLI(txsta)); break;
        case Language.Galician: m_rrGalician = new(TextContent, txsta.WordCount, txsta.NonStopWordCount); break;
        case Language.Spanish: m_rrSpanish = new(TextContent, txsta.WordCount, txsta.NonStopWordCount, 
          CalculateMu(txsta), CalculatePolini(txsta)); break;
        case Language.Unknown: break;
        // Any language without a case here throws, so each new language needs its own case and
        // record.
        default: throw new InvalidOperationException("Unknown language: " + TextContent.Language.ToString());
      }
      ReportProgress(++iProgress);
      EndProgressReporting();

      return true;
    }

    // https://en.wikipedia.org/wiki/Automated_readability_index
    private static double CalculateARI(TextStatistics txsta)
    {
      // Characters per word times 4.71, plus half the words per sentence, minus 21.43. Multiplying
      // by a double first avoids integer division. Example: 500 characters, 100 words and 5
      // sentences give 23.55 + 10 - 21.43 = 12.12.
      return 4.71 * txsta.WordFormingCharacterCount / txsta.WordCount + 0.5 * txsta.WordCount / txsta.SentenceCount - 21.43;
    }

    // https://en.wikipedia.org/wiki/Coleman%E2%80%93Liau_index
    private static double CalculateCLI(TextStatistics txsta)
    {
      // Both ratios are per 100 words, so the same text gives 500 and 5, and 29.4 - 1.48 - 15.8 =
      // 12.12.
      double dCharacterWordRatioP100 = (double)txsta.WordFormingCharacterCount / (double)txsta.WordCount * 100.0;
      double dSentenceWordRatioP100 = (double)txsta.SentenceCount / (double)txsta.WordCount * 100.0;
      return 0.0588 * dCharacterWordRatioP100 - 0.296 * dSentenceWordRatioP100 - 15.8;
    }

    // https://datagraver.com/en/case/measuring-the-readability-of-written-texts-in-spanish/
    private static double CalculateMu(TextStatistics txsta)
    {
      // A single word would divide by zero in n/(n-1), so NaN is returned, which reads as Unknown.
      // Example: 10 words with mean length 4.5 and deviation 2.5 give 10/9 × 0.72 × 100 = 80; the
      // result is clamped to 0..100.
      if (txsta.WordCount == 1) return double.NaN;
      else return Math.Min(Math.Max((double)txsta.WordCount / (double)(txsta.WordCount - 1) * 
        (txsta.AverageCharactersPerWord / (txsta.StandardDeviationCharactersPerWord * txsta.StandardDeviationCharactersPerWord)) * 100, 
        0.0), 100.0);
    }

    // https://datagraver.com/en/case/measuring-the-readability-of-written-texts-in-spanish/
    private static double CalculatePolini(TextStatistics txsta)
    {
      // Clamped to 0..100. Example: 500 characters, 100 words and 5 sentences give 95.2 - 48.5 - 7
      // = 39.7.
      return Math.Min(Math.Max(95.2 - 9.7 * txsta.WordFormingCharacterCount / txsta.WordCount - 0.35 * txsta.WordCount / txsta.SentenceCount, 0.0), 100.0);
    }
  }
}
