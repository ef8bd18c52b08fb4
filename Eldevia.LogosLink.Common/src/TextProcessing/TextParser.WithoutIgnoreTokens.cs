using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Properties;

namespace Eldevia.LogosLink.Common.TextProcessing
{
    /// <summary>
    /// Parser for the processing of text contents in order to extract
    /// its words, sentences, and characters.
    /// </summary>
    public class TextParser
    {
        #region static constant variables
        private static readonly HashSet<char> km_chsNumberWordChars;
        /// <summary>
        /// Only these split words, so "end." stays one token here until AdjustWord trims it.
        /// </summary>
        private static readonly HashSet<char> ks_chsWordDelimiters;
        /// <summary>
        /// A final marker keeps its first character in the sentence. Non-final ones (line and page
        /// breaks) are left out of it. The two-character markers need a following space, so a
        /// period at the very end of the text is taken by the trailing-text step.
        /// </summary>
        private static readonly (string text, bool final)[] ks_tusSentenceEndMarkers;
        /// <summary>
        /// The flag tells whether the abbreviation's period may also end a sentence (true) or never
        /// does (false).
        /// </summary>
        private static readonly Dictionary<Language, IEnumerable<(string, bool)>> ks_dicAbbreviations;
        /// <summary>
        /// The same texts without the flags, case-insensitive. SplitIntoWords needs this comparer
        /// for its span lookups.
        /// </summary>
        private static readonly Dictionary<Language, HashSet<string>> ks_dicAbbreviationTexts;
        private static readonly Dictionary<Language, HashSet<string>> ks_dicStopWords;
        #endregion

        #region constructors and finalizers
        /// <summary>
        /// Initializes a new instance of the TextParser class for the specified text and parsing options.
        /// </summary>
        /// <param name="strText">Text to parse.</param>
        /// <param name="txpop">Options for the text parsing.</param>
        /// <exception cref="ArgumentException">if Language in txpop is 'None' since we need to know the language of the text
        /// (at least to assume that it is 'None').</exception>
        public TextParser(string strText, TextParseOptions txpop)
        {
            // None is rejected because no per-language table has an entry for it.
            if (txpop.Language == Language.None)
                throw new ArgumentException("Can't parse a text in an unknown language.");
            Text = strText;
            Options = txpop;
            // Initialize WordInfos and SentenceInfos with empty instances.
            // They'll get re-created later in the call to ParseText.
            WordInfos = Array.Empty<WordInfo>();
            WordClassInfos = new Dictionary<string, WordClassInfo>();
            SentenceInfos = Array.Empty<SentenceInfo>();
        }

        /// <summary>
        /// Initializes a new instance of the TextParser class for the specified text
        /// in the specified language according to default parsing rules for that language.
        /// </summary>
        /// <param name="strText">Text to parse.</param>
        /// <param name="lang">Language of the text.</param>
        public TextParser(string strText, Language lang)
            : this(strText, new TextParseOptions(lang))
        {
        }

        /// <summary>
        /// Initializes a new instance of the TextParser class for the
        /// specified text content.
        /// </summary>
        /// <param name="txcon">Text content to parse.</param>
        public TextParser(TextContent txcon)
            : this(txcon.Text, new TextParseOptions(txcon.Language))
        {
        }
        #endregion

        #region static constructors
        /// <summary>
        /// Both dictionaries must be assigned before LoadStopWords, which reads them. Every
        /// Language except None needs an abbreviation entry and a StopWords_ resource. Otherwise
        /// type initialization fails and every use of TextParser throws
        /// TypeInitializationException.
        /// </summary>
        static TextParser()
        {
            km_chsNumberWordChars = ['.', ',', '-', '+', '%'];
            ks_chsWordDelimiters = [' ', '\t', '\r', '\n', '\f', '\v', '\u200B'];
            ks_tusSentenceEndMarkers = [(". ", true), ("! ", true), ("? ", true),
                                        ("\r", false), ("\n", false), ("\f", false),
                                        ("\v", false)];
            ks_dicAbbreviations = new Dictionary<Language, IEnumerable<(string, bool)>>
            {
                { Language.Asturian, [("d", false), ("sr", false), ("sra", false), ("dr", false), ("dra", false), ("etc", true), ("vs", false)] },
                { Language.Catalan, [("d", false), ("sr", false), ("sra", false), ("dr", false), ("dra", false), ("etc", true), ("vs", false)] },
                { Language.English, [("mr", false), ("mrs", false), ("ms", false), ("dr", false), ("etc", true), ("vs", false)] },
                { Language.Galician, [("d", false), ("sr", false), ("sra", false), ("dr", false), ("dra", false), ("etc", true), ("vs", false)] },
                { Language.Spanish, [("d", false), ("sr", false), ("sra", false), ("dr", false), ("dra", false), ("etc", true), ("vs", false)] }
            };
            ks_dicStopWords = [];
            LoadStopWords();
            ks_dicAbbreviationTexts = ks_dicAbbreviations.ToDictionary(kvp => kvp.Key, kvp => kvp.Value
                                                                                         .Select(tu => tu.Item1)
                                                                                         .ToHashSet(StringComparer.OrdinalIgnoreCase));
        }
        #endregion

