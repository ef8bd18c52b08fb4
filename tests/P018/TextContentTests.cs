/*
 * Checks the TextContent and TextRange behaviour that the datasets rely on: normalisation of
 * incoming text, searching with and without case, reading and trimming ranges, keeping stored
 * ranges in step with edits, refusing writes to read-only or empty text, and the serialising,
 * splitting and combining of ranges. Range ends are inclusive throughout.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Xunit;

namespace Eldevia.Tests.P018
{
    public class TextContentTests
    {
        [Fact]
        public void TextIsNormalisedAndSearched()
        {
            NoteDataset ds = new("Notes", "ana");
            TextContent txcon = new(ds, "  Hello world\r\nhello\tagain  ", Language.English);
            // Outer whitespace is trimmed, "\r\n" becomes "\r" and the tab is removed, so the
            // second "hello" starts at offset 12.
            Assert.Equal("Hello world\rhelloagain", txcon.Text);
            // Passing false matches regardless of case and finds both words. Passing true keeps
            // only the lowercase one.
            Assert.Equal(new[] { TextRange.FromStartAndLength(0, 5), TextRange.FromStartAndLength(12, 5) }, txcon.FindTextOccurrences("hello", false));
            Assert.Single(txcon.FindTextOccurrences("hello", true));
            Assert.Equal("world", txcon.GetTextFromRange(TextRange.FromStartAndEnd(6, 10)));
            // Trimming drops the space at 5 and the "\r" at 11.
            Assert.Equal(TextRange.FromStartAndEnd(6, 10), txcon.TrimRange(TextRange.FromStartAndEnd(5, 11)));
            // The text is 22 characters long, so a range starting at 20 with length 5 runs past
            // its end.
            Assert.Throws<ArgumentOutOfRangeException>(() => txcon.GetTextFromRange(TextRange.FromStartAndLength(20, 5)));
        }

        [Fact]
        public void StoredRangesFollowTextChanges()
        {
            NoteDataset ds = new("Notes", "ana");
            ds.TextContent.Text = "one two three";
            Note nTwo = ds.AddNote("two", TextRange.FromStartAndLength(4, 3));
            Note nThree = ds.AddNote("three", TextRange.FromStartAndLength(8, 5));

            // Prepending 5 characters moves "two" to 9..11 and "three" to 13..17. Inserting " and"
            // at 12 then moves only "three", to 17..21.
            ds.TextContent.PrependText("zero ");
            ds.TextContent.InsertText(12, " and");
            Assert.Equal("zero one two and three", ds.TextContent.Text);
            Assert.Equal("two", ds.TextContent.GetTextFromRange(nTwo.Range));
            Assert.Equal("three", ds.TextContent.GetTextFromRange(nThree.Range));

            // Removing "zero " moves "three" back by 5, to 12..16.
            ds.TextContent.RemoveTextRange(TextRange.FromStartAndLength(0, 5));
            Assert.Equal("three", ds.TextContent.GetTextFromRange(nThree.Range));

            // Changes that would cut a stored range are refused.
            Assert.Throws<InvalidOperationException>(() => ds.TextContent.InsertText(5, "x"));
            // Offset 5 lies inside "two" at 4..6, and the range 3..5 overlaps it.
            Assert.Throws<InvalidOperationException>(() => ds.TextContent.RemoveTextRange(TextRange.FromStartAndLength(3, 3)));
        }

        [Fact]
        public void ReadOnlyAndEmptyTextAreRefused()
        {
            NoteDataset ds = new("Notes", "ana");
            // With these flags the text is read-only, so the setter below throws.
            TextContent txcon = new(ds, "fixed", Language.English, true, false);
            Assert.Throws<SemanticsException>(() => txcon.Text = "changed");
            Assert.Throws<DataValidationException>(() => new TextContent(ds, "", Language.English, false, false));
        }

        [Fact]
        public void TextRangesSerialiseSplitAndCombine()
        {
            TextRange tr = TextRange.FromSerialised("10..14");
            // Both ends are inclusive, so 10..14 has length 5.
            Assert.Equal((10, 14, 5), (tr.Start, tr.End, tr.Length));
            Assert.Equal("10..14", tr.AsSerialisable);
            Assert.True(TextRange.FromSerialised("..").IsEmpty);
            // Split(2) keeps the first two positions, 10..11, in the first part.
            Assert.Equal((TextRange.FromStartAndEnd(10, 11), TextRange.FromStartAndEnd(12, 14)), tr.Split(2));
            // The empty range is ignored, so the union runs from 2 to 14.
            Assert.Equal(TextRange.FromStartAndEnd(2, 14), TextRange.FromUnion(TextRange.FromStartAndLength(2, 2), TextRange.Empty, tr));
            // 2..3 counted from the start 10 of tr becomes 12..13.
            Assert.Equal(TextRange.FromStartAndEnd(12, 13), TextRange.FromStartAndEnd(2, 3).RelativeToAbsolute(tr));
            Assert.True(tr.Overlaps(TextRange.FromStartAndEnd(14, 20)) && !tr.Includes(TextRange.FromStartAndEnd(14, 20)));

            Assert.Throws<ArgumentException>(() => TextRange.FromSerialised("3..x"));
            Assert.Throws<ArgumentOutOfRangeException>(() => TextRange.FromStartAndEnd(5, 3));
            // tr is only 5 long, so a split point of 6 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => tr.Split(6));
        }
    }
}
