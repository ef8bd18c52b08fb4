namespace Eldevia.LanguageProfiler.Engine;

using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Contains the result of the code that determines what language a text corresponds to.
/// </summary>
public class DetermineLanguageResults
{
    /// <summary>
    /// The differences for each language.
    /// </summary>
    private Dictionary<SupportedLanguage, ProfileDifference> m_dicDiffs;

    /// <summary>
    /// Initializes a new instance of the <see cref="DetermineLanguageResults" /> class.
    /// </summary>
    internal DetermineLanguageResults()
    {
        m_dicDiffs = new();
    }

    /// <summary>
    /// Gets the best candidate language.
    /// </summary>
    public SupportedLanguage Language => (m_dicDiffs.Count > 0) ? m_dicDiffs.MinBy(kvp => kvp.Value.WeightedDifference).Key : SupportedLanguage.Unknown;

    /// <summary>
    /// Gets the differences for each language.
    /// </summary>
    public IReadOnlyDictionary<SupportedLanguage, ProfileDifference> Differences => m_dicDiffs;

    /// <summary>
    /// Adds a language difference to the collection.
    /// </summary>
    /// <param name="slang">The language being added.</param>
    /// <param name="pdiff">The profile difference for that language.</param>
    internal void AddDifference(SupportedLanguage slang, ProfileDifference pdiff)
    {
        // Dictionary.Add throws if the language was already added, so each language appears at
        // most once.
        m_dicDiffs.Add(slang, pdiff);
    }
}
