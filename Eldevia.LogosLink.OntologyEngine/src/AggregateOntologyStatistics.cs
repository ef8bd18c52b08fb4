using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using System;
using System.Collections.Generic;
using System.Linq;

using MO = Eldevia.Basics.DataProcessing.MathOperations;

namespace Eldevia.LogosLink.OntologyEngine;

/// <summary>
/// Collect aggregated statistics for a set of ontologies.
/// </summary>
public class AggregateOntologyStatistics : AggregateDatasetStatistics<Ontology>
{
    /// <summary>
    /// Initialize a new aggregate ontology statistics with an ignore text tokens instance.
    /// </summary>
    public AggregateOntologyStatistics(IEnumerable<Ontology> ons, IgnoreTextTokens itt) : base(ons) {
        // Words in the text statistics are counted according to this instance, so it is fixed
        // before DoCollect runs.
        IgnoreTextTokens = itt;
    }

    /// <summary>
    /// Uses a default IgnoreTextTokens instance when the caller supplies none.
    /// </summary>
    public AggregateOntologyStatistics(IEnumerable<Ontology> ons) : this(ons, new()) {
    }

    /// <summary>
    /// Get the ignore text tokens used to decide, which text tokens are not counted as words.
    /// </summary>
    public IgnoreTextTokens IgnoreTextTokens { get; }

    /// <summary>
    /// Get the aggregate statistics about the text content of all analayzed ontologies.
    /// </summary>
    public AggregateTextStatistics AggregateTextStatistics { get; private set; }

    /// <summary>
    /// Get the number of analyzed ontologies.
    /// </summary>
    public int OntologyCount { get; private set; }
    /// <summary>
    /// Get the total worked time for all analyzed ontologies.
    /// </summary>
    public TimeSpan TotalWorkedTime { get; private set; }
    /// <summary>
    /// Get the average number of analysts per ontology.
    /// </summary>
    public double AverageAnalystsPerOntology { get; private set; }
    /// <summary>
    /// Get the average worked time per ontology.
    /// </summary>
    public TimeSpan AverageWorkedTimePerOntology { get; private set; }

    #region Terms

    /// <summary>
    /// Get the number of terms in the analyzed ontologies.
    /// </summary>
    public int TermCount { get; private set; }
    /// <summary>
    /// Get the average number of terms per analyzed ontology.
    /// </summary>
    public double AverageTermsPerOntology => ((double)TermCount) / OntologyCount;
    /// <summary>
    /// Get the average number of terms per analyzed term list.
    /// </summary>
    public double AverageTermsPerList { get; private set; }
    /// <summary>
    /// `/` binds tighter than `??`. The result is NaN while AggregateTextStatistics is null, and
    /// Infinity or NaN when its WordCount is zero.
    /// </summary>
    public double AverageTermsPerWord => ((double)TermCount) / AggregateTextStatistics?.WordCount ?? double.NaN;
    /// <summary>
    /// Works the same way as the per-word ratio, but divides by the sentence count instead of the
    /// word count.
    /// </summary>
    public double AverageTermsPerSentence => ((double)TermCount) / AggregateTextStatistics?.SentenceCount ?? double.NaN;
    /// <summary>
    /// Get the rate of terms per work hour.
    /// </summary>
    public double RateTermsPerHour => TermCount / TotalWorkedTime.TotalHours;
    /// <summary>
    /// Get the number of term occurrences in the analyzed ontologies.
    /// </summary>
    public int TermOccurrenceCount { get; private set; }
    /// <summary>
    /// Get the average number of term occurrences per analyzed ontology.
    /// </summary>
    public double AverageTermOccurrencesPerOntology => ((double)TermOccurrenceCount) / OntologyCount;
    /// <summary>
    /// Get the average number of term occurrences per analyzed term.
    /// </summary>
    public double AverageTermOccurrencesPerTerm => ((double)TermOccurrenceCount) / TermCount;
    public double AverageTermOccurrencesPerWord => ((double)TermOccurrenceCount) / AggregateTextStatistics?.WordCount ?? double.NaN;
    public double AverageTermOccurrencesPerSentence => ((double)TermOccurrenceCount) / AggregateTextStatistics?.SentenceCount ?? double.NaN;
    /// <summary>
    /// Get the rate of term occurrences per work hour.
    /// </summary>
    public double RateTermOccurrencesPerHour => TermOccurrenceCount / TotalWorkedTime.TotalHours;

    #endregion

    #region Categories

