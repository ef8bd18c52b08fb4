using Eldevia.Basics.Infrastructure;
using System;
using System.Linq;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.Common.Analytics.Readability;

/// <summary>
/// Analyser class for text readability.
/// 
/// It may carry out all the analytics that are generically defined, plus some that are specific 
/// for certain languages and not others. The <see cref="Language"/> property of the <see cref="TextContent"/> 
/// variable dictates the analytics that are carried out.
/// </summary>
public class ReadabilityAnalyser : Analyser
{
    private UniversalReadabilityRecord m_rrUniversal;
    private CatalanReadabilityRecord m_rrCatalan;
    private EnglishReadabilityRecord m_rrEnglish;
    private GalicianReadabilityRecord m_rrGalician;
    private SpanishReadabilityRecord m_rrSpanish;

    /// <summary>
    /// Creates a <see cref="ReadabilityAnalyser"/> object.
    /// </summary>
    /// <param name="txcon">
    /// The <see cref="TextContent"/> object containing a summary of the text to be analysed.
    /// </param>
    /// <param name="itt">
    /// The set of 'ignore text tokens' determining the rules by which tokens will be ignored from 
    /// text processing.
    /// </param>
    public ReadabilityAnalyser(TextContent txcon, IgnoreTextTokens itt)
    {
        TextContent = txcon;
        IgnoreTextTokens = itt;

        // Analysis setup runs from the constructor, so the analyser is ready to run once built;
        // both properties must be set before Prepare is called.
        Prepare();
    }

    /// <summary>
    /// Contains the object with a summary of the text to be analysed.
    /// </summary>
    public TextContent TextContent { get; }

    /// <summary>
    /// The set of 'ignore text tokens' determining the rules by which tokens will be ignored from text processing.
    /// </summary>
    public IgnoreTextTokens IgnoreTextTokens { get; }

    /// <summary>
    /// Gets a <see cref="UniversalReadabilityRecord"/> object with the results of the universal readability analytics carried out on a text.
    /// </summary>
    public UniversalReadabilityRecord UniversalReadability
    {
        get { return m_rrUniversal; }
    }

    /// <summary>
    /// Gets a <see cref="CatalanReadabilityRecord"/> object with the results of the readability analytics 
    /// carried out on a text in Catalan.
    /// </summary>
    public CatalanReadabilityRecord CatalanReadability
    {
        get { return m_rrCatalan; }
    }

    /// <summary>
    /// Gets a <see cref="EnglishReadabilityRecord"/> object with the results of the readability analytics 
    /// carried out on a text in English.
    /// </summary>
    public EnglishReadabilityRecord EnglishReadability
    {
        get { return m_rrEnglish; }
    }

    /// <summary>
    /// Gets a <see cref="GalicianReadabilityRecord"/> object with the results of the readability analytics 
    /// carried out on a text in Galician.
    /// </summary>
    public GalicianReadabilityRecord GalicianReadability
    {
        get { return m_rrGalician; }
    }

    /// <summary>
    /// Gets a <see cref="SpanishReadabilityRecord"/> object with the results of the readability analytics 
    /// carried out on a text in Spanish.
    /// </summary>
    public SpanishReadabilityRecord SpanishReadability
    {
        get { return m_rrSpanish; }
    }

    /// <summary>
    /// Gets a <see cref="TextStatistics"/> object with the results of the basic text analytics.
    /// </summary>
    /// <remarks>
    /// Note that the data in <see cref="TextStatistics"/> is generally also found in the <see cref="ReadabilityRecord"/>
    /// objects; here is provided as a handy complement.
    /// </remarks>
    public TextStatistics TextStatistics { get; private set; }

