/*
 * Uint-backed kinds of agency model element: a base AgencyModelElement at 16, then Speaker, Entity
 * and Response at 17 to 19, each tagged with singular and plural display text.
 */
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
namespace Eldevia.LogosLink.AgencyEngine
{
    public enum AgencyModelElementKind : uint
    {
        [BetterEnumItemInfo(Text = "Agency Model Element", TextPlural = "Agency Model Elements")]
        AgencyModelElement = 16u,
        [BetterEnumItemInfo(Text = "Speaker", TextPlural = "Speakers")]
        Speaker = 17u,
        [BetterEnumItemInfo(Text = "Entity", TextPlural = "Entities")]
        Entity = 18u,
        [BetterEnumItemInfo(Text = "Response", TextPlural = "Responses")]
        Response = 19u,
    }

}
