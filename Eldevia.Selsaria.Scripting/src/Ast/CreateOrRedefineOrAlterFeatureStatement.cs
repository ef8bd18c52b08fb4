/*
 * Holds the values shared by the create, redefine and alter statements for a class feature: owner
 * class, name expression, cardinality, three-state sorting flag and aspects. The owner is null on
 * the alter path. Name is the one root expression contributed at this level.
 */
using System.Collections.Generic;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal abstract class CreateOrRedefineOrAlterFeatureStatement : SimpleStatement
    {
        internal CreateOrRedefineOrAlterFeatureStatement(StreamRange ran, ClassName clnOwner, Expression exName,
                Cardinality card, bool? bqIsSorted, AspectList asli) 
            : base(ran)
        {
            Owner = clnOwner;
            Name = exName;
            Cardinality = card;
            IsSorted = bqIsSorted;
            AspectList = asli;
        }

        public override string ToString()
        {
            // Example: with a null owner the text reads "<statement>: n/a. <name>: <cardinality>".
            return $"{base.ToString()}: {(Owner == null ? "n/a" : Owner.ToString())}. {Name}: {Cardinality}";
        }

        internal Expression Name { get; }
        internal ClassName Owner { get; }
        internal Cardinality Cardinality { get; }
        internal bool? IsSorted { get; }
        internal AspectList AspectList { get; }

        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            // Yields Name tagged as an identifier dictionary only when it is non-null. Subclasses
            // chain their own expressions after this one.
            if(Name != null) yield return (Name, DataTypeInfo.IdentifierDictionary, this);
        }
    }
}
