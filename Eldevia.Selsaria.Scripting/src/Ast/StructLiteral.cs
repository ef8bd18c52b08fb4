/*
 * Literal stored as its raw string; Text adds single quotes, so value x prints as 'x'.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class StructLiteral : Literal {
		internal StructLiteral (StreamRange ran, string strValue)
			: base(ran) {
			this.Value = strValue;
		}
		internal override string Text => string.Format("'{0}'", this.Value);
		internal string Value { get; }
	}
}
