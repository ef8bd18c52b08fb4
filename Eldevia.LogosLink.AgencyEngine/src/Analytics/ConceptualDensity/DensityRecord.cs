/*
 * Holds one immutable set of density figures: an int Count plus five double ratios, assigned once
 * by an internal constructor, so only code in this assembly can create a record, while any code
 * can read it.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.AgencyEngine.Analytics.ConceptualDensity
{
    /// <summary>
    /// Because this is a record, two instances compare equal when all six property values match.
    /// </summary>
    public record DensityRecord
    {
        internal DensityRecord(int iCount, double dConceptsPerSentence, double dConceptsPerWord, double dConceptsPerNSWord, double dConceptsPerCharacter, double dConceptsPerWFCharacter)
        {
            Count = iCount;
            ConceptsPerSentence = dConceptsPerSentence;
            ConceptsPerWord = dConceptsPerWord;
            ConceptsPerNSWord = dConceptsPerNSWord;
            ConceptsPerCharacter = dConceptsPerCharacter;
            ConceptsPerWFCharacter = dConceptsPerWFCharacter;
        }

        public int Count { get; }

        public double ConceptsPerSentence { get; }

        public double ConceptsPerWord { get; }

        public double ConceptsPerNSWord { get; }

        public double ConceptsPerCharacter { get; }

        public double ConceptsPerWFCharacter { get; }
    }
}
