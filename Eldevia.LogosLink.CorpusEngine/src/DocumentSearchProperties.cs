using Eldevia.Basics.DataTypes;
using System;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Specifies properties of a document in which the search is to be conducted.
/// </summary>
[Flags]
public enum DocumentSearchProperties : byte {
    /// <summary>
    /// Search in no properties.
    /// </summary>
    [BetterEnumItemInfo(Text = "None")]
    None = 0,
    /// <summary>
    /// Search in the document's title.
    /// </summary>
    [BetterEnumItemInfo(Text = "Title")]
    Title = 1 << 0,
    /// <summary>
    /// Search in the document's source ID.
    /// </summary>
    [BetterEnumItemInfo(Text = "Source Id")]
    SourceId = 1 << 1,
    /// <summary>
    /// Search in the document's source details.
    /// </summary>
    [BetterEnumItemInfo(Text = "Source Details")]
    SourceDetails = 1 << 2,
    /// <summary>
    /// Search in the document's description.
    /// </summary>
    [BetterEnumItemInfo(Text = "Description")]
    Description = 1 << 3,
    /// <summary>
    /// Search in the document's main ("content") text file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Content")]
    Content = 1 << 4,
    /// <summary>
    /// Search in all properties.
    /// </summary>
    [BetterEnumItemInfo(Text = "All")]
    All = Title | SourceId | SourceDetails | Description | Content,
}
