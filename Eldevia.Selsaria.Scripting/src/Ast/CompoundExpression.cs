/*
 * Binary expression node keeping left operand, operator and right operand in order; Text wraps the
 * operands' full ToString output and the operator text in braces, nesting recursively.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class CompoundExpression : Expression {
		internal CompoundExpression (StreamRange ran, Expression exLeft, BinaryOperator binop, Expression exRight)
			: base(ran) {
			this.Left = exLeft;
			this.BinaryOperator = binop;
			this.Right = exRight;
		}
		internal override string Text => string.Format("{{ {0} {1} {2} }}", this.Left, this.BinaryOperator, this.Right);
		internal Expression Left { get; }
		internal BinaryOperator BinaryOperator { get; }
		internal Expression Right { get; }
	}
}
