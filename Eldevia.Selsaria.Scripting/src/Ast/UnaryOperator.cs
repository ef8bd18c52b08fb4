/*
 * Prefix operator identified by its UnaryOp value, its text and applicable data types.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class UnaryOperator : Operator {
		internal UnaryOperator (UnaryOp unop, string strText, IEnumerable<ScriptingDataType> datysApplicable)
			: base(strText, datysApplicable) {
			this.UnaryOp = unop;
		}
		internal UnaryOp UnaryOp { get; }
	}
}
