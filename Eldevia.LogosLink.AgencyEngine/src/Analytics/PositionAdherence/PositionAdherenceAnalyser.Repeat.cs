using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;

using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.ContextEngine.BetterEnums;
using Eldevia.LogosLink.OntologyEngine;

using System;

namespace Eldevia.LogosLink.AgencyEngine.Analytics.PositionAdherence
{

	/// <summary>
	/// Analyses the degree of adherence of a team's responses (and associated arguments) to agent-linked
	/// positions, generating indicators that express the degree to which each position is contended in
	/// the agency model.
	/// </summary>
	public class PositionAdherenceAnalyser : DatasetAnalyser<AgencyModel>
	{
		/// <summary>
		/// Initialises a new instance of the position adherence analyser for a specific agency model.
		/// </summary>
		public PositionAdherenceAnalyser(AgencyModel aym) : base(aym)
		{
			Speaker = null;
			Agent = null;
			// The default exponent is 3; the setter also clears results, so it must be assigned
			// before Prepare.
			ContentiousnessExponent = 3;

			Prepare();
		} //PositionAdherenceAnalyser

		private Speaker? m_sp;

		/// <summary>
		/// Gets or sets a speaker scope whose responses are to be selectively considered.
		/// If specified as <c>null</c>, no selection shall be made.
		/// </summary>
		public Speaker? Speaker
		{
			get => m_sp;
			set
			{
				m_sp = value;
				CleanUpResults();
			}
		} //Speaker

		private Agent? m_ag;

		/// <summary>
		/// Gets or sets an agent whose views on position adherence are to be selectively considered.
		/// If specified as <c>null</c>, no selection shall be made.
		/// </summary>
		/// <remarks>
		/// Do note this is distinct from the <see cref="Speaker"/> selection, meaning that both selections
		/// can be simultaneously enforced. Do also note that any speaker that is linked (even partially)
		/// to the indicated agent will have adherences computed.
		/// </remarks>
		public Agent? Agent
		{
			get => m_ag;
			set
			{
				m_ag = value;
				CleanUpResults();
			}
		} //Agent

		private double m_dContentiousnessExponent;

		/// <summary>
		/// Gets or sets an exponent of the contentiousness function.
		/// </summary>
		/// <remarks>
		/// For details on the contentiousness metric, read the documentation in <see cref="PositionAdherenceRecord"/>, which
		/// includes a graph of the contentiousness function.
		/// </remarks>
		public double ContentiousnessExponent
		{
			get => m_dContentiousnessExponent;
			set
			{
				m_dContentiousnessExponent = value;
				CleanUpResults();
			}
		} //ContentiousnessExponent

		/// <summary>
		/// These are the actual results.
		/// </summary>
		private Dictionary<Position, PositionAdherenceRecord>? m_dicPositionAdherenceResults;

		/// <summary>
		/// Provides with ready access to results of the analysis, after the analysis is done.
		/// Is obviously read-only.
		/// </summary>
		public IReadOnlyDictionary<Position, PositionAdherenceRecord> PositionAdherenceResults 
			=> m_dicPositionAdherenceResults!;

		/// <summary>
		/// These are the actual results.
		/// </summary>
		private CrossTable<Agent, Position, PositionAdherenceRecord>? m_xtPositionAdherenceResultsByAgent;

		/// <summary>
		/// Provides with ready access to results of the analysis, after the analysis is done.
		/// Is obviously read-only.
		/// </summary>
		public CrossTable<Agent, Position, PositionAdherenceRecord> PositionAdherenceResultsByAgent
			=> m_xtPositionAdherenceResultsByAgent!;

		/// <summary>
		/// Composes a text with the position adherence analysis table.
		/// </summary>
		/// <param name="iDecimalDigits">Defines the decimal digits in actual indicators.</param>
		public string ComposePositionAdherenceTable(int iDecimalDigits = 2)
		{
			TextTableBuilder ttb = new TextTableBuilder("\t");

			ttb.AddColumns("Position Key", "Position Identifier", "Position Statement");
			ttb.AddColumns("Support Adherences", "Opposition Adherences", "Overall Adherences");
			ttb.AddColumns("Relative Support", "Relative Opposition", "Relative Adherence", "Contentiousness");

			// Rows are ordered by position Id so repeated runs give tables in a stable order
			// regardless of dictionary order.
			foreach (var kvp in PositionAdherenceResults.OrderBy(kvp => kvp.Key.Id))
			{
				ttb.BeginRow();

				ttb.AddRowItems(
					kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement);

				ttb.AddRowItems(
					DataConversion.DoubleToText(kvp.Value.SupportAdherence, iDecimalDigits),
					DataConversion.DoubleToText(kvp.Value.OppositionAdherence, iDecimalDigits),
					DataConversion.DoubleToText(kvp.Value.OverallAdherence, iDecimalDigits));

				ttb.AddRowItems(
					DataConversion.DoubleToText(kvp.Value.RelativeSupport, iDecimalDigits),
					DataConversion.DoubleToText(kvp.Value.RelativeOpposition, iDecimalDigits),
					DataConversion.DoubleToText(kvp.Value.RelativeOverall,iDecimalDigits),
					DataConversion.DoubleToText(kvp.Value.Contentiousness, iDecimalDigits));

				ttb.EndRow();
			} //foreach

			return ttb.Text;

		} //ComposePositionAdherenceTable

