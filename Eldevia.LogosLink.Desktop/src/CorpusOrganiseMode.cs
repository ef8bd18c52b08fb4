/*
 * Defines the corpus organise modes, numbered upward from 1 so that a default zero value matches
 * no member.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Desktop.Attributes;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// AsList has no image. Every other member names a Properties.Resources entry.
/// </summary>
internal enum CorpusOrganiseMode
{
    /// <summary>
    /// Each later member takes the previous value plus one, so ByFolder is 2 and ByLinkedAgent is
    /// 7.
    /// </summary>
    [BetterEnumItemInfo(Text = "As List")]
    AsList = 1,
    [BetterEnumItemInfo(Text = "By Folder")]
    [ResourceImage("Folder")]
    ByFolder,
    [BetterEnumItemInfo(Text = "By Label")]
    [ResourceImage("Label")]
    ByLabel,
    [BetterEnumItemInfo(Text = "By Topic")]
    [ResourceImage("Topic")]
    ByTopic,
    [BetterEnumItemInfo(Text = "By Author")]
    [ResourceImage("Author")]
    ByAuthor,
    [BetterEnumItemInfo(Text = "By Linked Theme")]
    [ResourceImage("Theme")]
    ByLinkedTheme,
    [BetterEnumItemInfo(Text = "By Linked Agent")]
    [ResourceImage("Agent")]
    ByLinkedAgent,
}
