namespace Eldevia.LanguageProfiler.Engine;

using System;

/// <summary>
/// Language-specific character and digraph counts.
/// </summary>
public class LanguageProfile : Profile
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LanguageProfile" /> class.
    /// </summary>
    /// <param name="slang">The language of this profile.</param>
    internal LanguageProfile(SupportedLanguage slang)
    {
        // Fixed at construction. Counts are filled afterwards through LoadCharacter and
        // LoadDigraph.
        Language = slang;
    }

    /// <summary>
    /// Gets the language of this profile.
    /// </summary>
    public SupportedLanguage Language { get; }

    /// <summary>
    /// Loads a character info instance.
    /// </summary>
    /// <param name="ch">The character.</param>
    /// <param name="iCount">The number of occurrences.</param>
    /// <exception cref="FormatException">The character is already in the profile.</exception>
    internal void LoadCharacter(char ch, int iCount)
    {
        // A duplicate would also count twice toward the total, so it is rejected rather than
        // merged.
        if (m_dicCharacterCounts.ContainsKey(ch))
            throw new FormatException($"The character '{ch}' is already in the profile.");

        // This type does not override Calculate, so totals come only from these loads. Calculate
        // must still run before the frequencies can be read.
        m_iTotalCharacterCount += iCount;

        m_dicCharacterCounts.Add(ch, iCount);
    }

    /// <summary>
    /// Loads a digraph info instance.
    /// </summary>
    /// <param name="chFirst">The first character of the digraph.</param>
    /// <param name="chSecond">The second character of the digraph.</param>
    /// <param name="iCount">The number of occurrences.</param>
    /// <exception cref="FormatException">The digraph is already in the profile.</exception>
    internal void LoadDigraph(char chFirst, char chSecond, int iCount)
    {
        // Keys are ordered pairs, so "ab" and "ba" are separate entries.
        if (m_dicDigraphCounts.ContainsKey((chFirst, chSecond)))
            throw new FormatException($"The digraph '{chFirst}{chSecond}' is already in the profile.");

        m_iTotalDigraphCount += iCount;

        m_dicDigraphCounts.Add((chFirst, chSecond), iCount);
    }
}
