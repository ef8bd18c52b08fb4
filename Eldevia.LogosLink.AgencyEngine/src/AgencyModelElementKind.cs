using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.AgencyEngine
{
    /// <summary>
    /// All members carry bit 16, so masking with AgencyModelElement tests for an agency model kind.
    /// The low values 1 to 3 tell the kinds apart.
    /// </summary>
    public enum AgencyModelElementKind : uint
    //   Represents the various kinds of elements of an agency model as flags that can be combined with each other.
    {
        [BetterEnumItemInfo(Text = "Agency Model Element", TextPlural = "Agency Model Elements")]
        AgencyModelElement = (1u << 4),     // = 16; Special value for denoting all elements of agency models
        [BetterEnumItemInfo(Text = "Speaker", TextPlural = "Speakers")]
        Speaker = AgencyModelElement + 1,       // = 17; Corresponds to type Speaker
        [BetterEnumItemInfo(Text = "Entity", TextPlural = "Entities")]
        Entity = AgencyModelElement + (1u << 1),       // = 18; Corresponds to type IEntity
        [BetterEnumItemInfo(Text = "Response", TextPlural = "Responses")]
        Response = AgencyModelElement + 3,       // = 19; Corresponds to type Response
    } //AgencyModelElementKind
} //namespace Eldevia.LogosLink.AgencyEngine
