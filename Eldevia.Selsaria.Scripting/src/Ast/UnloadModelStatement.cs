/*
 * Holds an unload statement for a model reference. Its only root expression is the model's
 * version, when present.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class UnloadModelStatement : SimpleStatement
    {
        internal UnloadModelStatement(StreamRange ran, ModelName mon) : base(ran)
        {
            ModelName = mon;
        }

        public override string ToString() { return $"{base.ToString()}: {ModelName}"; }

        internal ModelName ModelName { get; }

        /// <summary>
        /// Yields nothing unless both ModelName and its Version are non-null; otherwise it yields
        /// the version tagged as a version.
        /// </summary>
        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            if (ModelName != null && ModelName.Version != null) yield return (ModelName.Version, DataTypeInfo.Version, this);
        }

    }
}
