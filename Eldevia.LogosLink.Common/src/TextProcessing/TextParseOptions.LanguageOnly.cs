namespace Eldevia.LogosLink.Common.TextProcessing;

/// <summary>
/// Represents configuration options for parsing text, such as language settings.
/// </summary>
public record TextParseOptions
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TextParseOptions"/> class with the specified language.
    /// </summary>
    /// <param name="lang">The language to be used for parsing text.</param>
    public TextParseOptions(Language lang)
    {
        // Language is fixed at construction; as a record, two instances with the same language
        // compare equal.
        Language = lang;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TextParseOptions"/> class with an unknown language.
    /// </summary>
    public TextParseOptions() : this(Language.Unknown)
    {
    }

    /// <summary>
    /// Gets the language associated with the current context.
    /// </summary>
    public Language Language { get; }
}
