/*
 * Formats values such as numbers, dates, sizes, colors and exception chains as display text, and
 * parses input strings back into nullable values. Word-based output (yes/no, elapsed-time units,
 * today/yesterday) comes from static tables keyed by the lowercase two-letter language of the
 * current UI culture, with other languages falling back to the "en" entry. Most numeric and date
 * formatting passes that same culture. The helpers build on each other: the Int32 methods widen to
 * the Int64 ones, DateTimeToAgo feeds counts to Int32ToTextCount, and DateTimeToLast combines
 * DateToText, RoundToSeconds and TimeSpanToText.
 */
using System.Drawing;
using System.Globalization;

using Eldevia.Basics.DataTypes;

namespace Eldevia.Basics.DataProcessing;

/// <summary>
/// Defines methods for converting between direct types (such as <c><see langword="int"/></c>) and <c><see langword="string"/></c>,
/// albeit categorized by direct type group (e.g. numeric types)
/// </summary>
/// <remarks>
/// <para>For *ToText methods: [null] parameters are rendered as empty string (<see cref="String.Empty"/>)</para>
/// <para>For *FromInput methods: [empty string] parameters are rendered as null</para>
/// </remarks>
public static class DataConversion {

	/// <summary>
	/// Keys must be lowercase two-letter language codes, because lookups lower-case
	/// TwoLetterISOLanguageName; the first item is the true text and the second the false text.
	/// </summary>
	readonly static Dictionary<string, (string, string)> ms_dicBoolTexts = new() {
		{ "en", ("yes", "no") },
		{ "es", ("sí", "no") },
		{ "gl", ("si", "non") },
	};

	/// <summary>
	/// Items are ordered true, false, indeterminate, which is how TriValueToText reads each entry.
	/// </summary>
	readonly static Dictionary<string, (string, string, string)> ms_dicTriValueTexts = new() {
		{ "en", ("yes", "no", "indeterminate") },
		{ "es", ("sí", "no", "indeterminado") },
		{ "gl", ("si", "non", "indeterminado") },
	};

	/// <summary>
	/// Each unit pair is (singular, plural) and is passed whole to Int32ToTextCount, which picks
	/// the singular only for a count of exactly 1.
	/// </summary>
	readonly static Dictionary<string, (string sMoment,
		(string sminute, string sMinutes) minutes,
		(string sHour, string sHours) hours,
		(string sDay, string sDays) days,
		(string sMonth, string sDays) months,
		(string sYear, string sYears) years)> ms_dicAgoTexts = new() {
		{ "en", ("a moment", ("minute", "minutes"), ("hour", "hours"), ("day", "days"), ("month", "months"), ("year", "years")) },
		{ "es", ("un momento", ("minuto", "minutos"), ("hora", "horas"), ("día", "días"), ("mes", "meses"), ("año", "años")) },
		{ "gl", ("un momento", ("minuto", "minutos"), ("hora", "horas"), ("día", "días"), ("mes", "meses"), ("ano", "anos")) },
	};
	/// <summary>
	/// DateTimeToLast checks the language key against ms_dicAgoTexts before indexing this table, so
	/// both tables must keep the same keys.
	/// </summary>
	readonly static Dictionary<string, (string sToday, string sYesterday)> ms_dicLastTexts = new() {
		{ "en", ("Today", "Yesterday") },
		{ "es", ("Hoy", "Ayer") },
		{ "gl", ("Hoxe", "Onte") },
	};


	/// <summary>
	/// With bOmitIfFalse set, false returns an empty string, so it reads the same as null.
	/// </summary>
	public static string BoolToText(bool? bqValue, bool bOmitIfFalse = false) {
		if (!bqValue.HasValue)
			return string.Empty;

		bool bValue = bqValue.Value;

		(string sTrue, string sFalse) strings;
		string strLangCode = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();
		if (ms_dicBoolTexts.TryGetValue(strLangCode, out (string, string) strings2))
			strings = strings2;
		else
			strings = ms_dicBoolTexts["en"];

		if (bValue)
			return strings.sTrue;
		if (bOmitIfFalse)
			return string.Empty;
		return strings.sFalse;
	}

