/*
 * Scores opinion distributions. Contentiousness uses the same power formula as the argumentation
 * calculator. Polarisation multiplies how far strong views outweigh central ones by how evenly the
 * two strong sides balance.
 */
namespace Eldevia.LogosLink.Common.Analytics
{
  public class PositionAdherenceCalculator
  {
    private readonly double m_dContentiousnessExponent;

    public PositionAdherenceCalculator(double dContentiousnessExponent)
    {
      m_dContentiousnessExponent = dContentiousnessExponent;
    }

    public double ComputeContentiousness(double dSupportIntensityRelative, double dOppositionIntensityRelative)
    {
      return Math.Pow(4 * dSupportIntensityRelative * dOppositionIntensityRelative, 1.0 / m_dContentiousnessExponent);
    }

    public double ComputePolarisation(double dStrongOpposition, double dModerateOpposition, 
      double dNeutrality, double dModerateSupport, double dStrongSupport)
    {
      double dIntensity = (dStrongOpposition + (dModerateOpposition + dModerateSupport) * 0.25 + dStrongSupport) / 2.5;
      double dCentrality = (dModerateOpposition + dNeutrality * 2 + dModerateSupport) / 4.0;
      // The 0.001 floor prevents a division by zero in the contrast when both strong shares are
      // zero.
      double dClearness = Math.Max(0.001, Math.Max(dStrongOpposition, dStrongSupport));
      double dAntiCentrality = Math.Tanh(0.4 * (dIntensity - dCentrality));
      double dContrast = 1 - Math.Abs(dStrongOpposition - dStrongSupport) / dClearness;
      // Example: strong opposition and strong support of 0.5 each, all else 0, give intensity 0.4
      // and centrality 0, so tanh(0.16) ≈ 0.159; the contrast is 1, so the result is ≈ 0.159.
      return dAntiCentrality * dContrast;
    }
  }
}
