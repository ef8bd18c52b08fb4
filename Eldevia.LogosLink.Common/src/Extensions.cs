using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Common;

/// <summary>
/// Provide common string-related utilities and other collection-related utilities.
/// </summary>
public static class Extensions
{
  /// <summary>
  /// Determine whether a specified range is within the bounds of a specified string, regardless of whether the
  /// string is <c>null</c>.
  /// </summary>
  /// <param name="str">
  /// The string in which range must be within bounds; may be <c>null</c>.
  /// </param>
  /// <param name="tr">
  /// The range to check against the bounds of <c>str</c>.
  /// </param>
  /// <returns>
  /// A value indicating whether <paramref name="tr"/> is within the bounds of <paramref name="str"/>.
  /// If <paramref name="tr"/> is an empty range, the method returns <c>true</c> regardless of whether
  /// <paramref name="str"/> is <c>null</c>.
  /// </returns>
  public static bool IsRangeInBounds(this string? str, TextRange tr)
  {
    // An empty range needs no string at all, so this check must come before str is dereferenced; a
    // null string with a non-empty range returns false.
    if (tr.IsEmpty) return true;
    // End is inclusive, so the last valid End is Length - 1; for "abc" End 2 is in bounds and End
    // 3 is not. Start is not checked here.
    return str is not null && tr.End <= str.Length - 1;
  }

  /// <summary>
  /// Retrieve a substring of a specified string that corresponds to the text within a specified range.
  /// </summary>
  /// <param name="str">
  /// The string from which the substring is retrieved; may not be <c>null</c>.
  /// </param>
  /// <param name="tr">
  /// The range of text covered by the substring to retrieve.
  /// If <paramref name="tr"/> is an empty range, the method returns an empty string.
  /// </param>
  /// <exception cref="ArgumentOutOfRangeException">
  /// <paramref name="tr"/> is not an empty range and lies beyond the bounds of <paramref name="str"/>.
  /// </exception>
  public static string GetSubstringFromRange(this string str, TextRange tr)
  {
    // Checked first so that an empty range never reaches Substring, whose length would otherwise
    // come from End and Start of the empty range.
    if (tr.IsEmpty) return string.Empty;
    // Only the upper bound is checked; a negative Start would still reach Substring and throw
    // there.
    if (!str.IsRangeInBounds(tr)) throw new ArgumentOutOfRangeException($"The range {tr} is out of bounds.");
    // End is inclusive, hence the + 1: Start 2 and End 4 give a length of 3.
    return str.Substring(tr.Start, tr.End + 1 - tr.Start);
  }

  /// <summary>
  /// Find all case-sensitive or case-insensitive ordinal occurrences of a specified string within another
  /// specified string.
  /// </summary>
  /// <param name="str">
  /// The string within which string <paramref name="strToFind"/> is to be found.
  /// </param>
  /// <param name="strToFind">
  /// The string to be searched for within string <paramref name="str"/>.
  /// </param>
  /// <param name="bCaseSensitive">
  /// A value indicating whether occurrences of string <paramref name="strToFind"/> within string
  /// <paramref name="str"/> should be matched case-sensitively.
  /// </param>
  /// <returns>
  /// A list of ranges of text within string <paramref name="str"/> for occurrences of string
  /// <paramref name="strToFind"/>, possibly empty but never <c>null</c>.
  /// </returns>
  public static IReadOnlyList<TextRange> FindOccurrences(this string str, string strToFind, bool bCaseSensitive)
  {
    // Both choices are ordinal, so matching never depends on the current culture.
    StringComparison sc = bCaseSensitive
      ? StringComparison.Ordinal
      : StringComparison.OrdinalIgnoreCase;
    List<TextRange> absOccurrences = new();
    // Starts at -1 so that the first search begins at index 0 after the increment.
    int iStart = -1;
    while (iStart < str.Length)
    {
      // Resuming one past the previous start finds overlapping occurrences: "aa" in "aaa" yields
      // ranges at 0 and 1. An empty strToFind matches at every index up to Length, and the loop
      // ends once a match is found at Length.
      iStart = str.IndexOf(strToFind, iStart + 1, sc);
      if (iStart == -1) break;
      // The range is built from the original length of strToFind, which with case-insensitive
      // matching is assumed to cover the same number of characters in str.
      TextRange tr = TextRange.FromStartAndLength(iStart, strToFind.Length);
      absOccurrences.Add(tr);
    }
    return absOccurrences;
  }

