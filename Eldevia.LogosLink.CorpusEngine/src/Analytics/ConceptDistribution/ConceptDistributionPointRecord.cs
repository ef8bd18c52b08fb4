/*
 * Holds one immutable occurrence of a concept: its relative position in the discourse, the agents
 * linked to it and an optional argumentation role, as the corpus concept distribution analyser
 * assembles it.
 */
using System.Collections.Generic;

using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.ConceptDistribution
{
    public record ConceptDistributionPointRecord
    {
        private readonly double m_dDiscourseLocation;
        private readonly IReadOnlyList<Agent> m_agsAgents;
        private readonly ArgumentationRole? m_arroArgumentationRole;

        internal ConceptDistributionPointRecord(double dDiscourseLocation,
                                        IReadOnlyList<Agent> ags,
                                        ArgumentationRole? arro)
        {
            this.m_dDiscourseLocation = dDiscourseLocation;
            // The list passed in is kept as given, so the freshly built list from the corpus
            // analyser becomes this point's Agents.
            this.m_agsAgents = ags;
            this.m_arroArgumentationRole = arro;
        }

        public double DiscourseLocation
        { get { return this.m_dDiscourseLocation; } }

        public IReadOnlyList<Agent> Agents
        { get { return this.m_agsAgents; } }

        public ArgumentationRole? ArgumentationRole
        { get { return this.m_arroArgumentationRole; } }
    }
}
