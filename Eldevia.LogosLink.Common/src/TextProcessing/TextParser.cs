using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Common.TextProcessing;

public class TextParser {
	private static readonly HashSet<char> km_chsNumberWordChars = new () { '.', ',', '-', '+', '%' };
	private static readonly char[] ks_chsWordDelimiters = { ' ', '\t', '\r', '\n', '\f', '\u200B', '⭿' };
	// The boolean tells whether the marker keeps its first character in the sentence.
	private static readonly (string, bool)[] ks_tusSentenceEndMarkers = new [] {
		(". ", true),
		("! ", true),
		("? ", true),
		("\r", false),
		("\n", false),
		("\f", false),
		("⭿", false) // Page turn
	};

	// To look for case insensitive, all chars need to be lower case.
	// The boolean tells whether the abbreviation may end a sentence.
	private static readonly Dictionary<Language, IEnumerable<(string, bool)>> ks_dicAbbreviations = new () {
		{ Language.Asturian, new (string, bool) [] { ("d", false), ("sr", false), ("sra", false), ("dr", false), ("dra", false), ("etc", true), ("vs", false) } },
		{ Language.Catalan,  new (string, bool) [] { ("d", false), ("sr", false), ("sra", false), ("dr", false), ("dra", false), ("etc", true), ("vs", false) } },
		{ Language.English,  new (string, bool) [] {                               ("mr", false), ("mrs", false), ("ms", false), ("dr", false), ("etc", true), ("vs", false) } },
		{ Language.Galician, new (string, bool) [] { ("d", false), ("sr", false), ("sra", false), ("dr", false), ("dra", false), ("etc", true), ("vs", false) } },
		{ Language.Spanish,  new (string, bool) [] { ("d", false), ("sr", false), ("sra", false), ("dr", false), ("dra", false), ("etc", true), ("vs", false) } }
	};
	private static readonly Dictionary<Language, HashSet<string>> ks_dicStopWords = new ();

	/// <summary>
	/// Stop words for every language except LanguageUnknown are loaded once, before any instance
	/// exists. Each such language must also have an entry in ks_dicAbbreviations.
	/// </summary>
	static TextParser () {
		LoadStopWords();
	}

	public TextParser (string strText, TextParseOptions txpop) {
		// Parsing needs a known language, because the abbreviation and stop-word tables are keyed
		// by it.
		if (txpop.Language == Language.Unknown) {
			throw new ArgumentException("Can't parse a text in an unknown language.");
		}
		Text = strText;
		Options = txpop;
		WordInfos = Array.Empty<WordInfo>();
		WordClassInfos = new Dictionary<string, WordClassInfo>();
		SentenceInfos = Array.Empty<SentenceInfo>();
	}

	public TextParser (TextContent txcon) : this(txcon.Text, new TextParseOptions(txcon.Language, new IgnoreTextTokens())) {
	}

	public TextParser (string strText, Language lang) : this(strText, new TextParseOptions(lang, new IgnoreTextTokens())) {
	}

	public TextParser (TextContent txcon, IgnoreTextTokens itt) : this(txcon.Text, new TextParseOptions(txcon.Language, itt)) {
	}

	//	Properties

	public string Text { get; }

	/// <summary>
	/// ParseText must be called before the counts and the word and sentence lists hold anything.
	/// Until then they are zero or empty.
	/// </summary>
	public TextParseOptions Options { get; }

	public int CharacterCount {
		get;
		private set;
	}

	public int WordFormingCharacterCount {
		get;
		private set;
	}

	// Words

	public IReadOnlyList<WordInfo> WordInfos {
		get;
		private set;
	}

	/// <summary>
	/// This is rebuilt on every access. Cache it when reading it repeatedly.
	/// </summary>
	public IReadOnlyList<WordInfo> NonStopWordInfos => WordInfos.Where(wi => !wi.IsStop).ToList();

	public IReadOnlyList<WordInfo> PureWordInfos => WordInfos.Where(wi => wi.IsPure).ToList();

	// Sentences

	public IReadOnlyList<SentenceInfo> SentenceInfos {
		get;
		private set;
	}

