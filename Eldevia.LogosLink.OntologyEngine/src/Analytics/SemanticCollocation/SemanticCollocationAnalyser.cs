/*
 * Finds denotations in an ontology's text that lie near each other, and summarises the distances
 * between their target concepts. Analyse first checks the text. It then gathers a raw list of
 * distances for each unordered concept pair, either over the whole text or sentence by sentence in
 * parallel, and turns each list into a CollocationDistanceRecord. Setting MaxDistance or
 * CrossOverSentenceBoundaries replaces every result collection, so earlier results are dropped.
 * ComposeCollocationsTable renders the stored pairs as a tab-separated table.
 */
namespace Eldevia.LogosLink.OntologyEngine.Analytics.SemanticCollocation;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Denotation = Eldevia.LogosLink.OntologyEngine.Denotation;

public class SemanticCollocationAnalyser:DatasetAnalyser<Ontology>
{
	int m_iMaxDistance;
	bool m_bCrossOverSentenceBoundaries;

	/// <summary>
	/// Counts the denotations seen for each concept. In sentence mode, a denotation that overlaps
	/// two sentences is counted once for each of them.
	/// </summary>
	Dictionary<Concept, int> m_dicFocusConceptOccurrenceCountByConcept;
	/// <summary>
	/// Each in-range unordered pair of denotations adds one to the count of the concept on each
	/// side.
	/// </summary>
	Dictionary<Concept, int> m_dicCollocationCountByConcept;
	UnorderedPairSet<Concept, CollocationDistanceRecord> m_upsCollocationsOfConcepts;

	public SemanticCollocationAnalyser(Ontology on):base(on)
	{
		MaxDistance = 5;
		CrossOverSentenceBoundaries = false;

		Prepare();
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

	public IReadOnlyDictionary<Concept, int> FocusConceptOccurrenceCountByConcept => m_dicFocusConceptOccurrenceCountByConcept;

	public IReadOnlyDictionary<Concept, int> CollocationCountByConcept => m_dicCollocationCountByConcept;

	public UnorderedPairSet<Concept, CollocationDistanceRecord> CollocationsOfConcepts => m_upsCollocationsOfConcepts;

	/// <summary>
	/// Rows are ordered by the Ids of each pair's first and then second concept. iDecimalDigits
	/// affects only the average column.
	/// </summary>
	public string ComposeCollocationsTable(int iDecimalDigits = 2)
	{
		TextTableBuilder tbldr = new TextTableBuilder("\t");
		tbldr.AddColumns(["Concept 1 Key", "Concept 1 Identifier", "Concept 1 Text"]);
		tbldr.AddColumns(["Concept 2 Key", "Concept 2 Identifier", "Concept 2 Text"]);
		tbldr.AddColumns(["Collocation Count", "Minimum Distance", "Maximum Distance", "Average Distance"]);

		foreach(var kvp in CollocationsOfConcepts.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2.Id))
		{
			tbldr.BeginRow();
			tbldr.AddRowItems([kvp.Key.Item1.Key, kvp.Key.Item1.Identifier, kvp.Key.Item1.SimpleText]);
			tbldr.AddRowItems([kvp.Key.Item2.Key, kvp.Key.Item2.Identifier, kvp.Key.Item2.SimpleText]);
			tbldr.AddRowItems([DataConversion.Int32ToTextCount(kvp.Value.CollocationCount),
				DataConversion.Int32ToText(kvp.Value.MinimumDistance),
				DataConversion.Int32ToText(kvp.Value.MaximumDistance),
				DataConversion.DoubleToText(kvp.Value.AverageDistance, iDecimalDigits)]);
			tbldr.EndRow();
		}

		return tbldr.Text;
	}

	/// <summary>
	/// Assigns new collections instead of clearing the old ones, so a reference a caller already
	/// got from the properties keeps the old data.
	/// </summary>
	protected override void CleanUpResults()
	{
		base.CleanUpResults();

		m_dicFocusConceptOccurrenceCountByConcept = new Dictionary<Concept, int>();
		m_dicCollocationCountByConcept = new Dictionary<Concept, int>();
		m_upsCollocationsOfConcepts = new UnorderedPairSet<Concept, CollocationDistanceRecord>();
	}

	protected override bool ValidateParameters()
	{
		if(MaxDistance < 1)
		{
			FailMessage = "The maximum distance must be 1 or greater.";
			return false;
		}

		return true;
	}

	protected override bool Analyse()
	{
		if(Dataset.TextContent.IsEmpty)
		{
			FailMessage = "The ontology text content is empty, so the analytics cannot be carried out.";
			return false;
		}

		if(Dataset.TextContent.Language == Language.Unknown)
		{
			FailMessage = "The ontology text content is in an unknown language, so the analytics cannot be carried out.";
			return false;
		}

		// Two ticks: one after the raw gathering and one after the summaries are built.
		StartProgressReporting(2);

		int iProgressTicker = 0;

		var raw = new UnorderedPairSet<Concept, List<int>>();
		if(CrossOverSentenceBoundaries)
			FindCollocationsCrossOver(raw);
		else
			FindCollocationsNoCrossOver(raw);

		ReportProgress(++iProgressTicker);

		// Every raw list holds at least one distance, because a list is created only when a
		// distance is added to it, so Min, Max and Average never see an empty list.
		foreach(var kvp in raw.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2.Id))
			CollocationsOfConcepts.Add(kvp.Key.Item1, kvp.Key.Item2,
				new CollocationDistanceRecord(kvp.Value.Count, kvp.Value.Select(Math.Abs).Min(), kvp.Value.Select(Math.Abs).Max(), kvp.Value.Select(Math.Abs).Average()));

