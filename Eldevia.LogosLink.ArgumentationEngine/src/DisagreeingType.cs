using System;

using Eldevia.Basics.DataTypes;


namespace Eldevia.LogosLink.ArgumentationEngine
{
  /// <remarks>
  /// When adding values don't forget to update ArgumentationAspectDescription.
  /// </remarks>
  public enum DisagreeingType: Byte
  {
    /// <summary>
    /// Same members and numbers as AgreeingType: Unknown 0, Full 1, Partial 2.
    /// </summary>
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown, 
    [BetterEnumItemInfo(Text = "Full")]
    Full,
    [BetterEnumItemInfo(Text = "Partial")]
    Partial,
  }
}
