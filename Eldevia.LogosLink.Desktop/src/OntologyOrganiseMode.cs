/*
 * Ways to organise an ontology view: as a list, by kind, or as a hierarchy.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Desktop;

internal enum OntologyOrganiseMode
{
    [BetterEnumItemInfo(Text = "As List")]
    AsList = 1,
    [BetterEnumItemInfo(Text = "By Kind")]
    ByKind,
    [BetterEnumItemInfo(Text = "As Hierarchy")]
    AsHierarchy,
}
