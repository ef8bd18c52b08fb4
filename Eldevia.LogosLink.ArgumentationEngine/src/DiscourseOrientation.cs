using System;

using Eldevia.Basics.DataTypes;


namespace Eldevia.LogosLink.ArgumentationEngine
{
  /// <remarks>
  /// When adding values don't forget to update ArgumentationAspectDescription.
  /// </remarks>
  public enum DiscourseOrientation: Byte
  {
    /// <summary>
    /// Numbering starts at 1, so default(DiscourseOrientation), which is 0, names no member.
    /// Upstream is 2, Combined 3.
    /// </summary>
    [BetterEnumItemInfo(Text = "Downstream")]
    Downstream = 1, 
    [BetterEnumItemInfo(Text = "Upstream")]
    Upstream,
    [BetterEnumItemInfo(Text = "Combined")]
    Combined
  }
}
