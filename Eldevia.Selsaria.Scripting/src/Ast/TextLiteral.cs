/*
 * String constant; Text wraps the value in double quotes as is, so abc prints as "abc".
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class TextLiteral : Literal {
		internal TextLiteral (StreamRange ran, string strValue)
			: base(ran) {
			this.Value = strValue;
		}
		internal override string Text => string.Format("{0}{1}{2}", "\"", this.Value, "\"");
		internal string Value { get; }
	}
}