    /// <summary>
    /// Get the number of non-equivalent categories in the analyzed ontologies.
    /// </summary>
    public int CategoryCount { get; private set; }
    /// <summary>
    /// Get the number of non-disjoint categories in the analyzed ontologies.
    /// </summary>
    public int AnchoredCategoryCount { get; private set; }
    /// <summary>
    /// Get the average number of categories per analyzed ontology.
    /// </summary>
    public double AverageCategoriesPerOntology => ((double)CategoryCount) / OntologyCount;
    /// <summary>
    /// Get the number of root categories in the analyzed ontologies.
    /// </summary>
    public int RootCategoryCount { get; private set; }
    /// <summary>
    /// Get the number of leaf categories in the analyzed ontologies.
    /// </summary>
    public int LeafCategoryCount { get; private set; }
    /// <summary>
    /// Get the number of high order categories in the analyzed ontologies.
    /// </summary>
    public int HighOrderCategoryCount { get; private set; }
    /// <summary>
    /// Get the maximum category depth found in the analyzed ontologies.
    /// </summary>
    public int MaximumCategoryDepth { get; private set; }
    /// <summary>
    /// Get the average category depth found in the analyzed ontologies.
    /// </summary>
    public double AverageCategoryDepth { get; private set; }
    /// <summary>
    /// Get the average number of sub types per category in the analyzed ontologies.
    /// </summary>
    public double AverageSubTypesPerCategory { get; private set; }
    public double AverageCategoriesPerWord => ((double)CategoryCount) / AggregateTextStatistics?.WordCount ?? double.NaN;
    public double AverageCategoriesPerSentence => ((double)CategoryCount) / AggregateTextStatistics?.SentenceCount ?? double.NaN;
    /// <summary>
    /// Get the rate of categories per work hour.
    /// </summary>
    public double RateCategoriesPerHour => CategoryCount / TotalWorkedTime.TotalHours;

    #endregion

    #region Features

    /// <summary>
    /// Get the number of non-equivalent features in the analyzed ontologies.
    /// </summary>
    public int FeatureCount => PropertyCount + ConnectionCount;
    /// <summary>
    /// Get the number of non-disjoint features in the analyzed ontologies.
    /// </summary>
    public int AnchoredFeatureCount => AnchoredPropertyCount + AnchoredConnectionCount;
    /// <summary>
    /// Get the average number of features per analyzed ontology.
    /// </summary>
    public double AverageFeaturesPerOntology => ((double)FeatureCount) / OntologyCount;

    #region Properties

    /// <summary>
    /// Get the number of non-equivalent properties in the analyzed ontologies.
    /// </summary>
    public int PropertyCount { get; private set; }
    /// <summary>
    /// Get the number of non-disjoint properties in the analyzed ontologies.
    /// </summary>
    public int AnchoredPropertyCount { get; private set; }
    public double AveragePropertiesPerOntology => ((double)PropertyCount) / OntologyCount;

    #endregion


    #region Connections

    /// <summary>
    /// Get the number of non-equivalent connections in the analyzed ontologies.
    /// </summary>
    public int ConnectionCount { get; private set; }
    /// <summary>
    /// Get the number of non-disjoint connections in the analyzed ontologies.
    /// </summary>
    public int AnchoredConnectionCount { get; private set; }
    public double AverageConnectionsPerOntology => ((double)ConnectionCount) / OntologyCount;

    #endregion

    /// <summary>
    /// A zero CategoryCount gives Infinity, or NaN when the numerator is also zero. The same holds
    /// for every per-category ratio.
    /// </summary>
    public double AverageFeaturesPerCategory => ((double)FeatureCount) / CategoryCount;
    public double AveragePropertiesPerCategory => ((double)PropertyCount) / CategoryCount;
    public double AverageConnectionsPerCategory => ((double)ConnectionCount) / CategoryCount;
    public double CategoryConnectionConnectivity { get; private set; }

    #endregion


    #region Category facets

    /// <summary>
    /// Get the number of non-equivalent category facets in the analyzed ontologies.
    /// </summary>
    public int CategoryFacetCount => CategoryValueCount + CategoryReferenceCount;
    /// <summary>
    /// Get the number of non-disjoint category facets in the analyzed ontologies.
    /// </summary>
    public int AnchoredCategoryFacetCount => AnchoredCategoryValueCount + AnchoredCategoryReferenceCount;
    /// <summary>
    /// Get the average number of category facets per analyzed ontology.
    /// </summary>
    public double AverageCategoryFacetsPerOntology => ((double)CategoryFacetCount) / OntologyCount;

    #region Values

    /// <summary>
    /// Get the number of non-equivalent category values in the analyzed ontologies.
    /// </summary>
    public int CategoryValueCount { get; private set; }
    /// <summary>
    /// Get the number of non-disjoint category values in the analyzed ontologies.
    /// </summary>
    public int AnchoredCategoryValueCount { get; private set; }

