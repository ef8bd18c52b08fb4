/*
 * Builds a two-argument string predicate for the chosen match mode, comparing in the invariant
 * culture and ignoring case unless case sensitivity is requested.
 */
using System;

namespace Eldevia.Selsaria.ModellingEngine
{
	internal static class SearchUtils
	{
		#region Internal static methods

		internal static Func<string, string, bool> GetTextMatchFunction(TextMatchMode txmm, bool bCaseSensitive)
		{
			StringComparison sc = StringComparison.InvariantCulture;

			if ( ! bCaseSensitive )
				sc = StringComparison.InvariantCultureIgnoreCase;

			switch ( txmm )
			{
				case TextMatchMode.Equals:
					return (str1, str2) => str1.Equals(str2, sc);

				case TextMatchMode.StartsWith:
					return (str1, str2) => str1.StartsWith(str2, sc);

				case TextMatchMode.EndsWith:
					return (str1, str2) => str1.EndsWith(str2, sc);

				case TextMatchMode.Contains:
					// IndexOf takes a StringComparison, and an empty second string gives index 0,
					// so it matches.
					return (str1, str2) => str1.IndexOf(str2, sc) >= 0;

				default:
					throw new ArgumentOutOfRangeException(nameof(txmm));
			}
		}

		#endregion
	}
}
