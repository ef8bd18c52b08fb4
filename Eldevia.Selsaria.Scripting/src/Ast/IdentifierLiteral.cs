
/*
 * Holds an identifier literal whose text is the raw identifier value.
 */
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class IdentifierLiteral : Literal
    {
        internal IdentifierLiteral(StreamRange ran, string strValue) : base(ran)
        {
            Value = strValue;
        }

        /// <summary>
        /// Text is the stored value exactly, with no quoting.
        /// </summary>
        internal override string Text => Value;

        internal string Value { get; }
    }
}