    public double AverageCategoryValuesPerOntology => ((double)CategoryValueCount) / OntologyCount;

    #endregion

    #region References

    /// <summary>
    /// Get the number of non-equivalent category references in the analyzed ontologies.
    /// </summary>
    public int CategoryReferenceCount { get; private set; }
    /// <summary>
    /// Get the number of non-disjoint category references in the analyzed ontologies.
    /// </summary>
    public int AnchoredCategoryReferenceCount { get; private set; }
    /// <summary>
    /// Get the average number of category references per analyzed ontology.
    /// </summary>
    public double AverageCategoryReferencesPerOntology => ((double)CategoryReferenceCount) / OntologyCount;

    #endregion

    public double AverageFacetsPerCategory => ((double)CategoryFacetCount) / CategoryCount;
    public double AverageValuesPerCategory => ((double)CategoryValueCount) / CategoryCount;
    public double AverageReferencesPerCategory => ((double)CategoryReferenceCount) / CategoryCount;
    public double CategoryReferenceConnectivity { get; private set; }

    #endregion

    #region Associations

    /// <summary>
    /// Get the number of non-equivalent associations in the analyzed ontologies.
    /// </summary>
    public int AssociationCount { get; private set; }
    /// <summary>
    /// Get the number of non-disjoint associations in the analyzed ontologies.
    /// </summary>
    public int AnchoredAssociationCount { get; private set; }
    /// <summary>
    /// Get the average number of associations per analyzed ontology.
    /// </summary>
    public double AverageAssociationsPerOntology => ((double)AssociationCount) / OntologyCount;

    public double AverageAssociationsPerCategory => ((double)AssociationCount) / CategoryCount;
    public double CategoryAssociationConnectivity { get; private set; }

    #endregion

    #region Category links

    /// <summary>
    /// Get the number of non-equivalent category links in the analyzed ontologies.
    /// </summary>
    public int CategoryLinkCount { get; private set; }
    /// <summary>
    /// Get the number of non-disjoint category links in the analyzed ontologies.
    /// </summary>
    public int AnchoredCategoryLinkCount { get; private set; }

    public double AverageCategoryLinksPerOntology => ((double)CategoryLinkCount) / OntologyCount;

    public double AverageLinksPerCategory => ((double)CategoryLinkCount) / CategoryCount;
    public double CategoryLinkConnectivity { get; private set; }

    #endregion


    /// <summary>
    /// Get the number of non-equivalent types in the analyzed ontologies.
    /// </summary>
    public int TypeCount => CategoryCount + FeatureCount;
    /// <summary>
    /// Get the number of non-disjoint types in the analyzed ontologies.
    /// </summary>
    public int AnchoredTypeCount => AnchoredCategoryCount + AnchoredFeatureCount;
    /// <summary>
    /// Get the average number of types per analyzed ontology.
    /// </summary>
    public double AverageTypesPerOntology => ((double)TypeCount) / OntologyCount;
    /// <summary>
    /// Get the rate of types per work hour.
    /// </summary>
    public double RateTypesPerHour => TypeCount / TotalWorkedTime.TotalHours;


    #region Atoms

    /// <summary>
    /// Get the number of non-equivalent atoms in the analyzed ontologies.
    /// </summary>
    public int AtomCount { get; private set; }
    /// <summary>
    /// Get the number of non-disjoint atoms in the analyzed ontologies.
    /// </summary>
    public int AnchoredAtomCount { get; private set; }
    /// <summary>
    /// Get the average number of atoms per analyzed ontology.
    /// </summary>
    public double AverageAtomsPerOntology => ((double)AtomCount) / OntologyCount;
    /// <summary>
    /// Atoms whose Type is null, counted once per identifier.
    /// </summary>
    public int CategorylessAtomCount { get; private set; }
    /// <summary>
    /// Direct instances per category, averaged over the undeduplicated category list.
    /// </summary>
    public double AverageAtomsPerCategory { get; private set; }
    public double AverageAtomsPerWord => ((double)AtomCount) / AggregateTextStatistics?.WordCount ?? double.NaN;
    public double AverageAtomsPerSentence => ((double)AtomCount) / AggregateTextStatistics?.SentenceCount ?? double.NaN;
    /// <summary>
    /// Get the rate of atoms per work hour.
    /// </summary>
    public double RateAtomsPerHour => AtomCount / TotalWorkedTime.TotalHours;

    #endregion


    #region Atom facets