        #region public properties
        /// <summary>
        /// Gets the text whose parsing was performed.
        /// </summary>
        public string Text { get; }

        /// <summary>
        /// Gets the options that were used for the parsing.
        /// </summary>
        public TextParseOptions Options { get; }

        /// <summary>
        /// Gets the number of characters in the text that was parsed.
        /// </summary>
        public int CharacterCount { get; private set; }

        /// <summary>
        /// Gets the number of characters in the text that was parsed
        /// that are considered "word-forming" characters.
        /// </summary>
        public int WordFormingCharacterCount { get; private set; }

        /// <summary>
        /// Gets the list of meta-data objects corresponding to
        /// the words contained in the text that was parsed.
        /// </summary>
        public IReadOnlyList<WordInfo> WordInfos { get; private set; }

        /// <summary>
        /// Gets the list of meta-data objects corresponding to
        /// the non-stop words contained in the text that was parsed.
        /// </summary>
        public IReadOnlyList<WordInfo> NonStopWordInfos
        {
            // Builds a new filtered list on every read; keep the result when reading it
            // repeatedly.
            get
            {
                List<WordInfo> lstNonStopWordInfos = [];
                lstNonStopWordInfos.AddRange(WordInfos.Where(wi => !wi.IsStop));
                return new ReadOnlyList<WordInfo>(lstNonStopWordInfos);
            }
        }

        /// <summary>
        /// Gets the list of meta-data objects corresponding to
        /// the pure words contained in the text that was parsed.
        /// </summary>
        public IReadOnlyList<WordInfo> PureWordInfos
        {
            get
            {
                List<WordInfo> lstPureWordInfos = [];
                lstPureWordInfos.AddRange(WordInfos.Where(wi => wi.IsPure));
                return new ReadOnlyList<WordInfo>(lstPureWordInfos);
            }
        }

        /// <summary>
        /// Gets the list of meta-data objects corresponding to
        /// the sentences contained in the text that was parsed.
        /// </summary>
        public IReadOnlyList<SentenceInfo> SentenceInfos { get; private set; }

        /// <summary>
        /// Gets the dictionary of meta-data objects corresponding to the distinct words
        /// (including stop words. which, should there be freeing up of memory at some
        /// point, should probably be freed) contained in the text that was parsed.
        /// These meta-data are identical to those in WordInfos, i.e., the Dictionary
        /// exists (only) for minimizing memory usage.
        /// </summary>
        public IReadOnlyDictionary<string, WordClassInfo> WordClassInfos { get; private set; }

        /// <summary>
        /// Gets the dictionary of meta-data objects corresponding to the distinct
        /// non-stop words contained in the text that was parsed.
        /// </summary>
        public IReadOnlyDictionary<string, WordClassInfo> NonStopWordClassInfos
        {
            // Rebuilt on every read.
            get
            {
                return WordClassInfos.Values.Where(wci => !wci.IsStop)
                                            .ToDictionary(wci => wci.Text, wci => wci);
            }
        }

