using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Participation
{
    /// <summary>
    /// Represents the results of an analysis related to participation of speakers in discourse locations.
    /// </summary>
    public record BlockResults
    {
        /// <summary>
        /// Gets the average utterance speed within the analysed discourse location, in words per minute.
        /// </summary>
        public double AverageUtteranceSpeed => m_dAverageUtteranceSpeed;
        /// <summary>
        /// Gets the number of speakers that participated in the analysed discourse location.
        /// </summary>
        public int SpeakerCount => m_iSpeakerCount;
        /// <summary>
        /// Gets the number of speakers, relative to all speakers in the argumentation model, that participated in the analysed discourse block.
        /// </summary>
        public double SpeakerCountRelative => m_dSpeakerCountRelative;
        /// <summary>
        /// Gets the number of locutions in the analysed discourse location.
        /// </summary>
        public int LocutionCount => m_iLocutionCount;
        /// <summary>
        /// Gets the number of locutions, relative to all locutions in the argumentation model, that are in the analysed discourse block.
        /// </summary>
        public double LocutionCountRelative => m_dLocutionCountRelative;

        /// <summary>
        /// Values are stored as computed; no range checks are made, so relative figures may exceed
        /// 1 or be NaN if the analyser divided by zero.
        /// </summary>
        internal BlockResults(double dAverageUtteranceSpeed, int iSpeakerCount, double dSpeakerCountRelative, int iLocutionCount, double dLocutionCountRelative)
        {
            // Speed is a duration-weighted average over locutions whose speed is not NaN, not a
            // plain mean.
            m_dAverageUtteranceSpeed = dAverageUtteranceSpeed;
            m_iSpeakerCount = iSpeakerCount;
            m_dSpeakerCountRelative = dSpeakerCountRelative;
            m_iLocutionCount = iLocutionCount;
            m_dLocutionCountRelative = dLocutionCountRelative;
        }

        /// <summary>
        /// Fields are readonly so a result cannot change after the analyser has published it.
        /// </summary>
        private readonly double m_dAverageUtteranceSpeed;
        private readonly int m_iSpeakerCount;
        private readonly double m_dSpeakerCountRelative;
        private readonly int m_iLocutionCount;
        private readonly double m_dLocutionCountRelative;
    }
}
