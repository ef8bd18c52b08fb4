/*
 * Counts how often each non-stop word occurs in a text and builds a frequency table from the
 * result. Analyse gathers statistics through TextStatistics and skips number and code words unless
 * they are enabled. It merges the remaining entries into a dictionary whose key comparison follows
 * the case-sensitivity option. Changing any option clears the stored results, so Frequencies and
 * the counts hold only after a later analysis. ComposeFrequenciesTable renders the stored
 * dictionary as tab-separated text sorted by word.
 */
using Eldevia.Basics.DataProcessing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.Common.Analytics.WordFrequency
{
    public class WordFrequencyAnalyser : Analyser
    {
        private bool m_bIncludeNumbers;
        private bool m_bIncludeCodes;
        private bool m_bIsCaseSensitive;
        /// <summary>
        /// Null until an analysis succeeds, and reset to null whenever an option changes.
        /// </summary>
        private Dictionary<string, WordFrequencyRecord> m_dicFrequencies;

        public WordFrequencyAnalyser(TextContent txcon, TextProcessing.IgnoreTextTokens itt)
        {
            TextContent = txcon;
            IgnoreTextTokens = itt;
            IncludeNumbers = false;
            IncludeCodes = false;
            // Each of these assignments goes through a setter that calls CleanUpResults, so the
            // analyser starts with no results.
            IsCaseSentitive = false;
            Prepare();
        }

        public TextContent TextContent { get; }

        public TextProcessing.IgnoreTextTokens IgnoreTextTokens { get; }

        public bool IncludeNumbers
        {
            get => m_bIncludeNumbers;
            set
            {
                m_bIncludeNumbers = value;
                CleanUpResults();
            }
        }

        public bool IncludeCodes
        {
            get => m_bIncludeCodes;
            set
            {
                m_bIncludeCodes = value;
                CleanUpResults();
            }
        }

        public bool IsCaseSentitive
        {
            get => m_bIsCaseSensitive;
            set
            {
                m_bIsCaseSensitive = value;
                CleanUpResults();
            }
        }

        public int WordClassCount { get; private set; }

        public int WordCount { get; private set; }

        public IReadOnlyDictionary<string, WordFrequencyRecord> Frequencies => m_dicFrequencies;

        public string ComposeFrequenciesTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttb;

            ttb = new TextTableBuilder("\t");
            ttb.AddColumns("Word Class");
            ttb.AddColumns("Count", "Frequency");

            // Rows are ordered by key with the default string comparer; when the dictionary is
            // null (no analysis since the last option change), the query throws.
            foreach (KeyValuePair<string, WordFrequencyRecord> kvp in from kvp in m_dicFrequencies orderby kvp.Key select kvp)
            {
                ttb.BeginRow();
                ttb.AddRowItems(kvp.Key);
                ttb.AddRowItems(DataConversion.Int32ToText(kvp.Value.Count), DataConversion.DoubleToText(kvp.Value.Frequency, iDecimalDigits));
                ttb.EndRow();
            }

            return ttb.Text;
        }

        protected override void CleanUpResults()
        {
            base.CleanUpResults();
            WordClassCount = 0;
            WordCount = 0;
            m_dicFrequencies = null;
        }

        protected override bool Analyse()
        {
            if (TextContent.Language == Languages.Unknown)
            {
                FailMessage = "The text content is in an unknown language, so the analytics cannot be carried out.";
                return false;
            }

            StartProgressReporting(2);
            int iProgressPoints = 0;

            TextProcessing.TextStatistics ts;

            // A null IgnoreTextTokens falls back to a freshly constructed default instance.
            ts = new TextProcessing.TextStatistics(TextContent, IgnoreTextTokens ?? new TextProcessing.IgnoreTextTokens());
            ts.Collect();
            ReportProgress(++iProgressPoints);

            // With case-insensitive comparison, spellings that differ only in case share one
            // entry, and the first spelling met becomes the key.
            m_dicFrequencies = new Dictionary<string, WordFrequencyRecord>(IsCaseSentitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
            // These totals come straight from the statistics before number and code words are
            // skipped, so they can exceed the sums of the stored counts.
            WordClassCount = ts.NonStopWordClassCount;
            WordCount = ts.NonStopWordCount;

            foreach (KeyValuePair<string, (int Count, double Freq)> kvp in ts.NonStopWordClassStats)
            {
                if (!IncludeNumbers && TextProcessing.TextParser.IsNumberWord(kvp.Key))
                {
                    continue;
                }

                if (!IncludeCodes && TextProcessing.TextParser.IsCodeWord(kvp.Key))
                {
                    continue;
                }

                // A key is already present only when the comparer treats two distinct statistics
                // keys as equal: if the statistics hold "The" (3, 0.02) and "the" (5, 0.04), a
                // case-insensitive run stores one record with count 8 and frequency 0.06.
                if (m_dicFrequencies.TryGetValue(kvp.Key, out WordFrequencyRecord wfr))
                {
                    m_dicFrequencies[kvp.Key] = new WordFrequencyRecord(wfr.Count + kvp.Value.Count, wfr.Frequency + kvp.Value.Freq);
                }
                else
                {
                    m_dicFrequencies.Add(kvp.Key, new WordFrequencyRecord(kvp.Value.Count, kvp.Value.Freq));
                }
            }

            ReportProgress(++iProgressPoints);
            EndProgressReporting();

            return true;
        }
    }

    public record WordFrequencyRecord
    {
        internal WordFrequencyRecord(int iCount, double dFrequency)
        {
            Count = iCount;
            Frequency = dFrequency;
        }

        public int Count { get; }

        public double Frequency { get; }
    }
}