        /// <summary>
        /// Gets the dictionary of meta-data objects corresponding to the distinct
        /// pure words contained in the text that was parsed.
        /// </summary>
        public IReadOnlyDictionary<string, WordClassInfo> PureWordClassInfos
        {
            get
            {
                return WordClassInfos.Values.Where(wci => wci.IsPure)
                                            .ToDictionary(wci => wci.Text, wci => wci);
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Only the first character decides, so "3rd", "-x" and "%" are number words. An empty
        /// string is not, since '\0' passes neither test.
        /// </summary>
        public static bool IsNumberWord(string strWord)
        {
            char ch = strWord.FirstOrDefault();
            return char.IsDigit(ch) || km_chsNumberWordChars.Contains(ch);
        }

        /// <summary>
        /// Every character must be upper case, a digit or punctuation, e.g. "ABC-12". Any
        /// lower-case letter fails. An empty string passes, since All is true over no elements.
        /// </summary>
        public static bool IsCodeWord(string strWord)
        {
            return strWord.All(ch => char.IsUpper(ch) || char.IsDigit(ch) || char.IsPunctuation(ch));
        }

        public static bool IsUrlWord(string strWord)
        {
            if (!strWord.Contains("://"))
                strWord = "http://" + strWord;
            return strWord.Contains('.') && Uri.IsWellFormedUriString(strWord, UriKind.Absolute);
        }

        public static int CountWordFormingCharacters(string strText)
        {
            return strText.Count(TextParser.IsWordFormingCharacter);
        }

        public static int CountWords(TextContent txcon)
        {
            return CountWords(txcon.Text, txcon.Language);
        }

        /// <summary>
        /// Counts raw tokens without the trimming and empty-word removal of ParseText. A lone "—"
        /// therefore counts here but not in WordInfos.
        /// </summary>
        public static int CountWords(string strText, Language lang)
        {
            return SplitIntoWords(strText, ks_dicAbbreviationTexts[lang])
                   .Count;
        }

        public void ParseText()
        {
            var tusAbbreviations = ks_dicAbbreviations[Options.Language];
            var strsAbbreviations = ks_dicAbbreviationTexts[Options.Language];
            // Only abbreviations whose period never ends a sentence suppress a break. For example,
            // "etc. " still ends one.
            var strsNonFinalAbbreviations = tusAbbreviations.Where(tuAbbreviation => !tuAbbreviation.Item2)
                                                            .Select(tu => tu.Item1)
                                                            .ToHashSet(StringComparer.OrdinalIgnoreCase);
            List<(string text, TextRange txrg)> lstSentences = SplitIntoSentences(Text, strsNonFinalAbbreviations)
                                                               .ToList();
            List<SentenceInfo> lstSentenceInfos = [];
            lstSentenceInfos.AddRange(lstSentences.Select(tuSentence =>
                                                          new SentenceInfo(tuSentence.text, tuSentence.text.Length,
                                                                           tuSentence.text.Count(ch => TextParser.IsWordFormingCharacter(ch)),
                                                                           tuSentence.txrg)));
            SentenceInfos = new ReadOnlyList<SentenceInfo>(lstSentenceInfos);
            // The word sequences are deferred; they are enumerated once for grouping and again in
            // the loop below. Grouping is ordinal, so "The" and "the" become separate classes,
            // while IsStopWord matches either case.
            Dictionary<SentenceInfo, IEnumerable<string>> dicSentenceInfoWords = new(SentenceInfos.Count);
            foreach (var si in SentenceInfos)
            {
                // The trim set is per sentence: only punctuation that occurs somewhere in this
                // sentence is stripped from the ends of its words.
                char[] chsPunctuation = GetPunctuation(si.Text).ToArray();
                // Words that trim to empty, such as a lone dash, are dropped here.
                IEnumerable<string> strsWords = SplitIntoWords(si.Text, strsAbbreviations)
                                                .Select(strWord => TextParser.AdjustWord(strWord, chsPunctuation, tusAbbreviations))
                                                .Where(strWord => strWord != string.Empty);
                dicSentenceInfoWords.Add(si, strsWords);
            }
            /* We need to re-create the collection of WordClassInfo's not only to
             * include all the WordClassInfo's corresponding to the new text to which
             * this TextParser's instance applies (in the case of repeated text parsing),
             * but also because the word count for each of the WordClassInfo's may have changed. */
            WordClassInfos = dicSentenceInfoWords.Values
                             .SelectMany(strsWords => strsWords)
                             .GroupBy(strWord => strWord, StringComparer.Ordinal)
                             .OrderBy(grp => grp.Key)
                             .ToDictionary(grp => grp.Key,
                                           grp => new WordClassInfo(grp.Key, IsStopWord(grp.Key), grp.Key.Length, grp.Count()),
                                           StringComparer.Ordinal);
            // Each WordInfo wraps the shared WordClassInfo of its text. The lookup cannot miss,
            // because the classes were grouped from these same word sequences.
            foreach (var si in SentenceInfos)
            {
                // MAY have changed the (number of) occurrences of already-existing words.
                si.Words = new ReadOnlyList<WordInfo>([.. dicSentenceInfoWords[si].Select(strWord => new WordInfo(WordClassInfos[strWord]))]);
                // Update dictionary of distinct words.
                si.WordClasses = new ReadOnlyList<WordClassInfo>([.. WordClassInfos.Values
                                                                               .Where(wci => si.Words.Any(wi => wi.Text.Equals(wci.Text, StringComparison.Ordinal)))]);
            }
            List<WordInfo> lstText = [];
            lstText.AddRange(SentenceInfos.SelectMany(si => si.Words));
            WordInfos = new ReadOnlyList<WordInfo>(lstText);
            // Counts the whole text, including whitespace between sentences, so it is at least the
            // sum of the sentence lengths.
            CharacterCount = Text.Length;
            WordFormingCharacterCount = Text.Count(TextParser.IsWordFormingCharacter);
        }
        #endregion

        #region private static methods
        private static void LoadStopWords()
        {
            ResourceManager resman = Resources.ResourceManager;
            foreach (Language lang in Enum.GetValues<Language>().Where(lang => lang != Language.None))
                LoadStopWords(resman, lang);
        }

        /// <summary>
        /// Blank lines are skipped, and lines are split on the platform's newline. Abbreviation
        /// texts are added without their period, and the set absorbs duplicates.
        /// </summary>
        private static void LoadStopWords(ResourceManager resman, Language lang)
        {
            ks_dicStopWords.Add(lang, new HashSet<string>(StringComparer.OrdinalIgnoreCase));
            List<string> lstStopWords = [.. resman.GetString($"StopWords_{lang}")
                                               .Split(Environment.NewLine, StringSplitOptions.None)
                                               .Where(str => !string.IsNullOrEmpty(str))];
            lstStopWords.AddRange(ks_dicAbbreviations[lang].Select(tu => tu.Item1));
            lstStopWords.Distinct();
            lstStopWords.ForEach(str => ks_dicStopWords[lang].Add(str));
        }

        /// <summary>
        /// '%' is excluded so that trimming leaves "50%" intact; Distinct keeps the Trim array
        /// short.
        /// </summary>
        private static IEnumerable<char> GetPunctuation(string strText)
        {
            return strText.Where(ch => char.IsPunctuation(ch) && ch != '%')
                          .Distinct();
        }

        /// <summary>
        /// Splits at each end marker unless the token before it is a non-final abbreviation.
        /// Example for English, "Mr. Smith left. He sat.": the ". " after "Mr" is skipped. The one
        /// after "left" yields "Mr. Smith left." covering 0..15. The last period has no following
        /// space, so the trailing step adds "He sat.".
        /// </summary>
        private static List<(string text, TextRange txrg)> SplitIntoSentences(string strText, HashSet<string> strsNonFinalAbbreviations)
        {
            List<(string, TextRange)> lstSentences = [];
            int iCurrentIndex = 0;
            for (int i = 0; i < strText.Length; i++)
            {
                (string strMarker, bool boFinal) = IsAtSentenceEndMarker(strText, i);
                if (strMarker == null && !boFinal)
                    continue;
                // Get to the beginning of the potential abbreviation and check if it is an abbreviation.
                int iWordStart = i - 1;
                // Walks back to the previous whitespace and compares the whole token. So "(Mr"
                // before ". " does not match "mr", and the sentence ends there.
                while (iWordStart >= 0 && !char.IsWhiteSpace(strText[iWordStart]))
                    iWordStart--;
                iWordStart++; // We got off the beginning of the abbreviation.
                if (strsNonFinalAbbreviations.Contains(strText[iWordStart..i]))
                    // We are precisely in the case that "." is used for marking an abbreviation.
                    continue;

                // While the current character is a white space, continue with the next character.
                while (iCurrentIndex < strText.Length && char.IsWhiteSpace(strText[iCurrentIndex]))
                    iCurrentIndex++;
                int iSentenceLength = i - iCurrentIndex;
                if (boFinal)
                    // The last character is part of the sentence.
                    iSentenceLength++;
                // Drops empty pieces. At the "\n" of "\r\n", skipping whitespace moves the start
                // past i, so the length becomes -1.
                if (iSentenceLength > 0)
                    lstSentences.Add((strText[iCurrentIndex..(iCurrentIndex + iSentenceLength)],
                                      TextRange.FromStartAndLength(iCurrentIndex, iSentenceLength)));
                iCurrentIndex = i + 1;
            }
            if (iCurrentIndex < strText.Length)
            {
                // While the current character is a white space, continue with the next character.
                while (iCurrentIndex < strText.Length && char.IsWhiteSpace(strText[iCurrentIndex]))
                    iCurrentIndex++;
                if (iCurrentIndex < strText.Length)
                    lstSentences.Add((strText[iCurrentIndex..], TextRange.FromStartAndLength(iCurrentIndex, strText[iCurrentIndex..].Length)));
            }
            return lstSentences;
        }

        /// <summary>
        /// The set must use a comparer that supports span lookups, as the OrdinalIgnoreCase sets in
        /// ks_dicAbbreviationTexts do; otherwise GetAlternateLookup throws. Runs of delimiters give
        /// no empty words, and punctuation stays attached to its word.
        /// </summary>
        private static List<string> SplitIntoWords(string strText, HashSet<string> strsAbbreviations)
        {
            List<string> lstWords = [];
            var set = strsAbbreviations.GetAlternateLookup<ReadOnlySpan<char>>();
            int iWordStart = -1;
            for (int i = 0; i < strText.Length; i++)
            {
                char ch = strText[i];
                if (!ks_chsWordDelimiters.Contains(ch))
                {
                    if (iWordStart < 0)
                        iWordStart = i;
                    continue;
                }
                // strText[i] is a word delimiter.
                if (iWordStart >= 0)
                {
                    int iWordLength = i - iWordStart;
                    if (ch == '.')
                    {
                        ReadOnlySpan<char> spnSubText = strText.AsSpan()[iWordStart..(iWordStart + iWordLength)];
                        if (set.Contains(spnSubText))
                            // We are precisely in the case that "." is used for marking an abbreviation.
                            iWordLength++;
                    }
                    lstWords.Add(strText.Substring(iWordStart, iWordLength));
                    iWordStart = -1; // Reset to "not currently saving cont. chars".
                }
            }
            if (iWordStart >= 0)
                lstWords.Add(strText[iWordStart..]);
            return lstWords;
        }

        /// <summary>
        /// The first match wins, and the markers start with distinct characters, so at most one can
        /// match. Returns (null, false) when none starts at iPos.
        /// </summary>
        private static (string strMarker, bool boFinal) IsAtSentenceEndMarker(string strText, int iPos)
        {
            foreach (var tuEndMarker in ks_tusSentenceEndMarkers)
            {
                if (tuEndMarker.text.Length == 1) // single-character marker
                {
                    if (strText[iPos] == tuEndMarker.text[0])
                        return tuEndMarker;
                }
                else // multiple-character marker
                {
                    if (strText.AsSpan()[iPos..].StartsWith(tuEndMarker.text.AsSpan(), StringComparison.Ordinal))
                        return tuEndMarker;
                }
            }
            return default;
        }

        /// <summary>
        /// Trims only the given punctuation, from both ends, then restores the period on
        /// abbreviations whatever its case. With '(', '.' and ')' present, "(Dr.)" becomes "Dr."
        /// and "Dr" also becomes "Dr.". A token made only of punctuation becomes empty.
        /// </summary>
        private static string AdjustWord(string strWord, char[] chsPunctuation,
                                         IEnumerable<(string text, bool final)> tusAbbreviations)
        {
            strWord = strWord.Trim(chsPunctuation);
            if (tusAbbreviations.Any(tuAbbreviation => tuAbbreviation.Item1.Equals(strWord, StringComparison.OrdinalIgnoreCase)))
                strWord += ".";
            return strWord;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Gets a value indicating whether the word is a stop word
        /// according to the language-dependent list of stop words.
        /// </summary>
        private bool IsStopWord(string strWord)
        {
            return ks_dicStopWords[Options.Language].Contains(strWord);
        }

        /// <summary>
        /// Gets a value indicating whether the specified character is considered
        /// a "word-forming" character, i.e., a character that forms part of a word.
        /// </summary>
        private static bool IsWordFormingCharacter(Char ch)
        {
            // The hyphen counts, so "well-known" is entirely word-forming; apostrophes and periods
            // are not.
            return char.IsLetterOrDigit(ch) || ch == '-';
        }
        #endregion
    }
}
