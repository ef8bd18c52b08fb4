/*
 * Defines the compiled elements of a discourse format spec and the token strings callers can put
 * into a spec. ParseTokens builds each string as the enum name in braces, such as "{StartTime}",
 * which CompileFormatSpec accepts because it matches names case-insensitively.
 */
namespace Eldevia.LogosLink.ArgumentationEngine.DiscourseParsing
{
    internal abstract record FormatSpecElement
    {
        internal abstract string Text { get; }

        /// <summary>
        /// Sealing ToString here stops derived records from synthesizing their own, so every
        /// element prints as its Text.
        /// </summary>
        public sealed override string ToString()
        {
            return Text;
        }
    }

    public static class ParseTokens
    {
        public static string StartTime
        {
            get { return GetTokenText(TokenType.StartTime); }
        }

        public static string EndTime
        {
            get { return GetTokenText(TokenType.EndTime); }
        }

        public static string Speaker
        {
            get { return GetTokenText(TokenType.Speaker); }
        }

        public static string Content
        {
            get { return GetTokenText(TokenType.Content); }
        }

        private static string GetTokenText(TokenType tokty)
        {
            return DiscourseParser.TokenStart + tokty.ToString() + DiscourseParser.TokenEnd;
        }
    }

    internal record TokenFormatSpecElement : FormatSpecElement
    {
        private readonly TokenType m_tokty;

        internal TokenFormatSpecElement(TokenType tokty)
        {
            m_tokty = tokty;
        }

        internal TokenType Type
        {
            get { return m_tokty; }
        }

        internal override string Text
        {
            // Uses the same brace-wrapped form as ParseTokens; this is the text CompileFormatSpec
            // shows when it reports consecutive tokens.
            get { return DiscourseParser.TokenStart + Type.ToString() + DiscourseParser.TokenEnd; }
        }
    }
}
