using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ContextEngine
{
    /// <summary>
    /// Provides values that specify what kind of agent an <see cref="Agent"/> stands for.
    /// </summary>
    public enum AgentKind : sbyte
    {
        /// <summary>
        /// The kind of the agent is not known.
        /// </summary>
        [BetterEnumItemInfo(Text = "Unknown")]
        Unknown = 0,

        /// <summary>
        /// The agent is a single person.
        /// </summary>
        [BetterEnumItemInfo(Text = "Individual")]
        Individual = 1,

        /// <summary>
        /// The agent is an organisation, which may have sub-agents.
        /// </summary>
        [BetterEnumItemInfo(Text = "Organisation")]
        Organisation = 2,
    }
}
