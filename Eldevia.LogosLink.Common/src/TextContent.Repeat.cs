using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.Common;

/// <summary>
/// A piece of text and whether it is in a particular <see cref="Language"/>.
/// </summary>
/// <remarks>
/// <para>This class is not thread-safe.</para>
/// <para>This class with its <see cref="MarkableTextContent"/> derived class represents
/// two extremes on the markability scale, i.e. one is not markable at all while the other is fully markable.</para>
/// </remarks>
public class TextContent
{
  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="strText">The textual content.</param>
  /// <param name="lang">The language of the text.</param>
  /// <param name="bIsTextReadOnly">Whether the text in this instance is read-only.</param>
  /// <param name="bAllowEmpty">Whether to allow the specified <paramref name="strText"/> to be empty.</param>
  public TextContent(string strText, Language lang, bool bIsTextReadOnly, bool bAllowEmpty)
  {
    // AllowEmpty must be set before Text, because the Text setter checks the minimum length
    // against it.
    AllowEmpty = bAllowEmpty;
    Text = strText;
    // IsTextReadOnly is set only after Text. The Text setter calls EnsureCanChangeText, so setting
    // this first would make every read-only construction throw.
    IsTextReadOnly = bIsTextReadOnly;
    Language = lang;
  }

  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="strText">The textual content.</param>
  /// <param name="lang">The language of the text.</param>
  /// <param name="bAllowEmpty">Whether to allow the specified <paramref name="strText"/> to be empty.</param>
  public TextContent(string strText, Language lang, bool bAllowEmpty)
  : this(strText, lang, false, bAllowEmpty)
  {}

  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="txconSource">The text content to use as initial values.</param>
  /// <param name="bIsTextReadOnly">Whether the text in this instance is read-only.</param>
  /// <param name="bAllowEmpty">Whether to allow the specified <paramref name="txconSource"/> to be empty.</param>
  public TextContent(TextContent txconSource, bool bIsTextReadOnly, bool bAllowEmpty)
  : this(txconSource.Text, txconSource.Language, bIsTextReadOnly, bAllowEmpty)
  {}

  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="txconSource">The text content to use as initial values.</param>
  public TextContent(TextContent txconSource)
  : this(txconSource.Text, txconSource.Language, false, txconSource.AllowEmpty)
  {}

  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="strText">The textual content.</param>
  /// <param name="bIsTextReadOnly">Whether the text in this instance is read-only.</param>
  /// <param name="bAllowEmpty">Whether to allow the specified <paramref name="strText"/> to be empty.</param>
  /// <remarks>
  /// <para>The language for this instance is unspecified.</para>
  /// </remarks>
  public TextContent(string strText, bool bIsTextReadOnly, bool bAllowEmpty)
  : this(strText, Language.Unknown, bIsTextReadOnly, bAllowEmpty)
  {
    // Detection runs on Text, which is the normalised form, not on the raw strText.
    // LanguageChanged fires here before any handler can be attached.
    Language = DetermineLanguageImpl(Text);
  }

  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="strText">The textual content.</param>
  /// <param name="bAllowEmpty">Whether to allow the specified <paramref name="strText"/> to be empty.</param>
  public TextContent(string strText, bool bAllowEmpty)
  : this(strText, false, bAllowEmpty)
  {}

  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="strText">The textual content.</param>
  /// <param name="lang">The language of the text.</param>
  public TextContent(string strText, Language lang)
  : this(strText, lang, false, true)
  {}

  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="strText">The textual content.</param>
  public TextContent(string strText)
  : this(strText, false, true)
  {}


  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="bIsTextReadOnly">Whether the text in this instance is read-only.</param>
  public TextContent(bool bIsTextReadOnly)
  : this(string.Empty, Language.Unknown, bIsTextReadOnly, true)
  { }

  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  public TextContent()
  : this(false)
  { }


  /// <summary>
  /// Gets raised after the text has changed.
  /// </summary>
  public event EventHandler? TextChanged;

