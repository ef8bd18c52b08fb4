/*
 * Base for redefine statements: it keeps the feature's original name as a plain string and passes
 * a dictionary expression up as the feature's Name.
 */
using Eldevia.Selsaria.ModellingEngine;
     
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal abstract class RedefineFeatureStatement : CreateOrRedefineOrAlterFeatureStatement
    {
        /// <summary>
        /// The DictionaryExpression becomes the shared Name, so it is the root expression yielded
        /// for a redefine, tagged as an identifier dictionary.
        /// </summary>
        internal RedefineFeatureStatement(StreamRange ran, ClassName clnOwner, string strOriginalName,
                DictionaryExpression dexName,
                Cardinality card, bool? bqIsSorted, AspectList asli
            ) :
            base(ran, clnOwner, dexName, card, bqIsSorted, asli)
        {
            OriginalName = strOriginalName;
        }

        public override string ToString()
        {
            // Example: an original name N gives "[N] <statement>: <owner>. <name>: <cardinality>".
            return $"[{OriginalName}] {base.ToString()}";
        }

        internal string OriginalName { get; }

    }
}