    /// <summary>
    /// Gets an <see cref="USGradeLevelInterpretation"/> value for a given US UGrade Level value.
    /// </summary>
    /// <param name="dValue">
    /// The US UGrade Level value to be interpreted.
    /// </param>
    /// <returns>
    /// The <see cref="USGradeLevelInterpretation"/> value for <paramref name="dValue"/>; 
    /// <see cref="USGradeLevelInterpretation.Unknown"/> if such a value cannot be established 
    /// (this is the case, in particular, for any value of <paramref name="dValue"/> that is 
    /// <see cref="Double.NaN"/>).
    /// </returns>
    public static USGradeLevelInterpretation GetUSGradeLevelInterpretation(double dValue)
    {
        if (Double.IsNaN(dValue)) return USGradeLevelInterpretation.Unknown;

        // Math.Round uses banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4; a grade of 2.5
        // therefore maps to Age6_7, not Age7_9.
        int iValue = Convert.ToInt32(Math.Round(dValue));

        // Every path inside this loop returns on its first pass, so it behaves like an if;
        // anything rounding below 2, negatives included, falls through to Age5_6.
        while (iValue >= 2)
        {
            switch (iValue)
            {
                case 2: return USGradeLevelInterpretation.Age6_7;
                case 3: return USGradeLevelInterpretation.Age7_9;
                case 4: return USGradeLevelInterpretation.Age9_10;
                case 5: return USGradeLevelInterpretation.Age10_11;
                case 6: return USGradeLevelInterpretation.Age11_12;
                case 7: return USGradeLevelInterpretation.Age12_13;
                case 8: return USGradeLevelInterpretation.Age13_14;
                case 9: return USGradeLevelInterpretation.Age14_15;
                case 10: return USGradeLevelInterpretation.Age15_16;
                case 11: return USGradeLevelInterpretation.Age16_17;
                case 12: return USGradeLevelInterpretation.Age17_18;
                case 13: return USGradeLevelInterpretation.Age18_24;
                default:
                    // Grade 14 and above is open-ended: 14 and 30 both map to Age25AndAbove.
                    if (iValue >= 14) return USGradeLevelInterpretation.Age25AndAbove;
                    return USGradeLevelInterpretation.Unknown;
            }
        }

        return USGradeLevelInterpretation.Age5_6;
    }

    /// <summary>
    /// Gets an <see cref="MuReadabilityInterpretation"/> value for a given Mu readability value.
    /// </summary>
    /// <param name="dValue">
    /// The Mu readability value to be interpreted.
    /// </param>
    /// <returns>
    /// The <see cref="MuReadabilityInterpretation"/> value for <paramref name="dValue"/>; 
    /// <see cref="MuReadabilityInterpretation.Unknown"/> if such a value cannot be established 
    /// (this is the case, in particular, for any value of <paramref name="dValue"/> that is 
    /// <see cref="Double.NaN"/>).
    /// </returns>
    /// <remarks>
    /// <para>
    /// Mu readability is measured in a 0-100 scale, being 0 the hardest to read and 100 the simplest. The scores are 
    /// interpreted as follows.
    /// <list type="table">
    /// <listheader><term>Mu readability</term><description>Interpretation</description></listheader>
    /// <item><term> &lt; 31</term><description><see cref="MuReadabilityInterpretation.VeryDifficult"/></description></item>
    /// <item><term> 31 - 51</term><description><see cref="MuReadabilityInterpretation.Difficult"/></description></item>
    /// <item><term> 51 - 61</term><description><see cref="MuReadabilityInterpretation.SomewhatDifficult"/></description></item>
    /// <item><term> 61 - 71</term><description><see cref="MuReadabilityInterpretation.Medium"/></description></item>
    /// <item><term> 71 - 81</term><description><see cref="MuReadabilityInterpretation.SomewhatEasy"/></description></item>
    /// <item><term> 81 - 91</term><description><see cref="MuReadabilityInterpretation.Easy"/></description></item>
    /// <item><term> &gt;= 91</term><description><see cref="MuReadabilityInterpretation.VeryEasy"/></description></item>
    /// </list>
    /// </para>
    /// </remarks>    
    public static MuReadabilityInterpretation GetMuReadabilityInterpretation(double dValue)
    {
        if (Double.IsNaN(dValue)) return MuReadabilityInterpretation.Unknown;

        // No rounding happens here despite the name: 90.99 stays Difficult-free at Easy and only
        // 91.0 or more is VeryEasy.
        double dRound = dValue;

        if (dRound >= 91) return MuReadabilityInterpretation.VeryEasy;
        if (dRound >= 81) return MuReadabilityInterpretation.Easy;
        if (dRound >= 71) return MuReadabilityInterpretation.SomewhatEasy;
        if (dRound >= 61) return MuReadabilityInterpretation.Medium;
        if (dRound >= 51) return MuReadabilityInterpretation.SomewhatDifficult;
        if (dRound >= 31) return MuReadabilityInterpretation.Difficult;
        // Everything below 31, including negative inputs, lands here; only NaN gives Unknown.
        return MuReadabilityInterpretation.VeryDifficult;
    }

