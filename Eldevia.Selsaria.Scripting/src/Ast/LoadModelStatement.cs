/*
 * Base for the statements that load a model from a file expression. The file expression is their
 * single root expression.
 */
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal abstract class LoadModelStatement : SimpleStatement
    {
        internal LoadModelStatement(StreamRange ran, Expression exFilename) : base(ran)
        {
            Filename = exFilename;
        }

        public override string ToString() { return $"{base.ToString()}: from {Filename}"; }

        internal Expression Filename { get; }

        /// <summary>
        /// Filename is yielded unconditionally and tagged as plain text, not as a text dictionary.
        /// </summary>
        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            yield return (Filename, DataTypeInfo.Text, this);
        }
    }

}