		ReportProgress(++iProgressTicker);

		EndProgressReporting();
	
		return true;
	}

	void FindCollocationsCrossOver(UnorderedPairSet<Concept, List<int>> upsetRawResults)
	{
		FindCollocationsImpl(Dataset.Denotations, upsetRawResults);
	}

	void FindCollocationsNoCrossOver(UnorderedPairSet<Concept, List<int>> upsetRawResults)
	{
		var txtpsr = new TextParser(Dataset.TextContent, Dataset.IgnoreTextTokens);
		txtpsr.ParseText();

		// Sentences are processed concurrently against shared collections, which is why
		// FindCollocationsImpl locks each collection while it updates it.
		Parallel.ForEach(txtpsr.SentenceInfos, si =>
		{
			// A denotation joins every sentence its range overlaps, so one that spans a boundary
			// is paired within both sentences.
			var dens = Dataset.Denotations.Where(den => den.Range.Overlaps(si.TextRange)).ToList();
			FindCollocationsImpl(dens, upsetRawResults);
		});
	}

	void FindCollocationsImpl(IReadOnlyList<Denotation> dens,
		UnorderedPairSet<Concept, List<int>> upsetRawResults)
	{
		foreach(var cpt1 in dens)
			foreach(var cpt2 in dens)
			{
				// The loop visits each ordered pair twice, so each concept of a collocation is
				// counted once, and its distance is recorded from the side with the lower Id only.
				if(cpt1 == cpt2) continue;

				Denotation den1, den2;

				// Puts the two in text order as den1 then den2. Overlapping ranges fall into the
				// else branch and later get distance 0.
				if(cpt1.Range.End < cpt2.Range.Start)
				{
					den1 = cpt1;
					den2 = cpt2;
				}
				else
				{
					den1 = cpt2;
					den2 = cpt1;
				}

				int iTermCount;

				if(den1.Range.Overlaps(den2.Range))
					iTermCount = 0;
				else
				{
					// Example: den1 ending at 10 and den2 starting at 15 gives a substring that
					// starts at 11 with length 3. If den2 starts at 11, the length is -1 and the
					// distance is 0.
					int iStart = den1.Range.End + 1, iLength = den2.Range.Start - 1 - iStart;

					if(iLength == -1)
						iTermCount = 0;
					else
					{
						var txtSubPsr = new TextParser(Dataset.TextContent.Text.Substring(
								iStart, iLength).Trim(),
							new TextParseOptions(Dataset.TextContent.Language, Dataset.IgnoreTextTokens));
						txtSubPsr.ParseText();

						// The distance is the number of words between the two plus one, so a
						// single word in between gives 2.
						iTermCount = txtSubPsr.WordInfos.Count + 1;

						// Pairs beyond the range are dropped before any counting. Distance-0 pairs
						// never reach this check.
						if(iTermCount > MaxDistance) continue;
					}
				}

				lock(m_dicCollocationCountByConcept)
				{
					int lock_iCollocationCount;
					if(!m_dicCollocationCountByConcept.TryGetValue(cpt1.Target, out lock_iCollocationCount))
					{
						lock_iCollocationCount = 0;
						m_dicCollocationCountByConcept.Add(cpt1.Target, lock_iCollocationCount);
					}

					m_dicCollocationCountByConcept[cpt1.Target] = ++lock_iCollocationCount;
				}

				if(cpt1.Id > cpt2.Id) continue;

				lock(upsetRawResults)
				{
					List<int> olstiDistance_lock = null;

					if(!upsetRawResults.TryGetValue(cpt1.Target, cpt2.Target, out olstiDistance_lock))
					{
						olstiDistance_lock = new List<int>();
						upsetRawResults.Add(cpt1.Target, cpt2.Target, olstiDistance_lock);
					}

					olstiDistance_lock.Add(iTermCount);
				}
			}

		// Runs once for each list passed in, so in cross-over mode each denotation is counted
		// once.
		lock(m_dicFocusConceptOccurrenceCountByConcept)
		{
			foreach(var dnt in dens)
			{
				int iFocusConceptOccurrenceCount_lock;

				if(!m_dicFocusConceptOccurrenceCountByConcept.TryGetValue(dnt.Target, out iFocusConceptOccurrenceCount_lock))
				{
					iFocusConceptOccurrenceCount_lock = 0;
					m_dicFocusConceptOccurrenceCountByConcept.Add(dnt.Target, iFocusConceptOccurrenceCount_lock);
				}

				m_dicFocusConceptOccurrenceCountByConcept[dnt.Target] = ++iFocusConceptOccurrenceCount_lock;
			}
		}
	}
}
