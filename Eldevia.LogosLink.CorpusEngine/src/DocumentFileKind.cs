using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Specifies the kind of file of a document.
/// </summary>
public enum DocumentFileKind : byte {
    /// <summary>
    /// Unknown kind of file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Unknown")]
    Unknown = 0,
    /// <summary>
    /// Text file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Text")]
    Text = 101,
    /// <summary>
    /// Source file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Source")]
    Source = 102,
    /// <summary>
    /// Context file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Context")]
    Context = 128,
    /// <summary>
    /// Ontology file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Ontology")]
    Ontology,
    /// <summary>
    /// Argumentation model file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Argumentation Model")]
    ArgumentationModel,
    /// <summary>
    /// Question set file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Question Set")]
    QuestionSet,
    /// <summary>
    /// Agency model file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Agency Model")]
    AgencyModel,
}
