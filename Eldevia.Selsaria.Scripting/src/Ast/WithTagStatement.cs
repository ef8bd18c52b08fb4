/*
 * With statement for a tag, exposing its name as EntityName.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class WithTagStatement : WithStatement {
		internal WithTagStatement (StreamRange ran, TagName tan)
			: base(ran) {
			this.TagName = tan;
		}
		internal TagName TagName { get; }
		internal override EntityName EntityName => this.TagName;
	}
}