    #region Protected methods

    /// <summary>
    /// Similar to <see cref="Analyser.CleanUpResults"/> but also voiding the locked analytics report objects created.
    /// </summary>
    protected override void CleanUpResults()
    {
        // The base cleanup runs first, then every language record is cleared, so results from a
        // previous run never survive into a run in another language.
        base.CleanUpResults();

        m_rrUniversal = null;
        m_rrCatalan = null;
        m_rrEnglish = null;
        m_rrGalician = null;
        m_rrSpanish = null;
        TextStatistics = null;
    }

    /// <summary>
    /// Performs the analysis itself.
    /// </summary>
    /// <returns>
    /// <c>true</c>, if analysis completed without errors; otherwise <c>false</c>, and the <see cref="Analyser.FailMessage"/> property is set to explain 
    /// what was the problem with the analysis.
    /// </returns>
    /// <remarks>
    /// <note type="note">
    /// The setting of the <see cref="Analyser.FailMessage"/> property is done by this method; child classes need not do it.
    /// </note>
    /// </remarks>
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
        int iStep = 0;

        // A missing ignore-token set is replaced by a default one rather than failing.
        TextStatistics txsta = new TextStatistics(TextContent, IgnoreTextTokens ?? new IgnoreTextTokens());

        txsta.Collect();

        // Statistics are published before the readability records are built, so they are available
        // even if a later step throws.
        TextStatistics = txsta;

        ReportProgress(++iStep);

        m_rrUniversal = new UniversalReadabilityRecord(TextContent,
                                                       txsta.WordCount,
                                                       txsta.NonStopWordCount,
                                                       txsta.WordDiversity,
                                                       txsta.NonStopWordDiversity);


        ReportProgress(++iStep);

        // Each supported language builds its own record and then jumps to the Unknown case, which
        // does the final progress step and returns; Unknown itself was rejected above, so it is
        // reached only by these jumps.
        switch (TextContent.Language)
        {
            case Language.Catalan:

                m_rrCatalan = new CatalanReadabilityRecord(TextContent,
                                                           txsta.WordCount,
                                                           txsta.NonStopWordCount);

                goto case Language.Unknown;

            case Language.English:

                m_rrEnglish = new EnglishReadabilityRecord(TextContent,
                                                           txsta.WordCount,
                                                           txsta.NonStopWordCount,
                                                           CalculateARI(txsta),
                                                           CalculateCLI(txsta));

                goto case Language.Unknown;

            case Language.Galician:

                m_rrGalician = new GalicianReadabilityRecord(TextContent,
                                                             txsta.WordCount,
                                                             txsta.NonStopWordCount);

                goto case Language.Unknown;

            case Language.Spanish:

                m_rrSpanish = new SpanishReadabilityRecord(TextContent,
                                                           txsta.WordCount,
                                                           txsta.NonStopWordCount,
                                                           CalculateMu(txsta),
                                                           CalculatePolini(txsta));

                goto case Language.Unknown;

            default:
                // A language outside the four handled here throws rather than returning false,
                // after the statistics and universal record have already been set.
                throw new InvalidOperationException("Unknown language: " + TextContent.Language.ToString());

            case Language.Unknown:

                ReportProgress(++iStep);

                EndProgressReporting();

                return true;
        }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Calculates the Automated Readability Index
    /// </summary>
    /// <param name="txsta">
    /// Object with text statistics needed for computing the Automated Readability Index.
    /// </param>
    /// <returns>
    /// The ARI measurement.
    /// </returns>
    private static double CalculateARI(TextStatistics txsta)
    {
        // ARI = 4.71*(characters/words) + 0.5*(words/sentences) - 21.43

        double d1;

        // Worked example: 500 word-forming characters over 100 words in 5 sentences gives 4.71*5 +
        // 0.5*20 - 21.43 = 12.12.
        d1 = 4.71 * txsta.WordFormingCharacterCount / txsta.WordCount;

        // With zero sentences this divides by zero and yields infinity or NaN rather than
        // throwing, since the operands are doubles.
        d1 += 0.5 * ((double)txsta.WordCount / (double)txsta.SentenceCount);

        d1 -= 21.43;

        return d1;
    }

