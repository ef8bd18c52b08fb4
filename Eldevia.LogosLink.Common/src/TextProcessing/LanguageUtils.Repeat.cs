using Eldevia.Basics.DataProcessing;
using Eldevia.LanguageProfiler.Engine;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;

namespace Eldevia.LogosLink.Common.TextProcessing
{
    /// <summary>
    /// This class brings together a bunch of language utilities. Most are language-independent
    /// </summary>
    /// <seealso cref="TextParser"/>
    public class LanguageUtils
    {
        public LanguageUtils()
        { }

        #region Properties and constants

        /// <summary>
        /// Character that in a NormalisedText signals a paragraph mark
        /// </summary>
        /// <remarks>
        /// We currently use \r as paragraph mark: ASCII CR control character (13). Since this character is judged to be a 
        /// control character, it is explicitly kept by NormaliseText
        /// </remarks>
        public const char DiscourseParagraphMark = '\r';

        /// <summary>
        /// Set used to detect chars that can act as apostrophes
        /// </summary>
        public static readonly HashSet<char> ApostropheChars = new() { '\'', '`', '´' };

        /// <summary>
        /// Characters that should be trimmed in TrimStart and TrimEnd
        /// </summary>
        public static readonly HashSet<char> StandardTrimChars = new()
        {
            ' ',
            '\t',
            '\r',
            '\n',
            '\v',
            '\f',
            '\x85',
            (char)0xA0,
            (char)0x200B
        };

        /// <summary>
        /// Characters to trim out in TrimEmbedded function.
        /// </summary>
        public static readonly HashSet<char> EmbedTrimChars = new()
        {
            ' ',
            '\t',
            '\r',
            '\n',
            '\v',
            '\f',
            '\x85',
            (char)0xA0,
            (char)0x200B,
            ';',
            ',',
            '.',
            '(',
            ')',
            '-',
            '–',  // en dash
            '—'   // em dash
        };

        /// <summary>
        /// Characters to trim from "reported" linguistic elements (quotes, formal names,
        /// names of titles, organisations etc.)
        /// </summary>
        public static readonly HashSet<char> ReportTrimChars = new()
        {
            ' ',
            '\t',
            '\r',
            '\n',
            '\v',
            '\f',
            '\x85',
            (char)0xA0,
            (char)0x200B,
            ';',
            ',',
            '.',
            '(',
            ')',
            '"',
            '\''
            // '!' and '?' aren't included; they should be parsed as markers
            // in their own right.
        };


        public static LanguageProfileUtils LanguageProfileUtils { get; }

        /// <summary>
        /// Loads one language profile for each SupportedLanguage value from the assembly resources
        /// named "LanguageProfile_" plus the enum name. A missing resource returns null and that
        /// language is skipped.
        /// </summary>
        static LanguageUtils()
        {
            LanguageProfileUtils = new();

            Assembly assem = typeof(LanguageUtils).Assembly;
            ResourceManager rsxm = new(assem.GetName().Name + ".Properties.Resources", assem);
            foreach (SupportedLanguage lang in Enum.GetValues<SupportedLanguage>())
            {
                // The lookup uses the current UI culture of the thread that first touches this
                // class, so localised resources can decide which profile text is loaded.
                string? str = rsxm.GetString("LanguageProfile_" + lang.ToString(), Thread.CurrentThread.CurrentUICulture);
                if (str != null)
                    LanguageProfileUtils.LoadLanguageProfileFromDataText(str);
            }
        }
        #endregion

        #region Public members

        /// <summary>
        /// Unknown maps to the invariant culture. Any other Language value that is not listed
        /// throws.
        /// </summary>
        public static CultureInfo GetCultureFromLanguage(Language lang)
        {
            return lang switch
            {
                Language.Unknown => CultureInfo.InvariantCulture,
                Language.Catalan => CultureInfo.GetCultureInfo("ca"),
                Language.English => CultureInfo.GetCultureInfo("en"),
                Language.Galician => CultureInfo.GetCultureInfo("gl"),
                Language.Spanish => CultureInfo.GetCultureInfo("es"),
                _ => throw new ArgumentOutOfRangeException(nameof(lang))
            };
        }

        public static Language SupportedLanguageToLanguage(SupportedLanguage slang)
        {
            return slang switch
            {
                SupportedLanguage.Unknown => Language.Unknown,
                SupportedLanguage.Catalan => Language.Catalan,
                SupportedLanguage.English => Language.English,
                SupportedLanguage.Galician => Language.Galician,
                SupportedLanguage.Spanish => Language.Spanish,
                _ => throw new ArgumentOutOfRangeException(nameof(slang))
            };
        }

        /// <summary>
        /// Converts a NormalisedText (in which line feeds are stored as CR) to display text (adjusted to platform newline chars)
        /// </summary>
        /// <param name="strContent"></param>
        /// <returns></returns>
        public static string? DiscourseContentToText(string? strContent)
        {
            return strContent?.Replace("\r", Environment.NewLine);
        }

