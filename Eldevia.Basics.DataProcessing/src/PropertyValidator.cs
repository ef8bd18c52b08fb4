using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Eldevia.Basics.DataProcessing
{
  /// <summary>
  /// A series of static methods used to validate property values.
  /// </summary>
  public static class PropertyValidator
  {

    #region Methods concerned with numbers

    /// <summary>
    /// Validates a value for an integer.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="iValue">Value of the property.</param>
    /// <param name="iMin">Minimum allowed value of the property.</param>
    /// <param name="iMax">Maximum allowed value of the property.</param>
    public static void ValidatePropertyInt32(string strName, int iValue, int iMin, int iMax)
    {
      // Both bounds are inclusive and the minimum is tested first. If iMin is greater than iMax,
      // every value fails, and a value below iMin reports the minimum.
      if (iValue < iMin)
        throw new DataValidationException($"The value of {strName} must be greater than or equal to {iMin}.");
      else if (iValue > iMax)
        throw new DataValidationException($"The value of {strName} must be less than or equal to {iMax}.");
    }


    /// <summary>
    /// Validates a value for a long integer.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="lValue">Value of the property.</param>
    /// <param name="lMin">Minimum allowed value of the property.</param>
    /// <param name="lMax">Maximum allowed value of the property.</param>
    public static void ValidatePropertyInt64(string strName, long lValue, long lMin, long lMax)
    {
      // Same inclusive rule as the Int32 check. The bounds are not checked against each other.
      if (lValue < lMin)
        throw new DataValidationException($"The value of {strName} must be greater than or equal to {lMin}.");
      else if (lValue > lMax)
        throw new DataValidationException($"The value of {strName} must be less than or equal to {lMax}.");
    }


    /// <summary>
    /// Validates a value for a single precision floating-point number.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="fValue">Value of the property.</param>
    /// <param name="fMin">Minimum allowed value of the property.</param>
    /// <param name="fMax">Maximum allowed value of the property.</param>
    public static void ValidatePropertySingle(string strName, float fValue, float fMin, float fMax)
    {
      // Comparisons with NaN are false, so a NaN value passes both checks. An infinite bound
      // leaves that side open.
      if (fValue < fMin)
        throw new DataValidationException($"The value of {strName} must be greater than or equal to {fMin}.");
      else if (fValue > fMax)
        throw new DataValidationException($"The value of {strName} must be less than or equal to {fMax}.");
    }


    /// <summary>
    /// Validates a value for a double precision floating-point number.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="dValue">Value of the property.</param>
    /// <param name="dMin">Minimum allowed value of the property.</param>
    /// <param name="dMax">Maximum allowed value of the property.</param>
    public static void ValidatePropertyDouble(string strName, double dValue, double dMin, double dMax)
    {
      // As with float, a NaN value passes both comparisons, and an infinite bound leaves that side
      // open.
      if (dValue < dMin)
        throw new DataValidationException($"The value of {strName} must be greater than or equal to {dMin}.");
      else if (dValue > dMax)
        throw new DataValidationException($"The value of {strName} must be less than or equal to {dMax}.");
    }


    /// <summary>
    /// Validates a value for a floating-point number of type decimal.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="decValue">Value of the property.</param>
    /// <param name="decMin">Minimum allowed value of the property.</param>
    /// <param name="decMax">Maximum allowed value of the property.</param>
    public static void ValidatePropertyDecimal(string strName, decimal decValue, decimal decMin, decimal decMax)
    {
      // Decimal has no NaN or infinity, so every value is either within the inclusive range or
      // rejected by one of the two checks.
      if (decValue < decMin)
        throw new DataValidationException($"The value of {strName} must be greater than or equal to {decMin}.");
      else if (decValue > decMax)
        throw new DataValidationException($"The value of {strName} must be less than or equal to {decMax}.");
    }


    /// <summary>
    /// Validates a value for a time span.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="tsValue">Value of the property.</param>
    /// <param name="tsMin">Minimum allowed value of the property.</param>
    /// <param name="tsMax">Maximum allowed value of the property.</param>
    public static void ValidatePropertyTimeSpan(string strName, TimeSpan tsValue, TimeSpan tsMin, TimeSpan tsMax)
    {
      // Bounds are inclusive. The message uses the default TimeSpan format, e.g. 00:00:05 for five
      // seconds.
      if (tsValue < tsMin)
        throw new DataValidationException($"The value of {strName} must be greater than or equal to {tsMin}.");
      else if (tsValue > tsMax)
        throw new DataValidationException($"The value of {strName} must be less than or equal to {tsMax}.");
    }


    /// <summary>
    /// Validates an enumeration value.
    /// </summary>
    /// <typeparam name="T">Enumeration type.</typeparam>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="eValue">Value of the property.</param>
    /// <param name="bAllowZero">If the value is zero (i.e., the "no value" string), whether it is allowed or not.</param>
    public static void ValidatePropertyEnum<T> (string strName, T eValue, bool bAllowZero) where T : Enum
    {
      // Only values equal to a named member pass, so a combination of flags with no member of its
      // own is rejected. This runs first, so an undefined zero reports this message rather than
      // the zero one.
      if (!Enum.IsDefined(typeof(T), eValue))
        throw new DataValidationException($"The value of {strName} must be of type {typeof(T).Name}.");
      // Boxed enum equality compares both type and underlying value, so this matches only the zero
      // of T.
      if (eValue.Equals(Enum.ToObject(typeof(T), 0)) && !bAllowZero)
      {
        // Zero has passed the definition check above, so a member with that value exists here.
        string? strNothing = Enum.GetName(typeof(T), 0);
        throw new DataValidationException($"The value of {strName} cannot be {(strNothing == null ? "0" : strNothing)}.");
      }
    }

    #endregion

    #region Methods concerned with strings

    /// <summary>
    /// Validates a value for a string.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="strValue">Value of the property.</param>
    /// <param name="iMinLength">Minimum allowed length of the property.</param>
    /// <param name="iMaxLength">Maximum allowed length of the property.</param>
    public static void ValidatePropertyString(string strName, string strValue, int iMinLength, int iMaxLength)
    {
      // Checked before Length is read. The path validators pass nullable values and rely on this
      // to reject null.
      if (strValue == null)
        throw new DataValidationException("The value of " + strName + " cannot be null.");
      // Lengths count UTF-16 code units and both limits are inclusive. A minimum of 0 accepts the
      // empty string.
      if (strValue.Length < iMinLength)
        throw new DataValidationException($"The value of {strName} must be at least {iMinLength} characters long.");
      if (strValue.Length > iMaxLength)
        throw new DataValidationException($"The value of {strName} must be at most {iMaxLength} characters long.");
    }


    /// <summary>
    /// Validates a value for a string, ensuring it is unique.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="strValue">Value of the property.</param>
    /// <param name="iMinLength">Minimum allowed length of the property.</param>
    /// <param name="iMaxLength">Maximum allowed length of the property.</param>
    /// <param name="strsAbsentFrom">List of strings that cannot contain the value (case insensitive).</param>
    /// <exception cref="DataValidationException">
    /// Thrown when: the value of <paramref name="strName"/> is null, <br />
    /// or the value of <paramref name="strName"/> is less than <paramref name="iMinLength">; <br />
    /// or the value of <paramref name="strName"/> is greater than <paramref name="iMaxLength">; <br />
    /// or <paramref name="strValue"/> is found in <paramref name="strsAbsentFrom"/>.
    /// </exception>
    public static void ValidatePropertyStringUnique(string strName, string strValue, int iMinLength, int iMaxLength, IEnumerable<string> strsAbsentFrom)
    {
      // Null and length are checked first, so a null value never reaches the lookup.
      ValidatePropertyString(strName, strValue, iMinLength, iMaxLength);
      // Whole elements are compared ordinally, ignoring case, so "Abc" collides with "abc" but not
      // with "Abcd". An empty collection never throws.
      if (strsAbsentFrom.Contains(strValue, StringComparer.OrdinalIgnoreCase))
        throw new DataValidationException($"There is already an element with '{strValue}' as {strName}.");
    }

    #endregion

    #region Methods concerned with URLs and paths

    /// <summary>
    /// Validates a URL, given as a string.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="strValue">Value of the property.</param>
    /// <param name="bAllowEmpty">If the value is the empty string (i.e., an empty URI), whether it is allowed or not.</param>
    public static void ValidatePropertyUrl(string strName, string strValue, bool bAllowEmpty)
    {
      // The minimum length is 0 only when empty is allowed. Any URL is capped at 255 characters.
      ValidatePropertyString(strName, strValue, bAllowEmpty ? 0 : 1, 255);
      // An empty value has already passed the length rule, so it skips the URI check. Only
      // absolute URIs pass, so a relative one such as "/a/b" fails.
      if ((strValue != string.Empty) && !Uri.IsWellFormedUriString(strValue, UriKind.Absolute))
        throw new DataValidationException("The value of " + strName + " is not a well-formed URL.");
    }


    /// <summary>
    /// Validates a path, given as a string.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="strValue">Value of the property. It can be any kind of path, as long as it has at least a file or folder name.</param>
    /// <param name="bAllowNull">If the value is null, whether it is allowed or not.</param>
    public static void ValidatePropertyPath(string strName, string? strValue, bool bAllowNull)
    {
      // A null value that is not allowed falls through to the string check, which rejects it.
      if (bAllowNull && strValue == null)
        return;

      // The whole path is capped at 255 characters, and each part is capped again below.
      ValidatePropertyString(strName, strValue, 1, 255);
      // The path character set is looser than the file name set. Each part is checked against the
      // stricter one afterwards.
      if (Path.GetInvalidPathChars().Any((char chIllegal) => strValue.Contains(chIllegal)))
        throw new DataValidationException("The value of " + strName + " contains illegal characters.");

      // Only DirectorySeparatorChar splits. RemoveEmptyEntries drops the empty entries left by
      // leading, trailing or doubled separators.
      var strsParts = strValue.Split(Path.DirectorySeparatorChar, StringSplitOptions.RemoveEmptyEntries).ToList();
      // For C:\Data\a.txt the parts are "C:", "Data" and "a.txt". Dropping the last character of
      // the first gives "C", so the drive colon is not tested as a file name character.
      if (Microsoft.IO.Path.IsPathFullyQualified(strValue))
        strsParts[0] = strsParts[0][0..^1];
      // An error in any part is reported under the property name, not the part.
      foreach (string strPart in strsParts)
        ValidatePropertyPathPart(strName, strPart, false);
    }


    /// <summary>
    /// Validates part of a path, given as a string, i.e., folder or file name.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="strValue">Value of the property. It can be any kind of path, as long as it has at least a file or folder name.</param>
    /// <param name="bAllowNull">If the value is null, whether it is allowed or not.</param>
    public static void ValidatePropertyPathPart(string strName, string? strValue, bool bAllowNull)
    {
      // A null value that is not allowed falls through to the string check, which rejects it.
      if (bAllowNull && strValue == null)
        return;

      // Each folder or file name is capped at 255 characters.
      ValidatePropertyString(strName, strValue, 1, 255);
      // The file name set contains the directory separator, so a part holding one is rejected.
      if (Path.GetInvalidFileNameChars().Any((char chIllegal) => strValue.Contains(chIllegal)))
        throw new DataValidationException("The value of " + strName + " contains illegal characters.");
    }


    #endregion

    #region Methods concerned with objects

    /// <summary>
    /// Validates an engine, a sensor, a collision volume, or another type of object.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="oValue">Value of the property.</param>
    /// <param name="bAllowNull">If the value is null, whether it is allowed or not.</param>
    public static void ValidatePropertyObject(string strName, object? oValue, bool bAllowNull)
    {
      // Only null is checked here. Any non-null object passes.
      if (oValue == null && !bAllowNull)
        throw new DataValidationException("The value of " + strName + " cannot be null.");
    }


    /// <summary>
    /// Validates an engine, a sensor, a collision volume, or another type of object in a collection.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="oValue">Value of the property.</param>
    /// <param name="bAllowNull">If the value is null, whether it is allowed or not.</param>
    /// <param name="osPresentIn">List of objects of the selected type on which the value should be listed.</param>
    public static void ValidatePropertyObjectInCollection<T>(string strName, T? oValue, bool bAllowNull, IEnumerable<T> osPresentIn)
    {
      ValidatePropertyObject(strName, oValue, bAllowNull);
      // A null that is not allowed has already thrown above, so this returns only for an allowed
      // null.
      if (oValue == null && bAllowNull)
        return;
      // Uses default equality for T. An empty collection rejects every non-null value.
      if (!osPresentIn.Contains(oValue))
        throw new DataValidationException("The value of " + strName + " does not exist in the collection.");
    }


    /// <summary>
    /// Validates an engine, a sensor, a collision volume, or another type of object in a collection.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="oValue">Value of the property.</param>
    /// <param name="bAllowNull">If the value is null, whether it is allowed or not.</param>
    /// <param name="dicPresentIn">Dictionary of objects of the selected type on which the value should be listed as a key.</param>
    public static void ValidatePropertyObjectInCollection<T, O>(string strName, T? oValue, bool bAllowNull, IReadOnlyDictionary<T, O> dicPresentIn)
    {
      ValidatePropertyObject(strName, oValue, bAllowNull);
      if (oValue == null && bAllowNull)
        return;
      // The null guard keeps ContainsKey from being called with a null key. The lookup uses the
      // dictionary's own key comparer.
      if (oValue != null && !dicPresentIn.ContainsKey(oValue))
        throw new DataValidationException("The value of " + strName + " does not exist in the collection.");
    }


    /// <summary>
    /// Validates an engine, a sensor, a collision volume, or another type of object in a collection.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="oValue">Value of the property.</param>
    /// <param name="bAllowNull">If the value is null, whether it is allowed or not.</param>
    /// <param name="osAbsentFrom">List of objects of the selected type on which the value should be not listed.</param>
    public static void ValidatePropertyObjectNotInCollection<T>(string strName, T oValue, bool bAllowNull, IEnumerable<T> osAbsentFrom)
    {
      ValidatePropertyObject(strName, oValue, bAllowNull);
      if (oValue == null && bAllowNull)
        return;
      // Default equality for T decides duplicates. An empty collection accepts any value.
      if (osAbsentFrom.Contains(oValue))
        throw new DataValidationException("The value of " + strName + " already exist in the collection.");
    }


    /// <summary>
    /// Validates an engine, a sensor, a collision volume, or another type of object in a collection.
    /// </summary>
    /// <param name="strName">Name of the property the value is being validated for.</param>
    /// <param name="oValue">Value of the property.</param>
    /// <param name="bAllowNull">If the value is null, whether it is allowed or not.</param>
    /// <param name="dicAbsentFrom">Dictionary of objects of the selected type on which the value should be not listed as a key.</param>
    public static void ValidatePropertyObjectNotInCollection<T, O>(string strName, T oValue, bool bAllowNull, IReadOnlyDictionary<T, O> dicAbsentFrom)
    {
      ValidatePropertyObject(strName, oValue, bAllowNull);
      if (oValue == null && bAllowNull)
        return;
      // Same null guard as the present-in variant. The dictionary's key comparer decides
      // duplicates.
      if ((oValue != null) && dicAbsentFrom.ContainsKey(oValue))
        throw new DataValidationException("The value of " + strName + " already exist in the collection.");
    }

    #endregion

  }
}
