/*
 * Exercises the text analysers on short inputs: word frequency, readability and lexical
 * collocation. Each analyser is built over a TextContent, started with Run, and then read through
 * Status, FailMessage and its result properties. The expected readability scores are written out
 * with the formula so the arithmetic can be checked against the counts given in the comments.
 */
using System;
using System.Linq;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics.LexicalCollocation;
using Eldevia.LogosLink.Common.Analytics.Readability;
using Eldevia.LogosLink.Common.Analytics.WordFrequency;
using Xunit;

namespace Eldevia.Tests.P018
{
    public class AnalyserTests
    {
        [Fact]
        public void WordFrequenciesOfNonStopWords()
        {
            WordFrequencyAnalyser ana = new(new TextContent("The river is long. The River is cold, and 25 people visit www.example.org near the river.", Language.English));
            ana.Run();
            Assert.Equal(AnalyserStatus.FinishedSuccess, ana.Status);
            // Case-insensitive by default, so "River" and "river" are one word.
            Assert.Equal(3, ana.Frequencies["river"].Count);
            // Frequency is the count divided by the analyser's total word count, and it is
            // compared to 10 decimal places.
            Assert.Equal(3.0 / ana.WordCount, ana.Frequencies["river"].Frequency, 10);
            // By default, stop words, bare numbers and URLs are all left out of the table.
            Assert.False(ana.Frequencies.ContainsKey("the") || ana.Frequencies.ContainsKey("25") || ana.Frequencies.ContainsKey("www.example.org"));

            // Digits alone count as a number and as a code.
            ana.IncludeNumbers = ana.IncludeCodes = ana.IncludeUrls = true;
            // Changing an option clears the earlier results, so Frequencies stays null until Run
            // is called again.
            Assert.Null(ana.Frequencies);
            ana.Run();
            Assert.True(ana.Frequencies.ContainsKey("25") && ana.Frequencies.ContainsKey("www.example.org"));
            // The composed table is tab-separated, and the text is compared ignoring case.
            Assert.Contains("river\t3\t", ana.ComposeFrequenciesTable(), StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void AnalysersRefuseUnknownLanguageAndEmptyText()
        {
            // Neither analyser throws on bad input. Each ends with FinishedFail and says why in
            // FailMessage.
            WordFrequencyAnalyser wfa = new(new TextContent("some words here", Language.Unknown));
            wfa.Run();
            Assert.Equal(AnalyserStatus.FinishedFail, wfa.Status);
            Assert.Contains("unknown language", wfa.FailMessage);

            ReadabilityAnalyser ra = new(new TextContent("", Language.English));
            ra.Run();
            Assert.Equal(AnalyserStatus.FinishedFail, ra.Status);
            Assert.Contains("empty", ra.FailMessage);
        }

        [Fact]
        public void ReadabilityOfEnglishText()
        {
            ReadabilityAnalyser ana = new(new TextContent("Cats sit. Dogs run far.", Language.English));
            ana.Run();
            // 5 words of 17 letters in 2 sentences.
            Assert.Equal((5, 5), (ana.UniversalReadability.WordCount, ana.EnglishReadability.NonStopWordCount));
            // 4.71 × 17 / 5 = 16.014, plus 0.5 × 5 / 2 = 1.25, minus 21.43 gives about −4.166.
            Assert.Equal(4.71 * 17 / 5 + 0.5 * 5 / 2 - 21.43, ana.EnglishReadability.AutomatedReadabilityIndex, 10);
            // 340 is letters per 100 words (17 / 5 × 100) and 40 is sentences per 100 words (2 / 5
            // × 100), giving 19.992 − 11.84 − 15.8 = −7.648.
            Assert.Equal(0.0588 * 340 - 0.296 * 40 - 15.8, ana.EnglishReadability.ColemanLiauIndex, 10);
            // Even a negative index falls into the youngest age band.
            Assert.Equal(USGradeLevelInterpretation.Age5_6, ana.EnglishReadability.AutomatedReadabilityIndexInterpretation);
            // Only the readability block for the text's own language is filled in.
            Assert.Null(ana.SpanishReadability);
        }

        [Fact]
        public void ReadabilityOfSpanishText()
        {
            ReadabilityAnalyser ana = new(new TextContent("El gato come. El perro corre mucho.", Language.Spanish));
            // The Polini value works out to 95.2 − 37.414 − 1.225, about 56.56.
            ana.Run();
            // 7 words of 27 letters in 2 sentences.
            Assert.Equal(95.2 - 9.7 * 27 / 7 - 0.35 * 7 / 2, ana.SpanishReadability.PoliniUnderstandability, 10);
            // Words of nearly equal length read easily: Mu is capped at 100.
            Assert.Equal(100, ana.SpanishReadability.MuReadability);
            Assert.Equal(MuReadabilityInterpretation.VeryEasy, ana.SpanishReadability.MuReadabilityInterpretation);
            Assert.Null(ana.EnglishReadability);
            // The static helpers can be called without a run. A grade of 15.2 lands in the top
            // band, and NaN gives Unknown.
            Assert.Equal(USGradeLevelInterpretation.Age25AndAbove, ReadabilityAnalyser.GetUSGradeLevelInterpretation(15.2));
            Assert.Equal(MuReadabilityInterpretation.Unknown, ReadabilityAnalyser.GetMuReadabilityInterpretation(double.NaN));
        }

        [Fact]
        public void CollocationsAroundFocusWord()
        {
            LexicalCollocationAnalyser ana = new(new TextContent("The old river runs past the old town. A new bridge crosses the River.", Language.English))
            {
                FocusWord = "river",
                MaxDistance = 2,
            };
            ana.Run();
            Assert.Equal(AnalyserStatus.FinishedSuccess, ana.Status);
            // Within two words of "river" and of "River" (matched ignoring case), the non-stop
            // neighbours are old, runs and past for the first and crosses for the second, which
            // makes four. The neighbouring "The" and "the" are stop words and are not counted.
            Assert.Equal((2, 4), (ana.FocusWordOccurrenceCount, ana.CollocationCount));
            // Keys come back in alphabetical order.
            Assert.Equal(new[] { "crosses", "old", "past", "runs" }, ana.CollocationsByWord.Keys);
            // crosses sits two words before the second "River", and past sits two words after the
            // first.
            Assert.Equal((1, 2, 2), (ana.CollocationsByWord["crosses"].CollocationCount, ana.CollocationsByWord["crosses"].MinimumDistance, ana.CollocationsByWord["past"].MaximumDistance));

            // An empty focus word makes the next run fail with a message instead of throwing.
            ana.FocusWord = "";
            ana.Run();
            Assert.Equal(AnalyserStatus.FinishedFail, ana.Status);
            Assert.Equal("No focus word has been set.", ana.FailMessage);
        }
    }
}
