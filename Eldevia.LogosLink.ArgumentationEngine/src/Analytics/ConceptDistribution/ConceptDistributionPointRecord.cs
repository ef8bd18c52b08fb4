using System.Collections.Generic;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ConceptDistribution
{
    /// <summary>Point in the concept distribution analytics.</summary>
    public record ConceptDistributionPointRecord
    {
        #region Constructor and Properties

            /// <summary>Initialises a new instance of the ConceptDistributionPointRecord class.</summary>
            internal ConceptDistributionPointRecord(int iLocutionIndex, double dDiscourseLocation, Speaker sp, IReadOnlyList<Agent> ags, ArgumentationRole? arro)
            {
                // Only the analyser creates points. Agents are the speaker's linked agents at
                // analysis time. ArgumentationRole is null when the locution had no associated
                // propositions, and may be zero when its propositions carry no role flags.
                LocutionIndex = iLocutionIndex;
                DiscourseLocation = dDiscourseLocation;
                Speaker = sp;
                Agents = ags;
                ArgumentationRole = arro;
            }

            /// <summary>The (enumerator) index of the locution.</summary>
            public int LocutionIndex { get; }

            /// <summary>The normalised location of the locution in the discourse (0 to 1).</summary>
            public double DiscourseLocation { get; }

            /// <summary>The speaker of the locution.</summary>
            public Speaker Speaker { get; }

            /// <summary>Any agents represented by the speaker for the purpose of the argumentation.</summary>
            public IReadOnlyList<Agent> Agents { get; }

            /// <summary>Any argumentative roles the locution has (as a whole) that relate to the concept in focus.</summary>
            public ArgumentationRole? ArgumentationRole { get; }

        #endregion
    }
}
