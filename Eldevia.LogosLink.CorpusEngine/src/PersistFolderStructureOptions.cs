namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Encapsulates persist folder structure options.
/// </summary>
public record PersistFolderStructureOptions
{
    #region Attributes

    /// <summary>
    /// Gets or sets whether new document directories need to be created.
    /// </summary>
    public bool CreateNewDirectories { get; set; } = true;

    /// <summary>
    /// Gets or sets whether empty document directories need to be deleted.
    /// </summary>
    public bool DeleteEmptyDirectories { get; set; } = true;

    #endregion
}
