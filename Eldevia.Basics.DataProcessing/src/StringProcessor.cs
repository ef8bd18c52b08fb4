using System;
using System.Collections.Generic;

namespace Eldevia.Basics.DataProcessing
{
  /// <summary>
  /// Static class to manage string processing routines.
  /// </summary>
  public static class StringProcessor
  {


    /// <summary>
    /// Returns the number of occurrences of a given string inside another one, case sensitive or not.
    /// </summary>
    /// <param name="strTarget">String where to look for occurrences.</param>
    /// <param name="strToFind">String to be found.</param>
    /// <param name="bCaseSensitive">Whether the search should be case sensitive or not.</param>
    /// <returns>The number of non-overlapping occurrences found.</returns>
    public static int CountOccurrences(string strTarget, string strToFind, bool bCaseSensitive = true)
    {
      // An empty strToFind would match at the same index without advancing, so null or empty
      // inputs return 0 before the loop.
      if (string.IsNullOrEmpty(strTarget) || string.IsNullOrEmpty(strToFind))
        return 0;

      StringComparison scComparison = bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
      int iStart = 0;
      int iCount = 0;

      while ((iStart = strTarget.IndexOf(strToFind, iStart, scComparison)) >= 0)
      {
        iCount++;
        // Skipping the whole match keeps counts non-overlapping: "aa" in "aaaa" counts 2.
        iStart += strToFind.Length;
      }

      return iCount;
    }


    /// <summary>
    /// Returns the list of positions where an occurrence of a given string inside another one, case sensitive or not.
    /// </summary>
    /// <param name="strTarget">String where to look for occurrences.</param>
    /// <param name="strToFind">String to be found.</param>
    /// <param name="bCaseSensitive">Whether the search should be case sensitive or not.</param>
    /// <returns>The list of indexes where the string has occurrences, which will be empty if none are found.</returns>
    public static IReadOnlyList<int> FindOccurrences(string strTarget, string strToFind, bool bCaseSensitive = true)
    {
      // Same guard as CountOccurrences, because an empty search string would never advance.
      if (string.IsNullOrEmpty(strTarget) || string.IsNullOrEmpty(strToFind))
        return Array.Empty<int>();

      StringComparison scComparison = bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
      List<int> iList = new();
      int iIndex = 0;

      while ((iIndex = strTarget.IndexOf(strToFind, iIndex, scComparison)) >= 0)
      {
        iList.Add(iIndex);
        // Advancing by one reports overlapping matches: "aa" in "aaaa" gives 0, 1 and 2, three
        // entries where CountOccurrences returns 2.
        iIndex++;
      }

      return iList;
    }


    #region Methods related to similarity

    /// <summary>
    /// Metric to calculate Jaro-Winkler similarity between strings, as described [in Wikipedia](https://en.wikipedia.org/wiki/Jaro%E2%80%93Winkler_distance).  
    /// </summary>
    /// <param name="str1">First string to compare.</param>
    /// <param name="str2">Second string to compare.</param>
    /// <param name="dScaling">Rate of fall of the magnitude, in relation to the prefix length, typically 0.1.</param>
    /// <returns>Similarity between the strings. A value of zero means the strings have nothing to do with each other; 
    /// a value of 1 means the two strings are equal.</returns>
    public static double CalculateJaroWinklerSimilarity(string str1, string str2, double dScaling = 0.1)
    {
      return ComputeJaroWinklerSimilarityImpl(str1, str2, dScaling);
    }


    /// <summary>
    /// Metric to calculate Jaro similarity between strings, as described [in Wikipedia](https://en.wikipedia.org/wiki/Jaro%E2%80%93Winkler_distance).  
    /// </summary>
    /// <param name="str1">First string to compare.</param>
    /// <param name="str2">Second string to compare.</param>
    /// <returns>Similarity between the strings. A value of zero means the strings have nothing to do with each other; 
    /// a value of 1 means the two strings are equal.</returns>
    public static double CalculateJaroSimilarity(string str1, string str2)
    {
      return ComputeJaroSimilarityImpl(str1, str2);
    }


