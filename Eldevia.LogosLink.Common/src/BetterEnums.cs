/*
 * Exposes one shared BetterEnumType instance for each of five enum types used across LogosLink.
 * Each instance is created once, when the class is first initialised, and is then read through a
 * get-only static property, so every caller gets the same object.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common.Analytics.Readability;

namespace Eldevia.LogosLink.Common
{
/// <summary>
/// A repository of all better enums for LogosLink.
/// </summary>
  public static class BetterEnums
  {
    public static BetterEnumType<DatasetKind> DatasetKindEnum { get; } = new BetterEnumType<DatasetKind>();
    public static BetterEnumType<Language> LanguageEnum { get; } = new BetterEnumType<Language>();
    public static BetterEnumType<AnalyserStatus> AnalyserStatusEnum { get; } = new BetterEnumType<AnalyserStatus>();
    public static BetterEnumType<USGradeLevelInterpretation> USGradeLevelInterpretationEnum { get; } = new BetterEnumType<USGradeLevelInterpretation>();
    public static BetterEnumType<MuReadabilityInterpretation> MuReadabilityInterpretationEnum { get; } = new BetterEnumType<MuReadabilityInterpretation>();
  }
}
