/*
 * Statement creating an enum type from a name expression, optionally specializing another enum
 * type and owned by a package. Only the name is yielded as a root expression, expected to be an
 * identifier dictionary, since Generalized and Owner are names rather than expressions.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class CreateEnumTypeStatement : SimpleStatement {
		internal CreateEnumTypeStatement (StreamRange ran, Expression exName, EnumTypeName etynGeneralized, PackageName pkgnOwner)
			: base(ran) {
			this.Name = exName;
			this.Generalized = etynGeneralized;
			this.Owner = pkgnOwner;
		}
		public override string ToString() {
			return string.Format("{0}: {1} in {2}", base.ToString(), this.Name, (this.Owner == null) ? "n/a" : this.Owner.ToString());
		}
		internal Expression Name { get; }
		internal EnumTypeName Generalized { get; }
		internal PackageName Owner { get; }

		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions() {
			yield return (this.Name, DataTypeInfo.IdentifierDictionary, this);
		}
	}
}