  /// <summary>
  /// Find the first case-sensitive or case-insensitive ordinal occurrence of a specified string within another
  /// specified string.
  /// </summary>
  /// <param name="str">
  /// The string within which string <paramref name="strToFind"/> is to be found.
  /// </param>
  /// <param name="strToFind">
  /// The string to be searched for within string <paramref name="str"/>.
  /// </param>
  /// <param name="bCaseSensitive">
  /// A value indicating whether occurrences of string <paramref name="strToFind"/> within string
  /// <paramref name="str"/> should be matched case-sensitively.
  /// </param>
  /// <returns>
  /// A range of text within string <paramref name="str"/> for the first occurrence of string
  /// <paramref name="strToFind"/> if there is any; the empty range if there are no occurrences.
  /// </returns>
  public static TextRange FindFirstOccurrence(this string str, string strToFind, bool bCaseSensitive)
  {
    // All occurrences are collected even though only the first is used, so the cost is that of a
    // full scan.
    IReadOnlyList<TextRange> aOccurrences = str.FindOccurrences(strToFind, bCaseSensitive);
    return aOccurrences.Count == 0 ? TextRange.Empty : aOccurrences[0];
  }

  /// <summary>
  /// Retrieve the value associated with a specified identifier from a dictionary indexed by elements with
  /// identifiers.
  /// </summary>
  /// <typeparam name="TKey">
  /// The type of dictionary keys, which must be elements with identifiers.
  /// </typeparam>
  /// <typeparam name="TValue">
  /// The type of dictionary values.
  /// </typeparam>
  /// <param name="dic">
  /// The dictionary from which the value is to be retrieved; may not be <c>null</c>.
  /// </param>
  /// <param name="strIdentifier">
  /// The identifier for which the value is to be retrieved; may not be <c>null</c>.
  /// </param>
  /// <returns>
  /// The value associated with identifier <paramref name="strIdentifier"/>; may be <c>null</c> if
  /// <typeparamref name="TValue"/> is a nullable type.
  /// </returns>
  public static TValue GetByIdentifier<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dic,
    string strIdentifier) where TKey : IdentifiedElement =>
    dic.First(kvp => kvp.Key.Identifier == strIdentifier).Value;

  /// <summary>
  /// Retrieve the value associated with an identifier matching the one of a specified key from a dictionary
  /// indexed by elements with identifiers.
  /// </summary>
  /// <typeparam name="TKey">
  /// The type of dictionary key and parameter <paramref name="key"/>, which must be elements with identifiers.
  /// </typeparam>
  /// <typeparam name="TValue">
  /// The type of dictionary values.
  /// </typeparam>
  /// <param name="dic">
  /// The dictionary from which the value is to be retrieved; may not be <c>null</c>.
  /// </param>
  /// <param name="key">
  /// The key from whom the identifier is to be extracted for the value to retrieve; may not be <c>null</c>.
  /// </param>
  /// <returns>
  /// The value associated with the identifier of key <paramref name="key"/>; may be <c>null</c> if
  /// <typeparamref name="TValue"/> is a nullable type.
  /// </returns>
  public static TValue GetByIdentifier<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dic, TKey key)
    where TKey : IdentifiedElement => dic.First(kvp => kvp.Key.Identifier == key.Identifier).Value;

  /// <summary>
  /// Retrieve the value or values associated with identifiers matching those of two specified keys, one of which
  /// must be of a generic concrete subtype of <see cref="IdentifiedElement"/> and both of which may not be
  /// <c>null</c>, from an unordered pair set of keys with identifiers.
  /// </summary>
  /// <typeparam name="TKey">
  /// The general type of the keys of the unordered pair set, which must be a sealed class or a struct that
  /// extends <see cref="IdentifiedElement"/>.
  /// </typeparam>
  /// <typeparam name="TValue">
  /// The type of the unordered pair set values.
  /// </typeparam>
  /// <param name="upset">
  /// The unordered pair set from which the value or values are to be retrieved; may not be <c>null</c>.
  /// </param>
  /// <param name="key1">
  /// The first key from whom an identifier is to be extracted for the value or values to retrieve; may not be
  /// <c>null</c> but need not be of a concrete subtype of <see cref="IdentifiedElement"/>.
  /// </param>
  /// <param name="key2">
  /// The second key from whom an identifier is to be extracted for the value or values to retrieve; may not be
  /// <c>null</c> but need not be of a concrete subtype of <see cref="IdentifiedElement"/>.
  /// </param>
  /// <returns>
  /// An enumerable of the values, possibly empty but never <c>null</c>,
  /// associated with the unordered pair of identifiers of the keys <paramref name="key1"/> and
  /// <paramref name="key2"/>; they may be <c>null</c> if <typeparamref name="TValue"/> is a nullable type.
  /// </returns>
  public static IEnumerable<TValue> GetByIdentifier<TKey, TValue>(this UnorderedPairSet<TKey, TValue> upset,
    TKey key1, TKey key2) where TKey : IdentifiedElement =>
    from kvp in upset
    where kvp.Key.Item1.Identifier == key1.Identifier && kvp.Key.Item2.Identifier == key2.Identifier ||
          kvp.Key.Item1.Identifier == key2.Identifier && kvp.Key.Item2.Identifier == key1.Identifier
    select kvp.Value;

  /// <summary>
  /// Establish the sum of particular child record values associated with particular parent keys in an
  /// aggregation of dictionaries.
  /// </summary>
  /// <typeparam name="TKey">
  /// The type of the parent keys.
  /// </typeparam>
  /// <typeparam name="TRecord">
  /// The type of the child records associated with parent keys.
  /// </typeparam>
  /// <param name="dicsData">
  /// The aggregation of dictionaries operated upon; may not be <c>null</c>.
  /// </param>
  /// <param name="key">
  /// The particular parent key for which the values the sum of which is to be established are associated with
  /// child records; may not be <c>null</c>.
  /// </param>
  /// <param name="funcGetValue">
  /// The function to apply to a child record with a parent record of which is associated parent key
  /// <paramref name="key"/> to establish a value; may not be <c>null</c>.
  /// </param>
  /// <returns>
  /// The sum of values established by applying function <paramref name="funcGetValue"/> to the child records found
  /// to be associated with parent key <paramref name="key"/>, or the empty sum of 0.
  /// </returns>
  public static int AggregatedRecordSum<TKey, TRecord>(IEnumerable<IReadOnlyDictionary<TKey, TRecord>> dicsData,
    TKey key, Func<TRecord, int> funcGetValue)
  {
    // The capacity is the number of dictionaries, an upper bound since each dictionary adds at
    // most one value; Count() enumerates dicsData once more before the loop does.
    List<int> ai = new(dicsData.Count());
    foreach (IReadOnlyDictionary<TKey, TRecord> dic in dicsData)
      if (dic.TryGetValue(key, out TRecord? record)) ai.Add(funcGetValue(record));
    // No matching record at all gives an empty list, whose sum is 0; an int sum that exceeds
    // int.MaxValue throws OverflowException.
    return ai.Sum();
  }

  /// <summary>
  /// Establish the sum of particular child record values associated with particular parent keys in an
  /// aggregation of dictionaries.
  /// </summary>
  /// <typeparam name="TKey">
  /// The type of the parent keys.
  /// </typeparam>
  /// <typeparam name="TRecord">
  /// The type of the child records associated with parent keys.
  /// </typeparam>
  /// <param name="dicsData">
  /// The enumerable of aggregation of dictionaries operated upon; may not be <c>null</c>.
  /// </param>
  /// <param name="key">
  /// The particular parent key for which the values the sum of which is to be established are associated with
  /// child records; may not be <c>null</c>.
  /// </param>
  /// <param name="funcGetValue">
  /// The function to apply to a child record with a parent record of which is associated parent key
  /// <paramref name="key"/> to establish a value; may not be <c>null</c>.
  /// </param>
  /// <returns>
  /// The sum of values established by applying function <paramref name="funcGetValue"/> to the child records found
  /// to be associated with parent key <paramref name="key"/>, or the empty sum of 0.
  /// </returns>
  public static int AggregatedRecordSum<TKey, TRecord>(IEnumerable<Dictionary<TKey, TRecord>> dicsData, TKey key,
    Func<TRecord, int> funcGetValue)
  {
    // Same as the read-only overload; a Dictionary is not an IReadOnlyDictionary in the generic
    // sense of an enumerable of them, so this overload is needed separately.
    List<int> ai = new(dicsData.Count());
    foreach (Dictionary<TKey, TRecord> dic in dicsData)
      if (dic.TryGetValue(key, out TRecord? record)) ai.Add(funcGetValue(record));
    return ai.Sum();
  }

  /// <summary>
  /// Double counterpart of the int sum: no matching record gives 0.0, and a NaN value propagates
  /// into the result, unlike in the weighted averages.
  /// </summary>
  public static double AggregatedRecordSum<TKey, TRecord>(IEnumerable<IReadOnlyDictionary<TKey, TRecord>> dicsData,
    TKey key, Func<TRecord, double> funcGetValue)
  {
    List<double> ad = new(dicsData.Count());
    foreach (IReadOnlyDictionary<TKey, TRecord> dic in dicsData)
      if (dic.TryGetValue(key, out TRecord? record)) ad.Add(funcGetValue(record));
    return ad.Sum();
  }

  /// <summary>
  /// Double counterpart for mutable dictionaries; the same empty and NaN behaviour applies.
  /// </summary>
  public static double AggregatedRecordSum<TKey, TRecord>(IEnumerable<Dictionary<TKey, TRecord>> dicsData, TKey key,
    Func<TRecord, double> funcGetValue)
  {
    List<double> ad = new(dicsData.Count());
    foreach (Dictionary<TKey, TRecord> dic in dicsData)
      if (dic.TryGetValue(key, out TRecord? record)) ad.Add(funcGetValue(record));
    return ad.Sum();
  }

  /// <summary>
  /// Each unordered pair set contributes at most one value, looked up by the pair key1, key2 in
  /// either order.
  /// </summary>
  public static int AggregatedRecordSum<TKey, TRecord>(IEnumerable<UnorderedPairSet<TKey, TRecord>> upsetsData,
    TKey key1, TKey key2, Func<TRecord, int> funcGetValue) where TKey : IComparable<TKey>
  {
    List<int> ai = new(upsetsData.Count());
    foreach (UnorderedPairSet<TKey, TRecord> upset in upsetsData)
      if (upset.TryGetValue(key1, key2, out TRecord record)) ai.Add(funcGetValue(record));
    return ai.Sum();
  }

  /// <summary>
  /// Double counterpart of the pair sum; NaN values are not filtered out here.
  /// </summary>
  public static double AggregatedRecordSum<TKey, TRecord>(IEnumerable<UnorderedPairSet<TKey, TRecord>> upsetsData,
    TKey key1, TKey key2, Func<TRecord, double> funcGetValue) where TKey : IComparable<TKey>
  {
    List<double> ad = new(upsetsData.Count());
    foreach (UnorderedPairSet<TKey, TRecord> upset in upsetsData)
      if (upset.TryGetValue(key1, key2, out TRecord record)) ad.Add(funcGetValue(record));
    return ad.Sum();
  }

  /// <summary>
  /// Dictionaries that lack the key are skipped, so they neither add a value nor weigh in the
  /// denominator.
  /// </summary>
  public static double AggregatedRecordWeightedAverage<TKey, TRecord>(
    IEnumerable<(IReadOnlyDictionary<TKey, TRecord> Dic, double RecordWeight)> tusData, TKey key,
    Func<TRecord, double> funcGetValue)
  {
    // Holds value and weight side by side so the weight stays tied to the dataset it came from.
    List<(double Value, double Weight)> atus = new(tusData.Count());
    foreach ((IReadOnlyDictionary<TKey, TRecord> dic, double dRecordWeight) in tusData)
      if (dic.TryGetValue(key, out TRecord? record))
      {
        double dValue = funcGetValue(record);
        // NaN values are dropped together with their weight: values 2 and NaN with weights 1 and 3
        // give 2, not NaN.
        if (!double.IsNaN(dValue)) atus.Add((dValue, dRecordWeight));
      }
    // With no value at all the result is NaN, as for an average over nothing; weights summing to
    // zero otherwise make WeightedAverage throw.
    return atus.Count == 0 ? double.NaN : atus.WeightedAverage(tu => tu.Value, tu => tu.Weight);
  }

  /// <summary>
  /// Same as the read-only overload, for enumerables of mutable dictionaries.
  /// </summary>
  public static double AggregatedRecordWeightedAverage<TKey, TRecord>(
    IEnumerable<(Dictionary<TKey, TRecord> Dic, double RecordWeight)> tusData, TKey key, Func<TRecord, double> funcGetValue)
  {
    List<(double Value, double Weight)> atus = new(tusData.Count());
    foreach ((Dictionary<TKey, TRecord> dic, double dRecordWeight) in tusData)
      if (dic.TryGetValue(key, out TRecord? record))
      {
        double dValue = funcGetValue(record);
        // Dropping the weight along with a NaN value keeps the average over the datasets that
        // actually have a value.
        if (!double.IsNaN(dValue)) atus.Add((dValue, dRecordWeight));
      }
    return atus.Count == 0 ? double.NaN : atus.WeightedAverage(tu => tu.Value, tu => tu.Weight);
  }

  /// <summary>
  /// Same weighted average, with the record looked up by an unordered pair of keys in each set.
  /// </summary>
  public static double AggregatedRecordWeightedAverage<TKey, TRecord>(
    IEnumerable<(UnorderedPairSet<TKey, TRecord> UnorderedPairSet, double RecordWeight)> tusData, TKey key1, TKey key2,
    Func<TRecord, double> funcGetValue) where TKey : IComparable<TKey>
  {
    List<(double Value, double Weight)> atus = new(tusData.Count());
    foreach ((UnorderedPairSet<TKey, TRecord> upset, double dRecordWeight) in tusData)
      if (upset.TryGetValue(key1, key2, out TRecord record))
      {
        double dValue = funcGetValue(record);
        // NaN values are excluded with their weight, as in the dictionary overloads.
        if (!double.IsNaN(dValue)) atus.Add((dValue, dRecordWeight));
      }
    return atus.Count == 0 ? double.NaN : atus.WeightedAverage(tu => tu.Value, tu => tu.Weight);
  }
}
