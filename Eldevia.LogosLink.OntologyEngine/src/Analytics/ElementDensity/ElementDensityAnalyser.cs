/*
 * Counts each kind of ontology element and divides every count by five measures of the ontology
 * text: sentences, words, non-stop words, characters and word-forming characters. Analyse first
 * rejects empty or unknown-language text. It then collects the text statistics once and stores one
 * DensityRecord per kind. CleanUpResults resets all records to null. ComposeDensitiesTable reads
 * the stored records back through the properties and renders them as a tab-separated table. The
 * four linked-context kinds are computed and shown only when the ontology has an embedded context.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.OntologyEngine.Analytics.ElementDensity;

/// <summary>
/// Computes, for each kind of ontology element, the element count per sentence, word, non-stop
/// word, character and word-forming character of the ontology text.
/// </summary>
public class ElementDensityAnalyser : DatasetAnalyser<Ontology>
{
  /// <summary>
  /// Each record holds one element count and its five densities. Analyse sets it, CleanUpResults
  /// clears it, and the matching property below returns it unchanged.
  /// </summary>
  private DensityRecord m_drOntologyElement;
  private DensityRecord m_drConcept;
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
  private DensityRecord m_drDenotation;
  private DensityRecord m_drLinkedContextElement;
  private DensityRecord m_drLinkedTheme;
  private DensityRecord m_drLinkedPosition;
  private DensityRecord m_drLinkedAgent;

  public ElementDensityAnalyser(Ontology on)
    : base(on)
  {
    Prepare();
  }

  public DensityRecord OntologyElementDensity => m_drOntologyElement;
  public DensityRecord ConceptDensity => m_drConcept;
  public DensityRecord EntityDensity => m_drEntity;
  public DensityRecord CategoryDensity => m_drCategory;
  public DensityRecord AtomDensity => m_drAtom;
  public DensityRecord FeatureDensity => m_drFeature;
  public DensityRecord PropertyDensity => m_drProperty;
  public DensityRecord ConnectionDensity => m_drConnection;
  public DensityRecord AssociationDensity => m_drAssociation;
  public DensityRecord FacetDensity => m_drFacet;
  public DensityRecord ValueDensity => m_drValue;
  public DensityRecord ReferenceDensity => m_drReference;
  public DensityRecord LinkDensity => m_drLink;
  public DensityRecord DenotationDensity => m_drDenotation;

  /// <summary>
  /// The linked records stay null when the ontology has no embedded context.
  /// </summary>
  public DensityRecord LinkedContextElementDensity => m_drLinkedContextElement;
  public DensityRecord LinkedThemeDensity => m_drLinkedTheme;
  public DensityRecord LinkedPositionDensity => m_drLinkedPosition;
  public DensityRecord LinkedAgentDensity => m_drLinkedAgent;

  /// <summary>
  /// The linked rows are added only when the ontology has an embedded context.
  /// </summary>
  public string ComposeDensitiesTable(int iDecimalDigits = 2)
  {
    // The tab separator makes the result tab-delimited text: one kind column followed by six value
    // columns. Those value columns must stay in the same order that AddTableRowForKind writes its
    // values.
    var ttb = new TextTableBuilder("\t");

    ttb.AddColumns("Element Kind");
    ttb.AddColumns("Count", "Density per Sentence", "Density per Word", "Density per Non-Stop Word", "Density per Character", "Density per Word-Forming Character");

    // These fourteen rows are added without a null check, so they rely on a successful Analyse
    // having set every base record. AddTableRowForKind reads the record members directly.
    AddTableRowForKind(ttb, "Ontology Element", OntologyElementDensity, iDecimalDigits);
    AddTableRowForKind(ttb, "Concept", ConceptDensity, iDecimalDigits);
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
    AddTableRowForKind(ttb, "Denotation", DenotationDensity, iDecimalDigits);

    // Only the context element record is tested. Analyse sets all four linked records together in
    // the same branch, so the other three are non-null whenever this one is.
    if (LinkedContextElementDensity != null)
    {
      AddTableRowForKind(ttb, "Linked Context Element", LinkedContextElementDensity, iDecimalDigits);
      AddTableRowForKind(ttb, "Linked Theme", LinkedThemeDensity, iDecimalDigits);
      AddTableRowForKind(ttb, "Linked Position", LinkedPositionDensity, iDecimalDigits);
      AddTableRowForKind(ttb, "Linked Agent", LinkedAgentDensity, iDecimalDigits);
    }

    return ttb.Text;
  }

  private static void AddTableRowForKind(TextTableBuilder ttb, string strKind, DensityRecord dr, int iDecimalDigits)
  {
    // The count is written as an integer. Each density is written with iDecimalDigits digits, in
    // the same order as the header columns.
    ttb.AddFullRow(strKind,
                   DataConversion.Int32ToText(dr.Count),
                   DataConversion.DoubleToText(dr.ElementsPerSentence, iDecimalDigits),
                   DataConversion.DoubleToText(dr.ElementsPerWord, iDecimalDigits),
                   DataConversion.DoubleToText(dr.ElementsPerNSWord, iDecimalDigits),
                   DataConversion.DoubleToText(dr.ElementsPerCharacter, iDecimalDigits),
                   DataConversion.DoubleToText(dr.ElementsPerWFCharacter, iDecimalDigits));
  }

  protected override void CleanUpResults()
  {
    // Clearing every record means a later table or property read cannot show values left over from
    // an earlier analysis.
    base.CleanUpResults();

    m_drOntologyElement = null;
    m_drConcept = null;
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
    m_drDenotation = null;
    m_drLinkedContextElement = null;
    m_drLinkedTheme = null;
    m_drLinkedPosition = null;
    m_drLinkedAgent = null;
  }

  protected override bool Analyse()
  {
    // The text statistics are the divisors of every density.
    if (Dataset.TextContent.IsEmpty)
    {
      // Returning false here happens before any record is assigned, so every density property
      // stays null after this failure.
      FailMessage = "The ontology text content is empty, so the analytics cannot be carried out.";
      return false;
    }

    // This check also runs before the text statistics are collected. An unknown language ends the
    // analysis with no records set.
    if (Dataset.TextContent.Language == Common.Language.Unknown)
    {
      FailMessage = "The ontology text content is in an unknown language, so the analytics cannot be carried out.";
      return false;
    }

    var ens = Dataset.Entities;

    // The three steps match the three ReportProgress calls: statistics collected, base records
    // built, linked records built. The third step is reported even when the linked branch is
    // skipped.
    StartProgressReporting(3);

    var iProgressStep = 0;

    // The statistics are collected once and shared by every CreateDensityRecord call, so all kinds
    // are divided by the same figures.
    var txsta = Dataset.CreateTextStatistics();
    txsta.Collect();

    ReportProgress(++iProgressStep);

    // Some counts come straight from the ontology's collections. Features, properties and
    // connections are summed over each category's owned lists, and facets, values and references
    // over each entity's. For example, two categories owning 2 and 3 features give a feature count
    // of 5.
    m_drOntologyElement = CreateDensityRecord(Dataset.OntologyElements.Count, txsta);
    m_drConcept = CreateDensityRecord(Dataset.Concepts.Count, txsta);
    m_drEntity = CreateDensityRecord(ens.Count, txsta);
    m_drCategory = CreateDensityRecord(Dataset.Categories.Count, txsta);
    m_drAtom = CreateDensityRecord(Dataset.Atoms.Count, txsta);
    m_drFeature = CreateDensityRecord(Dataset.Categories.Sum(ca => ca.OwnedFeatures.Count), txsta);
    m_drProperty = CreateDensityRecord(Dataset.Categories.Sum(ca => ca.OwnedProperties.Count), txsta);
    m_drConnection = CreateDensityRecord(Dataset.Categories.Sum(ca => ca.OwnedConnections.Count), txsta);
    m_drAssociation = CreateDensityRecord(Dataset.Associations.Count, txsta);
    m_drFacet = CreateDensityRecord(ens.Sum(en => en.OwnedFacets.Count), txsta);
    m_drValue = CreateDensityRecord(ens.Sum(en => en.OwnedValues.Count), txsta);
    m_drReference = CreateDensityRecord(ens.Sum(en => en.OwnedReferences.Count), txsta);
    m_drLink = CreateDensityRecord(Dataset.Links.Count, txsta);
    m_drDenotation = CreateDensityRecord(Dataset.Denotations.Count, txsta);

    ReportProgress(++iProgressStep);

    if (Dataset.EmbeddedContext != null)
    {
      // A theme counts at most once per entity, while positions and agents can be several per
      // entity. For example, 10 entities with 4 themes, 6 position adherences and 2 agents give a
      // linked context element count of 4 + 6 + 2 = 12.
      int iLinkedThemes = ens.Count(en => en.LinkedTheme != null);
      int iLinkedPositions = ens.Sum(en => en.LinkedPositionAdherences.Count);
      int iLinkedAgents = ens.Sum(en => en.LinkedAgents.Count);

      m_drLinkedContextElement = CreateDensityRecord(iLinkedThemes + iLinkedPositions + iLinkedAgents, txsta);
      m_drLinkedTheme = CreateDensityRecord(iLinkedThemes, txsta);
      m_drLinkedPosition = CreateDensityRecord(iLinkedPositions, txsta);
      m_drLinkedAgent = CreateDensityRecord(iLinkedAgents, txsta);
    }

    ReportProgress(++iProgressStep);

    EndProgressReporting();

    return true;
  }

  private static DensityRecord CreateDensityRecord(int iElementCount, TextStatistics txsta)
  {
    // Converting to double first makes every division floating-point. For example, 12 elements
    // over 300 words give 0.04 per word rather than the 0 that integer division would produce.
    var dElementCount = Convert.ToDouble(iElementCount);

    return new DensityRecord(iElementCount,
                             dElementCount / txsta.SentenceCount,
                             dElementCount / txsta.WordCount,
                             dElementCount / txsta.NonStopWordCount,
                             dElementCount / txsta.CharacterCount,
                             dElementCount / txsta.WordFormingCharacterCount);
  }
}
