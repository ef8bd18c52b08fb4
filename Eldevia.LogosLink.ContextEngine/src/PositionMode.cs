using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine
{
    /// <summary>
    /// Provides values that specify the mode of a position statement.
    /// </summary>
    public enum PositionMode : sbyte
    {
        /// <summary>
        /// The mode of the position is not known.
        /// </summary>
        [BetterEnumItemInfo(Text = "Unknown")]
        Unknown = 0,

        /// <summary>
        /// The position tells what is probable or believed within the context in the theme.
        /// </summary>
        [BetterEnumItemInfo(Text = "Indicative")]
        Indicative = 1,

        /// <summary>
        /// The position tells what should or could be done within the if-then structure in the theme.
        /// </summary>
        [BetterEnumItemInfo(Text = "Deontic")]
        Deontic = 2,
    }
}
