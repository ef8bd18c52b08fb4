/*
 * Describes one distinct word: its text, stop-word flag, character count and occurrence count. The
 * number, code and URL flags are recomputed from the text by TextParser on every read. IsPure
 * holds only when none of the four flags is set.
 */
namespace Eldevia.LogosLink.Common.TextProcessing
{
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
    public bool IsNumber => TextParser.IsNumberWord(Text);
    public bool IsCode => TextParser.IsCodeWord(Text);
    public bool IsUrl => TextParser.IsUrlWord(Text);
    public bool IsPure => !IsStop && !IsNumber && !IsCode && !IsUrl;
    public int OccurrenceCount { get; }
  }
}
