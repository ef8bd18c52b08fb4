namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Canonicity;

/// <summary>
/// Unstructured class recording canonicity and tightness information for an argumentation model.
/// </summary>
public record ArgumentationModelCanonicityRecord
{
  private readonly double m_dCanonicity;
  /// <summary>
  /// The two flags are stored independently; nothing here stops both being true or both being
  /// false.
  /// </summary>
  private readonly bool m_bIsTopClass;
  private readonly bool m_bIsBottomClass;

  /// <summary>
  /// Constructor for generating an argumentation model canonicity record.
  /// </summary>
  /// <param name="dCanonicity">Canonicity of argumentation model.</param>
  /// <param name="bIsTopClass">Flag, whether the argumentation model is a top class canonical argumentation model (maximal tight) or not.</param>
  /// <param name="bIsBottomClass">Flag, whether the argumentation model is a bottom class canonical argumentation model (minimal tight) or not.</param>
  internal ArgumentationModelCanonicityRecord(double dCanonicity, bool bIsTopClass, bool bIsBottomClass)
  {
    this.m_dCanonicity = dCanonicity;
    this.m_bIsTopClass = bIsTopClass;
    this.m_bIsBottomClass = bIsBottomClass;
  }
  
  /// <summary>
  /// Record equality compares this value with double.Equals, so two records holding NaN still
  /// compare equal.
  /// </summary>
  public double Canonicity => this.m_dCanonicity;
  public bool IsTopClass => this.m_bIsTopClass;
  public bool IsBottomClass => this.m_bIsBottomClass;
}
