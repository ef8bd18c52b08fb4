/*
 * With statement for a model; unlike the other with statements it yields the model's version, when
 * present, as a root expression typed as a version.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class WithModelStatement : WithStatement {
		internal WithModelStatement (StreamRange ran, ModelName mon)
			: base(ran) {
			this.ModelName = mon;
		}
		internal ModelName ModelName { get; }
		internal override EntityName EntityName => this.ModelName;

		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions() {
			if (this.ModelName.Version != null) {
				yield return (this.ModelName.Version, DataTypeInfo.Version, this);
			}
		}
	}
}
