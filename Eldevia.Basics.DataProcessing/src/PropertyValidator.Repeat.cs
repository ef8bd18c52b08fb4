/*
 * Checks values against inclusive ranges, string lengths, declared enum members, URL and path
 * rules, or membership in a collection, and signals a failed check by throwing
 * DataValidationException with a message naming the property. Several checks build on others: the
 * unique-string, URL and path checks run the string check first, the path check hands each segment
 * to the path-part check, and the collection check runs the null check first. No state is kept
 * between calls.
 */
namespace Eldevia.Basics.DataProcessing;

public static class PropertyValidator
{
	/// <summary>
	/// Both bounds are inclusive: with iMin 1 and iMax 10, the values 1 and 10 pass while 0 and 11
	/// throw. The other numeric and TimeSpan checks work the same way.
	/// </summary>
	public static void ValidatePropertyInt32(string strName, int iValue, int iMin, int iMax)
	{
		if (iValue < iMin)
			throw new DataValidationException($"The value of {strName} must be greater than or equal to {iMin}.");

		if (iValue > iMax)
			throw new DataValidationException($"The value of {strName} must be less than or equal to {iMax}.");
	}

	public static void ValidatePropertyInt64(string strName, long lValue, long lMin, long lMax)
	{
		if (lValue < lMin)
			throw new DataValidationException($"The value of {strName} must be greater than or equal to {lMin}.");

		if (lValue > lMax)
			throw new DataValidationException($"The value of {strName} must be less than or equal to {lMax}.");
	}

	/// <summary>
	/// Any comparison with NaN is false, so a NaN value passes both checks here and in the double
	/// variant.
	/// </summary>
	public static void ValidatePropertySingle(string strName, float fValue, float fMin, float fMax)
	{
		if (fValue < fMin)
			throw new DataValidationException($"The value of {strName} must be greater than or equal to {fMin}.");

		if (fValue > fMax)
			throw new DataValidationException($"The value of {strName} must be less than or equal to {fMax}.");
	}

	public static void ValidatePropertyDouble(string strName, double dValue, double dMin, double dMax)
	{
		if (dValue < dMin)
			throw new DataValidationException($"The value of {strName} must be greater than or equal to {dMin}.");

		if (dValue > dMax)
			throw new DataValidationException($"The value of {strName} must be less than or equal to {dMax}.");
	}

	public static void ValidatePropertyDecimal(string strName, decimal decValue, decimal decMin, decimal decMax)
	{
		if (decValue < decMin)
			throw new DataValidationException($"The value of {strName} must be greater than or equal to {decMin}.");

		if (decValue > decMax)
			throw new DataValidationException($"The value of {strName} must be less than or equal to {decMax}.");
	}

	public static void ValidatePropertyTimeSpan(string strName, TimeSpan tsValue, TimeSpan tsMin, TimeSpan tsMax)
	{
		if (tsValue < tsMin)
			throw new DataValidationException($"The value of {strName} must be greater than or equal to {tsMin}.");

		if (tsValue > tsMax)
			throw new DataValidationException($"The value of {strName} must be less than or equal to {tsMax}.");
	}

	/// <summary>
	/// Enum.IsDefined accepts only values equal to a declared member, so an undeclared number cast
	/// to T fails even when bAllowZero is set. Zero is refused only when bAllowZero is false.
	/// </summary>
	public static void ValidatePropertyEnum<T>(string strName, T eValue, bool bAllowZero) where T : Enum
	{
		if (Enum.IsDefined(typeof(T), eValue) == false)
			throw new DataValidationException($"The value of {strName} must be of type {typeof(T).Name}.");

		// Zero is converted to T first, since a boxed enum never equals a boxed int.
		if (eValue.Equals(Enum.ToObject(typeof(T), 0)) && bAllowZero == false)
		{
			string? strZeroName = Enum.GetName(typeof(T), 0);
			throw new DataValidationException($"The value of {strName} cannot be {(strZeroName ?? "0")}.");
		}
	}

	/// <summary>
	/// Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane counts
	/// as two toward both limits.
	/// </summary>
	public static void ValidatePropertyString(string strName, string strValue, int iMinLength, int iMaxLength)
	{
		if (strValue == null)
			throw new DataValidationException($"The value of {strName} cannot be null.");

		if (strValue.Length < iMinLength)
			throw new DataValidationException($"The value of {strName} must be at least {iMinLength} characters long.");

		if (strValue.Length > iMaxLength)
			throw new DataValidationException($"The value of {strName} must be at most {iMaxLength} characters long.");
	}

