/*
 * Abstract base for constant expressions, adding nothing beyond SimpleExpression.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal abstract class Literal : SimpleExpression {
		internal Literal (StreamRange ran)
			: base(ran) {
		}
	}
}
