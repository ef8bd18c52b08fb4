/*
 * Abstract base for statements naming a model to seal or unseal. A root expression is yielded only
 * when both the model name and its version are present, typed as a version.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal abstract class SealOrUnsealStatement : SimpleStatement {
		internal SealOrUnsealStatement (StreamRange ran, ModelName mon)
			: base(ran) {
			this.ModelName = mon;
		}
		public override string ToString() {
			return string.Format("{0}: {1}", base.ToString(), this.ModelName);
		}
		internal ModelName ModelName { get; }

		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions() {
			if (this.ModelName != null && this.ModelName.Version != null) {
				yield return (this.ModelName.Version, DataTypeInfo.Version, this);
			}
		}
	}
}
