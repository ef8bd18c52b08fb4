/*
 * Holds an unseal statement: a model reference plus a new version expression. It appends the new
 * version to the base's root expressions.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class UnsealStatement : SealOrUnsealStatement
    {
        internal UnsealStatement(StreamRange ran, ModelName mon, Expression exNewVersion) : base(ran, mon)
        {
            NewVersion = exNewVersion;
        }

        public override string ToString() { return $"{base.ToString()} as {NewVersion}"; }

        internal Expression NewVersion { get; }

        /// <summary>
        /// Base expressions come first, then NewVersion tagged as a version, yielded with no null
        /// check.
        /// </summary>
        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            foreach (var tu in base.GetRootExpressions()) yield return tu;
            yield return (NewVersion, DataTypeInfo.Version, this);
        }

    }
}
