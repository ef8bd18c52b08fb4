/*
 * Combines several profiles into one by summing their totals and their per-character and
 * per-digraph counts, then deriving frequencies from those sums. The held list only grows, and
 * every addition recomputes the whole aggregate from scratch, so the result always covers every
 * profile added so far. A profile added twice is counted twice.
 */
using System.Collections.Generic;
using System.Linq;


namespace Eldevia.LanguageProfiler.Engine
{

    public class AggregateProfile : Profile
    {
        // Constructors
        internal AggregateProfile (IEnumerable<Profile> ps = null)
        {
            if (ps is not null)
            {
                AddProfiles (ps);
            }
        }

        // Properties
        public IEnumerable<Profile> Profiles { get { return m_ps; } }

        // Methods
        public void AddProfiles (IEnumerable<Profile> ps)
        {
            m_ps.AddRange (ps);
            // Recomputes from every held profile, not only the new ones, so the cost grows with
            // all data added so far.
            Calculate ();
        }

        internal override void Calculate ()
        {
            TotalCharacterCount = Profiles.Sum (p=>p.TotalCharacterCount);
            TotalDigraphCount = Profiles.Sum (p=>p.TotalDigraphCount);
            // A fresh dictionary is needed on each run, because accumulating into the old one
            // would count earlier profiles again. Example: two profiles with 'a' counts of 3 and 5
            // give 8.
            m_dicCharacterCounts = new Dictionary<char, int>();
            foreach (Profile p in this.Profiles)
            {
                foreach (var kvp in p.CharacterCounts)
                {
                    if (! m_dicCharacterCounts.ContainsKey(kvp.Key))
                    {
                        m_dicCharacterCounts.Add (kvp.Key, kvp.Value);
                    }
                    else
                    {
                        m_dicCharacterCounts[kvp.Key] += kvp.Value;
                    }
                }
            }
            m_dicDigraphCounts = new Dictionary<(char, char), int>();
            foreach (Profile p in this.Profiles)
            {
                foreach (var kvp in p.DigraphCounts)
                {
                    if (! m_dicDigraphCounts.ContainsKey (kvp.Key))
                    {
                        m_dicDigraphCounts.Add (kvp.Key, kvp.Value);
                    }
                    else
                    {
                        m_dicDigraphCounts[kvp.Key] += kvp.Value;
                    }
                }
            }
            // The base class derives frequencies from the summed counts and the totals set above,
            // so it has to run last.
            base.Calculate();
        }

        // Private Fields
        private readonly List<Profile> m_ps = new List<Profile>();
    }
}