	public static string TriValueToText(TriValue? tvqValue, bool bOmitIfIndeterminate = false) {
		if (!tvqValue.HasValue)
			return string.Empty;

		TriValue tvValue = tvqValue.Value;

		(string sTrue, string sFalse, string sIndeterminate) strings;
		string strLangCode = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();
		if (ms_dicTriValueTexts.TryGetValue(strLangCode, out (string, string, string) strings2))
			strings = strings2;
		else
			strings = ms_dicTriValueTexts["en"];

		// IsTrue is tested first, then IsFalse; any other value counts as indeterminate.
		if (tvValue.IsTrue)
			return strings.sTrue;
		if (tvValue.IsFalse)
			return strings.sFalse;
		if (bOmitIfIndeterminate)
			return string.Empty;
		return strings.sIndeterminate;
	}

	/// <summary>
	/// Widens to long and formats with the culture's default pattern, which adds no group
	/// separators.
	/// </summary>
	public static string Int32ToText(int? iqValue)
		=> Int64ToText(iqValue);

	public static string Int32ToTextCount(int? iqValue)
		=> Int64ToTextCount(iqValue);

	public static string Int32ToTextCount(int? iqValue, string strLabelSingular, string strLabelPlural)
		=> Int64ToTextCount(iqValue, strLabelSingular, strLabelPlural);

	public static string Int32ToTextCount(int? iqValue, (string strLabelSingular, string strLabelPlural) tuLabel)
		=> Int32ToTextCount(iqValue, tuLabel.strLabelSingular, tuLabel.strLabelPlural);

	public static string Int32ToTextDataSize(int? iqValue)
		=> Int64ToTextDataSize(iqValue);

	public static string Int64ToText(long? lqValue) {
		if (!lqValue.HasValue)
			return string.Empty;

		return lqValue.Value.ToString(CultureInfo.CurrentUICulture);
	}

	public static string Int64ToTextCount(long? lqValue) {
		if (!lqValue.HasValue)
			return string.Empty;

		// "N0" adds group separators and rounds away decimals, so 1234567 reads "1,234,567" under
		// an English culture.
		return lqValue.Value.ToString("N0", CultureInfo.CurrentUICulture);
	}

	public static string Int64ToTextCount(long? lqValue, string strLabelSingular, string strLabelPlural) {
		if (!lqValue.HasValue)
			return string.Empty;

		// Only a value of exactly 1 takes the singular label; 0, -1 and 2 all take the plural, so
		// 3 with ("file", "files") gives "3 files".
		return Int64ToTextCount(lqValue) + ' '
			+ (lqValue.Value == 1 ? strLabelSingular : strLabelPlural);
	}

	/// <summary>
	/// bUseBytes forces byte output at any size, and negative values also land in the bytes branch
	/// because they are below the first threshold.
	/// </summary>
	public static string Int64ToTextDataSize(long? lqValue, bool bUseBytes = false) {
		if (!lqValue.HasValue)
			return string.Empty;

		long lValue = lqValue.Value;
		// Bytes are shown up to 2 KB and each larger unit starts at 2 of itself, so a size never
		// reads "1 KB" or "1 MB".
		// Shifting truncates: 3,583 bytes gives 3 KB.
		if (lValue < 2 * 1024 || bUseBytes)
			return lValue.ToString("#,##0") + " bytes";
		else if (lValue < 2L * 1024 * 1024)
			return (lValue >> 10).ToString("#,##0") + " KB";
		else if (lValue < 2L * 1024 * 1024 * 1024)
			return (lValue >> 20).ToString("#,##0") + " MB";
		else if (lValue < 2L * 1024 * 1024 * 1024 * 1024)
			return (lValue >> 30).ToString("#,##0") + " GB";
		else if (lValue < 2L * 1024 * 1024 * 1024 * 1024 * 1024)
			return (lValue >> 40).ToString("#,##0") + " TB";
		else
			return (lValue >> 50).ToString("#,##0") + " PB";
	}

	public static string DecimalToText(decimal? decqValue, int iDecimalDigits = 2) {
		if (!decqValue.HasValue)
			return string.Empty;

		// The format is "F" plus the digit count, so the default of 2 turns 3.14159 into "3.14"
		// with the culture's decimal separator.
		return decqValue.Value.ToString("F" + iDecimalDigits.ToString(), CultureInfo.CurrentUICulture);
	}

