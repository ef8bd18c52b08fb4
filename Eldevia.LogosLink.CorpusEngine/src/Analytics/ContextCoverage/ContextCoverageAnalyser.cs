/*
 * Measures how well a corpus, and the ontologies, argumentation models and agency models in the
 * dataset whose embedded context is set, are linked to the dataset's reference context, and
 * renders the results as tab-separated text tables. Prepare resolves the reference context, and
 * Analyse relies on it. Analyse maps themes to topics and agents to authors, computes the corpus
 * coverage records itself, runs one sub-analyser per model of each kind, and merges their records
 * into aggregated ones. Results are held in nullable fields and NaN-valued properties that
 * CleanUpResults resets, which also happens whenever Beta is assigned. The Compose methods read
 * those fields, so they need a completed analysis.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.ContextCoverage;

/// <summary>
/// Plugs into the CorpusAnalyser lifecycle by overriding Prepare, CleanUpResults and Analyse; every
/// public result stays null, NaN or zero until Analyse has succeeded.
/// </summary>
public class ContextCoverageAnalyser : CorpusAnalyser
{
  /// <summary>
  /// Beta is assigned through its setter, so the result fields are already cleared before Prepare
  /// looks up the reference context; the default of 2 weights element coverage more heavily than
  /// linked-context coverage in the weighted figures.
  /// </summary>
  public ContextCoverageAnalyser(Corpus cor) : base(cor)
  {
    Beta = 2;

    Prepare();
  }

  #region Public properties

  // The beta value for computing weighted coverage.

  private double m_dBeta;

  public double Beta
  {
    get => m_dBeta;
    set
    {
      m_dBeta = value;

      // Every weighted overall coverage depends on Beta, and the per-model sub-analysers are
      // created with the current Beta, so any earlier results are discarded rather than left mixed
      // with the new weight.
      CleanUpResults();
    }
  }

  /// <summary>
  /// Read-only view of the map Analyse builds from topics to the themes they link to, keyed by
  /// theme; null before analysis or after a cleanup.
  /// </summary>
  public IReadOnlyDictionary<Theme, IEnumerable<Topic>>? TopicsOfLinkedThemes => m_dicTopicsOfLinkedThemes;
  /// <summary>
  /// Read-only view of the agent-to-author map built by Analyse, in which an author appears under
  /// every agent it links to; null before analysis or after a cleanup.
  /// </summary>
  public IReadOnlyDictionary<Agent, IEnumerable<Author>>? AuthorsOfLinkedAgents => m_dicAuthorsOfLinkedAgents;

  // The (overall) coverage of corpus elements.
  
  public CoverageRecord? CorpusElementCoverage => m_crCorpusElement;

  // The coverage of corpus topics.
  
  public CoverageRecord? CorpusTopicCoverage => m_crCorpusTopic;

  // The coverage of corpus authors.
  
  public CoverageRecord? CorpusAuthorCoverage => m_crCorpusAuthor;

  // The (overall) coverage of corpus elements by linked context elements.
  
  public CoverageRecord? CorpusLinkedContextElementCoverage => m_crCorpusLinkedContextElement;

  // The coverage of corpus elements by linked themes.

  public CoverageRecord? CorpusLinkedThemeCoverage => m_crCorpusLinkedTheme;

  // The coverage of corpus elements by linked agents.
  
  public CoverageRecord? CorpusLinkedAgentCoverage => m_crCorpusLinkedAgent;

  // The overall corpus coverage.

  public double CorpusOverallCoverage { get; private set; }

  // The weighted overall corpus coverage.
  
  public double CorpusOverallCoverageWeighted { get; private set; }

  // The number of ontologies in the active document set (may be 0).

  public int OntologyCount { get; private set; }

  // The coverage of ontology elements.

  public CoverageRecord? OntologyElementCoverage => m_crOntologyElement;

  // The coverage of ontology entities.

  public CoverageRecord? OntologyEntityCoverage => m_crOntologyEntity;

  // The coverage of ontology categories.

  public CoverageRecord? OntologyCategoryCoverage => m_crOntologyCategory;

  // The coverage of ontology atoms.

  public CoverageRecord? OntologyAtomCoverage => m_crOntologyAtom;

  // The (overall) coverage of ontology elements by linked context elements.
  
  public CoverageRecord? OntologyLinkedContextElementCoverage => m_crOntologyLinkedContextElement;

  // The coverage of ontology elements by linked themes.

  public CoverageRecord? OntologyLinkedThemeCoverage => m_crOntologyLinkedTheme;

  // The coverage of ontology elements by linked positions.

  public CoverageRecord? OntologyLinkedPositionCoverage => m_crOntologyLinkedPosition;

  // The coverage of ontology elements by linked agents.
  
  public CoverageRecord? OntologyLinkedAgentCoverage => m_crOntologyLinkedAgent;

  // The overall ontology coverage.

  public double OntologyOverallCoverage { get; private set; }

  // The overall weighted ontology coverage.

  public double OntologyOverallCoverageWeighted { get; private set; }

  // The number of argumentation models in the active document set (may be 0).

  public int ArgumentationModelCount { get; private set; }

  // The coverage of argumentation model elements.

  public CoverageRecord? ArgumentationModelElementCoverage => m_crArgumentationModelElement;

  // The coverage of argumentation model speakers.

  public CoverageRecord? ArgumentationModelSpeakerCoverage => m_crArgumentationModelSpeaker;

  // The coverage of argumentation model propositions.

  public CoverageRecord? ArgumentationModelPropositionCoverage => m_crArgumentationModelProposition;

  // The (overall) coverage of argumentation model elements by linked context elements.
  
  public CoverageRecord? ArgumentationModelLinkedContextElementCoverage => m_crArgumentationModelLinkedContextElement;

  // The coverage of argumentation model elements by linked themes.

  public CoverageRecord? ArgumentationModelLinkedThemeCoverage => m_crArgumentationModelLinkedTheme;

  // The coverage of argumentation model elements by linked positions.

  public CoverageRecord? ArgumentationModelLinkedPositionCoverage => m_crArgumentationModelLinkedPosition;

  // The coverage of argumentation model elements by linked agents.
  
  public CoverageRecord? ArgumentationModelLinkedAgentCoverage => m_crArgumentationModelLinkedAgent;

  // The overall argumentation model coverage.

  public double ArgumentationModelOverallCoverage { get; private set; }

  // The overall weighted argumentation model coverage.

  public double ArgumentationModelOverallCoverageWeighted { get; private set; }

  // The number of agency models in the active document set (may be 0).

  public int AgencyModelCount { get; private set; }

  // The coverage of agency model elements.

  public CoverageRecord? AgencyModelElementCoverage => m_crAgencyModelElement;

  // The coverage of agency model speakers.

  public CoverageRecord? AgencyModelSpeakerCoverage => m_crAgencyModelSpeaker;

  // The coverage of agency model response parts.

  public CoverageRecord? AgencyModelResponsePartCoverage => m_crAgencyModelResponsePart;

  // The (overall) coverage of agency model elements by linked context elements.
  
  public CoverageRecord? AgencyModelLinkedContextElementCoverage => m_crAgencyModelLinkedContextElement;

  // The coverage of agency model elements by linked positions.

  public CoverageRecord? AgencyModelLinkedPositionCoverage => m_crAgencyModelLinkedPosition;

  // The coverage of agency model elements by linked agents.
  
  public CoverageRecord? AgencyModelLinkedAgentCoverage => m_crAgencyModelLinkedAgent;

  // The overall agency model coverage.

  public double AgencyModelOverallCoverage { get; private set; }

  // The overall weighted agency model coverage.

  public double AgencyModelOverallCoverageWeighted { get; private set; }

  // The coverage of all aggregated elements.

  public CoverageRecord? AggregatedElementCoverage => m_crAggregatedElement;

  // The (overall) coverage of all aggregated elements by linked context elements.
  
  public CoverageRecord? AggregatedLinkedContextElementCoverage => m_crAggregatedLinkedContextElement;

  // The coverage of all aggregated elements by linked themes.

  public CoverageRecord? AggregatedLinkedThemeCoverage => m_crAggregatedLinkedTheme;

  // The coverage of all aggregated elements by linked positions.

  public CoverageRecord? AggregatedLinkedPositionCoverage => m_crAggregatedLinkedPosition;

  // The coverage of all aggregated elements by linked agents.
  
  public CoverageRecord? AggregatedLinkedAgentCoverage => m_crAggregatedLinkedAgent;

  // The overall coverage of all aggregated elements.

  public double AggregatedOverallCoverage { get; private set; }

  // The overall weighted coverage of all aggregated elements.
  
  public double AggregatedOverallCoverageWeighted { get; private set; }

  #endregion

  #region Public methods
    
  // Prepares the analyser for the analysis (or display for a new assignment of the
  // analysed dataset).

  public override void Prepare()
  {
    // The base preparation runs first, so the dataset is in place before the reference context is
    // taken from it.
    base.Prepare();

    // May yield null, and Analyse then stops with a fail message instead of computing anything.
    ReferenceContext = Dataset.GetReferenceContext();
  }

  /// <summary>
  /// Lists one row for each theme/topic pair, ordered by theme Id and then by topic Id. Themes that
  /// no active topic links to never enter the map and so never appear. The map is only set by a
  /// successful Analyse, which must have run first.
  /// </summary>
  public string ComposeTopicsOfLinkedThemesTable()
  {
    TextTableBuilder ttb = new TextTableBuilder("\t");

    ttb.AddColumns("Theme Key", "Theme Identifier", "Theme Full Name");
    ttb.AddColumns("Topic Key", "Topic Full Name");

    // The null-forgiving operator only silences the compiler; before analysis the field is null
    // and the query cannot run.
    foreach(var kvp in m_dicTopicsOfLinkedThemes!.OrderBy(kvp => kvp.Key.Id))
    {
      foreach(Topic to in kvp.Value.OrderBy(to => to.Id))
      {
        ttb.BeginRow();

        ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
        ttb.AddRowItems(to.Key, to.FullName);

        ttb.EndRow();
      }
    }

    return ttb.Text;
  }

  /// <summary>
  /// Works like the theme table but for agents and authors: one row per agent/author pair, ordered
  /// by agent Id and then author Id. An author linked to three agents produces three rows, one
  /// under each agent.
  /// </summary>
  public string ComposeAuthorsOfLinkedAgentsTable()
  {
    TextTableBuilder ttb = new TextTableBuilder("\t");

    ttb.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
    ttb.AddColumns("Author Key", "Author Full Name");

    foreach(var kvp in m_dicAuthorsOfLinkedAgents!.OrderBy(kvp => kvp.Key.Id))
    {
      foreach(Author au in kvp.Value.OrderBy(au => au.Id))
      {
        ttb.BeginRow();

        ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
        ttb.AddRowItems(au.Key, au.FullName);

        ttb.EndRow();
      }
    }

    return ttb.Text;
  }

  /// <summary>
  /// Each row shows cover count, total count and the coverage value formatted with iDecimalDigits
  /// decimals. All six records must come from a completed analysis, since the null-forgiving
  /// operators hide their null state from the compiler.
  /// </summary>
  public string ComposeCorpusCoverageTable(int iDecimalDigits = 2)
  {
    TextTableBuilder ttb = new TextTableBuilder("\t");

    ttb.AddColumns("Element Kind");
    ttb.AddColumns("Cover Count", "Total Count", "Coverage");

    AddTableRowForKind(ttb, "Corpus Element", CorpusElementCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Topic", CorpusTopicCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Author", CorpusAuthorCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Context Element", CorpusLinkedContextElementCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Theme", CorpusLinkedThemeCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Agent", CorpusLinkedAgentCoverage!, iDecimalDigits);

    return ttb.Text;
  }

  /// <summary>
  /// Same layout as the corpus table, filled from the records merged over all analysed ontologies.
  /// </summary>
  public string ComposeOntologyCoverageTable(int iDecimalDigits = 2)
  {
    TextTableBuilder ttb = new TextTableBuilder("\t");

    ttb.AddColumns("Element Kind");
    ttb.AddColumns("Cover Count", "Total Count", "Coverage");

    AddTableRowForKind(ttb, "Ontology Element", OntologyElementCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Entity", OntologyEntityCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Category", OntologyCategoryCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Atom", OntologyAtomCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Context Element", OntologyLinkedContextElementCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Theme", OntologyLinkedThemeCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Position", OntologyLinkedPositionCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Agent", OntologyLinkedAgentCoverage!, iDecimalDigits);

    return ttb.Text;
  }

  /// <summary>
  /// Same layout, filled from the records merged over all analysed argumentation models.
  /// </summary>
  public string ComposeArgumentationModelCoverageTable(int iDecimalDigits = 2)
  {
    TextTableBuilder ttb = new TextTableBuilder("\t");

    ttb.AddColumns("Element Kind");
    ttb.AddColumns("Cover Count", "Total Count", "Coverage");

    AddTableRowForKind(ttb, "Argumentation Model Element", ArgumentationModelElementCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Speaker", ArgumentationModelSpeakerCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Proposition", ArgumentationModelPropositionCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Context Element", ArgumentationModelLinkedContextElementCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Theme", ArgumentationModelLinkedThemeCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Position", ArgumentationModelLinkedPositionCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Agent", ArgumentationModelLinkedAgentCoverage!, iDecimalDigits);

    return ttb.Text;
  }

  /// <summary>
  /// Same layout for agency models. There is no linked-theme row, because no theme coverage is
  /// collected for agency models.
  /// </summary>
  public string ComposeAgencyModelCoverageTable(int iDecimalDigits = 2)
  {
    TextTableBuilder ttb = new TextTableBuilder("\t");

    ttb.AddColumns("Element Kind");
    ttb.AddColumns("Cover Count", "Total Count", "Coverage");

    AddTableRowForKind(ttb, "Agency Model Element", AgencyModelElementCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Speaker", AgencyModelSpeakerCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Response Part", AgencyModelResponsePartCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Context Element", AgencyModelLinkedContextElementCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Position", AgencyModelLinkedPositionCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Agent", AgencyModelLinkedAgentCoverage!, iDecimalDigits);

    return ttb.Text;
  }

  /// <summary>
  /// Shows the cross-source records that Analyse builds last from the corpus, ontology,
  /// argumentation and agency records.
  /// </summary>
  public string ComposeAggregatedCoverageTable(int iDecimalDigits = 2)
  {
    TextTableBuilder ttb = new TextTableBuilder("\t");

    ttb.AddColumns("Element Kind");
    ttb.AddColumns("Cover Count", "Total Count", "Coverage");

    AddTableRowForKind(ttb, "Element", AggregatedElementCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Context Element", AggregatedLinkedContextElementCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Theme", AggregatedLinkedThemeCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Position", AggregatedLinkedPositionCoverage!, iDecimalDigits);
    AddTableRowForKind(ttb, "Linked Agent", AggregatedLinkedAgentCoverage!, iDecimalDigits);

    return ttb.Text;
  }

  /// <summary>
  /// Writes a single four-column row whose order must match the header the callers add: kind, cover
  /// count, total count, coverage.
  /// </summary>
  private static void AddTableRowForKind(TextTableBuilder ttb, string strKind, CoverageRecord cr, int iDecimalDigits)
  {
    ttb.AddFullRow(strKind, DataConversion.Int32ToText(cr.CoverCount), DataConversion.Int32ToText(cr.TotalCount),
      DataConversion.DoubleToText(cr.Coverage, iDecimalDigits));
  }

  #endregion

  #region Protected/private methods

  // Clears all analysis results in case the analysed dataset has changed.

  protected override void CleanUpResults()
  {
    // The base cleanup runs first, then every result owned by this class is reset.
    base.CleanUpResults();

    m_dicTopicsOfLinkedThemes = null;
    m_dicAuthorsOfLinkedAgents = null;

    m_crCorpusElement = null;
    m_crCorpusTopic = null;
    m_crCorpusAuthor = null;
    m_crCorpusLinkedContextElement = null;
    m_crCorpusLinkedTheme = null;
    m_crCorpusLinkedAgent = null;

    // NaN, not zero, marks an overall coverage as not computed, so that a real coverage of 0 can
    // still be told apart from a missing one.
    CorpusOverallCoverage = double.NaN;
    CorpusOverallCoverageWeighted = double.NaN;

    // The model counts go back to 0 and are only set again after the sub-analysis for that model
    // kind succeeds.
    OntologyCount = 0;

    m_crOntologyElement = null;
    m_crOntologyEntity = null;
    m_crOntologyCategory = null;
    m_crOntologyAtom = null;
    m_crOntologyLinkedContextElement = null;
    m_crOntologyLinkedTheme = null;
    m_crOntologyLinkedPosition = null;
    m_crOntologyLinkedAgent = null;

    OntologyOverallCoverage = double.NaN;
    OntologyOverallCoverageWeighted = double.NaN;

    ArgumentationModelCount = 0;

    m_crArgumentationModelElement = null;
    m_crArgumentationModelSpeaker = null;
    m_crArgumentationModelProposition = null;
    m_crArgumentationModelLinkedContextElement = null;
    m_crArgumentationModelLinkedTheme = null;
    m_crArgumentationModelLinkedPosition = null;
    m_crArgumentationModelLinkedAgent = null;

    ArgumentationModelOverallCoverage = double.NaN;
    ArgumentationModelOverallCoverageWeighted = double.NaN;

    AgencyModelCount = 0;

    m_crAgencyModelElement = null;
    m_crAgencyModelSpeaker = null;
    m_crAgencyModelResponsePart = null;
    m_crAgencyModelLinkedContextElement = null;
    m_crAgencyModelLinkedPosition = null;
    m_crAgencyModelLinkedAgent = null;

    AgencyModelOverallCoverage = double.NaN;
    AgencyModelOverallCoverageWeighted = double.NaN;

    m_crAggregatedElement = null;
    m_crAggregatedLinkedContextElement = null;
    m_crAggregatedLinkedTheme = null;
    m_crAggregatedLinkedPosition = null;
    m_crAggregatedLinkedAgent = null;

    AggregatedOverallCoverage = double.NaN;
    AggregatedOverallCoverageWeighted = double.NaN;
  }

  // Performs the analysis represented by the analyser.

  protected override bool Analyse()
  {
    // Without a reference context there is nothing to measure links against, so the analysis fails
    // with a message and leaves every result in its cleared state.
    if(ReferenceContext == null)
    {
      FailMessage = "A reference context for the active documents could not be determined, " +
        "so the analytics cannot be carried out.";

      return false;
    }

    CorpusElementCollection<Topic> elcoTopics = Dataset.ActiveTopics;
    CorpusElementCollection<Author> elcoAuthors = Dataset.ActiveAuthors;

    // Only models with an embedded context are collected; a model without one is neither analysed
    // nor counted in OntologyCount, ArgumentationModelCount or AgencyModelCount.
    Dictionary<Ontology, Document> dicIdoOntologies = CollectOntologies(on => on.EmbeddedContext != null);
    Dictionary<ArgumentationModel, Document> dicIdoArgumentationModels = CollectArgumentationModels(arm => arm.EmbeddedContext != null);
    Dictionary<AgencyModel, Document> dicIdoAgencyModels = CollectAgencyModels(aym => aym.EmbeddedContext != null);

    // The progress budget is one unit per topic and per author, three for the corpus coverage
    // stages, one per collected model of each kind plus one after each kind, and a final one for
    // aggregation.
    StartProgressReporting(elcoTopics.Count + elcoAuthors.Count + 3 + dicIdoOntologies.Count + 1 +
      dicIdoArgumentationModels.Count + 1 + dicIdoAgencyModels.Count + 1 + 1);

    int iStep = 0;

    // HashSets keep each topic or author at most once per theme or agent, even if the same pair is
    // met again.
    Dictionary<Theme, HashSet<Topic>> dicLinkedThemes = new Dictionary<Theme, HashSet<Topic>>();
    Dictionary<Agent, HashSet<Author>> dicLinkedAgents = new Dictionary<Agent, HashSet<Author>>();

    // Topics without a linked theme are skipped, so only themes that at least one active topic
    // points to become keys.
    foreach(Topic to in elcoTopics)
    {
      if(to.LinkedTheme != null)
      {
        if(!dicLinkedThemes.TryGetValue(to.LinkedTheme, out var hsTopics))
        {
          hsTopics = new HashSet<Topic>();

          dicLinkedThemes[to.LinkedTheme] = hsTopics;
        }

        hsTopics.Add(to);
      }
    }

    // An author may link to several agents, so it is added to the set of each of them; an author
    // with no linked agents adds nothing.
    foreach(Author au in elcoAuthors)
    {
      foreach(Agent ag in au.LinkedAgents)
      {
        if(!dicLinkedAgents.TryGetValue(ag, out var hsAuthors))
        {
          hsAuthors = new HashSet<Author>();

          dicLinkedAgents[ag] = hsAuthors;
        }

        hsAuthors.Add(au);
      }

      // Progress is reported once per author, inside the author loop.
      ReportProgress(++iStep);
    }

    // The HashSets are exposed as IEnumerable through new dictionaries, so the public properties
    // give no direct access to the sets' Add methods.
    m_dicTopicsOfLinkedThemes = dicLinkedThemes.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.AsEnumerable());
      
    m_dicAuthorsOfLinkedAgents = dicLinkedAgents.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.AsEnumerable());

    // A topic counts as covered when it has a linked theme, and an author when it has at least one
    // linked agent, however many.
    int iLinkedTopicCount = Dataset.ActiveTopics.Count(to => to.LinkedTheme != null);
    int iLinkedAuthorCount = Dataset.ActiveAuthors.Count(au => au.LinkedAgents.Count > 0);

    // The first argument is the total and the second the number linked; for example 10 active
    // topics of which 4 have a theme give a record of 10 and 4.
    m_crCorpusTopic = new CoverageRecord(Dataset.ActiveTopics.Count, iLinkedTopicCount);
    m_crCorpusAuthor = new CoverageRecord(Dataset.ActiveAuthors.Count, iLinkedAuthorCount);

    // Topics and authors are pooled into one record. With 10 topics (4 linked) and 5 authors (3
    // linked), this gives a total of 15 and a cover count of 7, so the larger group counts for
    // more than a plain average of the two rates would give it.
    m_crCorpusElement =
      new CoverageRecord(Dataset.ActiveTopics.Count + Dataset.ActiveAuthors.Count,
        iLinkedTopicCount + iLinkedAuthorCount);

    ReportProgress(++iStep);

    // Counts reference-context themes that at least one active topic links to, matched by
    // Identifier rather than by object, so a theme is counted once however many topics use it.
    // Each theme scans all topics.
    int iLinkedThemeCountInTopics =
      ReferenceContext.Themes.Count(th => Dataset.ActiveTopics.Any(to => to.LinkedTheme?.Identifier == th.Identifier));
    // The same check for agents: a reference-context agent counts once if any active author lists
    // an agent with the same Identifier.
    int iLinkedAgentCountInAuthors =
      ReferenceContext.Agents.Count(ag => Dataset.ActiveAuthors.Any(au => au.LinkedAgents.Any(
        agCheck => agCheck.Identifier == ag.Identifier)));

    // Unlike the topic and author records, these measure the other direction: the share of the
    // reference context's themes and agents that the corpus reaches.
    m_crCorpusLinkedTheme = new CoverageRecord(ReferenceContext.Themes.Count, iLinkedThemeCountInTopics);
    m_crCorpusLinkedAgent = new CoverageRecord(ReferenceContext.Agents.Count, iLinkedAgentCountInAuthors);

    // Themes and agents are pooled the same way as topics and authors, total against covered.
    m_crCorpusLinkedContextElement =
      new CoverageRecord(ReferenceContext.Themes.Count + ReferenceContext.Agents.Count,
        iLinkedThemeCountInTopics + iLinkedAgentCountInAuthors);

    ReportProgress(++iStep);

    // The harmonic mean of the linked-context coverage and the element coverage: with 0.5 and 0.8
    // it gives 2·0.4/1.3 ≈ 0.615. If both are 0, the division is 0/0 and the result is NaN.
    CorpusOverallCoverage = 2 * CorpusLinkedContextElementCoverage!.Coverage *
      CorpusElementCoverage!.Coverage /
      (CorpusLinkedContextElementCoverage!.Coverage + CorpusElementCoverage!.Coverage);

    // The F-beta form of the same mean, where Beta squared scales the linked-context term in the
    // denominator, so element coverage carries more weight. With Beta 2, a linked-context coverage
    // of 0.5 and an element coverage of 0.8, it gives 5·0.4/(2+0.8) ≈ 0.714, closer to 0.8 than
    // the unweighted 0.615.
    CorpusOverallCoverageWeighted = (1 + Beta * Beta) * CorpusLinkedContextElementCoverage!.Coverage *
      CorpusElementCoverage!.Coverage /
      (Beta * Beta * CorpusLinkedContextElementCoverage!.Coverage +
        CorpusElementCoverage!.Coverage);

    ReportProgress(++iStep);

    // Each ontology gets its own sub-analyser that is given the current Beta, so its weighted
    // figures use the same weight as the corpus ones; iStep is passed by reference to the helper.
    var dicContextCoverage =
      AnalyseDatasets(dicIdoOntologies!.Keys.ToList(),
        on => new OntologyEngine.Analytics.ContextCoverage.ContextCoverageAnalyser(on) { Beta = Beta }, ref iStep);

    // A null result from the helper aborts the whole analysis, and the ontology and later results
    // keep their cleared values.
    if(dicContextCoverage == null)
      return false;
    
    // The count is set only after the sub-analyses succeed, so it reflects ontologies that were
    // actually analysed.
    OntologyCount = dicIdoOntologies!.Count;

    // Each per-ontology record is merged by CoverageRecord.Aggregate into one record per element
    // kind across all ontologies.
    m_crOntologyElement = CoverageRecord.Aggregate(dicContextCoverage.Values.Select(ana => ana.OntologyElementCoverage));
    m_crOntologyEntity = CoverageRecord.Aggregate(dicContextCoverage.Values.Select(ana => ana.EntityCoverage));
    m_crOntologyCategory = CoverageRecord.Aggregate(dicContextCoverage.Values.Select(ana => ana.CategoryCoverage));
    m_crOntologyAtom = CoverageRecord.Aggregate(dicContextCoverage.Values.Select(ana => ana.AtomCoverage));

    m_crOntologyLinkedContextElement = CoverageRecord.Aggregate(dicContextCoverage.Values.Select(ana => ana.LinkedContextElementCoverage));
    m_crOntologyLinkedTheme = CoverageRecord.Aggregate(dicContextCoverage.Values.Select(ana => ana.LinkedThemeCoverage));
    m_crOntologyLinkedPosition = CoverageRecord.Aggregate(dicContextCoverage.Values.Select(ana => ana.LinkedPositionCoverage));
    m_crOntologyLinkedAgent = CoverageRecord.Aggregate(dicContextCoverage.Values.Select(ana => ana.LinkedAgentCoverage));

    // The overall figures are taken with AverageValues over each ontology's own overall coverage,
    // not recomputed from the merged records above.
    OntologyOverallCoverage = dicContextCoverage.Values.AverageValues(ana => ana.OverallCoverage);
    OntologyOverallCoverageWeighted = dicContextCoverage.Values.AverageValues(ana => ana.OverallCoverageWeighted);

    ReportProgress(++iStep);

    // Argumentation models follow the same pattern as ontologies: one sub-analyser per model with
    // the shared Beta, then merged records and averaged overall figures.
    var dicArgumentationModelCoverage =
      AnalyseDatasets(dicIdoArgumentationModels!.Keys.ToList(), 
        arm => new ArgumentationEngine.Analytics.ContextCoverage.ContextCoverageAnalyser(arm) { Beta = Beta }, ref iStep);

    // As with ontologies, a failed sub-analysis stops Analyse with false.
    if(dicArgumentationModelCoverage == null)
      return false;
    
    ArgumentationModelCount = dicIdoArgumentationModels!.Count;

    m_crArgumentationModelElement = CoverageRecord.Aggregate(
      dicArgumentationModelCoverage.Values.Select(ana => ana.ArgumentationModelElementCoverage));
    m_crArgumentationModelSpeaker = CoverageRecord.Aggregate(
      dicArgumentationModelCoverage.Values.Select(ana => ana.SpeakerCoverage));
    m_crArgumentationModelProposition = CoverageRecord.Aggregate(
      dicArgumentationModelCoverage.Values.Select(ana => ana.PropositionCoverage));

    m_crArgumentationModelLinkedContextElement = CoverageRecord.Aggregate(
      dicArgumentationModelCoverage.Values.Select(ana => ana.LinkedContextElementCoverage));
    m_crArgumentationModelLinkedTheme = CoverageRecord.Aggregate(
      dicArgumentationModelCoverage.Values.Select(ana => ana.LinkedThemeCoverage));
    m_crArgumentationModelLinkedPosition = CoverageRecord.Aggregate(
      dicArgumentationModelCoverage.Values.Select(ana => ana.LinkedPositionCoverage));
    m_crArgumentationModelLinkedAgent = CoverageRecord.Aggregate(
      dicArgumentationModelCoverage.Values.Select(ana => ana.LinkedAgentCoverage));

    ArgumentationModelOverallCoverage = dicArgumentationModelCoverage.Values.AverageValues(ana => ana.OverallCoverage);
    ArgumentationModelOverallCoverageWeighted = dicArgumentationModelCoverage.Values.AverageValues(ana => ana.OverallCoverageWeighted);

    ReportProgress(++iStep);

    // Agency models follow the same pattern; their sub-analysers provide speaker, response-part,
    // position and agent coverage but no theme coverage.
    var dicAgencyModelCoverage =
      AnalyseDatasets(dicIdoAgencyModels!.Keys.ToList(), 
        aym => new AgencyEngine.Analytics.ContextCoverage.ContextCoverageAnalyser(aym) { Beta = Beta }, ref iStep);

    if(dicAgencyModelCoverage == null)
      return false;

    AgencyModelCount = dicIdoAgencyModels!.Count;

    m_crAgencyModelElement = CoverageRecord.Aggregate(
      dicAgencyModelCoverage.Values.Select(ana => ana.AgencyModelElementCoverage));
    m_crAgencyModelSpeaker = CoverageRecord.Aggregate(
      dicAgencyModelCoverage.Values.Select(ana => ana.SpeakerCoverage));
    m_crAgencyModelResponsePart = CoverageRecord.Aggregate(
      dicAgencyModelCoverage.Values.Select(ana => ana.ResponsePartCoverage));

    m_crAgencyModelLinkedContextElement = CoverageRecord.Aggregate(
      dicAgencyModelCoverage.Values.Select(ana => ana.LinkedContextElementCoverage));
    m_crAgencyModelLinkedPosition = CoverageRecord.Aggregate(
      dicAgencyModelCoverage.Values.Select(ana => ana.LinkedPositionCoverage));
    m_crAgencyModelLinkedAgent = CoverageRecord.Aggregate(
      dicAgencyModelCoverage.Values.Select(ana => ana.LinkedAgentCoverage));

    AgencyModelOverallCoverage = dicAgencyModelCoverage.Values.AverageValues(ana => ana.OverallCoverage);
    AgencyModelOverallCoverageWeighted = dicAgencyModelCoverage.Values.AverageValues(ana => ana.OverallCoverageWeighted);

    ReportProgress(++iStep);

    // Only the sources that produce a record of a given kind are passed to Aggregate, so the
    // cross-source records combine a different set of sources for each kind.
    m_crAggregatedElement = CoverageRecord.Aggregate(CorpusElementCoverage, OntologyElementCoverage,
      ArgumentationModelElementCoverage, AgencyModelElementCoverage);
    m_crAggregatedLinkedContextElement = CoverageRecord.Aggregate(CorpusLinkedContextElementCoverage,
      OntologyLinkedContextElementCoverage,
      ArgumentationModelLinkedContextElementCoverage, AgencyModelLinkedContextElementCoverage);
    // No agency-model record is passed here, because none is collected for linked themes.
    m_crAggregatedLinkedTheme = CoverageRecord.Aggregate(CorpusLinkedThemeCoverage,
      OntologyLinkedThemeCoverage,
      ArgumentationModelLinkedThemeCoverage);
    // No corpus record is passed here, because the corpus part only measures themes and agents.
    m_crAggregatedLinkedPosition = CoverageRecord.Aggregate(
      OntologyLinkedPositionCoverage,
      ArgumentationModelLinkedPositionCoverage, AgencyModelLinkedPositionCoverage);
    m_crAggregatedLinkedAgent = CoverageRecord.Aggregate(CorpusLinkedAgentCoverage, OntologyLinkedAgentCoverage,
      ArgumentationModelLinkedAgentCoverage, AgencyModelLinkedAgentCoverage);

    // The four overall coverages are averaged via AverageValues, without weighting by how many
    // elements or models each source contributes.
    AggregatedOverallCoverage = new[] { CorpusOverallCoverage, OntologyOverallCoverage,
      ArgumentationModelOverallCoverage, AgencyModelOverallCoverage }.ToList().AverageValues();

    AggregatedOverallCoverageWeighted = new[] { CorpusOverallCoverageWeighted, OntologyOverallCoverageWeighted,
      ArgumentationModelOverallCoverageWeighted, AgencyModelOverallCoverageWeighted }.ToList().AverageValues();

    ReportProgress(++iStep);
    
    // Reached only on success; every early return above leaves before this point.
    EndProgressReporting();

    return true;
  }
  #endregion

  #region Private fields

  /// <summary>
  /// Filled by Analyse from the HashSet maps and handed out through the read-only properties; null
  /// until then.
  /// </summary>
  private Dictionary<Theme, IEnumerable<Topic>>? m_dicTopicsOfLinkedThemes;
  private Dictionary<Agent, IEnumerable<Author>>? m_dicAuthorsOfLinkedAgents;

  /// <summary>
  /// Corpus records computed directly by Analyse; the ontology, argumentation and agency groups
  /// below are merged from per-model sub-analysers, and the aggregated group combines all four.
  /// </summary>
  private CoverageRecord? m_crCorpusElement;
  private CoverageRecord? m_crCorpusTopic;
  private CoverageRecord? m_crCorpusAuthor;
  private CoverageRecord? m_crCorpusLinkedContextElement;
  private CoverageRecord? m_crCorpusLinkedTheme;
  private CoverageRecord? m_crCorpusLinkedAgent;

  private CoverageRecord? m_crOntologyElement;
  private CoverageRecord? m_crOntologyEntity;
  private CoverageRecord? m_crOntologyCategory;
  private CoverageRecord? m_crOntologyAtom;
  private CoverageRecord? m_crOntologyLinkedContextElement;
  private CoverageRecord? m_crOntologyLinkedTheme;
  private CoverageRecord? m_crOntologyLinkedPosition;
  private CoverageRecord? m_crOntologyLinkedAgent;

  private CoverageRecord? m_crArgumentationModelElement;
  private CoverageRecord? m_crArgumentationModelSpeaker;
  private CoverageRecord? m_crArgumentationModelProposition;
  private CoverageRecord? m_crArgumentationModelLinkedContextElement;
  private CoverageRecord? m_crArgumentationModelLinkedTheme;
  private CoverageRecord? m_crArgumentationModelLinkedPosition;
  private CoverageRecord? m_crArgumentationModelLinkedAgent;

  private CoverageRecord? m_crAgencyModelElement;
  private CoverageRecord? m_crAgencyModelSpeaker;
  private CoverageRecord? m_crAgencyModelResponsePart;
  private CoverageRecord? m_crAgencyModelLinkedContextElement;
  private CoverageRecord? m_crAgencyModelLinkedPosition;
  private CoverageRecord? m_crAgencyModelLinkedAgent;

  private CoverageRecord? m_crAggregatedElement;
  private CoverageRecord? m_crAggregatedLinkedContextElement;
  private CoverageRecord? m_crAggregatedLinkedTheme;
  private CoverageRecord? m_crAggregatedLinkedPosition;
  private CoverageRecord? m_crAggregatedLinkedAgent;

  #endregion
}
