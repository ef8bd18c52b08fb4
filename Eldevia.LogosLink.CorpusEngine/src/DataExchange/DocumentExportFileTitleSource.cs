using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine.DataExchange;

/// <summary>
/// Identifies the property used to generate export filenames of documents.
/// </summary>
public enum DocumentExportFileTitleSource : byte {
    /// <summary>
    /// Use the document key (unique identifier).
    /// </summary>
    [BetterEnumItemInfo(Text = "Key")]
    Key = 1,
    /// <summary>
    /// Use the source identifier (e.g., DOI, ISBN).
    /// </summary>
    [BetterEnumItemInfo(Text = "Source Id")]
    SourceId,
    /// <summary>
    /// Use the document title.
    /// </summary>
    [BetterEnumItemInfo(Text = "Title")]
    Title,
}
