namespace Eldevia.Basics.DataProcessing;

public static class StringExtensions
{
	/// <summary>
	/// Gets the left part of the string.
	/// </summary>
	/// <param name="str">The string.</param>
	/// <param name="iLength">The number of characters to get. It must not be greater than the length of the string.</param>
	/// <returns>A substring.</returns>
	public static string Left(this string str, int iLength) => str[..iLength];

	/// <summary>
	/// Gets the right part of the string.
	/// </summary>
	/// <param name="str">The string.</param>
	/// <param name="iLength">The number of characters to get. It must not be greater than the length of the string.</param>
	/// <returns>A substring.</returns>
	public static string Right(this string str, int iLength) => str.Substring(str.Length - iLength, iLength);

	/// <summary>
	/// Converts the string to sentence case.
	/// </summary>
	/// <returns>System.String.</returns>
	public static string ToSentenceCase(this string str) => $"{str[0].ToString().ToUpper()}{str.ToLower().AsSpan(1)}";
}
