/*
 * Counts how often the concepts and categories of a model's embedded ontology are referred to by
 * denotations in its locutions, optionally narrowed to one speaker or to speakers linked to one
 * agent. Analyse fills four result dictionaries in one pass over the concepts, then two passes
 * over the categories: the first sums a category's own, feature, instance and facet counts, the
 * second adds the totals of its descendants. Changing any filter empties the results, and the
 * Compose methods turn the current results into tab-separated text tables.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Argumentation = Eldevia.LogosLink.ArgumentationEngine;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Denotation;

/// <summary>
/// Results are empty dictionaries until Analyse fills them; they are read through the result
/// properties or the Compose methods.
/// </summary>
public class DenotationAnalyser : DatasetAnalyser<ArgumentationModel>
{
    #region Constructors

    public DenotationAnalyser(ArgumentationModel arm) : base(arm)
    {
        // The filters are set before Prepare because each setter empties the results.
        Speaker = null;
        Agent = null;
        IsCaseSensitive = false;

        Prepare();
    }

    #endregion

    #region Parameters

    private Speaker m_sp;
    /// <summary>
    /// When set, only locutions whose speaker equals this one are analysed; setting it, even to the
    /// same value, discards all results.
    /// </summary>
    public Speaker Speaker
    {
        get => m_sp;
        set
        {
            m_sp = value;
            CleanUpResults();
        }
    }

    private Agent m_ag;
    /// <summary>
    /// When set, only locutions whose speaker is linked to an agent with this agent's identifier
    /// are analysed; together with Speaker, both conditions must hold.
    /// </summary>
    public Agent Agent
    {
        get => m_ag;
        set
        {
            m_ag = value;
            CleanUpResults();
        }
    }

    private bool m_bIsCaseSensitive;
    /// <summary>
    /// Chooses whether term texts that differ only in case are counted as separate terms; setting
    /// it also discards the results.
    /// </summary>
    public bool IsCaseSensitive
    {
        get => m_bIsCaseSensitive;
        set
        {
            m_bIsCaseSensitive = value;
            CleanUpResults();
        }
    }

    #endregion

    #region Results

    /// <summary>
    /// For each concept, the locutions holding denotations that target it, mapped to those
    /// denotations; a concept with no denotations still gets an empty inner dictionary.
    /// </summary>
    private Dictionary<Concept, IReadOnlyDictionary<Argumentation.Locution, IEnumerable<Argumentation.Denotation>>>? m_dicReferringDenotations;
    public IReadOnlyDictionary<Concept, IReadOnlyDictionary<Argumentation.Locution, IEnumerable<Argumentation.Denotation>>>? ReferringDenotations => m_dicReferringDenotations;

    /// <summary>
    /// For each concept, its number of denotations and the number of distinct locutions holding
    /// them.
    /// </summary>
    private Dictionary<Concept, DenotationRecord>? m_dicConceptCounts;
    public IReadOnlyDictionary<Concept, DenotationRecord>? ConceptCounts => m_dicConceptCounts;

    /// <summary>
    /// Own sums a category with its features, direct instances and their facets; Aggregate adds the
    /// Own counts of all descendants.
    /// </summary>
    private Dictionary<Category, (DenotationRecord Own, DenotationRecord Aggregate)>? m_dicCategoryCounts;
    public IReadOnlyDictionary<Category, (DenotationRecord Own, DenotationRecord Aggregate)>? CategoryCounts => m_dicCategoryCounts;

    /// <summary>
    /// Per concept, denotation text mapped to counts, with keys compared by the case rule chosen
    /// through IsCaseSensitive.
    /// </summary>
    private Dictionary<Concept, IReadOnlyDictionary<string, DenotationRecord>>? m_dicTermCounts;
    public IReadOnlyDictionary<Concept, IReadOnlyDictionary<string, DenotationRecord>>? TermCounts => m_dicTermCounts;

    /// <summary>
    /// Writes one row per denotation, ordered by concept id, then locution id, then denotation id,
    /// so the output is stable between runs.
    /// </summary>
    public string ComposeReferringDenotationsTable()
    {
        TextTableBuilder ttb = new("\t");

        ttb.AddColumns(new[] { "Concept Key", "Concept Identifier", "Concept Text" });
        ttb.AddColumns(new[] { "Locution Key", "Locution Content" });
        ttb.AddColumns(new[] { "Denotation Range", "Denotation Content" });

        foreach ((Concept co, var dicLocutionToDenotations) in m_dicReferringDenotations.OrderBy(kvp => kvp.Key.Id))
        {
            foreach ((Argumentation.Locution loc, var denotations) in dicLocutionToDenotations.OrderBy(kvp => kvp.Key.Id))
            {
                foreach (Argumentation.Denotation den in denotations.OrderBy(den => den.Id))
                {
                    ttb.BeginRow();
                    ttb.AddRowItems(new[] { co.Key, co.Identifier, co.SimpleText });
                    ttb.AddRowItems(new[] { loc.Key, loc.Content });
                    ttb.AddRowItems(new[] { den.RangeInLocution.AsSerialisable, den.Content });
                    ttb.EndRow();
                }
            }
        }

        return ttb.Text;
    }

    public string ComposeConceptCountsTable()
    {
        TextTableBuilder ttb = new("\t");

        ttb.AddColumns(new[] { "Concept Key", "Concept Identifier", "Concept Text" });
        ttb.AddColumns(new[] { "Denotation Count", "Locution Count" });

        foreach ((Concept co, DenotationRecord den) in m_dicConceptCounts.OrderBy(kvp => kvp.Key.Id))
        {
            ttb.BeginRow();
            ttb.AddRowItems(new[] { co.Key, co.Identifier, co.SimpleText });
            ttb.AddRowItems(new[] { DataConversion.Int32ToTextCount(den.DenotationCount), DataConversion.Int32ToTextCount(den.LocutionCount) });
            ttb.EndRow();
        }

        return ttb.Text;
    }

    public string ComposeCategoryCountsTable()
    {
        TextTableBuilder ttb = new("\t");

        ttb.AddColumns(new[] { "Category Key", "Category Identifier", "Category Name" });
        ttb.AddColumns(new[] { "Own Denotation Count", "Own Locution Count" });
        ttb.AddColumns(new[] { "Accumulated Denotation Count", "Accumulated Locution Count" });

        foreach ((Category ca, (DenotationRecord own, DenotationRecord agg)) in m_dicCategoryCounts.OrderBy(kvp => kvp.Key.Id))
        {
            ttb.BeginRow();
            ttb.AddRowItems(new[] { ca.Key, ca.Identifier, ca.Name });
            ttb.AddRowItems(new[] { DataConversion.Int32ToTextCount(own.DenotationCount), DataConversion.Int32ToTextCount(own.LocutionCount) });
            ttb.AddRowItems(new[] { DataConversion.Int32ToTextCount(agg.DenotationCount), DataConversion.Int32ToTextCount(agg.LocutionCount) });
            ttb.EndRow();
        }

        return ttb.Text;
    }

    public string ComposeTermCountsTable()
    {
        TextTableBuilder ttb = new("\t");

        ttb.AddColumns(new[] { "Concept Key", "Concept Identifier", "Concept Text" });
        ttb.AddColumns(new[] { "Term" });
        ttb.AddColumns(new[] { "Denotation Count", "Locution Count" });

        foreach ((Concept co, var dicTermToRecord) in m_dicTermCounts.OrderBy(kvp => kvp.Key.Id))
        {
            // Terms are sorted by their text within each concept.
            foreach ((string strTerm, DenotationRecord den) in dicTermToRecord.OrderBy(kvp => kvp.Key))
            {
                ttb.BeginRow();
                ttb.AddRowItems(new[] { co.Key, co.Identifier, co.SimpleText });
                ttb.AddRowItems(new[] { strTerm });
                ttb.AddRowItems(new[] { DataConversion.Int32ToTextCount(den.DenotationCount), DataConversion.Int32ToTextCount(den.LocutionCount) });
                ttb.EndRow();
            }
        }

        return ttb.Text;
    }

    #endregion

    #region Execution

    /// <summary>
    /// Replaces rather than clears the dictionaries, so views handed out earlier keep the old
    /// results.
    /// </summary>
    protected override void CleanUpResults()
    {
        base.CleanUpResults();

        m_dicReferringDenotations = new();
        m_dicConceptCounts = new();
        m_dicCategoryCounts = new();
        m_dicTermCounts = new();
    }

    protected override bool Analyse()
    {
        if (Dataset.EmbeddedOntology is null)
        {
            FailMessage = "The model has no embedded ontology, so the analytics cannot be carried out.";
            return false;
        }

        // With the ignore-case comparer, "Tree" and "tree" fall into one term group keyed by the
        // first text seen.
        StringComparer comparer = IsCaseSensitive ? StringComparer.InvariantCulture : StringComparer.InvariantCultureIgnoreCase;

        var colCo = Dataset.EmbeddedOntology.Concepts;
        var colCa = Dataset.EmbeddedOntology.Categories;
        IEnumerable<Locution> locs = Dataset.Locutions;
        if (Speaker is not null)
            locs = locs.Where(loc => loc.Speaker == Speaker);
        if (Agent is not null)
            locs = locs.Where(loc => loc.Speaker.LinkedAgents.Any(ag => ag.Identifier == Agent.Identifier));
        // Materialised once, so the filters are not re-run for every concept.
        var lstLocs = locs.ToList();
        // One step per concept and one per category in each of the two category passes, matching
        // the three loops below.
        StartProgressReporting((colCo.Count) + (colCa.Count) * 2);

        int iProgress = 0;
        foreach (Concept con in colCo)
        {
            // Distinct drops a denotation reached twice; grouping by owner then gives the locution
            // count as the number of groups.
            var lstDenotations = lstLocs.SelectMany(loc => loc.Denotations.Where(den => den.Target == con)).Distinct().ToList();
            var dicLocutionToDenotations = lstDenotations.GroupBy(den => den.OwnerLocution).ToDictionary(grp => grp.Key, grp => (IEnumerable<Argumentation.Denotation>)new List<Argumentation.Denotation>(grp));
            m_dicReferringDenotations!.Add(con, dicLocutionToDenotations);

            // For example, three denotations spread over two locutions give (3, 2).
            DenotationRecord drcConcept = new(lstDenotations.Count, dicLocutionToDenotations.Count);
            m_dicConceptCounts!.Add(con, drcConcept);

            // Each term record counts its denotations and the distinct locutions they appear in.
            Dictionary<string, DenotationRecord> dicTermToRecord = lstDenotations.GroupBy(den => den.Content, comparer).ToDictionary(grp => grp.Key, grp => new DenotationRecord(grp.Count(), grp.DistinctBy(den => den.OwnerLocution).Count()), comparer);
            m_dicTermCounts!.Add(con, dicTermToRecord);

            ReportProgress(++iProgress);
        }

        foreach (Category ca in Dataset.EmbeddedOntology.Categories)
        {
            // The category is looked up among the concept counts; one without an entry starts from
            // zero.
            if (m_dicConceptCounts!.TryGetValue(ca, out DenotationRecord drCategory) is false)
                drCategory = new(0, 0);
            // Own is the category's count plus its owned features plus each direct instance with
            // all its facets, skipping any not counted; e.g. (2,1) for the category, a feature
            // (3,2) and an instance (1,1) with one facet (4,3) give (10,7). Locution counts are
            // summed, so a locution shared by several of these is counted once for each.
            drCategory = DenotationRecord.Aggregate(drCategory, ca.OwnedFeatures.Where(m_dicConceptCounts.ContainsKey).Select(fea => m_dicConceptCounts[fea]));
            drCategory = DenotationRecord.Aggregate(drCategory, ca.DirectInstances.Where(m_dicConceptCounts.ContainsKey).Select(en => DenotationRecord.Aggregate(m_dicConceptCounts[en], en.AllFacets.Where(fa => m_dicConceptCounts.ContainsKey(fa)).Select(fa => m_dicConceptCounts[fa]))));

            // The aggregate is a placeholder until the second pass, which needs every category's
            // Own count first.
            m_dicCategoryCounts!.Add(ca, (drCategory, new(0, 0)));

            ReportProgress(++iProgress);
        }
        foreach (Category ca in Dataset.EmbeddedOntology.Categories)
        {
            IEnumerable<Category> cas = ca.GetDescendants();
            // Adds the Own counts of all descendants; the indexer expects each descendant to have
            // been entered by the first pass.
            DenotationRecord drAggregate = DenotationRecord.Aggregate(m_dicCategoryCounts[ca].Own, cas.Select(caDescendant => m_dicCategoryCounts[caDescendant].Own));
            m_dicCategoryCounts[ca] = (m_dicCategoryCounts[ca].Own, drAggregate);
            ReportProgress(++iProgress);
        }

        EndProgressReporting();

        return true;
    }

    #endregion
}
