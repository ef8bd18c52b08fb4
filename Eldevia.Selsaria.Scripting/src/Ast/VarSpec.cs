/*
 * Base of variable specs, holding the variable name; ToString prints it after a percent sign.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal abstract class VarSpec : Node {
		internal VarSpec (StreamRange ran, string strVarName)
			: base(ran) {
			this.VarName = strVarName;
		}
		public override string ToString() {
			return string.Format("{0} %{1}", base.ToString(), this.VarName);
		}
		internal string VarName { get; }
	}
}