	public static string DoubleToText(double? dqValue, int iDecimalDigits = 2) {
		if (!dqValue.HasValue)
			return string.Empty;

		// NaN yields "n/a" instead of a number; infinities still go to ToString.
		if (double.IsNaN(dqValue.Value))
			return "n/a";

		return dqValue.Value.ToString("F" + iDecimalDigits.ToString(), CultureInfo.CurrentUICulture);
	}

	public static string DoubleToTextPercent(double? dqValue, int iDecimalDigits = 0) {
		if (!dqValue.HasValue)
			return string.Empty;

		if (double.IsNaN(dqValue.Value))
			return "n/a";

		// "P" multiplies by 100 and adds the culture's percent sign, so 0.256 with the default 0
		// digits shows as 26 percent.
		return dqValue.Value.ToString("P" + iDecimalDigits.ToString(), CultureInfo.CurrentUICulture);
	}

	public static string DateTimeToText(DateTime? dtqValue) {
		if (!dtqValue.HasValue)
			return string.Empty;

		// "G" is the culture's short date followed by its long time pattern.
		return dtqValue.Value.ToString("G", CultureInfo.CurrentUICulture);
	}

	public static string DateToText(DateTime? dtqValue) {
		if (!dtqValue.HasValue)
			return string.Empty;

		// The time of day is dropped, then the date is formatted with the short date pattern "d".
		return dtqValue.Value.Date.ToString("d", CultureInfo.CurrentUICulture);
	}

	public static string DateTimeToAgo(DateTime dtValue) {
		// A future dtValue gives a negative span, which falls under the first threshold and reads
		// as the moment text.
		double dAgoSecs = (DateTime.Now - dtValue).TotalSeconds;

		(string sMoment, (string sminute, string sMinutes) minutes, (string sHour, string sHours) hours, (string sDay, string sDays) days, (string sMonth, string sDays) months, (string sYear, string sYears) years) strings;
		string strLangCode = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();
		if (ms_dicAgoTexts.TryGetValue(strLangCode, out var strings2))
			strings = strings2;
		else
			strings = ms_dicAgoTexts["en"];

		// Convert.ToInt32 rounds to nearest with ties to even, so 150 seconds gives 2.5 and then
		// "2 minutes", while 35 seconds already reads "1 minute".
		if (dAgoSecs < 35)
			return strings.sMoment;
		// Because of the rounding, 3,599 seconds gives 59.98 and reads "60 minutes" just below the
		// hour threshold.
		if (dAgoSecs < 60 * 60)
			return Int32ToTextCount(Convert.ToInt32(dAgoSecs / 60), strings.minutes);
		if (dAgoSecs < 60 * 60 * 24)
			return Int32ToTextCount(Convert.ToInt32(dAgoSecs / (60 * 60)), strings.hours);
		if (dAgoSecs < 60 * 60 * 24 * 30)
			return Int32ToTextCount(Convert.ToInt32(dAgoSecs / (60 * 60 * 24)), strings.days);
		// Months are taken as 30 days and years as 365 days, so 45 days gives 1.5 and then "2
		// months".
		if (dAgoSecs < 60 * 60 * 24 * 365)
			return Int32ToTextCount(Convert.ToInt32(dAgoSecs / (60 * 60 * 24 * 30)), strings.months);
		return Int32ToTextCount(Convert.ToInt32(dAgoSecs / (60 * 60 * 24 * 365)), strings.years);
	}

	public static string DateTimeToLast(DateTime dtValue) {
		DateTime dtDate = dtValue.Date;
		// Rounding to whole seconds keeps fractions out of the "c" output; a time of 23:59:59.6
		// rounds up to a full day and prints as "1.00:00:00".
		TimeSpan? tt = RoundToSeconds(dtValue.TimeOfDay);

		(string sToday, string sYesterday) strings;
		string strLangCode = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();
		if (ms_dicAgoTexts.ContainsKey(strLangCode))
			strings = ms_dicLastTexts[strLangCode];
		else
			strings = ms_dicLastTexts["en"];

		string strday;
		// Only calendar dates are compared with the local current date; future dates and dates
		// before yesterday fall through to the short date text, and the result reads like "Today
		// 14:05:09".
		if (dtDate == DateTime.Now.Date)
			strday = strings.sToday;
		else if (dtDate == DateTime.Now.Date.Subtract(TimeSpan.FromDays(1)))
			strday = strings.sYesterday;
		else
			strday = DateToText(dtDate);

		string strtime = TimeSpanToText(tt);
		return strday + ' ' + strtime;
	}

