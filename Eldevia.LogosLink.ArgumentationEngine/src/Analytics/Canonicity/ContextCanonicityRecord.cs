/*
 * Immutable holder of one averaged canonicity score; the internal constructor limits creation to
 * this assembly.
 */
namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Canonicity;

public record ContextCanonicityRecord
{
    private readonly double m_dCanonicity;

    internal ContextCanonicityRecord(double dCanonicity)
    {
        m_dCanonicity = dCanonicity;
    }

    public double Canonicity => m_dCanonicity;
}
