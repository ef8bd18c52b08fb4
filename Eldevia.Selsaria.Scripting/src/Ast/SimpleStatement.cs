/*
 * Base for statements; Text is the runtime type name, and by default no root expressions are
 * yielded until a subclass overrides that.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal abstract class SimpleStatement : Statement {
		internal SimpleStatement (StreamRange ran)
			: base(ran) {
		}
		internal override string Text => string.Format("{0}", this.GetType().Name);

		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions() {
			yield break;
		}
	}
}