	// Word classes

	public IReadOnlyDictionary<string, WordClassInfo> WordClassInfos {
		get;
		private set;
	}

	public IReadOnlyDictionary<string, WordClassInfo> NonStopWordClassInfos => WordClassInfos.Values.Where(wci => !wci.IsStop).ToDictionary(wci => wci.Text, wci => wci);

	public IReadOnlyDictionary<string, WordClassInfo> PureWordClassInfos => WordClassInfos.Values.Where(wci => wci.IsPure).ToDictionary(wci => wci.Text, wci => wci);

	//	Class methods

	public static bool IsNumberWord (string strWord) {
		// An empty word yields '\0' and so is not a number word. Only the first character is
		// checked, so "5th" and "-x" both count.
		char ch = strWord.FirstOrDefault();
		return char.IsDigit(ch) || km_chsNumberWordChars.Contains(ch);
	}

	public static bool IsCodeWord (string strWord) {
		// An empty string counts as a code word, because All is true on no elements.
		return strWord.All(ch => char.IsUpper(ch) || char.IsDigit(ch) || char.IsPunctuation(ch));
	}

	public static bool IsUrlWord (string strWord) {
		if (!strWord.Contains("://"))
			strWord = "http://" + strWord;
		return strWord.Contains('.') && Uri.IsWellFormedUriString(strWord, UriKind.Absolute);
	}

	public static int CountWordFormingCharacters (string strText) {
		return strText.Count(IsWordFormingCharacter);
	}

	public static int CountWords (TextContent txcon) {
		return CountWords(txcon.Text, txcon.Language);
	}

	public static int CountWords (string strText, Language lang) {
		return SplitIntoWords(strText, ks_dicAbbreviations[lang]).Count;
	}

	public static (string, IReadOnlyList<TextRange>) RemoveTextToIgnore (string strText, IgnoreTextTokens itt) {
		List<TextRange> trs = new ();
		if (itt.IsEmpty) {
			return (strText, trs);
		}

		int iStartTokenLength = itt.Start.Length;
		int iEndTokenLength = itt.End.Length;
		StringBuilder sbRawText = new StringBuilder(strText);

		int iPreviousTextRangesLength = 0;
		while (true) {
			string strRawText = sbRawText.ToString();
			int iStart = strRawText.IndexOf(itt.Start);
			if (iStart == -1) {
				break;
			}
			int iEnd = strRawText.IndexOf(itt.End, iStart + iStartTokenLength);
			if (iEnd == -1) {
				// A start token with no end token removes everything up to the end of the text.
				iEnd = strRawText.Length - iEndTokenLength;
			}
			sbRawText.Remove(iStart, iEnd - iStart + iEndTokenLength);
			int iOffset = 0;
			// Removal can leave two spaces in a row, or a space before punctuation. The space
			// before the gap is dropped, and iOffset widens the reported range to cover it.
			if (sbRawText.Length >= 2 && iStart < sbRawText.Length && iStart > 0 && char.IsWhiteSpace(sbRawText[iStart - 1])) {
				if (char.IsWhiteSpace(sbRawText[iStart]) || char.IsPunctuation(sbRawText[iStart])) {
					sbRawText.Remove(iStart - 1, 1);
					iOffset = 1;
				}
			}
			// Offsets are mapped back to the original text by adding the lengths of the earlier
			// ranges, because the builder has already lost them. For "a [x] b" with "[" and "]",
			// removing "[x]" leaves two spaces, one of which is also dropped. That gives range
			// 2..5 (length 4), and any later range is shifted by 4.
			TextRange trRemoved = TextRange.FromStartAndEnd(iPreviousTextRangesLength + iStart, iPreviousTextRangesLength + iEnd + iEndTokenLength - 1 + iOffset);
			trs.Add(trRemoved);
			iPreviousTextRangesLength += trRemoved.Length;
		}
		// Only trailing whitespace is trimmed, so ranges starting at the front still line up with
		// the original text.
		return (sbRawText.ToString().TrimEnd(), trs);
	}

