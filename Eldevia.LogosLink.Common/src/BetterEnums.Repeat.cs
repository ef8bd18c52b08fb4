using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common.Analytics.Readability;

namespace Eldevia.LogosLink.Common;

/// <summary>
/// Provides standard better enumeration types for usage in data.
/// </summary>
/// <remarks>
/// <para>This class provides standard instances of better enumerations that can be used in data serialisation.</para>
/// </remarks>
public static class BetterEnums
{
  /// <summary>
  /// A better enumeration for <see cref="DatasetKind"/>.
  /// </summary>
  public static BetterEnumType<DatasetKind> DatasetKindEnum { get; } = new(null);

  /// <summary>
  /// A better enumeration for <see cref="Language"/>.
  /// </summary>
  public static BetterEnumType<Language> LanguageEnum { get; } = new(null);

  /// <summary>
  /// A better enumeration for <see cref="AnalyserStatus"/>.
  /// </summary>
  public static BetterEnumType<AnalyserStatus> AnalyserStatusEnum { get; } = new(null);

  /// <summary>
  /// A better enumeration for <see cref="USGradeLevelInterpretation"/>.
  /// </summary>
  public static BetterEnumType<USGradeLevelInterpretation> USGradeLevelInterpretationEnum { get; } = new(null);

  /// <summary>
  /// A better enumeration for <see cref="MuReadabilityInterpretation"/>.
  /// </summary>
  public static BetterEnumType<MuReadabilityInterpretation> MuReadabilityInterpretationEnum { get; } = new(null);
}
