/*
 * Parses a set of text contents and pools their word, sentence and word-class figures into one set
 * of statistics. Nothing is computed until Collect runs. Collect builds one TextParser per text
 * and parses them in parallel. It then sums the counts, concatenates the word and sentence lists,
 * merges the per-text class dictionaries and derives frequencies, averages and deviations. Calling
 * Collect again over non-empty contents replaces every stored value. ComputeFrequencies turns
 * merged occurrence counts into shares of the grand total.
 */
using Eldevia.Basics.DataProcessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Eldevia.LogosLink.Common.TextProcessing
{
    public class AggregateTextStatistics
    {
        /// <summary>
        /// Collections start empty and counts at zero, so properties can be read before Collect, or
        /// after Collect on empty input, without null checks.
        /// </summary>
        public AggregateTextStatistics(IEnumerable<TextContent> txcons)
        {
            TextContents = txcons;
            Words = [];
            WordClassStats = new Dictionary<string, (int Occurrences, double Frequency)>();
            NonStopWords = [];
            NonStopWordClassStats = new Dictionary<string, (int Occurrences, double Frequency)>();
            Sentences = [];
        }

        public IEnumerable<TextContent> TextContents
        {
            get; private set;
        }

        public DateTime? CollectionTime
        {
            get; private set;
        }

        public int CharacterCount
        {
            get; private set;
        }

        /// <summary>
        /// This is floating-point division, so 500 characters over 100 words gives 5.0. With
        /// WordCount 0 the result is infinity, or NaN when CharacterCount is also 0.
        /// </summary>
        public double RatioCharactersPerWord => (double) CharacterCount / WordCount;

        public int WordFormingCharacterCount
        {
            get; private set;
        }

        public double AverageCharactersPerWord
        {
            get; private set;
        }

        public double StandardDeviationCharactersPerWord
        {
            get; private set;
        }

        public int WordCount
        {
            get; private set;
        }

        public int NonStopWordCount
        {
            get; private set;
        }

        public double AverageWordsPerSentence
        {
            get; private set;
        }

        public double StandardDeviationWordsPerSentence
        {
            get; private set;
        }

        public double AverageNonStopWordsPerSentence
        {
            get; private set;
        }

        public double StandardDeviationNonStopWordsPerSentence
        {
            get; private set;
        }

        public int WordClassCount => WordClassStats.Count;

        public int NonStopWordClassCount => NonStopWordClassStats.Count;

        public int SentenceCount
        {
            get; private set;
        }

        public IEnumerable<WordInfo> Words
        {
            get; private set;
        }

        public IReadOnlyDictionary<string, (int Occurrences, double Frequency)> WordClassStats
        {
            get; private set;
        }

        /// <summary>
        /// Share of distinct word classes among all words; for example, 40 classes over 100 words
        /// gives 0.4.
        /// </summary>
        public double WordDiversity => (double) WordClassCount / WordCount;

        public IEnumerable<WordInfo> NonStopWords
        {
            get; private set;
        }

        public IReadOnlyDictionary<string, (int Occurrences, double Frequency)> NonStopWordClassStats
        {
            get; private set;
        }

        public double NonStopWordDiversity => (double) NonStopWordClassCount / NonStopWordCount;

        public IEnumerable<SentenceInfo> Sentences
        {
            get; private set;
        }

        public void Collect()
        {
            // The time is stamped before the empty check, so an empty input still records a
            // collection while every other value keeps its constructor default.
            CollectionTime = DateTime.Now;
            if (!TextContents.Any())
                return;

            var txps = TextContents.Select(txcon => new TextParser(txcon)).ToList();
            // Parallel.ForEach returns only after every parser has finished, so the sums below
            // read complete results.
            Parallel.ForEach(txps, txp => txp.ParseText());
            CharacterCount = txps.Sum(txp => txp.CharacterCount);
            WordFormingCharacterCount = txps.Sum(txp => txp.WordFormingCharacterCount);
            WordCount = txps.Sum(txp => txp.WordInfos.Count);
            NonStopWordCount = txps.Sum(txp => txp.NonStopWordInfos.Count);
            SentenceCount = txps.Sum(txp => txp.SentenceInfos.Count);
            Words = txps.ConcatAll(txp => txp.WordInfos);
            NonStopWords = txps.ConcatAll(txp => txp.NonStopWordInfos);
            Sentences = txps.ConcatAll(txp => txp.SentenceInfos);

            // Each parser's class table is copied to (count, 0.0) pairs and the dictionaries are
            // merged. The merge function adds the counts of a class found in several texts, so 3
            // and 2 become 5. The frequency slot stays 0.0 until ComputeFrequencies fills it.
            var wcsDic = txps.Select(txp => txp.WordClassInfos.ToDictionary(kvp => kvp.Key,
                    kvp => (Occurrences: kvp.Value.OccurrenceCount, Frequency: 0.0)))
                .AggregateDictionaries((tu1, tu2) => (tu1.Occurrences + tu2.Occurrences, 0.0));
            var nswcsDic = txps.Select(txp => txp.NonStopWordClassInfos.ToDictionary(kvp => kvp.Key,
                    kvp => (Occurrences: kvp.Value.OccurrenceCount, Frequency: 0.0)))
                .AggregateDictionaries((tu1, tu2) => (tu1.Occurrences + tu2.Occurrences, 0.0));
            // Frequencies are filled in after merging because they depend on the total across all
            // texts, not on per-text totals.
            ComputeFrequencies(wcsDic);
            ComputeFrequencies(nswcsDic);
            WordClassStats = wcsDic;
            NonStopWordClassStats = nswcsDic;

            // Pooled over every word of every text, so a long text weighs more than a short one.
            var avgstd = txps.SelectMany(txp => txp.WordInfos.Select(wi => (double)wi.CharacterCount)).AverageAndStandardDeviation();
            AverageCharactersPerWord = avgstd.Average;
            StandardDeviationCharactersPerWord = avgstd.StandardDeviation;

            avgstd = txps.SelectMany(txp => txp.SentenceInfos.Select(si => (double)si.Words.Count)).AverageAndStandardDeviation();
            AverageWordsPerSentence = avgstd.Average;
            StandardDeviationWordsPerSentence = avgstd.StandardDeviation;

            avgstd = txps.SelectMany(txp => txp.SentenceInfos.Select(si => (double)si.NonStopWords.Count)).AverageAndStandardDeviation();
            AverageNonStopWordsPerSentence = avgstd.Average;
            StandardDeviationNonStopWordsPerSentence = avgstd.StandardDeviation;
        }

        /// <summary>
        /// Divides each class count by the sum of all counts, so counts 5 and 15 give 0.25 and
        /// 0.75. An empty dictionary never runs the loop, so its zero total is never divided by.
        /// </summary>
        private static void ComputeFrequencies(Dictionary<string, (int Occurrences, double Frequency)> dic)
        {
            var iOccCount = dic.Values.Sum(tu => tu.Occurrences);
            foreach (var strWordClass in dic.Keys)
                dic[strWordClass] = (dic[strWordClass].Occurrences, (double)dic[strWordClass].Occurrences / iOccCount);
        }
    }
}
