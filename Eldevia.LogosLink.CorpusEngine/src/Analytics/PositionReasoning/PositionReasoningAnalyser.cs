/*
 * Gathers, per position of the reference context, the reasoning records that per-model analysers
 * find in the corpus's argumentation and agency models. Analyse runs one sub-analyser per model
 * that has an embedded context, then maps each returned position onto the reference-context
 * position with the same identifier. Records are copied into three per-position stores:
 * argumentation trees, agency lists, and an aggregated tree holding the same record objects from
 * both. Changing Agent discards all results, and Prepare must have set the reference context
 * before Analyse can succeed. The two Compose methods render the stored results as tab-separated
 * tables ordered by position Id.
 */
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

using ArgumentationPositionReasoningAnalyser = Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionReasoning.PositionReasoningAnalyser;
using ArgumentationModelPositionReasoningRecord = Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionReasoning.PositionReasoningRecord;
using ArgumentationModelPrimaryRecord = Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionReasoning.PrimaryPositionReasoningRecord;
using ArgumentationModelSecondaryRecord = Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionReasoning.SecondaryPositionReasoningRecord;
using AgencyModelPositionReasoningAnalyser = Eldevia.LogosLink.AgencyEngine.Analytics.PositionReasoning.PositionReasoningAnalyser;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.PositionReasoning;

/// <summary>
/// Gathers, per position of the reference context, the reasoning found in the argumentation and
/// agency models of the active documents: the propositions adhering to the position with the
/// inferences and conflicts feeding them, and the response parts adhering to it.
/// </summary>
public class PositionReasoningAnalyser : CorpusAnalyser
{
    /// <summary>
    /// Backing field for Agent; it is passed on to every sub-analyser created in Analyse.
    /// </summary>
    private Agent? m_ag;
    /// <summary>
    /// Root nodes hold primary records and their descendants hold secondary records, copying the
    /// tree shape returned by the argumentation analyser.
    /// </summary>
    private Dictionary<Position, DataTree<ArgumentationPositionReasoningRecord>> m_dicArgumentationModelResults;
    private Dictionary<Position, List<AgencyPositionReasoningRecord>> m_dicAgencyModelResults;
    /// <summary>
    /// Holds the same record instances as the other two stores. Per position, the argumentation
    /// trees of every document come first, followed by agency records as childless root nodes.
    /// </summary>
    private Dictionary<Position, DataTree<PositionReasoningRecord>> m_dicAggregatedResults;

    public PositionReasoningAnalyser(Corpus cor) : base(cor)
    {
        // Assigning through the property runs CleanUpResults, which is where this class first
        // assigns the three result dictionaries and resets both counts.
        Agent = null;
        Prepare();
    }

    /// <summary>
    /// The agent of the reference context whose reasoning is gathered, or null for all.
    /// </summary>
    public Agent? Agent
    {
        get => m_ag;
        set
        {
            m_ag = value;
            // Any assignment clears the results, even one that repeats the current agent.
            CleanUpResults();
        }
    }

    public int ArgumentationModelCount { get; private set; }

    public int AgencyModelCount { get; private set; }

    public IReadOnlyDictionary<Position, DataTree<ArgumentationPositionReasoningRecord>> ArgumentationModelPositionReasoningResults => m_dicArgumentationModelResults;

    /// <summary>
    /// Builds a new dictionary on every access, but the lists inside it are the stored ones cast to
    /// IReadOnlyList, not copies.
    /// </summary>
    public IReadOnlyDictionary<Position, IReadOnlyList<AgencyPositionReasoningRecord>> AgencyModelPositionReasoningResults =>
        m_dicAgencyModelResults.ToDictionary(kvp => kvp.Key, kvp => (IReadOnlyList<AgencyPositionReasoningRecord>)kvp.Value);

    public IReadOnlyDictionary<Position, DataTree<PositionReasoningRecord>> AggregatedPositionReasoningResults => m_dicAggregatedResults;

    /// <inheritdoc/>
    public override void Prepare()
    {
        base.Prepare();
        // A null reference context makes Analyse fail before any model is examined.
        ReferenceContext = Dataset.GetReferenceContext();
    }

    /// <summary>
    /// Composes a tab-separated table with a row for each argumentation record; child records
    /// follow their parent with the position columns left blank.
    /// </summary>
    public string ComposeArgumentationPositionReasoningTable(int pbk = 2)
    {
        var ttb = new TextTableBuilder("\t");
        ttb.AddColumns("Position Key", "Position Identifier", "Position Statement");
        ttb.AddColumns("Document Key", "Relationship", "Relation Key");
        ttb.AddColumns("Proposition Key", "Proposition Content", "Proposition Cogency", "Proposition Relative Cogency");
        // Positions are written in ascending Id order, not in the order they were added during
        // analysis.
        foreach (var kvp in m_dicArgumentationModelResults.OrderBy(kvp => kvp.Key.Id))
        {
            foreach (DataTreeNode<ArgumentationPositionReasoningRecord> tno in kvp.Value.RootNodes)
            {
                ComposeArgumentationPositionReasoningTable_AddRows(ttb, kvp.Key, tno, pbk);
            }
        }
        return ttb.Text;
    }

