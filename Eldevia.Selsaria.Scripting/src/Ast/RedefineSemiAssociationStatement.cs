/*
 * Redefines one side of an association, adding a role, an opposite class and whole and strong
 * flags to what the base redefinition stores. Type checking gets the base root expressions first,
 * then the role.
 */
using Eldevia.Selsaria.ModellingEngine;
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Redefines one side of an association inherited under its original name.
    /// </summary>
    internal class RedefineSemiAssociationStatement : RedefineFeatureStatement
    {
        /// <summary>
        /// Only the role is an expression among the added fields; the opposite class and the
        /// nullable flags are stored as given.
        /// </summary>
        internal RedefineSemiAssociationStatement(StreamRange ran, ClassName clnOwner, string strOriginalName,
                DictionaryExpression dexName, Cardinality card, bool? bqIsSorted, Expression exRole,
                ClassName clnOpposite, bool? bqIsWhole, bool? bqIsStrong, AspectList asli) :
            base(ran, clnOwner, strOriginalName, dexName, card, bqIsSorted, asli)
        {
            Role = exRole;
            Opposite = clnOpposite;
            IsWhole = bqIsWhole;
            IsStrong = bqIsStrong;
        }

        /// <summary>
        /// String interpolation turns a null opposite into empty text rather than throwing.
        /// </summary>
        public override string ToString() { return $"{base.ToString()} {Opposite}"; }

        internal Expression Role { get; }
        internal ClassName Opposite { get; }
        internal bool? IsWhole { get; }
        internal bool? IsStrong { get; }

        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            // Passing the base tuples through first keeps their order ahead of the role.
            foreach (var tu in base.GetRootExpressions()) yield return tu;
            // The role is checked only when given.
            if(Role != null) yield return (Role, DataTypeInfo.IdentifierDictionary, this);
        }

    }
}
