using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ContextEngine;
using static Eldevia.LogosLink.ContextEngine.BetterEnums;
using Eldevia.LogosLink.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.AgencyEngine.Analytics.LikeMindedness
{
	/// <summary>
	/// Analyser of the data model of an agency, intended to calculate the like-mindedness for the speakers, agents of these speakers,
	/// and the agency model as a whole, in various ways.
	/// </summary>
	public class LikeMindednessAnalyser: DatasetAnalyser<AgencyModel>
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// Consider the argument passed obligatory, and do not analyse with null.
		/// </summary>
		/// <param name="aym">Agency model.</param>
		public LikeMindednessAnalyser(AgencyModel aym): base(aym)
		{
			// Prepare is run here, so a null model reaches it straight away. This is why the
			// argument must not be null.
			Prepare();
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Summary of the statuses of the positions of the embedded context, for each of the speakers of the agency model.
		/// </summary>
		public IReadOnlyDictionary<Speaker, IEnumerable<Adherence>> SpeakerPositionAdherences { get { return m_dicSpeakerPositionAdherences; } }

		/// <summary>
		/// Like-mindedness records for all pairs of the speaker of the agency model.
		/// </summary>
		public UnorderedPairSet<Speaker, LikeMindednessRecord> SpeakerPairLikeMindedness { get { return m_upsSpeakerPairLikeMindedness; } }

		/// <summary>
		/// Average like-mindedness records for all speakers as members of the agency model.
		/// </summary>
		public IReadOnlyDictionary<Speaker, LikeMindednessRecord> SpeakerAverageLikeMindedness { get { return m_dicSpeakerAverageLikeMindedness; } }

		/// <summary>
		/// Like-mindedness set dispersion records for all speakers as members of the agency model.
		/// </summary>
		public IReadOnlyDictionary<Speaker, LikeMindednessSetDispersionRecord> SpeakerLikeMindednessDispersion { get { return m_dicSpeakerLikeMindednessDispersion; } }

		/// <summary>
		/// Average like-mindedness record for the speakers, as members of the agency model.
		/// </summary>
		public LikeMindednessRecord InterSpeakerLikeMindedness { get { return m_lmrInterSpeaker; } }

		/// <summary>
		/// Like-mindedness set dispersion record for the speakers, as members of the agency model.
		/// </summary>
		public LikeMindednessSetDispersionRecord InterSpeakerLikeMindednessDispersion { get { return m_lmsdrInterSpeaker; } }

		/// <summary>
		/// Summary of the statuses of the positions of the embedded context, for each agent of the study model.
		/// </summary>
		public IReadOnlyDictionary<Agent, IEnumerable<Adherence>> LinkedAgentPositionAdherences { get { return m_dicLinkedAgentPositionAdherences; } }

		/// <summary>
		/// Like-mindedness records for all pairs of the agent of the study model.
		/// </summary>
		public UnorderedPairSet<Agent, LikeMindednessRecord> LinkedAgentPairLikeMindedness { get { return m_upsLinkedAgentPairLikeMindedness; } }

		/// <summary>
		/// Average like-mindedness records for all agents as members of the agency model.
		/// </summary>
		public IReadOnlyDictionary<Agent, LikeMindednessRecord> LinkedAgentAverageLikeMindedness { get { return m_dicLinkedAgentAverageLikeMindedness; } }

		/// <summary>
		/// Like-mindedness set dispersion records for all agents as per the agency model.
		/// </summary>
		public IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> LinkedAgentLikeMindednessDispersion { get { return m_dicLinkedAgentLikeMindednessDispersion; } }

		/// <summary>
		/// Average like-mindedness record for the dialogues of agents, as per the agency model.
		/// These values relate to the interactions among the speakers linked with each of the agents.
		/// </summary>
		public IReadOnlyDictionary<Agent, LikeMindednessRecord> IntraAgentSpeakerLikeMindedness { get { return m_dicIntraAgentSpeakerLikeMindedness; } }

		/// <summary>
		/// Dispersions of the average like-mindedness for the dialogues of agents, as per the agency model.
		/// These values relate to the interactions among the speakers linked with each of the agents.
		/// </summary>
		public IReadOnlyDictionary<Agent, LikeMindednessSetDispersionRecord> IntraAgentSpeakerLikeMindednessDispersion { get { return m_dicIntraAgentSpeakerLikeMindednessDispersion; } }

		/// <summary>
		/// Average like-mindedness record for the agency model as a whole.
		/// </summary>
		public LikeMindednessRecord InterAgentLikeMindedness { get { return m_lmrInterAgent; } }

		/// <summary>
		/// Like-mindedness set dispersion record for the agency model as a whole.
		/// </summary>
		public LikeMindednessSetDispersionRecord InterAgentLikeMindednessDispersion { get { return m_lmsdrInterAgent; } }

		#endregion

		#region Public methods

		/// <summary>
		/// Composes and returns the table of speaker position adherences; makes each row for each of the responses for each of the speakers of the agency model.
		/// </summary>
		/// <returns>Table of speaker position adherences in tab-delimited format.</returns>
		public string ComposeSpeakerPositionAdherencesTable()
		{
			// A tab separator is used, so any tab inside a name or a statement would shift the
			// columns of its row.
			TextTableBuilder ttbPositionAdherences = new TextTableBuilder("\t");

			ttbPositionAdherences.AddColumns(new string[] { "Speaker Key", "Speaker Name" });
			ttbPositionAdherences.AddColumns(new string[] { "Position Key", "Position Identifier", "Position Statement", "Adherence Degree" });

			// Rows are ordered by Id, so repeated exports list speakers in the same order. One row
			// is written for each adherence of the speaker.
			foreach (KeyValuePair<Speaker, IEnumerable<Adherence>> kvpSpeakerPositionAdherences in SpeakerPositionAdherences.OrderBy(kvp => kvp.Key.Id))
			{
				foreach (Adherence adh in kvpSpeakerPositionAdherences.Value)
				{
					ttbPositionAdherences.BeginRow();
					
					ttbPositionAdherences.AddRowItems(new string[] { kvpSpeakerPositionAdherences.Key.Key, kvpSpeakerPositionAdherences.Key.Name });
					// AdherenceDegreeEnum.AllItems is expected to hold an entry for every degree
					// that occurs, or the lookup throws.
					ttbPositionAdherences.AddRowItems(new string[] { adh.Position.Key, adh.Position.Identifier, adh.Position.Statement, AdherenceDegreeEnum.AllItems[adh.Degree].Text });

					ttbPositionAdherences.EndRow();
				}
			}

			return ttbPositionAdherences.Text;
		}
		
		/// <summary>
		/// Composes and returns the table of like-mindedness records for all pairs of the speaker of the agency model.
		/// </summary>
		/// <param name="iDecimalDigits">Number of decimal digits for the retrieved numeric values.</param>
		/// <returns>Table of like-mindedness records for all pairs of the speaker of the agency model in tab-delimited format.</returns>
		public string ComposeSpeakerPairLikeMindednessTable(int iDecimalDigits = 2)
		{
			TextTableBuilder ttbPairLikeMindedness = new TextTableBuilder("\t");

			ttbPairLikeMindedness.AddColumns(new string[] { "Speaker 1 Key", "Speaker 1 Name" });
			ttbPairLikeMindedness.AddColumns(new string[] { "Speaker 2 Key", "Speaker 2 Name" });
			ttbPairLikeMindedness.AddColumns(new string[] { "Common Adherences", "Common Adherences Relative", "Agreement Factor" });

			// Each unordered pair appears once, in the orientation in which it was stored, and is
			// then sorted by the first and then the second Id.
			foreach (KeyValuePair<(Speaker, Speaker), LikeMindednessRecord> kvpPairLikeMindedness in SpeakerPairLikeMindedness.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2.Id))
			{
				ttbPairLikeMindedness.BeginRow();

				ttbPairLikeMindedness.AddRowItems(new string[] { kvpPairLikeMindedness.Key.Item1.Key, kvpPairLikeMindedness.Key.Item1.Name });
				ttbPairLikeMindedness.AddRowItems(new string[] { kvpPairLikeMindedness.Key.Item2.Key, kvpPairLikeMindedness.Key.Item2.Name });
				ttbPairLikeMindedness.AddRowItems(new string[] { DataConversion.DoubleToText(kvpPairLikeMindedness.Value.CommonAdherences, iDecimalDigits), DataConversion.DoubleToText(kvpPairLikeMindedness.Value.CommonAdherencesRelative, iDecimalDigits), DataConversion.DoubleToText(kvpPairLikeMindedness.Value.AgreementFactor, iDecimalDigits) });

				ttbPairLikeMindedness.EndRow();
			}

			return ttbPairLikeMindedness.Text;
		}

		/// <summary>
		/// Composes and returns the table of average like-mindedness records for all speakers as members of the agency model.
		/// </summary>
		/// <param name="iDecimalDigits">Number of decimal digits for the retrieved numeric values.</param>
		/// <returns>Table of average like-mindedness records for all speakers as members of the agency model in tab-delimited format.</returns>
		public string ComposeSpeakerAverageLikeMindednessTable(int iDecimalDigits = 2)
		{
			TextTableBuilder ttbAverageLikeMindedness = new TextTableBuilder("\t");
			ttbAverageLikeMindedness.AddColumns(new string[] { "Speaker Key", "Speaker Name" });
			ttbAverageLikeMindedness.AddColumns(new string[] { "Common Adherences", "Common Adherences Relative", "Common Adherences Dispersion", "Agreement Factor", "Agreement Factor Dispersion" });

			foreach (KeyValuePair<Speaker, LikeMindednessRecord> kvp in SpeakerAverageLikeMindedness.OrderBy(kvp => kvp.Key.Id))
			{
				ttbAverageLikeMindedness.BeginRow();

				ttbAverageLikeMindedness.AddRowItems(new string [] { kvp.Key.Key, kvp.Key.Name });
				// The dispersion dictionary is indexed with the key of the average. The two share
				// keys because Analyse fills them together.
				ttbAverageLikeMindedness.AddRowItems(new string[] { DataConversion.DoubleToText(kvp.Value.CommonAdherences, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.CommonAdherencesRelative, iDecimalDigits), DataConversion.DoubleToText(SpeakerLikeMindednessDispersion[kvp.Key].CommonAdherencesDispersion, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.AgreementFactor, iDecimalDigits), DataConversion.DoubleToText(SpeakerLikeMindednessDispersion[kvp.Key].AgreementFactorDispersion, iDecimalDigits) });

				ttbAverageLikeMindedness.EndRow();
			}

			return ttbAverageLikeMindedness.Text;
		}

		/// <summary>
		/// Composes and returns the table of summaries of position adherences for all agents.
		/// </summary>
		/// <returns>Table of summaries of position adherences for all agents of the agency model in tab-delimited format.</returns>
		public string ComposeLinkedAgentPositionAdherencesTable()
		{
			TextTableBuilder ttbPositionAdherences = new TextTableBuilder("\t");

			ttbPositionAdherences.AddColumns(new string[] { "Agent Key", "Agent Identifier", "Agent Full Name" });
			ttbPositionAdherences.AddColumns(new string[] { "Position Key", "Position Identifier", "Position Statement", "Adherence Degree" });

			// Agent rows follow the same Id ordering as the speaker rows.
			foreach (KeyValuePair<Agent, IEnumerable<Adherence>> kvpAgentPositionAdherences in LinkedAgentPositionAdherences.OrderBy(kvp => kvp.Key.Id))
			{
				foreach (Adherence adh in kvpAgentPositionAdherences.Value)
				{
					ttbPositionAdherences.BeginRow();
					
					ttbPositionAdherences.AddRowItems(new string[] { kvpAgentPositionAdherences.Key.Key, kvpAgentPositionAdherences.Key.Identifier, kvpAgentPositionAdherences.Key.FullName });
					ttbPositionAdherences.AddRowItems(new string[] { adh.Position.Key, adh.Position.Identifier, adh.Position.Statement, AdherenceDegreeEnum.AllItems[adh.Degree].Text });

					ttbPositionAdherences.EndRow();
				}
			}

			return ttbPositionAdherences.Text;
		}
		
		/// <summary>
		/// Composes and returns the table of like-mindedness records for all pairs of the agent among themselves.
		/// </summary>
		/// <param name="iDecimalDigits">Number of decimal digits for the retrieved numeric values.</param>
		/// <returns>Table of like-mindedness records for all pairs of agents among themselves as per the agency model in tab-delimited format.</returns>
		public string ComposeLinkedAgentPairLikeMindednessTable(int iDecimalDigits = 2)
		{
			TextTableBuilder ttbPairLikeMindedness = new TextTableBuilder("\t");

			ttbPairLikeMindedness.AddColumns(new string[] { "Agent 1 Key", "Agent 1 Identifier", "Agent 1 Full Name" });
			ttbPairLikeMindedness.AddColumns(new string[] { "Agent 2 Key", "Agent 2 Identifier", "Agent 2 Full Name" });
			ttbPairLikeMindedness.AddColumns(new string[] { "Common Adherences", "Common Adherences Relative", "Agreement Factor" });

			foreach (KeyValuePair<(Agent, Agent), LikeMindednessRecord> kvpPairLikeMindedness in LinkedAgentPairLikeMindedness.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2.Id))
			{
				ttbPairLikeMindedness.BeginRow();

				ttbPairLikeMindedness.AddRowItems(new string[] { kvpPairLikeMindedness.Key.Item1.Key, kvpPairLikeMindedness.Key.Item1.Identifier, kvpPairLikeMindedness.Key.Item1.FullName });
				ttbPairLikeMindedness.AddRowItems(new string[] { kvpPairLikeMindedness.Key.Item2.Key, kvpPairLikeMindedness.Key.Item2.Identifier, kvpPairLikeMindedness.Key.Item2.FullName });
				ttbPairLikeMindedness.AddRowItems(new string[] { DataConversion.DoubleToText(kvpPairLikeMindedness.Value.CommonAdherences, iDecimalDigits), DataConversion.DoubleToText(kvpPairLikeMindedness.Value.CommonAdherencesRelative, iDecimalDigits), DataConversion.DoubleToText(kvpPairLikeMindedness.Value.AgreementFactor, iDecimalDigits) });

				ttbPairLikeMindedness.EndRow();
			}

			return ttbPairLikeMindedness.Text;
		}

		/// <summary>
		/// Composes and returns the table of average like-mindedness for all agents.
		/// </summary>
		/// <param name="iDecimalDigits">Number of decimal digits for the retrieved numeric values.</param>
		/// <returns>Table of average like-mindedness for all agents as per the agency model in tab-delimited format.</returns>
		public string ComposeLinkedAgentAverageLikeMindednessTable(int iDecimalDigits = 2)
		{
			TextTableBuilder ttbAverageLikeMindedness = new TextTableBuilder("\t");
			ttbAverageLikeMindedness.AddColumns(new string[] { "Agent Key", "Agent Identifier", "Agent Full Name" });
			ttbAverageLikeMindedness.AddColumns(new string[] { "Common Adherences", "Common Adherences Relative", "Common Adherences Dispersion", "Agreement Factor", "Agreement Factor Dispersion" });

			foreach (KeyValuePair<Agent, LikeMindednessRecord> kvp in LinkedAgentAverageLikeMindedness.OrderBy(kvp => kvp.Key.Id))
			{
				ttbAverageLikeMindedness.BeginRow();

				ttbAverageLikeMindedness.AddRowItems(new string[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName });
				// The same shared-key rule holds for the agent averages and their dispersions.
				ttbAverageLikeMindedness.AddRowItems(new string[] { DataConversion.DoubleToText(kvp.Value.CommonAdherences, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.CommonAdherencesRelative, iDecimalDigits), DataConversion.DoubleToText(LinkedAgentLikeMindednessDispersion[kvp.Key].CommonAdherencesDispersion, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.AgreementFactor, iDecimalDigits), DataConversion.DoubleToText(LinkedAgentLikeMindednessDispersion[kvp.Key].AgreementFactorDispersion, iDecimalDigits) });

				ttbAverageLikeMindedness.EndRow();
			}

			return ttbAverageLikeMindedness.Text;
		}

		/// <summary>
		/// Composes and returns the table of average like-mindedness for the dialogues of agents.
		/// These values relate to the interactions among the speakers linked with each of the agents.
		/// </summary>
		/// <param name="iDecimalDigits">Number of decimal digits for the retrieved numeric values.</param>
		/// <returns>Table of average like-mindedness for the dialogues of agents, as per the agency model, in tab-delimited format.</returns>
		public string ComposeIntraAgentSpeakerLikeMindednessTable(int iDecimalDigits = 2)
		{
			TextTableBuilder ttbAverageLikeMindedness = new TextTableBuilder("\t");
			ttbAverageLikeMindedness.AddColumns(new string[] { "Agent Key", "Agent Identifier", "Agent Full Name" });
			ttbAverageLikeMindedness.AddColumns(new string[] { "Common Adherences", "Common Adherences Relative", "Common Adherences Dispersion", "Agreement Factor", "Agreement Factor Dispersion" });

			foreach (KeyValuePair<Agent, LikeMindednessRecord> kvp in IntraAgentSpeakerLikeMindedness.OrderBy(kvp => kvp.Key.Id))
			{
				ttbAverageLikeMindedness.BeginRow();

				ttbAverageLikeMindedness.AddRowItems(new string[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName });
				// The same shared-key rule holds for the intra-agent records and their
				// dispersions.
				ttbAverageLikeMindedness.AddRowItems(new string[] { DataConversion.DoubleToText(kvp.Value.CommonAdherences, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.CommonAdherencesRelative, iDecimalDigits), DataConversion.DoubleToText(IntraAgentSpeakerLikeMindednessDispersion[kvp.Key].CommonAdherencesDispersion, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.AgreementFactor, iDecimalDigits), DataConversion.DoubleToText(IntraAgentSpeakerLikeMindednessDispersion[kvp.Key].AgreementFactorDispersion, iDecimalDigits) });

				ttbAverageLikeMindedness.EndRow();
			}

			return ttbAverageLikeMindedness.Text;
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Cleans up the results of analysis and sets them to initial empty state.
		/// </summary>
		protected override void CleanUpResults()
		{
			// Every collection is replaced, not cleared, so collections handed out earlier through
			// the properties keep their old contents. The single records return to null until the
			// next analysis.
			base.CleanUpResults();

			m_dicSpeakerPositionAdherences = new Dictionary<Speaker, IEnumerable<Adherence>>();
			m_upsSpeakerPairLikeMindedness = new UnorderedPairSet<Speaker, LikeMindednessRecord>();
			m_dicSpeakerAverageLikeMindedness = new Dictionary<Speaker, LikeMindednessRecord>();
			m_dicSpeakerLikeMindednessDispersion = new Dictionary<Speaker, LikeMindednessSetDispersionRecord>();
			m_lmrInterSpeaker = null;
			m_lmsdrInterSpeaker = null;

			m_dicLinkedAgentPositionAdherences = new Dictionary<Agent, IEnumerable<Adherence>>();
			m_upsLinkedAgentPairLikeMindedness = new UnorderedPairSet<Agent, LikeMindednessRecord>();
			m_dicLinkedAgentAverageLikeMindedness = new Dictionary<Agent, LikeMindednessRecord>();
			m_dicLinkedAgentLikeMindednessDispersion = new Dictionary<Agent, LikeMindednessSetDispersionRecord>();
			m_dicIntraAgentSpeakerLikeMindedness = new Dictionary<Agent, LikeMindednessRecord>();
			m_dicIntraAgentSpeakerLikeMindednessDispersion = new Dictionary<Agent, LikeMindednessSetDispersionRecord>();
			m_lmrInterAgent = null;
			m_lmsdrInterAgent = null;
		}

		/// <summary>
		/// Analyses the dataset.
		/// </summary>
		/// <returns>Value indicating whether the analysis was successful.</returns>
		protected override bool Analyse()
		{
			// Without an embedded context there are no positions, so the upper bound for the
			// relative score cannot be formed.
			if (Dataset.EmbeddedContext == null)
			{
				FailMessage = "The agency model has no embedded context, so the analytics cannot be carried out.";
				return false;
			}

			if (Dataset.Responses.Count == 0)
			{
				FailMessage = "There are no responses in the model, so the analytics cannot be carried out.";
				return false;
			}

			// The argument must match the eight ReportProgress calls that follow.
			StartProgressReporting(8);
			int iStepNumber = 0;

			// Upper bound used for the relative score: every position of the embedded context,
			// taken with every degree of AdherenceDegree. For example, 10 positions and 5 degrees
			// give 50, so 7.5 common adherences give a relative value of 0.15.
			int iMaxCommonAdherences = Dataset.EmbeddedContext.Positions.Count * Enum.GetValues<AdherenceDegree>().Length;

			Dictionary<Speaker, List<ResponsePart>> dicSpeakerResponses = new Dictionary<Speaker, List<ResponsePart>>();

			// Response parts without a speaker scope cannot be attributed to anybody and are
			// skipped.
			foreach (ResponsePart rsp in Dataset.Responses.SelectMany(re => re.ResponseParts))
			{
				if (rsp.SubjectSpeakerScope != null)
				{
					if (!dicSpeakerResponses.TryGetValue(rsp.SubjectSpeakerScope, out List<ResponsePart> respartList))
					{
						respartList = new List<ResponsePart>();
						dicSpeakerResponses.Add(rsp.SubjectSpeakerScope, respartList);
					}

					respartList.Add(rsp);
				}
			}

			// Each dictionary key forms its own group, so the GroupBy yields one entry per
			// speaker. Distinct drops the same adherence when it is reached through several
			// response parts. The sequence stays deferred and is stored as it is, so every later
			// enumeration runs it again over the lists built above.
			var lstSpeakerLinPoss = dicSpeakerResponses
				.GroupBy(kvp => kvp.Key)
				.Select(grp => (grp.Key, grp.SelectMany(kvp => kvp.Value.SelectMany(rep => rep.LinkedPositionAdherences)).Distinct()))
				.ToList();

			ReportProgress(++iStepNumber);

			foreach ((Speaker spk, IEnumerable<Adherence> adhs) in lstSpeakerLinPoss)
			{
				m_dicSpeakerPositionAdherences.Add(spk, adhs);

				foreach ((Speaker spk2, IEnumerable<Adherence> adhs2) in lstSpeakerLinPoss)
				{
					// The first test skips a speaker paired with itself. The second skips the
					// reversed pair, because the set is unordered and (a, b) was already stored
					// when b came first. Each unordered pair is therefore computed once.
					if (spk != spk2 && !SpeakerPairLikeMindedness.ContainsKeyPair(spk, spk2))
					{
						double dCommonAdherences = CalculateCommonAdherences(adhs, adhs2);
						int iCommonAdherences = CalculateMaxCommonAdherences(adhs, adhs2);

						// The record holds three values: the raw score, the score over the
						// context-wide bound, and the agreement factor, which is the score over
						// the size of this pair's union. For example, a score of 1.5 over a union
						// of 4 gives 0.375.
						LikeMindednessRecord lmr = new LikeMindednessRecord(dCommonAdherences, dCommonAdherences / iMaxCommonAdherences, dCommonAdherences / iCommonAdherences);

						SpeakerPairLikeMindedness.Add(spk, spk2, lmr);
					}
				}
			}

			ReportProgress(++iStepNumber);

			// Only speakers that appear in at least one pair get an average. A speaker with no
			// partner gets no entry in either dictionary. Both dictionaries are filled here with
			// the same keys, and the composed tables rely on this when they index the dispersion
			// by the average's key.
			foreach (Speaker spk in SpeakerPairLikeMindedness.Keys)
			{
				IReadOnlyDictionary<Speaker, LikeMindednessRecord> dicPairSpeakerLikeMindedness = SpeakerPairLikeMindedness.Slice(spk);
				
				(double dAverageCommonAdherencesRelative, double dAverageCommonAdherencesRelativeDispersion) = CalculateAverageAndDispersion(dicPairSpeakerLikeMindedness.Values.Select(lmr => lmr.CommonAdherencesRelative));
				(double dAverageAgreementFactor, double dAverageAgreementFactorDispersion) = CalculateAverageAndDispersion(dicPairSpeakerLikeMindedness.Values.Select(lmr => lmr.AgreementFactor));

				// CommonAdherences here is the sum over the speaker's pairs, not an average. Only
				// the relative value and the agreement factor are averaged.
				m_dicSpeakerAverageLikeMindedness.Add(spk, new LikeMindednessRecord(dicPairSpeakerLikeMindedness.Values.Sum(lmr => lmr.CommonAdherences), dAverageCommonAdherencesRelative, dAverageAgreementFactor));
				m_dicSpeakerLikeMindednessDispersion.Add(spk, new LikeMindednessSetDispersionRecord(dAverageCommonAdherencesRelativeDispersion, dAverageAgreementFactorDispersion));
			}

			ReportProgress(++iStepNumber);

			(double dInterCommonAdherencesRelative, double dInterCommonAdherencesRelativeDispersion) = CalculateAverageAndDispersion(m_dicSpeakerAverageLikeMindedness.Values.Select(lmr => lmr.CommonAdherencesRelative));
			(double dInterAgreementFactor, double dInterAgreementFactorDispersion) = CalculateAverageAndDispersion(m_dicSpeakerAverageLikeMindedness.Values.Select(lmr => lmr.AgreementFactor));
			// The overall record averages the per-speaker averages, so every speaker weighs the
			// same, whatever the number of pairs it takes part in. Its CommonAdherences is again a
			// sum.
			m_lmrInterSpeaker = new LikeMindednessRecord(m_dicSpeakerAverageLikeMindedness.Values.Sum(lmr => lmr.CommonAdherences), dInterCommonAdherencesRelative, dInterAgreementFactor);
			m_lmsdrInterSpeaker = new LikeMindednessSetDispersionRecord(dInterCommonAdherencesRelativeDispersion, dInterAgreementFactorDispersion);

			ReportProgress(++iStepNumber);

			Dictionary<Agent, List<ResponsePart>> dicAgentResponses = new Dictionary<Agent, List<ResponsePart>>();

			// A response part is filed under every agent linked with its speaker, so one part can
			// feed several agents. Parts without a speaker scope are left out, as they are for
			// speakers.
			foreach (ResponsePart rsp in Dataset.Responses.SelectMany(re => re.ResponseParts).Where(rep => rep.SubjectSpeakerScope != null))
			{
				foreach (Agent ag in rsp.SubjectSpeakerScope.LinkedAgents)
				{
					if (!dicAgentResponses.TryGetValue(ag, out List<ResponsePart> respartList))
					{
						respartList = new List<ResponsePart>();
						dicAgentResponses.Add(ag, respartList);
					}

					respartList.Add(rsp);
				}
			}

			var lstAgentLinPoss = dicAgentResponses
				.GroupBy(kvp => kvp.Key)
				.Select(grp => (grp.Key, grp.SelectMany(kvp => kvp.Value.SelectMany(rep => rep.LinkedPositionAdherences)).Distinct()))
				.ToList();

			ReportProgress(++iStepNumber);

			foreach ((Agent ag, IEnumerable<Adherence> adhs) in lstAgentLinPoss)
			{
				m_dicLinkedAgentPositionAdherences.Add(ag, adhs);

				foreach ((Agent ag2, IEnumerable<Adherence> adhs2) in lstAgentLinPoss)
				{
					if (ag != ag2 && !LinkedAgentPairLikeMindedness.ContainsKeyPair(ag, ag2))
					{
						double dCommonAdherences = CalculateCommonAdherences(adhs, adhs2);
						int iCommonAdherences = CalculateMaxCommonAdherences(adhs, adhs2);

						// Agents are scored exactly as speakers are, against the same context-wide
						// bound, so relative values for agents and for speakers can be compared.
						LikeMindednessRecord lmr = new LikeMindednessRecord(dCommonAdherences, dCommonAdherences / iMaxCommonAdherences, dCommonAdherences / iCommonAdherences);

						LinkedAgentPairLikeMindedness.Add(ag, ag2, lmr);
					}
				}
			}

			ReportProgress(++iStepNumber);

			foreach (Agent ag in LinkedAgentPairLikeMindedness.Keys)
			{
				IReadOnlyDictionary<Agent, LikeMindednessRecord> dicPairAgentLikeMindedness = LinkedAgentPairLikeMindedness.Slice(ag);

				(double dAverageCommonAdherencesRelative, double dAverageCommonAdherencesRelativeDispersion) = CalculateAverageAndDispersion(dicPairAgentLikeMindedness.Values.Select(lmr => lmr.CommonAdherencesRelative));
				(double dAverageAgreementFactor, double dAverageAgreementFactorDispersion) = CalculateAverageAndDispersion(dicPairAgentLikeMindedness.Values.Select(lmr => lmr.AgreementFactor));
				
				m_dicLinkedAgentAverageLikeMindedness.Add(ag, new LikeMindednessRecord(dicPairAgentLikeMindedness.Values.Sum(lmr => lmr.CommonAdherences), dAverageCommonAdherencesRelative, dAverageAgreementFactor));
				m_dicLinkedAgentLikeMindednessDispersion.Add(ag, new LikeMindednessSetDispersionRecord(dAverageCommonAdherencesRelativeDispersion, dAverageAgreementFactorDispersion));
			}
			
			ReportProgress(++iStepNumber);

			foreach (Agent ag in LinkedAgentPairLikeMindedness.Keys)
			{
				// This takes only speakers that already have pair records and that link this
				// agent. The sequence is deferred and is evaluated again at each use below,
				// including inside the filter on each slice.
				IEnumerable<Speaker> spsOfAgent = SpeakerPairLikeMindedness.Keys.Where(sp => sp.LinkedAgents.Contains(ag));

				// An agent with fewer than two such speakers has no intra-agent pairs, so it gets
				// no entry in either intra-agent dictionary.
				if (spsOfAgent.Count() < 2)
				{
					continue;
				}

				Dictionary<Speaker, LikeMindednessRecord> dicSpeakersIntra = new Dictionary<Speaker, LikeMindednessRecord>();

				foreach (Speaker spk in spsOfAgent)
				{
					// The slice is narrowed to partners linked with the same agent, so the
					// averages describe the agent's own speakers among themselves, not their ties
					// to everyone.
					Dictionary<Speaker, LikeMindednessRecord> dicIntraAgentSpeakerLMRs = SpeakerPairLikeMindedness
						.Slice(spk)
						.Where(kvp => spsOfAgent.Contains(kvp.Key))
						.ToDictionary();
					
					(double dSpeakerCommonAdherencesRelative, double dSpeakerCommonAdherencesRelativeDispersion) = CalculateAverageAndDispersion(dicIntraAgentSpeakerLMRs.Values.Select(lmr => lmr.CommonAdherencesRelative));
					(double dSpeakerAgreementFactor, double dSpeakerAgreementFactorDispersion) = CalculateAverageAndDispersion(dicIntraAgentSpeakerLMRs.Values.Select(lmr => lmr.AgreementFactor));

					dicSpeakersIntra.Add(spk, new LikeMindednessRecord(dicIntraAgentSpeakerLMRs.Values.Sum(lmr => lmr.CommonAdherences), dSpeakerCommonAdherencesRelative, dSpeakerAgreementFactor));
				}

				// The per-speaker intra values are averaged once more, so this agent's figure
				// weighs each of its speakers equally. The dispersion of the per-speaker records
				// is discarded, and only the spread across speakers is kept.
				IEnumerable<LikeMindednessRecord> csbIntraAgent = spsOfAgent.Select(sp => dicSpeakersIntra[sp]);

				(double dAverageCommonAdherencesRelative, double dAverageCommonAdherencesRelativeDispersion) = CalculateAverageAndDispersion(csbIntraAgent.Select(lmr => lmr.CommonAdherencesRelative));
				(double dAverageAgreementFactor, double dAverageAgreementFactorDispersion) = CalculateAverageAndDispersion(csbIntraAgent.Select(lmr => lmr.AgreementFactor));

				m_dicIntraAgentSpeakerLikeMindedness.Add(ag, new LikeMindednessRecord(csbIntraAgent.Sum(lmr => lmr.CommonAdherences), dAverageCommonAdherencesRelative, dAverageAgreementFactor));
				m_dicIntraAgentSpeakerLikeMindednessDispersion.Add(ag, new LikeMindednessSetDispersionRecord(dAverageCommonAdherencesRelativeDispersion, dAverageAgreementFactorDispersion));
			}

			(double dInterAgenttCommonAdherencesRelative, double dInterAgentCommonAdherencesRelativeDispersion) = CalculateAverageAndDispersion(m_dicLinkedAgentAverageLikeMindedness.Values.Select(lmr => lmr.CommonAdherencesRelative));
			(double dInterAgentAgreementFactor, double dInterAgentAgreementFactorDispersion) = CalculateAverageAndDispersion(m_dicLinkedAgentAverageLikeMindedness.Values.Select(lmr => lmr.AgreementFactor));
			// The overall agent record is built from the per-agent averages over all agents, not
			// from the intra-agent figures above.
			m_lmrInterAgent = new LikeMindednessRecord(m_dicLinkedAgentAverageLikeMindedness.Values.Sum(lmr => lmr.CommonAdherences), dInterAgenttCommonAdherencesRelative, dInterAgentAgreementFactor);
			m_lmsdrInterAgent = new LikeMindednessSetDispersionRecord(dInterAgentCommonAdherencesRelativeDispersion, dInterAgentAgreementFactorDispersion);

			ReportProgress(++iStepNumber);

			EndProgressReporting();

			return true;
		}

		#endregion

		#region Private properties

		/// <summary>
		/// Summary of the statuses of the positions of the embedded context, for each of the speakers of the agency model.
		/// </summary>
		private Dictionary<Speaker, IEnumerable<Adherence>> m_dicSpeakerPositionAdherences;

		/// <summary>
		/// Like-mindedness records for all pairs of the speaker of the agency model.
		/// </summary>
		private UnorderedPairSet<Speaker, LikeMindednessRecord> m_upsSpeakerPairLikeMindedness;

		/// <summary>
		/// Average like-mindedness records for all speakers as members of the agency model.
		/// </summary>
		private Dictionary<Speaker, LikeMindednessRecord> m_dicSpeakerAverageLikeMindedness;

		/// <summary>
		/// Like-mindedness set dispersion records for all speakers as members of the agency model.
		/// </summary>
		private Dictionary<Speaker, LikeMindednessSetDispersionRecord> m_dicSpeakerLikeMindednessDispersion;

		/// <summary>
		/// Average like-mindedness record for the speakers, as members of the agency model.
		/// </summary>
		private LikeMindednessRecord m_lmrInterSpeaker;

		/// <summary>
		/// Like-mindedness set dispersion record for the speakers, as members of the agency model.
		/// </summary>
		private LikeMindednessSetDispersionRecord m_lmsdrInterSpeaker;

		/// <summary>
		/// Summary of the statuses of the positions of the embedded context, for each agent of the study model.
		/// </summary>
		private Dictionary<Agent, IEnumerable<Adherence>> m_dicLinkedAgentPositionAdherences;

		/// <summary>
		/// Like-mindedness records for all pairs of the agent of the study model.
		/// </summary>
		private UnorderedPairSet<Agent, LikeMindednessRecord> m_upsLinkedAgentPairLikeMindedness;

		/// <summary>
		/// Average like-mindedness records for all agents as members of the agency model.
		/// </summary>
		private Dictionary<Agent, LikeMindednessRecord> m_dicLinkedAgentAverageLikeMindedness;

		/// <summary>
		/// Like-mindedness set dispersion records for all agents as per the agency model.
		/// </summary>
		private Dictionary<Agent, LikeMindednessSetDispersionRecord> m_dicLinkedAgentLikeMindednessDispersion;

		/// <summary>
		/// Average like-mindedness record for the dialogues of agents, as per the agency model.
		/// These values relate to the interactions among the speakers linked with each of the agents.
		/// </summary>
		private Dictionary<Agent, LikeMindednessRecord> m_dicIntraAgentSpeakerLikeMindedness;

		/// <summary>
		/// Dispersions of the average like-mindedness for the dialogues of agents, as per the agency model.
		/// These values relate to the interactions among the speakers linked with each of the agents.
		/// </summary>
		private Dictionary<Agent, LikeMindednessSetDispersionRecord> m_dicIntraAgentSpeakerLikeMindednessDispersion;

		/// <summary>
		/// Average like-mindedness record for the agency model as a whole.
		/// </summary>
		private LikeMindednessRecord m_lmrInterAgent;

		/// <summary>
		/// Like-mindedness set dispersion record for the agency model as a whole.
		/// </summary>
		private LikeMindednessSetDispersionRecord m_lmsdrInterAgent;

		#endregion

		#region Private methods

		/// <summary>
		/// Calculates the number of common adherences between two collections of adherences.
		/// </summary>
		/// <param name="ads1">First collection of adherences.</param>
		/// <param name="ads2">Second collection of adherences.</param>
		/// <returns>Number of common adherences between the two collections.</returns>
		private static double CalculateCommonAdherences(IEnumerable<Adherence> ads1, IEnumerable<Adherence> ads2)
		{
			// The score grows by 1 for the same degree on a position and by 0.5 when one side is
			// strong and the other is moderate in the same direction (opposition or support).
			// Everything else adds 0. Positions present only in ads2 add nothing, so the scan runs
			// over ads1 alone.
			double dNCommonAdherences = 0;

			foreach (Adherence ad1 in ads1)
			{
				// first, try to find an adherence with the same position and the same degree
				Adherence adSame = ads2.FirstOrDefault(ad => ad.Position == ad1.Position && ad.Degree == ad1.Degree);

				// The exact-degree lookup comes first, so when ads2 holds several adherences to
				// the same position, the one that scores 1 wins over one that would score less.
				if (adSame == null)
				{
					// if not found, try to find an adherence with the same position only
					adSame = ads2.FirstOrDefault(ad => ad.Position == ad1.Position);
				}

				if (adSame != null)
				{
					double dAdded;

					if (ad1.Degree == adSame.Degree)
					{
						dAdded = 1;
					}
					else if ((ad1.Degree == AdherenceDegree.StrongOpposition && adSame.Degree == AdherenceDegree.ModerateOpposition)
							|| (ad1.Degree == AdherenceDegree.ModerateOpposition && adSame.Degree == AdherenceDegree.StrongOpposition)
							|| (ad1.Degree == AdherenceDegree.StrongSupport && adSame.Degree == AdherenceDegree.ModerateSupport)
							|| (ad1.Degree == AdherenceDegree.ModerateSupport && adSame.Degree == AdherenceDegree.StrongSupport))
					{
						dAdded = 0.5;
					}
					else
					{
						dAdded = 0;
					}

					dNCommonAdherences += dAdded;
				}
			}

			return dNCommonAdherences;
		}

		/// <summary>
		/// Calculates the maximum possible number of common adherences, as the total number of distinct adherences taken together.
		/// </summary>
		/// <param name="ads1">First collection of adherences.</param>
		/// <param name="ads2">Second collection of adherences.</param>
		/// <returns>Maximum possible number of common adherences between the two collections.</returns>
		private static int CalculateMaxCommonAdherences(IEnumerable<Adherence> ads1, IEnumerable<Adherence> ads2)
		{
			// Union relies on the equality of Adherence. Items that compare equal count once, so
			// two identical adherences count once, while the same position at two degrees counts
			// twice. For example, {p1 For, p2 Against} and {p1 For, p3 For} give 3.
			IEnumerable<Adherence> adsUnion = ads1.Union(ads2);
			return adsUnion.Count();
		}

		/// <summary>
		/// Calculates the average and estimate of dispersion for a data set.
		/// </summary>
		/// <param name="dsValues">Values of the data set.</param>
		/// <returns>Average and estimate of dispersion.</returns>
		private static (double average, double dispersion) CalculateAverageAndDispersion(IEnumerable<double> dsValues)
		{
			(_, double dAverage, double dStdDev) = dsValues.AverageAndStandardDeviation();
			// The dispersion is the coefficient of variation, the standard deviation over the
			// mean, scaled by 1/sqrt(n-1). For example, a mean of 0.5, a deviation of 0.1 and n =
			// 5 give 0.2 / 2 = 0.1.
			double dCV = dStdDev / dAverage;

			// The count is taken from dsValues again, so a deferred sequence passed in here is
			// enumerated more than once.
			double dSqrt = Math.Sqrt(dsValues.Count() - 1);

			double dDispersion = dCV / dSqrt;

			return (dAverage, dDispersion);
		}

		#endregion
	}
}
