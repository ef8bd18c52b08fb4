/*
 * Choices for opening a file in an older format: do nothing, notify, or auto-convert.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Desktop;

internal enum OlderFormatFileOpenAction
{
    [BetterEnumItemInfo(Text = "Do Nothing")]
    DoNothing = 1,
    [BetterEnumItemInfo(Text = "Notify")]
    Notify,
    [BetterEnumItemInfo(Text = "Auto-Convert")]
    AutoConvert,
}
