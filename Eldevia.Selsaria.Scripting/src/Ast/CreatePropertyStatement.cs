using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Creates a property; it has no extra fields.
    /// </summary>
    internal class CreatePropertyStatement : CreateFeatureStatement
    {
        internal CreatePropertyStatement(StreamRange ran, ClassName clnOwner, Expression exName,
                Cardinality card, bool? bqIsSorted, AspectList asli) :
            base(ran, clnOwner, exName, card, bqIsSorted, asli)
        {
        }
    }
}