	public static string TimeSpanToText(TimeSpan? tsqValue) {
		if (!tsqValue.HasValue)
			return string.Empty;

		// "c" is the invariant constant format [-][d.]hh:mm:ss[.fffffff], so the culture argument
		// does not change the output.
		return tsqValue.Value.ToString("c", CultureInfo.CurrentUICulture);
	}

	public static string TruncateText(string strText, int iMaxLength, bool bAddEllipsis = true) {
		// With the ellipsis, the text keeps iMaxLength - 1 characters plus one "…", so the result
		// is exactly iMaxLength long: "abcdef" with 4 gives "abc…".
		if (strText.Length <= iMaxLength)
			return strText;

		if (bAddEllipsis)
			return strText[0..(iMaxLength - 1)] + "…";
		return strText[0..iMaxLength];
	}

	public static string GuidToText(Guid? guidValue) {
		if (!guidValue.HasValue)
			return string.Empty;

		// "D" gives 32 hex digits in hyphen-separated groups.
		return guidValue.Value.ToString("D");
	}

	public static string PointToText(Point ptValue) {
		// The origin (0, 0) equals Point.Empty, so it renders as an empty string just like a
		// missing value.
		if (ptValue == Point.Empty)
			return string.Empty;

		return $"{ptValue.X}, {ptValue.Y}";
	}

	public static string PointToText(PointF ptValue) {
		if (ptValue == PointF.Empty)
			return string.Empty;

		// Each coordinate goes through DoubleToText with two decimals, so (1.5, 2) reads "1.50,
		// 2.00" under an English culture.
		return DoubleToText(ptValue.X) + ", " + DoubleToText(ptValue.Y);
	}

	/// <summary>
	/// Size.Empty is 0 × 0, so a zero size renders as an empty string.
	/// </summary>
	public static string SizeToText(Size szValue) {
		if (szValue == Size.Empty)
			return string.Empty;
		return $"{szValue.Width} × {szValue.Height}";
	}

	public static string SizeToText(SizeF szValue) {
		if (szValue == SizeF.Empty)
			return string.Empty;

		return DoubleToText(szValue.Width) + " × " + DoubleToText(szValue.Height);
	}

	public static string ColorToTextRgba(Color? coValue, bool bUseNames = true, bool bShowAlpha = true) {
		if (!coValue.HasValue)
			return string.Empty;

		// Names are used only for colors created as known colors; a Color built from ARGB values
		// reports IsKnownColor as false even when its values match a named color.
		if (coValue.Value.IsKnownColor && bUseNames)
			return coValue.Value.Name;

		return $"R {coValue.Value.R}, G {coValue.Value.G}, B {coValue.Value.B}"
			+ (bShowAlpha ? $", A {coValue.Value.A}" : string.Empty);
	}

	public static string ColorToTextHex(Color? coValue, bool bUseNames = true, bool bShowAlpha = true) {
		if (!coValue.HasValue)
			return string.Empty;

		if (coValue.Value.IsKnownColor && bUseNames)
			return coValue.Value.Name;

		// Digits are ordered RRGGBB followed by AA, with no leading "#"; red with alpha 128 gives
		// "FF000080".
		return $"{coValue.Value.R:X2}{coValue.Value.G:X2}{coValue.Value.B:X2}"
			+ (bShowAlpha ? $"{coValue.Value.A:X2}" : string.Empty);
	}

	public static int? Int32FromInput(string strValue) {
		// Only an exactly empty string becomes null; whitespace, or text that does not parse in
		// the current UI culture, goes to Parse and throws.
		if (strValue == string.Empty)
			return null;

		return int.Parse(strValue, CultureInfo.CurrentUICulture);
	}

	public static decimal? DecimalFromInput(string strValue) {
		if (strValue == string.Empty)
			return null;

		return decimal.Parse(strValue, CultureInfo.CurrentUICulture);
	}

	public static double? DoubleFromInput(string strValue) {
		if (strValue == string.Empty)
			return null;

		return double.Parse(strValue, CultureInfo.CurrentUICulture);
	}

	public static DateTime? DateTimeFromInput(string strValue) {
		if (strValue == string.Empty)
			return null;

		return DateTime.Parse(strValue, CultureInfo.CurrentUICulture);
	}

