namespace Eldevia.LanguageProfiler.Engine;

using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Base class for character and digraph counts.
/// </summary>
public abstract class Profile
{
    /// <summary>
    /// Total number of characters processed.
    /// </summary>
    private protected int m_iTotalCharacterCount;

    /// <summary>
    /// Total number of digraphs processed.
    /// </summary>
    private protected int m_iTotalDigraphCount;

    /// <summary>
    /// The count of each known character.
    /// </summary>
    private protected Dictionary<char, int> m_dicCharacterCounts;

    /// <summary>
    /// The count of each known digraph.
    /// </summary>
    private protected Dictionary<(char chFirst, char chSecond), int> m_dicDigraphCounts;

    /// <summary>
    /// Initializes a new instance of the <see cref="Profile" /> class.
    /// </summary>
    internal Profile()
    {
        // Subclasses set these totals before base.Calculate divides by them.
        m_iTotalCharacterCount = 0;

        m_iTotalDigraphCount = 0;

        m_dicCharacterCounts = new();

        m_dicDigraphCounts = new();
    }

    /// <summary>
    /// Gets the total number of characters processed.
    /// </summary>
    public int TotalCharacterCount => m_iTotalCharacterCount;

    /// <summary>
    /// Gets the total number of digraphs processed.
    /// </summary>
    public int TotalDigraphCount => m_iTotalDigraphCount;

    /// <summary>
    /// Gets the character counts.
    /// </summary>
    public IDictionary<char, int> CharacterCounts => m_dicCharacterCounts;

    /// <summary>
    /// Gets the digraph counts.
    /// </summary>
    public IDictionary<(char chFirst, char chSecond), int> DigraphCounts => m_dicDigraphCounts;

    /// <summary>
    /// Gets the frequency of each known character.
    /// </summary>
    public IReadOnlyDictionary<char, double> CharacterFrequencies { get; private set; }

    /// <summary>
    /// Gets the frequency of each known digraph.
    /// </summary>
    public IReadOnlyDictionary<(char chFirst, char chSecond), double> DigraphFrequencies { get; private set; }

    /// <summary>
    /// Gets the count of the specified character.
    /// </summary>
    /// <param name="ch">The character for which to find the count.</param>
    /// <returns>The count of the specified character.</returns>
    public int GetCharacterCount(char ch)
    {
        // A missing key reads as 0, so sparse profiles compare the same as profiles with explicit
        // zeros.
        return (CharacterCounts.ContainsKey(ch)) ? CharacterCounts[ch] : 0;
    }

    /// <summary>
    /// Gets the frequency of the specified character.
    /// </summary>
    /// <param name="ch">The character for which to find the frequency.</param>
    /// <returns>The frequency of the specified character.</returns>
    public double GetCharacterFrequency(char ch)
    {
        // An absent character has frequency 0.0, which CompareProfiles relies on for characters
        // seen in only one profile.
        return (CharacterFrequencies.ContainsKey(ch)) ? CharacterFrequencies[ch] : 0.0;
    }

    /// <summary>
    /// Gets the count of the specified digraph.
    /// </summary>
    /// <param name="chFirst">The first character in the digraph.</param>
    /// <param name="chSecond">The second character in the digraph.</param>
    /// <returns>The count of the specified digraph.</returns>
    public int GetDigraphCount(char chFirst, char chSecond)
    {
        return (DigraphCounts.ContainsKey((chFirst, chSecond))) ? DigraphCounts[(chFirst, chSecond)] : 0;
    }

    /// <summary>
    /// Gets the frequency of the specified digraph.
    /// </summary>
    /// <param name="chFirst">The first character in the digraph.</param>
    /// <param name="chSecond">The second character in the digraph.</param>
    /// <returns>The frequency of the specified digraph.</returns>
    public double GetDigraphFrequency(char chFirst, char chSecond)
    {
        return (DigraphFrequencies.ContainsKey((chFirst, chSecond))) ? DigraphFrequencies[(chFirst, chSecond)] : 0.0;
    }

    /// <summary>
    /// Calculates the values for this instance.
    /// </summary>
    internal virtual void Calculate()
    {
        // The frequency is the count over the total, e.g. 5 of 40 characters gives 0.125. All
        // frequencies add up to 1 when the totals equal the sums of the counts.
        CharacterFrequencies = CharacterCounts.ToDictionary(kvp => kvp.Key, kvp => (double)kvp.Value / (double)TotalCharacterCount);

        // Digraph frequencies use the digraph total, not the character total.
        DigraphFrequencies = DigraphCounts.ToDictionary(kvp => kvp.Key, kvp => (double)kvp.Value / (double)TotalDigraphCount);
    }
}

/// <summary>
/// Calculated character and digraph counts.
/// </summary>
public class CalculatedProfile : Profile
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CalculatedProfile" /> class.
    /// </summary>
    internal CalculatedProfile() {}

    /// <summary>
    /// Calculates the values for this instance.
    /// </summary>
    internal override void Calculate()
    {
        // Totals are recounted from the dictionaries because text scanning fills only the counts.
        m_iTotalCharacterCount = CharacterCounts.Values.Sum();

        m_iTotalDigraphCount = DigraphCounts.Values.Sum();

        // Must follow the totals, which it divides by.
        base.Calculate();
    }
}
