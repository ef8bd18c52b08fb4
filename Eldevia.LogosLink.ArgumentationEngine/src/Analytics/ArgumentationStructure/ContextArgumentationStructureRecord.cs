/*
 * Immutable snapshot of argumentation-structure measures for a context. Eight figures are passed
 * in once and read back through properties, and Cogency is the only value derived on read. Unlike
 * PropositionArgumentationStructureRecord, the relative figures and contentiousness here are
 * stored as given, not computed from a count or a calculator.
 */
using System;


namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure
{
  public record ContextArgumentationStructureRecord
  {
    readonly double m_dSupport;
    readonly double m_dAttack;
    readonly double m_dFoundation;
    readonly double m_dRelativeSupport;
    readonly double m_dRelativeAttack;
    readonly double m_dRelativeCogency;
    readonly double m_dRelativeFoundation;
    readonly double m_dContentiousness;
    /// <summary>
    /// Internal, so only this assembly builds instances; values are stored without range checks, so
    /// negative or NaN inputs pass straight through.
    /// </summary>
    internal ContextArgumentationStructureRecord(double dSupport, double dAttack, double dFoundation,
      double dRelativeSupport, double dRelativeAttack, double dRelativeCogency, double dRelativeFoundation,
      double dContentiousness)
    {
      m_dSupport = dSupport;
      m_dAttack = dAttack;
      m_dFoundation = dFoundation;
      m_dRelativeSupport = dRelativeSupport;
      m_dRelativeAttack = dRelativeAttack;
      m_dRelativeCogency = dRelativeCogency;
      m_dRelativeFoundation = dRelativeFoundation;
      m_dContentiousness = dContentiousness;
    }
    public Double Support { get { return m_dSupport; } }
    public Double Attack { get { return m_dAttack; } }
    /// <summary>
    /// Recomputed on each read, e.g. support 3 and attack 1 give 2; the stored RelativeCogency is
    /// not derived from it.
    /// </summary>
    public Double Cogency { get { return Support - Attack; } }
    public Double Foundation { get { return m_dFoundation; } }
    public Double RelativeSupport { get { return m_dRelativeSupport; } }
    public Double RelativeAttack { get { return m_dRelativeAttack; } }
    public Double RelativeCogency { get { return m_dRelativeCogency; } }
    public Double RelativeFoundation { get { return m_dRelativeFoundation; } }
    public Double Contentiousness { get { return m_dContentiousness; } }
  }
}
