/*
 * With statement for a semi-association; its name serves as EntityName and is printed after the
 * node info.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class WithSemiAssociationStatement : WithStatement {
		internal WithSemiAssociationStatement (StreamRange ran, SemiAssociationName sason)
			: base(ran) {
			this.SemiAssociationName = sason;
		}
		internal SemiAssociationName SemiAssociationName { get; }
		internal override EntityName EntityName => this.SemiAssociationName;
	}
}
