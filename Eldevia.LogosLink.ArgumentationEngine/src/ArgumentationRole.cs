/*
 * Flags set of argumentation roles with one bit per value, so roles combine with bitwise OR and
 * None is 0.
 */
using System;

using Eldevia.Basics.DataTypes;


namespace Eldevia.LogosLink.ArgumentationEngine
{
  [Flags]
  public enum ArgumentationRole: UInt16
  {
    [BetterEnumItemInfo(Text = "None")]
    None = 0,
    [BetterEnumItemInfo(Text = "Premise")]
    Premise = 0x0001,
    [BetterEnumItemInfo(Text = "Conclusion")]
    Conclusion = 0x0002,
    /// <summary>
    /// Has a bit of its own, 0x0004, rather than being Premise | Conclusion (0x0003), so a test for
    /// the Premise bit does not match it; the same holds for the other combined values.
    /// </summary>
    [BetterEnumItemInfo(Text = "Premise and Conclusion")]
    PremiseAndConclusion = 0x0004,
    [BetterEnumItemInfo(Text = "Attacker")]
    Attacker = 0x0008,
    [BetterEnumItemInfo(Text = "Attacked")]
    Attacked = 0x0010,
    [BetterEnumItemInfo(Text = "Attacker and Attacked")]
    AttackerAndAttacked = 0x0020,
    [BetterEnumItemInfo(Text = "Rephraser")]
    Rephraser = 0x0040,
    [BetterEnumItemInfo(Text = "Rephrased")]
    Rephrased = 0x0080,
    [BetterEnumItemInfo(Text = "Rephraser and Rephrased")]
    RephraserAndRephrased = 0x0100,
  }
}