  /// <summary>
  /// Gets raised after the value of <see cref="Language"/> has been changed.
  /// </summary>
  public event EventHandler? LanguageChanged;


  /// <summary>
  /// Returns a string representation of the instance.
  /// </summary>
  /// <returns>A string representation of the instance.</returns>
  public override string ToString()
  {
    return Text;
  }


  /// <summary>
  /// Gets a hash code.
  /// </summary>
  /// <returns>A hash code.</returns>
  public override int GetHashCode()
  {
    // This hashes the same two fields Equals compares, so equal instances hash alike. Both fields
    // are mutable, so an instance used as a dictionary key must not be edited.
    return HashCode.Combine(Text, Language);
  }

  /// <summary>
  /// Checks if the specified object is equal to this instance.
  /// </summary>
  /// <param name="obj">The object to check.</param>
  /// <returns>True if this object and <paramref name="obj"/> are equal, false otherwise.</returns>
  public override bool Equals(object? obj)
  {
    TextContent? txcon = obj as TextContent;
    return Equals(txcon);
  }

  /// <summary>
  /// Checks if the specified object is equal to this instance.
  /// </summary>
  /// <param name="txcon">The object to check.</param>
  /// <returns>True if this object and <paramref name="txcon"/> are equal, false otherwise.</returns>
  public bool Equals(TextContent? txcon)
  {
    if (txcon is null)
      return false;

    // An exact type match is required, so a derived instance never equals a base TextContent with
    // the same text and language.
    if (txcon.GetType() != GetType())
      return false;

    return Text == txcon.Text && Language == txcon.Language;
  }

  public static bool operator ==(TextContent? txcon1, TextContent? txcon2)
  {
    // (If both are null, or both are same instance, return true.)
    if (object.ReferenceEquals(txcon1, txcon2))
      return true;

    // Past the reference check, at most one side can be null.
    if (txcon1 is null || txcon2 is null)
      return false;

    return txcon1.Equals(txcon2);
  }

  public static bool operator !=(TextContent? txcon1, TextContent? txcon2)
  {
    return !(txcon1 == txcon2);
  }


  /// <summary>
  /// The text content.
  /// </summary>
  public string Text
  {
    get { return m_strText; }
    set
    {
      // The read-only check comes first, so a read-only instance throws before any validation
      // error.
      EnsureCanChangeText();

      // The length rule applies to the value as passed, before normalising. An empty string is
      // rejected unless AllowEmpty is set.
      PropertyValidator.ValidatePropertyString(nameof(Text), value,
        minLength: AllowEmpty ? 0 : 1, maxLength: int.MaxValue);

      // The normalised form is what gets stored, so reading Text may not return the exact string
      // assigned.
      string strTextNormalised = LanguageUtils.NormaliseText(value);
      m_strText = strTextNormalised;

      // This fires only after the new value is stored, so handlers read the new text.
      TextChanged?.Invoke(this, EventArgs.Empty);
    }
  }

  /// <summary>
  /// Whether <see cref="Text"/> is allowed to be an empty string.
  /// </summary>
  public bool AllowEmpty { get; }

  /// <summary>
  /// Whether the text content is empty.
  /// </summary>
  public bool IsEmpty
  {
    get { return Text.Length == 0; }
  }

  /// <summary>
  /// The language of the text in this instance.
  /// </summary>
  public Language Language
  {
    get { return m_lang; }
    set
    {
      m_lang = value;
      // This is raised on every assignment, even when the value is unchanged.
      LanguageChanged?.Invoke(this, EventArgs.Empty);
    }
  }

  /// <summary>
  /// Whether the text in this instance is read-only.
  /// </summary>
  public bool IsTextReadOnly { get; }

  /// <summary>
  /// The <see cref="TextRange"/> spanning the full <see cref="Text"/>.
  /// </summary>
  public TextRange FullRange
  {
    // Empty text gives TextRange.Empty, because a zero length yields the empty range.
    get { return TextRange.FromStartAndLength(0, Text.Length); }
  }


