/*
 * Choices for what a corpus view is shown by, with display text.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Desktop;

internal enum CorpusViewBy
{
    [BetterEnumItemInfo(Text = "Key")]
    Key = 1,
    [BetterEnumItemInfo(Text = "Source Id or Key")]
    SourceIdOrKey,
    [BetterEnumItemInfo(Text = "Name")]
    Name,
}
