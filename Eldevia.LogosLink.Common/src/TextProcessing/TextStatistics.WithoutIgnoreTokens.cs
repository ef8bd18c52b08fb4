using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.LanguageProfiler.Engine;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.Common.TextProcessing
{
    /// <summary>
    /// Represents statistics calculated from a corresponding text content.
    /// </summary>
    public class TextStatistics
    {
        #region constructors
        /// <summary>
        /// Initializes a new instance of the TextStatistics class for the specified text content.
        /// </summary>
        /// <param name="txcon">Text content for which to calculate the statistics.</param>
        public TextStatistics(TextContent txcon)
        {
            // The collections start empty so they can be enumerated before Collect; the counts
            // stay zero until then.
            TextContent = txcon;
            this.Words = [];
            this.WordClassStats = new Dictionary<string, (int, double)>();
            this.NonStopWords = [];
            this.NonStopWordClassStats = new Dictionary<string, (int, double)>();
            this.Sentences = [];
        }
        #endregion

        #region public properties
        /// <summary>
        /// Gets the text content upon which this statistics calculator was configured.
        /// </summary>
        public TextContent TextContent { get; private set; }

        /// <summary>
        /// Gets the time stamp of the last (time of) collection of statistics.
        /// The value is null iff statistics have not been collected yet.
        /// Statistics collection is performed by calling a parameterless
        /// overload of the Collect method.
        /// </summary>
        public DateTime? CollectionTime { get; private set; }

        /// <summary>
        /// Gets the character count in the underlying text.
        /// </summary>
        public int CharacterCount { get; private set; }

        /// <summary>
        /// Gets the character-to-word ratio in the underlying text.
        /// </summary>
        public double RatioCharactersPerWord
        {
            // The division is done in double. With WordCount zero (before Collect or for empty
            // content) it yields NaN or positive infinity, with no exception.
            get { return (double)CharacterCount / (double)WordCount; }
        }

        /// <summary>
        /// Gets the count of characters that are considered word-forming.
        /// </summary>
        public int WordFormingCharacterCount { get; private set; }

        /// <summary>
        /// Gets the average number of characters per word in the underlying text.
        /// </summary>
        public double AverageCharactersPerWord { get; private set; }

        /// <summary>
        /// Gets the standard deviation of the number of characters per word in the underlying text.
        /// </summary>
        public double StandardDeviationCharactersPerWord { get; private set; }

        /// <summary>
        /// Gets the total word count in the underlying text.
        /// </summary>
        public int WordCount { get; private set; }

        /// <summary>
        /// Gets the total count of non-stop (sometimes called "significant") words.
        /// </summary>
        public int NonStopWordCount { get; private set; }

        /// <summary>
        /// Gets the average number of words per sentence.
        /// </summary>
        public double AverageWordsPerSentence { get; private set; }

        /// <summary>
        /// Gets the standard deviation of the number of words per sentence.
        /// </summary>
        public double StandardDeviationWordsPerSentence { get; private set; }

        /// <summary>
        /// Gets the average number of non-stop (sometimes called "significant")
        /// words per sentence in the underlying text.
        /// </summary>
        public double AverageNonStopWordsPerSentence { get; private set; }

        /// <summary>
        /// Gets the standard deviation of the number of non-stop (sometimes called
        /// "significant") words per sentence in the underlying text.
        /// </summary>
        public double StandardDeviationNonStopWordsPerSentence { get; private set; }

        /// <summary>
        /// Gets the count of distinct words in the underlying text.
        /// </summary>
        public int WordClassCount { get { return WordClassStats.Count; } }

        /// <summary>
        /// Gets the count of distinct non-stop (sometimes called "significant") words
        /// in the underlying text.
        /// </summary>
        public int NonStopWordClassCount { get { return NonStopWordClassStats.Count; } }

        /// <summary>
        /// Gets the sentence count in the underlying text.
        /// </summary>
        public int SentenceCount { get; private set; }
        #endregion

        #region public statistics collections
        /// <summary>
        /// Gets an object representing all the words in the underlying text.
        /// </summary>
        public IEnumerable<WordInfo> Words { get; private set; }

        /// <summary>
        /// Gets the dictionary mapping the texts of the underlying content's
        /// word classes to their respective number of occurrences
        /// and percentage related to the total number of words in the text.
        /// </summary>
        public IReadOnlyDictionary<string, (int, double)> WordClassStats { get; private set; }

        /// <summary>
        /// Gets the proportion of distinct words in the text,
        /// i.e., the ratio of the number of distinct words in
        /// the text to the total number of words in the text.
        /// </summary>
        public double WordDiversity { get { return (double)WordClassCount / (double)WordCount; } }

        /// <summary>
        /// Gets an object representing all the non-stop (sometimes called "significant") words
        /// in the underlying text.
        /// </summary>
        public IEnumerable<WordInfo> NonStopWords { get; private set; }

        /// <summary>
        /// Gets the dictionary mapping the texts of the underlying content's
        /// non-stop (sometimes called "significant") word classes to their
        /// respective number of occurrences and percentage related to the total
        /// number of non-stop words in the text.
        /// </summary>
        public IReadOnlyDictionary<string, (int, double)> NonStopWordClassStats { get; private set; }

        /// <summary>
        /// Gets the proportion of distinct non-stop (sometimes called "significant")
        /// words in the text, i.e., the ratio of the number of distinct non-stop (sonetimes
        /// called "significant") words in the text to the total number of non-stop (sometimes 
        /// called "significant") words in the text.
        /// </summary>
        public double NonStopWordDiversity { get { return (double)NonStopWordClassCount / (double)NonStopWordCount; } }

        /// <summary>
        /// Gets an object representing all the sentences in the underlying text.
        /// </summary>
        public IEnumerable<SentenceInfo> Sentences { get; private set; }
        #endregion

        #region public methods
        /// <summary>
        /// Calculates the statistics of the underlying content.
        /// </summary>
        public void Collect()
        {
            // The timestamp is set before the empty check. Empty content therefore reads as
            // collected, with all counts zero, the collections empty and the ratio properties NaN.
            CollectionTime = DateTime.Now;
            if (TextContent.IsEmpty)
                return;
            // Uses a fresh parser on each call, so repeated calls recompute everything from
            // TextContent as it is now.
            TextParser tpar = new(TextContent);
            tpar.ParseText();
            CharacterCount = tpar.CharacterCount;
            WordFormingCharacterCount = tpar.WordFormingCharacterCount;
            WordCount = tpar.WordInfos.Count;
            // NonStopWordInfos builds a new list on each read. This count and NonStopWords come
            // from separate reads of the same parse, so they agree.
            NonStopWordCount = tpar.NonStopWordInfos.Count;
            SentenceCount = tpar.SentenceInfos.Count;

            Words = tpar.WordInfos;
            // The share is a fraction, not scaled by 100: 3 occurrences among 12 words gives 0.25.
            // WordCount is at least 1 here, because a class exists only where a word does.
            WordClassStats = tpar.WordClassInfos
                                 .ToDictionary(kvp => kvp.Key,
                                               kvp => (kvp.Value.OccurrenceCount,
                                                       (double)kvp.Value.OccurrenceCount / (double)WordCount));
            NonStopWords = tpar.NonStopWordInfos;
            // Divides by the non-stop total, so 2 of 8 non-stop words gives 0.25. With no non-stop
            // words there are no classes, so zero is never the divisor.
            NonStopWordClassStats = tpar.NonStopWordClassInfos
                                        .ToDictionary(kvp => kvp.Key,
                                                      kvp => (kvp.Value.OccurrenceCount,
                                                              (double)kvp.Value.OccurrenceCount / (double)NonStopWordCount));
            Sentences = tpar.SentenceInfos;

            (int iIgnored, double dblWordsPerSentence, double dblSdWordsPerSentence) =
                MathOperations.AverageAndStandardDeviation(tpar.WordInfos.Select(wi => (double)wi.CharacterCount));
            AverageCharactersPerWord = dblWordsPerSentence;
            StandardDeviationCharactersPerWord = dblSdWordsPerSentence;

            (iIgnored, dblWordsPerSentence, dblSdWordsPerSentence) =
                MathOperations.AverageAndStandardDeviation(tpar.SentenceInfos.Select(si => (double)si.Words.Count));
            AverageWordsPerSentence = dblWordsPerSentence;
            StandardDeviationWordsPerSentence = dblSdWordsPerSentence;

            (iIgnored, dblWordsPerSentence, dblSdWordsPerSentence) =
                MathOperations.AverageAndStandardDeviation(tpar.SentenceInfos.Select(si => (double)si.NonStopWords.Count));
            AverageNonStopWordsPerSentence = dblWordsPerSentence;
            StandardDeviationNonStopWordsPerSentence = dblSdWordsPerSentence;
        }
        #endregion
    }
}
