using System;

using Eldevia.Basics.DataTypes;


namespace Eldevia.LogosLink.ArgumentationEngine
{
  /// <remarks>
  /// When adding values don't forget to update ArgumentationAspectDescription.
  /// </remarks>
  public enum AgreeingType: Byte
  {
    /// <summary>
    /// Unknown is 0, so a default or unset value reads as Unknown.
    /// </summary>
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown, 
    [BetterEnumItemInfo(Text = "Full")]
    Full,
    [BetterEnumItemInfo(Text = "Partial")]
    Partial,
  }
}