	public static TimeSpan? TimeSpanFromInput(string strValue) {
		if (strValue == string.Empty)
			return null;
		// Missing leading parts are padded first, so "5" parses as 5 seconds and "3:20" as 3
		// minutes 20 seconds.
		return TimeSpan.Parse(AdjustTimeSpanFromInput(strValue), CultureInfo.CurrentUICulture);
	}

	public static string AdjustTimeSpanFromInput(string strValue) {
		// The number of colons decides the padding: "1.02:03:04" already has two and passes
		// unchanged as 1 day 2 hours, and three or more colons throw ArgumentException.
		return strValue.Count(ch => ch == ':') switch {
			0 => "00:00:" + strValue,
			1 => "00:" + strValue,
			2 => strValue,
			_ => throw new ArgumentException("Invalid time span string '" + strValue + "'.")
		};
	}

	public static TimeSpan? RoundToDays(TimeSpan? tsq) {
		if (!tsq.HasValue)
			return null;

		// Math.Round rounds ties to even here, so 2.5 days becomes 2 days and 3.5 days becomes 4.
		return TimeSpan.FromDays(Math.Round(tsq.Value.TotalDays));
	}

	public static TimeSpan? RoundToSeconds(TimeSpan? tsq) {
		if (!tsq.HasValue)
			return null;

		return TimeSpan.FromSeconds(Math.Round(tsq.Value.TotalSeconds));
	}

	/// <summary>
	/// The upper cap is applied first and the lower one second, so when iMin exceeds iMax the
	/// result is iMin: (5, 10, 3) gives 10.
	/// </summary>
	public static int CapToInterval(int iValue, int iMin, int iMax)
		=> Math.Max(Math.Min(iValue, iMax), iMin);

	public static double CapToInterval(double dValue, double dMin, double dMax)
		=> Math.Max(Math.Min(dValue, dMax), dMin);

	public static decimal CapToInterval(decimal decValue, decimal decMin, decimal decMax)
		=> Math.Max(Math.Min(decValue, decMax), decMin);

	public static string MakeList(IEnumerable<string> source, string strSeparator = ", ", bool bSort = false, string? strQuote = null) {
		IEnumerable<string> result = source;

		// Sorting runs before quoting, so quote characters never affect the order, and nothing is
		// evaluated until string.Join enumerates the sequence.
		if (bSort)
			result = result.OrderBy(str => str);
		if (strQuote != null)
			result = result.Select(str => strQuote + str + strQuote);

		return string.Join(strSeparator, result);
	}

	/// <summary>
	/// <para>Removes the same characters as <see cref="Path.GetInvalidPathChars()"/> and <see cref="Path.GetInvalidFileNameChars()"/>.</para>
	/// <para>WARNING : the slash path character is also invalid and will be removed, thus impacting full paths with directory structure!</para>
	/// </summary>
	public static string RemovePathChars(string strText, string strReplacement = "") {
		// Union drops characters that appear in both sets, so each invalid character is replaced
		// once.
		foreach (char ch in Path.GetInvalidPathChars().Union(Path.GetInvalidFileNameChars()))
			strText = strText.Replace(ch.ToString(), strReplacement);

		return strText;
	}

	public static string UnwrapExceptionInfo(Exception ex, bool bUseExceptionTypeNames = true, string strExceptionSeparator = " / ") {
		string strInfo = string.Empty;
		// Walks the InnerException chain from outermost to innermost, producing text such as
		// "[IOException] outer / [Win32Exception] inner".
		while (ex != null) {
			if (strInfo.Length > 0)
				strInfo += strExceptionSeparator;
			if (bUseExceptionTypeNames)
				strInfo += '[' + ex.GetType().Name + "] ";
			// Line breaks inside a message become " -- ", so the result stays on one line.
			strInfo += ex.Message.Replace(Environment.NewLine, " -- ");
			ex = ex.InnerException;
		}
		return strInfo;
	}

	/// <summary>
	/// Passes the arrays straight to the CartesianProduct extension method, which produces the
	/// result.
	/// </summary>
	public static IEnumerable<IEnumerable<T>> GetCartesianProduct<T>(params IEnumerable<T>[] lists)
		=> lists.CartesianProduct<T>();

}
