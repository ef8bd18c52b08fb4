/*
 * Statements are expressions that list root expressions, each with its expected type and owning
 * statement.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal abstract class Statement : Expression {
		internal Statement (StreamRange ran)
			: base(ran) {
		}
		internal abstract IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions();
	}
}