	public void ParseText () {

//		Step 0.

		(string strRawText, IReadOnlyList<TextRange> trsRemoveds) = RemoveTextToIgnore(Text, Options.IgnoreTextTokens);

//		Step 1.

		// This is the first step.  It must be taken to detect where a sentence begins and where it ends.
		// If the detection happens to be wrong, it can be corrected later.
		List<(string, TextRange)> tusSentences = SplitIntoSentences(strRawText).ToList();

		//	Manage exceptions for word splitting.
		IEnumerable<(string, bool)> tusAbbreviations = ks_dicAbbreviations[Options.Language];

		//	Step 1bis: detecting sentence beginnings gives better information.
		//	If abbreviations are thought to be ends of sentences, the concatenation of the next sentence...
		//	may lead to one unified sentence.  This property is why the algorithm must continue detecting...
		//	potential mistakes while it stablizes.  Imagine the follwing cases:
		//	Sr. would be an end of a sentence.  The next sentence begins with a lower case character..
		//	The next sentence does not start with a lower case character.
		//	But the abbreviation becomes the beginning of a sentence:  Sr. X attended the ceremony.
		//	There are new sentences to assess.

		//	Abbreviations like "Sr." and "Sra." can't be ends of sentences.  "dr" may mean "doctor" or "dret.," literally...
		//	"right when he was saying they were on their way.  They arrived half an hour later.
		List<(string, bool)> tusNonFinalAbbreviations = tusAbbreviations.Where(tuAbbreviation => !tuAbbreviation.Item2).ToList();
		bool bMerged;
		do {
			bMerged = false;
			for (int i = 0; i < tusSentences.Count - 1; ++i) {
				// In case this process is run several times over the same list.
				if (tusSentences[i].Item1 == null && tusSentences[i].Item2 == default) {
					continue;
				}
				// A sentence is merged with the next when it ends in an abbreviation that can't
				// end a sentence, or when the next one starts in lower case. First() relies on
				// SaveString never storing an empty sentence.
				if (tusNonFinalAbbreviations.Any(tuAbbreviation => EndsWithAbbreviation(tusSentences[i].Item1, tuAbbreviation.Item1)) || char.IsLower(tusSentences[i + 1].Item1.First())) {
					(string, TextRange) tuMerged = (tusSentences[i].Item1 + " " + tusSentences[i + 1].Item1, TextRange.FromStartAndLength(tusSentences[i].Item2.Start, tusSentences[i].Item2.Length + tusSentences[i + 1].Item2.Length + 1));
					tusSentences[i] = tuMerged;
					// The absorbed slot becomes default so the rest of this pass skips it. A chain
					// of three sentences therefore needs another pass, which is why the loop
					// repeats until nothing merges.
					tusSentences[i + 1] = default;
					bMerged = true;
				}
			}

			// Filter out the sentence pairs merged above.
			if (bMerged) {
				tusSentences = tusSentences.Where(tuSentence => tuSentence.Item1 != null || tuSentence.Item2 != default).ToList();
			}
		} while (bMerged);

		// Character counts are taken on the trimmed, possibly merged sentence text, not on its
		// source range.
		SentenceInfos = tusSentences.Select(tuSentence => new SentenceInfo(tuSentence.Item1, tuSentence.Item1.Length, tuSentence.Item1.Count(ch => IsWordFormingCharacter(ch)), tuSentence.Item2)).ToList();

		//	First, split into words and discriminate notable abbreviations.

		Dictionary<SentenceInfo, IEnumerable<string>> dicSentenceWords = new Dictionary<SentenceInfo, IEnumerable<string>>(SentenceInfos.Count);
		foreach (SentenceInfo si in SentenceInfos) {
			char[] chsPunctuation = GetPunctuation(si.Text).ToArray();

//			In order to minimize removing the periods at the end of the sentences, ...
//			...this splitting must be done sentence by sentence.
			IEnumerable<string> strsWords = SplitIntoWords(si.Text, tusAbbreviations).Select(strWord => AdjustWord(strWord, chsPunctuation, tusAbbreviations)).Where(strWord => strWord != string.Empty);
			dicSentenceWords.Add(si, strsWords);
		}

		// Step 2. First count word usages, because it's more efficient.

		// "Cat", "cat", "Cat." and "cat." are all the same word for papers, but  may not in others like poetry or dialogue.

		//	Combine "cat", "Cat.", "cat!", "cat?", "cat,", "cat;" and "cat:" and do pay attention to "Watt.they"...
		//	...can appear as words, whereas "Watt.The" means the period at the end of the sentence was removed.

		WordClassInfos = dicSentenceWords.Values.SelectMany(strsWords => strsWords).GroupBy(strWord => strWord, StringComparer.Ordinal)
			.OrderBy(grp => grp.Key).ToDictionary(grp => grp.Key, grp => new WordClassInfo(grp.Key, IsStopWord(grp.Key), grp.Key.Length, grp.Count()), StringComparer.Ordinal);


		// Step 3.

		//	Set word classes to the proper sentences.
		foreach (SentenceInfo si in SentenceInfos) {
			// Every word maps to an existing class, because the classes were built from these same
			// word lists.
			si.Words = dicSentenceWords[si].Select(strWord => new WordInfo(WordClassInfos[strWord])).ToList();
			// The classes come out in the sorted order of WordClassInfos, not in the order the
			// words appear in the sentence.
			si.WordClasses = WordClassInfos.Values.Where(wci => si.Words.Any(wi =>wi.Text.Equals(wci.Text, StringComparison.Ordinal))).ToList();
		}
		WordInfos = SentenceInfos.SelectMany(si => si.Words).ToList();

		// Both counts describe the text after ignored spans are removed, not Text.
		CharacterCount = strRawText.Length;
		WordFormingCharacterCount = strRawText.Count(IsWordFormingCharacter);
	}