        /// <summary>
        /// Inverse of DiscourseContentToText
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public static string? TextToDiscourseContent(string? strText)
        {
            return strText?.Replace(Environment.NewLine, "\r");
        }

        /// <summary>
        /// Remove accents and other diacritics from diacritic characters
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string RemoveDiacritics(string str)
        {
            StringBuilder sb = new(str.Length);

            // FormD splits a character such as "é" into "e" plus a combining accent. Dropping the
            // NonSpacingMark characters then leaves "e", and FormC puts the remaining characters
            // back together.
            string strNormalisedStr = str.Normalize(NormalizationForm.FormD);
            for (int i = 0; i < strNormalisedStr.Length; i++)
            {
                char c = strNormalisedStr[i];
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }

            str = sb.ToString().Normalize(NormalizationForm.FormC);
            sb.Clear();

            return str;
        }

        /// <summary>
        /// Creates NormalisedText from a Text
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public static string NormaliseText(string strText)
        {
            // Trimming happens before line breaks are converted, so a leading or trailing newline
            // never becomes a paragraph mark.
            strText = strText.Normalize();
            strText = strText.Trim();

            // Convert \n and \r\n to \r. That is, to the internal 
            // representation of a paragraph mark in NormalisedText
            StringBuilder sb = new(strText);
            if (strText.Contains('\n'))
            {
                // Both "\r\n" and a lone "\n" are first turned into the same unique marker, so
                // each line break becomes exactly one "\r". A plain CR that is not part of a CRLF
                // is left as it is.
                RandomStringGenerator rsg = new(16);
                string strRsg = "||" + rsg.GetNewString() + "||";
                sb.Replace("\r\n", strRsg).
                   Replace("\n", strRsg).
                   Replace(strRsg, '\r'.ToString());
            }

            strText = sb.ToString();
            sb.Clear();

            // Remove control characters, keeping \r
            foreach (char c in strText)
            {
                // char.IsControl is true for "\r", so it must be kept explicitly or every
                // paragraph mark would be lost.
                if (!char.IsControl(c) || c == '\r')
                    sb.Append(c);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Convert from normalised text to text to display in the UI. Replaces CR (normalised text line breaks). In future may do more
        /// </summary>
        /// <param name="strNormalised"></param>
        /// <returns></returns>
        public static string NormalisedTextToDisplay(string strNormalised)
        {
            return strNormalised.Replace("\r", Environment.NewLine);
        }

        /// <summary>
        /// Analogue of DiscourseText.GetRangeAfterRemoveIgnoreText for RemovedXMLMarkup depending only on TextToIgnoreSpecial and TextToIgnore
        /// </summary>
        /// <param name="strSourceText"></param>
        /// <param name="trInSource"></param>
        /// <param name="itt"></param>
        /// <returns></returns>
        public static TextRange GetRangeAfterRemoveIgnoreText(string strSourceText, TextRange trInSource, IgnoreTextTokens itt)
        {
            // A range outside the text gives TextRange.Empty instead of a shifted range.
            if (!strSourceText.IsRangeInBounds(trInSource))
                return TextRange.Empty;

            // Maps a range in the source text to the same range in the text that is left after the
            // ignored ranges are removed. The removed ranges are walked in the order returned, and
            // each one that lies wholly before the range shifts it left by its length.
            var (_, lTrRemove) = TextParser.RemoveTextToIgnore(strSourceText, itt);

            int iReturnedPos = trInSource.Start;
            int iReturnedRangeEnd = trInSource.End;

            for (int i = 0; i < lTrRemove.Count; i++)
            {
            TextRange trRemoved = lTrRemove[i];

            // Does trInSource start before trRemoved?
            if (trInSource.Start < trRemoved.Start)
            {
                // Subtract the removed ranges that start within trInSource
                for (int j = i; j < lTrRemove.Count; j++)
                {
                trRemoved = lTrRemove[j];
                if (trInSource.End >= trRemoved.Start)
                    iReturnedRangeEnd -= trRemoved.Length;
                }

                break;
            }
            else  // trRemoved precedes trInSource
            {
                iReturnedPos -= trRemoved.Length;
                iReturnedRangeEnd -= trRemoved.Length;
            }
            }

            return TextRange.FromStartAndEnd(iReturnedPos, iReturnedRangeEnd);
        }

        /// <summary>
        /// Analogue of GetRangeAfterRemoveIgnoreText (inverse operation)
        /// </summary>
        /// <param name="strSourceText"></param>
        /// <param name="trInClean"></param>
        /// <param name="itt"></param>
        /// <returns></returns>
        public static TextRange GetRangeBeforeRemoveIgnoreText(string strSourceText, TextRange trInClean, IgnoreTextTokens itt)
        {
            // The reverse of GetRangeAfterRemoveIgnoreText. Positions are pushed right by the
            // length of each removed range found at or before them. The comparisons use the
            // positions as they are shifted, because trRemoved is given in source coordinates.
            var (_, lTrRemove) = TextParser.RemoveTextToIgnore(strSourceText, itt);

            int iReturnedPos = trInClean.Start;
            int iReturnedRangeEnd = trInClean.End;

            for (int i = 0; i < lTrRemove.Count; i++)
            {
            TextRange trRemoved = lTrRemove[i];

            // Does the range start before trRemoved?
            if (iReturnedPos < trRemoved.Start)
            {
                // Add the removed ranges that start within the range
                for (int j = i; j < lTrRemove.Count; j++)
                {
                trRemoved = lTrRemove[j];
                if (iReturnedRangeEnd >= trRemoved.Start)
                    iReturnedRangeEnd += trRemoved.Length;
                }
                break;
            }
            else
            {
                iReturnedPos += trRemoved.Length;
                iReturnedRangeEnd += trRemoved.Length;
            }
            }

            return TextRange.FromStartAndEnd(iReturnedPos, iReturnedRangeEnd);
        }

        /// <summary>
        /// Returns an excerpt of strTargetText around iPos, with up to
        /// 50 chars before and 50 chars after the span of strSourceText.Length
        /// </summary>
        /// <param name="strSourceText"></param>
        /// <param name="strTargetText"></param>
        /// <param name="iPos"></param>
        /// <returns></returns>
        public static string GetExcerpt(string strSourceText, string strTargetText, int iPos)
        {
            // The window is clamped to the text, e.g. iPos 30 with a 5-character source in a
            // 200-character target gives start 0 and end 85, inclusive.
            int iExcerptStart = iPos - 50;
            if (iExcerptStart < 0)
                iExcerptStart = 0;
            int iExcerptEnd = iPos + strSourceText.Length + 50;
            if (iExcerptEnd >= strTargetText.Length)
                iExcerptEnd = strTargetText.Length - 1;
            // iExcerptEnd is an inclusive index, hence the +1 in the length.
            string str = strTargetText.Substring(iExcerptStart, iExcerptEnd - iExcerptStart + 1);
            // Paragraph marks are shown as "<NL>" so the excerpt stays on one line.
            str = str.Replace("\r", "<NL>");
            // An ellipsis marks each side where the excerpt was cut short.
            if (iExcerptStart > 0)
                str = "…" + str;
            if (iExcerptEnd < strTargetText.Length - 1)
                str += "…";

            return str;
        }

        /// <summary>
        /// Gets string trimmed of EmbedTrimChars
        /// </summary>
        /// <param name="str"></param>
        /// <returns>string trimmed and index of next char following trimmed string</returns>
        public static (string, int) TrimEmbeddedStart(string str)
        {
            return TrimStart(str, EmbedTrimChars);
        }

        /// <summary>
        /// Gets string trimmmed of char in EmbedTrimChars
        /// </summary>
        /// <param name="str"></param>
        /// <returns>string trimmed and index of next char following trimmed string</returns>
        public static (string, int) TrimEmbeddedEnd(string str)
        {
            return TrimEnd(str, EmbedTrimChars);
        }

        /// <summary>
        /// Gets string trimmed of ReportTrimChars
        /// </summary>
        /// <param name="str"></param>
        /// <returns>string trimmed and index of next char following trimmed string</returns>
        public static (string, int) TrimReportedStart(string str)
        {
            return TrimStart(str, ReportTrimChars);
        }

        /// <summary>
        /// Gets string trimmmed of char in ReportTrimChars
        /// </summary>
        /// <param name="str"></param>
        /// <returns>string trimmed and index of next char following trimmed string</returns>
        public static (string, int) TrimReportedEnd(string str)
        {
            return TrimEnd(str, ReportTrimChars);
        }
        #endregion

        #region Private members

        /// <summary>
        /// The int returned is the number of characters removed from the front, which is also the
        /// index in the original string where the trimmed text begins.
        /// </summary>
        private static (string, int) TrimStart(string str, HashSet<char> chsToTrim)
        {
            int start = 0;
            while (str.Length > 0 && chsToTrim.Contains(str.First()))
            {
                str = str[1..];
                start++;
            }

            return (str, start);
        }

        /// <summary>
        /// The int returned is the number of characters removed from the end. An all-trim input
        /// gives an empty string and its full length.
        /// </summary>
        private static (string, int) TrimEnd(string str, HashSet<char> chsToTrim)
        {
            int start = 0;
            while (str.Length > 0)
            {
                if (!chsToTrim.Contains(str.Last()))
                    break;

                str = str[..^1];
                start++;
            }

            return (str, start);
        }
        #endregion
    }
}
