/*
 * Raises four times the product of relative support and attack to the power of one over the
 * configured exponent; for example, 0.5 and 0.5 give 1.
 */
namespace Eldevia.LogosLink.Common.Analytics
{
  public class ArgumentationStructureCalculator
  {
    private readonly double m_dContentiousnessExponent;

    public ArgumentationStructureCalculator(double dContentiousnessExponent)
    {
      m_dContentiousnessExponent = dContentiousnessExponent;
    }

    public double ComputeContentiousness(double dSupportRelative, double dAttackRelative)
    {
      return Math.Pow(4 * dSupportRelative * dAttackRelative, 1.0 / m_dContentiousnessExponent);
    }
  }
}