		/// <summary>
		/// Composes a text with the position degree adherence analysis table.
		/// </summary>
		/// <param name="iDecimalDigits">Defines the decimal digits in actual indicators.</param>
		public string ComposePositionDegreeAdherenceTable(int iDecimalDigits = 2)
		{
			TextTableBuilder ttb = new TextTableBuilder("\t");

			ttb.AddColumns("Position Key", "Position Identifier", "Position Statement", "Degree");
			ttb.AddColumns("Adherence Count", "Adherence Relative");

			foreach (var kvp in PositionAdherenceResults.OrderBy(kvp => kvp.Key.Id))
			{
				// Only degrees that actually occurred for the position get a row; degrees with a
				// zero count are absent rather than listed as zero.
				foreach (var kvpc in kvp.Value.AdherenceCount)
				{

					ttb.BeginRow();

					ttb.AddRowItems(
						kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement, 
						AdherenceDegreeEnum.AllItems[kvpc.Key].Text);

					ttb.AddRowItems(
						DataConversion.Int32ToTextCount(kvpc.Value), 
						DataConversion.DoubleToText(kvp.Value.AdherenceRelative[kvpc.Key], iDecimalDigits));

					ttb.EndRow();

				}
			} //foreach

			return ttb.Text;

		} //ComposePositionDegreeAdherenceTable

		/// <summary>
		/// Composes a text with the position adherence by agent analysis table.
		/// </summary>
		/// <param name="iDecimalDigits">Defines the decimal digits in actual indicators.</param>
		public string ComposePositionAdherenceByAgentTable(int iDecimalDigits = 2)
		{
			TextTableBuilder ttb = new TextTableBuilder("\t");

			ttb.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
			ttb.AddColumns("Position Key", "Position Identifier", "Position Statement");
			ttb.AddColumns("Support Adherences", "Opposition Adherences", "Overall Adherences");
			ttb.AddColumns("Relative Support", "Relative Opposition", "Relative Adherence", "Contentiousness");

			// Agents and then positions are each sorted by Id, giving one row per agent-position
			// cell that has counts.
			foreach (var kvpi in PositionAdherenceResultsByAgent.Rows.OrderBy(kvp => kvp.Key.Id))
			{
				foreach (var kvp in kvpi.Value.OrderBy(kvp => kvp.Key.Id))
				{
					ttb.BeginRow();

					ttb.AddRowItems(
						kvpi.Key.Key, kvpi.Key.Identifier, kvpi.Key.FullName);

					ttb.AddRowItems(
						kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement);

					ttb.AddRowItems(
						DataConversion.DoubleToText(kvp.Value.SupportAdherence, iDecimalDigits),
						DataConversion.DoubleToText(kvp.Value.OppositionAdherence, iDecimalDigits),
						DataConversion.DoubleToText(kvp.Value.OverallAdherence, iDecimalDigits));

					ttb.AddRowItems(
						DataConversion.DoubleToText(kvp.Value.RelativeSupport, iDecimalDigits),
						DataConversion.DoubleToText(kvp.Value.RelativeOpposition, iDecimalDigits),
						DataConversion.DoubleToText(kvp.Value.RelativeOverall, iDecimalDigits),
						DataConversion.DoubleToText(kvp.Value.Contentiousness, iDecimalDigits));

					ttb.EndRow();
				}
			} //foreach

			return ttb.Text;

		} //ComposePositionAdherenceByAgentTable

		/// <summary>
		/// Composes a text with the position degree adherence by agent analysis table.
		/// </summary>
		/// <param name="iDecimalDigits">Defines the decimal digits in actual indicators.</param>
		public string ComposePositionDegreeAdherenceByAgentTable(int iDecimalDigits = 2)
		{
			TextTableBuilder ttb = new TextTableBuilder("\t");

			ttb.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
			ttb.AddColumns("Position Key", "Position Identifier", "Position Statement", "Degree");
			ttb.AddColumns("Adherence Count", "Adherence Relative");

			foreach (var kvpi in PositionAdherenceResultsByAgent.Rows.OrderBy(kvp => kvp.Key.Id))
			{
				foreach (var kvp in kvpi.Value.OrderBy(kvp => kvp.Key.Id))
				{
					foreach (var kvpc in kvp.Value.AdherenceCount)
					{
						ttb.BeginRow();

						ttb.AddRowItems(
							kvpi.Key.Key, kvpi.Key.Identifier, kvpi.Key.FullName);

						ttb.AddRowItems(
							kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement,
							AdherenceDegreeEnum.AllItems[kvpc.Key].Text);
		
						ttb.AddRowItems(
							DataConversion.Int32ToTextCount(kvpc.Value),
							DataConversion.DoubleToText(kvp.Value.AdherenceRelative[kvpc.Key], iDecimalDigits));

						ttb.EndRow();
					}
				}
			} //foreach

			return ttb.Text;

		} //ComposePositionDegreeAdherenceByAgentTable

