/*
 * Base class for character and digraph statistics. It holds raw counts per character and per
 * ordered pair, totals set by subclasses, and frequency tables that Calculate derives as count
 * divided by total. Subclasses set the totals first and then call the base Calculate. Until
 * Calculate runs, the frequency tables are null, so frequency lookups throw.
 */
using System.Collections.Generic;
using System.Linq;


namespace Eldevia.LanguageProfiler.Engine
{
    
    public abstract class Profile
    {
        // Constructors
        internal Profile()
        {
            TotalCharacterCount = 0;
            TotalDigraphCount = 0;
            m_dicCharacterCounts = new Dictionary<char, int>();
            m_dicDigraphCounts = new Dictionary<(char, char), int>();
        }

        // Properties
        public int TotalCharacterCount { get; private protected set; }
        public int TotalDigraphCount { get; private protected set; }
        /// <summary>
        /// The backing dictionary itself is returned, so writes change the counts, but the
        /// frequencies change only on the next Calculate.
        /// </summary>
        public IDictionary<char, int> CharacterCounts          { get { return m_dicCharacterCounts; } }
        public IDictionary<(char, char), int> DigraphCounts    { get { return m_dicDigraphCounts; } }
        public IReadOnlyDictionary<char, double> CharacterFrequencies       { get; private set; }
        public IReadOnlyDictionary<(char, char), double> DigraphFrequencies { get; private set; }

        // Methods
        public int GetCharacterCount (char ch)
        {
            if (CharacterCounts.TryGetValue (ch, out int iCount))
            {
                return iCount;
            }
            return 0;
        }
        /// <summary>
        /// An absent character gives 0, the same as a character never seen.
        /// </summary>
        public double GetCharacterFrequency (char ch)
        {
            if (CharacterFrequencies.ContainsKey (ch))
            {
                return CharacterFrequencies[ch];
            }
            return 0;
        }
        public int GetDigraphCount (char chFirst, char chSecond)
        {
            if (DigraphCounts.ContainsKey ((chFirst, chSecond)))
            {
                return DigraphCounts[(chFirst, chSecond)];
            }
            return 0;
        }
        public double GetDigraphFrequency (char chFirst, char chSecond)
        {
            if (DigraphFrequencies.ContainsKey ((chFirst, chSecond)))
            {
                return DigraphFrequencies[(chFirst, chSecond)];
            }
            return 0;
        }
        internal virtual void Calculate()
        {
            // Example: counts a=3 and b=1 with a total of 4 give 0.75 and 0.25. A zero total with
            // non-empty counts would produce infinity or NaN. Empty counts give empty tables.
            CharacterFrequencies = CharacterCounts.ToDictionary (kvp => kvp.Key, kvp => (double)kvp.Value / TotalCharacterCount);
            DigraphFrequencies   = DigraphCounts.ToDictionary (kvp => kvp.Key, kvp => (double)kvp.Value / TotalDigraphCount);
        }

        // Protected Fields
        private protected Dictionary<char, int> m_dicCharacterCounts;
        private protected Dictionary<(char, char), int> m_dicDigraphCounts;
    }
}
