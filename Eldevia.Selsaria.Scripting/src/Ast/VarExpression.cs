/*
 * Reference to a variable by name; Variable is not set by the constructor and stays settable, so
 * it can be bound later.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class VarExpression : SimpleExpression {
		internal VarExpression (StreamRange ran, string strVarName)
			: base(ran) {
			this.VarName = strVarName;
		}
		internal override string Text => this.VarName;
		internal string VarName { get; }
		internal Variable Variable { get; set; }
	}
}
