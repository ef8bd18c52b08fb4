/*
 * Checks the text conversions: counts, data sizes, percentages, dates, date and time distances,
 * time spans, parsed input and assorted values. Output depends on culture, so almost every test
 * runs its asserts inside InCulture, which sets both the format and interface cultures and
 * restores them afterwards. The language test switches cultures to see translated words and the
 * English fallback.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Xunit;

namespace Eldevia.Tests.P010
{
    public class DataConversionTests
    {
        internal static void InCulture(string name, Action action)
        {
            var (culture, uiCulture) = (CultureInfo.CurrentCulture, CultureInfo.CurrentUICulture);
            try
            {
                // Both are thread-level settings; the finally restores them even when an assert
                // throws, so later tests on this thread keep their own culture.
                CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(name);
                action();
            }
            finally
            {
                (CultureInfo.CurrentCulture, CultureInfo.CurrentUICulture) = (culture, uiCulture);
            }
        }

        /// <summary>
        /// Builds the DateOnly through DateTime, so an invalid day throws from the DateTime
        /// constructor.
        /// </summary>
        private static DateOnly Day(int y, int m, int d) => DateOnly.FromDateTime(new DateTime(y, m, d));

        [Fact]
        public void CountsAndDataSizesAreWrittenWithLabelsAndUnits() => InCulture("en-US", () =>
        {
            // en-US groups thousands with commas; the singular label is used only for exactly 1,
            // so 0 takes the plural.
            Assert.Equal("1,234 items", DataConversion.Int32ToTextCount(1234, ("item", "items")));
            Assert.Equal("1 item", DataConversion.Int32ToTextCount(1, ("item", "items")));
            Assert.Equal("0 items", DataConversion.Int32ToTextCount(0, ("item", "items")));
            // Bytes stay until the value reaches two of the next unit, so 2047 stays in bytes and
            // 2048 is 2 KB. 5,000,000 bytes is about 4.77 MB and is shown as 4, so the figure is
            // cut, not rounded. The true flag keeps plain bytes.
            Assert.Equal("2,047 bytes", DataConversion.Int64ToTextDataSize(2047));
            Assert.Equal("2 KB", DataConversion.Int64ToTextDataSize(2048));
            Assert.Equal("4 MB", DataConversion.Int64ToTextDataSize(5_000_000));
            Assert.Equal("5,000,000 bytes", DataConversion.Int64ToTextDataSize(5_000_000, true));
            // A null size gives the empty string.
            Assert.Equal(string.Empty, DataConversion.Int64ToTextDataSize(null));
            Assert.Equal("n/a", DataConversion.DoubleToText(double.NaN));
            // 0.256 is 25.6 %, written rounded as 26; the pattern allows an optional space before
            // the percent sign.
            Assert.Matches(@"^26\s?%$", DataConversion.DoubleToTextPercent(0.256));
        });

        [Fact]
        public void DataSizesBelowTwoOfTheNextUnitKeepTheirUnit() => InCulture("en-US", () =>
        {
            // 300 GB is below 2 TB (2048 GB), so the unit stays GB; likewise 300 TB stays TB.
            Assert.Equal("300 GB", DataConversion.Int64ToTextDataSize(300L * 1024 * 1024 * 1024));
            Assert.Equal("300 TB", DataConversion.Int64ToTextDataSize(300L * 1024 * 1024 * 1024 * 1024));
        });

        [Fact]
        public void DatesAreWrittenAsTextAndAsDistances() => InCulture("en-US", () =>
        {
            Assert.Equal("1/1/2024", DataConversion.DateToText((DateOnly?)Day(2024, 1, 1)));
            // WD prefixes the abbreviated weekday name of the current culture.
            Assert.Equal("Mon 1/1/2024", DataConversion.DateToTextWD((DateOnly?)Day(2024, 1, 1)));
            Assert.Equal(string.Empty, DataConversion.DateToText((DateOnly?)null));
            // Equal days read as "a moment", and adjacent days across the leap day are one day
            // apart.
            Assert.Equal("a moment", DataConversion.DateDifferenceToText(Day(2024, 1, 1), Day(2024, 1, 1)));
            Assert.Equal("1 day", DataConversion.DateDifferenceToText(Day(2024, 2, 28), Day(2024, 2, 29)));
            // The distance is the second argument minus the first, so an earlier second date gives
            // a negative count.
            Assert.Equal("-3 days", DataConversion.DateDifferenceToText(Day(2024, 1, 4), Day(2024, 1, 1)));
            // 45 days reads as 2 months, and 90 seconds below reads as 2 minutes, so a half unit
            // counts up rather than being dropped.
            Assert.Equal("2 months", DataConversion.DateDifferenceToText(Day(2024, 1, 1), Day(2024, 2, 15)));
            Assert.Equal("2 years", DataConversion.DateDifferenceToText(Day(2022, 1, 1), Day(2024, 1, 1)));
            Assert.Equal("2 hours", DataConversion.DateTimeDifferenceToText(new DateTime(2024, 1, 1, 8, 0, 0), new DateTime(2024, 1, 1, 10, 0, 0)));
            Assert.Equal("2 minutes", DataConversion.DateTimeDifferenceToText(new DateTime(2024, 1, 1), new DateTime(2024, 1, 1, 0, 1, 30)));
        });

        [Fact]
        public void RecentDatesReadAsTodayYesterdayOrAgo() => InCulture("en-US", () =>
        {
            DateOnly today = DateOnly.FromDateTime(DateTime.Now);
            Assert.Equal("Today", DataConversion.DateToLast(today));
            Assert.Equal("Yesterday", DataConversion.DateToLast(DateOnly.FromDateTime(DateTime.Now.AddDays(-1))));
            // DateToAgo gives only the distance, with no "Today" or "Yesterday" wording.
            Assert.Equal("3 days", DataConversion.DateToAgo(DateOnly.FromDateTime(DateTime.Now.AddDays(-3))));
            Assert.StartsWith("Today ", DataConversion.DateTimeToLast(DateTime.Now));
            // ToDateTime on a DateOnly gives its midnight, matching DateTime.Today.
            Assert.Equal(today.ToDateTime(), DateTime.Today);
            // A day past the upper bound is pulled back to that bound.
            Assert.Equal(Day(2024, 1, 31), Day(2024, 3, 1).Clamp(Day(2024, 1, 1), Day(2024, 1, 31)));
        });

        [Fact]
        public void TextsFollowTheInterfaceLanguageWithEnglishAsFallback()
        {
            // Spanish wording is returned for booleans, relative days and distances.
            InCulture("es-ES", () =>
            {
                Assert.Equal("sí", DataConversion.BoolToText(true));
                Assert.Equal("Hoy", DataConversion.DateToLast(DateOnly.FromDateTime(DateTime.Now)));
                Assert.Equal("2 días", DataConversion.DateDifferenceToText(Day(2024, 1, 1), Day(2024, 1, 3)));
            });
            // French has no translation here, so false falls back to the English "no".
            InCulture("fr-FR", () => Assert.Equal("no", DataConversion.BoolToText(false)));
            // The second flag blanks a false value; null, and an indeterminate TriValue with the
            // flag, also give the empty string.
            Assert.Equal(string.Empty, DataConversion.BoolToText(false, true));
            Assert.Equal(string.Empty, DataConversion.BoolToText(null));
            Assert.Equal(string.Empty, DataConversion.TriValueToText(TriValue.Indeterminate, true));
        }

        [Fact]
        public void TimeSpansAreWrittenAndReadBack() => InCulture("en-US", () =>
        {
            var ts = new TimeSpan(1, 2, 3, 4, 900);
            // Without the flag the constant format d.hh:mm:ss.fffffff is used. With it, days fold
            // into hours (1 day 2 hours gives 26) and the fraction is dropped.
            Assert.Equal("1.02:03:04.9000000", DataConversion.TimeSpanToText(ts));
            Assert.Equal("26:03:04", DataConversion.TimeSpanToText(ts, true));
            // A negative span carries its sign before the unpadded hours.
            Assert.Equal("-1:30:00", DataConversion.TimeSpanToText(TimeSpan.FromMinutes(-90), true));
            // A single number counts seconds and two parts read as minutes:seconds, unlike
            // TimeSpan.Parse, where "2:30" is hours and minutes; a day count comes before a dot.
            Assert.Equal(TimeSpan.FromSeconds(45), DataConversion.TimeSpanFromInput("45"));
            Assert.Equal(new TimeSpan(0, 2, 30), DataConversion.TimeSpanFromInput("2:30"));
            Assert.Equal(new TimeSpan(1, 2, 3, 4), DataConversion.TimeSpanFromInput("1.02:03:04"));
            Assert.Null(DataConversion.TimeSpanFromInput(string.Empty));
            // More than three colon-separated parts are rejected.
            Assert.Throws<ArgumentException>(() => DataConversion.TimeSpanFromInput("1:2:3:4"));
            // 2.5 days yields 2 days, so the half day is not rounded up.
            Assert.Equal(TimeSpan.FromDays(2), DataConversion.RoundToDays(TimeSpan.FromDays(2.5)));
        });

        [Fact]
        public void InputTextIsParsedAndEmptyTextIsNull() => InCulture("en-US", () =>
        {
            Assert.Equal(12, DataConversion.Int32FromInput("12"));
            // Empty text gives null, but a single space is not treated as empty and fails to
            // parse.
            Assert.Null(DataConversion.Int32FromInput(string.Empty));
            Assert.Equal(1.5m, DataConversion.DecimalFromInput("1.5"));
            // Compared by day number, so only the calendar day matters.
            Assert.Equal(Day(2024, 3, 5).DayNumber, DataConversion.DateFromInput("2024-03-05")!.Value.DayNumber);
            Assert.Null(DataConversion.DateFromInput(string.Empty));
            Assert.Throws<FormatException>(() => DataConversion.Int32FromInput(" "));
        });

        [Fact]
        public void OtherValuesAreWrittenAsText() => InCulture("en-US", () =>
        {
            // The ellipsis counts toward the limit of 4, leaving three letters; with false the
            // text is cut to 4 without it, and text within the limit is unchanged.
            Assert.Equal("abc…", DataConversion.TruncateText("abcdef", 4));
            Assert.Equal("abcd", DataConversion.TruncateText("abcdef", 4, false));
            Assert.Equal("abc", DataConversion.TruncateText("abc", 4));
            // Sorting and quoting apply to each item; the default separator is a comma and a
            // space, and a given separator replaces it.
            Assert.Equal("'a', 'b'", DataConversion.MakeList(new[] { "b", "a" }, bSort: true, strQuote: "'"));
            Assert.Equal("b; a", DataConversion.MakeList(new[] { "b", "a" }, "; "));
            // Each exception in the inner chain, outermost first, is written as "[type name]
            // message", and the parts are joined by " / ".
            Assert.Equal("[InvalidOperationException] Outer / [IOException] Inner",
                DataConversion.UnwrapExceptionInfo(new InvalidOperationException("Outer", new IOException("Inner"))));
            // A known colour is written by name. Otherwise the hex digits run red, green, blue,
            // then alpha, so opaque red from FromArgb is FF 00 00 FF.
            Assert.Equal("Red", DataConversion.ColorToTextHex(Color.Red));
            Assert.Equal("FF0000FF", DataConversion.ColorToTextHex(Color.FromArgb(255, 0, 0)));
            Assert.Equal("R 255, G 0, B 0", DataConversion.ColorToTextRgba(Color.Red, false, false));
            // An empty point yields the empty string; float points get two decimals.
            Assert.Equal(string.Empty, DataConversion.PointToText(Point.Empty));
            Assert.Equal("1.50, 2.00", DataConversion.PointToText(new PointF(1.5f, 2f)));
            Assert.Equal("3 × 4", DataConversion.SizeToText(new Size(3, 4)));
            // The slash is removed as a path character.
            Assert.Equal("ab", DataConversion.RemovePathChars("a/b"));
            // Values outside the interval are set to the nearer bound: 1.7 to 1, and -3 to 0.
            Assert.Equal(1d, DataConversion.CapToInterval(1.7d, 0d, 1d));
            Assert.Equal(0, DataConversion.CapToInterval(-3, 0, 5));
        });
    }
}