    /// <summary>
    /// Implements the Jaro-Winkler metric.
    /// </summary>
    /// <param name="str1">First string to compare.</param>
    /// <param name="str2">Second string to compare.</param>
    /// <param name="dScaling">Rate of fall of the magnitude, in relation to the prefix length, typically 0.1.</param>
    /// <returns>Similarity between the strings. A value of zero means the strings have nothing to do with each other; 
    /// a value of 1 means the two strings are equal.</returns>
    private static double ComputeJaroWinklerSimilarityImpl(string str1, string str2, double dScaling)
    {
      int iLength1 = str1.Length;
      int iLength2 = str2.Length;

      // Equality is tested first, so two empty strings score 1 before the empty check below.
      if (str1 == str2)
        return 1.0;
      if (iLength1 == 0 || iLength2 == 0)
        return 0.0;

      double dSimilarity = ComputeJaroSimilarityImpl(str1, str2);
      // The prefix bonus counts at most 4 leading characters.
      int iListLimit = Math.Min(4, Math.Min(iLength1, iLength2));

      int iCommonPrefix = 0;
      for (; iCommonPrefix < iListLimit && str1[iCommonPrefix] == str2[iCommonPrefix]; iCommonPrefix++) { }

      // MARTHA and MARHTA have Jaro 0.944 and a common prefix of 3. With scaling 0.1 this gives
      // 0.944 + 3 × 0.1 × 0.056 ≈ 0.961. The result stays at most 1 only while dScaling is at most
      // 0.25.
      return dSimilarity + iCommonPrefix * dScaling * (1.0 - dSimilarity);
    }


    /// <summary>
    /// Implements the Jaro metric.
    /// </summary>
    /// <param name="str1">First string to compare.</param>
    /// <param name="str2">Second string to compare.</param>
    /// <returns>Similarity between the strings. A value of zero means the strings have nothing to do with each other; 
    /// a value of 1 means the two strings are equal.</returns>
    private static double ComputeJaroSimilarityImpl(string str1, string str2)
    {
      int iLength1 = str1.Length;
      int iLength2 = str2.Length;

      if (str1 == str2)
        return 1.0;
      // If only one string is empty, they share nothing and score 0.
      if (iLength1 == 0 || iLength2 == 0)
      {
        if (iLength1 != iLength2)
          return 0.0;
        return 1.0;
      }

      // Characters match only within this distance. For two strings of length 6 it is 6 / 2 − 1 =
      // 2.
      int iMatchDistance = Math.Max(iLength1, iLength2) / 2 - 1;
      bool[] bMatches1 = new bool[iLength1];
      bool[] bMatches2 = new bool[iLength2];
      int iMatches = 0;

      for (int iIndex1 = 0; iIndex1 < iLength1; iIndex1++)
      {
        int iLowerLimit = Math.Max(0, iIndex1 - iMatchDistance);
        // The upper limit is exclusive and clipped to the length of str2.
        int iUpperLimit = Math.Min(iIndex1 + iMatchDistance + 1, iLength2);

        for (int iIndex2 = iLowerLimit; iIndex2 < iUpperLimit; iIndex2++)
        {
          // Each character of str2 is paired at most once, with the first unused equal character
          // in the window.
          if (!bMatches2[iIndex2] && str1[iIndex1] == str2[iIndex2])
          {
            bMatches1[iIndex1] = true;
            bMatches2[iIndex2] = true;
            iMatches++;
            break;
          }
        }
      }

      // This also prevents a division by zero in the last ratio below.
      if (iMatches == 0)
        return 0.0;

      int iTransposeCount = 0;
      int iIndex = 0;
      // Walks the matched characters of both strings in order. Each mismatched pair counts as half
      // a transposition.
      for (int iI = 0; iI < iLength1; iI++)
      {
        if (!bMatches1[iI])
          continue;

        while (!bMatches2[iIndex])
          iIndex++;

        if (str1[iI] != str2[iIndex])
          iTransposeCount++;
        iIndex++;
      }
      // Integer division, so three mismatched pairs count as one transposition.
      iTransposeCount /= 2;

      double dSimilarityInOneString1 = (double)iMatches / iLength1;
      double dSimilarityInOneString2 = (double)iMatches / iLength2;
      double dSimilarityInTheOtherString = (double)(iMatches - iTransposeCount) / iMatches;
      // For MARTHA and MARHTA: 6 matches and 1 transposition give (6/6 + 6/6 + 5/6) / 3 ≈ 0.944.
      double dSimilarity = (dSimilarityInOneString1 + dSimilarityInOneString2 + dSimilarityInTheOtherString) / 3.0;

      return dSimilarity;
    }

    #endregion

  }
}
