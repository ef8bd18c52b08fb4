using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace Eldevia.LogosLink.Common.TextProcessing;

/// <summary>
/// Provides methods for cleaning and normalizing extracted textual content by removing formatting inconsistencies, redundant spacing, and structural noise while preserving linguistic meaning.
/// </summary>
/// <remarks>This class is designed to prepare text for further processing such as parsing or analysis. It enforces a consistent structure where discourse units are separated by .Carriage Return characters, aligning with the assumption in the TextParser class regarding output format.</remarks>
public class TextCleaner
{
    /// <summary>
    /// Output lines are joined with the same mark CleanUp splits on.
    /// </summary>
    private const char km_chLineSeparator = LanguageUtils.DiscourseParagraphMark;

    private const char km_chMinus = '-';
    private const char km_chHyphen = '‐';
    private const char km_chEnDash = '–';
    private const char km_chEmDash = '—';

    private const char km_chFullStop = '.';
    private const char km_chColon = ':';
    private const char km_chSemicolon = ';';
    private const char km_chComma = ',';
    private const char km_chExclamationMark = '!';
    private const char km_chQuestionMark = '?';

    private const char km_chSpace = ' ';
    private const char km_chNoBreakSpace = '\u00A0';
    private const char km_chNarrowNoBreakSpace = '\u202F';
    private const char km_chEnSpace = '\u2002';
    private const char km_chEmSpace = '\u2003';
    private const char km_chZeroWidthSpace = '\u200B';

    private const char km_chOpenParenthesis = '(';
    private const char km_chCloseParenthesis = ')';
    private const char km_chOpenBracket = '[';
    private const char km_chCloseBracket = ']';

    /// <summary>
    /// One entry per Language value, taken from its culture's NumberGroupSeparator. Because it is
    /// built through GetCultureFromLanguage, a Language value that method does not map makes this
    /// static constructor throw.
    /// </summary>
    private static readonly Dictionary<Language, string> ms_dicThousandsSeparators;

    private static readonly Regex ms_regexSpacesBeforePunctuation;
    private static readonly Regex ms_regexOpenParentheses;
    private static readonly Regex ms_regexCloseParentheses;
    private static readonly Regex ms_regexPercent;
    private static readonly Regex ms_regexThousands;
    private static readonly Regex ms_regexInitialSpace;
    private static readonly Regex ms_regexMultipleSpaces;

    private readonly string m_strText;
    private readonly TextCleaningOptions m_txcop;

    /// <summary>
    /// Initializes a new instance of the <see cref="TextCleaner"/> class with the specified text and cleaning options.
    /// </summary>
    /// <param name="strText">The text to be cleaned.</param>
    /// <param name="txcop">The options specifying the cleaning rules to be applied. If <see langword="null"/>, default cleaning options are used.</param>
    public TextCleaner(string strText, TextCleaningOptions? txcop = null)
    {
        m_strText = strText;
        m_txcop = txcop ?? new();
    }

    /// <summary>
    /// Initializes static regular expressions and localization helpers.
    /// </summary>
    [SuppressMessage("Minor Code Smell", "S1192:String literals should not be duplicated")]
    static TextCleaner()
    {
        ms_dicThousandsSeparators = Enum.GetValues<Language>().Select(lang => new KeyValuePair<Language, string>(lang, LanguageUtils.GetCultureFromLanguage(lang).NumberFormat.NumberGroupSeparator)).ToDictionary();

        // The zero-width space counts as a space, so the rules below treat it like any other
        // space.
        string strSpaceLikes = $"[{km_chSpace}{km_chNoBreakSpace}{km_chNarrowNoBreakSpace}{km_chEnSpace}{km_chEmSpace}{km_chZeroWidthSpace}]";
        string strPunctuators = $"[{km_chColon}{km_chSemicolon}{km_chFullStop}{km_chComma}]";
        string strOpenBrackets = $"[\\{km_chOpenParenthesis}\\{km_chOpenBracket}]";
        string strCloseBrackets = $"[\\{km_chCloseParenthesis}\\{km_chCloseBracket}]";
        string strDigits = "\\d";

        ms_regexSpacesBeforePunctuation = new($"{strSpaceLikes}+(?<punctuator>{strPunctuators})");
        // E.g. "word(x)" becomes "word (x)".
        ms_regexOpenParentheses = new($"(?<notspace>\\S)(?<paren>{strOpenBrackets})");
        // No space is inserted when the closing bracket is followed by whitespace or punctuation,
        // so "(a)." stays as it is.
        ms_regexCloseParentheses = new($"(?<paren>{strCloseBrackets})(?<notspace>[^\\s\\p{{P}}])");
        // E.g. "50 %" becomes "50%".
        ms_regexPercent = new($@"(?<digit>{strDigits}){strSpaceLikes}%");
        // E.g. "12 000" becomes "12" + separator + "000"; with Language.Unknown the invariant
        // separator gives "12,000".
        ms_regexThousands = new($@"(?<digit>{strDigits}){strSpaceLikes}000");
        ms_regexInitialSpace = new("^" + strSpaceLikes + "+");
        ms_regexMultipleSpaces = new(strSpaceLikes + "+");
    }

