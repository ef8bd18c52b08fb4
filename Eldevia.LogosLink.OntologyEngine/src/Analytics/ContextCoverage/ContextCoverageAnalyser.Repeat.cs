/*
 * Measures how far an ontology and its embedded context cover each other. One side is the share of
 * categories and atoms linked to any theme, position or agent; the other is the share of context
 * themes, positions and agents that some entity links to. Analyse refuses an ontology without an
 * embedded context, builds one CoverageRecord per kind, then combines the context-element and
 * ontology-element coverages into a harmonic mean and a Beta-weighted mean. Setting Beta discards
 * all results through CleanUpResults, and CoverageRecord keeps a total and a covered count and
 * derives their ratio on demand.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine.Analytics.ContextCoverage;

public class ContextCoverageAnalyser : DatasetAnalyser<Ontology>
{
  /// <summary>
  /// Weight used by OverallCoverageWeighted; the constructor sets it to 2.
  /// </summary>
  private double m_dBeta;
  private CoverageRecord m_crOntologyElement;
  private CoverageRecord m_crEntity;
  private CoverageRecord m_crCategory;
  private CoverageRecord m_crAtom;
  private CoverageRecord m_crLinkedContextElement;
  private CoverageRecord m_crLinkedTheme;
  private CoverageRecord m_crLinkedPosition;
  private CoverageRecord m_crLinkedAgent;

  public ContextCoverageAnalyser(Ontology on)
    : base(on)
  {
    // Going through the setter also runs CleanUpResults, so the records start null and the overall
    // figures start as NaN.
    Beta = 2;

    Prepare();
  }

  public double Beta
  {
    get { return (m_dBeta); }
    set
    {
      m_dBeta = value;

      // Any assignment, even of the same value, discards earlier results, because
      // OverallCoverageWeighted depends on Beta.
      CleanUpResults();
    }
  }

  public CoverageRecord OntologyElementCoverage
  {
    get { return (m_crOntologyElement); }
  }

  public CoverageRecord EntityCoverage
  {
    get { return (m_crEntity); }
  }

  public CoverageRecord CategoryCoverage
  {
    get { return (m_crCategory); }
  }

  public CoverageRecord AtomCoverage
  {
    get { return (m_crAtom); }
  }

  public CoverageRecord LinkedContextElementCoverage
  {
    get { return (m_crLinkedContextElement); }
  }

  public CoverageRecord LinkedThemeCoverage
  {
    get { return (m_crLinkedTheme); }
  }

  public CoverageRecord LinkedPositionCoverage
  {
    get { return (m_crLinkedPosition); }
  }

  public CoverageRecord LinkedAgentCoverage
  {
    get { return (m_crLinkedAgent); }
  }

  public double OverallCoverage
  {
    get;
    private set;
  }

  public double OverallCoverageWeighted
  {
    get;
    private set;
  }

  public String ComposeCoverageTable(int iDecimalDigits = 2)
  {
    var ttb = new TextTableBuilder("\t");

    ttb.AddColumns("Element Kind");
    ttb.AddColumns("Cover Count", "Total Count", "Coverage");

    AddTableRowForKind(ttb, "Ontology Element", OntologyElementCoverage, iDecimalDigits);
    AddTableRowForKind(ttb, "Entity", EntityCoverage, iDecimalDigits);
    AddTableRowForKind(ttb, "Category", CategoryCoverage, iDecimalDigits);
    AddTableRowForKind(ttb, "Atom", AtomCoverage, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Context Element", LinkedContextElementCoverage, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Theme", LinkedThemeCoverage, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Position", LinkedPositionCoverage, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Agent", LinkedAgentCoverage, iDecimalDigits);

    return (ttb.Text);
  }

  private static void AddTableRowForKind(TextTableBuilder ttb, String strKind, CoverageRecord cr, int iDecimalDigits)
  {
    // Cover count comes before total count to match the column order set in ComposeCoverageTable.
    ttb.AddFullRow(strKind,
                   DataConversion.Int32ToText(cr.CoverCount),
                   DataConversion.Int32ToText(cr.TotalCount),
                   DataConversion.DoubleToText(cr.Coverage, iDecimalDigits));
  }

  protected override void CleanUpResults()
  {
    base.CleanUpResults();

    m_crOntologyElement = null;
    m_crEntity = null;
    m_crCategory = null;
    m_crAtom = null;
    m_crLinkedContextElement = null;
    m_crLinkedTheme = null;
    m_crLinkedPosition = null;
    m_crLinkedAgent = null;

    // NaN rather than zero marks the overall figures as not yet computed.
    OverallCoverage = double.NaN;
    OverallCoverageWeighted = double.NaN;
  }

  protected override bool Analyse()
  {
    if (Dataset.EmbeddedContext == null)
    {
      FailMessage = "The ontology has no embedded context, so the analytics cannot be carried out.";
      return (false);
    }

    var ens = Dataset.Entities;

    StartProgressReporting(3);

    var iProgressStep = 0;

    // A category or atom is covering if it has a linked theme, at least one position adherence or
    // at least one linked agent; each one is counted once, however many links it has.
    int iCoveringCategories = Dataset.Categories.Count(ca => ca.LinkedTheme != null || ca.LinkedPositionAdherences.Count > 0 || ca.LinkedAgents.Count > 0);
    int iCoveringAtoms = Dataset.Atoms.Count(at => at.LinkedTheme != null || at.LinkedPositionAdherences.Count > 0 || at.LinkedAgents.Count > 0);

    m_crCategory = new CoverageRecord(Dataset.Categories.Count, iCoveringCategories);
    m_crAtom = new CoverageRecord(Dataset.Atoms.Count, iCoveringAtoms);
    // Entity figures are the sums of the category and atom figures, and the ontology-element
    // coverage is that same record instance.
    m_crEntity = new CoverageRecord(Dataset.Categories.Count+Dataset.Atoms.Count, iCoveringCategories+iCoveringAtoms);
    m_crOntologyElement = EntityCoverage;

    ReportProgress(++iProgressStep);

    // Context elements are matched by Identifier, not by reference, and each theme, position or
    // agent counts once however many entities link to it. Each check scans the entities, so the
    // cost grows with context size times entity count.
    int iCoveringLinkedThemes = Dataset.EmbeddedContext.Themes.Count(th => ens.Any(en => en.LinkedTheme?.Identifier == th.Identifier));
    int iCoveringLinkedPositions = Dataset.EmbeddedContext.Positions.Count(po => ens.Any(en => en.LinkedPositionAdherences.Any(adCheck => adCheck.Position.Identifier == po.Identifier)));
    int iCoveringLinkedAgents = Dataset.EmbeddedContext.Agents.Count(ag => ens.Any(en => en.LinkedAgents.Any(agCheck => agCheck.Identifier == ag.Identifier)));

    m_crLinkedTheme = new CoverageRecord(Dataset.EmbeddedContext.Themes.Count, iCoveringLinkedThemes);
    m_crLinkedPosition = new CoverageRecord(Dataset.EmbeddedContext.Positions.Count, iCoveringLinkedPositions);
    m_crLinkedAgent = new CoverageRecord(Dataset.EmbeddedContext.Agents.Count, iCoveringLinkedAgents);
    m_crLinkedContextElement = new CoverageRecord(Dataset.EmbeddedContext.Themes.Count + Dataset.EmbeddedContext.Positions.Count + Dataset.EmbeddedContext.Agents.Count,
                                                 iCoveringLinkedThemes + iCoveringLinkedPositions + iCoveringLinkedAgents);

    ReportProgress(++iProgressStep);

    // Harmonic mean of the two coverages. For example, context 0.5 and ontology 1.0 give
    // 2*0.5*1.0/1.5 ≈ 0.667; if both are 0 the result is NaN.
    OverallCoverage = (2 * LinkedContextElementCoverage.Coverage * OntologyElementCoverage.Coverage) / (LinkedContextElementCoverage.Coverage + OntologyElementCoverage.Coverage);
    // Same mean with Beta weighting, where a Beta above 1 pulls the result toward the
    // ontology-element coverage. For example, Beta 2 with context 0.5 and ontology 1.0 gives
    // 5*0.5/(2+1) ≈ 0.833.
    OverallCoverageWeighted = ((1 + Beta * Beta) * LinkedContextElementCoverage.Coverage * OntologyElementCoverage.Coverage) / ((Beta * Beta * LinkedContextElementCoverage.Coverage) + OntologyElementCoverage.Coverage);

    ReportProgress(++iProgressStep);

    EndProgressReporting();

    return (true);
  }

}

/// <summary>
/// Pair of counts for one element kind, fixed at construction; the internal constructor means only
/// this assembly creates records.
/// </summary>
public record CoverageRecord
{
  private readonly int m_iTotalCount;
  private readonly int m_iCoverCount;

  internal CoverageRecord(int iTotalCount, int iCoverCount)
  {
    m_iTotalCount = iTotalCount;
    m_iCoverCount = iCoverCount;
  }

  public int TotalCount
  {
    get { return (m_iTotalCount); }
  }

  public int CoverCount
  {
    get { return (m_iCoverCount); }
  }

  public double Coverage
  {
    // Computed on each read as covered over total. The conversion makes the division
    // floating-point, so a total of zero gives NaN (0/0) instead of throwing; for example, 3 of 4
    // gives 0.75.
    get { return (Convert.ToDouble(CoverCount) / TotalCount); }
  }
}
