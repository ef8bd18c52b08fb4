/*
 * Holds one sentence's text, counts and text range, plus its word and word-class lists, which
 * start empty and are filled through the internal setters. The non-stop views filter those lists
 * on IsStop and build a new list on each access.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.Immutable;

namespace Eldevia.LogosLink.Common.TextProcessing;

public class SentenceInfo
{
	public override string ToString()
	{
		return Text;
	}
	
	/// <summary>
	/// Counts are stored as given; nothing here checks them against Text.
	/// </summary>
	internal SentenceInfo(string strText, int iCharacterCount, int iWordFormingCharacterCount, TextRange tr)
	{
		Text = strText;
		CharacterCount = iCharacterCount;
		WordFormingCharacterCount = iWordFormingCharacterCount;
		TextRange = tr;
		Words = [];
		WordClasses = [];
	}

	public string Text { get; }
	public int CharacterCount { get; }
	public int WordFormingCharacterCount { get; }
	public TextRange TextRange { get; }
	
	public IReadOnlyList<WordInfo> Words { get; internal set; }
	public IReadOnlyList<WordInfo> NonStopWords => (from wi in Words where !wi.IsStop select wi).ToList();
	
	public IReadOnlyList<WordClassInfo> WordClasses { get; internal set; }
	public IReadOnlyList<WordClassInfo> NonStopWordClasses => (from wci in WordClasses where !wci.IsStop select wci).ToList();
}
