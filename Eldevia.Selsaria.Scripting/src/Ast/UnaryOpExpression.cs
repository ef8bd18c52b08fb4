/*
 * Prefix operator applied to one inner expression; Text is the operator text, a space, then the
 * inner node's full ToString.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class UnaryOpExpression : Expression {
		internal UnaryOpExpression (StreamRange ran, UnaryOperator unop, Expression exInner)
			: base(ran) {
			this.UnaryOperator = unop;
			this.Inner = exInner;
		}
		internal override string Text => string.Format("{0} {1}", this.UnaryOperator, this.Inner);
		internal UnaryOperator UnaryOperator { get; }
		internal Expression Inner { get; }
	}
}
