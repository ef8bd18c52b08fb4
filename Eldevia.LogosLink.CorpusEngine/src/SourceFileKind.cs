using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Specifies the kind of a corpus document's source file.
/// </summary>
public enum SourceFileKind : byte {
    /// <summary>
    /// No file.
    /// </summary>
    [BetterEnumItemInfo(Text = "None")]
    None = 0,
    /// <summary>
    /// Portable Document Format (PDF) file.
    /// </summary>
    [BetterEnumItemInfo(Text = "PDF")]
    PDF,
    /// <summary>
    /// Microsoft Word document file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Document")]
    Document,
    /// <summary>
    /// Image file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Image")]
    Image,
    /// <summary>
    /// Audio file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Audio")]
    Audio,
    /// <summary>
    /// Video file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Video")]
    Video,
    /// <summary>
    /// XML file.
    /// </summary>
    [BetterEnumItemInfo(Text = "XML")]
    XML,
    /// <summary>
    /// JSON file.
    /// </summary>
    [BetterEnumItemInfo(Text = "JSON")]
    JSON,
}
