using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionAdherence;

/// <summary>
///     Instances of this record class represent the position adherence analytics results relating to a single position.
/// </summary>
/// <remarks>
///     Position adherence reflects how identifiably positions are adhered to by an argumentation model (dataset).
///     In this context, 'adhered to' means identifiably present as an adherence of a proposition to a position.
///     And 'identifiably' means in a manner that can (in general) be verified uniquely does exist.
/// </remarks>
public record PositionAdherenceRecord
{
    /// <summary>
    /// This dictionary is shared with the analyser that built it and is not copied here.
    /// </summary>
    internal Dictionary<AdherenceDegree, int> m_dicAdherenceCount;
    private readonly int m_iPropositionCount;
    private readonly double m_dContentiousnessExponent;
    
    internal PositionAdherenceRecord(int iPropositionCount, double dContentiousnessExponent,
        Dictionary<AdherenceDegree, int> dicAdherenceCount)
    {
        m_dContentiousnessExponent = dContentiousnessExponent;
        m_iPropositionCount = iPropositionCount;
        m_dicAdherenceCount = dicAdherenceCount;
    }

    /// <summary>
    /// The overall number of propositions considered.
    /// </summary>
    public int PropositionCount
    {
        get { return m_iPropositionCount; }
    }

    /// <summary>
    /// The number of propositions by degree of position adherence.
    /// </summary>
    public IReadOnlyDictionary<AdherenceDegree, int> AdherenceCount
    {
        get { return m_dicAdherenceCount; }
    }
    
    /// <summary>
    /// The relative fraction of propositions by degree of position adherence.
    /// </summary>
    public IReadOnlyDictionary<AdherenceDegree, double> AdherenceRelative
    {
        // A new dictionary is computed on every access. With a zero proposition count the values
        // become infinity.
        get { return m_dicAdherenceCount.ToDictionary(kvp => kvp.Key, 
            kvp => (double)kvp.Value / PropositionCount); }
    }

    /// <summary>
    /// The absolute amount of support position adherences.
    /// </summary>
    public double SupportAdherence
    {
        // FullyAdheres counts with weight 1 and every other positive degree with weight 0.5. For
        // example, 3 full and 2 partial adherences give 4.0.
        get { return (from kvp in m_dicAdherenceCount 
            where (int)kvp.Key > 0 
            select kvp.Key == AdherenceDegree.FullyAdheres ? (double)kvp.Value : (double)kvp.Value * 0.5).Sum(); }
    }

    /// <summary>
    /// The amount of support position adherences relative to the overall number of considered propositions.
    /// </summary>
    public double RelativeSupport
    {
        // This is a share of all considered propositions, not of adherences only. For example, 4.0
        // over 20 propositions gives 0.2.
        get { return SupportAdherence / PropositionCount; }
    }

    /// <summary>
    /// The absolute amount of opposition position adherences.
    /// </summary>
    public double OppositionAdherence
    {
        // The degree with value -2 counts with weight 1 and other negative degrees with weight
        // 0.5. Degree 0 adds to neither support nor opposition.
        get { return (from kvp in m_dicAdherenceCount 
            where (int)kvp.Key < 0 
            select (int)kvp.Key == -2 ? (double)kvp.Value : (double)kvp.Value * 0.5).Sum(); }
    }

    /// <summary>
    /// The amount of opposition position adherences relative to the overall number of considered propositions.
    /// </summary>
    public double RelativeOpposition
    {
        get { return OppositionAdherence / PropositionCount; }
    }

    /// <summary>
    /// The overall amount of position adherences.
    /// </summary>
    public double OverallAdherence
    {
        // This is the net balance, so it is negative when opposition outweighs support. For
        // example, 4.0 - 1.5 = 2.5.
        get { return SupportAdherence - OppositionAdherence; }
    }

    /// <summary>
    /// The overall amount of position adherences relative to the overall number of considered propositions.
    /// </summary>
    public double RelativeOverall
    {
        get { return OverallAdherence / PropositionCount; }
    }
    
    /// <summary>
    /// The degree of theorisation contentiousness of the position relative to the overall number of considered propositions.
    /// </summary>
    public double Contentiousness
    {
        // The product 4·s·o is 1 when s and o are both 0.5, and 0 when either is 0. For example,
        // with s = 0.2 and o = 0.1, 0.08 raised to the exponent 3 gives 0.000512. Higher exponents
        // push moderate values further towards zero.
        get { return Math.Pow(4.0 * RelativeSupport * RelativeOpposition, m_dContentiousnessExponent); }
    }
}
