using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine
{
    /// <summary>
    /// Provides values that specify the degree to which an agent adheres to a position.
    /// </summary>
    public enum AdherenceDegree : sbyte
    {
        /// <summary>
        /// The agent strongly opposes the position.
        /// </summary>
        [BetterEnumItemInfo(Text = "Strong Opposition")]
        StrongOpposition = -2,

        /// <summary>
        /// The agent moderately opposes the position.
        /// </summary>
        [BetterEnumItemInfo(Text = "Moderate Opposition")]
        ModerateOpposition = -1,

        /// <summary>
        /// The agent is neutral with respect to the position.
        /// </summary>
        [BetterEnumItemInfo(Text = "Neutrality")]
        Neutrality = 0,

        /// <summary>
        /// The agent moderately supports the position.
        /// </summary>
        [BetterEnumItemInfo(Text = "Moderate Support")]
        ModerateSupport = 1,

        /// <summary>
        /// The agent strongly supports the position.
        /// </summary>
        [BetterEnumItemInfo(Text = "Strong Support")]
        StrongSupport = 2,
    }
}
