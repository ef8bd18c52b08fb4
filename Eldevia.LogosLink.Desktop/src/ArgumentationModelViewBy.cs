/*
 * Two choices for an argumentation model view, Key = 1 and Sequence = 2.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Desktop;

internal enum ArgumentationModelViewBy
{
    [BetterEnumItemInfo(Text = "Key")]
    Key = 1,
    [BetterEnumItemInfo(Text = "Sequence")]
    Sequence,
}
