using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a comparison operation for file-based search criteria.
/// </summary>
public enum FileCriterionOp : byte {
    /// <summary>
    /// File is assigned to a document, regardless of whether the file exists in the file system.
    /// </summary>
    [BetterEnumItemInfo(Text = "Is Assigned")]
    IsAssigned = 1,
    /// <summary>
    /// File is not assigned to a document, regardless of whether the file exists in the file system.
    /// </summary>
    [BetterEnumItemInfo(Text = "Is Not Assigned")]
    IsNotAssigned,
    /// <summary>
    /// File exists in the file system (requires the file to also be assigned to a document).
    /// </summary>
    [BetterEnumItemInfo(Text = "Exists")]
    Exists,
    /// <summary>
    /// File does not exist in the file system (requires the file to also be assigned to a document).
    /// </summary>
    [BetterEnumItemInfo(Text = "Not Exists")]
    NotExists,
}
