/*
 * Checks language handling in text processing: detecting the language of a text, marking stop
 * words for each language, splitting sentences around abbreviations, and refusing an unknown
 * language. It also checks that text between ignore tokens is dropped before statistics are
 * collected. The English and Spanish passages are long enough for detection to settle.
 */
using System;
using System.Linq;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Xunit;

namespace Eldevia.Tests.P018
{
    public class LanguageTests
    {
        internal const string English =
            "Mrs. Brown walks along the river with her dog every morning. The water is cold, so the dog does not want " +
            "to swim. Later they visit the market near the bridge, where farmers sell apples, pears and honey.";
        internal const string Spanish =
            "La señora García camina cada mañana junto al río con su perro. El agua está fría y el perro no quiere " +
            "nadar. Después visitan el mercado cerca del puente, donde los agricultores venden manzanas y miel.";

        [Fact]
        public void LanguageOfTextIsDetected()
        {
            NoteDataset ds = new("Notes", "ana");
            // When no language is passed, the constructor detects it from the text.
            Assert.Equal(Language.English, new TextContent(ds, English).Language);
            Assert.Equal(Language.Spanish, new TextContent(ds, Spanish).Language);

            // An explicit language is taken as given until DetermineLanguage is called, and that
            // call replaces it with the detected one.
            TextContent txcon = new(ds, Spanish, Language.English);
            txcon.DetermineLanguage();
            Assert.Equal(Language.Spanish, txcon.Language);
        }

        [Fact]
        public void StopWordsAreMarkedPerLanguage()
        {
            TextParser tp = new(English, Language.English);
            tp.ParseText();
            // "Mrs." is an abbreviation, so its period ends no sentence.
            Assert.Equal(3, tp.SentenceInfos.Count);
            Assert.StartsWith("Mrs. Brown walks", tp.SentenceInfos[0].Text);
            // Word infos are keyed by the exact text, so "The" and "the" are separate entries, and
            // both are marked as stop words.
            Assert.True(tp.WordClassInfos["The"].IsStop && tp.WordClassInfos["the"].IsStop);
            Assert.False(tp.WordClassInfos["river"].IsStop);
            Assert.DoesNotContain(tp.NonStopWordInfos, wi => wi.Text is "the" or "with" or "so");
            Assert.Contains(tp.NonStopWordInfos, wi => wi.Text == "honey");

            TextParser tpEs = new(Spanish, Language.Spanish);
            tpEs.ParseText();
            Assert.True(tpEs.WordClassInfos["el"].IsStop);
            Assert.False(tpEs.WordClassInfos["perro"].IsStop);
        }

        [Fact]
        public void WordEndingLikeAnAbbreviationEndsItsSentence()
        {
            // "farms." ends in "ms." and "Madrid." in "d.", but neither is the abbreviation itself.
            TextParser tp = new("The storm hit the farms. Everyone left the valley.", Language.English);
            tp.ParseText();
            Assert.Equal(2, tp.SentenceInfos.Count);

            TextParser tpEs = new("Vivimos en Madrid. Todos se fueron al norte.", Language.Spanish);
            tpEs.ParseText();
            Assert.Equal(2, tpEs.SentenceInfos.Count);
        }

        [Fact]
        public void ParsingNeedsAKnownLanguage()
        {
            // The parser is refused at construction time, before any parsing.
            Assert.Throws<ArgumentException>(() => new TextParser("some text", Language.Unknown));
        }

        [Fact]
        public void IgnoredTextIsLeftOutOfStatistics()
        {
            IgnoreTextTokens itt = new("[", "]");
            (string strText, var trs) = TextParser.RemoveTextToIgnore("a [x] b", itt);
            Assert.Equal("a b", strText);
            // In "a [x] b" the removed range 2..5 covers the bracketed part and the space after
            // it, leaving "a b".
            Assert.Equal(TextRange.FromStartAndEnd(2, 5), trs.Single());

            TextStatistics ts = new(new TextContent("keep [drop these words] this", Language.English), itt);
            ts.Collect();
            // Only "keep" and "this" stay after the bracketed words are dropped.
            Assert.Equal(2, ts.WordCount);
        }
    }
}
