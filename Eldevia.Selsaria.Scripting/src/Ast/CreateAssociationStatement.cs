/*
 * Holds a create statement for an association on an owner class. It has two construction forms: a
 * symmetric one with no opposite side, and a full one that adds the opposite class and the inverse
 * end's name, cardinality, sorting, role, whole and strong flags and aspects. IsSymmetric is
 * derived solely from whether Opposite is null. GetRootExpressions adds the inverse name, the role
 * and the inverse role to the inherited name.
 */
using Eldevia.Selsaria.ModellingEngine;
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    internal class CreateAssociationStatement : CreateFeatureStatement
    {
        internal CreateAssociationStatement(StreamRange ran, ClassName clnOwner, Expression exName,
                Cardinality card, bool? bqIsSorted, Expression exRole, bool? bqIsWhole, bool? bqIsStrong, AspectList asli) :
            base(ran, clnOwner, exName, card, bqIsSorted, asli)
        {
            // These are the symmetric defaults. Opposite, InverseName and InverseRole start null,
            // InverseCardinality starts as Cardinality.Empty and InverseIsSorted starts as false
            // rather than null. InverseAspectList, InverseIsWhole and InverseIsStrong stay null.
            Role = exRole;
            Opposite = null;
            InverseName = null;
            InverseCardinality = Cardinality.Empty;
            InverseIsSorted = false;
            InverseRole = null;
            IsWhole = bqIsWhole;
            IsStrong = bqIsStrong;
        }

        /// <summary>
        /// Runs the symmetric constructor first and then overwrites every inverse value. Passing a
        /// non-null clnOpposite is therefore what makes IsSymmetric false.
        /// </summary>
        internal CreateAssociationStatement(StreamRange ran, ClassName clnOwner, Expression exName, Cardinality card,
                bool? bqIsSorted, Expression exRole, bool? bqIsWhole, bool? bqIsStrong, AspectList asli, 
                ClassName clnOpposite, Expression exInverseName, Cardinality cardInverse,
                bool? bqInverseIsSorted, Expression exInverseRole, bool? bqInverseIsWhole, bool? bqInverseIsStrong, AspectList asliInverse) :
            this(ran, clnOwner, exName, card, bqIsSorted, exRole, bqIsWhole, bqIsStrong, asli)
        {
            Opposite = clnOpposite;
            InverseName = exInverseName;
            InverseCardinality = cardInverse;
            InverseIsSorted = bqInverseIsSorted;
            InverseRole = exInverseRole;
            InverseAspectList = asliInverse;
            InverseIsWhole = bqInverseIsWhole;
            InverseIsStrong = bqInverseIsStrong;
        }

        /// <summary>
        /// A symmetric association prints "symmetric"; otherwise it prints the opposite class's
        /// FullName, which needs Opposite to be non-null, as IsSymmetric guarantees here.
        /// </summary>
        public override string ToString() { return $"{base.ToString()} {(IsSymmetric ? "symmetric" : " " + Opposite.FullName)}"; }

        internal bool IsSymmetric => Opposite == null;

        internal Expression Role { get; }
        internal ClassName Opposite { get; }
        internal bool? IsWhole { get; }
        internal bool? IsStrong { get; }

        internal Expression InverseName { get; }
        internal Cardinality InverseCardinality { get; }
        internal bool? InverseIsSorted { get; }
        internal Expression InverseRole { get; }
        internal bool? InverseIsWhole { get; }
        internal bool? InverseIsStrong { get; }
        internal AspectList InverseAspectList { get; }

        /// <summary>
        /// Order is Name from the base, then InverseName, Role and InverseRole, each tagged as an
        /// identifier dictionary and skipped when null.
        /// </summary>
        internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
        {
            foreach (var tu in base.GetRootExpressions()) yield return tu;
            if(InverseName != null) yield return (InverseName, DataTypeInfo.IdentifierDictionary, this);
            if(Role != null) yield return (Role, DataTypeInfo.IdentifierDictionary, this);
            if(InverseRole != null) yield return (InverseRole, DataTypeInfo.IdentifierDictionary, this);
        }
    }
}
