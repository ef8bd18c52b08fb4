using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.AgencyEngine
{
    /// <summary>
    /// The values are powers of two, so every combination is unique. For example, Beliefs |
    /// Intentions is 5 and all three together are 7.
    /// </summary>
    public enum MentalStateType : byte
    //   Represents the various types of mental states as flags that can be combined with each other.
    {
        [BetterEnumItemInfo(Text = "Beliefs")]
        Beliefs = 1,        // Corresponds to mental states of type Belief
        [BetterEnumItemInfo(Text = "Desires")]
        Desires = 2,        // Corresponds to mental states of type Desire
        [BetterEnumItemInfo(Text = "Intentions")]
        Intentions = 4,     // Corresponds to mental states of type Intention
    } //MentalStateType
} //namespace Eldevia.LogosLink.AgencyEngine
