/*
 * With statement naming an association; EntityName exposes that same name to the base class.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class WithAssociationStatement : WithStatement {
		internal WithAssociationStatement (StreamRange ran, AssociationName ason)
			: base(ran) {
			this.AssociationName = ason;
		}
		internal AssociationName AssociationName { get; }
		internal override EntityName EntityName => this.AssociationName;
	}
}
