/*
 * Keeps explicit parentheses around an inner expression; Text wraps the inner node's ToString in
 * parentheses.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class ParenthesizedExpression : Expression {
		internal ParenthesizedExpression (StreamRange ran, Expression exInner)
			: base(ran) {
			this.Inner = exInner;
		}
		internal override string Text => string.Format("( {0} )", this.Inner);
		internal Expression Inner { get; }
	}
}
