/*
 * Static helpers for language-aware text: character sets for trimming, conversion between the
 * paragraph mark and the platform newline, mapping language enums to cultures, diacritic removal,
 * text normalisation, excerpt building, and trims that report how many characters they removed.
 * The static constructor does three things: it fills the character sets, loads the profile of each
 * supported language from embedded resources into the shared LanguageProfileUtils, and creates the
 * random token that NormaliseText uses. NormaliseText turns every newline into the paragraph mark.
 * NormalisedTextToDisplay and DiscourseContentToText turn the mark back into Environment.NewLine.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;

using Eldevia.Basics.DataProcessing;
using Eldevia.LanguageProfiler.Engine;

namespace Eldevia.LogosLink.Common.TextProcessing;

public static class LanguageUtils
{
    /// <summary>
    /// Separates paragraphs in normalised text; NormaliseText turns "\r\n" and "\n" into this
    /// single character.
    /// </summary>
    public const char DiscourseParagraphMark = '\r';
    public static readonly HashSet<char> ApostropheChars;
    public static readonly HashSet<char> StandardTrimChars;
    public static readonly HashSet<char> EmbedTrimChars;
    public static readonly HashSet<char> ReportTrimChars;
    private static readonly string ks_strReplaceToken;

    static LanguageUtils()
    {
        // Characters that serve as apostrophes; the two accent-like marks are the same ones
        // TextCleaner rewrites to a plain apostrophe.
        ApostropheChars = ['\'', '`', '´'];
        StandardTrimChars = [' ', '\t', '\r', '\n', '\v', '\f', '\u0085', '\u00A0', '\u200B'];
        // Embedded trimming adds list punctuation, parentheses and dashes to the whitespace set,
        // so "(; word" trims to "word" with a count of 3.
        EmbedTrimChars = ['\t', '\r', '\n', '\v', '\f', '\u0085', '\u00A0', '\u200B', ' ', ';', ',', '.', '(', ')', '-', '–', '—' ];
        // Reported trimming adds double and single quotes but not dashes, unlike the embedded set.
        ReportTrimChars = ['\t', '\r', '\n', '\v', '\f', '\u0085', '\u00A0', '\u200B', ' ', ';', ',', '.', '(', ')', '"', '\'' ];

        LanguageProfileUtils = new();
        Assembly asm = typeof(LanguageUtils).Assembly;
        ResourceManager rm = new(asm.GetName().Name + ".Properties.Resources", asm);
        // For each SupportedLanguage value, a resource named "LanguageProfile_" plus the enum name
        // is looked up in the current thread's UI culture; a null result is skipped, so a language
        // without that resource loads no profile.
        foreach (SupportedLanguage slang in Enum.GetValues<SupportedLanguage>())
        {
            string? strLanguageProfileData = rm.GetString("LanguageProfile_" + slang.ToString(), Thread.CurrentThread.CurrentUICulture);
            if (strLanguageProfileData != null)
                LanguageProfileUtils.LoadLanguageProfileFromDataText(strLanguageProfileData);
        }
        
        // Created once per process and placed inside NormaliseText's temporary newline token,
        // which makes it unlikely that the token already occurs in the text.
        ks_strReplaceToken = new RandomStringGenerator(16).GetNewString();
    }

    public static LanguageProfileUtils LanguageProfileUtils { get; }

    /// <summary>
    /// Unknown maps to the invariant culture; any value not listed throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static CultureInfo GetCultureFromLanguage(Language lang)
    {
        return lang switch
        {
            Language.Unknown => CultureInfo.InvariantCulture,
            // Mono has no "ast" culture; there Spanish, whose number format Asturian shares, stands in.
            Language.Asturian => CultureInfo.GetCultures(CultureTypes.AllCultures).FirstOrDefault(ci => ci.Name == "ast") ?? CultureInfo.GetCultureInfo("es"),
            Language.Catalan => CultureInfo.GetCultureInfo("ca"),
            Language.English => CultureInfo.GetCultureInfo("en"),
            Language.Galician => CultureInfo.GetCultureInfo("gl"),
            Language.Spanish => CultureInfo.GetCultureInfo("es"),
            _ => throw new ArgumentOutOfRangeException(nameof(lang))
        };
    }

    /// <summary>
    /// One-to-one mapping between the two enums; a value not listed throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static Language SupportedLanguageToLanguage(SupportedLanguage slang)
    {
        Language lang = slang switch
        {
            SupportedLanguage.Unknown   => Language.Unknown,
            SupportedLanguage.Asturian  => Language.Asturian,
            SupportedLanguage.Catalan   => Language.Catalan,
            SupportedLanguage.English   => Language.English,
            SupportedLanguage.Galician  => Language.Galician,
            SupportedLanguage.Spanish   => Language.Spanish,
            _ => throw new ArgumentOutOfRangeException(nameof(slang))
        };
        return lang;
    }

    public static string? DiscourseContentToText(string? strContent)
    {
        // A null input is returned as null; each paragraph mark becomes Environment.NewLine.
        return strContent?.Replace(DiscourseParagraphMark.ToString(), Environment.NewLine);
    }

    public static string? TextToDiscourseContent(string? strText)
    {
        return strText?.Replace(Environment.NewLine, DiscourseParagraphMark.ToString());
    }

    /// <summary>
    /// Removes diacritic marks from the characters of the input string.
    /// </summary>
    /// <param name="str">The input string containing diacritic marks. Cannot be null.</param>
    /// <returns>A new string with all diacritic marks removed, using standard Unicode normalization.</returns>
    [SuppressMessage("Interoperability", "CA1416:This call site is reachable on all platforms. 'StringBuilder.Replace(string, string)' is unsupported on: 'ios'")]
    public static string RemoveDiacritics(string str)
    {
        StringBuilder stbUnaccented = new(str.Length);
        // FormD splits a precomposed letter into its base letter plus combining marks, so "é"
        // becomes "e" followed by U+0301. The loop drops the NonSpacingMark characters, and FormC
        // recomposes what remains, so "café" yields "cafe". A letter that has no decomposition,
        // such as "ø", is left as it is.
        string strNormalised = str.Normalize(NormalizationForm.FormD);
        for (int i = 0; i < strNormalised.Length; i+=1)
        {
            char ch = strNormalised[i];
            if (CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark)
                stbUnaccented.Append(ch);
        }
        str = stbUnaccented.ToString().Normalize(NormalizationForm.FormC);
        stbUnaccented.Clear();
        return str;
    }

    /// <summary>
    /// Normalizes the input string for consistent processing, including Unicode normalization and newline standardization.
    /// </summary>
    /// <remarks>
    /// Newline sequences are replaced with a single .Carriage Return character, and control characters are removed. When <paramref name="bTrim"/> is set, the text is first trimmed of leading and trailing whitespace.
    /// </remarks>
    /// <param name="strText">The text to normalize. May contain control characters and various newline formats.</param>
    /// <returns>A normalized version of the input string with consistent line breaks as .Carriage Return characters.</returns>
    [SuppressMessage("Interoperability", "CA1416:This call site is reachable on all platforms. 'StringBuilder.Replace(string, string)' is unsupported on: 'ios'")]
    public static string NormaliseText(string strText, bool bTrim = true)
    {
        // Normalize() with no argument uses FormC; the optional Trim removes leading and trailing
        // whitespace, including line breaks.
        strText = strText.Normalize();
        if (bTrim)
            strText = strText.Trim();

        StringBuilder stb = new(strText);
        
        // Replace newline strings by a token
        if (strText.Contains('\n'))
        {
            string strNlReplacementToken = "||" + ks_strReplaceToken + "||";
            stb.Replace("\r\n", strNlReplacementToken);
            stb.Replace("\n", strNlReplacementToken);
            stb.Replace(strNlReplacementToken, DiscourseParagraphMark.ToString());
        }
        strText = stb.ToString();
        stb.Clear();

        // Remove control characters other than .Carriage-Return
        foreach (char ch in strText)
        {
            // Every other control character is dropped without a replacement, so "a\tb" becomes
            // "ab".
            if (Char.IsControl(ch) == false || ch == DiscourseParagraphMark)
                stb.Append(ch);
        }
        return stb.ToString();
    }

    public static string NormalisedTextToDisplay(string strNormalised)
    {
        return strNormalised.Replace(DiscourseParagraphMark.ToString(), Environment.NewLine);
    }

    /// <summary>
    /// Takes up to 50 characters on each side of the match at iPos, clamped to the text, with iEnd
    /// inclusive. For example, with iPos 10, a source length of 5 and a target length of 200,
    /// iStart is 0 and iEnd is 65. That gives 66 characters and a trailing "…" but no leading one.
    /// </summary>
    public static string GetExcerpt(string strSourceText, string strTargetText, int iPos)
    {
        int iStart = iPos - 50;
        if (iStart < 0)
            iStart = 0;
        int iEnd = iPos + strSourceText.Length + 50;
        if (iEnd >= strTargetText.Length)
            iEnd = strTargetText.Length - 1;
        string strExcerpt = strTargetText.Substring(iStart, iEnd - iStart + 1);
        strExcerpt = strExcerpt.Replace(DiscourseParagraphMark.ToString(), "<NL>");
        if (iStart > 0)
            strExcerpt = "…" + strExcerpt;
        if (iEnd < strTargetText.Length - 1)
            strExcerpt = strExcerpt + "…";
        return strExcerpt;
    }

    /// <summary>
    /// Returns the trimmed string together with the number of characters removed, so callers can
    /// shift positions that were measured on the untrimmed text.
    /// </summary>
    public static ( string, int ) TrimEmbeddedStart(string str)
    {
        return TrimStart(str, EmbedTrimChars);
    }

    public static ( string, int ) TrimEmbeddedEnd(string str)
    {
        return TrimEnd(str, EmbedTrimChars);
    }

    public static (string, int) TrimReportedStart(string str)
    {
        return TrimStart(str, ReportTrimChars);
    }

    public static (string, int) TrimReportedEnd(string str)
    {
        return TrimEnd(str, ReportTrimChars);
    }

    private static (string, int) TrimStart(string str, HashSet<char> chsToTrim)
    {
        int iTrimmed = 0;
        // Removes one leading character per iteration while it is in the set; an empty or fully
        // trimmable string ends as "" with a count equal to its original length.
        while (str.Length > 0 && chsToTrim.Contains(str.First()))
        {
            str = str.Substring(1);
            iTrimmed += 1;
        }
        return (str, iTrimmed);
    }

    private static (string, int) TrimEnd(string str, HashSet<char> chsToTrim)
    {
        int iTrimmed = 0;
        // Mirrors TrimStart from the end; the range slice drops the last character on each pass.
        while (str.Length > 0 && chsToTrim.Contains(str.Last()))
        {
            str = str[..^1];
            iTrimmed += 1;
        }
        return (str, iTrimmed);
    }    
}
