using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.OntologyEngine.Analytics.Centrality
{
  /// <summary>
  /// Entity for the analytics of an ontology to determine degrees of centrality for entities and (where the ontology is an extended ontology) linked context.
  /// </summary>
  public class CentralityAnalyser
    : DatasetAnalyser<Ontology>
  {
    // VARIABLES
    private Dictionary<Entity, EntityCentralityRecord> m_dicEntityCentralities;
    /// <summary>
    /// One dictionary per context element type. Each is rebuilt empty by CleanUpResults and stays
    /// empty when the ontology has no embedded context.
    /// </summary>
    private Dictionary<Theme, ContextCentralityRecord> m_dicLinkedThemeCentralities;
    private Dictionary<Position, ContextCentralityRecord> m_dicLinkedPositionCentralities;
    private Dictionary<Agent, ContextCentralityRecord> m_dicLinkedAgentCentralities;

    // INITIALIZATION
    /// <summary>
    /// Standard constructor.
    /// </summary>
    /// <param name="on">The ontology, for which the analysis is to be carried out.</param>
    public CentralityAnalyser(Ontology on)
      : base(on)
    {
      // Perform the analysis
      Prepare();
    }

    // PROPERTIES
    /// <summary>
    /// The computation results for entities.
    /// </summary>
    public IReadOnlyDictionary<Entity, EntityCentralityRecord> EntityCentralities => m_dicEntityCentralities;

    /// <summary>
    /// The computation results for themes in the embedded context (if any).
    /// </summary>
    public IReadOnlyDictionary<Theme, ContextCentralityRecord> LinkedThemeCentralities => m_dicLinkedThemeCentralities;

    /// <summary>
    /// The computation results for positions in the embedded context (if any).
    /// </summary>
    public IReadOnlyDictionary<Position, ContextCentralityRecord> LinkedPositionCentralities => m_dicLinkedPositionCentralities;

    /// <summary>
    /// The computation results for agents in the embedded context (if any).
    /// </summary>
    public IReadOnlyDictionary<Agent, ContextCentralityRecord> LinkedAgentCentralities => m_dicLinkedAgentCentralities;

    // METHODS
    /// <summary>
    /// Create a tabular text representation of the entity centrality results.
    /// </summary>
    /// <param name="iDecimalDigits">The number of decimal digits with which to do the numeric conversions.</param>
    /// <returns>A text representation of a table holding the results.</returns>
    public string ComposeEntityCentralitiesTable(int iDecimalDigits = 2)
    {
      // Construct table header
      TextTableBuilder ttbDensities = new TextTableBuilder("\t");
      // Column order here must match the order of AddRowItems calls in the loop below; adding a
      // column in one place without the other shifts every value after it.
      ttbDensities.AddColumns(new[] { "Entity Key", "Entity Identifier", "Entity Name" });
      ttbDensities.AddColumns(new[] { "Super-Type Count", "Sub-Type Count", "Super- and Sub-Type Count" });
      ttbDensities.AddColumns(new[] { "Type Count", "Instance Count", "Type and Instance Count" });
      ttbDensities.AddColumns(new[] { "Connection Count", "Reference Count" });
      ttbDensities.AddColumns(new[] { "Total Relationship Count" });
      ttbDensities.AddColumns(new[] { "Super- and Sub-Type Centrality", "Type and Instance Centrality" });
      ttbDensities.AddColumns(new[] { "Connection Centrality", "Reference Centrality" });
      ttbDensities.AddColumns(new[] { "Overall Centrality" });

      // Construct table data
      foreach (KeyValuePair<Entity, EntityCentralityRecord> kvp in m_dicEntityCentralities.OrderBy(kvp => kvp.Key.Id))
      {
        // Rows are ordered by entity Id, so repeated runs over the same ontology give the same row
        // order whatever order the dictionary holds.
        ttbDensities.BeginRow();
        ttbDensities.AddRowItems(new[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Name });
        ttbDensities.AddRowItems(new[] { DataConversion.Int32ToTextCount(kvp.Value.SuperTypeCount), DataConversion.Int32ToTextCount(kvp.Value.SubTypeCount), DataConversion.Int32ToTextCount(kvp.Value.SuperAndSubTypeCount) });
        ttbDensities.AddRowItems(new[] { DataConversion.Int32ToTextCount(kvp.Value.TypeCount), DataConversion.Int32ToTextCount(kvp.Value.InstanceCount), DataConversion.Int32ToTextCount(kvp.Value.TypeAndInstanceCount) });
        ttbDensities.AddRowItems(new[] { DataConversion.Int32ToTextCount(kvp.Value.ConnectionCount), DataConversion.Int32ToTextCount(kvp.Value.ReferenceCount) });
        ttbDensities.AddRowItems(new[] { DataConversion.Int32ToTextCount(kvp.Value.TotalRelationshipCount) });
        // Centralities are formatted with iDecimalDigits, while counts are written as integers and
        // do not use it.
        ttbDensities.AddRowItems(new[] { DataConversion.DoubleToText(kvp.Value.SuperAndSubTypeCentrality, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.TypeAndInstanceCentrality, iDecimalDigits) });
        ttbDensities.AddRowItems(new[] { DataConversion.DoubleToText(kvp.Value.ConnectionCentrality, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.ReferenceCentrality, iDecimalDigits) });
        ttbDensities.AddRowItems(new[] { DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits) });
        ttbDensities.EndRow();
      }

      // Return the finished text
      return ttbDensities.Text;
    }

    /// <summary>
    /// Create a tabular text representation of the centrality results for themes in the embedded context (if any).
    /// </summary>
    /// <param name="iDecimalDigits">The number of decimal digits with which to do the numeric conversions.</param>
    /// <returns>A text representation of a table holding the results.</returns>
    public string ComposeLinkedThemeCentralitiesTable(int iDecimalDigits = 2)
    {
      // Construct table header
      TextTableBuilder ttbDensities = new TextTableBuilder("\t");
      ttbDensities.AddColumns(new[] { "Theme Key", "Theme Identifier", "Theme Full Name" });
      ttbDensities.AddColumns(new[] { "Overall Centrality" });

      // Construct table data
      foreach (KeyValuePair<Theme, ContextCentralityRecord> kvp in m_dicLinkedThemeCentralities.OrderBy(kvp => kvp.Key.Id))
      {
        ttbDensities.BeginRow();
        // The cast to IdentifiedElement picks the Identifier member defined on that type rather
        // than a same-named member Theme itself may declare.
        ttbDensities.AddRowItems(new[] { kvp.Key.Key, ((IdentifiedElement)kvp.Key).Identifier, kvp.Key.FullName });
        ttbDensities.AddRowItems(new[] { DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits) });
        ttbDensities.EndRow();
      }

      // Return the finished text
      return ttbDensities.Text;
    }

    /// <summary>
    /// Create a tabular text representation of the centrality results for positions in the embedded context (if any).
    /// </summary>
    /// <param name="iDecimalDigits">The number of decimal digits with which to do the numeric conversions.</param>
    /// <returns>A text representation of a table holding the results.</returns>
    public string ComposeLinkedPositionCentralitiesTable(int iDecimalDigits = 2)
    {
      // Construct table header
      TextTableBuilder ttbDensities = new TextTableBuilder("\t");
      ttbDensities.AddColumns(new[] { "Position Key", "Position Identifier", "Position Statement" });
      ttbDensities.AddColumns(new[] { "Overall Centrality" });

      // Construct table data
      foreach (KeyValuePair<Position, ContextCentralityRecord> kvp in m_dicLinkedPositionCentralities.OrderBy(kvp => kvp.Key.Id))
      {
        ttbDensities.BeginRow();
        // A position is shown by its Statement, not a name, so this third column holds that text.
        ttbDensities.AddRowItems(new[] { kvp.Key.Key, ((IdentifiedElement)kvp.Key).Identifier, kvp.Key.Statement });
        ttbDensities.AddRowItems(new[] { DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits) });
        ttbDensities.EndRow();
      }

      // Return the finished text
      return ttbDensities.Text;
    }

    /// <summary>
    /// Create a tabular text representation of the centrality results for agents in the embedded context (if any).
    /// </summary>
    /// <param name="iDecimalDigits">The number of decimal digits with which to do the numeric conversions.</param>
    /// <returns>A text representation of a table holding the results.</returns>
    public string ComposeLinkedAgentCentralitiesTable(int iDecimalDigits = 2)
    {
      // Construct table header
      TextTableBuilder ttbDensities = new TextTableBuilder("\t");
      ttbDensities.AddColumns(new[] { "Agent Key", "Agent Identifier", "Agent Full Name" });
      ttbDensities.AddColumns(new[] { "Overall Centrality" });

      // Construct table data
      foreach (KeyValuePair<Agent, ContextCentralityRecord> kvp in m_dicLinkedAgentCentralities.OrderBy(kvp => kvp.Key.Id))
      {
        ttbDensities.BeginRow();
        ttbDensities.AddRowItems(new[] { kvp.Key.Key, ((IdentifiedElement)kvp.Key).Identifier, kvp.Key.FullName });
        ttbDensities.AddRowItems(new[] { DataConversion.DoubleToText(kvp.Value.OverallCentrality, iDecimalDigits) });
        ttbDensities.EndRow();
      }

      // Return the finished text
      return ttbDensities.Text;
    }

    /// <summary>
    /// Remove any analytics results for preparation of the start of an analysis process.
    /// </summary>
    protected override void CleanUpResults()
    {
      // Call the parent method
      base.CleanUpResults();

      // Clean up the enitity results
      m_dicEntityCentralities = new Dictionary<Entity, EntityCentralityRecord>();

      // Clean up the embedded context results
      m_dicLinkedThemeCentralities = new Dictionary<Theme, ContextCentralityRecord>();
      // New dictionaries replace the old ones, so results from a previous run never mix with the
      // current run.
      m_dicLinkedPositionCentralities = new Dictionary<Position, ContextCentralityRecord>();
      m_dicLinkedAgentCentralities = new Dictionary<Agent, ContextCentralityRecord>();
    }

    /// <summary>
    /// Perform the actual analysis of the current ontology. The method is invoked by the general <see cref="DatasetAnalyser{T}.Analyse"/> method, which performs generic checks regarding the availability of an ontology.
    /// </summary>
    /// <returns><see langword="true"/> if the analysis succeeds, else <see langword="false"/> (in which case FailMessage returns the error message).</returns>
    protected override bool Analyse()
    {
      // Perform the computation of centralities for all entities in the ontology
      if (Dataset.Entities.Count == 0)
      {
        // Cannot proceed if there are no entities in the ontology
        FailMessage = "The ontology contains no entities, so the analytics cannot be carried out.";
        // Returning false here leaves every result dictionary empty, and progress reporting is
        // never started.
        return false;
      }

      // Initialize progress reporting
      OntologyElementCollection<Entity> ociEntities = Dataset.Entities;
      // The progress total counts one step per entity plus one per theme, position and agent,
      // matching the three loops below. Example: 40 entities, 3 themes, 2 positions, 5 agents give
      // 50 steps.
      base.StartProgressReporting(ociEntities.Count + (Dataset.EmbeddedContext == null ? 0 : Dataset.EmbeddedContext.Themes.Count + Dataset.EmbeddedContext.Positions.Count + Dataset.EmbeddedContext.Agents.Count));
      // Shared by all four loops, so progress rises without a break across entities and context
      // elements up to the total set above.
      int iProgress = 0;

      // Create unnormalised metrics for all entities
      foreach (Entity en in ociEntities)
      {
        // Get a category reference
        Category ct = en as Category;

        // Create a raw results record, representing the (so far unnormalised) metrics for it
        EntityCentralityRecord ecr = new EntityCentralityRecord
        (
          ociEntities.Count,
          Dataset.Categories.Count,
          ct?.SuperTypes.Count ?? 0,
          ct?.SubTypes.Count ?? 0,
          (en.Type != null ? 1 : 0),
          ct?.DirectInstances.Count ?? 0,
          ct?.OwnedConnections.Count ?? 0,
          en.OwnedReferences.Count
        );

        // Store the result
        m_dicEntityCentralities.Add(en, ecr);

        // Report progress
        base.ReportProgress(++iProgress);
      }

      // Compute linked metrics for themes in the embedded context
      if (Dataset.EmbeddedContext != null)
      {
        // Themes
        foreach (Theme th in Dataset.EmbeddedContext.Themes)
        {
          // A theme's centrality is the average OverallCentrality of entities whose linked theme
          // has the same Identifier. Matching is by Identifier, not by reference. Example: linked
          // entities at 0.2 and 0.6 give 0.4. The empty case depends on
          // MathOperations.AverageValues.
          ContextCentralityRecord ccrTheme = new ContextCentralityRecord
          (
            MathOperations.AverageValues
            (
              m_dicEntityCentralities
                .Where(kvp => kvp.Key.LinkedTheme?.Identifier == th.Identifier)
                .Select(kvp => kvp.Value),
              (EntityCentralityRecord ecr) => ecr.OverallCentrality
            )
          );

          // Store the result
          m_dicLinkedThemeCentralities.Add(th, ccrTheme);

          // Report progress
          base.ReportProgress(++iProgress);
        }

        // Positions
        foreach (Position po in Dataset.EmbeddedContext.Positions)
        {
          // An entity counts toward a position if any of its adherences names that position's
          // Identifier; an entity with several adherences to one position still counts once.
          ContextCentralityRecord ccrPosition = new ContextCentralityRecord
          (
            MathOperations.AverageValues
            (
              m_dicEntityCentralities
                .Where(kvp => kvp.Key.LinkedPositionAdherences.Any(ad => ad.Position.Identifier == po.Identifier))
                .Select(kvp => kvp.Value),
              (EntityCentralityRecord ecr) => ecr.OverallCentrality
            )
          );

          // Store the result
          m_dicLinkedPositionCentralities.Add(po, ccrPosition);

          // Report progress
          base.ReportProgress(++iProgress);
        }

        // Agents
        foreach (Agent ag in Dataset.EmbeddedContext.Agents)
        {
          // Agents are matched by Identifier among each entity's LinkedAgents; the entity scores
          // are already final when this loop runs, because the entity loop completes first.
          ContextCentralityRecord ccrAgent = new ContextCentralityRecord
          (
            MathOperations.AverageValues
            (
              m_dicEntityCentralities
                .Where(kvp => kvp.Key.LinkedAgents.Any(agCheck => agCheck.Identifier == ag.Identifier))
                .Select(kvp => kvp.Value),
              (EntityCentralityRecord ecr) => ecr.OverallCentrality
            )
          );

          // Store the result
          m_dicLinkedAgentCentralities.Add(ag, ccrAgent);

          // Report progress
          base.ReportProgress(++iProgress);
        }
      }

      // End progress reporting
      base.EndProgressReporting();

      // Return the success indicator
      return true;
    }
  }
}