	private static void LoadStopWords () {
		Assembly asm = typeof(TextParser).Assembly;
		ResourceManager resman = new ResourceManager(asm.GetName().Name + ".Properties.Resources", asm);
		foreach (Language lang in Enum.GetValues<Language>().Where(lang => lang != Language.Unknown)) {
			LoadStopWords(resman, lang);
		}
	}

	private static void LoadStopWords (ResourceManager resman, Language lang) {
		ks_dicStopWords.Add(lang, new HashSet<string>(StringComparer.OrdinalIgnoreCase));
		// The resource holds one stop word per line, split on Environment.NewLine. Blank lines are
		// skipped.
		List<string> strStopWords = new (resman.GetString("StopWords_" + lang.ToString()).Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Where(str => !string.IsNullOrEmpty(str)));
		// Abbreviations also count as stop words. The set ignores case, so duplicates collapse on
		// insertion.
		strStopWords.AddRange(ks_dicAbbreviations[lang].Select(tu => tu.Item1));
		strStopWords.Distinct();
		strStopWords.ForEach(str => ks_dicStopWords[lang].Add(str));
	}

	private static IEnumerable<char> GetPunctuation (string strText) {
		return strText.Where(ch => char.IsPunctuation(ch) && ch != '%').Distinct();
	}

	private static List<(string, TextRange)> SplitIntoSentences (string strText) {
		List<(string, TextRange)> tusSentences = new ();
		StringBuilder sb = new StringBuilder(strText.Length);
		int iSentenceStart = 0;
		for (int i = 0; i < strText.Length; ++i) {
			char ch = strText[i];
			var tuEnd = IsAtSentenceEndMarker(strText, i);
			// The boolean is true only for ". ", "! " and "? ". Only those keep their punctuation
			// mark in the sentence, and only when the sentence is non-empty.
			if (tuEnd.Item1 != null || tuEnd.Item2) {
				if (sb.Length > 0 && tuEnd.Item2) {
					// Keep "." if it's in the end of a sentence.
					sb.Append(ch);
				}
				SaveString(sb, iSentenceStart, tusSentences);
				sb.Clear();
				// With two-character markers the following space opens the next sentence.
				// SaveString trims it and moves the start past it.
				iSentenceStart = i + 1;
			} else {
				sb.Append(ch);
			}
		}
		SaveString(sb, iSentenceStart, tusSentences);
		return tusSentences;
	}

