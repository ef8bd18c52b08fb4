/*
 * Groups the create statements for class features and passes every value unchanged to
 * CreateOrRedefineOrAlterFeatureStatement.
 */
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal abstract class CreateFeatureStatement : CreateOrRedefineOrAlterFeatureStatement
    {
        internal CreateFeatureStatement(StreamRange ran, ClassName clnOwner, Expression exName,
                Cardinality card, bool? bqIsSorted, AspectList asli
            ) :
            base(ran, clnOwner, exName, card, bqIsSorted, asli)
        {
        }
    }
}
