using Eldevia.Basics.Infrastructure;

namespace Eldevia.LogosLink.Common;

/// <summary>
/// Provide common values and other utilities that are globally necessary only for the whole of
/// project <c>LogosLink.Common</c> and its client projects.
/// </summary>
public static class Globals
{
  /// <summary>
  /// Maximum lengths used for validating text properties; Identifier is checked against
  /// IdentifierMaxLength with a minimum of 1.
  /// </summary>
  public const int CodeMaxLength = 8;
  public const int IdentifierMaxLength = 64;
  public const int AutoIdentifierLength = 12;
  public const int NameMaxLength = 128;
  public const int ShortTextMaxLength = 1024;
  public const int ContentMaxLength = int.MaxValue; // 2147483647
  public const int UrlMaxLength = 1024;
  public const int DescriptionMaxLength = 4000;
  /// <summary>
  /// Separators used to join codes and names into full paths.
  /// </summary>
  public const string FullCodeSeparator = ".";
  public const string FullNameSeparator = "/";

  /// <summary>
  /// Get or set the one and only <see cref="Logger"/> object that the application uses to write log messages.
  /// </summary>
  public static Logger? Logger { get; set; }
}
