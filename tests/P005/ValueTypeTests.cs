/*
 * Checks the data-type values with xUnit facts: an enum item hierarchy built from bit blocks and
 * attribute texts, three-valued logic with its parsing and ordering, byte lists with Base64 round
 * trips and ordering, and sequence aggregates over time spans and fuzzy values. Each fact builds
 * its own values and asserts only on them, so the facts share no state and run in any order.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataTypes;
using Xunit;

namespace Eldevia.Tests.P005
{
    /// <summary>
    /// The first fact expects this type-level Text from the Text property; the second fact shows
    /// that an enum without it reports its own name.
    /// </summary>
    [BetterEnumTypeInfo(Text = "Colours")]
    public enum Colour
    {
        None = 0,
        /// <summary>
        /// Only Red carries item texts, which is why the fact reads Text and TextPlural from Red
        /// alone.
        /// </summary>
        [BetterEnumItemInfo(Text = "Red colour", TextPlural = "Reds")] Red = 0x10,
        DarkRed = 0x11,
        Crimson = 0x12,
        Blue = 0x20,
    }

    public class BetterEnumTests
    {
        [Fact]
        public void BuildsAnItemHierarchyFromBitBlocks()
        {
            // With two 4-bit blocks, 0x11 and 0x12 share their first hex digit with Red (0x10),
            // whose second digit is zero, so the fact expects DarkRed and Crimson under Red and
            // only None, Red and Blue as roots.
            var bet = new BetterEnumType<Colour>(new[] { 4, 4 });
            Assert.Equal("Colours", bet.Text);
            Assert.Equal(new[] { "None", "Red", "Blue" }, bet.RootItems.Select(i => i.Name));
            var dark = bet.FindItem("Red/DarkRed");
            Assert.Equal("Red/DarkRed", dark.FullName);
            // One level below a root gives two leading spaces.
            Assert.Equal("  DarkRed", dark.IndentedText);
            // A bare name finds the same item as its full path, while a path through the wrong
            // parent gives null.
            Assert.Same(dark, bet.FindItem("DarkRed"));
            Assert.Null(bet.FindItem("Blue/DarkRed"));
            var red = bet.AllItems[Colour.Red];
            Assert.Equal(("Red colour", "Reds"), (red.Text, red.TextPlural));
            Assert.True(red.IsAncestorOf(dark) && dark.IsDescendantOf(red));
            Assert.Equal(new[] { "DarkRed", "Crimson" }, red.Descendants.Select(i => i.Name));
            // With the second argument true, the descendant compared with its ancestor is equal,
            // but the ancestor compared with its descendant is not, so the relation is one-way.
            Assert.True(dark.Equals(red, true));
            Assert.False(red.Equals(dark, true));
            // Ordering follows the values, 0x10 before 0x20, not the names, since Blue would come
            // first alphabetically.
            Assert.True(red.CompareTo(bet.AllItems[Colour.Blue]) < 0);
        }

        [Fact]
        public void WithoutBitBlocksEveryItemIsARoot()
        {
            // Without bit blocks the list is flat, and without a type attribute Text falls back to
            // the enum's name.
            var bet = new BetterEnumType<TemporalResolution>();
            Assert.Equal(bet.AllItems.Count, bet.RootItems.Count);
            Assert.Equal("TemporalResolution", bet.Text);
            Assert.Equal("Day", bet.AllItems[TemporalResolution.Day].Text);
            // Two separately built instances for the same enum compare equal with ==.
            Assert.True(bet == new BetterEnumType<TemporalResolution>());
        }
    }

    public class TriValueTests
    {
        [Fact]
        public void CombinesWithIndeterminateWinning()
        {
            // Indeterminate wins both operators here: false & indeterminate and true |
            // indeterminate both yield indeterminate, although the determined side would fix the
            // result in two-valued logic.
            TriValue t = TriValue.True, f = TriValue.False, i = TriValue.Indeterminate;
            Assert.Equal(f, t & f);
            Assert.Equal(t, t | f);
            Assert.Equal(f, !t);
            Assert.Equal(i, !i);
            Assert.Equal(i, f & i);
            Assert.Equal(i, t | i);
            // Values lists true, false and indeterminate in that order, and the cast to bool? maps
            // indeterminate to null.
            Assert.Equal(new bool?[] { true, false, null }, TriValue.Values.Select(v => (bool?)v));
            // Indeterminate sorts lowest, then false, then true.
            Assert.True(i < f && f < t);
            // In a condition only True counts as true; indeterminate behaves like false.
            Assert.True(t ? true : false);
            Assert.False(i ? true : false);
        }

        [Fact]
        public void ParsesItsOwnText()
        {
            // Every value's ToString output parses back to the same value, and the lowercase word
            // is accepted as well.
            foreach (var tv in TriValue.Values)
                Assert.Equal(tv, TriValue.Parse(tv.ToString()));
            Assert.Equal(TriValue.Indeterminate, TriValue.Parse("indeterminate"));
            // A failed TryParse still leaves the out value indeterminate, while Parse throws
            // ArgumentOutOfRangeException for the same text.
            Assert.False(TriValue.TryParse("maybe", out var r));
            Assert.True(r.IsIndeterminate);
            Assert.Throws<ArgumentOutOfRangeException>(() => TriValue.Parse("maybe"));
            // CompareTo refuses a bool with ArgumentException instead of converting it.
            Assert.Throws<ArgumentException>(() => TriValue.True.CompareTo(true));
        }
    }

    public class ByteListTests
    {
        [Fact]
        public void RoundTripsThroughBase64()
        {
            var bl = ByteList.FromBytes(1, 2, 250);
            Assert.Equal("AQL6", bl.AsBase64);
            // ToString gives the Base64 form, since FromBase64 reads it back to a list equal to
            // the first, with the same hash code and bytes.
            var back = ByteList.FromBase64(bl.ToString());
            Assert.True(back == bl);
            Assert.Equal(bl.GetHashCode(), back.GetHashCode());
            Assert.Equal(new byte[] { 1, 2, 250 }, back);
            // Text that isn't valid Base64 gives null rather than throwing.
            Assert.Null(ByteList.FromBase64("not base64!"));
            Assert.Equal(0, ByteList.Empty.Length);
        }

        [Fact]
        public void OrdersByteByByteThenByLength()
        {
            // Bytes are compared before lengths: [2, 9] sorts below [5] because 2 < 5, and [1]
            // sorts below [1, 0] only because it is shorter.
            Assert.True(ByteList.FromBytes(5).CompareTo(ByteList.FromBytes(2)) > 0);
            Assert.True(ByteList.FromBytes(2, 9).CompareTo(ByteList.FromBytes(5)) < 0);
            Assert.False(ByteList.FromBytes(5) == ByteList.FromBytes(2));
            Assert.True(ByteList.FromBytes(1).CompareTo(ByteList.FromBytes(1, 0)) < 0);
            // Any list, even the empty one, sorts after null, and a non-ByteList argument throws
            // ArgumentException.
            Assert.Equal(1, ByteList.Empty.CompareTo((ByteList)null));
            Assert.Throws<ArgumentException>(() => ByteList.Empty.CompareTo("x"));
        }
    }

    public class ExtensionsAndLibraryTests
    {
        [Fact]
        public void AggregatesTimeSpansAndFuzzyValues()
        {
            // Ticks 4 + 3 + 3 sum to 10 and average to 3, the remainder of 10 / 3 being dropped.
            var tss = new[] { TimeSpan.FromTicks(4), TimeSpan.FromTicks(3), TimeSpan.FromTicks(3) };
            Assert.Equal(TimeSpan.FromTicks(10), tss.Sum());
            Assert.Equal(TimeSpan.FromTicks(3), tss.Average());
            // An empty sum is zero and an empty average throws, as LINQ's numeric Average does; a
            // sum past TimeSpan.MaxValue throws instead of wrapping.
            Assert.Equal(TimeSpan.Zero, new TimeSpan[0].Sum());
            Assert.Throws<InvalidOperationException>(() => new TimeSpan[0].Average());
            Assert.Throws<OverflowException>(() => new[] { TimeSpan.MaxValue, TimeSpan.MaxValue }.Sum());

            // As sequences: on arrays, C# 14 binds Min/Max to Polyfill's span overloads instead.
            var fdts = new[] { FuzzyDateTime.Empty, FuzzyDateTime.FromYear(1960), FuzzyDateTime.FromCentury(20) }.AsEnumerable();
            // The expected minimum, FromYear(1950), is none of the inputs, so the century value
            // takes part in the comparison as that year; the empty value becomes neither minimum
            // nor maximum.
            Assert.Equal(FuzzyDateTime.FromYear(1950), fdts.Min());
            Assert.Equal(FuzzyDateTime.FromYear(1960), fdts.Max());
            // A sequence holding only empty values yields the empty value rather than throwing.
            Assert.True(new[] { FuzzyDateTime.Empty }.AsEnumerable().Min().IsEmpty);
            var ftss = new[] { FuzzyTimeSpan.FromDays(400), FuzzyTimeSpan.Empty, FuzzyTimeSpan.FromYears(1) }.AsEnumerable();
            // One year is expected below 400 days, and the empty span is again left out of both
            // results.
            Assert.Equal(FuzzyTimeSpan.FromYears(1), ftss.Min());
            Assert.Equal(FuzzyTimeSpan.FromDays(400), ftss.Max());
        }

        [Fact]
        public void ReadsTheBuildTimeFromItsResources()
        {
            // The build time is read from an embedded resource, so this year check follows the
            // build, not the current clock.
            Assert.Equal(2026, LibraryInfo.BuildTime.ToUniversalTime().Year);
            Assert.Equal("Eldevia.Basics.DataTypes", LibraryInfo.Title);
        }
    }
}
