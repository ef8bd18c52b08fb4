using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.AgencyEngine
{
    /// <summary>
    /// Identifies a type of mental states (folk-psychological concepts) that can be included in a speaker.
    /// </summary>
    public enum MentalStateType : byte
    {
        /// <summary>
        /// The mental state type of beliefs.
        /// </summary>
        [BetterEnumItemInfo(Text = $"Beliefs")]
        Beliefs = 0b_0001,

        /// <summary>
        /// The mental state type of desires.
        /// </summary>
        [BetterEnumItemInfo(Text = $"Desires")]
        Desires = 0b_0010,

        /// <summary>
        /// The mental state type of intentions.
        /// </summary>
        [BetterEnumItemInfo(Text = $"Intentions")]
        Intentions = 0b_0100,
    }
}
