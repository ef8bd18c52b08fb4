/*
 * Declares one or more variables. Only specs with an initial value contribute a root expression,
 * each with Unknown expected type, in spec order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class VarDeclStatement : SimpleStatement {
		internal VarDeclStatement (StreamRange ran, IEnumerable<VarDeclSpec> vadlsps)
			: base(ran) {
			this.Specs = vadlsps;
		}
		public override string ToString() {
			// Each spec prints through its own ToString, joined by commas.
			return string.Format("{0}: {1}", base.ToString(), string.Join(", ", this.Specs));
		}
		internal IEnumerable<VarDeclSpec> Specs { get; }

		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions() {
			foreach (VarDeclSpec vadlsp in this.Specs.Where(vadlsp => vadlsp.InitialValue != null)) {
				yield return (vadlsp.InitialValue, DataTypeInfo.Unknown, this);
			}
		}
	}
}
