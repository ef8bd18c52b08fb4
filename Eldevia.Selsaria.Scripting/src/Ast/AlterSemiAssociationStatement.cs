/*
 * Holds an alter statement for one semi-association: the feature reference, role expression,
 * opposite class and the three-state whole and strong flags. The remaining values go to
 * AlterFeatureStatement. GetRootExpressions appends the role to the inherited name, definition and
 * comments.
 */
using Eldevia.Selsaria.ModellingEngine;
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class AlterSemiAssociationStatement : AlterFeatureStatement
    {
        internal AlterSemiAssociationStatement(StreamRange ran, SemiAssociationName sason, Expression exName, Cardinality card, bool? bqIsSorted, Expression exRole,
            ClassName clnOpposite, bool? bqIsWhole, bool? bqIsStrong, AspectList asli,
            Expression exDefinition, Expression exComments, IEnumerable<TagName> tansWithout, IEnumerable<TagName> tansWith) :
            base(ran, exName, card, bqIsSorted, asli, exDefinition, exComments, tansWithout, tansWith)
        {
            this.SemiAssociationName = sason;
            Role = exRole;
            Opposite = clnOpposite;
            IsWhole = bqIsWhole;
            IsStrong = bqIsStrong;
        }

        /// <summary>
        /// The opposite class follows the feature text; a null Opposite leaves a trailing space.
        /// </summary>
        public override string ToString() { return $"{base.ToString()} {Opposite}"; }

        internal override FeatureName FeatureName => SemiAssociationName;

        internal SemiAssociationName SemiAssociationName { get; }
        internal Expression Role { get; }
        internal ClassName Opposite { get; }
        /// <summary>
        /// IsWhole and IsStrong are bool?, so null is a distinct third state beside true and false.
        /// </summary>
        internal bool? IsWhole { get; }
        internal bool? IsStrong { get; }

        /// <summary>
        /// Order is name, definition, comments from the bases, then Role as an identifier
        /// dictionary when present.
        /// </summary>
        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            foreach (var tu in base.GetRootExpressions()) yield return tu;
            if(Role != null) yield return (Role, DataTypeInfo.IdentifierDictionary, this);
        }

    }
}
