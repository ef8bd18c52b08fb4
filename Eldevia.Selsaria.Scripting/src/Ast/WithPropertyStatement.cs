/*
 * With statement for a property, giving no root expressions and printing the property name.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class WithPropertyStatement : WithStatement {
		internal WithPropertyStatement (StreamRange ran, PropertyName propn)
			: base(ran) {
			this.PropertyName = propn;
		}
		internal PropertyName PropertyName { get; }
		internal override EntityName EntityName => this.PropertyName;
	}
}
