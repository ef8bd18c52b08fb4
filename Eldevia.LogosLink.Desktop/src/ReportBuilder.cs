/*
 * Builds a plain-text statistics report by appending lines to one StringBuilder, and Text returns
 * everything appended so far. Each data row has the form "label:" plus a tab and a value padded to
 * a fixed width. Null values and sentinel values (MinValue, NaN, empty fuzzy values) print as
 * "N/A". Percent rows divide a count by a total and can add a bar of symbols from MakeStatsBar.
 * The dictionary overloads, the custom-property methods and the text-statistics sections are all
 * built from these row writers, so rows appear in the order of the calls, and nothing ever clears
 * the buffer.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Eldevia.LogosLink.Desktop {
    internal class ReportBuilder {
        /// <summary>
        /// The only state in the class: every Append method writes here and nothing removes text,
        /// so a new report needs a new instance.
        /// </summary>
        private readonly StringBuilder m_sb = new StringBuilder();

        internal ReportBuilder() { }

        /// <summary>
        /// Access to built string.
        /// </summary>
        internal string Text { get { return m_sb.ToString(); } }

        /// <summary>
        /// Appends a line of plain text.
        /// </summary>
        /// <param name="strText">Text to append; can be <see langword="null"/>.</param>
        internal void AppendLine(string? strText = null) {
            // A null argument writes only the line terminator, which is how the report methods
            // insert blank spacer lines.
            m_sb.AppendLine(strText);
        }

        /// <summary>
        /// Appends a line of plain text and an underline of equal signs.
        /// </summary>
        /// <param name="strText">Text to append.</param>
        internal void AppendTitle(string strText) {
            m_sb.AppendLine(strText);
            // The underline has as many characters as the title, e.g. "CONTENT TEXT" (12
            // characters) gets 12 '=' signs.
            m_sb.AppendLine(new string('=', strText.Length));
        }

        /// <summary>
        /// Appends a line of plain text and an underline of dashes.
        /// </summary>
        /// <param name="strText">Text to append.</param>
        internal void AppendSubTitle(string strText) {
            m_sb.AppendLine(strText);
            m_sb.AppendLine(new string('-', strText.Length));
        }

        internal void AppendDataBoolean(string strLabel, bool bValue) {
            // Unlike the numeric rows, the value is not right-aligned in a fixed-width field; it
            // starts after the tab and seven spaces.
            m_sb.AppendLine($"{strLabel}:\t       {DataConversion.BoolToText(bValue, false)}");
        }

        internal void AppendDataInteger(string strLabel, int? iValue) {
            // A null value shows as "N/A" in the same 8-character right-aligned field as numbers,
            // e.g. 42 prints as six spaces then "42".
            if (iValue == null) m_sb.AppendLine($"{strLabel}:\t{"N/A",8}");
            else m_sb.AppendLine($"{strLabel}:\t{iValue,8}");
        }

        internal void AppendDataDecimal(string strLabel, double? dValue) {
            // NaN counts as missing as well as null. Numbers get four decimals padded to 13
            // characters (2.5 prints as "2.5000" with seven leading spaces), while "N/A" is padded
            // to 8.
            if (dValue == null || double.IsNaN((double)dValue)) m_sb.AppendLine($"{strLabel}:\t{"N/A",8}");
            else m_sb.AppendLine($"{strLabel}:\t{dValue,13:0.0000}");
        }

        internal void AppendDataDateTime(string strLabel, DateTime? dtValue) {
            // DateTime.MinValue is treated as "no value". Other values use the current culture's
            // default DateTime text, right-aligned in 26 characters.
            if (dtValue == null || dtValue == DateTime.MinValue) m_sb.AppendLine($"{strLabel}:\t{"N/A",26}");
            else m_sb.AppendLine($"{strLabel}:\t{dtValue,26}");
        }

        internal void AppendDataDateTimeOffset(string strLabel, DateTimeOffset? dtoValue) {
            // DateTimeOffset.MinValue is treated as "no value"; other values use the default text,
            // right-aligned in 33 characters.
            if (dtoValue == null || dtoValue == DateTimeOffset.MinValue) m_sb.AppendLine($"{strLabel}:\t{"N/A",33}");
            else m_sb.AppendLine($"{strLabel}:\t{dtoValue,33}");
        }

        internal void AppendDataTimeSpan(string strLabel, TimeSpan? tsValue) {
            // TimeSpan.MinValue is treated as "no value". The value is passed through
            // DataConversion.RoundToSeconds and padded to 15; the "?? TimeSpan.Zero" is only there
            // to turn the nullable into a plain TimeSpan, because null has already been handled.
            if (tsValue == null || tsValue == TimeSpan.MinValue) m_sb.AppendLine($"{strLabel}:\t{"N/A",15}");
            else m_sb.AppendLine($"{strLabel}:\t{DataConversion.RoundToSeconds(tsValue ?? TimeSpan.Zero),15}");
        }

        internal void AppendDataText(string strLabel, string strValue) {
            m_sb.AppendLine($"{strLabel}:\t       {strValue}");
        }

        internal void AppendDataFuzzyDateTime(string strLabel, FuzzyDateTime? fdtValue) {
            // Both a missing value and an IsEmpty value print "N/A"; other values use
            // AsDisplayable, padded to 14.
            if (!fdtValue.HasValue || fdtValue.Value.IsEmpty) m_sb.AppendLine($"{strLabel}:\t{"N/A",14}");
            else m_sb.AppendLine($"{strLabel}:\t{fdtValue?.AsDisplayable,14}");
        }

        internal void AppendDataFuzzyTimeSpan(string strLabel, FuzzyTimeSpan? ftsValue) {
            // Same rule as the fuzzy date row: a null or IsEmpty duration prints "N/A", otherwise
            // AsDisplayable is padded to 14.
            if (!ftsValue.HasValue || ftsValue.Value.IsEmpty) m_sb.AppendLine($"{strLabel}:\t{"N/A",14}");
            else m_sb.AppendLine($"{strLabel}:\t{ftsValue?.AsDisplayable,14}");
        }

        /// <summary>
        /// The share is count divided by total in double arithmetic, e.g. 3 of 12 gives 0.25, which
        /// the "P" format shows as 25.00 % (the exact text depends on the culture). The label plus
        /// colon is left-aligned in 20 characters. A 0-of-0 row gives NaN, which prints but gets no
        /// bar, and level 0 always suppresses the bar.
        /// </summary>
        internal void AppendDataPercent(string strLabel, int iCount, int iTotalCount, int iLevel) {
            double dPercent = (double)iCount / (double)iTotalCount;
            string strLine = $"{strLabel + ":",-20}\t{iCount,8}\t{dPercent,15:P}";
            if (iLevel > 0 && !double.IsNaN(dPercent)) strLine += "  " + MakeStatsBar(dPercent, iLevel);
            m_sb.AppendLine(strLine);
        }

        /// <summary>
        /// Count and weight are each divided by the same total and printed side by side, but the
        /// bar reflects only the count share.
        /// </summary>
        internal void AppendDataPercent(string strLabel, (int iCount, int iWeight) tuCounts, int iTotalCount, int iLevel) {
            double dPercent = (double)tuCounts.iCount / (double)iTotalCount;
            double dWeight = (double)tuCounts.iWeight / (double)iTotalCount;
            string strLine = $"{strLabel + ":",-20}\t{tuCounts.iCount,8}\t{dPercent,15:P}\t{tuCounts.iWeight,8}\t{dWeight,15:P}";
            if (iLevel > 0 && !double.IsNaN(dPercent)) strLine += "  " + MakeStatsBar(dPercent, iLevel);
            m_sb.AppendLine(strLine);
        }

        /// <summary>
        /// The ratio is printed as already computed, in a 13-character field; NaN again suppresses
        /// the bar.
        /// </summary>
        internal void AppendDataPercent(string strLabel, double dRatio, int iLevel) {
            string strLine = $"{strLabel + ":",-20}\t{dRatio,13:P}";
            if (iLevel > 0 && !double.IsNaN(dRatio)) strLine += "  " + MakeStatsBar(dRatio, iLevel);
            m_sb.AppendLine(strLine);
        }

        /// <summary>
        /// Each dictionary entry becomes one percent row, in the dictionary's enumeration order;
        /// the prefix is joined directly to the item's Text with no separator.
        /// </summary>
        internal void AppendDataDictionary<T>(string strLinePrefix, IReadOnlyDictionary<BetterEnumItem<T>, int> dicItems,
            int iTotal, int iLevel) where T : Enum {
            foreach (var kvp in dicItems) AppendDataPercent(strLinePrefix + kvp.Key.Text, kvp.Value, iTotal, iLevel);
        }

        internal void AppendDataDictionary<T>(string strLinePrefix, IReadOnlyDictionary<BetterEnumItem<T>, (int iCount, int iWeight)> dicItems,
            int iTotal, int iLevel) where T : Enum {
            // IndentationPrefix goes between the line prefix and the item text, so nested items
            // are indented in the label column.
            foreach (var kvp in dicItems) AppendDataPercent(strLinePrefix + kvp.Key.IndentationPrefix + kvp.Key.Text, kvp.Value, iTotal, iLevel);
        }

        internal void AppendDataDictionary(string strLinePrefix, IReadOnlyDictionary<OptionItem, int> dicItems,
            int iTotal, int iLevel) {
            // Option items are labelled by Name; counts share the one total passed in.
            foreach (var kvp in dicItems) AppendDataPercent(strLinePrefix + kvp.Key.Name, kvp.Value, iTotal, iLevel);
        }

        internal void AppendDataDictionary<T>(string strLinePrefix, IReadOnlyDictionary<T, int> dicItems, int iTotal, int iLevel)
            where T : Element {
            // Element keys are labelled by their SimpleText.
            foreach (var kvp in dicItems) AppendDataPercent(strLinePrefix + kvp.Key.SimpleText, kvp.Value, iTotal, iLevel);
        }

        internal void AppendDataDictionary(string strLinePrefix, IReadOnlyDictionary<DateTime, int> dicItems,
            int iTotal, int iLevel) {
            // Keys are shown as "MM/yyyy", so the day and time are dropped and two keys in the
            // same month get identical labels on separate rows.
            foreach (var kvp in dicItems) AppendDataPercent(strLinePrefix + kvp.Key.ToString("MM/yyyy"), kvp.Value, iTotal, iLevel);
        }

        internal void AppendDataDictionary(string strLinePrefix, IReadOnlyDictionary<FuzzyDateTime, int> dicItems,
            int iTotal, int iLevel) {
            // Fuzzy date keys are labelled with their AsDisplayable text.
            foreach (var kvp in dicItems) AppendDataPercent(strLinePrefix + kvp.Key.AsDisplayable, kvp.Value, iTotal, iLevel);
        }

        internal void AppendDataDictionary(string strLinePrefix, IReadOnlyDictionary<string, int> dicItems,
            int iTotal, int iLevel) {
            // String keys are appended as they are; an empty key leaves the label as just the
            // prefix.
            foreach (var kvp in dicItems) AppendDataPercent(strLinePrefix + kvp.Key, kvp.Value, iTotal, iLevel);
        }

        internal void AppendDataDictionary(string strLinePrefix, IReadOnlyDictionary<TriValue, int> dicItems, int iTotal, int iLevel) {
            // TriValue keys are turned into label text by DataConversion.TriValueToText.
            foreach (var kvp in dicItems) AppendDataPercent(strLinePrefix + DataConversion.TriValueToText(kvp.Key, false), kvp.Value, iTotal, iLevel);
        }

        /// <summary>
        /// A null statistics object writes nothing, not even the title. Rates are a count divided
        /// by the worked time in hours, e.g. 9000 characters over 1.5 hours gives 6000.0000. A zero
        /// worked time makes the rates Infinity, or NaN (shown as "N/A") when the count is also
        /// zero.
        /// </summary>
        internal void AppendTextStats(TextStatistics? txsta, TimeSpan tsWorkedTime) {
            if (txsta is not null) {
                double dShare = tsWorkedTime.TotalHours;
                AppendTitle("CONTENT TEXT");
                AppendLine();
                AppendDataInteger("Character count", txsta.CharacterCount);
                AppendDataDecimal("  avg per word", txsta.AverageCharactersPerWord);
                AppendDataDecimal("  ratio per word", txsta.RatioCharactersPerWord);
                AppendDataDecimal("  rate per hour", txsta.CharacterCount / dShare);
                AppendDataPercent("WF char. count", txsta.WordFormingCharacterCount, txsta.CharacterCount, 0);
                // The cast forces floating-point division; two ints would otherwise truncate, e.g.
                // 7 / 2 would give 3 instead of 3.5. A zero word count gives NaN or Infinity here.
                AppendDataDecimal("  avg per word", (double)txsta.WordFormingCharacterCount / txsta.WordCount);
                AppendDataDecimal("  rate per hour", txsta.WordFormingCharacterCount / dShare);
                AppendLine();
                AppendDataInteger("Word count", txsta.WordCount);
                AppendDataDecimal("  avg per sentence", txsta.AverageWordsPerSentence);
                AppendDataDecimal("  rate per hour", txsta.WordCount / dShare);
                AppendDataPercent("NS word count", txsta.NonStopWordCount, txsta.WordCount, 0);
                AppendDataDecimal("  avg per sentence", txsta.AverageNonStopWordsPerSentence);
                AppendDataDecimal("  rate per hour", txsta.NonStopWordCount / dShare);
                AppendLine();
                AppendDataInteger("Word class count", txsta.WordClassCount);
                AppendDataInteger("NS word class count", txsta.NonStopWordClassCount);
                AppendLine();
                AppendDataInteger("Sentence count", txsta.SentenceCount);
                AppendDataDecimal("  rate per hour", txsta.SentenceCount / dShare);
                AppendLine();
            }
        }

        /// <summary>
        /// Writes the same rows in the same order as the TextStatistics overload, but from
        /// aggregate figures, so changes to one layout need matching changes in the other.
        /// </summary>
        internal void AppendTextStats(AggregateTextStatistics? agtxsta, TimeSpan tsWorkedTime) {
            if (agtxsta is not null) {
                double dShare = tsWorkedTime.TotalHours;
                AppendTitle("CONTENT TEXT");
                AppendLine();
                AppendDataInteger("Character count", agtxsta.CharacterCount);
                AppendDataDecimal("  avg per word", agtxsta.AverageCharactersPerWord);
                AppendDataDecimal("  ratio per word", agtxsta.RatioCharactersPerWord);
                AppendDataDecimal("  rate per hour", agtxsta.CharacterCount / dShare);
                AppendDataPercent("WF char. count", agtxsta.WordFormingCharacterCount, agtxsta.CharacterCount, 0);
                AppendDataDecimal("  avg per word", (double)agtxsta.WordFormingCharacterCount / agtxsta.WordCount);
                AppendDataDecimal("  rate per hour", agtxsta.WordFormingCharacterCount / dShare);
                AppendLine();
                AppendDataInteger("Word count", agtxsta.WordCount);
                AppendDataDecimal("  avg per sentence", agtxsta.AverageWordsPerSentence);
                AppendDataDecimal("  rate per hour", agtxsta.WordCount / dShare);
                AppendDataPercent("NS word count", agtxsta.NonStopWordCount, agtxsta.WordCount, 0);
                AppendDataDecimal("  avg per sentence", agtxsta.AverageNonStopWordsPerSentence);
                AppendDataDecimal("  rate per hour", agtxsta.NonStopWordCount / dShare);
                AppendLine();
                AppendDataInteger("Word class count", agtxsta.WordClassCount);
                AppendDataInteger("NS word class count", agtxsta.NonStopWordClassCount);
                AppendLine();
                AppendDataInteger("Sentence count", agtxsta.SentenceCount);
                AppendDataDecimal("  rate per hour", agtxsta.SentenceCount / dShare);
                AppendLine();
            }
        }

        /// <summary>
        /// The blank and non-blank rows appear only for nullable properties; non-blank is the
        /// entity count minus the null count. Every row uses level 1, so bars are drawn with 'X'.
        /// </summary>
        internal void AppendCustomProperty_Boolean(SimpleCustomProperty scp, (int Null, int True, int False) tuValue, int iEntityCount) {
            if (scp.IsNullableType) {
                AppendDataPercent("    (blank)", tuValue.Null, iEntityCount, 1);
                AppendDataPercent("    (non-blank)", iEntityCount - tuValue.Null, iEntityCount, 1);
            }
            AppendDataPercent("    True", tuValue.True, iEntityCount, 1);
            AppendDataPercent("    False", tuValue.False, iEntityCount, 1);
        }

        /// <summary>
        /// A NaN minimum or maximum is taken to mean no values and prints "N/A". Otherwise
        /// Convert.ToInt32 rounds to the nearest integer, with halves going to the even number (2.5
        /// becomes 2, 3.5 becomes 4).
        /// </summary>
        internal void AppendCustomProperty_NumericInteger(SimpleCustomProperty scp, (int Null, double Min, double Max, double Avg) tuValue, int iEntityCount) {
            if (scp.IsNullableType) {
                AppendDataPercent("    (blank)", tuValue.Null, iEntityCount, 1);
                AppendDataPercent("    (non-blank)", iEntityCount - tuValue.Null, iEntityCount, 1);
            }
            AppendDataInteger("    minimum", double.IsNaN(tuValue.Min) ? null : Convert.ToInt32(tuValue.Min));
            AppendDataInteger("    maximum", double.IsNaN(tuValue.Max) ? null : Convert.ToInt32(tuValue.Max));
            AppendDataDecimal("    average", tuValue.Avg);
        }

        /// <summary>
        /// Minimum, maximum and average all go through the decimal row, which turns NaN into "N/A".
        /// </summary>
        internal void AppendCustomProperty_NumericNonInteger(SimpleCustomProperty scp, (int Null, double Min, double Max, double Avg) tuValue, int iEntityCount) {
            if (scp.IsNullableType) {
                AppendDataPercent("    (blank)", tuValue.Null, iEntityCount, 1);
                AppendDataPercent("    (non-blank)", iEntityCount - tuValue.Null, iEntityCount, 1);
            }
            AppendDataDecimal("    minimum", tuValue.Min);
            AppendDataDecimal("    maximum", tuValue.Max);
            AppendDataDecimal("    average", tuValue.Avg);
        }

        /// <summary>
        /// The minimum and maximum print "N/A" when they equal DateTime.MinValue.
        /// </summary>
        internal void AppendCustomProperty_DateTime(SimpleCustomProperty scp,
            (int Null, DateTime Min, DateTime Max) tuValue, int iEntityCount) {
            if (scp.IsNullableType) {
                AppendDataPercent("    (blank)", tuValue.Null, iEntityCount, 1);
                AppendDataPercent("    (non-blank)", iEntityCount - tuValue.Null, iEntityCount, 1);
            }
            AppendDataDateTime("    minimum", tuValue.Min);
            AppendDataDateTime("    maximum", tuValue.Max);
        }

        /// <summary>
        /// The minimum and maximum print "N/A" when they equal DateTimeOffset.MinValue.
        /// </summary>
        internal void AppendCustomProperty_DateTimeOffset(SimpleCustomProperty scp,
            (int Null, DateTimeOffset Min, DateTimeOffset Max) tuValue, int iEntityCount) {
            if (scp.IsNullableType) {
                AppendDataPercent("    (blank)", tuValue.Null, iEntityCount, 1);
                AppendDataPercent("    (non-blank)", iEntityCount - tuValue.Null, iEntityCount, 1);
            }
            AppendDataDateTimeOffset("    minimum", tuValue.Min);
            AppendDataDateTimeOffset("    maximum", tuValue.Max);
        }

        /// <summary>
        /// The minimum and maximum print "N/A" when they equal TimeSpan.MinValue; other values go
        /// through the time-span row.
        /// </summary>
        internal void AppendCustomProperty_TimeSpan(SimpleCustomProperty scp,
            (int Null, TimeSpan Min, TimeSpan Max) tuValue, int iEntityCount) {
            if (scp.IsNullableType) {
                AppendDataPercent("    (blank)", tuValue.Null, iEntityCount, 1);
                AppendDataPercent("    (non-blank)", iEntityCount - tuValue.Null, iEntityCount, 1);
            }
            AppendDataTimeSpan("    minimum", tuValue.Min);
            AppendDataTimeSpan("    maximum", tuValue.Max);
        }

        /// <summary>
        /// Unlike the value-type methods, the blank and non-blank rows are written regardless of
        /// IsNullableType.
        /// </summary>
        internal void AppendCustomProperty_Char(SimpleCustomProperty scp, int iNull, int iEntityCount) {
            AppendDataPercent("    (blank)", iNull, iEntityCount, 1);
            AppendDataPercent("    (non-blank)", iEntityCount - iNull, iEntityCount, 1);
        }

        /// <summary>
        /// For strings the caller's empty count drives the blank row; non-blank is the rest of the
        /// entities.
        /// </summary>
        internal void AppendCustomProperty_String(SimpleCustomProperty scp, int iEmpty, int iEntityCount) {
            AppendDataPercent("    (blank)", iEmpty, iEntityCount, 1);
            AppendDataPercent("    (non-blank)", iEntityCount - iEmpty, iEntityCount, 1);
        }

        /// <summary>
        /// The blank rows depend on nullability, then one row per enum value, labelled with the
        /// value's ToString text in the dictionary's enumeration order.
        /// </summary>
        internal void AppendCustomProperty_Enum(SimpleCustomProperty scp, (int Null, Dictionary<Enum, int> Values) tuValues, int iEntityCount) {
            if (scp.IsNullableType) {
                AppendDataPercent("    (blank)", tuValues.Null, iEntityCount, 1);
                AppendDataPercent("    (non-blank)", iEntityCount - tuValues.Null, iEntityCount, 1);
            }
            foreach (var kvp in tuValues.Values) AppendDataPercent("    " + kvp.Key.ToString(), kvp.Value, iEntityCount, 1);
        }

        /// <summary>
        /// Blank and non-blank rows are always written, from the caller's empty count.
        /// </summary>
        internal void AppendCustomProperty_Guid(SimpleCustomProperty scp, int iEmpty, int iEntityCount) {
            AppendDataPercent("    (blank)", iEmpty, iEntityCount, 1);
            AppendDataPercent("    (non-blank)", iEntityCount - iEmpty, iEntityCount, 1);
        }

        /// <summary>
        /// Blank and non-blank rows are always written, from the caller's null count.
        /// </summary>
        internal void AppendCustomProperty_Uri(SimpleCustomProperty scp, int iNull, int iEntityCount) {
            AppendDataPercent("    (blank)", iNull, iEntityCount, 1);
            AppendDataPercent("    (non-blank)", iEntityCount - iNull, iEntityCount, 1);
        }

        /// <summary>
        /// Byte lists are split into "(empty)" and "(non-empty)" rows rather than blank and
        /// non-blank.
        /// </summary>
        internal void AppendCustomProperty_ByteList(SimpleCustomProperty scp, int iEmpty, int iEntityCount) {
            AppendDataPercent("    (empty)", iEmpty, iEntityCount, 1);
            AppendDataPercent("    (non-empty)", iEntityCount - iEmpty, iEntityCount, 1);
        }

        /// <summary>
        /// Uses the blank rows for nullable properties, then the minimum and maximum, where an
        /// IsEmpty value prints "N/A".
        /// </summary>
        internal void AppendCustomProperty_FuzzyDateTime(SimpleCustomProperty scp,
            (int Null, FuzzyDateTime Min, FuzzyDateTime Max) tuValue, int iEntityCount) {
            if (scp.IsNullableType) {
                AppendDataPercent("    (blank)", tuValue.Null, iEntityCount, 1);
                AppendDataPercent("    (non-blank)", iEntityCount - tuValue.Null, iEntityCount, 1);
            }
            AppendDataFuzzyDateTime("    minimum", tuValue.Min);
            AppendDataFuzzyDateTime("    maximum", tuValue.Max);
        }

        /// <summary>
        /// Same layout as the fuzzy date version, using the fuzzy duration row.
        /// </summary>
        internal void AppendCustomProperty_FuzzyTimeSpan(SimpleCustomProperty scp,
            (int Null, FuzzyTimeSpan Min, FuzzyTimeSpan Max) tuValue, int iEntityCount) {
            if (scp.IsNullableType) {
                AppendDataPercent("    (blank)", tuValue.Null, iEntityCount, 1);
                AppendDataPercent("    (non-blank)", iEntityCount - tuValue.Null, iEntityCount, 1);
            }
            AppendDataFuzzyTimeSpan("    minimum", tuValue.Min);
            AppendDataFuzzyTimeSpan("    maximum", tuValue.Max);
        }

        /// <summary>
        /// Blank and non-blank rows are always written, from the caller's null count.
        /// </summary>
        internal void AppendCustomProperty_Entity(SimpleCustomProperty scp, int iNull, int iEntityCount) {
            AppendDataPercent("    (blank)", iNull, iEntityCount, 1);
            AppendDataPercent("    (non-blank)", iEntityCount - iNull, iEntityCount, 1);
        }

        internal void AppendCustomProperty_OptionList(OptionListCustomProperty olcp, IReadOnlyDictionary<string, int> dicCounts, int iEntityCount) {
            // The dictionary must contain an empty-string key holding the blank count; the indexer
            // throws KeyNotFoundException if it is absent. That row is written first, then every
            // other key in enumeration order.
            AppendDataPercent("    (blank)", dicCounts[string.Empty], iEntityCount, 1);
            foreach (var kvp in dicCounts.Where(kvp => kvp.Key != string.Empty))
                AppendDataPercent("    " + kvp.Key, kvp.Value, iEntityCount, 1);
        }

        /// <summary>
        /// Collections are split into "(empty)" and "(non-empty)" rows from the caller's empty
        /// count.
        /// </summary>
        internal void AppendCustomProperty_Collection(CollectionCustomProperty ccp, int iEmpty, int iEntityCount) {
            AppendDataPercent("    (empty)", iEmpty, iEntityCount, 1);
            AppendDataPercent("    (non-empty)", iEntityCount - iEmpty, iEntityCount, 1);
        }

        /// <summary>
        /// The level chooses the bar symbol: 0 gives spaces, 1 gives 'X', 2 gives '*', and any
        /// other value, including negative ones, gives '-'.
        /// </summary>
        internal static string MakeStatsBar(double dValue, int iLevel) {
            char cSymbol;
            switch (iLevel) {
                case 0: cSymbol = ' '; break;
                case 1: cSymbol = 'X'; break;
                case 2: cSymbol = '*'; break;
                default: cSymbol = '-'; break;
            }
            // A bar has 20 symbols per 100 %, rounded up, e.g. 0.26 × 20 = 5.2 gives 6 symbols;
            // any positive share gets at least one symbol, and shares above 1 give bars longer
            // than 20.
            return new string(cSymbol, Convert.ToInt32(Math.Ceiling(dValue * 20)));
        }
    }
}