    /// <summary>
    /// Get the number of non-equivalent atom facets in the analyzed ontologies.
    /// </summary>
    public int AtomFacetCount => AtomValueCount + AtomReferenceCount;
    /// <summary>
    /// Get the number of non-disjoint atom facets in the analyzed ontologies.
    /// </summary>
    public int AnchoredAtomFacetCount => AnchoredAtomValueCount + AnchoredAtomReferenceCount;
    /// <summary>
    /// Get the average number of atom facets per analyzed ontology.
    /// </summary>
    public double AverageAtomFacetsPerOntology => ((double)AtomFacetCount) / OntologyCount;

    #region Values

    /// <summary>
    /// Get the number of non-equivalent atom values in the analyzed ontologies.
    /// </summary>
    public int AtomValueCount { get; private set; }
    /// <summary>
    /// Get the number of non-disjoint atom values in the analyzed ontologies.
    /// </summary>
    public int AnchoredAtomValueCount { get; private set; }
    /// <summary>
    /// Get the average number of atom values per analyzed ontology.
    /// </summary>
    public double AverageAtomValuesPerOntology => ((double)AtomValueCount) / OntologyCount;

    #endregion

    #region References

    /// <summary>
    /// Get the number of non-equivalent atom references in the analyzed ontologies.
    /// </summary>
    public int AtomReferenceCount { get; private set; }
    /// <summary>
    /// Get the number of non-disjoint atom references in the analyzed ontologies.
    /// </summary>
    public int AnchoredAtomReferenceCount { get; private set; }
    /// <summary>
    /// Get the average number of atom references per analyzed ontology.
    /// </summary>
    public double AverageAtomReferencesPerOntology => ((double)AtomReferenceCount) / OntologyCount;

    #endregion


    /// <summary>
    /// A zero AtomCount gives Infinity or NaN. The same holds for the per-atom ratios below.
    /// </summary>
    public double AverageFacetsPerAtom => ((double)AtomFacetCount) / AtomCount;
    public double AverageValuesPerAtom => ((double)AtomValueCount) / AtomCount;
    public double AverageReferencesPerAtom => ((double)AtomReferenceCount) / AtomCount;
    public double AtomReferenceConnectivity { get; private set; }

    #endregion

    /// <summary>
    /// Get the number of non-equivalent atom links in the analyzed ontologies.
    /// </summary>
    public int AtomLinkCount { get; private set; }
    /// <summary>
    /// Get the number of non-disjoint atom links in the analyzed ontologies.
    /// </summary>
    public int AnchoredAtomLinkCount { get; private set; }
    public double AverageAtomLinksPerOntology => ((double)AtomLinkCount) / OntologyCount;

    public double AverageLinksPerAtom => ((double)AtomLinkCount) / AtomCount;
    public double AtomLinkConnectivity { get; private set; }


    #region Individuals

    /// <summary>
    /// Get the number of non-equivalent individuals in the analyzed ontologies.
    /// </summary>
    public int InstanceCount => AtomCount + FacetCount;
    /// <summary>
    /// Get the number of non-disjoint individuals in the analyzed ontologies.
    /// </summary>
    public int AnchoredInstanceCount => AnchoredAtomCount + AnchoredFacetCount;
    /// <summary>
    /// Get the average number of individuals per analyzed ontology.
    /// </summary>
    public double AverageInstancesPerOntology => ((double)InstanceCount) / OntologyCount;
    /// <summary>
    /// Get the rate of individuals per work hour.
    /// </summary>
    public double RateInstancesPerHour => InstanceCount / TotalWorkedTime.TotalHours;

    #endregion

    #region Entities

    /// <summary>
    /// Get the number of non-equivalent entities in the analyzed ontologies.
    /// </summary>
    public int EntityCount => AtomCount + CategoryCount;
    /// <summary>
    /// Get the number of non-disjoint entities in the analyzed ontologies.
    /// </summary>
    public int AnchoredEntityCount => AnchoredAtomCount + AnchoredCategoryCount;
    /// <summary>
    /// Get the average number of entities per analyzed ontology.
    /// </summary>
    public double AverageEntitiesPerOntology => ((double)EntityCount) / OntologyCount;
    /// <summary>
    /// Get the number of non-equivalent temporally qualified entities in the analyzed ontologies.
    /// </summary>
    public int TemporallyQualifiedEntityCount { get; private set; }
    /// <summary>
    /// Get the number of non-equivalent subjectively qualified entities in the analyzed ontologies.
    /// </summary>
    public int SubjectivelyQualifiedEntityCount { get; private set; }
    public double AverageEntitiesPerWord => ((double)EntityCount) / AggregateTextStatistics?.WordCount ?? double.NaN;
    public double AverageEntitiesPerSentence => ((double)EntityCount) / AggregateTextStatistics?.SentenceCount ?? double.NaN;
    /// <summary>
    /// Get the rate of entities per work hour.
    /// </summary>
    public double RateEntitiesPerHour => EntityCount / TotalWorkedTime.TotalHours;

