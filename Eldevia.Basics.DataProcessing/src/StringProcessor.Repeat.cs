using System;
using System.Collections.Generic;

namespace Eldevia.Basics.DataProcessing {
    /// <summary>
    /// Provides utility methods for processing strings.
    /// </summary>
    public static class StringProcessor {
        /// <summary>
        /// Identifies the occurrences of a string within another string and counts them.
        /// </summary>
        /// <param name="strTarget">The string within which the target string is to be searched.</param>
        /// <param name="strToFind">The string to search for.</param>
        /// <param name="bCaseSensitive">[<b>Optional</b>; defaults to <c>true</c>.] Specifies whether the search is case sensitive or not.</param>
        /// <returns>The number of occurrences of the search string within the target string.</returns>
        public static int CountOccurrences(string strTarget, string strToFind, bool bCaseSensitive = true) {
            // Ordinal comparison matches char by char, so case folding does not depend on the
            // current culture.
            StringComparison stringComparison =
                bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            // Each removed occurrence shortens the text by the search string's length, so the
            // difference divided by that length is the count. For example, "abcabc" with "bc"
            // gives (6 - 2) / 2 = 2. Replace removes non-overlapping occurrences only, and it
            // throws on an empty search string.
            return (strTarget.Length - strTarget.Replace(strToFind, string.Empty, stringComparison).Length) /
                strToFind.Length;
        }

        /// <summary>
        /// Identifies the occurrences of a string within another string and returns their zero-based indices within the target string.
        /// </summary>
        /// <param name="strTarget">The string within which the target string is to be searched.</param>
        /// <param name="strToFind">The string to search for.</param>
        /// <param name="bCaseSensitive">[<b>Optional</b>; defaults to <c>true</c>.] Specifies whether the search is case sensitive or not.</param>
        /// <returns>The zero-based indices of the occurrences of the search string within the target string.</returns>
        public static IReadOnlyList<int> FindOccurrences(string strTarget, string strToFind,
                bool bCaseSensitive = true) {
            StringComparison stringComparison =
                bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            List<int> intsReturn = new List<int>();
            // Starting at -1 makes the first search begin at index 0.
            int intIndex = -1;
            do {
                // Resuming one character after the last hit also reports overlapping occurrences,
                // so "aaa" with "aa" yields 0 and 1. CountOccurrences would count only one.
                intIndex = strTarget.IndexOf(strToFind, intIndex + 1, stringComparison);
                if (intIndex == -1)
                    break;
                intsReturn.Add(intIndex);
            } while (true);
            return intsReturn;
        }

        /// <summary>
        /// Calculate a similarity score between two strings using the Jaro-Winkler method.
        /// </summary>
        /// <param name="str1">The first string to compare.</param>
        /// <param name="str2">The second string to compare.</param>
        /// <param name="dScaling">A scaling factor that is used to adjust Winkler’s increased weight for common prefixes.</param>
        /// <returns>A <see cref="double"/> value in the range [0..1], where 0 indicates that the compared strings are not similar at all and 1 indicates an exact match.</returns>
        public static double CalculateJaroWinklerSimilarity(string str1, string str2, double dScaling = 0.1d)
            => ComputeJaroWinklerSimilarityImpl(str1, str2, dScaling);

        /// <summary>
        /// Calculate a similarity score between two strings using the Jaro algorithm.
        /// </summary>
        /// <param name="str1">The first string to compare.</param>
        /// <param name="str2">The second string to compare.</param>
        /// <returns>A <see cref="double"/> value in the range [0..1], where 0 indicates that the compared strings are not similar at all and 1 indicates an exact match.</returns>
        public static double CalculateJaroSimilarity(string str1, string str2) => ComputeJaroSimilarityImpl(str1, str2);

