/*
 * Tests the value types of the data types library: FuzzyDateTime and FuzzyTimeSpan, which carry a
 * temporal resolution, along with ByteList and LibraryInfo. The fuzzy types are checked for exact
 * round trips of their storable and display forms, for ordering, for arithmetic that keeps or
 * refines the resolution, and for the exception each kind of malformed input raises. A storable
 * form is digits separated by dots, then '!' and a letter for the resolution, or "!Z" alone for
 * the empty value. The display form must parse back to the same storable form even under a culture
 * with other separators.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Eldevia.Selsaria.DataTypes;
using Xunit;

namespace Eldevia.Tests.P020
{
    public class FuzzyDateTimeTests
    {
        /// <summary>
        /// Each storable form has exactly as many dot-separated fields as its resolution needs, one
        /// for a year and six for a value down to seconds.
        /// </summary>
        [Theory]
        [InlineData("1900!C")]
        [InlineData("1980!T")]
        [InlineData("1985!Y")]
        [InlineData("1985.06!M")]
        [InlineData("2021.03.04!D")]
        [InlineData("2021.03.04.05.06!N")]
        [InlineData("2021.03.04.05.06.07!S")]
        [InlineData("!Z")]
        public void StorableFormRoundTrips(string strStored)
        {
            // A round trip has to reproduce the string exactly, so zero padding and field count
            // are part of the format.
            Assert.Equal(strStored, FuzzyDateTime.FromStorable(strStored).AsStorable);
        }

        [Fact]
        public void DisplayFormRoundTripsWhateverTheCulture()
        {
            // The thread's culture is saved and put back in the finally block, so a failing
            // assertion can't leave de-DE set for later tests on the same thread.
            var ciOld = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE"); // '.' as date separator
            try
            {
                // A century is shown as its number followed by "c".
                Assert.Equal("20c", FuzzyDateTime.FromCentury(20).AsDisplayable);
                Assert.Equal("06/1985", FuzzyDateTime.FromYearMonth(1985, 6).AsDisplayable);
                // The display form keeps its own layout whatever the culture: the day without a
                // leading zero, the month with one, and '/' between them.
                Assert.Equal("4/03/2021 05:06", FuzzyDateTime.FromDateHourMinute(2021, 3, 4, 5, 6).AsDisplayable);
                foreach (var fdt in new[] { FuzzyDateTime.FromCentury(20), FuzzyDateTime.FromDecade(1980), FuzzyDateTime.FromYear(1985),
                    FuzzyDateTime.FromYearMonth(1985, 6), FuzzyDateTime.FromDate(2021, 3, 4),
                    FuzzyDateTime.FromDateHourMinute(2021, 3, 4, 5, 6), FuzzyDateTime.FromDateAndTime(2021, 3, 4, 5, 6, 7) })
                {
                    // Comparing the storable forms checks that the resolution survives display and
                    // parsing as well as the date itself.
                    var fdtBack = FuzzyDateTime.FromDisplayable(fdt.AsDisplayable);
                    Assert.Equal(fdt.AsStorable, fdtBack.AsStorable);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = ciOld;
            }
        }

        [Fact]
        public void ComparesByMidpointWithEmptyFirst()
        {
            // Values compare by midpoint: the year 1985 and the day 30 June 1985 count as equal.
            Assert.True(FuzzyDateTime.FromYear(1985) == FuzzyDateTime.FromDate(1985, 6, 30));
            // The midpoint of the 1980s falls in 1985, which is before 1986.
            Assert.True(FuzzyDateTime.FromDecade(1980) < FuzzyDateTime.FromYear(1986));
            // The 20th century's midpoint is around 1950, later than the midpoint of the 1940s.
            Assert.True(FuzzyDateTime.FromCentury(20) > FuzzyDateTime.FromDecade(1940));
            // The empty value sorts before every date.
            var afdt = new[] { FuzzyDateTime.FromYear(2000), FuzzyDateTime.Empty, FuzzyDateTime.FromCentury(19) }.OrderBy(f => f).ToArray();
            // FromCentury(19) is stored as "1800!C", so a century is stored by its first
            // hundred-year number.
            Assert.Equal(new[] { "!Z", "1800!C", "2000!Y" }, afdt.Select(f => f.AsStorable));
        }

        [Fact]
        public void AddsSpanAndKeepsResolution()
        {
            // Adding years to a year keeps year resolution: 1985 + 2 gives "1987!Y".
            var fdt = FuzzyDateTime.FromYear(1985) + FuzzyTimeSpan.FromYears(2);
            Assert.Equal("1987!Y", fdt.AsStorable);
            // 2021 is not a leap year, so four days before 4 March is 28 February.
            Assert.Equal("2021.02.28!D", (FuzzyDateTime.FromDate(2021, 3, 4) - FuzzyTimeSpan.FromDays(4)).AsStorable);
            // The 20th century is stored as 1900; one more century gives "2000!C".
            Assert.Equal("2000!C", (FuzzyDateTime.FromCentury(20) + FuzzyTimeSpan.FromCenturies(1)).AsStorable);
        }

        [Fact]
        public void ChangesResolutionThroughMidpoint()
        {
            // Coarse to fine goes through the midpoint: the 1980s become 1985, and 1985 becomes 30
            // June 1985.
            var fdtYear = FuzzyDateTime.FromDecade(1980).ChangeResolution(TemporalResolution.Year);
            Assert.Equal("1985!Y", fdtYear.AsStorable);
            Assert.Equal("1985.06.30!D", fdtYear.ChangeResolution(TemporalResolution.Day).AsStorable);
            // AsCentury counts 2000 as part of the 20th century and 2001 as the first year of the
            // 21st.
            Assert.Equal(20, FuzzyDateTime.FromYear(2000).AsCentury);
            Assert.Equal(21, FuzzyDateTime.FromYear(2001).AsCentury);
        }

        [Fact]
        public void RejectsBadInput()
        {
            // Century 0 is out of range, and a decade has to start at a multiple of ten.
            Assert.Throws<ArgumentOutOfRangeException>(() => FuzzyDateTime.FromCentury(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => FuzzyDateTime.FromDecade(1985));
            // Missing '!', too many fields for the resolution and month 13 all give
            // FormatException, while an unknown resolution letter gives
            // ArgumentOutOfRangeException.
            Assert.Throws<FormatException>(() => FuzzyDateTime.FromStorable("1985"));
            Assert.Throws<FormatException>(() => FuzzyDateTime.FromStorable("1985.06!Y"));
            Assert.Throws<FormatException>(() => FuzzyDateTime.FromStorable("1985.13!M"));
            Assert.Throws<ArgumentOutOfRangeException>(() => FuzzyDateTime.FromStorable("1985!Q"));
            // Parsing the display form doesn't throw: an hour without minutes, or "xc", gives the
            // empty value.
            Assert.True(FuzzyDateTime.FromDisplayable("4/03/2021 05").IsEmpty);
            Assert.True(FuzzyDateTime.FromDisplayable("xc").IsEmpty);
            // The empty value has no year and can't be moved by a span.
            Assert.Throws<InvalidOperationException>(() => FuzzyDateTime.Empty.AsYear);
            Assert.Throws<InvalidOperationException>(() => FuzzyDateTime.Empty + FuzzyTimeSpan.FromDays(1));
        }
    }

    public class FuzzyTimeSpanTests
    {
        /// <summary>
        /// The sign is required, and the first field always has four digits, even for zero years.
        /// </summary>
        [Theory]
        [InlineData("+0200!C")]
        [InlineData("+0030!T")]
        [InlineData("+0005!Y")]
        [InlineData("-0001.02!M")]
        [InlineData("+0001.01.05!D")]
        [InlineData("-0000.00.03.05.20!N")]
        [InlineData("+0000.00.00.01.01.05!S")]
        [InlineData("!Z")]
        public void StorableFormRoundTrips(string strStored)
        {
            Assert.Equal(strStored, FuzzyTimeSpan.FromStorable(strStored).AsStorable);
        }

        [Fact]
        public void StorableFormCountsUnits()
        {
            // One year and two months, negated, is -(12 + 2) = -14 months.
            Assert.Equal(-14, FuzzyTimeSpan.FromStorable("-0001.02!M").AsMonths);
            // One year, one month and five days counts as 400 days.
            Assert.Equal(400, FuzzyTimeSpan.FromStorable("+0001.01.05!D").AsDays);
        }

        [Fact]
        public void DisplayFormRoundTrips()
        {
            // The display form is signed, with a space before a short unit; parsing it gives an
            // equal span.
            Assert.Equal("-3 d", FuzzyTimeSpan.FromDays(-3).AsDisplayable);
            Assert.Equal(FuzzyTimeSpan.FromDays(-3), FuzzyTimeSpan.FromDisplayable("-3 d"));
            // The unit may follow without a space, and an empty string gives the empty span.
            Assert.Equal(FuzzyTimeSpan.FromCenturies(2), FuzzyTimeSpan.FromDisplayable("2C"));
            Assert.True(FuzzyTimeSpan.FromDisplayable("").IsEmpty);
            // ToString uses the long unit name, unlike AsDisplayable.
            Assert.Equal("1 year", FuzzyTimeSpan.FromYears(1).ToString());
        }

        [Fact]
        public void ComparesByDurationButEqualsByStructure()
        {
            var ftsDecade = FuzzyTimeSpan.FromDecades(1);
            var ftsYears = FuzzyTimeSpan.FromYears(10);
            // CompareTo goes by duration, so one decade and ten years rank the same, but == also
            // compares the resolution and finds them different.
            Assert.Equal(0, ftsDecade.CompareTo(ftsYears));
            Assert.False(ftsDecade == ftsYears);
            // 60 seconds is less than 61, even though one side is given in minutes.
            Assert.True(FuzzyTimeSpan.FromMinutes(1) < FuzzyTimeSpan.FromSeconds(61));
            // The empty span sorts before every span, negative ones included.
            Assert.True(FuzzyTimeSpan.Empty < FuzzyTimeSpan.FromSeconds(-5));
        }

        [Fact]
        public void SumTakesTheFinerResolution()
        {
            // The sum takes the finer resolution: 12 + 2 = 14 months.
            Assert.Equal(FuzzyTimeSpan.FromMonths(14), FuzzyTimeSpan.FromYears(1) + FuzzyTimeSpan.FromMonths(2));
            // 90 seconds plus one day is 90 + 86400 = 86490 seconds.
            Assert.Equal(FuzzyTimeSpan.FromSeconds(86490), FuzzyTimeSpan.FromSeconds(90) + FuzzyTimeSpan.FromDays(1));
            // The empty span acts as zero in a sum.
            Assert.Equal(FuzzyTimeSpan.FromDays(3), FuzzyTimeSpan.Empty + FuzzyTimeSpan.FromDays(3));
            Assert.Equal(FuzzyTimeSpan.FromDays(-1), FuzzyTimeSpan.FromDays(2) - FuzzyTimeSpan.FromDays(3));
            // 45 days become 2 months, so the change to a coarser resolution does not truncate.
            Assert.Equal(2, FuzzyTimeSpan.FromDays(45).ChangeResolution(TemporalResolution.Month).AsMonths);
        }

        [Fact]
        public void RejectsBadInput()
        {
            // No resolution gives FormatException, a missing sign gives
            // ArgumentOutOfRangeException, and two fields for a day span give FormatException.
            Assert.Throws<FormatException>(() => FuzzyTimeSpan.FromStorable("+0005"));
            Assert.Throws<ArgumentOutOfRangeException>(() => FuzzyTimeSpan.FromStorable("0005!Y"));
            Assert.Throws<FormatException>(() => FuzzyTimeSpan.FromStorable("+0001.02!D"));
            Assert.Throws<FormatException>(() => FuzzyTimeSpan.FromStorable("+00x5!Y"));
            // The display form needs a unit, and one it knows.
            Assert.Throws<FormatException>(() => FuzzyTimeSpan.FromDisplayable("5"));
            Assert.Throws<FormatException>(() => FuzzyTimeSpan.FromDisplayable("5 q"));
            // The empty span has no count of days.
            Assert.Throws<InvalidOperationException>(() => FuzzyTimeSpan.Empty.AsDays);
        }
    }

    public class ByteListTests
    {
        [Fact]
        public void Base64RoundTripsAndCopiesInput()
        {
            var aby = new byte[] { 0, 1, 255 };
            // FromBytes copies its input: changing the array afterwards leaves the list as it was.
            var byl = ByteList.FromBytes(aby);
            aby[0] = 9;
            // The bytes 0, 1 and 255 encode as "AAH/".
            Assert.Equal("AAH/", byl.AsBase64);
            // ToString gives the Base64 form, since FromBase64 reads it back to an equal list.
            Assert.Equal(byl, ByteList.FromBase64(byl.ToString()));
            // Equal contents give equal hash codes, even between separately built lists.
            Assert.Equal(byl.GetHashCode(), ByteList.FromBase64("AAH/").GetHashCode());
            Assert.Equal(0, ByteList.Empty().Length);
        }

        [Fact]
        public void OrdersBytewiseThenByLength()
        {
            // != compares contents, not references.
            Assert.True(ByteList.FromBytes(5) != ByteList.FromBytes(2));
            Assert.True(ByteList.FromBytes(2).CompareTo(ByteList.FromBytes(5)) < 0);
            // When one list is a prefix of the other, the shorter one sorts first.
            Assert.True(ByteList.FromBytes(1, 2).CompareTo(ByteList.FromBytes(1, 2, 0)) < 0);
            // The first byte that differs decides before the lengths are compared: 3 beats 2
            // although the other list is longer.
            Assert.True(ByteList.FromBytes(1, 3).CompareTo(ByteList.FromBytes(1, 2, 9)) > 0);
            // Null sorts before any list, and comparing with an object that is not a ByteList
            // throws.
            Assert.True(ByteList.FromBytes(1).CompareTo((ByteList)null) > 0);
            Assert.Throws<ArgumentException>(() => ByteList.FromBytes(1).CompareTo((object)"x"));
        }
    }

    public class LibraryInfoTests
    {
        [Fact]
        public void DescribesTheLibrary()
        {
            // Version must not be empty, and BuildTime must be set to something other than
            // default(DateTime).
            Assert.Equal("Eldevia.Selsaria.DataTypes", LibraryInfo.Title);
            Assert.False(string.IsNullOrEmpty(LibraryInfo.Version));
            Assert.NotEqual(default(DateTime), LibraryInfo.BuildTime);
        }
    }
}
