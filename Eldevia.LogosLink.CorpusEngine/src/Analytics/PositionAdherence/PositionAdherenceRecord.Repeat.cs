/*
 * Summarizes how many owners hold each adherence degree toward a position and derives weighted
 * support and opposition, their net, per-owner shares and a contentiousness score. Each value is
 * recomputed from the count dictionary on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.PositionAdherence;

public record PositionAdherenceRecord
{
	readonly int m_iOwnerCount;
	internal Dictionary<AdherenceDegree, int> m_dicAdherenceCount;
	readonly double m_dContentiousnessExponent;

	internal PositionAdherenceRecord(int iOwnerCount,
		double dContentiousnessExponent,
		Dictionary<AdherenceDegree, int> dicAdherenceCount)
	{
		m_dContentiousnessExponent = dContentiousnessExponent;
		m_iOwnerCount = iOwnerCount;
		m_dicAdherenceCount = dicAdherenceCount;
	}

	public int OwnerCount => m_iOwnerCount;

	public IReadOnlyDictionary<AdherenceDegree, int> AdherenceCount => m_dicAdherenceCount;

	public IReadOnlyDictionary<AdherenceDegree, double> AdherenceRelative =>
		m_dicAdherenceCount.ToDictionary(kvp => kvp.Key, kvp => 1.0 * kvp.Value / OwnerCount);

	/// <summary>
	/// Only positive degrees count. Full counts 1 per owner and any other positive degree 0.5, so 3
	/// Full and 2 partial give 4.
	/// </summary>
	public double SupportAdherence =>
		m_dicAdherenceCount.Where(kvp => kvp.Key > 0)
		                   .Sum(kvp => kvp.Key == AdherenceDegree.Full ? 1.0 * kvp.Value : kvp.Value * 0.5);

	public double RelativeSupport => SupportAdherence / OwnerCount;

	public double OppositionAdherence =>
		m_dicAdherenceCount.Where(kvp => kvp.Key < 0)
		                   .Sum(kvp => kvp.Key == AdherenceDegree.FullOpposition ? 1.0 * kvp.Value : kvp.Value * 0.5);

	public double RelativeOpposition => OppositionAdherence / OwnerCount;

	public double OverallAdherence => SupportAdherence - OppositionAdherence;

	public double RelativeOverall => OverallAdherence / OwnerCount;

	/// <summary>
	/// With s=o=0.5 the base is 1, and with s=0.8, o=0.1 it is 0.32; it is 0 when either side is 0.
	/// </summary>
	public double Contentiousness => Math.Pow(4.0 * RelativeSupport * RelativeOpposition, m_dContentiousnessExponent);
}
