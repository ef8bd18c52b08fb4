/*
 * With statement for an enum type, exposed through EntityName for printing by the base.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class WithEnumTypeStatement : WithStatement {
		internal WithEnumTypeStatement (StreamRange ran, EnumTypeName etyn)
			: base(ran) {
			this.EnumTypeName = etyn;
		}
		internal EnumTypeName EnumTypeName { get; }
		internal override EntityName EntityName => this.EnumTypeName;
	}
}
