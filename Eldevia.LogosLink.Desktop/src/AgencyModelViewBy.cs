/*
 * Choices for what an agency model view is shown by, each with display text. The values run from 1
 * to 5.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Desktop;

internal enum AgencyModelViewBy
{
    [BetterEnumItemInfo(Text = "Key")]
    Key = 1,
    [BetterEnumItemInfo(Text = "Identifier")]
    Identifier,
    [BetterEnumItemInfo(Text = "Code or Name")]
    CodeOrName,
    [BetterEnumItemInfo(Text = "Name")]
    Name,
    [BetterEnumItemInfo(Text = "Sequence")]
    Sequence,
}
