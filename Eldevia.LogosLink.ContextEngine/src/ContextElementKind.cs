using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine
{
    /// <summary>
    /// Defines values that identify the different types of <see cref="ContextElement"/> objects that can be
    /// contained in a dataset.
    /// </summary>
    public enum ContextElementKind : uint
    {
        /// <summary>
        /// Identifies the <see cref="ContextElement"/> type.
        /// </summary>
        [BetterEnumItemInfo(Text = "Context Element", TextPlural = "Context Elements")]
        ContextElement = 0x010,

        /// <summary>
        /// Identifies the <see cref="Issue"/> type.
        /// </summary>
        [BetterEnumItemInfo(Text = "Issue", TextPlural = "Issues")]
        Issue = 0x011,

        /// <summary>
        /// Identifies the <see cref="Theme"/> type.
        /// </summary>
        [BetterEnumItemInfo(Text = "Theme", TextPlural = "Themes")]
        Theme = 0x012,

        /// <summary>
        /// Identifies the <see cref="Position"/> type.
        /// </summary>
        [BetterEnumItemInfo(Text = "Position", TextPlural = "Positions")]
        Position = 0x013,

        /// <summary>
        /// Identifies the <see cref="Agent"/> type.
        /// </summary>
        [BetterEnumItemInfo(Text = "Agent", TextPlural = "Agents")]
        Agent = 0x014
    }
}
