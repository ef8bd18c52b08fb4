namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Centrality;

/// <summary>
/// Represents the centrality analytics data of a context item.
/// </summary>
public record ContextCentralityRecord
{

  /// <summary>
  /// For a theme or position this holds the mean of OverallCentrality over the propositions linked
  /// to it.
  /// </summary>
  private readonly double m_dOverallCentrality;

  /// <summary>
  /// Initializes a new instance of the <see cref="ContextCentralityRecord"/> record.
  /// </summary>
  /// <param name="dOverallCentrality">The overall centrality.</param>
  internal ContextCentralityRecord(
    double dOverallCentrality)
  {
    // The value is stored as given, so the result of averaging an empty set reaches the tables
    // unchanged.
    m_dOverallCentrality = dOverallCentrality;
  } // end constructor

  /// <summary>
  /// The overall centrality.
  /// </summary>
  public double OverallCentrality
  {
    get
    {
      return m_dOverallCentrality;
    } // end get
  } // end property OverallCentrality

} // end record ContextCentralityRecord
