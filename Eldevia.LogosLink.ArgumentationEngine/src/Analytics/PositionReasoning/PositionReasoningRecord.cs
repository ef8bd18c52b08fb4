/*
 * Holds one node of a position reasoning tree as an immutable record: the proposition plus the
 * cogency and relative cogency taken from the argumentation structure analysis. The primary
 * variant is a root and stores how strongly the proposition adheres to the position. The secondary
 * variant is a child and stores the inference or conflict that links it to its parent. Each
 * variant turns its own data into the Relationship label through a lookup table.
 */
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionReasoning
{
    public abstract record PositionReasoningRecord
    {
        private readonly Proposition m_prop;
        private readonly double m_dCogency;
        private readonly double m_dRelativeCogency;

        /// <summary>
        /// Internal, so records can only be built within this assembly.
        /// </summary>
        internal PositionReasoningRecord(Proposition prop, double dCogency, double dRelativeCogency)
        {
            m_prop = prop;
            m_dCogency = dCogency;
            m_dRelativeCogency = dRelativeCogency;
        }

        public Proposition Proposition { get { return m_prop; } }
        public double Cogency { get { return m_dCogency; } }
        public double RelativeCogency { get { return m_dRelativeCogency; } }

        public abstract string Relationship { get; }
    }

    public record PrimaryPositionReasoningRecord : PositionReasoningRecord
    {
        private readonly AdherenceDegree m_add;

        internal PrimaryPositionReasoningRecord(Proposition prop, double dCogency, double dRelativeCogency, AdherenceDegree add) : base(prop, dCogency, dRelativeCogency)
        {
            m_add = add;
        }

        public AdherenceDegree AdherenceDegree { get { return m_add; } }

        /// <summary>
        /// Looks up the display text for the stored degree in AdherenceDegreeEnum.AllItems.
        /// </summary>
        public override string Relationship { get { return Eldevia.LogosLink.ContextEngine.BetterEnums.AdherenceDegreeEnum.AllItems[AdherenceDegree].Text; } }
    }

    public record SecondaryPositionReasoningRecord : PositionReasoningRecord
    {
        private readonly ArgumentationRelation m_arel;

        internal SecondaryPositionReasoningRecord(Proposition prop, double dCogency, double dRelativeCogency, ArgumentationRelation arel) : base(prop, dCogency, dRelativeCogency)
        {
            m_arel = arel;
        }

        public ArgumentationRelation ArgumentationRelation { get { return m_arel; } }

        /// <summary>
        /// Keyed by the relation's ElementKind, so inference and conflict links get different
        /// labels.
        /// </summary>
        public override string Relationship { get { return BetterEnums.ArgumentationModelElementKindEnum.AllItems[ArgumentationRelation.ElementKind].Text; } }
    }

}
