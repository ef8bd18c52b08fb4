/*
 * With statement for an enum item, whose full name includes type and ancestor chain.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class WithEnumItemStatement : WithStatement {
		internal WithEnumItemStatement (StreamRange ran, EnumItemName eitn)
			: base(ran) {
			this.EnumItemName = eitn;
		}
		internal EnumItemName EnumItemName { get; }
		internal override EntityName EntityName => this.EnumItemName;
	}
}
