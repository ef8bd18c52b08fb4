namespace Eldevia.LogosLink.Common;

using System.Diagnostics.CodeAnalysis;

/// <summary>
/// A range of characters in some character sequence, i.e. a string.
/// </summary>
/// <remarks>
/// <para>A range of [3, 5] spans three characters starting at character at index 3 inclusive.</para>
/// <para>The empty range has a dedicated constructor and factory method with a default value for
/// <see cref="Start"/> of -1 and <see cref="End"/> of -1.</para>
/// <para>This struct is immutable.</para>
/// </remarks>
public readonly struct TextRange : IComparable
{
  /// <summary>
  /// The separator in serialisations.
  /// </summary>
  public const string Separator = "..";


  /// <summary>
  /// Creates the empty range.
  /// </summary>
  public static TextRange Empty
  {
    // All empty ranges compare equal, with Start and End both at -1.
    get { return new TextRange(true); }
  }

  /// <summary>
  /// Creates a range.
  /// </summary>
  /// <param name="iStart">The start of the range.</param>
  /// <param name="iEnd">The end of the range.</param>
  public static TextRange FromStartAndEnd(int iStart, int iEnd)
  {
    return new(iStart, iEnd);
  }

  /// <summary>
  /// Creates a range.
  /// </summary>
  /// <param name="iStart">The start of the range.</param>
  /// <param name="iLength">The length of the range.</param>
  public static TextRange FromStartAndLength(int iStart, int iLength)
  {
    // A zero length must map to Empty, because the constructor cannot hold End below Start. A
    // negative length still throws in the constructor.
    if (iLength == 0)
      return Empty;

    // The end is inclusive: start 3 with length 3 gives [3..5].
    return new(iStart, iStart + iLength - 1);
  }

  /// <summary>
  /// Creates a range that spans the union of the specified ranges.
  /// </summary>
  /// <param name="trs">The ranges of which to combine one range that spans the union.</param>
  /// <returns>The created range.</returns>
  public static TextRange FromUnion(params TextRange[] trs)
  {
    // Empty ranges add nothing to the union. No input, or only empty input, yields Empty.
    if (trs.Length == 0 || trs.All(tr => tr.IsEmpty))
      return Empty;

    var trsNonEmpty = trs.Where(tr => !tr.IsEmpty);
    // The result also covers any gaps between the inputs: [2..3] and [7..9] give [2..9].
    int iStart = trsNonEmpty.Min(tr => tr.Start);
    int iEnd = trsNonEmpty.Max(tr => tr.End);
    var tr = new TextRange(iStart, iEnd);
    return tr;
  }

  /// <summary>
  /// Creates a range that spans the union of the specified ranges.
  /// </summary>
  /// <param name="trs">The ranges of which to combine one range that spans the union.</param>
  /// <returns>The created range.</returns>
  public static TextRange FromUnion(IEnumerable<TextRange> trs)
  {
    return FromUnion(trs.ToArray());
  }

  /// <summary>
  /// Creates a range from its serialised string.
  /// </summary>
  /// <param name="strSerialised">The string to create the range from.</param>
  /// <returns>The created range.</returns>
  public static TextRange FromSerialised(string strSerialised)
  {
    // The empty range is serialised as the bare separator. "-1..-1" would not round-trip, because
    // the constructor rejects a negative start.
    if (strSerialised == Separator)
      return Empty;

    // "3..5" splits into "3" and "5". Any other number of parts, including "3..5..7", is rejected.
    var straStartEnd = strSerialised.Split(Separator);
    if (straStartEnd.Length != 2)
      throw new ArgumentException("Unexpected format in '" + strSerialised + "'.");

    if (!int.TryParse(straStartEnd[0], out int iStart))
      throw new ArgumentException("Unexpected format in '" + straStartEnd[0] + "'.");
    if (!int.TryParse(straStartEnd[1], out int iEnd))
      throw new ArgumentException("Unexpected format in '" + straStartEnd[1] + "'.");

    // A negative start or an End below Start throws ArgumentOutOfRangeException from the
    // constructor here, not ArgumentException.
    return FromStartAndEnd(iStart, iEnd);
  }


  private TextRange(bool bIsEmpty)
  {
    Start = -1;
    End = -1;
    IsEmpty = true;
  }

  private TextRange(int iStart, int iEnd)
  {
    // Every non-empty range keeps 0 <= Start <= End, so Length is at least 1. [4..4] is a single
    // character.
    ArgumentOutOfRangeException.ThrowIfNegative(iStart);
    ArgumentOutOfRangeException.ThrowIfLessThan(iEnd, iStart);

    Start = iStart;
    End = iEnd;
    IsEmpty = false;
  }


  /// <summary>
  /// Returns a string representation of the instance.
  /// </summary>
  /// <returns>A string representation of the instance.</returns>
  public override string ToString()
  {
    if (IsEmpty)
      return "(empty)";

    return $"[{Start}..{End} ({Length})]";
  }


  /// <summary>
  /// Gets a hashcode of this instance.
  /// </summary>
  /// <returns>The hashcode.</returns>
  public override int GetHashCode()
  {
    return HashCode.Combine(Start, End);
  }

  /// <summary>
  /// Compares this instance to the specified object.
  /// </summary>
  /// <param name="ob">The object to compare to.</param>
  /// <returns>True if the two object are equal, false otherwise.</returns>
  public override bool Equals([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] object? ob)
  {
    if (ob != null && ob is TextRange)
      return Equals((TextRange)ob);

    return false;
  }

  /// <summary>
  /// Compares this instance to the specified instance.
  /// </summary>
  /// <param name="tr">The instance to compare.</param>
  /// <returns>True if this instance and <paramref name="tr"/> are equal, false otherwise.</returns>
  public bool Equals(TextRange tr)
  {
    // && binds tighter than ||. Two empty ranges are equal, and an empty range never equals a
    // non-empty one because its -1 start never matches.
    return (tr.IsEmpty && IsEmpty || tr.Start == Start && tr.End == End);
  }


  /// <summary>
  /// Compares the specified TextRange objects for equality.
  /// </summary>
  /// <param name="tr1">The first object to compare.</param>
  /// <param name="tr2">The second object to compare.</param>
  /// <returns>True if they are equals, false otherwise.</returns>
  public static bool operator ==(TextRange tr1, TextRange tr2)
  {
    return tr1.Equals(tr2);
  }

  /// <summary>
  /// Compares the specified TextRange objects for non-equality.
  /// </summary>
  /// <param name="tr1">The first object to compare.</param>
  /// <param name="tr2">The second object to compare.</param>
  /// <returns>True if they are not equals, false otherwise.</returns>
  public static bool operator !=(TextRange tr1, TextRange tr2)
  {
    return !(tr1 == tr2);
  }


  /// <summary>
  /// Compares the value of this TextRange object to another TextRange object for sort order relation.
  /// </summary>
  /// <param name="obj">An TextRange to compare with the present one.</param>
  /// <returns>A greater than zero number if this instance specifies a position following <paramref name="obj"/>
  /// or if <paramref name="obj"/> is not a TextRange, 0 if the two instances specify the same position, and
  /// a negative number if this instance specifies a position before <paramref name="obj"/>.</returns>
  public int CompareTo(object? obj)
  {
    // Only Start is compared, so [2..3] and [2..8] sort as equal even though Equals says they
    // differ. Empty starts at -1 and so sorts before every non-empty range.
    if (obj is not null && obj is TextRange)
      return Start.CompareTo(((TextRange)obj).Start);

    // Anything that is not a TextRange, null included, sorts before this instance.
    return 1;
  }

  /// <summary>
  /// Greater than operator for TextRange objects.
  /// </summary>
  /// <param name="tr1">The first object to compare.</param>
  /// <param name="tr2">The second object to compare with the first one.</param>
  /// <returns>True if <paramref name="tr1" /> specifies a range that starts after <paramref name="tr2" />.</returns>
  public static bool operator >(TextRange tr1, TextRange tr2)
  {
    return tr1.CompareTo(tr2) > 0;
  }

  /// <summary>
  /// Less than operator for TextRange objects.
  /// </summary>
  /// <param name="tr1">The first object to compare.</param>
  /// <param name="tr2">The second object to compare with the first one.</param>
  /// <returns>True if <paramref name="tr1" /> specifies a range that starts before <paramref name="tr2" />.</returns>
  public static bool operator <(TextRange tr1, TextRange tr2)
  {
    return tr1.CompareTo(tr2) < 0;
  }

  /// <summary>
  /// Greater than or equals operator for TextRange objects.
  /// </summary>
  /// <param name="tr1">The first object to compare.</param>
  /// <param name="tr2">The second object to compare with the first one.</param>
  /// <returns>True if <paramref name="tr1" /> specifies a range that starts after or at the same position
  /// as <paramref name="tr2" />.</returns>
  public static bool operator >=(TextRange tr1, TextRange tr2)
  {
    return tr1.CompareTo(tr2) >= 0;
  }

  /// <summary>
  /// Less than or equals operator for TextRange objects.
  /// </summary>
  /// <param name="tr1">The first object to compare.</param>
  /// <param name="tr2">The second object to compare with the first one.</param>
  /// <returns>True if <paramref name="tr1" /> specifies a range that starts before or at the same position
  /// as <paramref name="tr2" />.</returns>
  public static bool operator <=(TextRange tr1, TextRange tr2)
  {
    return tr1.CompareTo(tr2) <= 0;
  }


  /// <summary>
  /// The start of the range.
  /// </summary>
  /// <remarks>
  /// <para>This value is -1 for the <see cref="Empty"/> value.</para>
  /// </remarks>
  public int Start { get; }

  /// <summary>
  /// The end of the range.
  /// </summary>
  /// <remarks>
  /// <para>This value is -1 for the <see cref="Empty"/> value.</para>
  /// </remarks>
  public int End { get; }

  /// <summary>
  /// The length of the range.
  /// </summary>
  /// <remarks>
  /// <para>This value is 0 for the <see cref="Empty"/> value.</para>
  /// </remarks>
  public int Length
  {
    get
    {
      if (IsEmpty)
        return 0;

      // Both ends are inclusive: [3..5] has length 3.
      return End - Start + 1;
    }
  }

  /// <summary>
  /// Whether this instance is empty.
  /// </summary>
  /// <remarks>
  /// <para>Regardless of the value of this property, <see cref="Start"/> and <see cref="End"/>
  /// are always defined.</para>
  /// </remarks>
  public bool IsEmpty { get; }

  /// <summary>
  /// The serialised representation.
  /// </summary>
  public string AsSerialisable
  {
    get
    {
      if (IsEmpty)
        return Separator;

      // [3..5] gives "3..5", which FromSerialised reads back.
      return $"{Start}{Separator}{End}";
    }
  }


  /// <summary>
  /// Shifts the range.
  /// </summary>
  /// <param name="iAmount">The amount to shift this range with.</param>
  /// <returns>The resulting range.</returns>
  public TextRange Shift(int iAmount)
  {
    // An empty range stays empty. A shift that makes Start negative throws.
    return FromStartAndLength(Start + iAmount, Length);
  }

  /// <summary>
  /// Splits this range at the specified index.
  /// </summary>
  /// <param name="iPosition">The poition to split the range at.</param>
  /// <returns>A tuple with two <see cref="TextRange"/> objects. The first one comes first.</returns>
  /// <exception cref="ArgumentOutOfRangeException">
  /// <para>- When <paramref name="iPosition"/> is negative or larger than <see cref="Length"/>.</para>
  /// </exception>
  public (TextRange, TextRange) Split(int iPosition)
  {
    if (iPosition < 0 || iPosition > Length)
      throw new ArgumentOutOfRangeException(nameof(iPosition));

    if (iPosition == 0)
      return (TextRange.Empty, this);

    if (iPosition == Length)
      return (this, TextRange.Empty);

    // The position counts from Start, not from index 0. [10..14] split at 2 gives [10..11] and
    // [12..14].
    var tr1 = FromStartAndLength(Start, iPosition);
    var tr2 = FromStartAndEnd(Start + iPosition, End);
    return (tr1, tr2);
  }

  /// <summary>
  /// Converts the position of the range from relative to absolute.
  /// </summary>
  /// <param name="trBase">The base range.</param>
  /// <returns>The resulting range.</returns>
  /// <remarks>
  /// <para>This is useful as a complement to <see cref="AbsoluteToRelative"/>.</para>
  /// </remarks>
  public TextRange RelativeToAbsolute(TextRange trBase)
  {
    // [1..2] relative to base [10..20] becomes [11..12]. AbsoluteToRelative reverses this.
    return FromStartAndLength(Start + trBase.Start, Length);
  }

  /// <summary>
  /// Converts the position of the range from absolute to relative.
  /// </summary>
  /// <param name="trBase">The base range.</param>
  /// <returns>The resulting range.</returns>
  /// <remarks>
  /// <para>This is useful as a complement to <see cref="RelativeToAbsolute"/>.</para>
  /// </remarks>
  public TextRange AbsoluteToRelative(TextRange trBase)
  {
    // For a non-empty range that starts before trBase this throws, because the relative start
    // would be negative.
    return FromStartAndLength(Start - trBase.Start, Length);
  }

  /// <summary>
  /// Takes when this instance includes the specified range.
  /// </summary>
  /// <param name="tr">The range to take.</param>
  /// <returns>True when this instance includes <paramref name="tr"/>, false otherwise.</returns>
  /// <remarks>
  /// <para>Returns false when <paramref name="tr" /> is <see cref="Empty"/>.</para>
  /// <para>This instance includes itself.</para>
  /// </remarks>
  public bool Includes(TextRange tr)
  {
    // Both ends are inclusive, so a range with an equal start or equal end still counts as
    // included.
    return (this.Start <= tr.Start && !(End < tr.End));
  }

  /// <summary>
  /// Takes when this instance overlaps the specified range.
  /// </summary>
  /// <param name="tr">The range to take.</param>
  /// <returns>True when this instance overlaps <paramref name="tr"/>, false otherwise.</returns>
  /// <remarks>
  /// <para>Returns false when exactly one of the instances is <see cref="Empty"/>.</para>
  /// <para>This instance overlaps itself.</para>
  /// </remarks>
  public bool Overlaps(TextRange tr)
  {
    // With inclusive ends, [0..2] and [2..4] overlap, while the adjacent [0..1] and [2..3] do not.
    return !(Start > tr.End || tr.Start > End);
  }
}
