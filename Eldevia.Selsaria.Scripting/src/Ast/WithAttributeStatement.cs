/*
 * With statement for an attribute name, returned as EntityName for the shared ToString.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class WithAttributeStatement : WithStatement {
		internal WithAttributeStatement (StreamRange ran, AttributeName attn)
			: base(ran) {
			this.AttributeName = attn;
		}
		internal AttributeName AttributeName { get; }
		internal override EntityName EntityName => this.AttributeName;
	}
}
