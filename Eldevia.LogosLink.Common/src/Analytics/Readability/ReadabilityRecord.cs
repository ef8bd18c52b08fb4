using Eldevia.Basics.DataProcessing;
using System;

namespace Eldevia.LogosLink.Common.Analytics.Readability;

/// <summary>
/// Record class wrapping the results of basic readability analytics.
/// </summary>
public abstract record ReadabilityRecord
{
    /// <summary>
    /// All fields are readonly and assigned only in the constructor, so a record never changes
    /// after the analyser builds it.
    /// </summary>
    private readonly int m_iWordCount;
    private readonly int m_iNonStopWordCount;
    private readonly TextContent m_txcon;

    /// <summary>
    /// Internal constructor restricting the creation of objects of this type to the assembly housing the 
    /// <see cref="Analytics"/> parent object class.
    /// </summary>
    /// <param name="txcon">
    /// The <see cref="TextContent"/> object containing a summary of the text to be analysed.
    /// </param>
    /// <param name="iWordCount">
    /// The number of words that were found in the text content.
    /// </param>
    /// <param name="iNonStopWordCount">
    /// The number of non-stop words that were found in the text content.
    /// </param>
    internal ReadabilityRecord(TextContent txcon, int iWordCount, int iNonStopWordCount)
    {
        // The text content is stored by reference, so records from one run share the analyser's
        // TextContent object.
        m_txcon = txcon;

        m_iWordCount = iWordCount;
        m_iNonStopWordCount = iNonStopWordCount;
    }

    /// <summary>
    /// Count of words in the tokens in the analysed content.
    /// </summary>
    public int WordCount
    {
        get { return m_iWordCount; }
    }

    /// <summary>
    /// Count of non-stop words.
    /// </summary>
    public int NonStopWordCount
    {
        get { return m_iNonStopWordCount; }
    }

    /// <summary>
    /// Contains the object with a summary of the text to be analysed.
    /// </summary>
    public TextContent TextContent
    {
        get { return m_txcon; }
    }
}



/// <summary>
/// Record class wrapping the results of Spanish-language readability analytics.
/// </summary>
public record SpanishReadabilityRecord : ReadabilityRecord
{
    private readonly double m_dMuReadability;
    private readonly double m_dPoliniUnderstandability;

    /// <summary>
    /// Internal constructor restricting the creation of objects of this type to the assembly housing the 
    /// <see cref="Analytics"/> parent object class.
    /// </summary>
    /// <param name="txcon">
    /// The <see cref="TextContent"/> object containing a summary of the text to be analysed.
    /// </param>
    /// <param name="iWordCount">
    /// The number of words that were found in the text content.
    /// </param>
    /// <param name="iNonStopWordCount">
    /// The number of non-stop words that were found in the text content.
    /// </param>
    /// <param name="dMuReadability">
    /// Mu readability index for a <see cref="TextContent"/>; must be zero or positive.
    /// </param>
    /// <param name="dPoliniUnderstandability">
    /// Polini's 'understandability' measure; also mnemonically referred to in the literature as  'legibilidad' (that is, 'readability').
    /// </param>
    internal SpanishReadabilityRecord(TextContent txcon, int iWordCount, int iNonStopWordCount, double dMuReadability, double dPoliniUnderstandability) :
        base(txcon, iWordCount, iNonStopWordCount)
    {
        // The value is stored as given: it is not checked for a negative sign or for NaN, which
        // CalculateMu returns for a one-word text.
        m_dMuReadability = dMuReadability;

        // Stored as given, already clamped by CalculatePolini to 0..100 or NaN.
        m_dPoliniUnderstandability = dPoliniUnderstandability;
    }

    /// <summary>
    /// Mu readability metric.
    /// </summary>
    public double MuReadability
    {
        get { return m_dMuReadability; }
    }

    /// <summary>
    /// Gets an interpretation of the Mu readability metric.
    /// </summary>
    public MuReadabilityInterpretation MuReadabilityInterpretation
    {
        // Worked out on every read, never cached; a NaN Mu gives Unknown.
        get { return ReadabilityAnalyser.GetMuReadabilityInterpretation(MuReadability); }
    }

    /// <summary>
    /// Polini's 'understandability' index (also mnemonically referred to in the literature as  'legibilidad' (that is, 'readability')).
    /// </summary>
    public double PoliniUnderstandability
    {
        get { return m_dPoliniUnderstandability; }
    }
}


/// <summary>
/// Record class wrapping the results of universal readability analytics.
/// </summary>
public record UniversalReadabilityRecord : ReadabilityRecord
{
    private readonly double m_dWordTypeTokenRatio;
    private readonly double m_dNonStopWordTypeTokenRatio;

    /// <summary>
    /// Internal constructor restricting the creation of objects of this type to the assembly housing the 
    /// <see cref="Analytics"/> parent object class.
    /// </summary>
    /// <param name="txcon">
    /// The <see cref="TextContent"/> object containing a summary of the text to be analysed.
    /// </param>
    /// <param name="iWordCount">
    /// The number of words that were found in the text content.
    /// </param>
    /// <param name="iNonStopWordCount">
    /// The number of non-stop words that were found in the text content.
    /// </param>
    /// <param name="dWordTypeTokenRatio">
    /// Type-token ratio # of all words in the set.
    /// </param>
    /// <param name="dNonStopWordTypeTokenRatio">
    /// Type-token ratio # of non-stop words only in the set.
    /// </param>
    internal UniversalReadabilityRecord(TextContent txcon, int iWordCount, int iNonStopWordCount, double dWordTypeTokenRatio, double dNonStopWordTypeTokenRatio) :
        base(txcon, iWordCount, iNonStopWordCount)
    {
        // The values come from the statistics' word diversity figures and are stored without range
        // checks.
        m_dWordTypeTokenRatio = dWordTypeTokenRatio;

        m_dNonStopWordTypeTokenRatio = dNonStopWordTypeTokenRatio;
    }

    /// <summary>
    /// Type-token ratio # of all words in the set.
    /// </summary>
    public double WordTypeTokenRatio
    {
        // Distinct words divided by total words; a text whose 100 words include 40 distinct ones
        // gives 0.4.
        get { return m_dWordTypeTokenRatio; }
    }

    /// <summary>
    /// Type-token ratio # of non-stop words only in the set.
    /// </summary>
    public double NonStopWordTypeTokenRatio
    {
        get { return m_dNonStopWordTypeTokenRatio; }
    }
}