    /// <summary>
    /// Calculates the Coleman-Liau Index
    /// </summary>
    /// <param name="txsta">
    /// Object with text statistics needed for computing the Coleman-Liau Index.
    /// </param>
    /// <returns>
    /// The CLI measurement.
    /// </returns>
    private static double CalculateCLI(TextStatistics txsta)
    {
        double d1;

        // Both terms are per 100 words; with 500 characters, 100 words and 5 sentences: 0.0588*500
        // - 0.296*5 - 15.8 = 12.12.
        d1 = 0.0588 * ((double)txsta.WordFormingCharacterCount / (double)txsta.WordCount * 100.0d);

        d1 -= 0.296 * ((double)txsta.SentenceCount / (double)txsta.WordCount * 100.0d);

        d1 -= 15.8d;

        return d1;
    }

    /// <summary>
    /// Calculates the Mu readability metric
    /// </summary>
    /// <param name="txsta">
    /// Object with text statistics needed for computing the Mu readability metric.
    /// </param>
    /// <returns>
    /// The Mu readability metric
    /// </returns>
    /// <remarks>
    /// This is based on the Mu word length measurement in Muñoz (2006).
    /// </remarks>
    private static double CalculateMu(TextStatistics txsta)
    {
        double d;

        // With one word the correction factor n/(n-1) would divide by zero, so NaN is returned and
        // later interpreted as Unknown.
        if (txsta.WordCount == 1)
            return Double.NaN;

        d = ((double)txsta.WordCount / (double)(txsta.WordCount - 1));

        // A zero standard deviation, as when all words have the same length, gives infinity here,
        // which the clamp below turns into 100.
        d *= ((double)txsta.AverageCharactersPerWord / ((double)txsta.StandardDeviationCharactersPerWord * (double)txsta.StandardDeviationCharactersPerWord));

        d *= 100.0;

        // The result is clamped to 0..100 to match the interpretation bands; NaN passes through
        // both comparisons unchanged.
        if (d < 0.0)
            d = 0.0;
        else if (d > 100.0)
            d = 100.0;

        return d;
    }

    /// <summary>
    /// Calculates the Polini understandability metric
    /// </summary>
    /// <param name="txsta">
    /// Object with text statistics needed for computing the Polini understandability metric.
    /// </param>
    /// <returns>
    /// The Polini understandability metric
    /// </returns>
    /// <remarks>
    /// The Polini <c>L</c> parameter is the simplest modification to the Flesch-Kincaid Reading Ease readability index meant
    /// otherwise to adapt it, in Polini's words (2000; p. 64) "to the peculiarities of the Italian language". On the other hand, to show 
    /// the strong forultaic parallelism of Flesch-Kincaid's equation, for instance,
    /// <code>
    ///     206.835 - (1.015 * ASL) - (84.6 * ASW)
    ///      
    /// </code>
    /// with Polini's
    /// <code>
    ///     95.2 - (9.7 * ASW) - (0.35 * ASL)
    ///      
    /// </code>
    /// </remarks>
    private static double CalculatePolini(TextStatistics txsta)
    {
        double d1 = 95.2;
        double d2;

        // Word-forming characters per word serve as the ASW term. Example: 500 characters, 100
        // words and 5 sentences give 95.2 - (48.5 + 7) = 39.7.
        d2 = 9.7 * txsta.WordFormingCharacterCount / txsta.WordCount;

        d2 += 0.35 * ((double)txsta.WordCount / (double)txsta.SentenceCount);

        d1 -= d2;

        // Clamped to 0..100 like Mu; NaN from a zero word count passes through unchanged.
        if (d1 < 0.0)
            d1 = 0.0;
        else if (d1 > 100.0)
            d1 = 100.0;

        return d1;
    }

    #endregion
}
