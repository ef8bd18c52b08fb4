using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using DocumentCollocationAnalyser = Eldevia.LogosLink.Common.Analytics.LexicalCollocation.LexicalCollocationAnalyser;
using DocumentCollocationDistanceRecord = Eldevia.LogosLink.Common.Analytics.LexicalCollocation.CollocationDistanceRecord;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.LexicalCollocation
{
    /// <summary>
    /// This class encapsulates functionality for the analytics of the distance between a focus word and other words 
    /// in its vicinity.
    /// </summary>
    public class LexicalCollocationAnalyser: CorpusAnalyser
    {
        #region Private fields

        private string m_strFocusWord;
        private int m_iMaxDistance;
        private bool m_bCrossOverSentenceBoundaries;
        private bool m_bIncludeNumbers;
        private bool m_bIncludeCodes;
        private bool m_bIncludeUrls;
        private bool m_bIsCaseSensitive;
        private Dictionary<string, CollocationDistanceRecord> m_dicCollocationsByWord;

        #endregion

        #region Construction and initialisation

        /// <summary>
        /// Initialises a lexical collocation analyser
        /// </summary>
        public LexicalCollocationAnalyser(Corpus cor): base(cor)
        {
            // The field is set directly as well so it is never null before any setter or the first
            // CleanUpResults runs.
            this.FocusWord = m_strFocusWord = string.Empty;
            this.MaxDistance = 5;
            this.CrossOverSentenceBoundaries = false;
            this.IncludeNumbers = false;
            this.IncludeCodes = false;
            this.IncludeUrls = false;
            this.IsCaseSensitive = false;

            // The setters above already clear results, but Prepare is called once more after every
            // option holds its default.
            Prepare();
        }
        #endregion

        #region Public properties

        /// <summary>
        /// This string contains the focus word, for which collocations will be found.
        /// </summary>
        public string FocusWord
        {
            get => m_strFocusWord;
            set
            {
                m_strFocusWord = value;
                // Every option setter discards earlier results, so a changed option is never
                // reported against figures computed with the old one.
                CleanUpResults();
            }
        }

        /// <summary>
        /// An integer containing the maximum number of words before and after each occurrence of the focus word in the txcon
        /// that will be considered to be in collocation
        /// </summary>
        public int MaxDistance
        {
            get => m_iMaxDistance;
            set
            {
                m_iMaxDistance = value;
                CleanUpResults();
            }
        }

        /// <summary>
        /// A boolean value that indicates whether collocation candidates must be required to be in
        /// the same sentence as the front word, or whether they may cross over sentence boundaries.
        /// </summary>
        public bool CrossOverSentenceBoundaries
        {
            get => m_bCrossOverSentenceBoundaries;
            set
            {
                m_bCrossOverSentenceBoundaries = value;
                CleanUpResults();
            }
        }

        /// <summary>
        /// A boolean value that indicates whether numbers are to be included in the collocation profile of the focus word
        /// </summary>
        public bool IncludeNumbers
        {
            get => m_bIncludeNumbers;
            set
            {
                m_bIncludeNumbers = value;
                CleanUpResults();
            }
        }

        /// <summary>
        /// A boolean value that indicates whether codes (i.e. alphanumeric tokens) are to be included in the collocation profile of the focus word
        /// </summary>
        public bool IncludeCodes
        {
            get => m_bIncludeCodes;
            set
            {
                m_bIncludeCodes = value;
                CleanUpResults();
            }
        }

        /// <summary>
        /// A boolean value that indicates whether URLs are to be included in the collocation profile of the focus word
        /// </summary>
        public bool IncludeUrls
        {
            get => m_bIncludeUrls;
            set
            {
                m_bIncludeUrls = value;
                CleanUpResults();
            }
        }

        /// <summary>
        /// A boolean value that indicates whether collocations will be looked for in a case sensitive manner.
        /// </summary>
        public bool IsCaseSensitive
        {
            get => m_bIsCaseSensitive;
            set
            {
                m_bIsCaseSensitive = value;
                CleanUpResults();
            }
        }

        /// <summary>
        /// An integer that contains the number of occurrences of the focus word in the corpus.
        /// </summary>
        public int FocusWordOccurrenceCount { get; private set; }

        /// <summary>
        /// An integer that contains the number of distinct collocations found in the corpus.
        /// </summary>
        public int CollocationCount { get; private set; }

        /// <summary>
        /// A dictionary containing the number of occurrences of words collocated to the focus word by word, sorted in descending order.
        /// </summary>
        public IReadOnlyDictionary<string, CollocationDistanceRecord> CollocationsByWord => m_dicCollocationsByWord;

        #endregion

        #region Public methods

        /// <summary>
        /// Produces a tab-separated profile of collocations with the minimum distance, maximum distance and average distance between the focus word
        /// and its collocations.
        /// </summary>
        /// <param name="iDecimalDigits">An integer that specifies the number of decimal digits after the decimal point for the average distance</param>
        /// <returns>A tab-separated spreadsheet with the collocation profile</returns>
        public string ComposeCollocationsTable(int iDecimalDigits = 2)
        {
            TextTableBuilder ttbLCF;
            ttbLCF = new TextTableBuilder("\t");

            ttbLCF.AddColumns("Word");
            ttbLCF.AddColumns("Collocation Count",
                "Minimum Distance",
                "Maximum Distance",
                "Average Distance");

            // Rows are sorted by word so the table reads alphabetically; the dictionary itself
            // keeps no order.
            foreach (KeyValuePair<string, CollocationDistanceRecord> kvp in from kvp
                                                       in m_dicCollocationsByWord
                                                       orderby kvp.Key
                                                       select kvp)
            {
                ttbLCF.BeginRow();
                ttbLCF.AddRowItems(kvp.Key);
                // The count goes through the count formatter and the distances through the plain
                // integer formatter, so each column matches its kind of value.
                ttbLCF.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value.CollocationCount),
                                       DataConversion.Int32ToText(kvp.Value.MinimumDistance),
                                       DataConversion.Int32ToText(kvp.Value.MaximumDistance),
                                       DataConversion.DoubleToText(kvp.Value.AverageDistance,
                                          iDecimalDigits));
                ttbLCF.EndRow();
            }

            return ttbLCF.Text;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Removes the results of the analysis and prepares the analyser for fresh analytics
        /// </summary>
        protected override void CleanUpResults()
        {
            base.CleanUpResults();

            this.FocusWordOccurrenceCount = 0;
            this.CollocationCount = 0;
            // A new dictionary replaces the old one instead of clearing it, so a
            // CollocationsByWord reference taken earlier keeps the previous results.
            this.m_dicCollocationsByWord = new Dictionary<string, CollocationDistanceRecord>();
        }

        /// <summary>
        /// Validates the parameters of the analysis
        /// </summary>
        /// <returns>A boolean value indicating whether the parameters of analysis are valid</returns>
        protected override bool ValidateParameters()
        {
            // An empty focus word would have nothing to search for, so the analysis is refused
            // before any document is read.
            if (this.FocusWord.Length == 0)
            {
                FailMessage = "No focus word has been set.";
                return false;
            }

            // A distance of zero or less would leave no window around the focus word.
            if (this.MaxDistance < 1)
            {
                FailMessage = "The maximum distance must be 1 or greater.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method verifies that all the resources needed for the analysis are available, has actual
        /// analytics and reports progress.
        /// </summary>
        /// <returns>A boolean value indicating whether the analysis proved successful.</returns>
        protected override bool Analyse()
        {
            List<(Document doc, TextContent txcon)> lstDocuments;
            int iCounter;

            // Documents without text, with empty text or with an undetermined language are
            // skipped; the text is read once and kept with its document.
            lstDocuments = (from doc
                           in Dataset.ActiveDocuments
                           let a = new { doc = doc, txcon = doc.TextContent }
                           where a.txcon is not null
                           where !a.txcon.IsEmpty
                           where a.txcon.Language != Language.Unknown
                           select (a.doc, a.txcon)).ToList();

            if (lstDocuments.Count == 0)
            {
                FailMessage = "There are no active documents with non-empty texts in a known language in the corpus, "
                    + "so the analytics cannot be carried out.";
                return false;
            }

            // One step per document plus one for the corpus-wide merge reported at the end.
            StartProgressReporting(lstDocuments.Count + 1);
            iCounter = 0;

            // The corpus-level merge uses the same case rule as the per-document analysers, so
            // words differing only in case are merged only when the search ignores case.
            StringComparer stcEquals = this.IsCaseSensitive ? StringComparer.InvariantCulture : StringComparer.InvariantCultureIgnoreCase;
            // Each document gets its own analyser built with the same options; a null result means
            // the per-document pass failed, and iCounter is advanced by reference for progress.
            Dictionary<Document, DocumentCollocationAnalyser>? diaResults = this.AnalyseDocuments(lstDocuments, (tu) =>
                    new DocumentCollocationAnalyser(tu.Content)
                    {
                        FocusWord = this.FocusWord,
                        MaxDistance = this.MaxDistance,
                        CrossOverSentenceBoundaries = this.CrossOverSentenceBoundaries,
                        IncludeNumbers = this.IncludeNumbers,
                        IncludeCodes = this.IncludeCodes,
                        IncludeUrls = this.IncludeUrls,
                        IsCaseSensitive = this.IsCaseSensitive
                    },
                    ref iCounter);

            if (diaResults is null)
            {
                return false;
            }

            // Both totals are plain sums over documents; CollocationCount therefore sums each
            // document's own distinct-word count, so a word found in several documents is counted
            // once per document.
            this.CollocationCount = diaResults.Values.Sum(ana => ana.CollocationCount);
            this.FocusWordOccurrenceCount = diaResults.Values.Sum(ana => ana.FocusWordOccurrenceCount);

            // Per-document entries are grouped by word under the comparer above; the key kept is
            // that of the first entry in the group, so with case ignored the stored spelling
            // depends on document order.
            foreach (IGrouping<string, DocumentCollocationDistanceRecord> iggCollocations
                in diaResults.Values
                    .SelectMany(lca => lca.CollocationsByWord)
                    .GroupBy(kvpCollocation => kvpCollocation.Key, kvpCollocation => kvpCollocation.Value, stcEquals))
            {
                // Example: counts 2 and 3 with averages 1.5 and 4 give a count of 5 and an average
                // of (2*1.5 + 3*4) / 5 = 3. Minimum and maximum are the extremes over all
                // documents.
                m_dicCollocationsByWord.Add(iggCollocations.Key,
                    new CollocationDistanceRecord(
                        iggCollocations.Sum(cdr => cdr.CollocationCount),
                        iggCollocations.Min(cdr => cdr.MinimumDistance),
                        iggCollocations.Max(cdr => cdr.MaximumDistance),
                        MathOperations.WeightedAverage(iggCollocations, cdr => cdr.AverageDistance, cdr => (double)cdr.CollocationCount)
                        ));
            }

            // The extra progress step reserved for the merge is reported only after the table is
            // complete.
            ReportProgress(++iCounter);
            EndProgressReporting();

            return true;
        }

        #endregion
    }
}
