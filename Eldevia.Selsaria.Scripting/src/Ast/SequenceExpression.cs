using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a sequence.
    /// </summary>
    internal class SequenceExpression : CollectionExpression
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SequenceExpression"/> class.
        /// </summary>
        /// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
        /// <param name="seq">The list of expressions forming the sequence.</param>
        internal SequenceExpression(StreamRange ran, List<Expression> seq) : base(ran)
        {
            // The list is copied, so later changes to the caller's list do not affect this node.
            this.List = new List<Expression>(seq);
        }
        internal override string Text { get { return "[" + string.Join(", ", this.List.Select(e => e.ToString())) + "]"; } }

        /// <summary>
        /// The expression list.
        /// </summary>
        internal List<Expression> List { get; }
    }
}
