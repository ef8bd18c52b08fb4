/*
 * Holds a parsed boolean constant; Text is the .NET rendering, "True" or "False".
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class BoolLiteral : Literal {
		internal BoolLiteral (StreamRange ran, bool bValue)
			: base(ran) {
			this.Value = bValue;
		}
		internal override string Text => this.Value.ToString();
		internal bool Value { get; }
	}
}
