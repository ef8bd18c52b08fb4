/*
 * Choices for what a context view is shown by: Key, Identifier or Name.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Desktop;

internal enum ContextViewBy
{
    [BetterEnumItemInfo(Text = "Key")]
    Key = 1,
    [BetterEnumItemInfo(Text = "Identifier")]
    Identifier,
    [BetterEnumItemInfo(Text = "Name")]
    Name,
}
