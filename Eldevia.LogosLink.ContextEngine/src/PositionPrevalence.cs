using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine
{
    /// <summary>
    /// Provides values that specify the prevalence configure to which a position is diffused among agents.
    /// </summary>
    public enum PositionPrevalence : sbyte
    {
        /// <summary>
        /// The prevalence of the position is not known.
        /// </summary>
        [BetterEnumItemInfo(Text = "Unknown")]
        Unknown = 0,

        /// <summary>
        /// A few agents appear to hold the position in question.
        /// </summary>
        [BetterEnumItemInfo(Text = "Rare")]
        Rare = 1,

        /// <summary>
        /// Some agents, but not the majority, appear to hold the position in question.
        /// </summary>
        [BetterEnumItemInfo(Text = "Minority")]
        Minority = 2,

        /// <summary>
        /// Many agents, possibly the majority but not all or nearly all of them, appear to hold the position in question.
        /// </summary>
        [BetterEnumItemInfo(Text = "Substantial")]
        Substantial = 3,

        /// <summary>
        /// The majority of the agents appear to hold the position in question, but not all or nearly all of them.
        /// </summary>
        [BetterEnumItemInfo(Text = "Majority")]
        Majority = 4,

        /// <summary>
        /// Nearly all or all of the agents appear to hold the position in question.
        /// </summary>
        [BetterEnumItemInfo(Text = "Dominant")]
        Dominant = 5,
    }
}
