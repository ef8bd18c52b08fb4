/*
 * One assignment of a value expression to a named variable, with a settable Variable link left
 * unset by the constructor.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class VarSetSpec : VarSpec {
		internal VarSetSpec (StreamRange ran, string strVarName, Expression exValue)
			: base(ran, strVarName) {
			this.Value = exValue;
		}
		public override string ToString() {
			return string.Format("{0} = {1}", base.ToString(), this.Value);
		}
		internal Expression Value { get; }
		internal Variable Variable { get; set; }
	}
}
