/*
 * Builds short text fragments for a textual notation: comma-joined lists of flagged tokens,
 * wrapped in square brackets for prefix markers or parentheses for postfix markers, a qualifier
 * suffix with "@" for the phase and "$" for the perspective, and a single symbol for each degree
 * of certainty. An empty string means there is nothing to write.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;


namespace Eldevia.Selsaria.ModellingEngine
{
	internal static class NotationEngine
	{
		internal static string CreateSimpleList(bool bFlag, string strToken)
		{
			// A single token with no delimiters: (true, "x") gives "x", and (false, "x") gives "".
			return NotationEngine.CreateTokenList(string.Empty, string.Empty, new (bool, string)[] { (bFlag, strToken) });
		}
		internal static string CreateMarkerPrefixList(params (bool bFlag, string strToken)[] tusList)
		{
			return NotationEngine.CreateTokenList("[", "]", tusList);
		}
		internal static string CreateMarkerPostfixList(params (bool bFlag, string strToken)[] tusList)
		{
			return NotationEngine.CreateTokenList("(", ")", tusList);
		}
		private static string CreateTokenList(string strStartDelimiter, string strEndDelimiter, IEnumerable<(bool bFlag, string strToken)> tusList)
		{
			// With "[" and "]", the list [(true,"a"), (false,"b"), (true,"c")] becomes "[a,c]"; if
			// no token is flagged, the result is "" with no delimiters.
			var strings = tusList.Where(tu => tu.bFlag).Select(tu => tu.strToken);
			var strStringList = string.Join(",", strings);
			if (strStringList == string.Empty)
				return string.Empty;

			return strStartDelimiter + strStringList + strEndDelimiter;
		}

		/// <summary>
		/// With phase text P and perspective text Q, the result is " @ P $ Q"; the leading space is
		/// added only when something was written, so the result can be appended straight after a
		/// name, and having no qualifiers gives "".
		/// </summary>
		internal static string CreateQualifierList(FacetSet faset)
		{
			var sb = new StringBuilder();

			if (faset.PhaseQualifier != null)
			{
				if (sb.Length > 0)
					sb.Append(" ");
				sb.Append("@");
				sb.Append(" ");
				sb.Append(faset.PhaseQualifier.AsText);
			}

			if (faset.PerspectiveQualifier != null)
			{
				if (sb.Length > 0)
					sb.Append(" ");
				sb.Append("$");
				sb.Append(" ");
				sb.Append(faset.PerspectiveQualifier.AsText);
			}

			if (sb.Length > 0)
				sb.Insert(0, " ");

			return sb.ToString();
		}

		internal static string GetCertaintyMarker(DegreeOfCertainty? doctnq)
		{
			// No certainty means no marker; a value outside the five listed cases throws.
			if (doctnq == null)
				return string.Empty;

			switch (doctnq.Value)
			{
				case DegreeOfCertainty.Certain:
					return "*";
				case DegreeOfCertainty.Probable:
					return "+";
				case DegreeOfCertainty.Possible:
					return "~";
				case DegreeOfCertainty.Improbable:
					return "-";
				case DegreeOfCertainty.Impossible:
					return "!";
				default:
					throw new ArgumentOutOfRangeException("Value");
			}
		}
	}
}
