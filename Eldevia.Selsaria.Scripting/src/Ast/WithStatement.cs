/*
 * Base of with statements: each subclass supplies an EntityName, which ToString prints after the
 * node info.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal abstract class WithStatement : SimpleStatement {
		internal WithStatement (StreamRange ran)
			: base(ran) {
		}
		internal abstract EntityName EntityName { get; }
		public override string ToString() {
			return string.Format("{0}: {1}", base.ToString(), this.EntityName);
		}
	}
}
