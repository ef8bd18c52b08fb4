/*
 * Statement creating an enum item named by an expression under an enum type, optionally nested
 * beneath a parent item. The name is yielded as the single root expression, expected to be an
 * identifier dictionary; a null owner or parent prints as "n/a".
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class CreateEnumItemStatement : SimpleStatement {
		internal CreateEnumItemStatement (StreamRange ran, Expression exName, EnumTypeName etynOwner,
			EnumItemName eitnParent)
			: base(ran) {
			this.Name = exName;
			this.Owner = etynOwner;
			this.Parent = eitnParent;
		}
		public override string ToString() {
			return string.Format("{0}: {1}. {2} under {3}", base.ToString(), (this.Owner == null) ? "n/a" : this.Owner.ToString(), this.Name,
				(this.Parent == null) ? "n/a" : this.Parent.ToString());
		}
		internal Expression Name { get; }
		internal EnumTypeName Owner { get; }
		internal EnumItemName Parent { get; }

		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions() {
			yield return (this.Name, DataTypeInfo.IdentifierDictionary, this);
		}
	}
}
