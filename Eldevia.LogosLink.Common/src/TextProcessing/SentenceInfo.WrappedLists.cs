/*
 * Holds one sentence: its text, character counts and range are fixed when it is built, while Words
 * and WordClasses start as empty arrays and can be replaced only by code in the same assembly.
 * NonStopWords and NonStopWordClasses filter those lists on every read, keeping the items whose
 * IsStop is false.
 */
namespace Eldevia.LogosLink.Common.TextProcessing;

/// <summary>
/// Represents metadata about a processed sentence, including original text, character counts, and text range. 
/// </summary>
public class SentenceInfo
{
    /// <summary>
    /// Internal, so instances are created only within this assembly.
    /// </summary>
    internal SentenceInfo(string strText, int iCharacterCount, int iWordFormingCharacterCount, TextRange tr)
    {
        Text = strText;
        CharacterCount = iCharacterCount;
        WordFormingCharacterCount = iWordFormingCharacterCount;
        TextRange = tr;

        Words = Array.Empty<WordInfo>();
        WordClasses = Array.Empty<WordClassInfo>();
    }

    public override string ToString()
    {
        return Text;
    }

    public string Text { get; }

    public int CharacterCount { get; }

    public int WordFormingCharacterCount { get; }

    public TextRange TextRange { get; }

    public IReadOnlyList<WordInfo> Words { get; internal set; }

    public IReadOnlyList<WordInfo> NonStopWords
    {
        get
        {
            List<WordInfo> lstNonStopWords = [];
            // Each read builds a new list and keeps the original order; repeated reads therefore
            // allocate again and do not reflect later edits to the returned copy.
            lstNonStopWords.AddRange(Words.Where(wi => !wi.IsStop));
            return new ReadOnlyList<WordInfo>(lstNonStopWords);
        }
    }

    public IReadOnlyList<WordClassInfo> WordClasses { get; internal set; }

    public IReadOnlyList<WordClassInfo> NonStopWordClasses
    {
        get
        {
            List<WordClassInfo> lstNonStopClasses = [];
            lstNonStopClasses.AddRange(WordClasses.Where(wci => !wci.IsStop));
            return new ReadOnlyList<WordClassInfo>(lstNonStopClasses);
        }
    }
}
