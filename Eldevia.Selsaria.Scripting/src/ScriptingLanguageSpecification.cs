/*
 * Holds the delimiter and keyword spellings of the Selsaria grammar as public string constants, so
 * that other code can name each token instead of repeating its literal. Because they are const,
 * each value is copied into every assembly that uses it at compile time, so changing one means
 * rebuilding those assemblies. Several names share one spelling, so the text of a token alone does
 * not say which role it plays.
 */
namespace Eldevia.Selsaria.Scripting
{
    /// <summary>
    /// Collects and describes all the elements of the Selsaria Language Grammar as defined by its syntax.
    /// </summary>
    public static class ScriptingLanguageSpecification
    {
        #region DELIMITERS
        public const string NamespaceSeparator                  = ".";
        public const string EnumeratedItemNameSeparator         = "/";
        public const string ListSeparator                       = ",";
        public const string DeclarationSeparator                = ":";
        public const string CardinalityManyToken                = "*";
        /// <summary>
        /// Written as two NamespaceSeparator characters, so any text that contains this token also
        /// contains ".".
        /// </summary>
        public const string CardinalityRangeSeparator           = "..";
        public const string SortedToken                         = "^";
        public const string AbstractMarker                      = "A";
        public const string ConstantMarker                      = "K";
        public const string TemporalMarker                      = "T";
        public const string SubjectiveMarker                    = "S";
        public const string MultilingualMarker                  = "L";
        public const string CollectionStartDelimiter            = "[";
        public const string CollectionEndDelimiter              = "]";
        /// <summary>
        /// Has the same text as ParenthesisStartDelimiter, and the end delimiter below matches
        /// ParenthesisEndDelimiter.
        /// </summary>
        public const string MarkerPostfixListStartDelimiter     = "(";
        public const string MarkerPostfixListEndDelimiter       = ")";
        /// <summary>
        /// Has the same text as CollectionStartDelimiter, and the end delimiter below matches
        /// CollectionEndDelimiter.
        /// </summary>
        public const string MarkerPrefixListStartDelimiter      = "[";
        public const string MarkerPrefixListEndDelimiter        = "]";
        public const string BlockStartDelimiter                 = "{";
        public const string BlockEndDelimiter                   = "}";
        public const string ParenthesisStartDelimiter           = "(";
        public const string ParenthesisEndDelimiter             = ")";
        #endregion
        #region KEYWORDS
        public const string BooleanKeyword                      = "Boolean";
        public const string NumberKeyword                       = "Number";
        public const string TimeKeyword                         = "Time";
        public const string TextKeyword                         = "Text";
        public const string DataKeyword                         = "Data";
        public const string EnumKeyword                         = "enum";
        public const string AssignmentSeparator                 = "=";
        public const string UnknownKeyword                      = "unknown";
        public const string NullKeyword                         = "null";
        public const string TrueKeyword                         = "true";
        public const string FalseKeyword                        = "false";
        /// <summary>
        /// The C# literal escapes the quote, so the value is one double-quote character.
        /// </summary>
        public const string QuotedTextDelimiter                 = "\"";
        public const string QuotedStructDelimiter               = "'";
        /// <summary>
        /// Has the same "!" text that the UnaryOp.Not comment gives for that operator.
        /// </summary>
        public const string NegationToken                       = "!";
        public const string PickToken                           = "#";
        /// <summary>
        /// Has the same ":" text as DeclarationSeparator.
        /// </summary>
        public const string PickSeparator                       = ":";
        public const string VariableToken                       = "%";
        public const string StatementTerminator                 = ";";
        #endregion
    }
}
