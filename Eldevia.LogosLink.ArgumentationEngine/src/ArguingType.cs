using System;

using Eldevia.Basics.DataTypes;


namespace Eldevia.LogosLink.ArgumentationEngine
{
  /// <remarks>
  /// When adding values don't forget to update ArgumentationAspectDescription.
  /// </remarks>
  public enum ArguingType: Byte
  {
    /// <summary>
    /// Unknown takes 0 and is the value of default(ArguingType); Factual is 1, Counterfactual 2.
    /// </summary>
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown, 
    [BetterEnumItemInfo(Text = "Factual")]
    Factual,
    [BetterEnumItemInfo(Text = "Counterfactual")]
    Counterfactual,
  }
}
