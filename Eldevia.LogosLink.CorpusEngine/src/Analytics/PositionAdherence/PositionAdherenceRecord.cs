using System.Collections.Generic;
using System.Linq;

using Eldevia.LogosLink.Common.Analytics;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.PositionAdherence
{
    /// <summary>
    /// Equality synthesised for this record compares the dictionaries and the calculator by
    /// reference, so two records with the same counts but different dictionary instances are not
    /// equal.
    /// </summary>
    public record PositionAdherenceRecord
    {
        /// <summary>
        /// The dictionaries are stored as given, not copied, so later changes by the caller show up
        /// in every derived property. With an OwnerCount of 0, each relative property divides by
        /// zero and yields NaN or an infinity.
        /// </summary>
        internal PositionAdherenceRecord(int iOwnerCount, Dictionary<AdherenceDegree, double> dicAdherenceIntensity, Dictionary<AdherenceDegree, int> dicSpeakerCount, PositionAdherenceCalculator padc)
        {
            OwnerCount = iOwnerCount;
            m_dicAdherenceIntensity = dicAdherenceIntensity;
            m_dicSpeakerCount = dicSpeakerCount;
            m_padc = padc;
        }

        /// <summary>
        /// Total number of speakers or owners of the entities of which positions are aggregated.
        /// </summary>
        public int OwnerCount { get; }
        /// <summary>
        /// A dictionary measuring the combined adherence intensities as the sum of the conventional adherence intensities per degree of all positions included.
        /// 
        /// To obtain the relative intensities of all degrees on a scale where the intensities of all degrees of all owners would sum up to 1, 
        /// just devide these values by <see cref="OwnerCount"/>;
        /// see <see cref="AdherenceIntensityRelative"/>.
        /// </summary>
        public IReadOnlyDictionary<AdherenceDegree, double> AdherenceIntensity => m_dicAdherenceIntensity;
        /// <summary>
        /// A dictionary measuring the relative adherence intensities, i.e. the intensity per degrees if the combined set of positions of all owners would be ascribed to a 
        /// single owner.
        /// </summary>
        public IReadOnlyDictionary<AdherenceDegree, double> AdherenceIntensityRelative => AdherenceIntensity.ToDictionary(kvp => kvp.Key, kvp => (double)kvp.Value / OwnerCount);
        /// <summary>
        /// The combination of all support intensities at all degrees, weighting intensities of degree 1 by 0.5.
        /// </summary>
        public double SupportIntensity => AdherenceIntensity
                                            .Where(kvp => (int)kvp.Key > 0)
                                            .Sum(kvp => kvp.Key == AdherenceDegree.StrongSupport ? kvp.Value : kvp.Value * 0.5);
        /// <summary>
        /// <see cref="SupportIntensity"/> relative to the entirety of the sets of positions of all owners.
        /// </summary>
        public double SupportIntensityRelative => SupportIntensity / OwnerCount;
        /// <summary>
        /// The combination of all opposition intensities at all degrees, weighting intensities of degree -1 by 0.5..
        /// </summary>
        public double OppositionIntensity => AdherenceIntensity
                                            .Where(kvp => (int)kvp.Key < 0)
                                            .Sum(kvp => (int)kvp.Key == -2 ? kvp.Value : kvp.Value * 0.5);
        /// <summary>
        /// <see cref="OppositionIntensity"/> relative to the entirety of the sets of positions of all owners.
        /// </summary>
        public double OppositionIntensityRelative => OppositionIntensity / OwnerCount;
        /// <summary>
        /// The combined <see cref="SupportIntensity"/> minus <see cref="OppositionIntensity"/>, conventionally set to 0 at neutral degree.
        /// </summary>
        public double OverallAdherenceIntensity => SupportIntensity - OppositionIntensity;
        /// <summary>
        /// <see cref="OverallAdherenceIntensity"/> on a scale of the sets of positions of all owners taken into account.
        /// </summary>
        public double OverallAdherenceIntensityRelative => OverallAdherenceIntensity / OwnerCount;
        /// <summary>
        /// Degree to which a position record is contentious, i.e. not consensual.
        /// </summary>
        public double Contentiousness => m_padc.ComputeContentiousness(SupportIntensityRelative, OppositionIntensityRelative);
        /// <summary>
        /// Degree to which a position record is polarized, i.e. disputed between polar opposite positions that make it difficult to compromise.
        /// </summary>
        public double Polarisation => m_padc.ComputePolarisation(AdherenceIntensity.GetValueOrDefault(AdherenceDegree.StrongOpposition),
                                                               AdherenceIntensity.GetValueOrDefault(AdherenceDegree.ModerateOpposition),
                                                               AdherenceIntensity.GetValueOrDefault(AdherenceDegree.Neutrality),
                                                               AdherenceIntensity.GetValueOrDefault(AdherenceDegree.ModerateSupport),
                                                               AdherenceIntensity.GetValueOrDefault(AdherenceDegree.StrongSupport));
        /// <summary>
        /// Dictionary counting the number of speakers per degree.
        /// This dictionary is complementary to <see cref="AdherenceIntensity"/>.
        /// </summary>
        public IReadOnlyDictionary<AdherenceDegree, int> SpeakerCount => m_dicSpeakerCount;
        /// <summary>
        /// These fields are mutable and visible within the assembly. Every derived property
        /// re-reads them on each access, with no caching. Example: 3.0 at Major and 2.0 at another
        /// positive degree give SupportIntensity 3 + 1 = 4. With OwnerCount 4,
        /// SupportIntensityRelative is 1.0.
        /// </summary>
        internal Dictionary<AdherenceDegree, double> m_dicAdherenceIntensity;
        internal Dictionary<AdherenceDegree, int> m_dicSpeakerCount;
        /// <summary>
        /// Contentiousness and Polarisation are delegated to this calculator. A degree absent from
        /// the intensity dictionary is passed to it as 0.
        /// </summary>
        private readonly PositionAdherenceCalculator m_padc;
    }
}
