/*
 * Gathers counts, averages and connectivity figures for an ontology. DoCollect reads the
 * ontology's categories, atoms, features, facets, links, terms and denotations and stores the
 * basic counts and averages. Expression-bodied properties then build sums, ratios and hourly rates
 * from those stored counts each time they are read, so they show zeros or defaults until DoCollect
 * has run. Ratios against words or sentences depend on TextStatistics, which is only filled when
 * the text language is known; otherwise they give NaN.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using System;
using System.Linq;

namespace Eldevia.LogosLink.OntologyEngine;

/// <summary>
/// Provides access to the statistics of an ontology.
/// </summary>
public class OntologyStatistics : SingleDatasetStatistics<Ontology>
{
  public OntologyStatistics(Ontology on) : base(on)
  {
  }

  // Text

  public TextStatistics? TextStatistics { get; private set; }

  // Analysts

  public int AnalystCount { get; private set; }
  /// <summary>
  /// Divisor of every Rate…PerHour property; a zero span makes a nonzero count give positive
  /// infinity and a zero count give NaN, because the division is done in double.
  /// </summary>
  public TimeSpan TotalWorkedTime { get; private set; }

  // Terms

  public int TermCount { get; private set; }
  /// <summary>
  /// The cast makes the division floating-point, e.g. 10 terms over 4 term lists gives 2.5; with no
  /// lists the result is infinity or NaN, not an exception.
  /// </summary>
  public double AverageTermsPerList => (double)TermCount / Dataset.TermLists.Count;
  /// <summary>
  /// Division binds tighter than ??, so a null TextStatistics makes the lifted division null, which
  /// becomes NaN; e.g. 30 terms over 600 words gives 0.05. A word count of zero gives infinity or
  /// NaN instead.
  /// </summary>
  public double AverageTermsPerWord => TermCount / (double?)TextStatistics?.WordCount ?? Double.NaN;
  public double AverageTermsPerSentence => TermCount / (double?)TextStatistics?.SentenceCount ?? Double.NaN;
  /// <summary>
  /// TotalHours is fractional, e.g. 120 terms over 2 hours 30 minutes gives 48 per hour.
  /// </summary>
  public double RateTermsPerHour => TermCount / TotalWorkedTime.TotalHours;

  /// <summary>
  /// Sum of the occurrence lists of all terms, set in DoCollect.
  /// </summary>
  public int TermOccurrenceCount { get; private set; }
  public double AverageTermOccurrencesPerTerm => (double)TermOccurrenceCount / TermCount;
  public double AverageTermOccurrencesPerWord => TermOccurrenceCount / (double?)TextStatistics?.WordCount ?? Double.NaN;
  public double AverageTermOccurrencesPerSentence => TermOccurrenceCount / (double?)TextStatistics?.SentenceCount ?? Double.NaN;
  public double RateTermOccurrencesPerHour => TermOccurrenceCount / TotalWorkedTime.TotalHours;

  // Categories

  public int CategoryCount { get; private set; }
  /// <summary>
  /// Anchored counts here and below include only items whose Anchor is not null.
  /// </summary>
  public int AnchoredCategoryCount { get; private set; }
  public int RootCategoryCount { get; private set; }
  /// <summary>
  /// A leaf is a category with no subtypes; a high-order category is one whose own Type is set.
  /// </summary>
  public int LeafCategoryCount { get; private set; }
  public int HighOrderCategoryCount { get; private set; }

  public int MaximumCategoryDepth { get; private set; }
  public double AverageCategoryDepth { get; private set; }

  /// <summary>
  /// Unlike the derived averages, these are stored by DoCollect through AverageValues over the
  /// categories.
  /// </summary>
  public double AverageSubTypesPerCategory { get; private set; }
  public double AverageAtomsPerCategory { get; private set; }

  public double AverageCategoriesPerWord => CategoryCount / (double?)TextStatistics?.WordCount ?? Double.NaN;
  public double AverageCategoriesPerSentence => CategoryCount / (double?)TextStatistics?.SentenceCount ?? Double.NaN;
  public double RateCategoriesPerHour => CategoryCount / TotalWorkedTime.TotalHours;

  // Features

  public int FeatureCount => PropertyCount + ConnectionCount;
  public int AnchoredFeatureCount => AnchoredPropertyCount + AnchoredConnectionCount;

  public int PropertyCount { get; private set; }
  public int AnchoredPropertyCount { get; private set; }

  public int ConnectionCount { get; private set; }
  public int AnchoredConnectionCount { get; private set; }

  public double AverageFeaturesPerCategory => (double)FeatureCount / CategoryCount;
  public double AveragePropertiesPerCategory => (double)PropertyCount / CategoryCount;
  public double AverageConnectionsPerCategory => (double)ConnectionCount / CategoryCount;

  /// <summary>
  /// Stored from ComputeUniDiConnectivity with the connection and category counts.
  /// </summary>
  public double CategoryConnectionConnectivity { get; private set; }

  // Category facets

  public int CategoryFacetCount => CategoryValueCount + CategoryReferenceCount;
  public int AnchoredCategoryFacetCount => AnchoredCategoryValueCount + AnchoredCategoryReferenceCount;

  public int CategoryValueCount { get; private set; }
  public int AnchoredCategoryValueCount { get; private set; }

  public int CategoryReferenceCount { get; private set; }
  public int AnchoredCategoryReferenceCount { get; private set; }

  public double AverageFacetsPerCategory => (double)CategoryFacetCount / CategoryCount;
  public double AverageValuesPerCategory => (double)CategoryValueCount / CategoryCount;

  public double AverageReferencesPerCategory => (double)CategoryReferenceCount / CategoryCount;
  public double CategoryReferenceConnectivity { get; private set; }

  public int AssociationCount { get; private set; }
  public int AnchoredAssociationCount { get; private set; }
  public double AverageAssociationsPerCategory => (double)AssociationCount / CategoryCount;
  /// <summary>
  /// Stored from the Instances counts of each association, not derived from CategoryLinkCount.
  /// </summary>
  public double AverageLinksPerAssociation { get; private set; }
  public double CategoryAssociationConnectivity { get; private set; }

  public int CategoryLinkCount { get; private set; }
  public int AnchoredCategoryLinkCount { get; private set; }
  public double AverageLinksPerCategory => (double)CategoryLinkCount / CategoryCount;
  public double CategoryLinkConnectivity { get; private set; }

  /// <summary>
  /// Types are categories plus features (properties and connections).
  /// </summary>
  public int TypeCount => CategoryCount + FeatureCount;
  public int AnchoredTypeCount => AnchoredCategoryCount + AnchoredFeatureCount;
  public double RateTypesPerHour => TypeCount / TotalWorkedTime.TotalHours;

  // Atoms.

  public int AtomCount { get; private set; }
  public int AnchoredAtomCount { get; private set; }
  public int CategorylessAtomCount { get; private set; }
  public double AverageAtomsPerWord => AtomCount / (double?)TextStatistics?.WordCount ?? Double.NaN;
  public double AverageAtomsPerSentence => AtomCount / (double?)TextStatistics?.SentenceCount ?? Double.NaN;
  public double RateAtomsPerHour => AtomCount / TotalWorkedTime.TotalHours;

  // Atom facets

  public int AtomFacetCount => AtomValueCount + AtomReferenceCount;
  public int AnchoredAtomFacetCount => AnchoredAtomValueCount + AnchoredAtomReferenceCount;

  public int AtomValueCount { get; private set; }
  public int AnchoredAtomValueCount { get; private set; }

  public int AtomReferenceCount { get; private set; }
  public int AnchoredAtomReferenceCount { get; private set; }

  public double AverageFacetsPerAtom => (double)AtomFacetCount / AtomCount;
  public double AverageValuesPerAtom => (double)AtomValueCount / AtomCount;

  public double AverageReferencesPerAtom => (double)AtomReferenceCount / AtomCount;
  public double AtomReferenceConnectivity { get; private set; }

  public int AtomLinkCount { get; private set; }
  public int AnchoredAtomLinkCount { get; private set; }
  public double AverageLinksPerAtom => (double)AtomLinkCount / AtomCount;
  public double AtomLinkConnectivity { get; private set; }

  /// <summary>
  /// FacetCount also includes category values and references, so this sum is not limited to facets
  /// owned by atoms.
  /// </summary>
  public int InstanceCount => AtomCount + FacetCount;
  public int AnchoredInstanceCount => AnchoredAtomCount + AnchoredFacetCount;
  public double RateInstancesPerHour => InstanceCount / TotalWorkedTime.TotalHours;

  // Entities

  public int EntityCount => AtomCount + CategoryCount;
  public int AnchoredEntityCount => AnchoredAtomCount + AnchoredCategoryCount;

  public int TemporallyQualifiedEntityCount { get; private set; }
  public int SubjectivelyQualifiedEntityCount { get; private set; }

  public double AverageEntitiesPerWord => EntityCount / (double?)TextStatistics?.WordCount ?? Double.NaN;
  public double AverageEntitiesPerSentence => EntityCount / (double?)TextStatistics?.SentenceCount ?? Double.NaN;
  public double RateEntitiesPerHour => EntityCount / TotalWorkedTime.TotalHours;

  // Facets

  public int FacetCount => ValueCount + ReferenceCount;
  public int AnchoredFacetCount => AnchoredValueCount + AnchoredReferenceCount;

  // Features

  public double AverageFacetsPerFeature { get; private set; }

  /// <summary>
  /// Built from counts taken over the values and references of all entities, both atoms and
  /// categories.
  /// </summary>
  public int TemporallyQualifiedFacetCount => TemporallyQualifiedValueCount + TemporallyQualifiedReferenceCount;
  public int SubjectivelyQualifiedFacetCount => SubjectivelyQualifiedValueCount + SubjectivelyQualifiedReferenceCount;

  // Entities

  public double AverageFacetsPerEntity => (double)FacetCount / EntityCount;

  // Value facets

  public int ValueCount => AtomValueCount + CategoryValueCount;
  public int AnchoredValueCount => AnchoredAtomValueCount + AnchoredCategoryValueCount;

  // Properties

  public double AverageValuesPerProperty { get; private set; }

  // Temporal qualifiers

  public int TemporallyQualifiedValueCount { get; private set; }

  // Subjective qualifiers

  public int SubjectivelyQualifiedValueCount { get; private set; }

  // Entities

  public double AverageValuesPerEntity => (double)ValueCount / EntityCount;

  // Reference facets

  public int ReferenceCount => AtomReferenceCount + CategoryReferenceCount;
  public int AnchoredReferenceCount => AnchoredAtomReferenceCount + AnchoredCategoryReferenceCount;

  //Conncections

  public double AverageReferencesPerConnection { get; private set; }

  // Temporal qualifiers

  public int TemporallyQualifiedReferenceCount { get; private set; }

  // Subjective qualifiers

  public int SubjectivelyQualifiedReferenceCount { get; private set; }

  // Entities

  public double AverageReferencesPerEntity => (double)ReferenceCount / EntityCount;
  /// <summary>
  /// Stored from ComputeUniDiConnectivity with the total reference and entity counts.
  /// </summary>
  public double EntityReferenceConnectivity { get; private set; }

  // Links

  public int LinkCount { get; private set; }
  public int AnchoredLinkCount { get; private set; }
  public double AverageLinksPerEntity => (double)LinkCount / EntityCount;
  /// <summary>
  /// Stored from ComputeBiDiConnectivity with all links, including links that join a category to an
  /// atom.
  /// </summary>
  public double EntityLinkConnectivity { get; private set; }

  // Concepts

  public int ConceptCount => EntityCount + FacetCount + FeatureCount + AssociationCount + LinkCount;
  public int AnchoredConceptCount => AnchoredEntityCount + AnchoredFacetCount + AnchoredFeatureCount + AnchoredAssociationCount + AnchoredLinkCount;
  public double RateConceptsPerHour => ConceptCount / TotalWorkedTime.TotalHours;

  // Denotations

  public int DenotationCount { get; private set; }
  public double AverageDenotationsPerWord => DenotationCount / (double?)TextStatistics?.WordCount ?? Double.NaN;
  public double AverageDenotationsPerSentence => DenotationCount / (double?)TextStatistics?.SentenceCount ?? Double.NaN;
  public double RateDenotationsPerHour => DenotationCount / TotalWorkedTime.TotalHours;

  // Statistics computation.

  protected override void DoCollect()
  {
    // Text statistics are built and collected only for a known language; otherwise TextStatistics
    // is left unassigned and every per-word and per-sentence ratio gives NaN.
    if (Dataset!.TextContent.Language != Language.Unknown)
    {
      var textStatistics = Dataset!.CreateTextStatistics();
      textStatistics.Collect();
      TextStatistics = textStatistics;
    }

    AnalystCount = Dataset!.EmbeddedTeam.Analysts.Count;
    TotalWorkedTime = Dataset!.TotalWorkedTime;

    // Each collection is materialised once so the counting and filtering below do not enumerate
    // the source again.
    var entities = Dataset!.Entities.ToList();
    var categories = Dataset!.Categories.ToList();
    var atoms = Dataset!.Atoms.ToList();
    // Values and references are gathered by owner kind: entity-wide lists feed the qualifier
    // counts, the category and atom lists feed the split counts.
    var entityValues = entities.SelectMany(en => en.OwnedValues).ToList();
    var categoryValues = categories.SelectMany(cat => cat.OwnedValues).ToList();
    var atomValues = atoms.SelectMany(at => at.OwnedValues).ToList();
    var entityReferences = entities.SelectMany(en => en.OwnedReferences).ToList();
    var categoryReferences = categories.SelectMany(cat => cat.OwnedReferences).ToList();
    var atomReferences = atoms.SelectMany(at => at.OwnedReferences).ToList();
    // Properties and connections come only from categories, since only categories own features
    // here.
    var properties = categories.SelectMany(cat => cat.OwnedProperties).ToList();
    var connections = categories.SelectMany(cat => cat.OwnedConnections).ToList();
    // A link is a category link only when both of its references are owned by categories, and an
    // atom link only when both are owned by atoms; a link joining a category to an atom lands in
    // neither list and counts only in LinkCount.
    var categoryLinks = Dataset!.Links.Where(lk => lk.PrimaryReference.OwnerEntity is Category && lk.SecondaryReference.OwnerEntity is Category).ToList();
    var atomLinks = Dataset!.Links.Where(lk => lk.PrimaryReference.OwnerEntity is Atom && lk.SecondaryReference.OwnerEntity is Atom).ToList();

    // Count() here is the LINQ extension, so the term sequence is enumerated again for the sum
    // below.
    TermCount = Dataset!.Terms.Count();
    TermOccurrenceCount = Dataset!.Terms.Sum(te => te.TermOccurrences.Count);

    CategoryCount = Dataset!.Categories.Count;
    AnchoredCategoryCount = Dataset!.Categories.Where(ca => ca.Anchor != null).Count();
    RootCategoryCount = Dataset!.RootCategories.Count;
    // A category with an empty SubTypes collection counts as a leaf, so a lone category is both a
    // root and a leaf.
    LeafCategoryCount = Dataset!.Categories.Where(cat => cat.SubTypes.Count == 0).Count();
    HighOrderCategoryCount = Dataset!.Categories.Where(cat => cat.Type != null).Count();

    PropertyCount = properties.Count;
    AnchoredPropertyCount = properties.Where(py => py.Anchor != null).Count();
    ConnectionCount = connections.Count;
    AnchoredConnectionCount = connections.Where(cn => cn.Anchor != null).Count();

    CategoryValueCount = categoryValues.Count;
    AnchoredCategoryValueCount = categoryValues.Where(va => va.Anchor != null).Count();
    CategoryReferenceCount = categoryReferences.Count;
    AnchoredCategoryReferenceCount = categoryReferences.Where(rf => rf.Anchor != null).Count();

    CategoryLinkCount = categoryLinks.Count;
    AnchoredCategoryLinkCount = categoryLinks.Where(lk => lk.Anchor != null).Count();

    AssociationCount = Dataset!.Associations.Count;
    AnchoredAssociationCount = Dataset!.Associations.Where(an => an.Anchor != null).Count();

    AtomCount = Dataset!.Atoms.Count;
    AnchoredAtomCount = Dataset!.Atoms.Where(at => at.Anchor != null).Count();
    // Atoms with no Type are counted as having no category.
    CategorylessAtomCount = Dataset!.Atoms.Where(at => at.Type == null).Count();

    AtomValueCount = atomValues.Count;
    AnchoredAtomValueCount = atomValues.Where(va => va.Anchor != null).Count();
    AtomReferenceCount = atomReferences.Count;
    AnchoredAtomReferenceCount = atomReferences.Where(rf => rf.Anchor != null).Count();

    AtomLinkCount = atomLinks.Count;
    AnchoredAtomLinkCount = atomLinks.Where(lk => lk.Anchor != null).Count();
    LinkCount = Dataset!.Links.Count;
    AnchoredLinkCount = Dataset!.Links.Where(lk => lk.Anchor != null).Count();

    // An entity counts as qualified whenever its qualifier string differs from the empty string.
    TemporallyQualifiedEntityCount = entities.Where(en => en.ExistenceTemporalQualifier != String.Empty).Count();
    SubjectivelyQualifiedEntityCount = entities.Where(en => en.ExistenceSubjectiveQualifier != String.Empty).Count();

    TemporallyQualifiedValueCount = entityValues.Where(va => va.PredicationTemporalQualifier != String.Empty).Count();
    SubjectivelyQualifiedValueCount = entityValues.Where(va => va.PredicationSubjectiveQualifier != String.Empty).Count();
    TemporallyQualifiedReferenceCount = entityReferences.Where(rf => rf.PredicationTemporalQualifier != String.Empty).Count();
    SubjectivelyQualifiedReferenceCount = entityReferences.Where(rf => rf.PredicationSubjectiveQualifier != String.Empty).Count();

    // Max throws on an empty sequence, so an ontology with no categories reports a depth of 0.
    MaximumCategoryDepth = CategoryCount > 0 ? Dataset!.Categories.Max(cat => cat.Depth) : 0;
    AverageCategoryDepth = Dataset!.Categories.AverageValues((Category cat) => cat.Depth);
    AverageSubTypesPerCategory = Dataset!.Categories.AverageValues((Category cat) => cat.SubTypes.Count);
    // Direct instances only, so atoms typed by a subcategory do not count toward the parent's
    // average.
    AverageAtomsPerCategory = Dataset!.Categories.AverageValues((Category cat) => cat.DirectInstances.Count);
    AverageValuesPerProperty = properties.AverageValues((Property py) => py.Instances.Count);
    AverageReferencesPerConnection = connections.AverageValues((Connection an) => an.Instances.Count);

    // Each feature must be a Property or a Connection; any other type throws
    // InvalidOperationException, which stops collection with the statistics assigned above already
    // set and those below left unassigned.
    AverageFacetsPerFeature = Dataset!.Categories.SelectMany(cat => cat.OwnedFeatures).AverageValues(fea => {
      switch (fea)
      {
        case Property py:
          return py.Instances.Count;
        case Connection cn:
          return cn.Instances.Count;
        default:
          throw new InvalidOperationException("Unknown feature type '" + fea.GetType().Name + "'.");
      }
    });

    // Averages Instances counts over associations, which is why it is stored instead of derived
    // from the link count.
    AverageLinksPerAssociation = Dataset!.Associations.AverageValues(asn => asn.Instances.Count);

    // These calls come after all counts are assigned because they read stored counts and derived
    // sums such as ReferenceCount and EntityCount; moving them earlier would feed them zeros or
    // stale values.
    CategoryConnectionConnectivity = ComputeUniDiConnectivity(ConnectionCount, CategoryCount);
    CategoryReferenceConnectivity = ComputeUniDiConnectivity(CategoryReferenceCount, CategoryCount);
    EntityReferenceConnectivity = ComputeUniDiConnectivity(ReferenceCount, EntityCount);
    AtomReferenceConnectivity = ComputeUniDiConnectivity(AtomReferenceCount, AtomCount);

    // Associations and links use the two-directional variant, references and connections the
    // one-directional one.
    CategoryAssociationConnectivity = ComputeBiDiConnectivity(AssociationCount, CategoryCount);
    CategoryLinkConnectivity = ComputeBiDiConnectivity(CategoryLinkCount, CategoryCount);
    AtomLinkConnectivity = ComputeBiDiConnectivity(AtomLinkCount, AtomCount);
    EntityLinkConnectivity = ComputeBiDiConnectivity(LinkCount, EntityCount);

    // Denotations are counted last and feed the per-word, per-sentence and hourly denotation
    // ratios.
    DenotationCount = Dataset!.Denotations.Count;
  }
}
