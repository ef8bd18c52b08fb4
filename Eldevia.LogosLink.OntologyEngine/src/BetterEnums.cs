using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.OntologyEngine
{
    /// <summary>
    /// Contains the <see cref="BetterEnumType{TEnum}"/> definitions of all <c>LogosLink</c> enumerated types. 
    /// </summary>
    public static class BetterEnums
    {
        /// <value>The definition of <see cref="OntologyElementKind"/> enumerated type. </value>
        public static BetterEnumType<OntologyElementKind> OntologyElementKindEnum { get; } = new BetterEnumType<OntologyElementKind>(new[] { 4, 4, 4, 4 });

        /// <value>The definition of <see cref="TermListKind"/> enumerated type. </value>
        public static BetterEnumType<TermListKind> TermListKindEnum { get; } = new BetterEnumType<TermListKind>(null);

        /// <value>The definition of <see cref="AbstractionOperation"/> enumerated type. </value>
        public static BetterEnumType<AbstractionOperation> AbstractionOperationEnum { get; } = new BetterEnumType<AbstractionOperation>(null);
    }
}
