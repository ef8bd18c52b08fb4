/*
 * Holds one proposition's counts of incoming and outgoing inference, conflict and rephrase
 * relations, along with the model's proposition count, and derives totals and normalized
 * centralities from them. The counts are fixed by the internal constructor. Every derived value is
 * recomputed on each read. Each centrality divides a count by the proposition count minus one.
 */
namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Centrality;

/// <summary>
/// Unstructured class recording centrality information for each proposition.
/// </summary>
public record PropositionCentralityRecord
{
  private readonly int m_iIncomingInferenceCount;
  private readonly int m_iOutgoingInferenceCount;
  private readonly int m_iIncomingConflictCount;
  private readonly int m_iOutgoingConflictCount;
  private readonly int m_iIncomingRephraseCount;
  private readonly int m_iOutgoingRephraseCount;
  /// <summary>
  /// The divisor basis for every centrality. With one proposition the divisor is zero, so double
  /// division gives Infinity, or NaN for a zero count, instead of throwing. With zero propositions
  /// the divisor is minus one and the results turn negative.
  /// </summary>
  private readonly int m_iPropositionCount;

  /// <summary>
  /// Constructor for generating a proposition centrality record.
  /// </summary>
  /// <param name="iPropositionCount">Number of propositions in the argumentation model.</param>
  /// <param name="iIncomingInferenceCount">Number of incoming inference relations.</param>
  /// <param name="iOutgoingInferenceCount">Number of outgoing inference relations.</param>
  /// <param name="iIncomingConflictCount">Number of incoming conflict relations.</param>
  /// <param name="iOutgoingConflictCount">Number of outgoing conflict relations.</param>
  /// <param name="iIncomingRephraseCount">Number of incoming rephrase relations.</param>
  /// <param name="iOutgoingRephraseCount">Number of outgoing rephrase relations.</param>
  internal PropositionCentralityRecord(int iPropositionCount,
                                       int iIncomingInferenceCount, int iOutgoingInferenceCount,
                                       int iIncomingConflictCount, int iOutgoingConflictCount,
                                       int iIncomingRephraseCount, int iOutgoingRephraseCount)
  {
    // The proposition count comes first in the parameter list, ahead of the six relation counts
    // given as incoming/outgoing pairs, so positional callers must keep this order.
    this.m_iPropositionCount = iPropositionCount;
    this.m_iIncomingInferenceCount = iIncomingInferenceCount;
    this.m_iOutgoingInferenceCount = iOutgoingInferenceCount;
    this.m_iIncomingConflictCount = iIncomingConflictCount;
    this.m_iOutgoingConflictCount = iOutgoingConflictCount;
    this.m_iIncomingRephraseCount = iIncomingRephraseCount;
    this.m_iOutgoingRephraseCount = iOutgoingRephraseCount;
  }
  
  public int IncomingInferenceCount => this.m_iIncomingInferenceCount;
  public int OutgoingInferenceCount => this.m_iOutgoingInferenceCount;
  public int IncomingConflictCount => this.m_iIncomingConflictCount;
  public int OutgoingConflictCount => this.m_iOutgoingConflictCount;
  public int IncomingRephraseCount => this.m_iIncomingRephraseCount;
  public int OutgoingRephraseCount => this.m_iOutgoingRephraseCount;

  /// <summary>
  /// Per-type totals add both directions: 2 incoming and 3 outgoing inferences give an
  /// InferenceCount of 5. TotalRelationCount therefore equals the sum of all six stored counts.
  /// </summary>
  public int InferenceCount => this.IncomingInferenceCount + this.OutgoingInferenceCount;
  public int ConflictCount => this.IncomingConflictCount + this.OutgoingConflictCount;
  public int RephraseCount => this.IncomingRephraseCount + this.OutgoingRephraseCount;
  public int IncomingRelationCount => this.IncomingInferenceCount + this.IncomingConflictCount + this.IncomingRephraseCount;
  public int OutgoingRelationCount => this.OutgoingInferenceCount + this.OutgoingConflictCount + this.OutgoingRephraseCount;
  public int TotalRelationCount => this.IncomingRelationCount + this.OutgoingRelationCount;
  
  /// <summary>
  /// Both operands are cast to double so the division is not integer division, which would truncate
  /// any fraction below one to 0. For example, 2 incoming inferences in a 5-proposition model give
  /// 2 / 4 = 0.5.
  /// </summary>
  public double IncomingInferenceCentrality => (double)this.IncomingInferenceCount / (double)(this.m_iPropositionCount - 1);
  public double OutgoingInferenceCentrality => (double)this.OutgoingInferenceCount / (double)(this.m_iPropositionCount - 1);
  public double IncomingConflictCentrality => (double)this.IncomingConflictCount / (double)(this.m_iPropositionCount - 1);
  public double OutgoingConflictCentrality => (double)this.OutgoingConflictCount / (double)(this.m_iPropositionCount - 1);
  public double IncomingRephraseCentrality => (double)this.IncomingRephraseCount / (double)(this.m_iPropositionCount - 1);
  public double OutgoingRephraseCentrality => (double)this.OutgoingRephraseCount / (double)(this.m_iPropositionCount - 1);

  /// <summary>
  /// A combined count is divided by the same divisor, so InferenceCentrality equals
  /// IncomingInferenceCentrality plus OutgoingInferenceCentrality. Nothing caps these results at 1.
  /// </summary>
  public double InferenceCentrality => (double)this.InferenceCount / (double)(this.m_iPropositionCount - 1);
  public double ConflictCentrality => (double)this.ConflictCount / (double)(this.m_iPropositionCount - 1);
  public double RephraseCentrality => (double)this.RephraseCount / (double)(this.m_iPropositionCount - 1);
  public double IncomingRelationCentrality => (double)this.IncomingRelationCount / (double)(this.m_iPropositionCount - 1);
  public double OutgoingRelationCentrality => (double)this.OutgoingRelationCount / (double)(this.m_iPropositionCount - 1);

  /// <summary>
  /// All six counts are normalized at once: 6 relations in a 4-proposition model give 6 / 3 = 2.0.
  /// </summary>
  public double OverallCentrality => (double)this.TotalRelationCount / (double)(this.m_iPropositionCount - 1);
}
