/*
 * Holds an alter statement for one property. All shared values go to AlterFeatureStatement
 * unchanged, and the property reference is kept to serve as FeatureName.
 */
using Eldevia.Selsaria.ModellingEngine;
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class AlterPropertyStatement : AlterFeatureStatement
    {
        internal AlterPropertyStatement(StreamRange ran, PropertyName propn, Expression exName, Cardinality card, bool? bqIsSorted, AspectList asli,
             Expression exDefinition, Expression exComments, IEnumerable<TagName> tansWithout, IEnumerable<TagName> tansWith) :
            base(ran, exName, card, bqIsSorted, asli, exDefinition, exComments, tansWithout, tansWith)
        {
            this.PropertyName = propn;
        }

        /// <summary>
        /// The property reference is the only thing identifying the altered feature, because Owner
        /// is null.
        /// </summary>
        internal override FeatureName FeatureName => PropertyName;

        internal PropertyName PropertyName { get; }
    }
}
