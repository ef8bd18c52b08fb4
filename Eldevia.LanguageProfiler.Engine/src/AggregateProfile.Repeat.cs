namespace Eldevia.LanguageProfiler.Engine;

using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Weighted character and digraph counts.
/// </summary>
public class AggregateProfile : Profile
{
    /// <summary>
    /// List of profiles to aggregate.
    /// </summary>
    private List<Profile> m_ps = new();

    /// <summary>
    /// Initializes a new instance of the <see cref="AggregateProfile" /> class.
    /// </summary>
    internal AggregateProfile(IEnumerable<Profile>? ps = null)
    {
        // Calculate runs once here when profiles are given, and again each time AddProfiles is
        // called.
        if (ps != null)
            AddProfiles(ps);
    }

    /// <summary>
    /// Gets the profile list.
    /// </summary>
    public IEnumerable<Profile> Profiles => m_ps;

    /// <summary>
    /// Adds the profiles to aggregate.
    /// </summary>
    /// <param name="ps">The profiles to aggregate.</param>
    public void AddProfiles(IEnumerable<Profile> ps)
    {
        // Profiles are appended and never replaced, so adding the same profile twice counts its
        // data twice.
        m_ps.AddRange(ps);
        // The sums are rebuilt from every profile added so far, not only from the new ones.
        Calculate();
    }

    /// <summary>
    /// Calculates the values for this instance.
    /// </summary>
    internal override void Calculate()
    {
        // Totals are sums of the members' totals. They are not recounted from the merged
        // dictionaries, so a member's total and its counts need not agree.
        m_iTotalCharacterCount = Profiles.Sum(p => p.TotalCharacterCount);

        m_iTotalDigraphCount = Profiles.Sum(p => p.TotalDigraphCount);

        // A new dictionary, so repeated calls never add the same counts twice.
        m_dicCharacterCounts = new();

        foreach (Profile p in Profiles)
        {
            foreach (KeyValuePair<char, int> kvp in p.CharacterCounts)
            {
                if (!m_dicCharacterCounts.ContainsKey(kvp.Key))
                    m_dicCharacterCounts.Add(kvp.Key, kvp.Value);
                else
                    m_dicCharacterCounts[kvp.Key] += kvp.Value;
            }
        }

        m_dicDigraphCounts = new();

        foreach (Profile p in Profiles)
        {
            foreach (KeyValuePair<(char chFirst, char chSecond), int> kvp in p.DigraphCounts)
            {
                if (!m_dicDigraphCounts.ContainsKey(kvp.Key))
                    m_dicDigraphCounts.Add(kvp.Key, kvp.Value);
                else
                    m_dicDigraphCounts[kvp.Key] += kvp.Value;
            }
        }

        // Frequencies are computed only after the totals and counts are in place.
        base.Calculate();
    }
}
