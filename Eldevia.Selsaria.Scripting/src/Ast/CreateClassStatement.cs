/*
 * Statement that creates a class from a name expression, class markers, aspects and an optional
 * owning package. Its single root expression is the name, expected to be an identifier dictionary;
 * ToString prints "n/a" when there is no owner.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class CreateClassStatement : SimpleStatement {
		internal CreateClassStatement (StreamRange ran, Expression exName, ClassMarkerList cmli, AspectList asli, PackageName pkgnOwner)
			: base(ran) {
			this.Name = exName;
			this.ClassMarkerList = cmli;
			this.AspectList = asli;
			this.Owner = pkgnOwner;
		}
		public override string ToString() {
			return string.Format("{0}: {1} in {2}", base.ToString(), this.Name, (this.Owner == null) ? "n/a" : this.Owner.ToString());
		}
		internal Expression Name { get; }
		internal ClassMarkerList ClassMarkerList { get; }
		internal AspectList AspectList { get; }
		internal PackageName Owner { get; }

		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions() {
			yield return (this.Name, DataTypeInfo.IdentifierDictionary, this);
		}
	}
}