  /// <summary>
  /// Determines the language of <see cref="Text"/> and sets <see cref="Language"/> to that.
  /// </summary>
  public void DetermineLanguage()
  {
    Language = DetermineLanguageImpl(Text);
    LanguageChanged?.Invoke(this, EventArgs.Empty);
  }

  /// <summary>
  /// Copies the content of the provided instance to this instance.
  /// </summary>
  /// <param name="txconSource">The object to copy from.</param>
  public void CopyFrom(TextContent txconSource)
  {
    // This fails before either property is touched, so a read-only instance is left unchanged.
    EnsureCanChangeText();

    // Text is assigned before Language, so LanguageChanged handlers already see the new text.
    Text = txconSource.Text;
    Language = txconSource.Language;

    TextChanged?.Invoke(this, EventArgs.Empty);
    LanguageChanged?.Invoke(this, EventArgs.Empty);
  }

  /// <summary>
  /// Finds the occurrences of the specified character string in the current <see cref="Text"/>.
  /// </summary>
  /// <param name="strText">The character string to search for.</param>
  /// <param name="bCaseSensitive">Whether the operation is case-sensitive.</param>
  /// <returns>The <see cref="TextRange"/> values that indicate the positions of the occurrences of
  /// <paramref name="strText" /> if they are found; an empty list otherwise.</returns>
  public IReadOnlyList<TextRange> FindTextOccurrences(string strText, bool bCaseSensitive)
  {
    // Ordinal comparison avoids culture-specific matching. OrdinalIgnoreCase only folds case.
    var strComp = (bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
    var trs = new List<TextRange>();
    int iPos = -1;
    if (strText.Length == 0)
      return trs;
    
    while (true)
    {
      // Resuming the search at iPos + 1 finds overlapping matches. Searching "aa" in "aaa" yields
      // [0..1] and [1..2].
      iPos = Text.IndexOf(strText, iPos + 1, strComp);

      if (iPos == -1)
        break;

      var tr = TextRange.FromStartAndLength(iPos, strText.Length);
      trs.Add(tr);
    }

    return trs;
  }

  /// <summary>
  /// Gets the text in the specfied range.
  /// </summary>
  /// <param name="tr">The range.</param>
  /// <returns>The text in the range.</returns>
  public string GetTextFromRange(TextRange tr)
  {
    if (tr.IsEmpty)
      return string.Empty;

    // Start is never negative for a non-empty range, so the bounds check only needs End.
    if (!IsRangeInBounds(tr))
      throw new ArgumentOutOfRangeException($"The range {tr} is out of bounds.");

    var str = Text;
    int iStart = tr.Start;
    // This equals tr.Length. For [3..5] it is 6 - 3 = 3, giving Substring(3, 3).
    int iLength = (tr.End + 1) - iStart;
    return str.Substring(iStart, iLength);
  }

  /// <summary>
  /// Trims the text in the specified range from the left and right side, i.e. removes whitespace.
  /// </summary>
  /// <param name="tr">The range to trim.</param>
  /// <param name="chsToRemove">The characters to remove from the range;
  /// if null, the standard way of trimming (ISO whitespace character plus exception for some exotic cases) is used.
  /// </param>
  /// <returns>The trimmed range.</returns>
  public TextRange TrimRange(TextRange tr, IEnumerable<char>? chsToRemove = null)
  {
    if (tr.IsEmpty)
      return tr;

    chsToRemove ??= LanguageUtils.StandardTrimChars;
    // This throws ArgumentOutOfRangeException when tr lies outside Text.
    var strRange = GetTextFromRange(tr);

    var strTrimmed = strRange.Trim(chsToRemove.ToArray());

    // A range made only of trim characters collapses to Empty, not to a zero-length range at its
    // start.
    if (strTrimmed.Length == 0)
      return TextRange.Empty;

    // The trimmed text starts with a non-trim character, so its first occurrence cannot lie in the
    // stripped prefix. For text "  ab " and range [0..4], the trimmed "ab" is at index 2, giving
    // [2..3].
    int iIndexTrimmed = strRange.IndexOf(strTrimmed);

    var trNew = TextRange.FromStartAndLength(tr.Start + iIndexTrimmed, strTrimmed.Length);

    return trNew;
  }

  /// <summary>
  /// Trims the text in the specified range from the left side, i.e. removes whitespace.
  /// </summary>
  /// <param name="tr">The range to trim.</param>
  /// <param name="chsToRemove">The characters to remove from the range;
  /// if null, the standard way of trimming (ISO whitespace character plus exception for some exotic cases) is used.
  /// </param>
  /// <returns>The trimmed range.</returns>
  public TextRange TrimRangeStart(TextRange tr, IEnumerable<char>? chsToRemove = null)
  {
    if (tr.IsEmpty)
      return tr;

    chsToRemove ??= LanguageUtils.StandardTrimChars;
    var strRange = GetTextFromRange(tr);

    var strTrimmed = strRange.TrimStart(chsToRemove.ToArray());

    if (strTrimmed.Length == 0)
      return TextRange.Empty;

    // As in TrimRange, the first occurrence is the position right after the stripped prefix.
    int iIndexTrimmed = strRange.IndexOf(strTrimmed);

    var trNew = TextRange.FromStartAndLength(tr.Start + iIndexTrimmed, strTrimmed.Length);

    return trNew;
  }

  /// <summary>
  /// Trims the text in the specified range from the right side, i.e. removes whitespace.
  /// </summary>
  /// <param name="tr">The range to trim.</param>
  /// <param name="chsToRemove">The characters to remove from the range;
  /// if null, the standard way of trimming (ISO whitespace character plus exception for some exotic cases) is used.
  /// </param>
  /// <returns>The trimmed range.</returns>
  public TextRange TrimRangeEnd(TextRange tr, IEnumerable<char>? chsToRemove = null)
  {
    if (tr.IsEmpty)
      return tr;

    chsToRemove ??= LanguageUtils.StandardTrimChars;
    var strRange = GetTextFromRange(tr);

    var strTrimmed = strRange.TrimEnd(chsToRemove.ToArray());

    if (strTrimmed.Length == 0)
      return TextRange.Empty;

    // Trimming only the end leaves Start as it is; only the length shrinks.
    var trNew = TextRange.FromStartAndLength(tr.Start, strTrimmed.Length);

    return trNew;
  }

  /// <summary>
  /// Checks if the specifed range is in bounds relative to <see cref="Text"/>.
  /// </summary>
  /// <param name="tr">The range to check.</param>
  /// <returns>True if the range is in bounds, false otherwise.</returns>
  public bool IsRangeInBounds(TextRange tr)
  {
    if (tr.IsEmpty)
      return true;

    // A non-empty range always has 0 <= Start <= End, so only End needs checking. For a
    // 5-character text the last valid End is 4.
    return tr.End <= Text.Length - 1;
  }
  
  
  // IMPLEMENTATION
  
  
  /// <summary>
  /// Determines the language of the specified string.
  /// </summary>
  /// <param name="strText">The text to check.</param>
  /// <returns>The language of the specified string.</returns>
  /// <remarks>
  /// <para>Do not rename this in the hope of using a keyboard shortcut. There is ambiguity in
  /// an instance member with the same name.</para>
  /// </remarks>
  private static Language DetermineLanguageImpl(string strText)
  {
    var slprof = LanguageUtils.LanguageProfileUtils.DetermineLanguageFromText(strText);

    return LanguageUtils.SupportedLanguageToLanguage(slprof.Language);
  }
  
  /// <summary>
  /// Called before a text-change is undertaken.
  /// </summary>
  /// <exception cref="SemanticsException">If <see cref="IsTextReadOnly"/> is true.</exception>
  private void EnsureCanChangeText()
  {
    // This guards only text changes; Language stays writable on read-only instances.
    if (IsTextReadOnly)
      throw new SemanticsException("The text is read-only.");
  }


  private string m_strText;
  private Language m_lang;
}
