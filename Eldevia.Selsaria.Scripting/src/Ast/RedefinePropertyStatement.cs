/*
 * Holds a redefine statement for a property, passing every value up to RedefineFeatureStatement.
 */
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class RedefinePropertyStatement : RedefineFeatureStatement
    {
        /// <summary>
        /// The bool sorting flag widens to bool?, so IsSorted is never null for a redefined
        /// property.
        /// </summary>
        internal RedefinePropertyStatement(StreamRange ran, ClassName clnOwner, string strOriginalName,
                DictionaryExpression dexName, Cardinality card, bool bIsSorted, AspectList asli) :
            base(ran, clnOwner, strOriginalName, dexName, card, bIsSorted, asli)
        {
        }
    }
}
