/*
 * Aggregates like-aboutness results over a corpus by running one argumentation-level analyser per
 * qualifying argumentation model and merging their outputs. Analyse keeps models from active
 * documents that have a model file, an embedded ontology and at least one locution, then hands
 * them to AnalyseDatasets. It merges the per-agent, per-pair and inter-agent records for each
 * agent of the reference context, matching agents by Identifier, summing counts and averaging
 * relative values, coreference factors and dispersions through MathOperations.AverageValues. The
 * constructor runs Prepare, which resolves the reference context and ontology, and CleanUpResults
 * resets every result collection. The Compose methods render the stored results as tab-separated
 * tables, so they only show data after Analyse has filled them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeAboutness;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using ArgumentationLikeAboutnessAnalyser = Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeAboutness.LikeAboutnessAnalyser;

#nullable disable warnings

namespace Eldevia.LogosLink.CorpusEngine.Analytics.LikeAboutness
{
	public class LikeAboutnessAnalyser: CorpusAnalyser
	{
		/// <summary>
		/// Per reference-context agent, the distinct concepts it references across all models,
		/// mapped to references in the reference ontology; each value is a deferred LINQ query, so
		/// the ontology lookups rerun whenever it is enumerated.
		/// </summary>
		private Dictionary<Agent, IEnumerable<ConceptReference>> m_dicLinkedAgentReferencedConcepts;
		/// <summary>
		/// One merged record per pair of distinct reference-context agents, filled in the inner
		/// loop of Analyse.
		/// </summary>
		private UnorderedPairSet<Agent, LikeAboutnessRecord> m_upsLinkedAgentPairLikeAboutness;
		/// <summary>
		/// Per agent: counts summed over models, relative value and coreference factor averaged
		/// over models.
		/// </summary>
		private Dictionary<Agent, LikeAboutnessRecord> m_dicLinkedAgentAverageLikeAboutness;
		/// <summary>
		/// Per agent: each dispersion is averaged over the per-model dispersions, not recomputed
		/// from pooled records.
		/// </summary>
		private Dictionary<Agent, LikeAboutnessSetDispersionRecord> m_dicLinkedAgentLikeAboutnessDispersion;
		/// <summary>
		/// Same merge as the linked-agent averages, applied to the per-model intra-agent speaker
		/// records.
		/// </summary>
		private Dictionary<Agent, LikeAboutnessRecord> m_dicIntraAgentSpeakerLikeAboutness;
		private Dictionary<Agent, LikeAboutnessSetDispersionRecord> m_dicIntraAgentSpeakerLikeAboutnessDispersion;
		/// <summary>
		/// Corpus-wide inter-agent record; null after CleanUpResults until Analyse reaches its
		/// final merge.
		/// </summary>
		private LikeAboutnessRecord m_larInterAgentLikeAboutness;
		private LikeAboutnessSetDispersionRecord m_lasdrInterAgentLikeAboutnessDispersion;

		/// <summary>
		/// Prepare runs here, so the reference context and ontology are resolved as soon as the
		/// analyser exists.
		/// </summary>
		public LikeAboutnessAnalyser(Corpus cor): base(cor)
		{
			Prepare();
		}

		/// <summary>
		/// Number of argumentation models that passed the filter in Analyse; reset to 0 by
		/// CleanUpResults.
		/// </summary>
		public int ArgumentationModelCount { get; private set; }

		public IReadOnlyDictionary<Agent, IEnumerable<ConceptReference>> LinkedAgentReferencedConcepts
		{
			get { return m_dicLinkedAgentReferencedConcepts; }
		}

		public UnorderedPairSet<Agent, LikeAboutnessRecord> LinkedAgentPairLikeAboutness
		{
			get { return m_upsLinkedAgentPairLikeAboutness; }
		}

		public IReadOnlyDictionary<Agent, LikeAboutnessRecord> LinkedAgentAverageLikeAboutness
		{
			get { return m_dicLinkedAgentAverageLikeAboutness; }
		}

		public IReadOnlyDictionary<Agent, LikeAboutnessSetDispersionRecord> LinkedAgentLikeAboutnessDispersion
		{
			get { return m_dicLinkedAgentLikeAboutnessDispersion; }
		}

		public IReadOnlyDictionary<Agent, LikeAboutnessRecord> IntraAgentSpeakerLikeAboutness
		{
			get { return m_dicIntraAgentSpeakerLikeAboutness; }
		}

		public IReadOnlyDictionary<Agent, LikeAboutnessSetDispersionRecord> IntraAgentSpeakerLikeAboutnessDispersion
		{
			get { return m_dicIntraAgentSpeakerLikeAboutnessDispersion; }
		}

		public LikeAboutnessRecord InterAgentLikeAboutness
		{
			get { return m_larInterAgentLikeAboutness; }
		}

		public LikeAboutnessSetDispersionRecord InterAgentLikeAboutnessDispersion
		{
			get { return m_lasdrInterAgentLikeAboutnessDispersion; }
		}

		/// <summary>
		/// The base preparation runs first, then both references are resolved; Analyse checks each
		/// for null and fails with a message rather than throwing.
		/// </summary>
		public override void Prepare()
		{
			base.Prepare();

			ReferenceContext = GetReferenceContext();
			ReferenceOntology = GetReferenceOntology();
		}

		/// <summary>
		/// Writes one row per agent–concept combination, with agents ordered by Id; an agent with
		/// no referenced concepts gets no rows. Enumerating each value runs its deferred concept
		/// query at this point.
		/// </summary>
		public string ComposeLinkedAgentReferencedConceptsTable()
		{
			TextTableBuilder ttbAgentReferencedConcepts = new TextTableBuilder("\t");

			ttbAgentReferencedConcepts.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
			ttbAgentReferencedConcepts.AddColumns("Concept Key", "Concept Identifier", "Concept Text", "Concept Abstraction Path");

			foreach (KeyValuePair<Agent, IEnumerable<ConceptReference>> kvp in LinkedAgentReferencedConcepts.OrderBy((KeyValuePair<Agent, IEnumerable<ConceptReference>> kvp) => kvp.Key.Id))
			{
				foreach (ConceptReference conref in kvp.Value)
				{
					ttbAgentReferencedConcepts.BeginRow();
					ttbAgentReferencedConcepts.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
					// A null concept reference still fills all four concept columns ("(unknown)"
					// plus three blanks), so the row keeps the column count of the header.
					if (conref.IsNull)
					{
						ttbAgentReferencedConcepts.AddRowItems("(unknown)", string.Empty, string.Empty, string.Empty);
					}
					else
					{
						ttbAgentReferencedConcepts.AddRowItems(conref.BaseConcept.Key, conref.BaseConcept.Identifier, conref.BaseConcept.SimpleText, conref.AbstractionPathText);
					}
					ttbAgentReferencedConcepts.EndRow();
				}
			}

			return ttbAgentReferencedConcepts.Text;
		}

		/// <summary>
		/// Writes one row per stored agent pair, ordered by the first agent's Id and then the
		/// second's; iDecimalDigits sets the decimals for the relative value and the coreference
		/// factor.
		/// </summary>
		public string ComposeLinkedAgentPairLikeAboutnessTable(int iDecimalDigits = 2)
		{
			TextTableBuilder ttbAgentPairLikeAboutness = new TextTableBuilder("\t");

			ttbAgentPairLikeAboutness.AddColumns("Agent 1 Key", "Agent 1 Identifier", "Agent 1 Full Name");
			ttbAgentPairLikeAboutness.AddColumns("Agent 2 Key", "Agent 2 Identifier", "Agent 2 Full Name");
			ttbAgentPairLikeAboutness.AddColumns("Common Reference Count", "Common Reference Relative", "Coreference Factor");

			foreach (KeyValuePair<(Agent, Agent), LikeAboutnessRecord> kvp in LinkedAgentPairLikeAboutness.OrderBy((KeyValuePair<(Agent, Agent), LikeAboutnessRecord> kvp) => kvp.Key.Item1.Id).ThenBy((KeyValuePair<(Agent, Agent), LikeAboutnessRecord> kvp) => kvp.Key.Item2.Id))
			{
				ttbAgentPairLikeAboutness.BeginRow();
				ttbAgentPairLikeAboutness.AddRowItems(kvp.Key.Item1.Key, kvp.Key.Item1.Identifier, kvp.Key.Item1.FullName);
				ttbAgentPairLikeAboutness.AddRowItems(kvp.Key.Item2.Key, kvp.Key.Item2.Identifier, kvp.Key.Item2.FullName);
				ttbAgentPairLikeAboutness.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value.CommonReferenceCount), DataConversion.DoubleToText(kvp.Value.CommonReferenceRelative, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.CoreferenceFactor, iDecimalDigits));
				ttbAgentPairLikeAboutness.EndRow();
			}
			
			return ttbAgentPairLikeAboutness.Text;
		}

		/// <summary>
		/// The dispersion columns come from the separate dispersion dictionary under the same agent
		/// key; Analyse adds an entry to both dictionaries for every agent, so the lookup finds a
		/// match when both were filled by the same run.
		/// </summary>
		public string ComposeLinkedAgentAverageLikeAboutnessTable(int iDecimalDigits = 2)
		{
			TextTableBuilder ttbAgentAverageLikeAboutness = new TextTableBuilder("\t");

			ttbAgentAverageLikeAboutness.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
			ttbAgentAverageLikeAboutness.AddColumns("Common Reference Count", "Common Reference Relative", "Common Reference Dispersion", "Coreference Factor", "Coreference Factor Dispersion");

			foreach (KeyValuePair<Agent, LikeAboutnessRecord> kvp in LinkedAgentAverageLikeAboutness.OrderBy((KeyValuePair<Agent, LikeAboutnessRecord> kvp) => kvp.Key.Id))
			{
				ttbAgentAverageLikeAboutness.BeginRow();
				ttbAgentAverageLikeAboutness.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
				ttbAgentAverageLikeAboutness.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value.CommonReferenceCount), DataConversion.DoubleToText(kvp.Value.CommonReferenceRelative, iDecimalDigits), DataConversion.DoubleToText(LinkedAgentLikeAboutnessDispersion[kvp.Key].CommonReferenceDispersion, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.CoreferenceFactor, iDecimalDigits), DataConversion.DoubleToText(LinkedAgentLikeAboutnessDispersion[kvp.Key].CoreferenceFactorDispersion, iDecimalDigits));
				ttbAgentAverageLikeAboutness.EndRow();
			}

			return ttbAgentAverageLikeAboutness.Text;
		}

		/// <summary>
		/// Same layout as the linked-agent average table, built from the intra-agent speaker
		/// records and their dispersions.
		/// </summary>
		public string ComposeIntraAgentSpeakerLikeAboutnessTable(int iDecimalDigits = 2)
		{
			TextTableBuilder ttbIntraAgentLikeAboutness = new TextTableBuilder("\t");

			ttbIntraAgentLikeAboutness.AddColumns("Agent Key", "Agent Identifier", "Agent Full Name");
			ttbIntraAgentLikeAboutness.AddColumns("Common Reference Count", "Common Reference Relative", "Common Reference Dispersion", "Coreference Factor", "Coreference Factor Dispersion");

			foreach (KeyValuePair<Agent, LikeAboutnessRecord> kvp in IntraAgentSpeakerLikeAboutness.OrderBy((KeyValuePair<Agent, LikeAboutnessRecord> kvp) => kvp.Key.Id))
			{
				ttbIntraAgentLikeAboutness.BeginRow();
				ttbIntraAgentLikeAboutness.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
				ttbIntraAgentLikeAboutness.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value.CommonReferenceCount), DataConversion.DoubleToText(kvp.Value.CommonReferenceRelative, iDecimalDigits), DataConversion.DoubleToText(IntraAgentSpeakerLikeAboutnessDispersion[kvp.Key].CommonReferenceDispersion, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.CoreferenceFactor, iDecimalDigits), DataConversion.DoubleToText(IntraAgentSpeakerLikeAboutnessDispersion[kvp.Key].CoreferenceFactorDispersion, iDecimalDigits));
				ttbIntraAgentLikeAboutness.EndRow();
			}

			return ttbIntraAgentLikeAboutness.Text;
		}

		/// <summary>
		/// New empty collections replace the old ones, and the inter-agent fields become null, so
		/// results from a previous run do not mix with the next one.
		/// </summary>
		protected override void CleanUpResults()
		{
			base.CleanUpResults();

			ArgumentationModelCount = 0;
			m_dicLinkedAgentReferencedConcepts = new Dictionary<Agent, IEnumerable<ConceptReference>>();
			
			m_upsLinkedAgentPairLikeAboutness = new UnorderedPairSet<Agent, LikeAboutnessRecord>();
			
			m_dicLinkedAgentAverageLikeAboutness = new Dictionary<Agent, LikeAboutnessRecord>();
			m_dicLinkedAgentLikeAboutnessDispersion = new Dictionary<Agent, LikeAboutnessSetDispersionRecord>();
			
			m_dicIntraAgentSpeakerLikeAboutness = new Dictionary<Agent, LikeAboutnessRecord>();
			m_dicIntraAgentSpeakerLikeAboutnessDispersion = new Dictionary<Agent, LikeAboutnessSetDispersionRecord>();
			
			m_larInterAgentLikeAboutness = null;
			m_lasdrInterAgentLikeAboutnessDispersion = null;
		}

		/// <summary>
		/// Returns false with FailMessage set when the context or ontology is missing or no model
		/// qualifies; otherwise it fills all result fields and returns true.
		/// </summary>
		protected override bool Analyse()
		{
			if (ReferenceContext == null)
			{
				FailMessage = "A reference context for the active documents could not be determined, so the analytics cannot be carried out.";
				return false;
			}

			if (ReferenceOntology == null)
			{
				FailMessage = "A reference ontology for the active documents could not be determined, so the analytics cannot be carried out.";
				return false;
			}

			// GetArgumentationModel is called only for documents with a model file; models without
			// an embedded ontology or without locutions are dropped. Example: 5 active documents,
			// 3 with model files, 1 of those without locutions, leaves 2 models.
			List<ArgumentationModel> lstArguMods = Dataset.ActiveDocuments.Where((Document doc) => doc.ArgumentationModelFile != null).Select((Document doc) => doc.GetArgumentationModel()).Where((ArgumentationModel arm) => arm.EmbeddedOntology is not null && arm.Locutions.Count > 0).ToList();
			if (lstArguMods.Count == 0)
			{
				FailMessage = "There are no argumentation models with an embedded ontology and locutions in the corpus, so the analytics cannot be carried out.";
				return false;
			}

			// The total step count is the model count plus two; the two extra steps are reported
			// after the per-agent merge and after the inter-agent merge. With 2 models the total
			// is 4.
			StartProgressReporting((lstArguMods.Count() + 2));
			int iProgressProportion = 0;

			ArgumentationModelCount = lstArguMods.Count;

			// Each model gets its own argumentation-level analyser, and the results are keyed by
			// model; a null dictionary ends Analyse with false.
			Dictionary<ArgumentationModel, ArgumentationLikeAboutnessAnalyser> dic = AnalyseDatasets<ArgumentationModel, ArgumentationLikeAboutnessAnalyser>(lstArguMods, (ArgumentationModel arm) => new ArgumentationLikeAboutnessAnalyser(arm), ref iProgressProportion);
			if (dic == null) { return false; }

			// Agents are matched to each model's results by Identifier, so records from different
			// models are merged whenever their agents' identifiers are equal.
			foreach (Agent ag1 in ReferenceContext.Agents)
			{
				// Concepts from every model for this agent are de-duplicated with Distinct before
				// each one is mapped to a reference in the reference ontology.
				IEnumerable<ConceptReference> conrefAgent = dic.Values.SelectMany((ArgumentationLikeAboutnessAnalyser ana) => ana.LinkedAgentReferencedConcepts.Where((KeyValuePair<Agent, IEnumerable<Concept>> kvp) => kvp.Key.Identifier == ag1.Identifier).SelectMany((KeyValuePair<Agent, IEnumerable<Concept>> kvp) => kvp.Value)).Distinct().Select((Concept con) => ReferenceOntology.GetConceptReferenceFor(con, true));

				// A model that has no entry for this agent adds nothing to these sequences.
				IEnumerable<LikeAboutnessRecord> lstLinkedAgentAverageLikeAboutness = dic.Values.SelectMany((ArgumentationLikeAboutnessAnalyser ana) => ana.LinkedAgentAverageLikeAboutness).Where((KeyValuePair<Agent, LikeAboutnessRecord> kvp) => kvp.Key.Identifier == ag1.Identifier).Select((KeyValuePair<Agent, LikeAboutnessRecord> kvp) => kvp.Value);
				IEnumerable<LikeAboutnessSetDispersionRecord> lstLinkedAgentLikeAboutnessDispersion = dic.Values.SelectMany((ArgumentationLikeAboutnessAnalyser ana) => ana.LinkedAgentLikeAboutnessDispersion).Where((KeyValuePair<Agent, LikeAboutnessSetDispersionRecord> kvp) => kvp.Key.Identifier == ag1.Identifier).Select((KeyValuePair<Agent, LikeAboutnessSetDispersionRecord> kvp) => kvp.Value);
				IEnumerable<LikeAboutnessRecord> lstIntraAgentLikeAboutness = dic.Values.SelectMany((ArgumentationLikeAboutnessAnalyser ana) => ana.IntraAgentSpeakerLikeAboutness).Where((KeyValuePair<Agent, LikeAboutnessRecord> kvp) => kvp.Key.Identifier == ag1.Identifier).Select((KeyValuePair<Agent, LikeAboutnessRecord> kvp) => kvp.Value);
				IEnumerable<LikeAboutnessSetDispersionRecord> lstIntraAgentLikeAboutnessDispersion = dic.Values.SelectMany((ArgumentationLikeAboutnessAnalyser ana) => ana.IntraAgentSpeakerLikeAboutnessDispersion).Where((KeyValuePair<Agent, LikeAboutnessSetDispersionRecord> kvp) => kvp.Key.Identifier == ag1.Identifier).Select((KeyValuePair<Agent, LikeAboutnessSetDispersionRecord> kvp) => kvp.Value);

				m_dicLinkedAgentReferencedConcepts.Add(ag1, conrefAgent);

				// Counts add up across models: an agent with common reference counts 3 and 5 in
				// two models gets 8, while the relative value and the coreference factor are
				// averaged over those two records.
				m_dicLinkedAgentAverageLikeAboutness.Add
				(
					ag1,
					new LikeAboutnessRecord
					(
						lstLinkedAgentAverageLikeAboutness.Sum((LikeAboutnessRecord lar) => lar.CommonReferenceCount),
						MathOperations.AverageValues(lstLinkedAgentAverageLikeAboutness, (LikeAboutnessRecord lar) => lar.CommonReferenceRelative),
						MathOperations.AverageValues(lstLinkedAgentAverageLikeAboutness, (LikeAboutnessRecord lar) => lar.CoreferenceFactor)
					)
				);

				m_dicLinkedAgentLikeAboutnessDispersion.Add
				(
					ag1,
					new LikeAboutnessSetDispersionRecord
					(
						MathOperations.AverageValues(lstLinkedAgentLikeAboutnessDispersion, (LikeAboutnessSetDispersionRecord lasdr) => lasdr.CommonReferenceDispersion),
						MathOperations.AverageValues(lstLinkedAgentLikeAboutnessDispersion, (LikeAboutnessSetDispersionRecord lasdr) => lasdr.CoreferenceFactorDispersion)
					)
				);

				m_dicIntraAgentSpeakerLikeAboutness.Add
				(
					ag1,
					new LikeAboutnessRecord
					(
						lstIntraAgentLikeAboutness.Sum((LikeAboutnessRecord lar) => lar.CommonReferenceCount),
						MathOperations.AverageValues(lstIntraAgentLikeAboutness, (LikeAboutnessRecord lar) => lar.CommonReferenceRelative),
						MathOperations.AverageValues(lstIntraAgentLikeAboutness, (LikeAboutnessRecord lar) => lar.CoreferenceFactor)
					)
				);

				m_dicIntraAgentSpeakerLikeAboutnessDispersion.Add
				(
					ag1,
					new LikeAboutnessSetDispersionRecord
					(
						MathOperations.AverageValues(lstIntraAgentLikeAboutnessDispersion, (LikeAboutnessSetDispersionRecord lasdr) => lasdr.CommonReferenceDispersion),
						MathOperations.AverageValues(lstIntraAgentLikeAboutnessDispersion, (LikeAboutnessSetDispersionRecord lasdr) => lasdr.CoreferenceFactorDispersion)
					)
				);

				// Self-pairs are skipped. The ContainsKeyPair check stops a pair from being added
				// a second time when the outer loop later reaches it with the two agents swapped.
				foreach (Agent ag2 in ReferenceContext.Agents)
				{
					if (ag1 != ag2 && !LinkedAgentPairLikeAboutness.ContainsKeyPair(ag1, ag2))
					{
						// GetByIdentifier looks the pair up in each model's pair set by agent
						// identifiers; a model without the pair adds nothing to the sum or the
						// averages.
						IEnumerable<LikeAboutnessRecord> lstLinkedAgentPairLikeAboutness = dic.Values.SelectMany((ArgumentationLikeAboutnessAnalyser ana) => ana.LinkedAgentPairLikeAboutness.GetByIdentifier(ag1, ag2));
						LikeAboutnessRecord larLinkedAgentPairLikeAboutness = new LikeAboutnessRecord
						(
							lstLinkedAgentPairLikeAboutness.Sum((LikeAboutnessRecord lar) => lar.CommonReferenceCount),
							MathOperations.AverageValues(lstLinkedAgentPairLikeAboutness, (LikeAboutnessRecord lar) => lar.CommonReferenceRelative),
							MathOperations.AverageValues(lstLinkedAgentPairLikeAboutness, (LikeAboutnessRecord lar) => lar.CoreferenceFactor)
						);

						// The record is added through the property, which returns the same set
						// held in the field.
						LinkedAgentPairLikeAboutness.Add(ag1, ag2, larLinkedAgentPairLikeAboutness);
					}
				}
			}
			ReportProgress(++iProgressProportion);

			// Each model analyser contributes exactly one inter-agent record and one dispersion
			// record to these sequences.
			IEnumerable<LikeAboutnessRecord> lstInterAgentLikeAboutness = dic.Values.Select((ArgumentationLikeAboutnessAnalyser ana) => ana.InterAgentLikeAboutness);
			IEnumerable<LikeAboutnessSetDispersionRecord> lstInterAgentLikeAboutnessDispersion = dic.Values.Select((ArgumentationLikeAboutnessAnalyser ana) => ana.InterAgentLikeAboutnessDispersion);

			// The corpus-wide count is the sum over models; the relative value and the coreference
			// factor are averaged over the models.
			m_larInterAgentLikeAboutness = new LikeAboutnessRecord
			(
				lstInterAgentLikeAboutness.Sum((LikeAboutnessRecord lar) => lar.CommonReferenceCount),
				MathOperations.AverageValues(lstInterAgentLikeAboutness, (LikeAboutnessRecord lar) => lar.CommonReferenceRelative),
				MathOperations.AverageValues(lstInterAgentLikeAboutness, (LikeAboutnessRecord lar) => lar.CoreferenceFactor)
			);

			m_lasdrInterAgentLikeAboutnessDispersion = new LikeAboutnessSetDispersionRecord
			(
				MathOperations.AverageValues(lstInterAgentLikeAboutnessDispersion, (LikeAboutnessSetDispersionRecord lasdr) => lasdr.CommonReferenceDispersion),
				MathOperations.AverageValues(lstInterAgentLikeAboutnessDispersion, (LikeAboutnessSetDispersionRecord lasdr) => lasdr.CoreferenceFactorDispersion)
			);
			// Reports the second extra step, after the inter-agent merge.
			ReportProgress(++iProgressProportion);

			EndProgressReporting();

			return true;
		}
	}
}
