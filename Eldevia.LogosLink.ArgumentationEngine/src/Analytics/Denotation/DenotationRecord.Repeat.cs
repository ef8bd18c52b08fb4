/*
 * Holds a pair of denotation and locution counts and sums such pairs into the analyser's concept,
 * term and category totals.
 */
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Denotation;

public record DenotationRecord
{
    internal DenotationRecord(int iDenotationCount, int iLocutionCount)
    {
        DenotationCount = iDenotationCount;
        LocutionCount = iLocutionCount;
    }

    /// <summary>
    /// Enumerates the sequence twice, once per Sum; an empty sequence gives (0, 0).
    /// </summary>
    internal static DenotationRecord Aggregate(IEnumerable<DenotationRecord> drs) => new(drs.Sum(dr => dr.DenotationCount), drs.Sum(dr => dr.LocutionCount));
    internal static DenotationRecord Aggregate(DenotationRecord dr1, DenotationRecord dr2) => new(dr1.DenotationCount + dr2.DenotationCount, dr1.LocutionCount + dr2.LocutionCount);
    internal static DenotationRecord Aggregate(DenotationRecord dr, IEnumerable<DenotationRecord> drs) => Aggregate(dr, Aggregate(drs));

    public int DenotationCount { get; internal set; }
    public int LocutionCount { get; internal set; }
    /// <summary>
    /// Looks only at the denotation count.
    /// </summary>
    public bool IsZero => DenotationCount == 0;
}