    #endregion
    

    #region Facets

    /// <summary>
    /// Get the number of non-equivalent facets in the analyzed ontologies.
    /// </summary>
    public int FacetCount => ValueCount + ReferenceCount;
    /// <summary>
    /// Get the number of non-disjoint facets in the analyzed ontologies.
    /// </summary>
    public int AnchoredFacetCount => AnchoredValueCount + AnchoredReferenceCount;
    /// <summary>
    /// Get the average number of facets per analyzed ontology.
    /// </summary>
    public double AverageFacetsPerOntology => ((double)FacetCount) / OntologyCount;
    /// <summary>
    /// Instances per property or connection, taken together over every feature of every listed
    /// category.
    /// </summary>
    public double AverageFacetsPerFeature { get; private set; }
    /// <summary>
    /// Get the number of non-equivalent temporally qualified facets in the analyzed ontologies.
    /// </summary>
    public int TemporallyQualifiedFacetCount => TemporallyQualifiedValueCount + TemporallyQualifiedReferenceCount;
    /// <summary>
    /// Get the number of non-equivalent subjectively qualified facets in the analyzed ontologies.
    /// </summary>
    public int SubjectivelyQualifiedFacetCount => SubjectivelyQualifiedValueCount + SubjectivelyQualifiedReferenceCount;
    /// <summary>
    /// Each part is deduplicated separately, so items with the same identifier in different groups
    /// are counted in each group.
    /// </summary>
    public double AverageFacetsPerEntity => ((double)FacetCount) / EntityCount;

    #region Values

    /// <summary>
    /// Get the number of non-equivalent values in the analyzed ontologies.
    /// </summary>
    public int ValueCount => AtomValueCount + CategoryValueCount;
    /// <summary>
    /// Get the number of non-disjoint values in the analyzed ontologies.
    /// </summary>
    public int AnchoredValueCount => AnchoredAtomValueCount + AnchoredCategoryValueCount;
    public double AverageValuesPerOntology => ((double)ValueCount) / OntologyCount;
    /// <summary>
    /// Instances per property, averaged over the undeduplicated property list.
    /// </summary>
    public double AverageValuesPerProperty { get; private set; }
    /// <summary>
    /// Get the number of non-equivalent temporally qualified values in the analyzed ontologies.
    /// </summary>
    public int TemporallyQualifiedValueCount { get; private set; }
    /// <summary>
    /// Get the number of non-equivalent subjectively qualified values in the analyzed ontologies.
    /// </summary>
    public int SubjectivelyQualifiedValueCount { get; private set; }
    public double AverageValuesPerEntity => ((double)ValueCount) / EntityCount;

    #endregion

    #region References

    /// <summary>
    /// Get the number of non-equivalent references in the analyzed ontologies.
    /// </summary>
    public int ReferenceCount => AtomReferenceCount + CategoryReferenceCount;
    /// <summary>
    /// Get the number of non-disjoint references in the analyzed ontologies.
    /// </summary>
    public int AnchoredReferenceCount => AnchoredAtomReferenceCount + AnchoredCategoryReferenceCount;
    /// <summary>
    /// Get the average number of references per analyzed ontology.
    /// </summary>
    public double AverageReferencesPerOntology => ((double)ReferenceCount) / OntologyCount;
    /// <summary>
    /// Instances per connection, averaged over the undeduplicated connection list.
    /// </summary>
    public double AverageReferencesPerConnection { get; private set; }
    /// <summary>
    /// Get the number of non-equivalent temporally qualified references in the analyzed ontologies.
    /// </summary>
    public int TemporallyQualifiedReferenceCount { get; private set; }
    /// <summary>
    /// Get the number of non-equivalent subjectively qualified references in the analyzed ontologies.
    /// </summary>
    public int SubjectivelyQualifiedReferenceCount { get; private set; }
    public double AverageReferencesPerEntity => ((double)ReferenceCount) / EntityCount;
    public double EntityReferenceConnectivity { get; private set; }

    #endregion

    #endregion

    #region Links

