/*
 * Assigns one or more variables; every spec's value becomes a root expression with Unknown
 * expected type, in order.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class VarSetStatement : SimpleStatement {
		internal VarSetStatement (StreamRange ran, IEnumerable<VarSetSpec> vastsps)
			: base(ran) {
			this.Specs = vastsps;
		}
		public override string ToString() {
			// Prints the joined specs followed by the word "specs".
			return string.Format("{0}: {1} specs", base.ToString(), string.Join(", ", this.Specs));
		}
		internal IEnumerable<VarSetSpec> Specs { get; }

		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions() {
			foreach (VarSetSpec vastsp in this.Specs) {
				yield return (vastsp.Value, DataTypeInfo.Unknown, this);
			}
		}
	}
}
