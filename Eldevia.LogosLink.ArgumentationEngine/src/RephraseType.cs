/*
 * Names kinds of rephrasing, from abstraction to reinterpretation, as consecutive byte codes 1 to
 * 10, with Unknown at zero.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine;

public enum RephraseType : byte
{
    [BetterEnumItemInfo(Text = nameof(Unknown))]
    Unknown = 0,
    [BetterEnumItemInfo(Text = nameof(Abstraction))]
    Abstraction = 1,
    [BetterEnumItemInfo(Text = nameof(Concretion))]
    Concretion = 2,
    [BetterEnumItemInfo(Text = nameof(Definition))]
    Definition = 3,
    [BetterEnumItemInfo(Text = nameof(Naming))]
    Naming = 4,
    [BetterEnumItemInfo(Text = nameof(Answer))]
    Answer = 5,
    [BetterEnumItemInfo(Text = nameof(Agreement))]
    Agreement = 6,
    /// <summary>
    /// This is the only member whose label differs from its identifier, adding spaces and a
    /// lower-case of.
    /// </summary>
    [BetterEnumItemInfo(Text = "Change of Mind")]
    ChangeOfMind = 7,
    [BetterEnumItemInfo(Text = nameof(Repetition))]
    Repetition = 8,
    [BetterEnumItemInfo(Text = nameof(Paraphrasis))]
    Paraphrasis = 9,
    /// <summary>
    /// Reinterpretation holds the highest code, 10.
    /// </summary>
    [BetterEnumItemInfo(Text = nameof(Reinterpretation))]
    Reinterpretation = 10
}
