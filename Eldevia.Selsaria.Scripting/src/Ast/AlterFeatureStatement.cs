/*
 * Base for the alter statements on a single class feature. It passes a null owner to
 * CreateOrRedefineOrAlterFeatureStatement, so Owner stays null and each subclass names the feature
 * through the abstract FeatureName. It also keeps the definition, comments and the without-tags
 * and with-tags lists, and adds the two texts to the root expressions.
 */
using System.Collections.Generic;
using Eldevia.Selsaria.ModellingEngine;
     
namespace Eldevia.Selsaria.Scripting.Ast
{
    internal abstract class AlterFeatureStatement : CreateOrRedefineOrAlterFeatureStatement
    {
        internal AlterFeatureStatement(StreamRange ran, Expression exName, Cardinality card, bool? bqIsSorted, AspectList asli,
             Expression exDefinition, Expression exComments, IEnumerable<TagName> tansWithout, IEnumerable<TagName> tansWith) :
            base(ran, null, exName, card, bqIsSorted, asli)
        {
            Definition = exDefinition;
            Comments = exComments;
            WithoutTags = tansWithout;
            WithTags = tansWith;
        }

        public override string ToString()
        {
            // Example: for a feature named F the text reads "F as <statement>: n/a. <name>:
            // <cardinality>", with the owner slot showing "n/a".
            return $"{FeatureName} as {base.ToString()}";
        }

        internal abstract FeatureName FeatureName { get; }

        internal Expression Definition { get; }
        internal Expression Comments { get; }

        internal IEnumerable<TagName> WithoutTags { get; }
        internal IEnumerable<TagName> WithTags { get; }

        /// <summary>
        /// The order is the inherited Name first, then Definition, then Comments. Both texts are
        /// tagged as text dictionaries and skipped when null.
        /// </summary>
        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            foreach (var tu in base.GetRootExpressions()) yield return tu;
            if (Definition != null) yield return (Definition, DataTypeInfo.TextDictionary, this);
            if (Comments != null) yield return (Comments, DataTypeInfo.TextDictionary, this);
        }
    }
}
