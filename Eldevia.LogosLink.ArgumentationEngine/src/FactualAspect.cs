/*
 * Byte codes for factual aspects, laid out in two bands: static aspects from 0xA0 and dynamic ones
 * from 0xC0. Unknown is left at 0 as the default.
 */
using System;

using Eldevia.Basics.DataTypes;


namespace Eldevia.LogosLink.ArgumentationEngine
{
  public enum FactualAspect: Byte
  {
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown, 
    [BetterEnumItemInfo(Text = "Static")]
    Static = 0xA0,
    [BetterEnumItemInfo(Text = "Existence")]
    Existence = 0xA4,
    [BetterEnumItemInfo(Text = "Identity")]
    Identity = 0xA8,
    /// <summary>
    /// Attribution 0xAD and Relation 0xAE follow Predication one step apart, as Accomplishment and
    /// Achievement follow Telic, while the other entries are four apart.
    /// </summary>
    [BetterEnumItemInfo(Text = "Predication")]
    Predication = 0xAC,
    [BetterEnumItemInfo(Text = "Attribution")]
    Attribution = 0xAD, 
    [BetterEnumItemInfo(Text = "Relation")]
    Relation = 0xAE, 
    [BetterEnumItemInfo(Text = "Classification")]
    Classification = 0xB0, 
    [BetterEnumItemInfo(Text = "Subsumption")]
    Subsumption = 0xB4, 
    [BetterEnumItemInfo(Text = "Dynamic")]
    Dynamic = 0xC0, 
    [BetterEnumItemInfo(Text = "Activity")]
    Activity = 0xC4, 
    [BetterEnumItemInfo(Text = "Telic")]
    Telic = 0xC8, 
    [BetterEnumItemInfo(Text = "Accomplishment")]
    Accomplishment = 0xC9, 
    [BetterEnumItemInfo(Text = "Achievement")]
    Achievement = 0xCA, 
  };
}
