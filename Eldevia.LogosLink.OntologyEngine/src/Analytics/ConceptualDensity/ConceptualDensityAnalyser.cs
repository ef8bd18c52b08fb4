/*
 * Measures how densely each kind of ontology element occurs in the ontology's text: each element
 * count is divided by the text's sentence, word, non-stop-word, character and
 * word-forming-character counts. Analyse rejects empty text or an unknown language and collects
 * text statistics once. It then builds one DensityRecord per element kind through
 * CreateDensityRecord and stores it in a field that the matching property exposes. The four linked
 * kinds are filled only when the ontology has an embedded context, CleanUpResults resets every
 * field to null, and ComposeDensitiesTable renders whichever records are present as a
 * tab-separated table.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.OntologyEngine.Analytics.ConceptualDensity;

public class ConceptualDensityAnalyser : DatasetAnalyser<Ontology>
{
  /// <summary>
  /// Each record holds one element kind's result from the last successful Analyse; all are null
  /// before that and after CleanUpResults, and the last four also stay null when there is no
  /// embedded context.
  /// </summary>
  private DensityRecord m_drOntologyElement;
  private DensityRecord m_drEntity;
  private DensityRecord m_drCategory;
  private DensityRecord m_drAtom;
  private DensityRecord m_drFeature;
  private DensityRecord m_drProperty;
  private DensityRecord m_drConnection;
  private DensityRecord m_drAssociation;
  private DensityRecord m_drFacet;
  private DensityRecord m_drValue;
  private DensityRecord m_drReference;
  private DensityRecord m_drLink;
  private DensityRecord m_drLinkedContextElement;
  private DensityRecord m_drLinkedTheme;
  private DensityRecord m_drLinkedPosition;
  private DensityRecord m_drLinkedAgent;

  public ConceptualDensityAnalyser(Ontology on)
    : base(on)
  {
    Prepare();
  }

  public DensityRecord OntologyElementDensity
  {
    get { return (m_drOntologyElement); }
  }

  public DensityRecord EntityDensity
  {
    get { return (m_drEntity); }
  }

  public DensityRecord CategoryDensity
  {
    get { return (m_drCategory); }
  }

  public DensityRecord AtomDensity
  {
    get { return (m_drAtom); }
  }

  public DensityRecord FeatureDensity
  {
    get { return (m_drFeature); }
  }

  public DensityRecord PropertyDensity
  {
    get { return (m_drProperty); }
  }

  public DensityRecord ConnectionDensity
  {
    get { return (m_drConnection); }
  }

  public DensityRecord AssociationDensity
  {
    get { return (m_drAssociation); }
  }

  public DensityRecord FacetDensity
  {
    get { return (m_drFacet); }
  }

  public DensityRecord ValueDensity
  {
    get { return (m_drValue); }
  }

  public DensityRecord ReferenceDensity
  {
    get { return (m_drReference); }
  }

  public DensityRecord LinkDensity
  {
    get { return (m_drLink); }
  }

  public DensityRecord LinkedContextElementDensity
  {
    get { return (m_drLinkedContextElement); }
  }

  public DensityRecord LinkedThemeDensity
  {
    get { return (m_drLinkedTheme); }
  }

  public DensityRecord LinkedPositionDensity
  {
    get { return (m_drLinkedPosition); }
  }

  public DensityRecord LinkedAgentDensity
  {
    get { return (m_drLinkedAgent); }
  }

  /// <summary>
  /// The linked rows read records that stay null when the ontology has no embedded context, and
  /// AddTableRowForKind skips a row whose record is null.
  /// </summary>
  public String ComposeDensitiesTable(int iDecimalDigits = 2)
  {
    // Cells are tab-separated; the label column is added on its own, and the six numeric columns
    // must stay in the same order as the values written in AddTableRowForKind.
    var ttb = new TextTableBuilder("\t");

    ttb.AddColumns("Element Kind");
    ttb.AddColumns("Count", "Density per Sentence", "Density per Word", "Density per Non-Stop Word", "Density per Character", "Density per Word-Forming Character");

    AddTableRowForKind(ttb, "Ontology Element", OntologyElementDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Entity", EntityDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Category", CategoryDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Atom", AtomDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Feature", FeatureDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Property", PropertyDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Connection", ConnectionDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Association", AssociationDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Facet", FacetDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Value", ValueDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Reference", ReferenceDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Link", LinkDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Context Element", LinkedContextElementDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Theme", LinkedThemeDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Position", LinkedPositionDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Agent", LinkedAgentDensity, iDecimalDigits);

    return (ttb.Text);
  }

  private static void AddTableRowForKind(TextTableBuilder ttb, String strKind, DensityRecord dr, int iDecimalDigits)
  {
    // A missing record drops the whole row rather than printing empty cells, so the table has
    // anywhere from zero to sixteen data rows.
    if (dr == null)
      return;

    // Count is printed as an integer and each ratio is rounded to iDecimalDigits; a ratio over a
    // zero text statistic arrives here as infinity or NaN.
    ttb.AddFullRow(strKind,
                   DataConversion.Int32ToText(dr.Count),
                   DataConversion.DoubleToText(dr.ConceptsPerSentence, iDecimalDigits),
                   DataConversion.DoubleToText(dr.ConceptsPerWord, iDecimalDigits),
                   DataConversion.DoubleToText(dr.ConceptsPerNSWord, iDecimalDigits),
                   DataConversion.DoubleToText(dr.ConceptsPerCharacter, iDecimalDigits),
                   DataConversion.DoubleToText(dr.ConceptsPerWFCharacter, iDecimalDigits));
  }

  /// <summary>
  /// The base cleanup runs first, then every record is dropped, so the properties return null
  /// instead of densities from an earlier run.
  /// </summary>
  protected override void CleanUpResults()
  {
    base.CleanUpResults();

    m_drOntologyElement = null;
    m_drEntity = null;
    m_drCategory = null;
    m_drAtom = null;
    m_drFeature = null;
    m_drProperty = null;
    m_drConnection = null;
    m_drAssociation = null;
    m_drFacet = null;
    m_drValue = null;
    m_drReference = null;
    m_drLink = null;
    m_drLinkedContextElement = null;
    m_drLinkedTheme = null;
    m_drLinkedPosition = null;
    m_drLinkedAgent = null;
  }

  protected override bool Analyse()
  {
    // Both checks fail before progress reporting starts, leaving FailMessage set and the records
    // as they were.
    if (Dataset.TextContent.IsEmpty)
    {
      FailMessage = "The ontology text content is empty, so the analytics cannot be carried out.";
      return (false);
    }

    if (Dataset.TextContent.Language == Common.Language.Unknown)
    {
      FailMessage = "The ontology text content is in an unknown language, so the analytics cannot be carried out.";
      return (false);
    }

    var ens = Dataset.Entities;

    // Three steps are reported: text statistics, the twelve unconditional kinds, and the linked
    // kinds, whose step is reported even when they are skipped.
    StartProgressReporting(3);

    var iProgressStep = 0;

    // Statistics are collected once and shared by every CreateDensityRecord call, so all kinds are
    // divided by the same denominators.
    var txsta = Dataset.CreateTextStatistics();
    txsta.Collect();

    ReportProgress(++iProgressStep);

    m_drOntologyElement = CreateDensityRecord(Dataset.OntologyElements.Count, txsta);
    m_drEntity = CreateDensityRecord(ens.Count, txsta);
    m_drCategory = CreateDensityRecord(Dataset.Categories.Count, txsta);
    m_drAtom = CreateDensityRecord(Dataset.Atoms.Count, txsta);
    // Features, properties and connections are summed over what each category owns, while facets,
    // values and references below are summed over entities.
    m_drFeature = CreateDensityRecord(Dataset.Categories.Sum(ca => ca.OwnedFeatures.Count), txsta);
    m_drProperty = CreateDensityRecord(Dataset.Categories.Sum(ca => ca.OwnedProperties.Count), txsta);
    m_drConnection = CreateDensityRecord(Dataset.Categories.Sum(ca => ca.OwnedConnections.Count), txsta);
    m_drAssociation = CreateDensityRecord(Dataset.Associations.Count, txsta);
    m_drFacet = CreateDensityRecord(ens.Sum(en => en.OwnedFacets.Count), txsta);
    m_drValue = CreateDensityRecord(ens.Sum(en => en.OwnedValues.Count), txsta);
    m_drReference = CreateDensityRecord(ens.Sum(en => en.OwnedReferences.Count), txsta);
    m_drLink = CreateDensityRecord(Dataset.Links.Count, txsta);

    ReportProgress(++iProgressStep);

    if (Dataset.EmbeddedContext != null)
    {
      // The combined linked count equals the three counts below added together: entities with a
      // linked theme (one per entity at most), plus all position adherences, plus all linked
      // agents. For example, 3 themed entities, 5 adherences and 2 agents give 10.
      m_drLinkedContextElement = CreateDensityRecord(ens.Count(en => en.LinkedTheme != null) + ens.Sum(en => en.LinkedPositionAdherences.Count) + ens.Sum(en => en.LinkedAgents.Count), txsta);
      m_drLinkedTheme = CreateDensityRecord(ens.Count(en => en.LinkedTheme != null), txsta);

      m_drLinkedPosition = CreateDensityRecord(ens.Sum(en => en.LinkedPositionAdherences.Count), txsta);

      m_drLinkedAgent = CreateDensityRecord(ens.Sum(en => en.LinkedAgents.Count), txsta);
    }

    ReportProgress(++iProgressStep);

    EndProgressReporting();

    return (true);
  }

  private static DensityRecord CreateDensityRecord(int iElementCount, TextStatistics txsta)
  {
    // The count is converted first so each division is floating-point; a zero statistic then gives
    // infinity, or NaN when the count is also zero, instead of throwing. For example, 12 elements
    // over 400 words gives 0.03 per word.
    var dElementCount = Convert.ToDouble(iElementCount);

    return (new DensityRecord(iElementCount,
                              dElementCount / txsta.SentenceCount,
                              dElementCount / txsta.WordCount,
                              dElementCount / txsta.NonStopWordCount,
                              dElementCount / txsta.CharacterCount,
                              dElementCount / txsta.WordFormingCharacterCount));
  }

}
