using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using static Eldevia.LogosLink.ContextEngine.BetterEnums;

namespace Eldevia.LogosLink.AgencyEngine.Analytics.PositionReasoning
{
    /// <summary>
    /// Record for the outcome of position reasoning by a speaker.
    /// </summary>
    public record PositionReasoningRecord
    {
        private readonly ResponsePart m_rep;
        private readonly AdherenceDegree m_add;
        private readonly IReadOnlyList<TextRange> m_trsSupporting;

        /// <summary>
        /// Creates a record for the outcome of position reasoning by a speaker.
        /// </summary>
        /// <param name="rep">
        /// The response part in which the speaker has expressed the adherence to the target position.
        /// </param>
        /// <param name="add">
        /// The extent to which the speaker agrees or disagrees with the position.
        /// </param>
        /// <param name="trsSupporting">
        /// The text range of evidence supporting the assertion.
        /// </param>
        internal PositionReasoningRecord
        (
            ResponsePart rep,
            AdherenceDegree add,
            IReadOnlyList<TextRange> trsSupporting
        )
        {
            this.m_rep = rep;
            this.m_add = add;
            // The list is stored as given, so later changes to the response part's ranges may show
            // here.
            this.m_trsSupporting = trsSupporting;
        }

        /// <summary>
        /// The response part in which the speaker has expressed the adherence to the target position.
        /// </summary>
        public ResponsePart ResponsePart => this.m_rep;

        /// <summary>
        /// The extent to which the speaker agrees or disagrees with the position.
        /// </summary>
        public AdherenceDegree AdherenceDegree => this.m_add;

        /// <summary>
        /// The textual expression that gives the best human representation of the degree
        /// of adherence with a position.
        /// </summary>
        public string Relationship => AdherenceDegreeEnum.AllItems[AdherenceDegree].Text;

        /// <summary>
        /// The text range of evidence supporting the assertion.
        /// </summary>
        public IReadOnlyList<TextRange> SupportingTextRanges => this.m_trsSupporting;
    }
}
