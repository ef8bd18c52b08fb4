/*
 * A profile for a named language, filled one entry at a time from parsed data. Each load adds its
 * count to the running total, and a repeated character or digraph throws instead of overwriting.
 * Frequencies are not updated here; callers must run Calculate after loading.
 */
namespace Eldevia.LanguageProfiler.Engine
{

    public class LanguageProfile : Profile
    {
        // Constructors
        internal LanguageProfile (SupportedLanguage slang)
        {
            Language = slang;
        }

        // Properties
        public SupportedLanguage Language { get; }

        // Methods
        internal void LoadCharacter (char ch, int iCount)
        {
            // The check runs before the total is updated, so a rejected duplicate leaves the total
            // unchanged.
            if (m_dicCharacterCounts.ContainsKey (ch))
            {
                throw new FormatException($"The character '{ch}' is already in the profile.");
            }
            TotalCharacterCount += iCount;
            m_dicCharacterCounts.Add (ch, iCount);
        }
        internal void LoadDigraph (char chFirst, char chSecond, int iCount)
        {
            if (m_dicDigraphCounts.ContainsKey ((chFirst, chSecond)))
            {
                throw new FormatException($"The digraph '{chFirst}{chSecond}' is already in the profile.");
            }
            TotalDigraphCount += iCount;
            m_dicDigraphCounts.Add ((chFirst, chSecond), iCount);
        }
    }
}
