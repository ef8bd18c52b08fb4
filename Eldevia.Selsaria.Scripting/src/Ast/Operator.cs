/*
 * Base for operators: the source text, which is also ToString, and the script data types the
 * operator may be applied to.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal abstract class Operator {
		internal Operator (string strText, IEnumerable<ScriptingDataType> datysApplicable) {
			this.Text = strText;
			this.ApplicableDataTypes = datysApplicable;
		}
		public override string ToString() {
			return this.Text;
		}
		internal string Text { get; }
		internal IEnumerable<ScriptingDataType> ApplicableDataTypes { get; }
	}
}
