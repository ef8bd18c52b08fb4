/*
 * Holds an alter statement for a generalization: the generalized class, an optional discriminant
 * expression, a list of classes under Without and a list of specialized class specs under With.
 * Comments and tag lists go to AlterModelElementStatement. GetRootExpressions adds the
 * discriminant to the base's expressions.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class AlterGeneralizationStatement : AlterModelElementStatement
    {
        /// <summary>
        /// The base gets null where other element alters pass a definition, because this statement
        /// accepts no definition.
        /// </summary>
        internal AlterGeneralizationStatement(StreamRange ran, ClassName clnGeneralized, Expression exDiscriminant,
                IEnumerable<ClassName> clnsWithout, IEnumerable<SpecializedClassSpec> sclspsWith,
                Expression exComments, IEnumerable<TagName> tansWithout, IEnumerable<TagName> tansWith) : base(ran, null, exComments, tansWithout, tansWith)
        {
            Generalized = clnGeneralized;
            Discriminant = exDiscriminant;
            Without = clnsWithout;
            With = sclspsWith;
        }

        /// <summary>
        /// The discriminant prints through interpolation, so a null one leaves the text after "on"
        /// empty.
        /// </summary>
        public override string ToString() { return $"{base.ToString()}: {Generalized} on {Discriminant}"; }

        internal ClassName Generalized { get; }
        internal Expression Discriminant { get; }
        internal IEnumerable<ClassName> Without { get; }
        internal IEnumerable<SpecializedClassSpec> With { get; }

        /// <summary>
        /// Base expressions first, then the discriminant as an identifier dictionary when present.
        /// </summary>
        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            foreach (var tu in base.GetRootExpressions()) yield return tu;
            if(Discriminant != null) yield return (Discriminant, DataTypeInfo.IdentifierDictionary, this);
        }

    }
}