    private static void ComposeArgumentationPositionReasoningTable_AddRows(TextTableBuilder ttb, Position? po, DataTreeNode<ArgumentationPositionReasoningRecord> tno, int iDecimalDigits)
    {
        ArgumentationPositionReasoningRecord aprr = tno.Content;
        ttb.BeginRow();
        // A null position yields three empty cells, which is how child rows leave the position
        // columns blank.
        ttb.AddRowItems(po?.Key ?? string.Empty, po?.Identifier ?? string.Empty, po?.Statement ?? string.Empty);
        // Only secondary records carry a relation key; for primary records the column stays empty.
        ttb.AddRowItems(aprr.Document.Key, aprr.Relationship, (aprr as SecondaryArgumentationPositionReasoningRecord)?.ArgumentationRelation.Key ?? string.Empty);
        ttb.AddRowItems(aprr.Proposition.Key, aprr.Proposition.Content,
            DataConversion.DoubleToText(aprr.Cogency, 1), DataConversion.DoubleToText(aprr.RelativeCogency, iDecimalDigits));
        ttb.EndRow();
        foreach (DataTreeNode<ArgumentationPositionReasoningRecord> tnoChild in tno.Children)
        {
            // Rows come out depth-first, with each node before its children, and recursion passes
            // null so that only root rows name the position.
            ComposeArgumentationPositionReasoningTable_AddRows(ttb, null, tnoChild, iDecimalDigits);
        }
    }

