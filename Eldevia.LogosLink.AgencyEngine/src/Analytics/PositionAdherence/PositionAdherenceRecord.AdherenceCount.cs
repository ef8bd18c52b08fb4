/*
 * Aggregates adherence counts per degree over a number of response parts, and derives from them
 * weighted support and opposition, their difference, per-part ratios and a contentiousness score.
 * Every property recomputes from the shared count dictionary on each access, so later changes to
 * that dictionary show up at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.AgencyEngine.Analytics.PositionAdherence;

public record PositionAdherenceRecord
{
    readonly int m_iResponsePartCount;
    internal Dictionary<AdherenceDegree, int> m_dicAdherenceCount;
    readonly double m_dContentiousnessExponent;

    internal PositionAdherenceRecord(int iResponsePartCount, double dContentiousnessExponent,
	Dictionary<AdherenceDegree, int> dicAdherenceCount)
    {
	m_dContentiousnessExponent = dContentiousnessExponent;
	m_iResponsePartCount = iResponsePartCount;
	m_dicAdherenceCount = dicAdherenceCount;
    }

    public int ResponsePartCount => m_iResponsePartCount;

    public IReadOnlyDictionary<AdherenceDegree, int> AdherenceCount => m_dicAdherenceCount;

    /// <summary>
    /// A ResponsePartCount of 0 makes each ratio NaN or an infinity.
    /// </summary>
    public IReadOnlyDictionary<AdherenceDegree, double> AdherenceRelative
	=> m_dicAdherenceCount.ToDictionary(
	    kvp => kvp.Key,
	    kvp => (double)kvp.Value / ResponsePartCount);

    /// <summary>
    /// Only positive degrees count here: CONFIRM counts fully and any other positive degree counts
    /// half, so 3 CONFIRM and 2 others give 4.
    /// </summary>
    public double SupportAdherence
	=> m_dicAdherenceCount
	    .Where(kvp => kvp.Key > 0)
	    .Sum(kvp => (kvp.Key == AdherenceDegree.CONFIRM) ? kvp.Value : kvp.Value * 0.5);

    public double RelativeSupport => SupportAdherence / ResponsePartCount;

    public double OppositionAdherence
	=> m_dicAdherenceCount
	    .Where(kvp => kvp.Key < 0)
	    .Sum(kvp => (kvp.Key == AdherenceDegree.DENY) ? kvp.Value : kvp.Value * 0.5);

    public double RelativeOpposition => OppositionAdherence / ResponsePartCount;

    public double OverallAdherence => SupportAdherence - OppositionAdherence;

    public double RelativeOverall => OverallAdherence / ResponsePartCount;

    /// <summary>
    /// With both ratios at 0.5 the base is 4 × 0.25 = 1, and with either ratio at 0 the base is 0.
    /// </summary>
    public double Contentiousness => Math.Pow(4.0 * RelativeSupport * RelativeOpposition, m_dContentiousnessExponent);
}
