namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Options defining the behaviour of document search operations.
/// </summary>
/// <remarks>
/// This record allows callers to customise how documents are searched, including which
/// properties to search in and how text matching should be performed. Create an instance
/// using object initializer syntax and pass it to document search methods such as
/// <see cref="Document.SearchFor"/> or <see cref="Document.FindFirstMatch"/>.
/// </remarks>
public record DocumentSearchOptions
{
    /// <summary>
    /// Initialises a new instance of the <see cref="DocumentSearchOptions"/> record.
    /// </summary>
    /// <remarks>
    /// The default configuration searches the <see cref="DocumentSearchProperties.Title"/>
    /// and <see cref="DocumentSearchProperties.Content"/> properties using a case-insensitive,
    /// partial-word, diacritics-sensitive match.
    /// </remarks>
    public DocumentSearchOptions()
    {
        // Title and Content are combined as flags. Because this is a record, a variant can be
        // built from these defaults with a with-expression, and instances with equal settings
        // compare equal.
        Properties = DocumentSearchProperties.Title | DocumentSearchProperties.Content;
        // The three false assignments repeat the bool default. They keep the defaults documented
        // above visible in code, and removing them would not change behaviour.
        CaseSensitive = false;
        WholeWord = false;
        IgnoreDiacritics = false;
    }

    /// <summary>
    /// Gets or sets which document properties should be included in the search.
    /// </summary>
    /// <remarks>
    /// This value is treated as a bit flag and may contain multiple properties combined
    /// using bitwise operations, for example:
    /// <c>DocumentSearchProperties.Title | DocumentSearchProperties.Content</c>.
    /// </remarks>
    public DocumentSearchProperties Properties { get; set; }

    /// <summary>
    /// Gets or sets whether the search should be case-sensitive.
    /// </summary>
    /// <remarks>
    /// When <c>false</c>, searching is case-insensitive.
    /// </remarks>
    public bool CaseSensitive { get; set; }

    /// <summary>
    /// Gets or sets whether the match must correspond to a complete word.
    /// </summary>
    /// <remarks>
    /// If <c>true</c>, substring matches inside larger words are ignored.
    /// For example, searching for <c>"cat"</c> would not match <c>"category"</c>.
    /// If <c>false</c>, partial substring matches are allowed.
    /// </remarks>
    public bool WholeWord { get; set; }

    /// <summary>
    /// Gets or sets whether diacritics should be ignored during matching.
    /// </summary>
    /// <remarks>
    /// When enabled, accented characters are normalised before comparison.
    /// For example, <c>"cafe"</c> would match <c>"café"</c>.
    /// </remarks>
    public bool IgnoreDiacritics { get; set; }
}
