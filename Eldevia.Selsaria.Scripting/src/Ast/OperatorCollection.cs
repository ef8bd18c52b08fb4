/*
 * Looks operators up by exact, case-sensitive text, giving null when none matches.
 */
using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class OperatorCollection<T> : CollectionBase<T> where T : Operator {
		internal T this[string strText] => this.FirstOrDefault(op => op.Text == strText);
	}
}
