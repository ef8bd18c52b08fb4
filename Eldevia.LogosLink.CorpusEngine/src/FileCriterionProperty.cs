using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Specifies file-based properties that can be targeted in search criteria.
/// </summary>
public enum FileCriterionProperty : byte {
    /// <summary>
    /// Text file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Text File")]
    TextFile = 1,
    /// <summary>
    /// Source file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Source File")]
    SourceFile = 2,
    /// <summary>
    /// Context file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Context File")]
    ContextFile = 129,
    /// <summary>
    /// Ontology file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Ontology File")]
    OntologyFile,
    /// <summary>
    /// Argumentation model file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Argumentation Model File")]
    ArgumentationModelFile,
    /// <summary>
    /// Agency model file.
    /// </summary>
    [BetterEnumItemInfo(Text = "Agency Model File")]
    AgencyModelFile,
}