        private static double ComputeJaroWinklerSimilarityImpl(string str1, string str2, double dScaling) {
            // Make sure that str1 is the shorter string.
            string strShorter, strLonger;
            // On equal lengths str2 is taken as the shorter string. Either way, the prefix loop
            // below only indexes positions that exist in both strings.
            if (str1.Length < str2.Length) {
                strShorter = str1;
                strLonger = str2;
            } else {
                strShorter = str2;
                strLonger = str1;
            }

            // Compute the Jaro similarity rating.
            double dJaroRating = ComputeJaroSimilarityImpl(strShorter, strLonger);

            // Check how long the longest common prefix is and apply Winkler's modification.
            int intPrefixLength;
            // The loop stops at the first difference, or after at most five leading characters.
            for (intPrefixLength = 0; (intPrefixLength < strShorter.Length) && (intPrefixLength <= 4); intPrefixLength++) {
                if (strShorter[intPrefixLength] != strLonger[intPrefixLength])
                    break;
            }
            // The prefix bonus closes part of the gap to 1. For example, Jaro 0.9, prefix 4 and
            // scaling 0.1 give 0.9 + 4 * 0.1 * 0.1 = 0.94. The cap keeps larger scaling factors
            // from pushing the result above 1.
            return DataConversion.CapToInterval(dJaroRating + intPrefixLength * dScaling * (1d - dJaroRating), 0d, 1d);
        }

        private static double ComputeJaroSimilarityImpl(string str1, string str2) {
            // Find the match range, i.e. the maximum offset used to search matches
            // between the two strings.
            int intMatchRange = Math.Max(0, Convert.ToInt32(Math.Floor(Math.Max(str1.Length, str2.Length) / 2d)) - 1);

            // Compute the matching characters in the two strings and store their
            // indices in the second string.
            int intMatchCount = 0;
            // Holds one entry per character of str1, where -1 means no match was found.
            int[] intsMatchesInSecond = new int[str1.Length];
            // Marks the characters of str2 that have already been matched.
            bool[] bsMatchedInSecond = new bool[str2.Length];
            for (int i = 0; i < str1.Length; i++) {
                intsMatchesInSecond[i] = -1;

                // Search "forward" from the current position, as this is assumed to have a higher
                // probability of matches.
                for (int j = i; j <= i + intMatchRange; j++) {
                    // Make sure that we do not exceed the boundaries.
                    if (j < 0)
                        // We have overshot the starting point.
                        continue;
                    // j only grows in this loop, so nothing further can be in range.
                    if (j > str2.Length - 1)
                        // j has exceeded the end of the string.
                        break;

                    if ((str1[i] == str2[j]) && !bsMatchedInSecond[j]) {
                        intsMatchesInSecond[i] = j;
                        bsMatchedInSecond[j] = true;
                        intMatchCount++;
                        break;
                    }
                }
                // A forward match takes precedence over any earlier position in str2.
                if (intsMatchesInSecond[i] > -1)
                    continue;

                // If no match was found in the forward search, search backwards.
                for (int j = i - 1; j >= i - intMatchRange; j--) {
                    // Make sure that we have not exceed the boundaries.
                    if (j < 0)
                        break;
                    // j is decreasing, so later iterations may come back within str2.
                    if (j > str2.Length - 1)
                        continue;

                    if ((str1[i] == str2[j]) && !bsMatchedInSecond[j]) {
                        intsMatchesInSecond[i] = j;
                        bsMatchedInSecond[j] = true;
                        intMatchCount++;
                        break;
                    }
                }
            }

            // If no matches have been found between the two strings, return 0 as the similarity rating.
            if (intMatchCount == 0)
                return 0d;

            // Count transpositions, i.e. pairs of matches where the order of the characters is different.
            int intTranspositionCount = 0;
            int k = 0;
            for (int i = 0; i < str1.Length; i++) {
                // Matched characters are paired in order with the matched characters of str2; each differing pair is counted.
                if (intsMatchesInSecond[i] == -1)
                    continue;
                while (!bsMatchedInSecond[k])
                    k++;
                if (str1[i] == str2[k++])
                    continue;

                intTranspositionCount++;
            }
            // Each swapped pair is counted twice, so the count is halved and rounded down. For
            // example, "abcd" vs "abdc" yields 2 counts, giving 1 transposition and a rating of (1
            // + 1 + 3/4) / 3 ≈ 0.917.
            intTranspositionCount = Convert.ToInt32(Math.Floor(intTranspositionCount / 2d));
            return DataConversion.CapToInterval(1d / 3d * (
                (double)intMatchCount / str1.Length +
                (double)intMatchCount / str2.Length +
                (double)(intMatchCount - intTranspositionCount) / intMatchCount
            ), 0d, 1d);
        }
    }
}
