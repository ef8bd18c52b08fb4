using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine
{
    /// <summary>
    /// Provides values that specify the acceptability configure to which a position is considered within the topics
    /// of the theme it addresses.
    /// </summary>
    public enum PositionAcceptability : sbyte
    {
        /// <summary>
        /// The acceptability of the position is not known.
        /// </summary>
        [BetterEnumItemInfo(Text = "Unknown")]
        Unknown = 0,

        /// <summary>
        /// The position may be considered unacceptable or bizarre within the topics of the theme it addresses.
        /// </summary>
        [BetterEnumItemInfo(Text = "Unthinkable")]
        Unthinkable = 1,

        /// <summary>
        /// The position may be considered radical or extreme within the topics of the theme it addresses.
        /// </summary>
        [BetterEnumItemInfo(Text = "Radical")]
        Radical = 2,

        /// <summary>
        /// The position may be considered acceptable or plausible within the topics of the theme it addresses.
        /// </summary>
        [BetterEnumItemInfo(Text = "Acceptable")]
        Acceptable = 3,

        /// <summary>
        /// The position may be considered sensible within the topics of the theme it addresses.
        /// </summary>
        [BetterEnumItemInfo(Text = "Sensible")]
        Sensible = 4,

        /// <summary>
        /// The position may be considered expected or customary within the topics of the theme it addresses.
        /// </summary>
        [BetterEnumItemInfo(Text = "Expected")]
        Expected = 5,

        /// <summary>
        /// The position may be considered as institutionalised within the topics of the theme it addresses.
        /// </summary>
        [BetterEnumItemInfo(Text = "Institutionalised")]
        Institutionalised = 6,
    }
}