	// The words cannot end with punctuation marks.  They're removed from the words.
	// Abbreviations ending with a dot can be mixed with text, when there's no following space.
	private static List<string> SplitIntoWords (string strText, IEnumerable<(string, bool)> tusAbbreviations) {
		List<string> strs = new ();
		StringBuilder sb = new StringBuilder(strText.Length);
		foreach (char ch in strText) {
			if (ks_chsWordDelimiters.Contains(ch)) {
				if (ch == '.') {
					if (tusAbbreviations.Any(tuAbbreviation => sb.ToString().Equals(tuAbbreviation.Item1, StringComparison.OrdinalIgnoreCase))) {
						sb.Append(ch);
					}
				}
				SaveString(sb, strs);
				sb.Clear();
			} else {
				sb.Append(ch);
			}
		}
		SaveString(sb, strs);
		return strs;
	}

	private static void SaveString (StringBuilder sb, int iStart, List<(string, TextRange)> tus) {
		if (sb.Length > 0) {
			string strRaw = sb.ToString();
			string strProcessed = strRaw.Trim();
			if (strProcessed.Length > 0) {
				// The stored range starts at the trimmed text. For example, " Hi." saved at start
				// 10 gets start 11.
				iStart += strRaw.IndexOf(strProcessed);
				if (strRaw.Length > 0) {
					tus.Add((strProcessed, TextRange.FromStartAndLength(iStart, strProcessed.Length)));
				}
			}
		}
	}

	private static void SaveString(StringBuilder sb, List<string> strs) {
		if (sb.Length > 0) {
			string strWord = sb.ToString().Trim();
			if (strWord.Length > 0) {
				strs.Add(strWord);
			}
		}
	}

	// A period may be a part of an abbreviation or a decimal notation.
	// It must be known previously when spotting a sentence.
	private static (string, bool) IsAtSentenceEndMarker (string strText, int iPos) {
		foreach ((string, bool) tuSentenceEndMarker in ks_tusSentenceEndMarkers) {
			if (tuSentenceEndMarker.Item1.Length == 1) {
				if (strText[iPos] == tuSentenceEndMarker.Item1[0]) {
					return tuSentenceEndMarker;
				}
			} else {
				// Near the end of the text the comparison is shortened so Substring stays in
				// bounds. A shortened piece never equals the full marker.
				int iMax = Math.Min(tuSentenceEndMarker.Item1.Length, strText.Length - iPos);
				if (strText.Substring(iPos, iMax) == tuSentenceEndMarker.Item1) {
					return tuSentenceEndMarker;
				}
			}
		}
		return default;
	}

	private static string AdjustWord (string strWord, char[] chsPunctuation, IEnumerable<(string, bool)> tusAbbreviations) {
		strWord = strWord.Trim(chsPunctuation);
		// Abbreviations can be mixed with other parts of words, like in "Sra.The".  It causes the "." in the word to stay.
		if (tusAbbreviations.Any(tuAbbreviation => tuAbbreviation.Item1.Equals(strWord, StringComparison.OrdinalIgnoreCase))) {
			strWord = strWord + ".";
		}
		return strWord;
	}

	private bool IsStopWord (string strWord) {
		return ks_dicStopWords[Options.Language].Contains(strWord);
	}

	private static bool EndsWithAbbreviation (string strSentence, string strAbbreviation) {
		string strSuffix = strAbbreviation + ".";
		if (!strSentence.EndsWith(strSuffix, StringComparison.OrdinalIgnoreCase)) {
			return false;
		}
		int iBefore = strSentence.Length - strSuffix.Length - 1;
		return iBefore < 0 || !char.IsLetterOrDigit(strSentence[iBefore]);
	}

	private static bool IsWordFormingCharacter (char ch) {
		// A hyphen counts as word-forming, so "well-known" is one run of word characters.
		return char.IsLetterOrDigit(ch) || ch == '-';
	}
}
