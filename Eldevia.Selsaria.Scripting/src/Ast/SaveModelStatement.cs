/*
 * Holds a save statement for a model reference and a file expression. Its root expressions are the
 * filename and, when the model reference carries one, the version.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class SaveModelStatement : SimpleStatement
    {
        internal SaveModelStatement(StreamRange ran, ModelName mon, Expression exFilename) : base(ran)
        {
            ModelName = mon;
            Filename = exFilename;
        }

        public override string ToString() { return $"{base.ToString()}: {ModelName} to {Filename}"; }

        internal ModelName ModelName { get; }
        internal Expression Filename { get; }

        /// <summary>
        /// Filename is always yielded first as text. The version follows tagged as a version only
        /// when both ModelName and its Version are non-null.
        /// </summary>
        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            yield return (Filename, DataTypeInfo.Text, this);
            if (ModelName != null && ModelName.Version != null) yield return (ModelName.Version, DataTypeInfo.Version, this);
        }

    }
}