    /// <summary>
    /// Normalizes and cleans extracted text content using configured parsing options.
    /// </summary>
    /// <returns>A cleaned string where paragraphs are separated by Carriage .Carriage Return characters, suitable for parsing.</returns>
    public string CleanUp()
    {
        // Lines are right-trimmed first so the end-of-line checks for dashes and final punctuation
        // see the last visible character.
        string[] astrLines = [.. m_strText.Split(LanguageUtils.DiscourseParagraphMark).Select(str => str.TrimEnd())];
        bool bChanged = true;
        // Runs until a whole pass changes nothing. Each rule that changes a line skips to the next
        // line, so a line gets at most one rule per pass, and the loop only ends if every rule is
        // stable when applied to its own output.
        while (bChanged)
        {
            // At every normalisation step, check if there's anything to parse.
            //  If there is, just normalise that paragraph and leave the others as they are, since the ones already normalised will have no residue.
            //  Repeat until there's nothing to normalise.
            bChanged = false;
            for (int i = 0; i < astrLines.Length; i+=1)
            {
                string strLine = astrLines[i];

                // remove multiple blank lines
                if (string.IsNullOrEmpty(strLine))
                {
                    // The comparison is with string.Empty, so a slot nulled earlier in this pass
                    // does not count as blank. Four lines "a", "", "", "" lose one blank per pass
                    // and need two passes to reach "a", "".
                    if (m_txcop.RemoveMultipleBlankLines && i > 0 && astrLines[i - 1] == string.Empty)
                    {
                        // Null marks the line for removal; slots are compacted only after the pass
                        // so indices stay valid.
                        astrLines[i] = null!;
                        bChanged = true;
                    }
                }
                else
                {
                    // remove spaces between a word and a punctuator
                    if (m_txcop.RemoveSpacesBeforePunctuation)
                    {
                        string strSub = ms_regexSpacesBeforePunctuation.Replace(strLine, "${punctuator}");
                        if (astrLines[i] != strSub)
                        {
                            astrLines[i] = strSub;
                            bChanged = true;
                            continue;
                        }
                    }

                    // ensure spaces before and after a parentheses or bracket
                    if (m_txcop.InsertSpacesAroundParentheses)
                    {
                        string strSub = ms_regexOpenParentheses.Replace(strLine, "${notspace} ${paren}");
                        strSub = ms_regexCloseParentheses.Replace(strSub, "${paren} ${notspace}");
                        if (astrLines[i] != strSub)
                        {
                            astrLines[i] = strSub;
                            bChanged = true;
                            continue;
                        }
                    }

                    // normalise quotation marks
                    if (m_txcop.NormaliseQuotationMarks)
                    {
                        string strSub = strLine.Replace("''", "\"");
                        strSub = strSub.Replace("``", "\"");
                        strSub = strSub.Replace("´´", "\"");
                        strSub = strSub.Replace('`', '\'');
                        strSub = strSub.Replace('´', '\'');
                        if (astrLines[i] != strSub)
                        {
                            astrLines[i] = strSub;
                            bChanged = true;
                            continue;
                        }
                    }

                    // normalise numbers
                    if (m_txcop.NormaliseNumbers)
                    {
                        string strSub = ms_regexPercent.Replace(strLine, "${digit}%");
                        // The dictionary holds every Language value, so this lookup finds any
                        // defined value.
                        strSub = ms_regexThousands.Replace(strSub, "${digit}" + ms_dicThousandsSeparators[m_txcop.Language] + "000");
                        if (astrLines[i] != strSub)
                        {
                            astrLines[i] = strSub;
                            bChanged = true;
                            continue;
                        }
                    }

                    // remove spaces at the beginning of the line
                    if (m_txcop.RemoveLineInitialSpaces)
                    {
                        string strSub = ms_regexInitialSpace.Replace(strLine, string.Empty);
                        if (astrLines[i] != strSub)
                        {
                            astrLines[i] = strSub;
                            bChanged = true;
                            continue;
                        }
                    }

                    // remove multiple embedded spaces
                    if (m_txcop.RemoveMultipleEmbeddedSpaces)
                    {
                        // A thousands separator put in by the number rule (digit, separator, "000") is kept,
                        // or the two rules would undo each other on every pass.
                        astrLines[i] = ms_regexMultipleSpaces.Replace(strLine, m => m_txcop.NormaliseNumbers && m.Value == ms_dicThousandsSeparators[m_txcop.Language]
                            && m.Index > 0 && char.IsDigit(strLine[m.Index - 1]) && string.CompareOrdinal(strLine, m.Index + m.Length, "000", 0, 3) == 0 ? m.Value : " ");
                        if (astrLines[i] != strLine)
                        {
                            bChanged = true;
                            continue;
                        }
                    }

                    // test removing hyphenated words and missing .Carriage Return
                    if (i < astrLines.Length - 1)
                    {
                        // remove hyphenated words at line breaks
                        if (m_txcop.DeHyphenate && strLine.Length >= 2)
                        {
                            // Needs a letter right before a trailing dash and a next line starting
                            // in lowercase, e.g. "inter-" + "  national" becomes "international";
                            // the dash and the next line's leading whitespace are dropped.
                            string strEnd = strLine[^2..];
                            if (Char.IsLetter(strEnd[0]))
                            {
                                if (strEnd[1] == km_chMinus || strEnd[1] == km_chHyphen || strEnd[1] == km_chEnDash || strEnd[1] == km_chEmDash)
                                {
                                    string strNext = astrLines[i + 1].TrimStart();
                                    if (strNext.Length > 0 && Char.IsLower(strNext[0]))
                                    {
                                        astrLines[i] = strLine[..^1] + strNext;
                                        // The emptied slot is visited next as a null line, which
                                        // the blank-line branch leaves alone because the line
                                        // before it is not empty.
                                        astrLines[i + 1] = null!;
                                        bChanged = true;
                                        continue;
                                    }
                                }
                            }
                        }

                        // remove newlines inside sentences
                        if (m_txcop.FixBrokenLines)
                        {
                            // A line ending in '.', '!', '?' or ':' counts as finished; otherwise
                            // a next line starting in lowercase is appended after one space, e.g.
                            // "the cat" + "sat." becomes "the cat sat.". Lines ending in ',' or
                            // ';' are joined.
                            char chLast = strLine[^1];
                            if (!(chLast == km_chFullStop || chLast == km_chExclamationMark || chLast == km_chQuestionMark || chLast == km_chColon))
                            {
                                if (astrLines[i + 1].Length > 0 && Char.IsLower(astrLines[i + 1][0]))
                                {
                                    astrLines[i] += ' ' + astrLines[i + 1];
                                    astrLines[i + 1] = null!;
                                    bChanged = true;
                                    continue;
                                }
                            }
                        }
                    }

                    // remove lines without letters or digits
                    if (m_txcop.RemoveNonLetterAndNonDigitLines)
                    {
                        // Only non-empty lines reach this point; e.g. "* * *" is removed.
                        if (strLine.All(ch => !Char.IsLetterOrDigit(ch)))
                        {
                            astrLines[i] = null!;
                            bChanged = true;
                            continue;
                        }
                    }

                    // remove lines composed just by numbers
                    if (m_txcop.RemoveDigitOnlyLines)
                    {
                        // E.g. "42" is removed, "4.2" is kept.
                        if (strLine.All(Char.IsDigit))
                        {
                            astrLines[i] = null!;
                            bChanged = true;
                        }
                    }
                }
            }

            // In case something has been removed, shorten the array and loop again, since new sequences of blank lines or sentence-splitting line breaks may arise
            if (bChanged)
            {
                // Removal can bring new blank runs or joinable lines next to each other, which is
                // why another pass follows.
                astrLines = [ .. astrLines.Where(str => str != null) ];
            }
        }

        // Rebuild the text
        return string.Join(km_chLineSeparator, astrLines);
    }
}
