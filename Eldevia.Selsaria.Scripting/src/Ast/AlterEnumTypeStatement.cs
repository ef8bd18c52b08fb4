/*
 * Holds an alter statement for one enum type: the type being changed, an optional new name
 * expression and an owning package. Definition, comments and tag lists go to
 * AlterModelElementStatement. GetRootExpressions appends the new name to the base's expressions.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class AlterEnumTypeStatement : AlterModelElementStatement
    {
        internal AlterEnumTypeStatement(StreamRange ran, EnumTypeName etyn, Expression exName, PackageName pkgnOwner,
            Expression exDefinition, Expression exComments, IEnumerable<TagName> tansWithout, IEnumerable<TagName> tansWith) : base(ran, exDefinition, exComments, tansWithout, tansWith)
        {
            EnumTypeName = etyn;
            Name = exName;
            Owner = pkgnOwner;
        }

        /// <summary>
        /// A null owner prints as "n/a" instead of failing on Owner.ToString().
        /// </summary>
        public override string ToString() { return $"{base.ToString()}: {EnumTypeName} as name {Name} in {(Owner == null ? "n/a" : Owner.ToString())}"; }

        internal EnumTypeName EnumTypeName { get; }
        internal Expression Name { get; }
        internal PackageName Owner { get; }

        /// <summary>
        /// Base expressions come first; Name follows as an identifier dictionary only when one was
        /// given.
        /// </summary>
        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            foreach (var tu in base.GetRootExpressions()) yield return tu;
            if(Name != null) yield return (Name, DataTypeInfo.IdentifierDictionary, this);
        }

    }
}
