/*
 * Numeric constant stored as decimal; Text uses decimal.ToString under the current culture.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class NumberLiteral : Literal {
		internal NumberLiteral (StreamRange ran, decimal deValue)
			: base(ran) {
			this.Value = deValue;
		}
		internal override string Text => this.Value.ToString();
		internal decimal Value { get; }
	}
}
