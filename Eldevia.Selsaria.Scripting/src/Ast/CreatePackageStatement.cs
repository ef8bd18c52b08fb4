/*
 * Statement creating a package from a name expression inside an optional owning package. It yields
 * its name as the only root expression, expected to be an identifier dictionary, and ToString
 * prints "n/a" when no owner is given.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class CreatePackageStatement : SimpleStatement {
		internal CreatePackageStatement (StreamRange ran, Expression exName, PackageName pkgnOwner)
			: base(ran) {
			this.Name = exName;
			this.Owner = pkgnOwner;
		}
		public override string ToString() {
			return string.Format("{0}: {1} in {2}", base.ToString(), this.Name, (this.Owner == null) ? "n/a" : this.Owner.ToString());
		}
		internal Expression Name { get; }
		internal PackageName Owner { get; }

		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions() {
			yield return (this.Name, DataTypeInfo.IdentifierDictionary, this);
		}
	}
}
