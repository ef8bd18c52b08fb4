/*
 * Holds a normalised, length-checked string with its language, and raises TextChanged or
 * LanguageChanged on each assignment. Prepend, insert and remove first walk the owning container's
 * stored text ranges through the StoredTextRangeInfoAbstract delegates. They shift every range
 * lying after the edit by the length change and only then replace the text, so TextChanged
 * handlers see ranges already moved. While ranges move, IsSettingText is true on the container's
 * TextContent. Ranges are inclusive: End is the last character's index, as the length End + 1 -
 * Start in GetTextFromRange shows.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common.TextProcessing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.Common
{
  /// <summary>
  /// Type used to contain text and language information. Typically part of DocumentElement.
  /// </summary>
  public class TextContent
  {
    // Private fields
    private string m_strText;
    private Language m_langLanguage;
    /// <summary>
    /// CopyFrom also compares this by reference to decide whether the read-only check applies.
    /// </summary>
    private readonly IContainsText m_contx;
    // Public constructors
    public TextContent(IContainsText contx, string strText, Language lang, bool bIsTextReadOnly, bool bAllowEmpty)
    {
      IsSettingText = false;
      m_contx = contx;
      // AllowEmpty is set before Text because the Text setter reads it for the minimum length.
      // IsTextReadOnly is still false at that point, so even read-only content accepts its initial
      // text.
      AllowEmpty = bAllowEmpty;
      Text = strText;
      IsTextReadOnly = bIsTextReadOnly;
      Language = lang;
    }
    public TextContent(IContainsText contx, string strText, Language lang, bool bAllowEmpty) : this(contx, strText, lang, false, bAllowEmpty)
    {
    }
    public TextContent(TextContent txconSource, bool bIsTextReadOnly, bool bAllowEmpty) : this(txconSource.m_contx, txconSource.Text, txconSource.Language, bIsTextReadOnly, bAllowEmpty)
    {
    }
    public TextContent(IContainsText contx, string strText, bool bIsTextReadOnly, bool bAllowEmpty) : this(contx, strText, Language.Unknown, bIsTextReadOnly, bAllowEmpty)
    {
      // The chained constructor first sets Language to Unknown; it is then replaced by detection
      // run on the already normalised Text.
      Language = DetermineLanguageImpl(Text);
    }
    public TextContent(IContainsText contx, string strText, bool bAllowEmpty) : this(contx, strText, false, bAllowEmpty)
    {
    }
    public TextContent(IContainsText contx, string strText, Language lang) : this(contx, strText, lang, false, true)
    {
    }
    public TextContent(IContainsText contx, string strText) : this(contx, strText, false, true)
    {
    }
    public TextContent(IContainsText contx, bool bIsTextReadOnly) : this(contx, string.Empty, Language.Unknown, bIsTextReadOnly, true)
    {
    }
    public TextContent(IContainsText contx) : this(contx, false)
    {
    }
    /// <summary>
    /// Text held outside any container; the methods that shift stored ranges need a container.
    /// </summary>
    public TextContent(string strText, Language lang, bool bIsTextReadOnly, bool bAllowEmpty) : this(null, strText, lang, bIsTextReadOnly, bAllowEmpty)
    {
    }
    public TextContent(string strText, Language lang) : this(strText, lang, false, true)
    {
    }
    public TextContent() : this(string.Empty, Language.Unknown, false, true)
    {
    }
    // Public events
    public event EventHandler TextChanged;
    public event EventHandler LanguageChanged;
    // Public methods
    public override string ToString() => Text;
    /// <summary>
    /// Combines the same two values Equals compares, so equal instances hash alike; container,
    /// flags and handlers are ignored.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(Text, Language);
    public override bool Equals(object obj)
    {
      TextContent txcon = obj as TextContent;
      return Equals(txcon);
    }
    public bool Equals(TextContent txcon)
    {
      if (txcon is null)
      {
        return false;
      }
      // The exact runtime types must match, so an instance of a derived type never equals a base
      // instance, even with identical text and language.
      if (txcon.GetType() != GetType())
      {
        return false;
      }
      return Text == txcon.Text && Language == txcon.Language;
    }
    public static bool operator ==(TextContent txcon1, TextContent txcon2)
    {
      // Nulls are settled here, so Equals is never called on a null instance.
      if (txcon1 is null && txcon2 is null)
      {
        return true;
      }
      if (txcon1 is null || txcon2 is null)
      {
        return false;
      }
      return txcon1.Equals(txcon2);
    }
    public static bool operator !=(TextContent txcon1, TextContent txcon2)
    {
      return !(txcon1 == txcon2);
    }
    // Public properties
    public string Text
    {
      get => m_strText;
      set
      {
        EnsureCanChangeText();
        // Length must lie between 0 (1 when AllowEmpty is false) and Globals.ContentMaxLength. It
        // is checked on the raw value before normalisation, and a failing check leaves the old
        // text in place.
        PropertyValidator.ValidatePropertyString(nameof(Text), value, AllowEmpty ? 0 : 1, Globals.ContentMaxLength);
        m_strText = LanguageUtils.NormaliseText(value);
        TextChanged?.Invoke(this, EventArgs.Empty);
      }
    }
    public bool AllowEmpty { get; }
    public bool IsEmpty => Text.Length == 0;
    public Language Language
    {
      get => m_langLanguage;
      set
      {
        m_langLanguage = value;
        // Raised on every assignment, even when the value is unchanged.
        LanguageChanged?.Invoke(this, EventArgs.Empty);
      }
    }
    public bool IsTextReadOnly { get; }
    public TextRange FullRange => TextRange.FromStartAndLength(0, Text.Length);
    // Internal properties
    internal bool IsSettingText { get; set; }
    // This is needed because the notifications would be triggered prior to adjustment of offsets of all ranges, which causes major problems.
    public void PrependText(string strText)
    {
      // The prefix is normalised before its length is taken, so ranges shift by the normalised
      // length. Prepending "ab" passes 2 to every stored object's update delegate, because all
      // existing text moves right.
      strText = LanguageUtils.NormaliseText(strText, false);
      int iLength = strText.Length;
      m_contx.TextContent.IsSettingText = true;
      foreach (StoredTextRangeInfoAbstract stri in m_contx.GetOwnerStoredTextRangeInfos())
      {
        foreach (object o in stri.ObjectsAbstract)
        {
          stri.UpdateRangeAbstract(o, iLength);
        }
      }
      // The flag is cleared before the text is replaced, so TextChanged fires with IsSettingText
      // false.
      m_contx.TextContent.IsSettingText = false;
      SetTextInternal(strText + Text);
    }
    public void AppendText(string strText)
    {
      // Appending leaves every existing offset valid, so no stored range is visited.
      strText = LanguageUtils.NormaliseText(strText, false);
      SetTextInternal(Text + strText);
    }
    public void InsertText(int iInsertPosition, string strTextToInsert)
    {
      // The list is fetched once and reused, so the overlap check and the shift pass see the same
      // stores.
      IReadOnlyList<StoredTextRangeInfoAbstract> stris = m_contx.GetOwnerStoredTextRangeInfos();
      foreach (StoredTextRangeInfoAbstract stri in stris)
      {
        foreach (object o in stri.ObjectsAbstract)
        {
          TextRange trOther = stri.GetRangeAbstract(o);
          // Any stored range whose inclusive span touches the position blocks the insert. A range
          // 3..7 rejects positions 3 through 7, while 8 is allowed. Nothing is changed before this
          // check passes.
          if (trOther.Start <= iInsertPosition && trOther.End >= iInsertPosition)
          {
            throw new InvalidOperationException("Text cannot be inserted at this position because there are overlapping stored ranges.");
          }
        }
      }
      strTextToInsert = LanguageUtils.NormaliseText(strTextToInsert, false);
      int iLength = strTextToInsert.Length;
      m_contx.TextContent.IsSettingText = true;
      foreach (StoredTextRangeInfoAbstract stri in stris)
      {
        foreach (object o in stri.ObjectsAbstract)
        {
          // Since no range contains the position, the remaining ones lie wholly before or after
          // it. Inserting "xy" at 10 passes 2 for a range starting at 12 and leaves a range ending
          // at 9 alone.
          if (stri.GetRangeAbstract(o).Start >= iInsertPosition)
          {
            stri.UpdateRangeAbstract(o, iLength);
          }
        }
      }
      m_contx.TextContent.IsSettingText = false;
      SetTextInternal(Text.Substring(0, iInsertPosition) + strTextToInsert + Text.Substring(iInsertPosition));
    }
    public void RemoveTextRange(TextRange trToRemove)
    {
      IReadOnlyList<StoredTextRangeInfoAbstract> stris = m_contx.GetOwnerStoredTextRangeInfos();
      foreach (StoredTextRangeInfoAbstract stri in stris)
      {
        foreach (object o in stri.ObjectsAbstract)
        {
          TextRange trOther = stri.GetRangeAbstract(o);
          // Removal is refused if any stored range overlaps the removed span, so no stored range
          // is ever cut.
          if (trOther.Overlaps(trToRemove))
          {
            throw new InvalidOperationException("The text range cannot be removed because there are overlapping stored ranges.");
          }
        }
      }
      // The negative length makes the update delegates shift left; removing a 4-character span
      // passes -4.
      int iLength = -trToRemove.Length;
      m_contx.TextContent.IsSettingText = true;
      foreach (StoredTextRangeInfoAbstract stri in stris)
      {
        foreach (object o in stri.ObjectsAbstract)
        {
          // Only ranges starting at or after the removed span's End move; earlier ones keep their
          // offsets.
          if (stri.GetRangeAbstract(o).Start >= trToRemove.End)
          {
            stri.UpdateRangeAbstract(o, iLength);
          }
        }
      }
      m_contx.TextContent.IsSettingText = false;
      SetTextInternal(Text.Remove(trToRemove.Start, trToRemove.Length));
    }
    public void CleanUpText(TextCleaningOptions txcop = null)
    {
      EnsureCanChangeText();
      if (txcop == null)
      {
        // By default, cleaning options are built from the current Language.
        txcop = new TextCleaningOptions(Language);
      }
      string strCleanedText = Text;
      TextCleaner tcln = new TextCleaner(strCleanedText, txcop);
      strCleanedText = tcln.CleanUp();
      // Replaces the text without visiting stored ranges; the result is re-validated, so cleaning
      // to empty throws when AllowEmpty is false.
      SetTextInternal(strCleanedText);
    }
    public IReadOnlyList<TextRange> FindTextOccurrences(string strText, bool bCaseSensitive)
    {
      StringComparison scType = bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
      List<TextRange> trs = new List<TextRange>();
      int iLastIndex = -1;
      // An empty search string would match at every index, so it yields an empty list.
      if (strText.Length == 0)
      {
        return trs;
      }
      while (true)
      {
        // The search resumes one past the last match start, so overlapping matches are all found:
        // "aa" in "aaa" gives starts 0 and 1.
        iLastIndex = Text.IndexOf(strText, iLastIndex + 1, scType);
        if (iLastIndex == -1)
        {
          break;
        }
        TextRange tr = TextRange.FromStartAndLength(iLastIndex, strText.Length);
        trs.Add(tr);
      }
      return trs;
    }
    public bool IsRangeInBounds(TextRange tr)
    {
      if (tr.IsEmpty)
      {
        return true;
      }
      // Because End is inclusive, for "hello" an End of 4 passes and 5 fails; Start is not checked
      // here.
      return tr.End <= Text.Length - 1;
    }
    public string GetTextFromRange(TextRange tr)
    {
      if (tr.IsEmpty)
      {
        return string.Empty;
      }
      if (!IsRangeInBounds(tr))
      {
        throw new ArgumentOutOfRangeException($"The range {tr} is out of bounds.");
      }
      string strText = Text;
      // A range 2..4 of "hello" gives length 4 + 1 - 2 = 3, so "llo".
      return strText.Substring(tr.Start, tr.End + 1 - tr.Start);
    }
    public TextRange TrimRange(TextRange tr, IEnumerable<char> chsToRemove = null)
    {
      if (tr.IsEmpty)
      {
        return tr;
      }
      chsToRemove ??= LanguageUtils.StandardTrimChars;
      string strRange = GetTextFromRange(tr);
      string strResult = strRange.Trim(chsToRemove.ToArray());
      if (strResult.Length == 0)
      {
        // A range made only of trim characters collapses to TextRange.Empty.
        return TextRange.Empty;
      }
      // Every character before the kept part is a trim character, so the first match sits at the
      // number of removed leading characters: "  ab " gives "ab" at offset 2, and the new range
      // starts at Start + 2.
      int iOffset = strRange.IndexOf(strResult);
      return TextRange.FromStartAndLength(tr.Start+iOffset, strResult.Length);
    }
    public TextRange TrimRangeStart(TextRange tr, IEnumerable<char> chsToRemove = null)
    {
      if (tr.IsEmpty)
      {
        return tr;
      }
      chsToRemove ??= LanguageUtils.StandardTrimChars;
      string strRange = GetTextFromRange(tr);
      string strResult = strRange.TrimStart(chsToRemove.ToArray());
      if (strResult.Length == 0)
      {
        return TextRange.Empty;
      }
      int iOffset = strRange.IndexOf(strResult);
      return TextRange.FromStartAndLength(tr.Start + iOffset, strResult.Length);
    }
    public TextRange TrimRangeEnd(TextRange tr, IEnumerable<char> chsToRemove = null)
    {
      if (tr.IsEmpty)
      {
        return tr;
      }
      chsToRemove ??= LanguageUtils.StandardTrimChars;
      string strRange = GetTextFromRange(tr);
      string strResult = strRange.TrimEnd(chsToRemove.ToArray());
      if (strResult.Length == 0)
      {
        return TextRange.Empty;
      }
      // Only trailing characters go, so Start is kept and only the length shrinks.
      return TextRange.FromStartAndLength(tr.Start, strResult.Length);
    }
    public void DetermineLanguage()
    {
      Language = DetermineLanguageImpl(Text);
      // The Language setter has already raised LanguageChanged, so handlers receive it twice per
      // call.
      LanguageChanged?.Invoke(this, EventArgs.Empty);
    }
    public void CopyFrom(TextContent txconSource)
    {
      // The read-only check is skipped when both share the same container, including when both
      // have none.
      if (!ReferenceEquals(txconSource.m_contx, m_contx))
      {
        EnsureCanChangeText();
      }
      SetTextInternal(txconSource.Text);
      Language = txconSource.Language;
      // SetTextInternal and the Language setter have already raised their events, so handlers see
      // each event twice here.
      TextChanged?.Invoke(this, EventArgs.Empty);
      LanguageChanged?.Invoke(this, EventArgs.Empty);
    }
    // Private methods
    private static Language DetermineLanguageImpl(string strText)
    {
      return LanguageUtils.SupportedLanguageToLanguage(LanguageUtils.LanguageProfileUtils.DetermineLanguageFromText(strText).Language);
    }
    private void SetTextInternal(string strText)
    {
      // The same bounds as the public setter are applied, so every edit path rejects over-long
      // text or empty text that is not allowed.
      PropertyValidator.ValidatePropertyString(nameof(Text), strText, AllowEmpty ? 0 : 1, Globals.ContentMaxLength);
      strText = LanguageUtils.NormaliseText(strText);
      m_strText = strText;
      TextChanged?.Invoke(this, EventArgs.Empty);
    }
    private void EnsureCanChangeText()
    {
      if (IsTextReadOnly)
      {
        throw new SemanticsException("The text is read-only.");
      }
    }
  }
}
