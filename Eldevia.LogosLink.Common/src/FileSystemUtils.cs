namespace Eldevia.LogosLink.Common;

/// <summary>
/// Provide common utilities for operations related to files or folders on a file system.
/// </summary>
public static class FileSystemUtils
{
  /// <summary>
  /// Get a lower-cased file name extension from a specified file name with extension.
  /// </summary>
  /// <param name="strFileName">
  /// The file name with extension; may not be <c>null</c>.
  /// </param>
  /// <returns>
  /// The lower-cased portion of parameter <paramref name="strFileName"/> after the last period, exclusive.
  /// </returns>
  public static string GetFileNameExtension(string strFileName)
  {
    // Path.GetExtension includes the leading period and returns an empty string when there is
    // none; ToLower uses the current culture.
    string strExtension = Path.GetExtension(strFileName).ToLower();
    // Skips the slice when there is no extension, so "readme" gives "" and "A.TXT" gives "txt".
    if (strExtension.Length > 0)
      strExtension = strExtension[1..];
    return strExtension;
  }
}
