/*
 * Describes an infix operator by its text, the data types it applies to, its precedence and
 * whether it is relational, all fixed at construction.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class BinaryOperator : Operator {
		internal BinaryOperator (BinaryOp binop, string strText, int iPrecedence, IEnumerable<ScriptingDataType> datysApplicable, bool bIsRelational)
			: base(strText, datysApplicable) {
			this.BinaryOp = binop;
			this.Precedence = iPrecedence;
			this.IsRelational = bIsRelational;
		}
		internal BinaryOp BinaryOp { get; }
		internal int Precedence { get; }
		internal bool IsRelational { get; }
	}
}
