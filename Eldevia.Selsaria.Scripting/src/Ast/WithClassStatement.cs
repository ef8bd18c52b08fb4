/*
 * With statement for a class; EntityName returns the class name unchanged.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class WithClassStatement : WithStatement {
		internal WithClassStatement (StreamRange ran, ClassName cln)
			: base(ran) {
			this.ClassName = cln;
		}
		internal ClassName ClassName { get; }
		internal override EntityName EntityName => this.ClassName;
	}
}
