/*
 * Abstract base shared by literals and variable references; it adds no members.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal abstract class SimpleExpression : Expression {
		internal SimpleExpression (StreamRange ran)
			: base(ran) {
		}
	}
}
