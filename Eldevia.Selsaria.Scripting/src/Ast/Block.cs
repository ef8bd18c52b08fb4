/*
 * Holds a sequence of statements as a single statement. Its root expressions are the concatenation
 * of its children's root expressions.
 */
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class Block : Statement
    {
        internal Block(StreamRange ran, NodeCollection<Statement> colStatements) : base(ran)
        {
            Statements = colStatements;
        }

        /// <summary>
        /// Doubled braces print literally, so a block of three statements reads "{ 3 }".
        /// </summary>
        internal override string Text => $"{{ {Statements.Count} }}";

        internal NodeCollection<Statement> Statements { get; }

        /// <summary>
        /// SelectMany flattens lazily in statement order, and nested blocks recurse the same way.
        /// </summary>
        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            return Statements.SelectMany(sta => sta.GetRootExpressions());
        }
    }
}
