/*
 * Holds an alter statement for one class: the class being changed, an optional new name
 * expression, class markers, aspects and an owning package. Definition, comments and tag lists go
 * to AlterModelElementStatement. GetRootExpressions extends the base's expressions with the new
 * name.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class AlterClassStatement : AlterModelElementStatement
    {
        internal AlterClassStatement(StreamRange ran, ClassName cln, Expression exName, ClassMarkerList cmli, AspectList asli, PackageName pkgnOwner,
            Expression exDefinition, Expression exComments, IEnumerable<TagName> tansWithout, IEnumerable<TagName> tansWith) : base(ran, exDefinition, exComments, tansWithout, tansWith)
        {
            ClassName = cln;
            Name = exName;
            ClassMarkerList = cmli;
            AspectList = asli;
            Owner = pkgnOwner;
        }

        /// <summary>
        /// A null owner prints as "n/a", so the text can be built when no package is given.
        /// </summary>
        public override string ToString() { return $"{base.ToString()}: {ClassName} as {Name} in {(Owner == null ? "n/a" : Owner.ToString())}"; }

        internal ClassName ClassName { get; }
        internal Expression Name { get; }
        internal ClassMarkerList ClassMarkerList { get; }
        internal AspectList AspectList { get; }
        internal PackageName Owner { get; }

        /// <summary>
        /// Yields whatever the base yields first, then Name tagged as an identifier dictionary; a
        /// null Name adds nothing, so a plain rename-free alter yields only the base's expressions.
        /// </summary>
        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            foreach (var tu in base.GetRootExpressions()) yield return tu;
            if(Name != null) yield return (Name, DataTypeInfo.IdentifierDictionary, this);
        }

    }
}
