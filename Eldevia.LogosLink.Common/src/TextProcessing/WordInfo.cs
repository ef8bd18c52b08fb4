/*
 * Wraps one WordClassInfo and forwards every property and ToString to it, so all WordInfo objects
 * on the same class report identical values.
 */
namespace Eldevia.LogosLink.Common.TextProcessing
{
  public class WordInfo
  {
    internal WordInfo(WordClassInfo wci) { Class = wci; }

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