    /// <summary>
    /// Get the number of non-equivalent links in the analyzed ontologies.
    /// </summary>
    public int LinkCount { get; private set; }
    /// <summary>
    /// Get the number of non-disjoint links in the analyzed ontologies.
    /// </summary>
    public int AnchoredLinkCount { get; private set; }
    /// <summary>
    /// Get the average number of links per analyzed ontology.
    /// </summary>
    public double AverageLinksPerOntology => ((double)LinkCount) / OntologyCount;
    /// <summary>
    /// EntityCount is atoms plus categories. Zero entities gives Infinity or NaN.
    /// </summary>
    public double AverageLinksPerEntity => ((double)LinkCount) / EntityCount;
    /// <summary>
    /// Instances per association, averaged over the undeduplicated association list.
    /// </summary>
    public double AverageLinksPerAssociation { get; private set; }
    public double EntityLinkConnectivity { get; private set; }

    #endregion

    #region Concepts

    /// <summary>
    /// Get the number of non-equivalent concepts in the analyzed ontologies.
    /// </summary>
    
    public int ConceptCount => EntityCount + FacetCount + FeatureCount + AssociationCount + LinkCount;

    /// <summary>
    /// Get the unmber of non-disjoint concepts in the analyzed ontologies.
    /// </summary>
    public int AnchoredConceptCount => AnchoredEntityCount + AnchoredFacetCount + AnchoredFeatureCount + AnchoredAssociationCount + AnchoredLinkCount;
    /// <summary>
    /// Get the average number of concepts per analyzed ontology.
    /// </summary>
    public double AverageConceptsPerOntology => ((double)ConceptCount) / OntologyCount;
    /// <summary>
    /// Get the rate of concepts per work hour.
    /// </summary>
    public double RateConceptsPerHour => ConceptCount / TotalWorkedTime.TotalHours;

    #endregion

    #region Denotations

    /// <summary>
    /// Get the number of non-equivalent denotations in the analyzed ontologies.
    /// </summary>
    public int DenotationCount { get; private set; }
    /// <summary>
    /// Dividing by a zero OntologyCount is not reached, because collection already throws on an
    /// empty set.
    /// </summary>
    public double AverageDenotationsPerOntology => ((double)DenotationCount) / OntologyCount;
    public double AverageDenotationsPerWord => ((double)DenotationCount) / AggregateTextStatistics?.WordCount ?? double.NaN;
    public double AverageDenotationsPerSentence => ((double)DenotationCount) / AggregateTextStatistics?.SentenceCount ?? double.NaN;
    /// <summary>
    /// Get the rate of denotations per work hour.
    /// </summary>
    public double RateDenotationsPerHour => DenotationCount / TotalWorkedTime.TotalHours;

    #endregion

