using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Encapsulates new documents options.
/// </summary>
public record NewDocumentsOptions
{
    #region Attributes

    /// <summary>
    /// Gets or sets the label with which the new documents are tagged.
    /// </summary>
    public Label? LabelWith { get; set; }

    /// <summary>
    /// Gets or sets whether the title of the new document is taken automatically, or whether a line number has to be supplied.
    /// </summary>
    public bool AutoTitle { get; set; } = true;

    /// <summary>
    /// Gets or sets the line number in which the title is to be found in case <see cref="AutoTitle"/> is set to <c>FALSE</c>.
    /// </summary>
    public int? TitleLineNumber { get; set; }

    /// <summary>
    /// Gets or sets whether the source ID of the new document is taken automatically.
    /// </summary>
    public bool AutoSourceId { get; set; }

    /// <summary>
    /// Gets or sets whether the associated .docx files' text should be extracted.
    /// </summary>
    public bool ExtractText { get; set; } = true;

    /// <summary>
    /// Gets or sets whether the text should be cleaned up.
    /// </summary>
    public bool CleanUpText { get; set; } = true;

    /// <summary>
    /// Gets or sets the text cleaning options to use.
    /// </summary>
    public TextCleaningOptions TextCleaningOptions { get; set; } = new();

    /// <summary>
    /// Gets or sets whether the language of the new document is determined using the language profiler.
    /// </summary>
    public bool DetermineLanguage { get; set; } = true;

    #endregion
}
