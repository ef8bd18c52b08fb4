/*
 * Measures how far an ontology and its embedded context are linked to each other. Analyse walks
 * the entities once to group them under each theme, position and agent they link to. It then
 * counts linked categories and atoms and linked context themes, positions and agents as
 * CoverageRecord ratios, and combines the two sides into a plain and a Beta-weighted harmonic
 * mean. CleanUpResults resets all results to null and NaN, and so does any change of Beta, so the
 * properties and Compose methods hold data only after a successful analysis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.OntologyEngine.Analytics.ContextCoverage;

/// <summary>
/// Analyser whose results are all cleared together by CleanUpResults and written together by
/// Analyse.
/// </summary>
public class ContextCoverageAnalyser : DatasetAnalyser<Ontology>
{
   /// <summary>
   /// Weight used only by OverallCoverageWeighted; set through Beta so that stale results are
   /// discarded.
   /// </summary>
   private double m_dBeta;

   /// <summary>
   /// Maps each theme to the set of entities whose LinkedTheme is that theme; themes with no linked
   /// entity are absent.
   /// </summary>
   private Dictionary<Theme, IEnumerable<Entity>> m_dicEntitiesOfLinkedThemes;

   /// <summary>
   /// Maps each position to the entities that hold an adherence to it; an entity appears once per
   /// position even with several adherences.
   /// </summary>
   private Dictionary<Position, IEnumerable<Entity>> m_dicEntitiesOfLinkedPositions;

   /// <summary>
   /// Maps each agent to the entities that list it in LinkedAgents.
   /// </summary>
   private Dictionary<Agent, IEnumerable<Entity>> m_dicEntitiesOfLinkedAgents;

   /// <summary>
   /// Set to the very same instance as m_crEntity, so both properties report identical counts.
   /// </summary>
   private CoverageRecord m_crOntologyElement;

   private CoverageRecord m_crEntity;

   private CoverageRecord m_crCategory;

   private CoverageRecord m_crAtom;

   /// <summary>
   /// Sums themes, positions and agents of the embedded context into one ratio.
   /// </summary>
   private CoverageRecord m_crLinkedContextElement;

   private CoverageRecord m_crLinkedTheme;

   private CoverageRecord m_crLinkedPosition;

   private CoverageRecord m_crLinkedAgent;

   /// <summary>
   /// Builds with Beta 2.0; the Beta setter runs CleanUpResults before Prepare, so the result
   /// fields start null and the overall values start NaN.
   /// </summary>
   public ContextCoverageAnalyser(Ontology on)
      : base(on)
   {
      Beta = 2.0;
      Prepare();
   }

   public double Beta
   {
      get
      {
         return m_dBeta;
      }
      set
      {
         m_dBeta = value;
         // Any change of weight invalidates earlier results, including the unweighted ones, so
         // Analyse must run again before reading them.
         CleanUpResults();
      }
   }

   public IReadOnlyDictionary<Theme, IEnumerable<Entity>> EntitiesOfLinkedThemes => m_dicEntitiesOfLinkedThemes;

   public IReadOnlyDictionary<Position, IEnumerable<Entity>> EntitiesOfLinkedPositions => m_dicEntitiesOfLinkedPositions;

   public IReadOnlyDictionary<Agent, IEnumerable<Entity>> EntitiesOfLinkedAgents => m_dicEntitiesOfLinkedAgents;

   public CoverageRecord OntologyElementCoverage => m_crOntologyElement;

   public CoverageRecord EntityCoverage => m_crEntity;

   public CoverageRecord CategoryCoverage => m_crCategory;

   public CoverageRecord AtomCoverage => m_crAtom;

   public CoverageRecord LinkedContextElementCoverage => m_crLinkedContextElement;

   public CoverageRecord LinkedThemeCoverage => m_crLinkedTheme;

   public CoverageRecord LinkedPositionCoverage => m_crLinkedPosition;

   public CoverageRecord LinkedAgentCoverage => m_crLinkedAgent;

   public double OverallCoverage { get; private set; }

   public double OverallCoverageWeighted { get; private set; }

   /// <summary>
   /// Emits one tab-separated row per theme and entity pair, sorted by theme Id and then entity Id;
   /// the dictionary is null until a successful analysis.
   /// </summary>
   public string ComposeEntitiesOfLinkedThemesTable()
   {
      TextTableBuilder ttb = new TextTableBuilder("\t");
      ttb.AddColumns("Theme Key", "Theme Identifier", "Theme Full Name");
      ttb.AddColumns("Entity Key", "Entity Identifier", "Entity Name");

      // Sorting by Id makes the output stable, since dictionary and set enumeration order is
      // unspecified.
      foreach (var kvp in m_dicEntitiesOfLinkedThemes.OrderBy((KeyValuePair<Theme, IEnumerable<Entity>> kvp) => kvp.Key.Id))
      {
         foreach (var en in kvp.Value.OrderBy((Entity en) => en.Id))
         {
            ttb.BeginRow();
            ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
            ttb.AddRowItems(en.Key, en.Identifier, en.Name);
            ttb.EndRow();
         }
      }

      return ttb.Text;
   }

   public string ComposeEntitiesOfLinkedPositionsTable()
   {
      TextTableBuilder ttb = new TextTableBuilder("\t");
      ttb.AddColumns("Position Key", "Position Identifier", "Position Statement");
      ttb.AddColumns("Entity Key", "Entity Identifier", "Entity Name");

      foreach (var kvp in m_dicEntitiesOfLinkedPositions.OrderBy((KeyValuePair<Position, IEnumerable<Entity>> kvp) => kvp.Key.Id))
      {
         foreach (var en in kvp.Value.OrderBy((Entity en) => en.Id))
         {
            ttb.BeginRow();
            ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement);
            ttb.AddRowItems(en.Key, en.Identifier, en.Name);
            ttb.EndRow();
         }
      }

      return ttb.Text;
   }

   public string ComposeEntitiesOfLinkedAgentsTable()
   {
      TextTableBuilder ttb = new TextTableBuilder("\t");
      ttb.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
      ttb.AddColumns("Entity Key", "Entity Identifier", "Entity Name");

      foreach (var kvp in m_dicEntitiesOfLinkedAgents.OrderBy((KeyValuePair<Agent, IEnumerable<Entity>> kvp) => kvp.Key.Id))
      {
         foreach (var en in kvp.Value.OrderBy((Entity en) => en.Id))
         {
            ttb.BeginRow();
            ttb.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
            ttb.AddRowItems(en.Key, en.Identifier, en.Name);
            ttb.EndRow();
         }
      }

      return ttb.Text;
   }

   /// <summary>
   /// Lists the counts and ratio of every kind in a fixed order, with the ratio rounded to
   /// iDecimalDigits places, for example 0.75 as "0.75" with the default 2.
   /// </summary>
   public string ComposeCoverageTable(int iDecimalDigits = 2)
   {
      TextTableBuilder ttb = new TextTableBuilder("\t");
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
      return ttb.Text;
   }

   private static void AddTableRowForKind(TextTableBuilder ttb, string strKind, CoverageRecord cr, int iDecimalDigits)
   {
      ttb.AddFullRow(strKind, DataConversion.Int32ToText(cr.CoverCount), DataConversion.Int32ToText(cr.TotalCount), DataConversion.DoubleToText(cr.Coverage, iDecimalDigits));
   }

   /// <summary>
   /// Runs from the Beta setter as well as from the base class; NaN marks the overall values as not
   /// yet computed.
   /// </summary>
   protected override void CleanUpResults()
   {
      base.CleanUpResults();
      m_dicEntitiesOfLinkedThemes = null;
      m_dicEntitiesOfLinkedPositions = null;
      m_dicEntitiesOfLinkedAgents = null;
      m_crOntologyElement = null;
      m_crEntity = null;
      m_crCategory = null;
      m_crAtom = null;
      m_crLinkedContextElement = null;
      m_crLinkedTheme = null;
      m_crLinkedPosition = null;
      m_crLinkedAgent = null;
      OverallCoverage = double.NaN;
      OverallCoverageWeighted = double.NaN;
   }

   protected override bool Analyse()
   {
      // Without a context there is nothing to cover, so the analysis stops with a message instead
      // of computing partial results.
      if (base.Dataset.EmbeddedContext == null)
      {
         FailMessage = "The ontology has no embedded context, so the analytics cannot be carried out.";
         return false;
      }
      OntologyElementCollection<Entity> ens = base.Dataset.Entities;
      // One progress step per entity plus three more, reported after grouping, after the context
      // counts and after the means.
      StartProgressReporting(ens.Count + 3);
      int i = 0;

      // HashSet values keep each entity once per key; they are exposed below only as
      // IEnumerable<Entity>.
      Dictionary<Theme, HashSet<Entity>> themes = new Dictionary<Theme, HashSet<Entity>>();
      Dictionary<Position, HashSet<Entity>> positions = new Dictionary<Position, HashSet<Entity>>();
      Dictionary<Agent, HashSet<Entity>> agents = new Dictionary<Agent, HashSet<Entity>>();

      foreach (Entity en in ens)
      {
         if (en.LinkedTheme != null)
         {
            if (!themes.TryGetValue(en.LinkedTheme, out var set2))
            {
               set2 = new HashSet<Entity>();
               themes[en.LinkedTheme] = set2;
            }
            set2.Add(en);
         }
         foreach (Adherence adherence in en.LinkedPositionAdherences)
         {
            Position po = adherence.Position;
            if (!positions.TryGetValue(po, out var set0))
            {
               set0 = new HashSet<Entity>();
               positions[po] = set0;
            }
            set0.Add(en);
         }
         foreach (Agent ag in en.LinkedAgents)
         {
            if (!agents.TryGetValue(ag, out var set1))
            {
               set1 = new HashSet<Entity>();
               agents[ag] = set1;
            }
            set1.Add(en);
         }
         ReportProgress(++i);
      }

      m_dicEntitiesOfLinkedThemes = themes.ToDictionary((KeyValuePair<Theme, HashSet<Entity>> kvp) => kvp.Key, (KeyValuePair<Theme, HashSet<Entity>> kvp) => (IEnumerable<Entity>)kvp.Value);

      m_dicEntitiesOfLinkedPositions = positions.ToDictionary((KeyValuePair<Position, HashSet<Entity>> kvp) => kvp.Key, (KeyValuePair<Position, HashSet<Entity>> kvp) => (IEnumerable<Entity>)kvp.Value);

      m_dicEntitiesOfLinkedAgents = agents.ToDictionary((KeyValuePair<Agent, HashSet<Entity>> kvp) => kvp.Key, (KeyValuePair<Agent, HashSet<Entity>> kvp) => (IEnumerable<Entity>)kvp.Value);

      // A category or atom counts as covered when it has at least one link of any kind: a theme, a
      // position adherence or an agent.
      int cc_ca = base.Dataset.Categories.Count(ca => ca.LinkedTheme != null || ca.LinkedPositionAdherences.Count > 0 || ca.LinkedAgents.Count > 0);
      int cc_at = base.Dataset.Atoms.Count(at => at.LinkedTheme != null || at.LinkedPositionAdherences.Count > 0 || at.LinkedAgents.Count > 0);

      m_crCategory = new CoverageRecord(base.Dataset.Categories.Count, cc_ca);

      m_crAtom = new CoverageRecord(base.Dataset.Atoms.Count, cc_at);

      // Entities are taken here as categories plus atoms; for example 3 of 4 categories and 1 of 6
      // atoms linked give 4 of 10, coverage 0.4.
      m_crEntity = new CoverageRecord(base.Dataset.Categories.Count + base.Dataset.Atoms.Count, cc_ca + cc_at);

      m_crOntologyElement = m_crEntity;

      ReportProgress(++i);

      // Matches by Identifier rather than by reference, and scans every entity for each context
      // element, so the cost grows with their product.
      int cc_th = base.Dataset.EmbeddedContext.Themes.Count(th => ens.Any((Entity en) => en.LinkedTheme?.Identifier == th.Identifier));

      int cc_po = base.Dataset.EmbeddedContext.Positions.Count(po => ens.Any((Entity en) => en.LinkedPositionAdherences.Any((Adherence adCheck) => adCheck.Position.Identifier == po.Identifier)));

      int cc_ag = base.Dataset.EmbeddedContext.Agents.Count(ag => ens.Any((Entity en) => en.LinkedAgents.Any((Agent agCheck) => agCheck.Identifier == ag.Identifier)));

      m_crLinkedTheme = new CoverageRecord(base.Dataset.EmbeddedContext.Themes.Count, cc_th);

      m_crLinkedPosition = new CoverageRecord(base.Dataset.EmbeddedContext.Positions.Count, cc_po);

      m_crLinkedAgent = new CoverageRecord(base.Dataset.EmbeddedContext.Agents.Count, cc_ag);

      m_crLinkedContextElement = new CoverageRecord(base.Dataset.EmbeddedContext.Themes.Count + base.Dataset.EmbeddedContext.Positions.Count + base.Dataset.EmbeddedContext.Agents.Count, cc_th + cc_po + cc_ag);

      ReportProgress(++i);

      // Harmonic mean of the two sides; for context coverage 0.5 and element coverage 1.0 it gives
      // 2·0.5·1/1.5 ≈ 0.667. If both are 0 the result is 0/0, which is NaN.
      OverallCoverage = 2.0 * LinkedContextElementCoverage.Coverage * OntologyElementCoverage.Coverage / (LinkedContextElementCoverage.Coverage + OntologyElementCoverage.Coverage);

      // Beta squared multiplies the context term in the denominator, so larger Beta pulls the
      // result toward element coverage: with 0.5 and 1.0 and Beta 2 it gives 5·0.5/(2+1) ≈ 0.833.
      // Beta 1 reproduces OverallCoverage.
      OverallCoverageWeighted = (1.0 + Beta * Beta) * LinkedContextElementCoverage.Coverage * OntologyElementCoverage.Coverage / (Beta * Beta * LinkedContextElementCoverage.Coverage + OntologyElementCoverage.Coverage);

      ReportProgress(++i);

      EndProgressReporting();

      return true;
   }

}

/// <summary>
/// Immutable pair of counts with their ratio; the internal constructor lets only this assembly
/// create one, and it takes the total before the covered count.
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

   public int TotalCount => m_iTotalCount;

   public int CoverCount => m_iCoverCount;

   /// <summary>
   /// A total of 0 gives NaN and does not throw.
   /// </summary>
   public double Coverage => Convert.ToDouble(CoverCount) / TotalCount;
}
