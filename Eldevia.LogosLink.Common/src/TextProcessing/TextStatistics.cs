/*
 * Computes statistics for a text by running a TextParser over it. Collect builds the parser from
 * the content and the ignore tokens, runs ParseText, copies its counts and collections, turns
 * occurrence counts into frequencies, and gets averages and standard deviations through
 * MathOperations. WordClassInfo holds the data for one distinct word and is shared by every
 * WordInfo with that text. WordInfo forwards each property to its class.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Common.TextProcessing
{

    public class TextStatistics
    {
        /// <summary>
        /// The collections start empty, so anything read before Collect sees empty data rather than
        /// null.
        /// </summary>
        public TextStatistics(TextContent txcon, IgnoreTextTokens itt)
        {
            TextContent = txcon;
            IgnoreTextTokens = itt;

            Words = [];
            WordClassStats = new Dictionary<string, (int, double)>();
            NonStopWords = [];
            NonStopWordClassStats = new Dictionary<string, (int, double)>();
            Sentences = [];
        }

        /// <summary>
        /// An empty IgnoreTextTokens makes TextParser.RemoveTextToIgnore return the text unchanged,
        /// so nothing is removed.
        /// </summary>
        public TextStatistics(TextContent txcon) : this(txcon, new IgnoreTextTokens())
        {
        }

        public TextContent TextContent { get; private set; }

        public IgnoreTextTokens IgnoreTextTokens { get; }

        public DateTime? CollectionTime { get; private set; }

        public int CharacterCount { get; private set; }

        /// <summary>
        /// Before Collect, or for empty content, WordCount is 0 and the double division gives NaN
        /// or infinity instead of throwing; the same holds for both diversity ratios.
        /// </summary>
        public double RatioCharactersPerWord => (double)CharacterCount / WordCount;

        public int WordFormingCharacterCount { get; private set; }

        public double AverageCharactersPerWord { get; private set; }

        public double StandardDeviationCharactersPerWord { get; private set; }

        public int WordCount { get; private set; }

        public int NonStopWordCount { get; private set; }

        public double AverageWordsPerSentence { get; private set; }

        public double StandardDeviationWordsPerSentence { get; private set; }

        public double AverageNonStopWordsPerSentence { get; private set; }

        public double StandardDeviationNonStopWordsPerSentence { get; private set; }

        public int WordClassCount => WordClassStats.Count;

        public int NonStopWordClassCount => NonStopWordClassStats.Count;

        public int SentenceCount { get; private set; }

        public IEnumerable<WordInfo> Words { get; private set; }

        public IReadOnlyDictionary<string, (int iOccurrenceCount, double dFrequency)> WordClassStats { get; private set; }

        public double WordDiversity => (double)WordClassCount / WordCount;

        public IEnumerable<WordInfo> NonStopWords { get; private set; }

        public IReadOnlyDictionary<string, (int iOccurrenceCount, double dFrequency)> NonStopWordClassStats { get; private set; }

        public double NonStopWordDiversity => (double)NonStopWordClassCount / NonStopWordCount;

        public IEnumerable<SentenceInfo> Sentences { get; private set; }

        public void Collect()
        {
            // The time is stamped before the empty check, so collecting empty content records a
            // time while every statistic keeps its current value, which is zero on a first call.
            CollectionTime = DateTime.Now;
            if (TextContent.IsEmpty)
            {
                return;
            }

            // The parser counts characters after the ignored spans are removed, so CharacterCount
            // can be smaller than the length of TextContent.Text.
            TextParser tp = new(TextContent, IgnoreTextTokens);
            tp.ParseText();

            CharacterCount = tp.CharacterCount;
            WordFormingCharacterCount = tp.WordFormingCharacterCount;
            WordCount = tp.WordInfos.Count;
            NonStopWordCount = tp.NonStopWordInfos.Count;
            SentenceCount = tp.SentenceInfos.Count;

            Words = tp.WordInfos;
            // Frequency is occurrences divided by all words; for example, a word seen 3 times
            // among 12 words maps to (3, 0.25). The non-stop map below divides by NonStopWordCount
            // instead.
            WordClassStats = tp.WordClassInfos.ToDictionary
                (kvp => kvp.Key, kvp => (kvp.Value.OccurrenceCount, (double)kvp.Value.OccurrenceCount / WordCount));
            NonStopWords = tp.NonStopWordInfos;
            NonStopWordClassStats = tp.NonStopWordClassInfos.ToDictionary
                (kvp => kvp.Key, kvp => (kvp.Value.OccurrenceCount, (double)kvp.Value.OccurrenceCount / NonStopWordCount));
            Sentences = tp.SentenceInfos;

            (int, double, double) avgSD;

            // The code reads Item2 of the returned triple as the average and Item3 as the standard
            // deviation, and leaves Item1 unused.
            avgSD = MathOperations.AverageAndStandardDeviation
                (from wi in tp.WordInfos select (double)wi.CharacterCount);
            AverageCharactersPerWord = avgSD.Item2;
            StandardDeviationCharactersPerWord = avgSD.Item3;

            avgSD = MathOperations.AverageAndStandardDeviation
                (from si in tp.SentenceInfos select (double)si.Words.Count);
            AverageWordsPerSentence = avgSD.Item2;
            StandardDeviationWordsPerSentence = avgSD.Item3;

            avgSD = MathOperations.AverageAndStandardDeviation
                (from si in tp.SentenceInfos select (double)si.NonStopWords.Count);
            AverageNonStopWordsPerSentence = avgSD.Item2;
            StandardDeviationNonStopWordsPerSentence = avgSD.Item3;
        }
    }

    /// <summary>
    /// The parser creates one instance per distinct word text, grouped with ordinal, case-sensitive
    /// comparison, so "Cat" and "cat" get separate classes.
    /// </summary>
    public class WordClassInfo
    {
        internal WordClassInfo(string strText, bool bIsStop, int iCharacterCount, int iOccurrenceCount)
        {
            Text = strText;
            IsStop = bIsStop;
            CharacterCount = iCharacterCount;
            OccurrenceCount = iOccurrenceCount;
        }

        public override string ToString() => Text;

        public string Text { get; }

        public int CharacterCount { get; }

        public bool IsStop { get; }

        /// <summary>
        /// These flags are recomputed on each access. IsNumberWord looks only at the first
        /// character, so "3rd" and "-x" both count as numbers.
        /// </summary>
        public bool IsNumber => TextParser.IsNumberWord(Text);

        public bool IsCode => TextParser.IsCodeWord(Text);

        public bool IsUrl => TextParser.IsUrlWord(Text);

        /// <summary>
        /// Pure means the word is not a stop word, a number, a code or a URL.
        /// </summary>
        public bool IsPure => !IsStop && !IsNumber && !IsCode && !IsUrl;

        /// <summary>
        /// The count is fixed when the object is built; parsing again creates new instances rather
        /// than updating this one.
        /// </summary>
        public int OccurrenceCount { get; }
    }

    /// <summary>
    /// There is one instance per occurrence in the text. Occurrences with the same text share a
    /// single WordClassInfo and therefore report the same flags and counts.
    /// </summary>
    public class WordInfo
    {
        internal WordInfo(WordClassInfo wci)
        {
            Class = wci;
        }

        public override string ToString() => Class.ToString();

        public string Text => Class.Text;

        public int CharacterCount => Class.CharacterCount;

        public bool IsStop => Class.IsStop;

        public bool IsNumber => Class.IsNumber;

        public bool IsCode => Class.IsCode;

        public bool IsUrl => Class.IsUrl;

        public bool IsPure => Class.IsPure;

        public WordClassInfo Class { get; }
    }
}
