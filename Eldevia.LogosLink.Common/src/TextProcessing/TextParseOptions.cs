/*
 * Pairs a language with the IgnoreTextTokens for parsing; both are fixed at construction, and the
 * default uses Language.Unknown with a new IgnoreTextTokens.
 */
namespace Eldevia.LogosLink.Common.TextProcessing;

public record TextParseOptions
{
	public TextParseOptions(Language lang, IgnoreTextTokens itt)
	{
		m_lang = lang;
		m_itt = itt;
	}

	public TextParseOptions() : this(Language.Unknown, new IgnoreTextTokens()) {}

	private readonly Language m_lang;
	private readonly IgnoreTextTokens m_itt;

	public Language Language => m_lang;
	public IgnoreTextTokens IgnoreTextTokens => m_itt;
}
