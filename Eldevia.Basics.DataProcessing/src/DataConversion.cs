using Eldevia.Basics.DataTypes;

using Drawing = System.Drawing;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Eldevia.Basics.DataProcessing {
    /// <summary>
    /// Encapsulates methods that perform conversion between data types.
    /// </summary>
    /// <remarks>Since 1.0.0.
    /// Revised in 1.3.6.0 to handle IETF language tags of neutral language classes.
    /// Revised in 1.3.7.0 to abstract the set of conversion methods.
    /// Revised in 1.3.7.2 to chop negative sign at top of 'TimeSpanToText'.
    /// Revised in 1.3.7.5 to fix 'TimeSpanToText' for values wit hmore than one day.
    /// </remarks>
    public static class DataConversion {
        #region Conversion to text

        #region Integral data types

        private static readonly Dictionary<string, (string Yes,
                                                    string No)> ms_dicBoolTexts =
            new()
            {
                ["en"] = new("yes",
                             "no"),
                ["es"] = new("sí",
                             "no"),
                ["gl"] = new("si",
                             "non")
            };

        /// <summary>Returns a text equivalent to a nullable Boolean value.</summary>
        /// <param name="bqValue">The nullable Boolean value.</param>
        /// <param name="bOmitIfFalse">Whether to return an empty string when the value is <see langword="false"/>.</param>
        /// <returns>The text equivalent of <paramref name="bqValue"/>.</returns>
        public static string BoolToText(bool? bqValue,
                                        bool bOmitIfFalse = false) {

            if (!bqValue.HasValue) return string.Empty;

            bool bValue = bqValue.Value;

            // TwoLetterISOLanguageName maps regional and neutral cultures alike: es-AR and es both
            // give "es". Lowercasing keeps the key aligned with the table. The invariant culture
            // yields "iv" and takes the English fallback.
            string strUICulture =
                CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();

            (string YesText, string NoText) tuBoolText =
                ms_dicBoolTexts.TryGetValue(strUICulture,
                                            out var tuBoolTextOut) ?
                    tuBoolTextOut :
                    ms_dicBoolTexts["en"]; // Fallback option.

            // A null value gives an empty string whatever bOmitIfFalse says; otherwise only false
            // is omitted.
            return bValue ?
                tuBoolText.YesText :
                bOmitIfFalse ?
                    string.Empty :
                    tuBoolText.NoText;
        }

        private static readonly
            Dictionary<string, (string True,
                                string False,
                                string Indeterminate)> ms_dicTriValueTexts =
                new() {
                    ["en"] = new("yes",
                                 "no",
                                 "indeterminate"),
                    ["es"] = new("sí",
                                 "no",
                                 "indeterminado"),
                    ["gl"] = new("si",
                                 "non",
                                 "indeterminado")
                };

        /// <summary>Returns a text equivalent to a nullable <see cref="TriValue"/> value.</summary>
        /// <param name="tvqValue">The nullable <see cref="TriValue"/> value.</param>
        /// <param name="bOmitIfIndeterminate">Whether to return an empty string when the value is <see cref="TriValue.Indeterminate"/>.</param>
        /// <returns>The text equivalent of <paramref name="tvqValue"/>.</returns>
        public static string TriValueToText(TriValue? tvqValue,
                                            bool bOmitIfIndeterminate = false) {

            if (!tvqValue.HasValue) return string.Empty;

            TriValue tvValue = tvqValue.Value;

            string strUICulture =
                CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();

            (string TrueText, string FalseText, string IndetText) tuTriValueText =
                ms_dicTriValueTexts.TryGetValue(strUICulture,
                                                out var tuTriValueTextOut) ?
                    tuTriValueTextOut :
                    ms_dicTriValueTexts["en"];

            // IsTrue and IsFalse are tested first; any other value gets the indeterminate text.
            return tvValue.IsTrue ?
                tuTriValueText.TrueText :
                tvValue.IsFalse ?
                    tuTriValueText.FalseText :
                    bOmitIfIndeterminate ?
                        string.Empty :
                        tuTriValueText.IndetText;
        }

        /// <summary>Returns a text equivalent to a nullable Int32 value.</summary>
        /// <param name="iqValue">The Int32 value.</param>
        /// <returns>The text equivalent of <paramref name="iqValue"/>.</returns>
        public static string Int32ToText(int? iqValue)
            => Int64ToText(iqValue);

        /// <summary>Returns a text equivalent to a nullable Int32 value that represents a counter.</summary>
        /// <param name="iqValue">The Int32 value.</param>
        /// <returns>The text equivalent of <paramref name="iqValue"/>.</returns>
        public static string Int32ToTextCount(int? iqValue)
            => Int64ToTextCount(iqValue);

        /// <summary>Returns a text equivalent to a nullable Int32 value that represents a counter, given a specific singular/plural distinction.</summary>
        /// <param name="iqValue">The Int32 value.</param>
        /// <param name="strLabelSingular">The label in singular.</param>
        /// <param name="strLabelPlural">The label in plural.</param>
        /// <returns>The text equivalent of <paramref name="iqValue"/>.</returns>
        public static string Int32ToTextCount(int? iqValue,
                                              string? strLabelSingular,
                                              string? strLabelPlural)
            => Int64ToTextCount(iqValue,
                                strLabelSingular,
                                strLabelPlural);

        /// <summary>Returns a text equivalent to a nullable Int32 value that represents a counter, given a specific singular/plural distinction.</summary>
        /// <param name="iqValue">The Int32 value.</param>
        /// <param name="tuLabel">A tuple containing the singular and plural labels (in this order).</param>
        /// <returns>The text equivalent of <paramref name="iqValue"/>.</returns>
        public static string Int32ToTextCount(int? iqValue,
                                              (string? Singular,
                                               string? Plural) tuLabel)
            => Int32ToTextCount(iqValue,
                                tuLabel.Singular,
                                tuLabel.Plural);

        /// <summary>Returns a text equivalent to a nullable Int32 value that represents data size.</summary>
        /// <param name="iqValue">The Int32 value.</param>
        /// <returns>The text equivalent of <paramref name="iqValue"/>.</returns>
        public static string Int32ToTextDataSize(int? iqValue)
            => Int64ToTextDataSize(iqValue);

        /// <summary>Returns a text equivalent to a nullable Int64 value.</summary>
        /// <param name="lqValue">The Int64 value.</param>
        /// <returns>The text equivalent of <paramref name="lqValue"/>.</returns>
        public static string Int64ToText(long? lqValue) {

            if (!lqValue.HasValue) return string.Empty;

            // No group separators are used here, unlike in Int64ToTextCount.
            return lqValue.Value.ToString(CultureInfo.CurrentUICulture);
        }

        /// <summary>Returns a text equivalent to a nullable Int64 value that represents a counter.</summary>
        /// <param name="lqValue">The Int64 value.</param>
        /// <returns>The text equivalent of <paramref name="lqValue"/>.</returns>
        public static string Int64ToTextCount(long? lqValue) {

            if (!lqValue.HasValue) return string.Empty;

            // N0 adds group separators and no decimals: 1234567 gives "1,234,567" in English.
            return lqValue.Value.ToString("N0", CultureInfo.CurrentUICulture);
        }

        /// <summary>Returns a text equivalent to a nullable Int64 value that represents a counter, given a specific singular/plural distinction.</summary>
        /// <param name="lqValue">The Int64 value.</param>
        /// <param name="strLabelSingular">The label in singular.</param>
        /// <param name="strLabelPlural">The label in plural.</param>
        /// <returns>The text equivalent of <paramref name="lqValue"/>.</returns>
        public static string Int64ToTextCount(long? lqValue,
                                              string? strLabelSingular,
                                              string? strLabelPlural) {

            if (!lqValue.HasValue) return string.Empty;

            // Only exactly 1 takes the singular label; 0 and negative counts take the plural. A
            // null label leaves a trailing space, as in "5 ".
            return Int64ToTextCount(lqValue) +
                   " " +
                   (lqValue.Value == 1L ?
                        strLabelSingular :
                        strLabelPlural);
        }

        /// <summary>Returns a text equivalent to a nullable Int64 value that represents data size, optionally forcing inputs to be in bytes.</summary>
        /// <param name="lqValue">The Int64 value.</param>
        /// <param name="bUseBytes">Whether to force inputs smaller than the kilobyte to be in bytes (otherwise use scientific notation).</param>
        /// <returns>The text equivalent of <paramref name="lqValue"/>.</returns>
        public static string Int64ToTextDataSize(long? lqValue,
                                                 bool bUseBytes = false) {

            if (!lqValue.HasValue) return string.Empty;

            long lngValue = lqValue.Value;

            // KB and MB each start at two of that unit, so 2,047 stays "2,047 bytes" and 2,048
            // becomes "2 KB". Negative values also land here, and bUseBytes forces bytes for any
            // size. The unit names are not localized, and "#,##0" takes its group separator from
            // CurrentCulture, not CurrentUICulture.
            if (lngValue < 2048L ||
                bUseBytes)
                return lngValue.ToString("#,##0") + " bytes";

            // Division truncates rather than rounds: 3,071 bytes is 2.999 KB and shows as "2 KB",
            // and 5,000,000 bytes shows as "4 MB".
            if (lngValue < 2097152L)
                return (lngValue / 1024L).ToString("#,##0") + " KB";

            if (lngValue < 2147483648L)
                return (lngValue / 1048576L).ToString("#,##0") + " MB";

            if (lngValue < 2199023255552L)
                return (lngValue / 1073741824L).ToString("#,##0") + " GB";

            if (lngValue < 2251799813685248L)
                return (lngValue / 1099511627776L).ToString("#,##0") + " TB";

            return (lngValue / 1125899906842624L).ToString("#,##0") + " PB";
        }

        #endregion
        #region Real data types

        /// <summary>Returns a text equivalent to a nullable decimal value.</summary>
        /// <param name="decqValue">The decimal value.</param>
        /// <param name="iDecimalDigits">The desired decimal digits.</param>
        /// <returns>The text equivalent of <paramref name="decqValue"/>.</returns>
        public static string DecimalToText(decimal? decqValue,
                                           int iDecimalDigits = 2) {

            if (!decqValue.HasValue) return string.Empty;

            return decqValue.Value.ToString($"F{iDecimalDigits}",
                                            CultureInfo.CurrentUICulture);
        }

        /// <summary>Returns a text equivalent to a nullable Double value.</summary>
        /// <param name="dqValue">The Double value.</param>
        /// <param name="iDecimalDigits">The desired decimal digits.</param>
        /// <returns>The text equivalent of <paramref name="dqValue"/>.</returns>
        public static string DoubleToText(double? dqValue,
                                          int iDecimalDigits = 2) {

            if (!dqValue.HasValue) return string.Empty;

            // NaN gives a fixed "n/a" in every language. Infinities are not caught here and go
            // through the culture's own formatting.
            if (double.IsNaN(dqValue.Value)) return "n/a";

            return dqValue.Value.ToString($"F{iDecimalDigits}",
                                          CultureInfo.CurrentUICulture);
        }

        /// <summary>Returns a text equivalent to a nullable Double value that represents a percentage.</summary>
        /// <param name="dqValue">The Double value.</param>
        /// <param name="iDecimalDigits">The desired decimal digits after convert to percentage points.</param>
        /// <returns>The text equivalent of <paramref name="dqValue"/>.</returns>
        public static string DoubleToTextPercent(double? dqValue,
                                                 int iDecimalDigits = 0) {

            if (!dqValue.HasValue) return string.Empty;

            if (double.IsNaN(dqValue.Value)) return "n/a";

            // The P format multiplies by 100: 0.256 with 0 digits gives "26%" in English, and
            // other cultures may put a space before the sign.
            return dqValue.Value
                          .ToString($"P{iDecimalDigits.ToString()}",
                                    CultureInfo.CurrentUICulture);
        }

        #endregion
        #region DateTime

        /// <summary>Returns a text equivalent to a nullable <see cref="DateTime"/> value, prepended with the respective week day.</summary>
        /// <param name="dtqValue">The <see cref="DateTime"/> value.</param>
        /// <returns>The text equivalent of <paramref name="dtqValue"/>.</returns>
        public static string DateTimeToTextWD(DateTime? dtqValue) {

            if (!dtqValue.HasValue) return string.Empty;

            // The weekday abbreviation uses CurrentCulture (no provider was passed), while the
            // date uses CurrentUICulture. The two can therefore come out in different languages
            // when those cultures differ.
            return dtqValue.Value.ToString("ddd") +
                   " " +
                   DateTimeToText(dtqValue);
        }

        /// <summary>Returns a text equivalent to a nullable <see cref="DateTime"/> value.</summary>
        /// <param name="dtqValue">The <see cref="DateTime"/> value.</param>
        /// <returns>The text equivalent of <paramref name="dtqValue"/>.</returns>
        public static string DateTimeToText(DateTime? dtqValue) {

            if (!dtqValue.HasValue) return string.Empty;

            return dtqValue.Value.ToString("G", CultureInfo.CurrentUICulture);
        }

        /// <summary>Returns a text equivalent to a nullable <see cref="DateTime"/> value.</summary>
        /// <param name="dtqValue">The <see cref="DateTime"/> value.</param>
        /// <returns>The text equivalent of <paramref name="dtqValue"/>.</returns>
        public static string DateToText(DateTime? dtqValue) {

            if (!dtqValue.HasValue) return string.Empty;

            return dtqValue.Value.Date.ToString("d",
                                                CultureInfo.CurrentUICulture);
        }

        /// <summary>Returns a text equivalent to a nullable <see cref="DateTime"/> value, prepended with the respective week day.</summary>
        /// <param name="dtqValue">The <see cref="DateTime"/> value.</param>
        /// <returns>The text equivalent of <paramref name="dtqValue"/>.</returns>
        public static string DateToTextWD(DateTime? dtqValue) {

            if (!dtqValue.HasValue) return string.Empty;

            // Same mix of cultures as DateTimeToTextWD.
            return dtqValue.Value.ToString("ddd") +
                   " " +
                   DateToText(dtqValue);
        }

        private static readonly
            Dictionary<string, (string Now,
                                 (string Singular,
                                  string Plural) Minutes,
                                 (string Singular,
                                  string Plural) Hours,
                                 (string Singular,
                                  string Plural) Days,
                                 (string Singular,
                                  string Plural) Months,
                                 (string Singular,
                                  string Plural) Years)> ms_dicAgoTexts =
                new() {
                    ["en"] = new("a moment",
                                 (Singular: "minute",
                                  Plural: "minutes"),
                                 (Singular: "hour",
                                  Plural: "hours"),
                                 (Singular: "day",
                                  Plural: "days"),
                                 (Singular: "month",
                                  Plural: "months"),
                                 (Singular: "year",
                                  Plural: "years")),
                    ["es"] = new("un momento",
                                 (Singular: "minuto",
                                  Plural: "minutos"),
                                 (Singular: "hora",
                                  Plural: "horas"),
                                 (Singular: "día",
                                  Plural: "días"),
                                 (Singular: "mes",
                                  Plural: "meses"),
                                 (Singular: "año",
                                  Plural: "años")),
                    ["gl"] = new("un momento",
                                 (Singular: "minuto",
                                  Plural: "minutos"),
                                 (Singular: "hora",
                                  Plural: "horas"),
                                 (Singular: "día",
                                  Plural: "días"),
                                 (Singular: "mes",
                                  Plural: "meses"),
                                 (Singular: "ano",
                                  Plural: "anos"))
                };

        /// <summary>Returns a text equivalent of the difference between two <see cref="DateTime"/> objects.</summary>
        /// <param name="dtValueFrom">The <see cref="DateTime"/> value representing the start of the period in question.</param>
        /// <param name="dtValueTo">The <see cref="DateTime"/> value representing the end of the period in question.</param>
        /// <returns>The text equivalent of the difference between <paramref name="dtValueFrom"/> and <paramref name="dtValueTo"/>.</returns>
        public static string DateTimeDifferenceToText(DateTime dtValueFrom,
                                                      DateTime dtValueTo) {

            // The result is positive when dtValueFrom is earlier. DateTime subtraction ignores
            // Kind, so a UTC value passed through DateTimeToAgo is compared with the local
            // DateTime.Now as if it were local.
            double dSeconds = (dtValueTo - dtValueFrom).TotalSeconds;

            string strUICulture =
                CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();

            var tuAgoText =
                ms_dicAgoTexts.TryGetValue(strUICulture,
                                           out var tuAgoTextOut) ?
                    tuAgoTextOut :
                    ms_dicAgoTexts["en"];

            // Any difference under 35 seconds reads as the "now" text. This includes every
            // negative one, where dtValueTo is before dtValueFrom.
            if (dSeconds < 35d)
                return tuAgoText.Now;
            // Convert.ToInt32(double) rounds half to even. So 90 s is 1.5 minutes and gives "2
            // minutes", and 150 s is 2.5 and also gives "2 minutes". Near the top of a bucket the
            // rounded count can reach the size of the next unit: 3,599 s gives "60 minutes" and
            // 86,399 s gives "24 hours".
            if (dSeconds < 60d * 60d)
                return Int32ToTextCount(Convert.ToInt32(dSeconds / 60d),
                                        tuAgoText.Minutes);
            if (dSeconds < 24d * 60d * 60d)
                return Int32ToTextCount(Convert.ToInt32(dSeconds / 3600d),
                                        tuAgoText.Hours);
            if (dSeconds < 30d * 24d * 60d * 60d)
                return Int32ToTextCount(Convert.ToInt32(dSeconds / 86400d),
                                        tuAgoText.Days);
            // Here a month is 30 days (2,592,000 s) and a year is 365 days (31,536,000 s). So 360
            // days shows as "12 months" and 365 days as "1 year".
            if (dSeconds < 365d * 24d * 60d * 60d)
                return Int32ToTextCount(Convert.ToInt32(dSeconds / 2592000d),
                                        tuAgoText.Months);

            return Int32ToTextCount(Convert.ToInt32(dSeconds / 31536000d),
                                    tuAgoText.Years);
        }

        /// <summary>Returns a text describing the time difference (in terms of plausible units) between a <see cref="DateTime"/> value and the current D/T.</summary>
        /// <param name="dtValue">The <see cref="DateTime"/> test value.</param>
        /// <returns>The text equivalent of the time difference between <paramref name="dtValue"/> and the current D/T.</returns>
        public static string DateTimeToAgo(DateTime dtValue)
            => DateTimeDifferenceToText(dtValue, DateTime.Now);

        private static readonly Dictionary<string, (string Today,
                                                    string Yesterday)> ms_dicLastTexts =
            new() {
                ["en"] = new("Today",
                             "Yesterday"),
                ["es"] = new("Hoy",
                             "Ayer"),
                ["gl"] = new("Hoxe",
                             "Onte")
            };

        /// <summary>Returns a text describing the time by date <see cref="DateTime"/> (as <c>Today</c> or <c>Yesterday</c>) plus a specific time.</summary>
        /// <param name="dtValue">The <see cref="DateTime"/> test value.</param>
        /// <returns>The text equivalent of the time date by <paramref name="dtValue"/> and the current time.</returns>
        public static string DateTimeToLast(DateTime dtValue) {

            DateTime dtDate = dtValue.Date;
            // Math.Round rounds whole seconds half to even: 10:15:30.5 gives 10:15:30 and
            // 10:15:31.5 gives 10:15:32. A time from 23:59:59.5 onward rounds up to a full day.
            TimeSpan? tsTime = RoundToSeconds(dtValue.TimeOfDay);

            string strUICulture =
                CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();

            // The key is tested against ms_dicAgoTexts but read from ms_dicLastTexts, so both
            // tables must hold the same set of languages. A language present only in
            // ms_dicAgoTexts would throw KeyNotFoundException here.
            var tuLast =
                ms_dicAgoTexts.ContainsKey(strUICulture) ?
                    ms_dicLastTexts[strUICulture] :
                    ms_dicLastTexts["en"];
            var strDate =
                dtDate == DateTime.Now.Date ?
                    tuLast.Today :
                    dtDate == DateTime.Now.Date.AddDays(-1.0) ?
                        tuLast.Yesterday :
                        DateToText(dtDate);
            // With bAvoidDays false the "c" format is used, so a time rounded up to 24 hours
            // prints as "1.00:00:00".
            var strTime = TimeSpanToText(tsTime, false);

            return $"{strDate} {strTime}";
        }

        /// <summary>Returns a text equivalent to a nullable <see cref="DateOnly"/> value.</summary>
        /// <param name="doqValue">The <see cref="DateOnly"/> value.</param>
        /// <returns>The text equivalent of <paramref name="doqValue"/>.</returns>
        public static string DateToText(DateOnly? doqValue) {

            if (!doqValue.HasValue) return string.Empty;

            return doqValue.Value.ToString("d",
                                           CultureInfo.CurrentUICulture);
        }

        /// <summary>Returns a text equivalent to a nullable <see cref="DateOnly"/> value, prepended with the respective week day.</summary>
        /// <param name="doqValue">The <see cref="DateOnly"/> value.</param>
        /// <returns>The text equivalent of <paramref name="doqValue"/>.</returns>
        public static string DateToTextWD(DateOnly? doqValue) {

            if (!doqValue.HasValue) return string.Empty;

            // Same mix of cultures as DateTimeToTextWD.
            return doqValue.Value.ToString("ddd") +
                   " " +
                   DateToText(doqValue);
        }

        /// <summary>Returns a text equivalent of the difference between two <see cref="DateOnly"/> objects.</summary>
        /// <param name="doValueFrom">The <see cref="DateOnly"/> value representing the start of the period in question.</param>
        /// <param name="doValueTo">The <see cref="DateOnly"/> value representing the end of the period in question.</param>
        /// <returns>The text equivalent of the difference between <paramref name="doValueFrom"/> and <paramref name="doValueTo"/>.</returns>
        public static string DateDifferenceToText(DateOnly doValueFrom,
                                                  DateOnly doValueTo) {

            int iDays = doValueTo.DayNumber - doValueFrom.DayNumber;

            string strUICulture =
                CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();

            var tuAgoText =
                ms_dicAgoTexts.TryGetValue(strUICulture,
                                           out var tuAgoTextOut) ?
                    tuAgoTextOut :
                    ms_dicAgoTexts["en"];


            // Only an exact zero gives the "now" text. Negative differences fall into the days
            // branch and print as, for example, "-3 days", with the plural label because only
            // exactly 1 takes the singular.
            if (iDays == 0)
                return tuAgoText.Now;
            if (iDays < 30)
                return Int32ToTextCount(iDays,
                                        tuAgoText.Days);
            // Unlike DateTimeDifferenceToText, a month here is 30 days and a year is 360. Rounding
            // is half to even: 45 days (1.5) gives "2 months", 75 days (2.5) also gives "2
            // months", and 359 days gives "12 months".
            if (iDays < 360)
                return Int32ToTextCount(Convert.ToInt32(iDays / 30d),
                                        tuAgoText.Months);

            return Int32ToTextCount(Convert.ToInt32(iDays / 360d),
                                    tuAgoText.Years);
        }

        /// <summary>Returns a text describing the time difference (in terms of plausible units) between a <see cref="DateOnly"/> value and the current <see cref="DateOnly"/>.</summary>
        /// <param name="doValue">The <see cref="DateOnly"/> test value.</param>
        /// <returns>The text equivalent of the time difference between <paramref name="doValue"/> and the current <see cref="DateOnly"/>.</returns>
        public static string DateToAgo(DateOnly doValue)
            => DateDifferenceToText(doValue,
                                    DateOnly.FromDateTime(DateTime.Now));

        /// <summary>Returns a text describing the time by date <see cref="DateOnly"/> (as <c>Today</c> or <c>Yesterday</c>) plus a specific time.</summary>
        /// <param name="doValue">The <see cref="DateOnly"/> test value.</param>
        /// <returns>The text equivalent of the time date by <paramref name="doValue"/> and the current time.</returns>
        public static string DateToLast(DateOnly doValue) {

            string strUICulture =
                CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();

            // Same rule as in DateTimeToLast: the key test uses ms_dicAgoTexts, while the lookup
            // uses ms_dicLastTexts.
            var tuLast =
                ms_dicAgoTexts.ContainsKey(strUICulture) ?
                    ms_dicLastTexts[strUICulture] :
                    ms_dicLastTexts["en"];

            // Unlike DateTimeToLast, no time is appended here. Any date other than today or
            // yesterday falls back to the short date.
            return doValue == DateOnly.FromDateTime(DateTime.Now) ?
                       tuLast.Today :
                       doValue == DateOnly.FromDateTime(DateTime.Now.AddDays(-1)) ?
                           tuLast.Yesterday :
                           DateToText(doValue);
        }

        /// <summary>Returns a text equivalent to a nullable <see cref="TimeSpan"/> value.</summary>
        /// <param name="tsqValue">The <see cref="DateTime"/> value.</param>
        /// <param name="bAvoidDays">Whether to forcibly avoid days (if the interval is a multiple of 24 hours, it could otherwise show as &quot;<c>1.00:00:00</c>&quot;.</param>
        /// <returns>The text equivalent of <paramref name="tsqValue"/>.</returns>
        public static string TimeSpanToText(TimeSpan? tsqValue,
                                            bool bAvoidDays = false) {

            if (!tsqValue.HasValue) return string.Empty;

            // The "c" format is culture-invariant, so the provider has no effect; 26 hours prints
            // as "1.02:00:00".
            if (!bAvoidDays)
                return tsqValue.Value.ToString("c",
                                               CultureInfo.CurrentUICulture);

            // The sign is taken once from Ticks, and the components below use absolute values. So
            // minus 90 minutes prints "-1:30:00" rather than carrying a sign on every field.
            string strNegative =
                (tsqValue.Value.Ticks < 0L)?
                    CultureInfo.CurrentUICulture.NumberFormat.NegativeSign :
                    string.Empty;

            // Hours come from the truncated absolute TotalHours and are not padded, so 1 day 2 h 3
            // min 4.9 s gives "26:03:04". Fractions of a second are dropped, not rounded.
            return $"{strNegative}{(int)Math.Abs(tsqValue.Value.TotalHours):0}:" +
                   $"{Math.Abs(tsqValue.Value.Minutes):00}:" +
                   $"{Math.Abs(tsqValue.Value.Seconds):00}";
        }

        #endregion
        #region Other data types

        /// <summary>Returns a text truncated to a specified maximum length.</summary>
        /// <param name="strText">The input text.</param>
        /// <param name="iMaxLength">The maximum desired length.</param>
        /// <param name="bAddEllipsis">Whether to add an ellipsis (&quot;<c>…</c>&quot;) is the result is shorter than the value of <paramref name="strText"/>.</param>
        /// <returns>The text equivalent of <paramref name="strText"/>.</returns>
        public static string TruncateText(string strText,
                                          int iMaxLength,
                                          bool bAddEllipsis = true) {

            // With an ellipsis the result is exactly iMaxLength characters long: iMaxLength - 1
            // characters plus "…". In that case iMaxLength must be at least 1, because
            // Substring(0, -1) throws ArgumentOutOfRangeException. Lengths are counted in UTF-16
            // code units.
            if (strText.Length <= iMaxLength) return strText;

            return bAddEllipsis ?
                       $"{strText.Substring(0, iMaxLength - 1)}…" :
                       strText.Substring(0, iMaxLength);
        }

        /// <summary>Returns a text equivalent to a nullable <see cref="Guid"/> value.</summary>
        /// <param name="guidValue">The Guid value.</param>
        /// <returns>The text equivalent of <paramref name="guidValue"/>.</returns>
        public static string GuidToText(Guid? guidValue) {

            if (!guidValue.HasValue) return string.Empty;

            // "D" gives 32 hex digits in hyphenated groups, without braces.
            return guidValue.Value.ToString("D");
        }

        /// <summary>Returns a text equivalent to a <see cref="Drawing.Point"/> value.</summary>
        /// <param name="ptValue">The <see cref="Drawing.Point"/> value.</param>
        /// <returns>The text equivalent of <paramref name="ptValue"/>.</returns>
        public static string PointToText(Drawing.Point ptValue) {

            // Point.Empty is (0, 0), so the origin prints as empty text, while (0, 5) still
            // prints.
            if (ptValue == Drawing.Point.Empty) return string.Empty;

            return $"{ptValue.X}, {ptValue.Y}";
        }

        /// <summary>Returns a text equivalent to a <see cref="Drawing.PointF"/> value.</summary>
        /// <param name="ptValue">The <see cref="Drawing.PointF"/> value.</param>
        /// <returns>The text equivalent of <paramref name="ptValue"/>.</returns>
        public static string PointToText(Drawing.PointF ptValue) {

            if (ptValue == Drawing.PointF.Empty) return string.Empty;

            // Each coordinate goes through DoubleToText and gets two decimals in CurrentUICulture,
            // so 1.5 gives "1.50".
            return $"{DoubleToText(ptValue.X)}, {DoubleToText(ptValue.Y)}";
        }

        /// <summary>Returns a text equivalent to a <see cref="Drawing.Size"/> value.</summary>
        /// <param name="szValue">The <see cref="Drawing.Size"/> value.</param>
        /// <returns>The text equivalent of <paramref name="szValue"/>.</returns>
        public static string SizeToText(Drawing.Size szValue) {

            // Size.Empty is 0 × 0; a size with just one zero side still prints.
            if (szValue == Drawing.Size.Empty) return string.Empty;

            return $"{szValue.Width} × {szValue.Height}";
        }

        /// <summary>Returns a text equivalent to a <see cref="Drawing.SizeF"/> value.</summary>
        /// <param name="szValue">The <see cref="Drawing.SizeF"/> value.</param>
        /// <returns>The text equivalent of <paramref name="szValue"/>.</returns>
        public static string SizeToText(Drawing.SizeF szValue) {

            if (szValue == Drawing.SizeF.Empty) return string.Empty;

            return $"{DoubleToText(szValue.Width)} × {DoubleToText(szValue.Height)}";
        }

        /// <summary>Returns a text equivalent to a nullable <see cref="Drawing.Color"/> value.</summary>
        /// <param name="coValue">The <see cref="Drawing.Color"/> value.</param>
        /// <param name="bUseNames">Whether to just use the name of the color (if known).</param>
        /// <param name="bShowAlpha">Whether to include the alpha component of the color.</param>
        /// <returns>The text equivalent of <paramref name="coValue"/>.</returns>
        public static string ColorToTextRgba(Drawing.Color? coValue,
                                             bool bUseNames = true,
                                             bool bShowAlpha = true) {

            if (!coValue.HasValue) return string.Empty;

            // IsKnownColor is false for a color built with FromArgb, even when its components
            // match a named color, so such a color prints numerically. A named color returns its
            // name even when bShowAlpha is set.
            if (coValue.Value.IsKnownColor & bUseNames)
                return coValue.Value.Name;

            return $"R {coValue.Value.R}, " +
                   $"G {coValue.Value.G}, " +
                   $"B {coValue.Value.B}" +
                   (bShowAlpha ? $", A {coValue.Value.A}" : string.Empty);
        }

        /// <summary>Returns a text equivalent to a nullable <see cref="Drawing.Color"/> value, in hexadecimal format.</summary>
        /// <param name="coValue">The <see cref="Drawing.Color"/> value.</param>
        /// <param name="bUseNames">Whether to just use the name of the color (if known).</param>
        /// <param name="bShowAlpha">Whether to include the alpha component of the color.</param>
        /// <returns>The text equivalent of <paramref name="coValue"/>.</returns>
        public static string ColorToTextHex(Drawing.Color? coValue,
                                            bool bUseNames = true,
                                            bool bShowAlpha = true) {

            if (!coValue.HasValue) return string.Empty;

            if (coValue.Value.IsKnownColor & bUseNames)
                return coValue.Value.Name;

            // Components are written as RRGGBBAA, with alpha last and no "#" prefix: opaque red
            // built with FromArgb gives "FF0000FF".
            return $"{coValue.Value.R:X2}" +
                   $"{coValue.Value.G:X2}" +
                   $"{coValue.Value.B:X2}" +
                   (bShowAlpha ? $"{coValue.Value.A:X2}" : string.Empty);
        }

        #endregion

        #endregion
        #region Conversion from text (input)

        /// <summary>Returns a nullable Int32 value from text.</summary>
        /// <param name="strValue">The input text.</param>
        /// <returns>The <see cref="Int32"/> equivalent of <paramref name="strValue"/>.</returns>
        /// <remarks>
        /// If <paramref name="strValue"/> is a non-<see cref="String.Empty"/>, it is parsed using the current user interface culture.
        /// </remarks> 
        public static int? Int32FromInput(string strValue) {

            // Only the exact empty string maps to null; whitespace reaches Parse and throws
            // FormatException. Parsing uses CurrentUICulture, the same culture the *ToText methods
            // write with. int.Parse accepts no group separators by default, so text from
            // Int32ToTextCount such as "1,234" does not parse back.
            if (strValue == string.Empty) return null;

            return int.Parse(strValue,
                             CultureInfo.CurrentUICulture);
        }

        /// <summary>Returns a nullable Decimal value from text.</summary>
        /// <param name="strValue">The input text.</param>
        /// <returns>The <see cref="Decimal"/> equivalent of <paramref name="strValue"/>.</returns>
        /// <remarks>
        /// If <paramref name="strValue"/> is a non-<see cref="String.Empty"/>, it is parsed using the current user interface culture.
        /// </remarks> 
        public static decimal? DecimalFromInput(string strValue) {

            if (strValue == string.Empty) return null;

            return decimal.Parse(strValue,
                            CultureInfo.CurrentUICulture);
        }

        /// <summary>Returns a nullable Double value from text.</summary>
        /// <param name="strValue">The input text.</param>
        /// <returns>The <see cref="Double"/> equivalent of <paramref name="strValue"/>.</returns>
        /// <remarks>
        /// If <paramref name="strValue"/> is a non-<see cref="String.Empty"/>, it is parsed using the current user interface culture.
        /// </remarks> 
        public static double? DoubleFromInput(string strValue) {

            if (strValue == string.Empty) return null;

            return double.Parse(strValue,
                                CultureInfo.CurrentUICulture);
        }

        /// <summary>Returns a nullable DateTime value from text.</summary>
        /// <param name="strValue">The input text.</param>
        /// <returns>The <see cref="DateTime"/> equivalent of <paramref name="strValue"/>.</returns>
        /// <remarks>
        /// If <paramref name="strValue"/> is a non-<see cref="String.Empty"/>, it is parsed using the current user interface culture.
        /// </remarks> 
        public static DateTime? DateTimeFromInput(string strValue) {

            if (strValue == string.Empty) return null;

            return DateTime.Parse(strValue,
                                  CultureInfo.CurrentUICulture);
        }

        /// <summary>Returns a nullable DateOnly value from text.</summary>
        /// <param name="strValue">The input text.</param>
        /// <returns>The <see cref="DateOnly"/> equivalent of <paramref name="strValue"/>.</returns>
        /// <remarks>
        /// If <paramref name="strValue"/> is a non-<see cref="String.Empty"/>, it is parsed using the current user interface culture.
        /// </remarks> 
        public static DateOnly? DateFromInput(string strValue) {

            if (strValue == string.Empty) return null;

            return DateOnly.Parse(strValue,
                                  CultureInfo.CurrentUICulture);
        }

        /// <summary>Returns a nullable TimeSpan value from text.</summary>
        /// <param name="strValue">The input text.</param>
        /// <returns>The <see cref="TimeSpan"/> equivalent of <paramref name="strValue"/>.</returns>
        /// <remarks>
        /// If <paramref name="strValue"/> is a non-<see cref="String.Empty"/>, it is parsed using the current user interface culture.
        /// </remarks> 
        public static TimeSpan? TimeSpanFromInput(string strValue) {

            if (strValue == string.Empty) return null;

            // The adjustment runs before parsing, so a one-colon entry is never seen by
            // TimeSpan.Parse as hours:minutes.
            return TimeSpan.Parse(AdjustTimeSpanFromInput(strValue),
                                  CultureInfo.CurrentUICulture);
        }

        /// <summary>Adjusts a text equivalent to a <see cref="TimeSpan"/> value for parsing.</summary>
        /// <param name="strValue">The input text.</param>
        /// <returns>
        /// An adjusted version of <paramref name="strValue"/>.
        /// If it has no &quot;<c>:</c>&quot; separators, &quot;<c>00:00:</c>&quot; is prepended to the string.
        /// If it has one &quot;<c>:</c>&quot; separator, &quot;<c>00:</c>&quot; is prepended to the string.
        /// If it has two &quot;<c>:</c>&quot; separators, no change is performed.
        /// For other cases, an <see cref="ArgumentException"/> is thrown.
        /// </returns>
        public static string AdjustTimeSpanFromInput(string strValue) {
            // A single colon is read as minutes:seconds, not as TimeSpan.Parse's own
            // hours:minutes. So "2:30" becomes "00:2:30", which is 2 minutes 30 seconds, and a
            // bare "45" becomes 45 seconds. Two colons pass unchanged, so "1.02:03:04" keeps its
            // day part. Each field still keeps TimeSpan.Parse's ranges, so "75" (sent as
            // "00:00:75") throws OverflowException. Three or more colons throw ArgumentException,
            // not FormatException.
            return strValue.Count(ch => ch == ':') switch {
                0 => $"00:00:{strValue}",
                1 => $"00:{strValue}",
                2 => strValue,
                _ => throw new ArgumentException($"Invalid time span string '{strValue}'.")
            };
        }

        #endregion

        /// <summary>Returns a nullable <see cref="TimeSpan"/> rounded to the number of days.</summary>
        /// <param name="tsq">The <see cref="TimeSpan"/> value to round.</param>
        /// <returns>A <see cref="TimeSpan"/> whose number of days is the result of rounding the current value.</returns>
        /// <remarks>Since 1.3.7.2.</remarks>
        public static TimeSpan? RoundToDays(TimeSpan? tsq) {

            if (!tsq.HasValue) return null;

            // Math.Round without a mode rounds half to even: 2.5 days gives 2 days, and 3.5 days
            // gives 4.
            return TimeSpan.FromDays(Math.Round(tsq.Value.TotalDays));
        }

        /// <summary>Returns a nullable <see cref="TimeSpan"/> rounded to the number of seconds.</summary>
        /// <param name="tsq">The <see cref="TimeSpan"/> value to round.</param>
        /// <returns>A <see cref="TimeSpan"/> whose number of seconds is the result of rounding the current value.</returns>
        /// <remarks>Since 1.3.7.0.</remarks>
        public static TimeSpan? RoundToSeconds(TimeSpan? tsq) {

            if (!tsq.HasValue) return null;

            // The same half-to-even rule applies to seconds: 0.5 s gives zero and 1.5 s gives 2 s.
            // Sub-second ticks are always cleared.
            return TimeSpan.FromSeconds(Math.Round(tsq.Value.TotalSeconds));
        }

        /// <summary>Returns a value capped to the interval [<paramref name="iMin"/>, <paramref name="iMax"/>].</summary>
        public static int CapToInterval(int iValue, int iMin, int iMax)
            => Math.Max(Math.Min(iValue, iMax), iMin);

        /// <summary>Returns a value capped to the interval [<paramref name="dMin"/>, <paramref name="dMax"/>].</summary>
        public static double CapToInterval(double dValue, double dMin, double dMax)
            => Math.Max(Math.Min(dValue, dMax), dMin);

        /// <summary>Returns a value capped to the interval [<paramref name="decMin"/>, <paramref name="decMax"/>].</summary>
        public static decimal CapToInterval(decimal decValue, decimal decMin, decimal decMax)
            => Math.Max(Math.Min(decValue, decMax), decMin);

        /// <summary>Returns a text describing a list of strings.</summary>
        /// <param name="source">The list items.</param>
        /// <param name="strSeparator">The separator between list items.</param>
        /// <param name="bSort">Whether to sort the list items.</param>
        /// <param name="strQuote">The quotation element to use.</param>
        /// <returns>A <see cref="String"/> representing the result.</returns>
        public static string MakeList(this IEnumerable<string> source,
                                      string strSeparator = ", ",
                                      bool bSort = false,
                                      string? strQuote = null) {

            // Without sorting or quoting, the source is joined directly. An empty source gives an
            // empty string, and null items join as empty text.
            if (!bSort &&
                strQuote == null)
                return string.Join(strSeparator,
                                   source);
            
            IEnumerable<string> enuResult = (source);

            if (bSort) {
                // The default string comparer sorts by CurrentCulture rules. Quotes are added only
                // after sorting, so they never affect the order.
                enuResult = enuResult.OrderBy(str => str);
            }

            if (strQuote != null) {
                enuResult = enuResult.Select(str => $"{strQuote}{str}{strQuote}");
            }

            return string.Join(strSeparator,
                               enuResult);
        }

        /// <summary>Replaces characters in a string that are used to separate paths and files with an empty string.</summary>
        /// <param name="strText">The input <see cref="String"/>.</param>
        /// <param name="strReplacement">An optional replacement value, placed instead of the forbidden character (empty by default).</param>
        /// <returns>A <see cref="String"/> representing the processed path or file string.</returns>
        public static string RemovePathChars(string strText,
                                             string strReplacement = "") {

            // Union drops duplicates, so each character is replaced only once. Both sets come from
            // the running OS and are much smaller outside Windows. If strReplacement contains one
            // of these characters, a later pass may replace it again.
            foreach (char chInvalid in
                         Path.GetInvalidPathChars().Union(Path.GetInvalidFileNameChars()))
                strText = strText.Replace(chInvalid.ToString(),
                                          strReplacement);

            return strText;
        }

        /// <summary>Returns the complete stack of exceptions and their corresponding messages.</summary>
        /// <param name="ex">The input exception, potentially with inner ones.</param>
        /// <param name="bUseExceptionTypeNames">Whether to prefix each message with the type name of its corresponding exception.</param>
        /// <param name="strExceptionSeparator">The separator between the messages of each exception.</param>
        /// <returns>A text listing all messages from all exceptions.</returns>
        public static string UnwrapExceptionInfo(this Exception ex,
                                                 bool bUseExceptionTypeNames = true,
                                                 string strExceptionSeparator = " / ") {

            // Only the InnerException chain is followed; for an AggregateException, that means its
            // first inner exception alone. An outer and an inner exception give, for example,
            // "[InvalidOperationException] Outer / [IOException] Inner".
            string strInfo = string.Empty;
            Exception? exCur = ex;

            while (exCur != null) {
                if (strInfo.Length > 0)
                    strInfo += strExceptionSeparator;

                // GetType().Name is the short type name, without its namespace.
                if (bUseExceptionTypeNames)
                    strInfo += $"[{exCur.GetType().Name}] ";

                // Only Environment.NewLine is replaced, so on Windows a lone "\n" inside a message
                // survives.
                strInfo += exCur.Message.Replace(Environment.NewLine,
                                                 " -- ");

                exCur = exCur.InnerException;
            }

            return strInfo;
        }
        
        /// <summary>Gets the Cartesian product from a collection of enumerables.</summary>
        /// <typeparam name="T">The element types of the enumerables.</typeparam>
        /// <param name="lists">The input enumerables. As a result of this operation, one with range equal to those of <paramref name="lists"/>.</param>
        /// <returns>An enumerable collection of enumerable instances.</returns>
        [Obsolete($"Consider using '{nameof(Extensions.CartesianProduct)}' in the 'Eldevia.Basics.Common' library instead.")]
        public static IEnumerable<IEnumerable<T>> GetCartesianProduct<T>(params IEnumerable<T>[] lists)
            => lists.CartesianProduct();
    }
}
