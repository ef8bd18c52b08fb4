/*
 * Writes a list of expressions. Each content expression becomes a root expression with Unknown
 * expected type, and ToString reports only their count.
 */
using System.Linq;
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class WriteStatement : SimpleStatement {
		internal WriteStatement (StreamRange ran, IEnumerable<Expression> exsContents)
			: base(ran) {
			this.Contents = exsContents;
		}
		public override string ToString() {
			// Count() walks the sequence when it is not a collection.
			return string.Format("{0}: {1} expressions", base.ToString(), this.Contents.Count());
		}
		internal IEnumerable<Expression> Contents { get; }

		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions() {
			foreach (Expression exContent in this.Contents) {
				yield return (exContent, DataTypeInfo.Unknown, this);
			}
		}
	}
}
