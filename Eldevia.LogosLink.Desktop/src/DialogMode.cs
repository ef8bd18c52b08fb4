/*
 * Whether a dialog adds a new item (1) or edits one (2).
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Desktop;

internal enum DialogMode
{
    [BetterEnumItemInfo(Text = "Add New")]
    AddNew = 1,
    [BetterEnumItemInfo(Text = "Edit")]
    Edit,
}
