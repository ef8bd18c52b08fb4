/*
 * Measures how strongly the speakers linked to agents adhere to positions, using the response
 * parts of an agency model. Parts can be narrowed by speaker, by agent (ancestors included) or by
 * theme. Analyse counts adherences per agent, position and degree, and records the distinct
 * speakers behind each count. It can divide each count by that speaker count, wraps every agent
 * and position pair in a PositionAdherenceRecord, and then sums the records over agents for each
 * position. Every parameter setter calls CleanUpResults, which empties the results and rebuilds
 * the shared calculator, so the Compose methods show only what the latest run produced.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics;
using Eldevia.LogosLink.ContextEngine;
using static Eldevia.LogosLink.ContextEngine.BetterEnums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.AgencyEngine.Analytics.PositionAdherence
{
  public class PositionAdherenceAnalyser : DatasetAnalyser<AgencyModel>
  {
    /// <summary>
    /// Each assignment goes through a setter, so CleanUpResults runs five times. The first runs see
    /// an exponent of 0.0, and only the last builds the calculator with 3.0, before Prepare is
    /// called.
    /// </summary>
    public PositionAdherenceAnalyser(AgencyModel aym) : base(aym)
    {
      Speaker = null;
      Agent = null;
      Theme = null;
      ContentiousnessExponent = 3.0;
      WeightForSpeakerCount = true;

      Prepare();
    }

    /// <summary>
    /// When set, Analyse keeps only parts whose SubjectSpeakerScope equals this speaker, compared
    /// with ==.
    /// </summary>
    private Speaker m_spSpeaker;
    public Speaker Speaker 
    {
      get => m_spSpeaker;
      set
      {
        m_spSpeaker = value;
        CleanUpResults();
      }
    }

    /// <summary>
    /// Matched by Identifier against each agent linked to the part's speaker and against that
    /// agent's ancestors. Choosing a parent agent therefore also takes in speakers linked to its
    /// descendants.
    /// </summary>
    private Agent m_agAgent;
    public Agent Agent
    {
      get => m_agAgent;
      set
      {
        m_agAgent = value;
        CleanUpResults();
      }
    }

    /// <summary>
    /// Matched by Identifier against the owner theme of each linked position and its ancestors. A
    /// part passes if any one of its adherences matches.
    /// </summary>
    private Theme m_thTheme;
    public Theme Theme
    {
      get => m_thTheme;
      set
      {
        m_thTheme = value;
        CleanUpResults();
      }
    }

    /// <summary>
    /// Read only when CleanUpResults builds a new calculator. ValidateParameters rejects negative
    /// values.
    /// </summary>
    private double m_dContentiousnessExponent;
    public double ContentiousnessExponent
    {
      get => m_dContentiousnessExponent;
      set
      {
        m_dContentiousnessExponent = value;
        CleanUpResults();
      }
    }

    /// <summary>
    /// When true, each adherence count is divided by the number of distinct speakers behind it,
    /// which turns totals into adherences per speaker.
    /// </summary>
    private bool m_bWeightForSpeakerCount;
    public bool WeightForSpeakerCount
    {
      get => m_bWeightForSpeakerCount;
      set
      {
        m_bWeightForSpeakerCount = value;
        CleanUpResults();
      }
    }

    /// <summary>
    /// Keyed by position, with each record summing the per-agent records for that position.
    /// </summary>
    private Dictionary<Position, PositionAdherenceRecord> m_dicPositionAdherenceResults;
    public IReadOnlyDictionary<Position, PositionAdherenceRecord> PositionAdherenceResults => m_dicPositionAdherenceResults;

    /// <summary>
    /// Agents as rows and positions as columns. A speaker linked to several agents adds to each of
    /// their rows.
    /// </summary>
    private CrossTable<Agent, Position, PositionAdherenceRecord> m_xtPositionAdherenceResultsByAgent;
    public CrossTable<Agent, Position, PositionAdherenceRecord> PositionAdherenceResultsByAgent => m_xtPositionAdherenceResultsByAgent;

    /// <summary>
    /// One tab-separated row per position, ordered by position Id, with every number rounded to
    /// iDecimalDigits.
    /// </summary>
    public string ComposePositionAdherenceTable(int iDecimalDigits = 2)
    {
      var ttb = new TextTableBuilder("\t");

      ttb.AddColumns(new[] { "Position Key", "Position Identifier", "Position Statement" });
      ttb.AddColumns(new[] { "Support Intensity", "Opposition Intensity", "Overall Adherence Intensity" });
      ttb.AddColumns(new[] { "Support Intensity Relative", "Opposition Intensity Relative", "Overall Adherence Intensity Relative", "Contentiousness", "Polarisation" });

      foreach (var kvp in PositionAdherenceResults.OrderBy(kvp => kvp.Key.Id))
      {
        ttb.BeginRow();
        ttb.AddRowItems(new[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement });
        ttb.AddRowItems(new[] { DataConversion.DoubleToText(kvp.Value.SupportIntensity, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.OppositionIntensity, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.OverallAdherenceIntensity, iDecimalDigits) });
        ttb.AddRowItems(new[] { DataConversion.DoubleToText(kvp.Value.SupportIntensityRelative, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.OppositionIntensityRelative, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.OverallAdherenceIntensityRelative, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.Contentiousness, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.Polarisation, iDecimalDigits) });
        ttb.EndRow();
      }

      return ttb.Text; ;
    }

    /// <summary>
    /// One row per position and degree found in AdherenceIntensity. The relative intensity and the
    /// speaker count are read with the same degree key, so those dictionaries must hold every such
    /// degree or the lookup throws.
    /// </summary>
    public string ComposePositionDegreeAdherenceTable(int iDecimalDigits = 2)
    {
      var ttb = new TextTableBuilder("\t");

      ttb.AddColumns(new[] { "Position Key", "Position Identifier", "Position Statement", "Degree" });
      ttb.AddColumns(new[] { "Adherence Intensity", "Adherence Intensity Relative" });
      ttb.AddColumns(new[] { "Speaker Count" });

      foreach (var kvp in PositionAdherenceResults.OrderBy(kvp => kvp.Key.Id))
      {
        foreach (var kvp2 in kvp.Value.AdherenceIntensity)
        {
          ttb.BeginRow();
          // AdherenceDegreeEnum.AllItems maps the degree to its display text.
          ttb.AddRowItems(new[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement, AdherenceDegreeEnum.AllItems[kvp2.Key].Text });
          ttb.AddRowItems(new[] { DataConversion.DoubleToText(kvp2.Value, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.AdherenceIntensityRelative[kvp2.Key], iDecimalDigits) });
          ttb.AddRowItems(new[] { DataConversion.Int32ToText(PositionAdherenceResults[kvp.Key].SpeakerCount[kvp2.Key]) });
          ttb.EndRow();
        }
      }

      return ttb.Text; ;
    }

    /// <summary>
    /// Agents are ordered by Id, and the positions within each agent row are also ordered by Id.
    /// </summary>
    public string ComposePositionAdherenceByAgentTable(int iDecimalDigits = 2)
    {
      var ttb = new TextTableBuilder("\t");

      ttb.AddColumns(new[] { "Agent Key", "Agent Identifier", "Agent Full Name" });
      ttb.AddColumns(new[] { "Position Key", "Position Identifier", "Position Statement" });
      ttb.AddColumns(new[] { "Support Intensity", "Opposition Intensity", "Overall Adherence Intensity" });
      ttb.AddColumns(new[] { "Support Intensity Relative", "Opposition Intensity Relative", "Overall Adherence Intensity Relative", "Contentiousness", "Polarisation" });

      foreach (var kvp in PositionAdherenceResultsByAgent.Rows.OrderBy(kvp => kvp.Key.Id))
      { 
        foreach (var kvp2 in kvp.Value.OrderBy(kvp => kvp.Key.Id))
        { 
          ttb.BeginRow();
          ttb.AddRowItems(new[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName });
          ttb.AddRowItems(new[] { kvp2.Key.Key, kvp2.Key.Identifier, kvp2.Key.Statement });
          ttb.AddRowItems(new[] { DataConversion.DoubleToText(kvp2.Value.SupportIntensity, iDecimalDigits), DataConversion.DoubleToText(kvp2.Value.OppositionIntensity, iDecimalDigits), DataConversion.DoubleToText(kvp2.Value.OverallAdherenceIntensity, iDecimalDigits) });
          ttb.AddRowItems(new[] { DataConversion.DoubleToText(kvp2.Value.SupportIntensityRelative, iDecimalDigits), DataConversion.DoubleToText(kvp2.Value.OppositionIntensityRelative, iDecimalDigits), DataConversion.DoubleToText(kvp2.Value.OverallAdherenceIntensityRelative, iDecimalDigits), DataConversion.DoubleToText(kvp2.Value.Contentiousness, iDecimalDigits), DataConversion.DoubleToText(kvp2.Value.Polarisation, iDecimalDigits) });
          ttb.EndRow();
        }
      }

      return ttb.Text; ;
    }

    /// <summary>
    /// Nests agent, position and degree, so each record yields one row per degree it contains.
    /// </summary>
    public string ComposePositionDegreeAdherenceByAgentTable(int iDecimalDigits = 2)
    {
      var ttb = new TextTableBuilder("\t");

      ttb.AddColumns(new[] { "Agent Key", "Agent Identifier", "Agent Full Name" });
      ttb.AddColumns(new[] { "Position Key", "Position Identifier", "Position Statement", "Degree" });
      ttb.AddColumns(new[] { "Adherence Intensity", "Adherence Intensity Relative" });
      ttb.AddColumns(new[] { "Speaker Count" });

      foreach (var kvp in PositionAdherenceResultsByAgent.Rows.OrderBy(kvp => kvp.Key.Id))
      {
        foreach (var kvp2 in kvp.Value.OrderBy(kvp => kvp.Key.Id))
        {
          foreach (var kvp3 in kvp2.Value.AdherenceIntensity)
          {
            ttb.BeginRow();
            ttb.AddRowItems(new[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName });
            ttb.AddRowItems(new[] { kvp2.Key.Key, kvp2.Key.Identifier, kvp2.Key.Statement, AdherenceDegreeEnum.AllItems[kvp3.Key].Text });
            ttb.AddRowItems(new[] { DataConversion.DoubleToText(kvp3.Value, iDecimalDigits), DataConversion.DoubleToText(kvp2.Value.AdherenceIntensityRelative[kvp3.Key], iDecimalDigits) });
            ttb.AddRowItems(new[] { DataConversion.Int32ToText(PositionAdherenceResultsByAgent[kvp.Key, kvp2.Key].SpeakerCount[kvp3.Key]) });
            ttb.EndRow();
          }
        }
      }

      return ttb.Text; ;
    }

    /// <summary>
    /// The containers are replaced rather than cleared, so dictionaries obtained earlier keep their
    /// old contents. The calculator is rebuilt so it uses the current exponent.
    /// </summary>
    protected override void CleanUpResults()
    {
      base.CleanUpResults();

      m_dicPositionAdherenceResults = new Dictionary<Position, PositionAdherenceRecord>();
      m_xtPositionAdherenceResultsByAgent = new CrossTable<Agent, Position, PositionAdherenceRecord>();
      m_padc = new PositionAdherenceCalculator(ContentiousnessExponent);
    }

    /// <summary>
    /// Only negative values are rejected; an exponent of 0.0 passes.
    /// </summary>
    protected override bool ValidateParameters()
    {
      if (ContentiousnessExponent < 0.0)
      {
        FailMessage = "The contentiousness exponent must be greater than zero.";
        return false;
      }

      return true;
    }

    /// <summary>
    /// One calculator instance is shared by every record built in a run.
    /// </summary>
    private PositionAdherenceCalculator m_padc;
    protected override bool Analyse()
    {
      if (Dataset.EmbeddedContext == null)
      {
        FailMessage = "The agency model has no embedded context, so the analytics cannot be carried out.";
        return false;
      }

      // Flattens the parts of all responses; the filters below are applied lazily.
      var ierepAll = Dataset.Responses.SelectMany(re => re.ResponseParts);
      if (Speaker != null)
        ierepAll = ierepAll.Where(rep => rep.SubjectSpeakerScope == Speaker);
      // With an agent filter, parts without a speaker scope drop out. Without one they stay in
      // lrep, count towards lrep.Count, and add no adherences because of the null check in the
      // loop.
      if (Agent != null)
        ierepAll = ierepAll.Where(rep => rep.SubjectSpeakerScope != null && rep.SubjectSpeakerScope.LinkedAgents.Any(ag => ag.Identifier == Agent.Identifier || ag.GetAncestors().Any(agAncestor => agAncestor.Identifier == Agent.Identifier)));
      if (Theme != null)
        ierepAll = ierepAll.Where(rep => rep.LinkedPositionAdherences.Any(ad => ad.Position.OwnerTheme.Identifier == Theme.Identifier || ad.Position.OwnerTheme.GetAncestors().Any(thAncestor => thAncestor.Identifier == Theme.Identifier)));
      // Materialised so the filters run once and the count is fixed for both progress reporting
      // and the records.
      var lrep = ierepAll.ToList();

      // One progress step per part, plus two for the per-agent and per-position stages.
      StartProgressReporting(lrep.Count + 2);
      int iProgressCounter = 0;

      // Raw adherence counts per agent and position, split by degree.
      var dicSpeakerAdherencesByAgentAndPosition = new Dictionary<(Agent, Position), Dictionary<AdherenceDegree, double>>();
      // Distinct speakers behind each agent, position and degree triple.
      var dicSpeakersOfAgentsAndPositionAdherences = new Dictionary<(Agent, Position, AdherenceDegree), HashSet<Speaker>>();
      foreach (var rep in lrep)
      {
        foreach (var ad in rep.LinkedPositionAdherences)
        {
          if (rep.SubjectSpeakerScope != null)
          {
            foreach (var ag in rep.SubjectSpeakerScope.LinkedAgents)
            {
              // The HashSet counts a repeating speaker only once, while the counter below counts
              // every adherence. For example, speaker A supporting P three times and B once under
              // agent X gives a count of 4 and 2 speakers.
              dicSpeakersOfAgentsAndPositionAdherences.TryAdd((ag, ad.Position, ad.Degree), new HashSet<Speaker>());
              dicSpeakersOfAgentsAndPositionAdherences[(ag, ad.Position, ad.Degree)].Add(rep.SubjectSpeakerScope);

              if (!dicSpeakerAdherencesByAgentAndPosition.ContainsKey((ag, ad.Position)))
                dicSpeakerAdherencesByAgentAndPosition.Add((ag, ad.Position), new Dictionary<AdherenceDegree, double>());
              // The counter starts at 0.0 for a degree not seen yet under this agent and position.
              if (!dicSpeakerAdherencesByAgentAndPosition[(ag, ad.Position)].TryGetValue(ad.Degree, out double dCounter))
                dCounter = 0.0;
              dicSpeakerAdherencesByAgentAndPosition[(ag, ad.Position)][ad.Degree] = ++dCounter;
            }
          }
        }

        ReportProgress(++iProgressCounter);
      }

      // No division by zero can happen, because every triple counted above was given at least one
      // speaker at the same moment. In the example, 4 / 2 = 2.0.
      if (WeightForSpeakerCount)
      {
        dicSpeakerAdherencesByAgentAndPosition.ForEach(kvpAgentAndPosition =>
        {
          // ToList copies the entries first, so the dictionary can be written to while being
          // walked.
          kvpAgentAndPosition.Value.ToList().ForEach(kvpDegree =>
          {
            kvpAgentAndPosition.Value[kvpDegree.Key] /= dicSpeakersOfAgentsAndPositionAdherences[(kvpAgentAndPosition.Key.Item1, kvpAgentAndPosition.Key.Item2, kvpDegree.Key)].Count;
          }
          );
        }
        );
      }

      foreach (var kvp in dicSpeakerAdherencesByAgentAndPosition)
      {
        // Speaker counts per degree are collected by scanning every triple that matches this agent
        // and position. lrep.Count is the number of filtered parts, including parts with no
        // adherences.
        m_xtPositionAdherenceResultsByAgent.Add(kvp.Key.Item1, kvp.Key.Item2, new PositionAdherenceRecord(lrep.Count, kvp.Value, dicSpeakersOfAgentsAndPositionAdherences.Where((kvpFind => kvpFind.Key.Item1 == kvp.Key.Item1 && kvpFind.Key.Item2 == kvp.Key.Item2)).ToDictionary(kvpConvert => kvpConvert.Key.Item3, kvpConvert => kvpConvert.Value.Count), m_padc));
      }
      ReportProgress(++iProgressCounter);

      foreach (var kvp in m_xtPositionAdherenceResultsByAgent.Columns)
      {
        // Intensities are summed degree by degree across all agents that have a record for this
        // position.
        var ieAdherenceIntensityDictionaries = kvp.Value.Values.Select((PositionAdherenceRecord par) => par.AdherenceIntensity);
        // Speaker counts are summed the same way, so a speaker linked to two agents is counted
        // twice.
        var ieItemCountDictionaries = kvp.Value.Values.Select((PositionAdherenceRecord par) => par.SpeakerCount);
        m_dicPositionAdherenceResults.Add(kvp.Key, new PositionAdherenceRecord(lrep.Count, ieAdherenceIntensityDictionaries.AggregateDictionaries((a, b) => a + b), ieItemCountDictionaries.AggregateDictionaries((a, b) => a + b), m_padc));
      }
      ReportProgress(++iProgressCounter);

      // Progress ends after both aggregation stages have each reported their step.
      EndProgressReporting();

      return true;
    }
  }
}
