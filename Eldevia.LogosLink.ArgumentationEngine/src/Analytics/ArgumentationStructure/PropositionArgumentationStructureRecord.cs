/*
 * Holds one proposition's support, attack and foundation, and derives the relative figures on read
 * by dividing by the proposition count minus one. Contentiousness is delegated to the
 * ArgumentationStructureCalculator passed in, fed with the relative support and attack.
 */
using System;

using Eldevia.LogosLink.Common.Analytics;


namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure
{
  public record PropositionArgumentationStructureRecord
  {
    readonly double m_dSupport;
    readonly double m_dAttack;
    /// <summary>
    /// Not readonly because Foundation has an internal setter, so the assembly can change it after
    /// construction and RelativeFoundation follows.
    /// </summary>
    double m_dFoundation;
    readonly Int32 m_iPropositionCount;
    readonly ArgumentationStructureCalculator m_arsc;
    internal PropositionArgumentationStructureRecord(Int32 iPropositionCount, double dSupport, double dAttack,
      double dFoundation, ArgumentationStructureCalculator arsc)
    {
      m_iPropositionCount = iPropositionCount;
      m_dSupport = dSupport;
      m_dAttack = dAttack;
      Foundation = dFoundation;
      m_arsc = arsc;
    }
    public Double Support { get { return m_dSupport; } }
    public Double Attack { get { return m_dAttack; } }
    public Double Cogency { get { return Support - Attack; } }
    public Double Foundation
    {
      get { return m_dFoundation; }
      internal set { m_dFoundation = value; }
    }
    /// <summary>
    /// Divides by count minus one, e.g. support 2 with 5 propositions gives 0.5; with a count of 1
    /// the double division by zero yields infinity or NaN.
    /// </summary>
    public Double RelativeSupport { get { return Support / (m_iPropositionCount - 1); } }
    public Double RelativeAttack { get { return Attack / (m_iPropositionCount - 1); } }
    public Double RelativeCogency { get { return Cogency / (m_iPropositionCount - 1); } }
    public Double RelativeFoundation { get { return Foundation / (m_iPropositionCount - 1); } }
    public Double Contentiousness { get { return m_arsc.ComputeContentiousness(RelativeSupport, RelativeAttack); } }
  }
}
