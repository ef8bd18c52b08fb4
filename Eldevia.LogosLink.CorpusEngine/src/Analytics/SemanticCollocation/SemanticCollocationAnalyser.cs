/*
 * Aggregates semantic collocation statistics over the active documents of a corpus. It runs one
 * per-document collocation analyser for each embedded ontology and for each argumentation model,
 * maps every concept they report onto a single reference ontology, and merges the figures. Analyse
 * works in three ordered stages: ontologies, argumentation models, then a combination of both into
 * the aggregated results. Each stage fills a focus-occurrence count dictionary, a collocation
 * count dictionary and a pair set of distance records. Changing Agent, MaxDistance or
 * CrossOverSentenceBoundaries discards earlier results, and the Compose methods render any of the
 * three pair sets as a tab-separated table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.OntologyEngine.Analytics.SemanticCollocation;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.SemanticCollocation
{
	public class SemanticCollocationAnalyser : CorpusAnalyser
	{
		/// <summary>
		/// Passed on to every argumentation-model analyser; not used by the ontology analysers.
		/// </summary>
		private Agent? m_ag;
		/// <summary>
		/// Upper bound on collocation distance handed to every per-document analyser;
		/// ValidateParameters rejects values below 1.
		/// </summary>
		private int m_iMaxDistance;
		private bool m_bCrossOverSentenceBoundaries;

		// Хуже нет использовать словари с более чем одним ключом(напр<source, Distance, Collocate >), но 'group by' получается времзатратным
		// Поэтому будем использовать несколько отдельных словарей в аналитике

		Dictionary<ConceptReference, int>? m_dicOntologyFocusConceptOccurrenceCountByConcept;
		Dictionary<ConceptReference, int>? m_dicOntologyCollocationCountByConcept;
		/// <summary>
		/// Keyed by concept pairs whose order Analyse normalises with NormaliseKeyPair before
		/// adding, so (A, B) and (B, A) end up under one key.
		/// </summary>
		UnorderedPairSet<ConceptReference, CollocationDistanceRecord>? m_upsOntologyCollocationsOfConcepts;
		Dictionary<ConceptReference, int>? m_dicArgumentationModelFocusConceptOccurrenceCountByConcept;
		Dictionary<ConceptReference, int>? m_dicArgumentationModelCollocationCountByConcept;
		UnorderedPairSet<ConceptReference, CollocationDistanceRecord>? m_upsArgumentationModelCollocationsOfConcepts;
		/// <summary>
		/// Aggregated dictionaries and pair set hold the per-key sums of the ontology and
		/// argumentation-model results, built only in the last stage of Analyse.
		/// </summary>
		Dictionary<ConceptReference, int>? m_dicAggregatedFocusConceptOccurrenceCountByConcept;
		Dictionary<ConceptReference, int>? m_dicAggregatedCollocationCountByConcept;
		UnorderedPairSet<ConceptReference, CollocationDistanceRecord>? m_upsAggregatedCollocationsOfConcepts;

		/// <summary>
		/// Each property setter below calls CleanUpResults, so by the time Prepare runs every
		/// result container is an empty, non-null collection and both counts are zero.
		/// </summary>
		public SemanticCollocationAnalyser(Corpus cor)
			: base(cor)
		{
			Agent = null;
			// Default window of five; any value of 1 or more passes validation.
			MaxDistance = 5;
			CrossOverSentenceBoundaries = false;

			Prepare();
		}

		/// <summary>
		/// Assigning any of these three parameters, even to its current value, throws away all
		/// results so that stale figures computed under other settings are never exposed.
		/// </summary>
		public Agent? Agent
		{
			get => m_ag;
			set
			{
				m_ag = value;
				CleanUpResults();
			}
		}

		public int MaxDistance
		{
			get => m_iMaxDistance;
			set
			{
				m_iMaxDistance = value;
				CleanUpResults();
			}
		}

		public bool CrossOverSentenceBoundaries
		{
			get => m_bCrossOverSentenceBoundaries;
			set
			{
				m_bCrossOverSentenceBoundaries = value;
				CleanUpResults();
			}
		}

		/// <summary>
		/// Number of ontologies that passed the document filter in the last Analyse; reset to zero
		/// by CleanUpResults.
		/// </summary>
		public int OntologyCount { get; private set; }
		public IReadOnlyDictionary<ConceptReference, int>? OntologyFocusConceptOccurrenceCountByConcept => m_dicOntologyFocusConceptOccurrenceCountByConcept;
		public IReadOnlyDictionary<ConceptReference, int>? OntologyCollocationCountByConcept => m_dicOntologyCollocationCountByConcept;
		public UnorderedPairSet<ConceptReference, CollocationDistanceRecord>? OntologyCollocationsOfConcepts => m_upsOntologyCollocationsOfConcepts;

		public int ArgumentationModelCount { get; private set; }
		public IReadOnlyDictionary<ConceptReference, int>? ArgumentationModelFocusConceptOccurrenceCountByConcept => m_dicArgumentationModelFocusConceptOccurrenceCountByConcept;
		public IReadOnlyDictionary<ConceptReference, int>? ArgumentationModelCollocationCountByConcept => m_dicArgumentationModelCollocationCountByConcept;
		public UnorderedPairSet<ConceptReference, CollocationDistanceRecord>? ArgumentationModelCollocationsOfConcepts => m_upsArgumentationModelCollocationsOfConcepts;

		public IReadOnlyDictionary<ConceptReference, int>? AggregatedFocusConceptOccurrenceCountByConcept => m_dicAggregatedFocusConceptOccurrenceCountByConcept;
		public IReadOnlyDictionary<ConceptReference, int>? AggregatedCollocationCountByConcept => m_dicAggregatedCollocationCountByConcept;
		public UnorderedPairSet<ConceptReference, CollocationDistanceRecord>? AggregatedCollocationsOfConcepts => m_upsAggregatedCollocationsOfConcepts;

		/// <summary>
		/// Resolves the reference ontology that every per-document concept is mapped onto; if it
		/// stays null, Analyse fails with a message instead of computing anything.
		/// </summary>
		public override void Prepare()
		{
			base.Prepare();
			this.ReferenceOntology = GetReferenceOntology();
		}

		public string? ComposeOntologyCollocationsTable(int iDecimalDigits = 2)
		{
			return ComposeCollocationsTableImpl(OntologyCollocationsOfConcepts, iDecimalDigits);
		}

		public string? ComposeArgumentationModelCollocationsTable(int iDecimalDigits = 2)
		{
			return ComposeCollocationsTableImpl(ArgumentationModelCollocationsOfConcepts, iDecimalDigits);
		}

		public string? ComposeAggregatedCollocationsTable(int iDecimalDigits = 2)
		{
			return ComposeCollocationsTableImpl(AggregatedCollocationsOfConcepts, iDecimalDigits);
		}

		/// <summary>
		/// Builds a tab-separated table of twelve columns, four per concept and four for the
		/// distance record. The set must not be null, since OrderBy throws on a null source. Rows
		/// are sorted by the first concept's base Id and abstraction path, then by the second
		/// concept's, so output order does not depend on insertion order.
		/// </summary>
		private static string? ComposeCollocationsTableImpl(UnorderedPairSet<ConceptReference, CollocationDistanceRecord>? upsetData, int iDecimalDigits)
		{
			TextTableBuilder ttb = new TextTableBuilder("\t");

			ttb.AddColumns("Concept 1 Key", "Concept 1 Identifier", "Concept 1 Text", "Concept 1 Abstraction Path");
			ttb.AddColumns("Concept 2 Key", "Concept 2 Identifier", "Concept 2 Text", "Concept 2 Abstraction Path");
			ttb.AddColumns("Collocation Count", "Minimum Distance", "Maximum Distance", "Average Distance");

			foreach (KeyValuePair<(ConceptReference, ConceptReference), CollocationDistanceRecord> kvp in upsetData!.OrderBy(kvp => kvp.Key.Item1.BaseConcept?.Id).ThenBy(kvp => kvp.Key.Item1.AbstractionPathText).ThenBy(kvp => kvp.Key.Item2.BaseConcept?.Id).ThenBy(kvp => kvp.Key.Item2.AbstractionPathText))
			{
				ttb.BeginRow();

				// A null concept reference still fills four cells, "(unknown)" plus three empty
				// ones, keeping the distance columns aligned with the header.
				if (kvp.Key.Item1.IsNull)
				{
					ttb.AddRowItems("(unknown)", String.Empty, String.Empty, String.Empty);
				}
				else
				{
					ttb.AddRowItems(kvp.Key.Item1.BaseConcept.Key, kvp.Key.Item1.BaseConcept.Identifier, kvp.Key.Item1.BaseConcept.SimpleText, kvp.Key.Item1.AbstractionPathText);
				}

				if (kvp.Key.Item2.IsNull)
				{
					ttb.AddRowItems("(unknown)", String.Empty, String.Empty, String.Empty);
				}
				else
				{
					ttb.AddRowItems(kvp.Key.Item2.BaseConcept.Key, kvp.Key.Item2.BaseConcept.Identifier, kvp.Key.Item2.BaseConcept.SimpleText, kvp.Key.Item2.AbstractionPathText);
				}
				
				ttb.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value.CollocationCount), DataConversion.Int32ToText(kvp.Value.MinimumDistance), DataConversion.Int32ToText(kvp.Value.MaximumDistance), DataConversion.DoubleToText(kvp.Value.AverageDistance, iDecimalDigits));

				ttb.EndRow();
			}

			return (ttb.Text);
		}

		/// <summary>
		/// Replaces every result container with a fresh empty one rather than clearing it, so a
		/// dictionary a caller obtained earlier keeps its old contents.
		/// </summary>
		protected override void CleanUpResults()
		{
			base.CleanUpResults();
			OntologyCount = 0;
			m_dicOntologyFocusConceptOccurrenceCountByConcept = new Dictionary<ConceptReference, int>();
			m_dicOntologyCollocationCountByConcept = new Dictionary<ConceptReference, int>();
			m_upsOntologyCollocationsOfConcepts = new UnorderedPairSet<ConceptReference, CollocationDistanceRecord>();
			ArgumentationModelCount = 0;
			m_dicArgumentationModelFocusConceptOccurrenceCountByConcept = new Dictionary<ConceptReference, int>();
			m_dicArgumentationModelCollocationCountByConcept = new Dictionary<ConceptReference, int>();
			m_upsArgumentationModelCollocationsOfConcepts = new UnorderedPairSet<ConceptReference, CollocationDistanceRecord>();
			m_dicAggregatedFocusConceptOccurrenceCountByConcept = new Dictionary<ConceptReference, int>();
			m_dicAggregatedCollocationCountByConcept = new Dictionary<ConceptReference, int>();
			m_upsAggregatedCollocationsOfConcepts = new UnorderedPairSet<ConceptReference, CollocationDistanceRecord>();
		}

		protected override bool ValidateParameters()
		{
			// Zero or negative distances are rejected; a distance of 1 limits matches to immediate
			// neighbours.
			if (this.MaxDistance < 1)
			{
				FailMessage = "The maximum distance must be 1 or greater.";
				return (false);
			}

			return (true);
		}

		protected override bool Analyse()
		{
			if (ReferenceOntology is null)
			{
				FailMessage = "A reference ontology for the active documents could not be determined, so the analytics cannot be carried out.";
				return (false);
			}

			// Ontology sources need an ontology file plus non-empty text in a known language;
			// argumentation models additionally need an embedded ontology.
			List<Ontology> laon = Dataset.ActiveDocuments.Where(doc => doc.OntologyFile != null).Select(doc => doc.GetOntology().Dataset).Where(on => !on.TextContent.IsEmpty && on.TextContent.Language != Common.Language.Unknown).ToList();
			List<ArgumentationModel> larm = Dataset.ActiveDocuments.Where(doc => doc.ArgumentationModelFile != null).Select(doc => doc.GetArgumentationModel().Dataset).Where(arm => arm.EmbeddedOntology is not null && !arm.TextContent.IsEmpty && arm.TextContent.Language != Common.Language.Unknown).ToList();
			// Fails only when both lists are empty; if just one is empty, its stage produces empty
			// results and the aggregated figures come from the other source alone.
			if (laon.Count == 0 && larm.Count == 0)
			{
				FailMessage = "There are no active documents with embedded ontologies or argumentation models having text contents in a known language, so the analytics cannot be carried out.";
				return (false);
			}

			// Total steps are one per ontology, one per argumentation model, and three for the
			// merge stages reported below. For example, 3 ontologies and 2 models give 8 steps;
			// iProgressStep is passed by reference so AnalyseDatasets can advance it before each
			// merge step is reported.
			StartProgressReporting(laon.Count + 1 + larm.Count + 1 + 1);
			int iProgressStep = 0;

			// Sets of distances of ontology collocates of concepts with different maximum collocation distances cannot be meaningfully aggregated
			OntologyCount = laon.Count;
			// A null result from AnalyseDatasets ends the whole analysis with false, leaving the
			// containers empty or partly filled.
			Dictionary<Ontology, OntologyEngine.Analytics.SemanticCollocation.SemanticCollocationAnalyser>? dicColloAnalysers = AnalyseDatasets(laon, on => new OntologyEngine.Analytics.SemanticCollocation.SemanticCollocationAnalyser(on) { MaxDistance = this.MaxDistance, CrossOverSentenceBoundaries = this.CrossOverSentenceBoundaries }, ref iProgressStep);
			if (dicColloAnalysers == null)
			{
				return (false);
			}
			// Per analyser, each concept key is mapped to the reference ontology, keys with no
			// reference concept are dropped, and keys that map to the same reference concept are
			// summed. The per-analyser dictionaries are then added key by key. For example,
			// concept X counted 3 times in one document and a differently keyed concept mapping to
			// X counted 2 times in another give X a total of 5.
			m_dicOntologyCollocationCountByConcept = dicColloAnalysers.Values.Select(ana => ana.CollocationCountByConcept).Select(dic => dic.Select(kvp => (ReferenceOntology.GetConceptReferenceFor(kvp.Key, true), kvp.Value)).Where(tu => tu.Item1 is not null).GroupBy(tu => tu.Item1).ToDictionary(grp => grp.Key, grp => grp.Sum(tu => tu.Item2))).AggregateDictionaries((i1, i2) => i1 + i2);
			m_dicOntologyFocusConceptOccurrenceCountByConcept = dicColloAnalysers.Values.Select(ana => ana.FocusConceptOccurrenceCountByConcept).Select(dic => dic.Select(kvp => (ReferenceOntology.GetConceptReferenceFor(kvp.Key, true), kvp.Value)).Where(tu => tu.Item1 is not null).GroupBy(tu => tu.Item1).ToDictionary(grp => grp.Key, grp => grp.Sum(tu => tu.Item2))).AggregateDictionaries((i1, i2) => i1 + i2);
			// Both ends of every pair are mapped to the reference ontology, the mapped pair is
			// normalised so reversed pairs group together, and any group with an unmapped end is
			// discarded.
			foreach (IGrouping<(ConceptReference, ConceptReference), OntologyEngine.Analytics.SemanticCollocation.CollocationDistanceRecord> grp in dicColloAnalysers.Values.SelectMany(ana => ana.CollocationsOfConcepts).Select(kvp => new KeyValuePair<(ConceptReference, ConceptReference), OntologyEngine.Analytics.SemanticCollocation.CollocationDistanceRecord>((ReferenceOntology.GetConceptReferenceFor(kvp.Key.Item1, true), ReferenceOntology.GetConceptReferenceFor(kvp.Key.Item2, true)), kvp.Value)).GroupBy(kvp => UnorderedPairSet<ConceptReference, OntologyEngine.Analytics.SemanticCollocation.CollocationDistanceRecord>.NormaliseKeyPair(kvp.Key), kvp => kvp.Value).Where(grp => grp.Key.Item1 is not null && grp.Key.Item2 is not null))
			{
				// Merging keeps the summed count, the smallest minimum and the largest maximum.
				// Records with counts 2 and 6, minima 1 and 2 and maxima 3 and 5 become count 8,
				// minimum 1 and maximum 5. The averages are combined by WeightedAverage using each
				// record's CollocationCount as the weight.
				CollocationDistanceRecord cdrNew = new CollocationDistanceRecord(grp.Sum(cdr => cdr.CollocationCount), grp.Min(cdr => cdr.MinimumDistance), grp.Max(cdr => cdr.MaximumDistance), grp.WeightedAverage(cdr => cdr.AverageDistance, cdr => cdr.CollocationCount));

				OntologyCollocationsOfConcepts!.Add(grp.Key.Item1, grp.Key.Item2, cdrNew);
			}
			ReportProgress(++iProgressStep);

			// Sets of collocates of concepts with different maximum collocation distances cannot be meaningfully aggregated
			ArgumentationModelCount = larm.Count;
			// Speaker is set to null and the Agent and MaxDistance of this analyser are copied, so
			// every model is analysed under the same settings.
			Dictionary<ArgumentationModel, ArgumentationEngine.Analytics.SemanticCollocation.SemanticCollocationAnalyser>? dicReferenceArgModelColloAnalysers = AnalyseDatasets(larm, arm => new ArgumentationEngine.Analytics.SemanticCollocation.SemanticCollocationAnalyser(arm) { Speaker = null, Agent = this.Agent, MaxDistance = this.MaxDistance }, ref iProgressStep);
			if (dicReferenceArgModelColloAnalysers == null)
			{
				return (false);
			}
			// Same mapping and summing as in the ontology stage, applied to the
			// argumentation-model analysers.
			m_dicArgumentationModelCollocationCountByConcept = dicReferenceArgModelColloAnalysers.Values.Select(ana => ana.CollocationCountByConcept).Select(dic => dic.Select(kvp => (ReferenceOntology.GetConceptReferenceFor(kvp.Key, true), kvp.Value)).Where(tu => tu.Item1 is not null).GroupBy(tu => tu.Item1).ToDictionary(grp => grp.Key, grp => grp.Sum(tu => tu.Item2))).AggregateDictionaries((i1, i2) => i1 + i2);
			m_dicArgumentationModelFocusConceptOccurrenceCountByConcept = dicReferenceArgModelColloAnalysers.Values.Select(ana => ana.FocusConceptOccurrenceCountByConcept).Select(dic => dic.Select(kvp => (ReferenceOntology.GetConceptReferenceFor(kvp.Key, true), kvp.Value)).Where(tu => tu.Item1 is not null).GroupBy(tu => tu.Item1).ToDictionary(grp => grp.Key, grp => grp.Sum(tu => tu.Item2))).AggregateDictionaries((i1, i2) => i1 + i2);
			// Pairs are mapped, normalised and filtered exactly as in the ontology stage before
			// merging.
			foreach (IGrouping<(ConceptReference, ConceptReference), ArgumentationEngine.Analytics.SemanticCollocation.CollocationDistanceRecord> grp in dicReferenceArgModelColloAnalysers.Values.SelectMany(ana => ana.CollocationsOfConcepts).Select(kvp => new KeyValuePair<(ConceptReference, ConceptReference), ArgumentationEngine.Analytics.SemanticCollocation.CollocationDistanceRecord>((ReferenceOntology.GetConceptReferenceFor(kvp.Key.Item1, true), ReferenceOntology.GetConceptReferenceFor(kvp.Key.Item2, true)), kvp.Value)).GroupBy(kvp => UnorderedPairSet<ConceptReference, ArgumentationEngine.Analytics.SemanticCollocation.CollocationDistanceRecord>.NormaliseKeyPair(kvp.Key), kvp => kvp.Value).Where(grp => grp.Key.Item1 is not null && grp.Key.Item2 is not null))
			{
				CollocationDistanceRecord cdrNew = new CollocationDistanceRecord(grp.Sum(cdr => cdr.CollocationCount), grp.Min(cdr => cdr.MinimumDistance), grp.Max(cdr => cdr.MaximumDistance), grp.WeightedAverage(cdr => cdr.AverageDistance, cdr => cdr.CollocationCount));

				ArgumentationModelCollocationsOfConcepts!.Add(grp.Key.Item1, grp.Key.Item2, cdrNew);
			}
			ReportProgress(++iProgressStep);

			// Adds the ontology and argumentation-model dictionaries key by key; these keys are
			// already reference-ontology concepts, so no further mapping is needed.
			m_dicAggregatedCollocationCountByConcept = new[] { m_dicOntologyCollocationCountByConcept!, m_dicArgumentationModelCollocationCountByConcept! }.AggregateDictionaries((i1, i2) => i1 + i2);
			m_dicAggregatedFocusConceptOccurrenceCountByConcept = new[] { m_dicOntologyFocusConceptOccurrenceCountByConcept!, m_dicArgumentationModelFocusConceptOccurrenceCountByConcept! }.AggregateDictionaries((i1, i2) => i1 + i2);
			List<UnorderedPairSet<ConceptReference, CollocationDistanceRecord>> lupset = new List<UnorderedPairSet<ConceptReference, CollocationDistanceRecord>>(2) { this.OntologyCollocationsOfConcepts!, this.ArgumentationModelCollocationsOfConcepts! };
			// Both input sets were already filtered for unmapped ends, so no null check is
			// repeated here. Grouping again by the normalised key merges a pair found in both
			// sources into one record.
			foreach (IGrouping<(ConceptReference, ConceptReference), CollocationDistanceRecord> grp in lupset.SelectMany(upset => upset).GroupBy(kvp => UnorderedPairSet<ConceptReference, CollocationDistanceRecord>.NormaliseKeyPair(kvp.Key), kvp => kvp.Value))
			{
				// Uses the same sum, minimum, maximum and count-weighted average rule as the two
				// earlier stages, so the aggregated record for a pair matches merging all of its
				// per-document records at once.
				CollocationDistanceRecord cdrForOntologies = new CollocationDistanceRecord(grp.Sum(cdr => cdr.CollocationCount), grp.Min(cdr => cdr.MinimumDistance), grp.Max(cdr => cdr.MaximumDistance), grp.WeightedAverage(cdr => cdr.AverageDistance, cdr => cdr.CollocationCount));

				AggregatedCollocationsOfConcepts!.Add(grp.Key.Item1, grp.Key.Item2, cdrForOntologies);
			}
			ReportProgress(++iProgressStep);

			EndProgressReporting();

			// Reaching this point means all nine result containers hold the figures for the
			// current parameters until a setter resets them.
			return (true);
		}
	}
}