    /// <summary>
    /// Fills every stored statistic from Datasets. Computed properties read these fields, so their
    /// values are only meaningful after this method has run.
    /// </summary>
    protected override void DoCollect()
    {

        // Only ontologies with non-empty text in a known language feed the text statistics. The
        // per-word and per-sentence ratios still divide counts from all ontologies by this
        // subset's words or sentences. For example, 300 terms from three ontologies over 1,500
        // words taken from two of them gives 0.2 terms per word.
        var ats = new AggregateTextStatistics(Datasets
            .Where(on => !on.TextContent.IsEmpty && on.TextContent.Language is not Language.Unknown)
            .Select(on => on.TextContent), IgnoreTextTokens);
        // Collect has to run before the instance is published, so the per-word and per-sentence
        // ratios never see half-built text statistics.
        ats.Collect();
        AggregateTextStatistics = ats;

        OntologyCount = Datasets.Count();
        // Average throws InvalidOperationException on an empty dataset set, so collecting zero
        // ontologies stops here.
        AverageAnalystsPerOntology = Datasets.Average(on => on.EmbeddedTeam.Analysts.Count);
        // Enumerable.Sum over long is checked and throws OverflowException if the summed ticks
        // exceed Int64.
        TotalWorkedTime = TimeSpan.FromTicks(Datasets.Sum(on => on.EmbeddedTeam.TotalWorkedTime.Ticks));
        // Divides in double and rounds back to ticks. For example, 10 hours over 3 ontologies
        // gives 3 hours 20 minutes. A NaN quotient would make Convert.ToInt64 throw.
        AverageWorkedTimePerOntology = TimeSpan.FromTicks(Convert.ToInt64(((double)TotalWorkedTime.Ticks) / OntologyCount));

        // Each sequence is materialized once so the many Where and DistinctBy passes below do not
        // re-enumerate the datasets. These lists keep duplicates; deduplication happens per count.
        var entities = Datasets.SelectMany(on => on.Entities).ToList();
        var entityValues = entities.SelectMany(en => en.OwnedValues).ToList();
        var entityReferences = entities.SelectMany(en => en.OwnedReferences).ToList();
        var links = Datasets.SelectMany(on => on.Links).ToList();
        var categories = Datasets.SelectMany(on => on.Categories).ToList();
        var catValues = categories.SelectMany(cat => cat.OwnedValues).ToList();
        var catReferences = categories.SelectMany(cat => cat.OwnedReferences).ToList();
        // Links are split by the owner of their primary reference. A link whose owner is neither a
        // Category nor an Atom is counted only in LinkCount.
        var catLinks = Datasets.SelectMany(on => on.Links).Where(lk => lk.PrimaryReference.OwnerEntity is Category).ToList();
        // Built from the undeduplicated category list, so features of a category that appears in
        // several ontologies are listed once per appearance.
        var properties = Datasets.SelectMany(on => on.Categories).SelectMany(cat => cat.OwnedProperties).ToList();
        var connections = Datasets.SelectMany(on => on.Categories).SelectMany(cat => cat.OwnedConnections).ToList();
        var associations = Datasets.SelectMany(on => on.Associations).ToList();
        var atoms = Datasets.SelectMany(on => on.Atoms).ToList();
        var atomValues = atoms.SelectMany(at => at.OwnedValues).ToList();
        var atomReferences = atoms.SelectMany(at => at.OwnedReferences).ToList();
        var atomLinks = Datasets.SelectMany(on => on.Links).Where(lk => lk.PrimaryReference.OwnerEntity is Atom).ToList();

        TermCount = Datasets.SelectMany(on => on.Terms).Count();
        // Counts terms per list across all ontologies. Zero term lists gives Infinity, or NaN if
        // there are also no terms.
        AverageTermsPerList = ((double)TermCount) / Datasets.SelectMany(on => on.TermLists).Count();
        TermOccurrenceCount = Datasets.SelectMany(on => on.TermOccurrences).Count();

        // DistinctBy on Identifier makes an item shared by several ontologies count once. This is
        // what the "non-equivalent" counts mean. The anchored variants first keep only items with
        // a non-null Anchor, then deduplicate.
        CategoryCount = categories.DistinctBy(cat => cat.Identifier).Count();
        AnchoredCategoryCount = categories.Where(cat => cat.Anchor is not null).DistinctBy(cat => cat.Identifier).Count();
        RootCategoryCount = categories.Where(cat => cat.IsRoot).DistinctBy(cat => cat.Identifier).Count();
        // A category counts as a leaf when its SubTypes collection is empty.
        LeafCategoryCount = categories.Where(cat => cat.SubTypes.Count == 0).DistinctBy(cat => cat.Identifier).Count();
        // High order categories are those whose own Type is set.
        HighOrderCategoryCount = categories.Where(cat => cat.Type is not null).DistinctBy(cat => cat.Identifier).Count();
        PropertyCount = properties.DistinctBy(py => py.Identifier).Count();
        AnchoredPropertyCount = properties.Where(py => py.Anchor is not null).DistinctBy(py => py.Identifier).Count();
        ConnectionCount = connections.DistinctBy(cn => cn.Identifier).Count();
        AnchoredConnectionCount = connections.Where(cn => cn.Anchor is not null).DistinctBy(cn => cn.Identifier).Count();
        CategoryValueCount = catValues.DistinctBy(va => va.Identifier).Count();
        AnchoredCategoryValueCount = catValues.Where(va => va.Anchor is not null).DistinctBy(va => va.Identifier).Count();
        CategoryReferenceCount = catReferences.DistinctBy(rf => rf.Identifier).Count();
        AnchoredCategoryReferenceCount = catReferences.Where(rf => rf.Anchor is not null).DistinctBy(rf => rf.Identifier).Count();
        CategoryLinkCount = catLinks.DistinctBy(lk => lk.Identifier).Count();
        AnchoredCategoryLinkCount = catLinks.Where(lk => lk.Anchor is not null).DistinctBy(lk => lk.Identifier).Count();
        
        // Max throws on an empty sequence, so it is skipped when there are no categories.
        // MaximumCategoryDepth then keeps its current value, which is 0 on a first collection.
        if (CategoryCount > 0) {
            MaximumCategoryDepth = categories.Max(cat => cat.Depth);
        }
        // Unlike the counts, these averages run over the undeduplicated lists, so an item present
        // in several ontologies weighs once per appearance.
        AverageCategoryDepth = categories.AverageValues(cat => cat.Depth);
        AverageSubTypesPerCategory = categories.AverageValues(cat => cat.SubTypes.Count);
        AverageAtomsPerCategory = categories.AverageValues(cat => cat.DirectInstances.Count);
        AverageValuesPerProperty = properties.AverageValues(py => py.Instances.Count);
        AverageReferencesPerConnection = connections.AverageValues(an => an.Instances.Count);
        // Only Property and Connection are handled. Any other feature type throws
        // InvalidOperationException and aborts the whole collection.
        AverageFacetsPerFeature = categories.SelectMany(cat => cat.OwnedFeatures).AverageValues(fea => fea switch {
            Property py => py.Instances.Count,
            Connection cn => cn.Instances.Count,
            _ => throw new InvalidOperationException("Unknown feature type '"+fea.GetType().Name+"'.")
        });
        AverageLinksPerAssociation = associations.AverageValues(asn => asn.Instances.Count);

        AssociationCount = associations.DistinctBy(an => an.Identifier).Count();
        AnchoredAssociationCount = associations.Where(an => an.Anchor is not null).DistinctBy(an => an.Identifier).Count();

        AtomCount = atoms.DistinctBy(at => at.Identifier).Count();
        AnchoredAtomCount = atoms.Where(at => at.Anchor is not null).DistinctBy(at => at.Identifier).Count();
        // Categoryless atoms are atoms whose Type is null.
        CategorylessAtomCount = atoms.Where(at => at.Type is null).DistinctBy(at => at.Identifier).Count();
        AtomValueCount = atomValues.DistinctBy(va => va.Identifier).Count();
        AnchoredAtomValueCount = atomValues.Where(at => at.Anchor is not null).DistinctBy(va => va.Identifier).Count();
        AtomReferenceCount = atomReferences.DistinctBy(rf => rf.Identifier).Count();
        AnchoredAtomReferenceCount = atomReferences.Where(rf => rf.Anchor is not null).DistinctBy(rf => rf.Identifier).Count();
        AtomLinkCount = atomLinks.DistinctBy(lk => lk.Identifier).Count();
        AnchoredAtomLinkCount = atomLinks.Where(lk => lk.Anchor is not null).DistinctBy(lk => lk.Identifier).Count();

        LinkCount = links.DistinctBy(lk => lk.Identifier).Count();
        AnchoredLinkCount = links.Where(lk => lk.Anchor is not null).DistinctBy(lk => lk.Identifier).Count();

        // Compared by != against string.Empty, so a null qualifier counts as qualified. These
        // qualified counts use values and references owned by entities, not the separate atom and
        // category lists.
        TemporallyQualifiedEntityCount = entities.Where(en => en.ExistenceTemporalQualifier != string.Empty).DistinctBy(en => en.Identifier).Count();
        SubjectivelyQualifiedEntityCount = entities.Where(en => en.ExistenceSubjectiveQualifier != string.Empty).DistinctBy(en => en.Identifier).Count();
        TemporallyQualifiedValueCount = entityValues.Where(va => va.PredicationTemporalQualifier != string.Empty).DistinctBy(va => va.Identifier).Count();
        SubjectivelyQualifiedValueCount = entityValues.Where(va => va.PredicationSubjectiveQualifier != string.Empty).DistinctBy(va => va.Identifier).Count();
        TemporallyQualifiedReferenceCount = entityReferences.Where(rf => rf.PredicationTemporalQualifier != string.Empty).DistinctBy(rf => rf.Identifier).Count();
        SubjectivelyQualifiedReferenceCount = entityReferences.Where(rf => rf.PredicationSubjectiveQualifier != string.Empty).DistinctBy(rf => rf.Identifier).Count();

        // The arguments are always given as item count first, then node count. Connections and
        // references use the one-directional formula; associations and links use the
        // two-directional one.
        CategoryConnectionConnectivity = ComputeUniDiConnectivity(ConnectionCount, CategoryCount);
        CategoryReferenceConnectivity = ComputeUniDiConnectivity(CategoryReferenceCount, CategoryCount);
        EntityReferenceConnectivity = ComputeUniDiConnectivity(ReferenceCount, EntityCount);
        AtomReferenceConnectivity = ComputeUniDiConnectivity(AtomReferenceCount, AtomCount);
        CategoryAssociationConnectivity = ComputeBiDiConnectivity(AssociationCount, CategoryCount);
        CategoryLinkConnectivity = ComputeBiDiConnectivity(CategoryLinkCount, CategoryCount);
        AtomLinkConnectivity = ComputeBiDiConnectivity(AtomLinkCount, AtomCount);
        EntityLinkConnectivity = ComputeBiDiConnectivity(LinkCount, EntityCount);
        
        // Terms, term occurrences and denotations are not deduplicated, so shared items count once
        // per ontology.
        DenotationCount = Datasets.SelectMany(on => on.Denotations).Count();
    }
}
