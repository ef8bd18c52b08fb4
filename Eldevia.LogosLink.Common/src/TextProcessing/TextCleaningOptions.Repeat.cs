/*
 * Selects which CleanUp steps a TextCleaner runs and the language whose culture supplies the
 * number group separator. The parameterless constructor turns every step on with Language.Unknown;
 * the language constructor chains to it and replaces only the language, so both start from the
 * same all-enabled defaults.
 */
namespace Eldevia.LogosLink.Common.TextProcessing;

public record TextCleaningOptions
{	
	public TextCleaningOptions()
	{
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

	public TextCleaningOptions(Language lang) : this()
	{
		Language = lang;
	}

	public Language Language { get; set; }
	public bool RemoveLineInitialSpaces { get; set; }
	public bool RemoveMultipleEmbeddedSpaces { get; set; }
	public bool RemoveSpacesBeforePunctuation { get; set; }
	public bool InsertSpacesAroundParentheses { get; set; }
	public bool NormaliseQuotationMarks { get; set; }
	public bool NormaliseNumbers { get; set; }
	public bool RemoveNonLetterAndNonDigitLines { get; set; }
	public bool RemoveDigitOnlyLines { get; set; }
	public bool RemoveMultipleBlankLines { get; set; }
	public bool FixBrokenLines { get; set; }
	public bool DeHyphenate { get; set; }
}
