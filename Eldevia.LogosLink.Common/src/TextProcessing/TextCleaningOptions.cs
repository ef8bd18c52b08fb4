namespace Eldevia.LogosLink.Common.TextProcessing;

/// <summary>
/// Specifies options for cleaning and normalizing text during parsing.
/// </summary>
public record TextCleaningOptions
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TextCleaningOptions"/> class
    /// with all cleaning options enabled and the language set to .Unknown
    /// </summary>
    public TextCleaningOptions()
    {
        // Every rule is on by default. With Language.Unknown, NormaliseNumbers uses the invariant
        // culture's group separator. Being a record, two instances holding the same values compare
        // equal, and a with-expression can turn off single rules.
        Language = Language.Unknown;
        RemoveLineInitialSpaces = true;
        RemoveMultipleEmbeddedSpaces = true;
        RemoveSpacesBeforePunctuation = true;
        InsertSpacesAroundParentheses = true;
        NormaliseQuotationMarks = true;
        NormaliseNumbers = true;
        RemoveNonLetterAndNonDigitLines = true;
        RemoveDigitOnlyLines = true;
        RemoveMultipleBlankLines = true;
        FixBrokenLines = true;
        DeHyphenate = true;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TextCleaningOptions"/> class
    /// with all cleaning options enabled and the language passed in.
    /// </summary>
    /// <param name="lang">The language to be used for parsing, thus determining some of the normalisation.</param>
    public TextCleaningOptions(Language lang) : this()
    {
        // this() runs first, so every rule is enabled before the language is set.
        Language = lang;
    }

    /// <summary>
    /// Gets or sets the language that determines some of the normalisation.
    /// </summary>
    public Language Language { get; set; }

    /// <summary>
    /// Determines whether lines are cleaned by removing leading spaces.
    /// </summary>
    public bool RemoveLineInitialSpaces { get; set; }

    /// <summary>
    /// Determines whether multiple spaces in lines end up being removed in favour of just one.
    /// </summary>
    public bool RemoveMultipleEmbeddedSpaces { get; set; }

    /// <summary>
    /// Determines whether spaces preceeding punctuator characters are removed.
    /// </summary>
    public bool RemoveSpacesBeforePunctuation { get; set; }

    /// <summary>
    /// Determines whether whitespaces are added before and after parentheses and brackets.
    /// </summary>
    public bool InsertSpacesAroundParentheses { get; set; }

    /// <summary>
    /// Determines whether quotation marks are normalised. e.g. two typed apostrophes become a quote.
    /// </summary>
    public bool NormaliseQuotationMarks { get; set; }

    /// <summary>
    /// Determines whether common number markups, like '12 000', are normalised to use the language's thousands separator.
    /// </summary>
    public bool NormaliseNumbers { get; set; }

    /// <summary>
    /// In case a line has no letters or numbers, it is removed.
    /// </summary>
    public bool RemoveNonLetterAndNonDigitLines { get; set; }

    /// <summary>
    /// Determines whether lines with just digits in them are removed.
    /// </summary>
    public bool RemoveDigitOnlyLines { get; set; }

    /// <summary>
    /// Ensures that no more than a single empty line is left in a row.
    /// </summary>
    public bool RemoveMultipleBlankLines { get; set; }

    /// <summary>
    /// Determines whether line breaks that appear to not split discourses are removed.
    /// </summary>
    public bool FixBrokenLines { get; set; }

    /// <summary>
    /// Determines whether words separated over lines get their hyphen removed.
    /// </summary>
    public bool DeHyphenate { get; set; }
}
