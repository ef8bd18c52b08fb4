/*
 * Lists sentence modalities as byte codes grouped by range: factual ones from 0xa0 to 0xb0,
 * intensional ones from 0xc0 upward, with Unknown as zero.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine;

public enum Modality : byte
{
    [BetterEnumItemInfo(Text = nameof(Unknown))]
    Unknown = 0x00,

    //  Factual modalities.
    [BetterEnumItemInfo(Text = nameof(Realis))]
    Realis = 0xa0,
    [BetterEnumItemInfo(Text = nameof(Indicative))]
    Indicative = 0xa8,
    [BetterEnumItemInfo(Text = nameof(Declarative))]
    Declarative = 0xb0,

    //  Intensional modalities.
    [BetterEnumItemInfo(Text = nameof(Irrealis))]
    Irrealis = 0xc0,

    /// <summary>
    /// Epistemic to Presumptive fill 0xc8 to 0xcb, and 0xcc is left unassigned before Conditional
    /// and Interrogative at 0xcd and 0xce.
    /// </summary>
    [BetterEnumItemInfo(Text = nameof(Epistemic))]
    Epistemic = 0xc8,
    [BetterEnumItemInfo(Text = nameof(Definitional))]
    Definitional = 0xc9,
    [BetterEnumItemInfo(Text = nameof(Noetic))]
    Noetic = 0xca,
    [BetterEnumItemInfo(Text = nameof(Presumptive))]
    Presumptive = 0xcb,

    [BetterEnumItemInfo(Text = nameof(Conditional))]
    Conditional = 0xcd,
    [BetterEnumItemInfo(Text = nameof(Interrogative))]
    Interrogative = 0xce,

    /// <summary>
    /// Deontic heads a further block, 0xd0 to 0xd4, which also holds commissive, directive,
    /// suggestive and volitive.
    /// </summary>
    [BetterEnumItemInfo(Text = nameof(Deontic))]
    Deontic = 0xd0,
    [BetterEnumItemInfo(Text = nameof(Commissive))]
    Commissive = 0xd1,
    [BetterEnumItemInfo(Text = nameof(Directive))]
    Directive = 0xd2,
    [BetterEnumItemInfo(Text = nameof(Suggestive))]
    Suggestive = 0xd3,
    [BetterEnumItemInfo(Text = nameof(Volitive))]
    Volitive = 0xd4
}