		/// <summary>
		/// Every parameter setter calls this, so changing Speaker, Agent or the exponent discards
		/// earlier results; the result properties then read empty collections until the analysis
		/// runs again.
		/// </summary>
		protected override void CleanUpResults()
		{
			base.CleanUpResults();

			// Fresh empty containers are created rather than null, so the result properties never
			// hand back null once the constructor has run.
			m_dicPositionAdherenceResults = new Dictionary<Position, PositionAdherenceRecord>();
			m_xtPositionAdherenceResultsByAgent = new CrossTable<Agent, Position, PositionAdherenceRecord>();

		} //CleanUpResults

		protected override bool ValidateParameters()
		{
			// Zero passes this check even though the message says greater than zero; only negative
			// exponents are rejected.
			if (ContentiousnessExponent < 0)
			{
				FailMessage = "The contentiousness exponent must be greater than zero.";
				return false;
			}

			return true;
		} //ValidateParameters

		protected override bool Analyse()
		{
			// The agency model must carry an embedded context; without it the analysis fails with
			// a message instead of producing empty results.
			if (Dataset.EmbeddedContext == null)
			{
				FailMessage = "The agency model has no embedded context, so the analytics cannot be carried out.";
				return false;
			}

			IEnumerable<ResponsePart> ierp = Dataset.Responses.SelectMany(re => re.ResponseParts);

			// Speaker matching is by equality of the scope object, and both filters can be
			// combined.
			if (Speaker != null) ierp = ierp.Where(rep => rep.SubjectSpeakerScope == Speaker);

			// Agents are matched by Identifier rather than by reference, so an agent instance
			// distinct from the one linked to the speaker still selects its responses. Parts
			// without a speaker scope are dropped here.
			if (Agent != null) ierp = ierp.Where(
				rep => rep.SubjectSpeakerScope != null && rep.SubjectSpeakerScope.LinkedAgents.Any(ag => ag.Identifier == this.Agent.Identifier));

			List<ResponsePart> lrep = ierp.ToList();

			// One step per response part plus two for the aggregation passes, matching the three
			// ReportProgress calls that follow.
			StartProgressReporting(lrep.Count + 2);
			int iCounter = 0;

			Dictionary<(Agent, Position), Dictionary<AdherenceDegree, int>> dicaa = new Dictionary<(Agent, Position), Dictionary<AdherenceDegree, int>>();

			//We count the adherences by agent and position linked, so as to support the extended computation.

			foreach (var rep in lrep)
			{
				foreach (var pars in rep.LinkedPositionAdherences)
				{
					// A part with no speaker scope is treated as linking to no agent. LinkedAgents
					// is iterated directly, so a part whose speaker links to no agent adds no counts anywhere.
					foreach (var ag in rep.SubjectSpeakerScope?.LinkedAgents ?? Enumerable.Empty<Agent>())
					{
						if (!dicaa.ContainsKey((ag, pars.Position)))
						{
							dicaa.Add((ag, pars.Position), new Dictionary<AdherenceDegree, int>());
						} //if

						int iNewCount;
						if (!dicaa[(ag, pars.Position)].TryGetValue(pars.Degree, out iNewCount))
						{
							iNewCount = 0;
						} //if

						// Each adherence counts once per agent linked to the speaker, so a speaker
						// linked to two agents adds 1 to two cells; the per-position totals below
						// therefore weight such responses twice.
						dicaa[(ag, pars.Position)][pars.Degree] = ++iNewCount;
					} //inner foreach
				} //middle foreach

				ReportProgress(++iCounter);

			} //outer foreach

			foreach (var kvp in dicaa)
			{
				// Each (agent, position) key is unique in dicaa, so every cell of the cross table
				// is added exactly once.
				m_xtPositionAdherenceResultsByAgent!.Add(
					kvp.Key.Item1, kvp.Key.Item2, 
					new PositionAdherenceRecord(lrep.Count, ContentiousnessExponent, kvp.Value));
				
			} //foreach

			ReportProgress(++iCounter);

			// Per-position results are built by summing, degree by degree, the agent cells in each
			// column. For example, agent A with {Support: 2} and agent B with {Support: 1,
			// Opposition: 3} give {Support: 3, Opposition: 3}.
			foreach (var kvp in m_xtPositionAdherenceResultsByAgent!.Columns)
			{
				var coll = kvp.Value.Values.Select(par => par.AdherenceCount);

				m_dicPositionAdherenceResults!.Add(
					kvp.Key,
					new PositionAdherenceRecord(lrep.Count, ContentiousnessExponent, coll.AggregateDictionaries((a, b) => a + b)));
			} //foreach

			ReportProgress(++iCounter);

			EndProgressReporting();

			return true;
		} //Analyse

	} //PositionAdherenceAnalyser

}
