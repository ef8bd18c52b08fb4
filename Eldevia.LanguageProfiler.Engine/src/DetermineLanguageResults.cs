/*
 * Collects the difference between a text and each language profile, then picks a language from
 * them. The winner is the language with the lowest weighted difference, but only if that
 * difference is small enough and clearly ahead of the runner-up. In any other case, and when
 * nothing has been added, the result is Unknown.
 */
using System.Collections.Generic;


namespace Eldevia.LanguageProfiler.Engine
{
    
    public class DetermineLanguageResults
    {
        // Constructors
        internal DetermineLanguageResults()
        {
            m_dicDiffs = new Dictionary<SupportedLanguage, ProfileDifference>();
        }

        // Properties
        public SupportedLanguage Language
        {
            // Recomputed from the stored differences on every read.
            get
            {
                if (m_dicDiffs.Count == 0)
                {
                    return SupportedLanguage.Unknown;
                }
                SupportedLanguage slang = SupportedLanguage.Unknown;
                double dLow = double.MaxValue;
                double dNextLow = double.MaxValue;
                foreach (KeyValuePair<SupportedLanguage, ProfileDifference> kvp in m_dicDiffs)
                {
                    // A single pass tracks the lowest and second-lowest values. On a tie, the
                    // first language seen keeps the win and the equal value becomes dNextLow,
                    // giving a ratio of 1, which is below 1.05 and so yields Unknown.
                    if (kvp.Value.WeightedDifference < dLow)
                    {
                        dNextLow = dLow;
                        dLow = kvp.Value.WeightedDifference;
                        slang = kvp.Key;
                    }
                    else if (kvp.Value.WeightedDifference < dNextLow)
                    {
                        dNextLow = kvp.Value.WeightedDifference;
                    }
                }
                // Example: a lowest of 0.04 against a next of 0.05 gives a ratio of 1.25, so the
                // language is returned. A next of 0.041 gives a ratio of 1.025, so the result is
                // Unknown.
                if (dLow > k_dMaximumAcceptableDifference)
                {
                    return SupportedLanguage.Unknown;
                }
                if (m_dicDiffs.Count == 1)
                {
                    return slang;
                }
                // Dividing only when dLow is positive avoids division by zero. A zero lowest is
                // accepted unless a second language also scores zero.
                if (dLow > 0)
                {
                    if (dNextLow / dLow < k_dMinimumSalienceRatio)
                    {
                        return SupportedLanguage.Unknown;
                    }
                }
                else if (dNextLow == 0)
                {
                    return SupportedLanguage.Unknown;
                }
                return slang;
            }
        }
        public IReadOnlyDictionary<SupportedLanguage, ProfileDifference> Differences
        {
            get { return m_dicDiffs; }
        }

        // Methods
        internal void AddDifference (SupportedLanguage slang, ProfileDifference pdiff)
        {
            // Dictionary.Add throws if the same language is added twice.
            m_dicDiffs.Add(slang, pdiff);
        }

        // Private Constants
        private const double k_dMaximumAcceptableDifference = 0.075;   // This is proportional
        private const double k_dMinimumSalienceRatio = 1.05;

        // Private Fields
        private readonly Dictionary<SupportedLanguage, ProfileDifference> m_dicDiffs;
    }
}