	/// <summary>
	/// The string check runs first, so a null or out-of-range value throws before the collection is
	/// read. Matching ignores case: with 'Report' present, 'REPORT' throws.
	/// </summary>
	public static void ValidatePropertyStringUnique(string strName, string strValue, int iMinLength, int iMaxLength, IEnumerable<string> strsAbsentFrom)
	{
		PropertyValidator.ValidatePropertyString(strName, strValue, iMinLength, iMaxLength);

		if (strsAbsentFrom.Contains(strValue, StringComparer.OrdinalIgnoreCase))
			throw new DataValidationException($"There is already an element with '{strValue}' as {strName}.");
	}

	/// <summary>
	/// The limits are 0 to 255 characters when bAllowEmpty is set and 1 to 255 otherwise. An empty
	/// string skips the URL test; any other value must parse as an absolute URI, so 'docs/page'
	/// fails.
	/// </summary>
	public static void ValidatePropertyUrl(string strName, string strValue, bool bAllowEmpty)
	{
		PropertyValidator.ValidatePropertyString(strName, strValue, bAllowEmpty ? 0 : 1, 255);

		if ((strValue != string.Empty) && System.Uri.IsWellFormedUriString(strValue, UriKind.Absolute) == false)
			throw new DataValidationException($"The value of {strName} is not a well-formed URL.");
	}

	/// <summary>
	/// When bAllowNull is false, a null path reaches the string check and throws there.
	/// </summary>
	public static void ValidatePropertyPath(string strName, string strValue, bool bAllowNull)
	{
		if (bAllowNull && strValue == null)
			return;

		PropertyValidator.ValidatePropertyString(strName, strValue, 1, 255);
		if (Path.GetInvalidPathChars().Any(chIllegal => strValue.Contains(chIllegal)))
			throw new DataValidationException($"The value of {strName} contains illegal characters.");

		// Empty entries are dropped, so repeated or trailing separators add no empty segment: with
		// '/' as the separator, 'data//logs/' yields 'data' and 'logs'.
		List<string> strsParts = [.. strValue.Split(Path.DirectorySeparatorChar, StringSplitOptions.RemoveEmptyEntries)];
		if (Path.IsPathFullyQualified(strValue))
			// The first value is the root. Its last character is cut.
			strsParts[0] = strsParts[0][..^1];

		foreach (string strPart in strsParts)
			PropertyValidator.ValidatePropertyPathPart(strName, strPart, false);
	}

	/// <summary>
	/// Directory separators are invalid file-name characters, so a part that still contains one
	/// throws here.
	/// </summary>
	public static void ValidatePropertyPathPart(string strName, string strValue, bool bAllowNull)
	{
		if (bAllowNull && strValue == null)
			return;

		PropertyValidator.ValidatePropertyString(strName, strValue, 1, 255);
		if (Path.GetInvalidFileNameChars().Any(chIllegal => strValue.Contains(chIllegal)))
			throw new DataValidationException($"The value of {strName} contains illegal characters.");
	}

	/// <summary>
	/// Only a null value with bAllowNull false throws; any non-null value passes.
	/// </summary>
	public static void ValidatePropertyObject(string strName, object oValue, bool bAllowNull)
	{
		if ((oValue == null) && (bAllowNull == false))
			throw new DataValidationException($"The value of {strName} cannot be null.");
	}

	/// <summary>
	/// Validates an object so it can be referenced in a data entity.
	/// </summary>
	/// <typeparam name="T">The type of the object.</typeparam>
	/// <param name="strName">The name of the parameter to be reported in the exception.</param>
	/// <param name="oValue">The value of the parameter.</param>
	/// <param name="bAllowNull">Indicates whether the OValue can be null or not.</param>
	/// <param name="osPresentIn">The collection in which the OValue must exist.</param>
	public static void ValidatePropertyObjectInCollection<T>(string strName, T oValue, bool bAllowNull, IEnumerable<T> osPresentIn)
	{
		// Check for nulls.
		ValidatePropertyObject(strName, oValue!, bAllowNull);
		// A null value gets this far only when it is allowed, and returning skips the membership
		// test. Contains uses the default equality comparer for T.
		if ((oValue == null) && bAllowNull)
			return;

		// Check for existance in the collection.
		if (osPresentIn.Contains(oValue) == false)
			throw new DataValidationException($"The value of {strName} does not exist in the collection.");
	}
}
