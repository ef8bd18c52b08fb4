/*
 * Byte-backed list of asserting kinds with implicit values 0 to 4.
 */
using System;

using Eldevia.Basics.DataTypes;


namespace Eldevia.LogosLink.ArgumentationEngine
{
  /// <remarks>
  /// When adding values don't forget to update ArgumentationAspectDescription.
  /// </remarks>
  public enum AssertingType: Byte
  {
    /// <summary>
    /// Unknown is 0, so default and zero-initialised fields read as Unknown.
    /// </summary>
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown, 
    [BetterEnumItemInfo(Text = "Literal")]
    Literal,
    [BetterEnumItemInfo(Text = "Questioning")]
    Questioning,
    [BetterEnumItemInfo(Text = "Figurative")]
    Figurative,
    [BetterEnumItemInfo(Text = "Declarative")]
    Declarative
  }
}