    /// <summary>
    /// Composes a tab-separated table with a row for each agency record.
    /// </summary>
    public string ComposeAgencyPositionReasoningTable()
    {
        var ttb = new TextTableBuilder("\t");
        ttb.AddColumns("Position Key", "Position Identifier", "Position Statement");
        ttb.AddColumns("Document Key", "Relationship");
        ttb.AddColumns("Response Part Question", "Response Part Scope", "Response Part Text");
        ttb.AddColumns("Supporting Texts");
        foreach (var kvp in m_dicAgencyModelResults.OrderBy(kvp => kvp.Key.Id))
        {
            foreach (AgencyPositionReasoningRecord prr in kvp.Value)
            {
                ttb.BeginRow();
                ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement);
                ttb.AddRowItems(prr.Document.Key, prr.Relationship);
                ttb.AddRowItems(prr.ResponsePart.OwnerQuestion.Key, prr.ResponsePart.ScopeSetText, prr.ResponsePart.FullResponseText);
                // Each supporting range is resolved to text within the text content of the
                // document that owns the response, and the pieces are joined by MakeList with ", "
                // as separator.
                ttb.AddRowItems(DataConversion.MakeList(prr.SupportingTextRanges.Select(prr.ResponsePart.OwnerResponse.Owner.TextContent.GetTextFromRange), ", ", false, "\""));
                ttb.EndRow();
            }
        }
        return ttb.Text;
    }

    /// <inheritdoc/>
    protected override void CleanUpResults()
    {
        base.CleanUpResults();
        ArgumentationModelCount = 0;
        AgencyModelCount = 0;
        // The stores are replaced by new empty dictionaries rather than cleared, so dictionaries
        // returned earlier by the result properties keep their old content.
        m_dicArgumentationModelResults = [];
        m_dicAgencyModelResults = [];
        m_dicAggregatedResults = [];
    }

    /// <inheritdoc/>
    protected override bool Analyse()
    {
        if (ReferenceContext == null)
        {
            FailMessage = "A reference context for the active documents could not be determined, so the analytics cannot be carried out.";
            return false;
        }

        // Models without an embedded context are dropped here and never analysed or counted.
        var dicArgumentationModels = CollectArgumentationModels(arm => arm.EmbeddedContext != null);
        var dicAgencyModels = CollectAgencyModels(aym => aym.EmbeddedContext != null);
        if (dicArgumentationModels.Count == 0 && dicAgencyModels.Count == 0)
        {
            FailMessage = "There are no argumentation or agency models with an embedded context in the corpus, so the analytics cannot be carried out.";
            return false;
        }

        // One step per model plus a final step. For example, 3 argumentation and 2 agency models
        // give 6 steps, and the sixth is reported just before returning.
        StartProgressReporting(dicArgumentationModels.Count + dicAgencyModels.Count + 1);
        int iProgress = 0;

        // Each model is analysed against its own embedded context; its positions are matched to
        // those of the reference context by identifier, and the others are left out.
        ArgumentationModelCount = dicArgumentationModels.Count;
        // AnalyseDatasets maps each model to its finished analyser and advances iProgress, and a
        // null result aborts the whole analysis. Each sub-analyser gets this analyser's Agent, so
        // the agent filter is applied inside every model.
        var dicArgumentationAnalysers = AnalyseDatasets(dicArgumentationModels.Keys.ToList(),
            arm => new ArgumentationPositionReasoningAnalyser(arm) { Agent = Agent }, ref iProgress);
        if (dicArgumentationAnalysers == null)
        {
            return false;
        }
        // Ordering by document Id makes records from lower-Id documents come first within each
        // position's tree.
        foreach (var kvpAnalyser in dicArgumentationAnalysers.OrderBy(kvp => dicArgumentationModels[kvp.Key].Id))
        {
            Document doc = dicArgumentationModels[kvpAnalyser.Key];
            foreach (var kvp in kvpAnalyser.Value.PositionReasoningResults)
            {
                // A position whose identifier is absent from the reference context is skipped
                // together with all of its records.
                if (!ReferenceContext.Positions.ContainsIdentifier(kvp.Key.Identifier))
                {
                    continue;
                }
                Position po = ReferenceContext.Positions[kvp.Key.Identifier];
                DataTree<ArgumentationPositionReasoningRecord> treArgumentation = GetOrAdd(m_dicArgumentationModelResults, po);
                DataTree<PositionReasoningRecord> treAggregated = GetOrAdd(m_dicAggregatedResults, po);
                foreach (TreeNode<ArgumentationModelPositionReasoningRecord> tno in kvp.Value.RootNodes)
                {
                    // The cast requires every root node to be a primary record; a node of another
                    // type would throw InvalidCastException.
                    var prr = (ArgumentationModelPrimaryRecord)tno.Content;
                    var pprr = new PrimaryArgumentationPositionReasoningRecord(doc, prr.Proposition, prr.Cogency, prr.RelativeCogency, prr.AdherenceDegree);
                    // The same record object is added to both trees, and its child nodes are
                    // mirrored beneath the two new nodes.
                    AddSecondaryRecords(doc, tno.Children, treArgumentation.AddNode(pprr), treAggregated.AddNode(pprr));
                }
            }
        }

        AgencyModelCount = dicAgencyModels.Count;
        var dicAgencyAnalysers = AnalyseDatasets(dicAgencyModels.Keys.ToList(),
            aym => new AgencyModelPositionReasoningAnalyser(aym) { Agent = Agent }, ref iProgress);
        if (dicAgencyAnalysers == null)
        {
            return false;
        }
        foreach (var kvpAnalyser in dicAgencyAnalysers.OrderBy(kvp => dicAgencyModels[kvp.Key].Id))
        {
            Document doc = dicAgencyModels[kvpAnalyser.Key];
            foreach (var kvp in kvpAnalyser.Value.PositionReasoningResults)
            {
                if (!ReferenceContext.Positions.ContainsIdentifier(kvp.Key.Identifier))
                {
                    continue;
                }
                Position po = ReferenceContext.Positions[kvp.Key.Identifier];
                // Same get-or-add pattern as GetOrAdd, applied to a list instead of a tree.
                if (!m_dicAgencyModelResults.TryGetValue(po, out List<AgencyPositionReasoningRecord>? prrs))
                {
                    prrs = [];
                    m_dicAgencyModelResults.Add(po, prrs);
                }
                DataTree<PositionReasoningRecord> treAggregated = GetOrAdd(m_dicAggregatedResults, po);
                foreach (var prr in kvp.Value)
                {
                    var aprr = new AgencyPositionReasoningRecord(doc, prr.ResponsePart, prr.AdherenceDegree, prr.SupportingTextRanges);
                    prrs.Add(aprr);
                    // Agency records enter the aggregated tree as root nodes and never receive
                    // children.
                    treAggregated.AddNode(aprr);
                }
            }
        }

        // Completes the extra step reserved beyond the per-model count.
        ReportProgress(++iProgress);
        EndProgressReporting();
        return true;
    }

    /// <summary>
    /// Returns the tree stored for the position, first creating and storing an empty one if none
    /// exists yet.
    /// </summary>
    private static DataTree<T> GetOrAdd<T>(Dictionary<Position, DataTree<T>> dic, Position po)
    {
        if (!dic.TryGetValue(po, out DataTree<T>? tre))
        {
            tre = new DataTree<T>();
            dic.Add(po, tre);
        }
        return tre;
    }

    /// <summary>
    /// Walks the argumentation subtree recursively, casting every node to a secondary record and
    /// adding each copy under both parent nodes, so both trees reach the same depth.
    /// </summary>
    private static void AddSecondaryRecords(Document doc, IReadOnlyList<TreeNode<ArgumentationModelPositionReasoningRecord>> tnos,
        DataTreeNode<ArgumentationPositionReasoningRecord> tnoArgumentation, DataTreeNode<PositionReasoningRecord> tnoAggregated)
    {
        foreach (TreeNode<ArgumentationModelPositionReasoningRecord> tno in tnos)
        {
            var prr = (ArgumentationModelSecondaryRecord)tno.Content;
            var sprr = new SecondaryArgumentationPositionReasoningRecord(doc, prr.Proposition, prr.Cogency, prr.RelativeCogency, prr.ArgumentationRelation);
            AddSecondaryRecords(doc, tno.Children, tnoArgumentation.AddNode(sprr), tnoAggregated.AddNode(sprr));
        }
    }
}
