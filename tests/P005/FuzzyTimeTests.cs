/*
 * Tests FuzzyDateTime, a point in time known only to some resolution between century and second,
 * and FuzzyTimeSpan, a signed count of one temporal unit. Both types have a storable text form
 * ending in a resolution suffix and a displayable form, and each form must parse back to the same
 * value. Points compare through the midpoint of the span they cover, and arithmetic works at the
 * coarser of the two resolutions, rounding half to even. An empty date refuses arithmetic, while
 * an empty span sorts below every other span.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Eldevia.Basics.DataTypes;
using Xunit;

namespace Eldevia.Tests.P005
{
    public class FuzzyDateTimeTests
    {
        // The displayable forms use the culture's date separator; pin it to '/'.
        public FuzzyDateTimeTests() => Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

        /// <summary>
        /// One value at each resolution from century down to second, all inside 10 March 1950,
        /// 14:05:09.
        /// </summary>
        private static readonly FuzzyDateTime[] All =
        {
            FuzzyDateTime.FromCentury(20), FuzzyDateTime.FromDecade(1950), FuzzyDateTime.FromYear(1950),
            FuzzyDateTime.FromYearMonth(1950, 3), FuzzyDateTime.FromDate(1950, 3, 10),
            FuzzyDateTime.FromDateHourMinute(1950, 3, 10, 14, 5), FuzzyDateTime.FromDateAndTime(1950, 3, 10, 14, 5, 9),
        };

        [Fact]
        public void StorableTextRoundTripsAtEveryResolution()
        {
            // Century 20 is stored under the year 1900, with the century suffix.
            Assert.Equal("1950.03.10!D", FuzzyDateTime.FromDate(1950, 3, 10).AsStorable);
            Assert.Equal("1900!C", FuzzyDateTime.FromCentury(20).AsStorable);
            // The empty value is included, so its storable text must round-trip as well.
            foreach (var fdt in All.Append(FuzzyDateTime.Empty))
            {
                var back = FuzzyDateTime.FromStorable(fdt.AsStorable);
                Assert.Equal(fdt.Resolution, back.Resolution);
                Assert.Equal(fdt.AsStorable, back.AsStorable);
            }
        }

        [Fact]
        public void DisplayableTextParsesBackAtEveryResolution()
        {
            // Day comes before month, as in 10/03/1950, and the '/' separator comes from the
            // pinned culture.
            Assert.Equal(new[] { "20c", "1950s", "1950", "03/1950", "10/03/1950", "10/03/1950 14:05", "10/03/1950 14:05:09" },
                All.Select(f => f.AsDisplayable));
            foreach (var fdt in All)
            {
                Assert.Equal(fdt.AsStorable, FuzzyDateTime.FromDisplayable(fdt.AsDisplayable).AsStorable);
                // With the week day in front (4, 6 and 7 items).
                Assert.Equal(fdt.AsStorable, FuzzyDateTime.FromDisplayable(fdt.AsDisplayableWeekDay).AsStorable);
            }
            Assert.Equal("", FuzzyDateTime.Empty.AsDisplayable);
            // Empty text parses as the empty value and plain words do not. 1955s fails because a
            // decade must start on a multiple of ten.
            Assert.True(FuzzyDateTime.CanParseDisplayable(""));
            Assert.False(FuzzyDateTime.CanParseDisplayable("soon"));
            Assert.False(FuzzyDateTime.CanParseDisplayable("1955s"));
            // Only a multi-part year of two digits is widened into the 2000s.
            Assert.Equal(2024, FuzzyDateTime.FromDisplayable("10/03/24").AsYear);
            Assert.Equal(24, FuzzyDateTime.FromDisplayable("24").AsYear);
        }

        [Fact]
        public void ComparesThroughTheMidpointOfEachSpan()
        {
            var century = FuzzyDateTime.FromCentury(20);
            // Each value stands for the midpoint of its span. The 20th century, the year 1950 and
            // 30 June 1950 all sit at the same point, so they compare equal and hash alike.
            Assert.True(century == FuzzyDateTime.FromYear(1950));
            Assert.True(century == FuzzyDateTime.FromDate(1950, 6, 30));
            Assert.Equal(century.GetHashCode(), FuzzyDateTime.FromYear(1950).GetHashCode());
            Assert.True(FuzzyDateTime.FromYear(1950) < FuzzyDateTime.FromYear(1951));
            // At minute resolution, 14:05 stands for 14:05:30, so it is later than 14:05:29.
            Assert.True(FuzzyDateTime.FromDateHourMinute(1950, 3, 10, 14, 5) > FuzzyDateTime.FromDateAndTime(1950, 3, 10, 14, 5, 29));
            Assert.True(FuzzyDateTime.Empty < FuzzyDateTime.FromYear(1));
            // !Z is the storable text of the empty value, which sorts below year 1 and is not
            // equal to the century.
            Assert.True(FuzzyDateTime.Empty == FuzzyDateTime.FromStorable("!Z"));
            Assert.False(FuzzyDateTime.Empty.Equals(century));
            // Fuzzy equality cuts the other side to this side's resolution, so it is one-way.
            Assert.True(FuzzyDateTime.FromYear(1950).Equals(FuzzyDateTime.FromDate(1950, 3, 10), true));
            Assert.False(FuzzyDateTime.FromDate(1950, 3, 10).Equals(FuzzyDateTime.FromYear(1950), true));
            // Comparing with anything other than a FuzzyDateTime throws ArgumentException.
            Assert.Throws<ArgumentException>(() => century.CompareTo("1950"));
        }

        [Fact]
        public void ChangesResolutionAndCountsCenturiesFromYearOne()
        {
            Assert.Equal(20, FuzzyDateTime.FromDate(1950, 3, 10).ChangeResolution(TemporalResolution.Century).AsCentury);
            // Centuries count from year one, so 1900 closes the 19th and 1901 opens the 20th.
            Assert.Equal(19, FuzzyDateTime.FromYear(1900).AsCentury);
            Assert.Equal(20, FuzzyDateTime.FromYear(1901).AsCentury);
            // 1957 falls in the 1950s, and a decade read as a year gives its midpoint, 1955. The
            // year 1950 at day resolution becomes 30 June.
            Assert.Equal(1950, FuzzyDateTime.FromYear(1957).AsDecade);
            Assert.Equal(1955, FuzzyDateTime.FromDecade(1950).AsYear);
            Assert.Equal(new DateTime(1950, 6, 30), FuzzyDateTime.FromYear(1950).ChangeResolution(TemporalResolution.Day).AsDay);
            Assert.Equal(new DateTime(1950, 3, 10, 14, 5, 30), (DateTime)FuzzyDateTime.FromDateHourMinute(1950, 3, 10, 14, 5));
            // Centuries print as ordinals, with 11th rather than 11st, and decades print as 1950s.
            Assert.Equal("21st century", FuzzyDateTime.FromCentury(21).ToString());
            Assert.Equal("11th century", FuzzyDateTime.FromCentury(11).ToString());
            Assert.Equal("22nd century", FuzzyDateTime.FromCentury(22).ToString());
            Assert.Equal("1950s", FuzzyDateTime.FromDecade(1950).ToString());
        }

        [Fact]
        public void AddsAndSubtractsTimeSpans()
        {
            Assert.Equal(FuzzyDateTime.FromYear(1951), FuzzyDateTime.FromYear(1950) + FuzzyTimeSpan.FromYears(1));
            // Adding 200 days to a year keeps year resolution, the coarser of the two.
            Assert.Equal(TemporalResolution.Year, (FuzzyDateTime.FromYear(1950) + FuzzyTimeSpan.FromDays(200)).Resolution);
            Assert.Equal(FuzzyDateTime.FromDate(1999, 12, 31), FuzzyDateTime.FromDate(2000, 1, 1) - FuzzyTimeSpan.FromDays(1));
            Assert.Equal(FuzzyDateTime.FromYear(1950), FuzzyDateTime.FromYear(1950) + FuzzyTimeSpan.Empty);
            Assert.Equal(FuzzyTimeSpan.FromDays(1), FuzzyDateTime.FromDate(2000, 1, 1) - FuzzyDateTime.FromDate(1999, 12, 31));
            // The coarser resolution of the two wins.
            Assert.Equal(FuzzyTimeSpan.FromYears(-50), FuzzyDateTime.FromYear(1900) - FuzzyDateTime.FromDate(1950, 6, 30));
            // An empty date cannot be shifted, and a span between an empty date and a real one is
            // refused.
            Assert.Throws<InvalidOperationException>(() => FuzzyDateTime.Empty + FuzzyTimeSpan.FromDays(1));
            Assert.Throws<ArgumentException>(() => FuzzyTimeSpan.FromFuzzyDateTimes(FuzzyDateTime.Empty, FuzzyDateTime.FromYear(1)));
        }

        [Fact]
        public void RejectsBadValuesAndText()
        {
            // Decades must start on a multiple of ten, and centuries must be 1 or more.
            Assert.Throws<ArgumentOutOfRangeException>(() => FuzzyDateTime.FromDecade(1955));
            Assert.Throws<ArgumentOutOfRangeException>(() => FuzzyDateTime.FromCentury(0));
            Assert.Throws<InvalidOperationException>(() => FuzzyDateTime.Empty.AsYear);
            // Storable text must end in exactly one suffix whose number of parts matches it, and
            // months must be valid.
            Assert.Throws<FormatException>(() => FuzzyDateTime.FromStorable("1950"));
            Assert.Throws<FormatException>(() => FuzzyDateTime.FromStorable("1950!Y!Y"));
            Assert.Throws<FormatException>(() => FuzzyDateTime.FromStorable("1950.03!D"));
            Assert.Throws<FormatException>(() => FuzzyDateTime.FromStorable("1950.13!M"));
            Assert.Throws<FormatException>(() => FuzzyDateTime.FromStorable("1955!T"));
            // This text throws InvalidOperationException rather than FormatException, so a caller
            // that catches only FormatException does not catch it.
            Assert.Throws<InvalidOperationException>(() => FuzzyDateTime.FromStorable("1950!Q"));
            Assert.False(FuzzyDateTime.CanParseStorable(null));
            Assert.True(FuzzyDateTime.CanParseStorable("1950.03!M"));
        }
    }

    public class FuzzyTimeSpanTests
    {
        [Fact]
        public void StorableTextRoundTrips()
        {
            // Span text is a sign, a zero-padded count and a suffix. 400 days is written as 1
            // year, 1 month and 5 days (365 + 30 + 5), and minus 90 minutes as 1 hour 30 minutes
            // with a minus sign.
            Assert.Equal("+0300!C", FuzzyTimeSpan.FromCenturies(3).AsStorable);
            Assert.Equal("+0001.01.05!D", FuzzyTimeSpan.FromDays(400).AsStorable);
            Assert.Equal("-0000.00.00.01.30!N", FuzzyTimeSpan.FromMinutes(-90).AsStorable);
            Assert.Equal("!Z", FuzzyTimeSpan.Empty.AsStorable);
            var spans = new[] { FuzzyTimeSpan.FromCenturies(3), FuzzyTimeSpan.FromDecades(-5), FuzzyTimeSpan.FromYears(7),
                FuzzyTimeSpan.FromMonths(30), FuzzyTimeSpan.FromDays(364), FuzzyTimeSpan.FromMinutes(-90),
                FuzzyTimeSpan.FromSeconds(31_536_001), FuzzyTimeSpan.FromDays(0), FuzzyTimeSpan.Empty };
            foreach (var fts in spans)
                Assert.Equal(fts, FuzzyTimeSpan.FromStorable(fts.AsStorable));
        }

        [Fact]
        public void DisplayableTextRoundTrips()
        {
            Assert.Equal("-3 y", FuzzyTimeSpan.FromYears(-3).AsDisplayable);
            Assert.Equal(FuzzyTimeSpan.FromYears(-3), FuzzyTimeSpan.FromDisplayable("-3 y"));
            // The unit follows the count as a letter such as y or N. An unknown unit or a missing
            // count is refused, and empty text gives the empty span.
            Assert.Equal(FuzzyTimeSpan.FromMinutes(12), FuzzyTimeSpan.FromDisplayable("12 N"));
            Assert.Equal(FuzzyTimeSpan.Empty, FuzzyTimeSpan.FromDisplayable(""));
            Assert.True(FuzzyTimeSpan.CanParseDisplayable("4 d"));
            Assert.False(FuzzyTimeSpan.CanParseDisplayable("4 q"));
            Assert.False(FuzzyTimeSpan.CanParseDisplayable("x"));
            Assert.Throws<FormatException>(() => FuzzyTimeSpan.FromDisplayable("4 q"));
            // Only a count of exactly 1 takes the singular, so -1 gives years.
            Assert.Equal("1 year", FuzzyTimeSpan.FromYears(1).ToString());
            Assert.Equal("-1 years", FuzzyTimeSpan.FromYears(-1).ToString());
        }

        [Fact]
        public void ComparesBySecondsButEqualsByResolutionAndCount()
        {
            var decade = FuzzyTimeSpan.FromDecades(1);
            var years = FuzzyTimeSpan.FromYears(10);
            // CompareTo goes by length in seconds, so a decade and ten years tie, but == also
            // needs the same resolution and count.
            Assert.Equal(0, decade.CompareTo(years));
            Assert.True(decade <= years);
            Assert.False(decade == years);
            Assert.True(FuzzyTimeSpan.FromYears(1) > FuzzyTimeSpan.FromMonths(12)); // 365 > 360 days
            // The empty span sorts below even a negative one, and Create with Unknown resolution
            // ignores the count it is given.
            Assert.True(FuzzyTimeSpan.Empty < FuzzyTimeSpan.FromDays(-5));
            Assert.Equal(FuzzyTimeSpan.Empty, FuzzyTimeSpan.Create(TemporalResolution.Unknown, 4));
            Assert.Equal(TimeSpan.FromDays(2), (TimeSpan)FuzzyTimeSpan.FromDays(2));
            Assert.Equal(new[] { FuzzyTimeSpan.FromDays(1), FuzzyTimeSpan.FromYears(1) },
                new[] { FuzzyTimeSpan.FromYears(1), FuzzyTimeSpan.FromDays(1) }.OrderBy(f => f));
        }

        [Fact]
        public void AddsAtTheCoarserResolutionRoundingHalfToEven()
        {
            // 1 year plus 6 months is 1.5 years, which rounds half to even to 2. 1 year plus 18
            // months is 2.5, which also rounds to 2.
            Assert.Equal(FuzzyTimeSpan.FromYears(2), FuzzyTimeSpan.FromYears(1) + FuzzyTimeSpan.FromMonths(6));
            Assert.Equal(FuzzyTimeSpan.FromYears(2), FuzzyTimeSpan.FromYears(1) + FuzzyTimeSpan.FromMonths(18));
            Assert.Equal(FuzzyTimeSpan.FromDays(3), FuzzyTimeSpan.Empty + FuzzyTimeSpan.FromDays(3));
            Assert.Equal(FuzzyTimeSpan.FromDays(-2), FuzzyTimeSpan.FromDays(1) - FuzzyTimeSpan.FromDays(3));
            // 150 years is 1.5 centuries, which rounds to 2. 18 months become 2 years and then 24
            // months, so the detail is lost. 60 hours is 2.5 days, which rounds to 2.
            Assert.Equal(2, FuzzyTimeSpan.FromYears(150).AsCenturies);
            Assert.Equal(FuzzyTimeSpan.FromMonths(24), FuzzyTimeSpan.FromMonths(18).ChangeResolution(TemporalResolution.Year).ChangeResolution(TemporalResolution.Month));
            Assert.Equal(2, FuzzyTimeSpan.FromDays(TimeSpan.FromHours(60)).AsDays);
        }

        [Fact]
        public void RejectsBadText()
        {
            // A missing sign gives ArgumentOutOfRangeException rather than FormatException, and a
            // missing suffix or too few parts give FormatException.
            Assert.Throws<ArgumentOutOfRangeException>(() => FuzzyTimeSpan.FromStorable("0300!C"));
            Assert.Throws<FormatException>(() => FuzzyTimeSpan.FromStorable("+0300"));
            Assert.Throws<FormatException>(() => FuzzyTimeSpan.FromStorable("+0001.01!D"));
            Assert.Throws<InvalidOperationException>(() => FuzzyTimeSpan.FromStorable("+0003!Q"));
            // The empty span has no count in days and cannot change resolution.
            Assert.Throws<InvalidOperationException>(() => FuzzyTimeSpan.Empty.AsDays);
            Assert.Throws<InvalidOperationException>(() => FuzzyTimeSpan.Empty.ChangeResolution(TemporalResolution.Day));
            Assert.False(FuzzyTimeSpan.CanParseStorable("+x!Y"));
        }
    }
}
