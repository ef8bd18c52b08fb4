/*
 * Literal holding an enum item name; its Text is that name's full, qualified form.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class EnumLiteral : Literal {
		internal EnumLiteral (StreamRange ran, EnumItemName eitnValue)
			: base(ran) {
			this.Value = eitnValue;
		}
		internal override string Text => this.Value.ToString();
		internal EnumItemName Value { get; }
	}
}
