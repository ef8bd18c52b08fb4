using System;
using System.Linq;
using System.Collections.Generic;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.SemanticCollocation
{
	/// <summary>
	/// <para>Represents a processor which analyses ArgumentationModels and finds semantic collocations of Concepts.</para>
	/// <para>Targeted by the particular Speaker (can be any) and Agent (can be any) of the Locutions in the ArgumentationModel.</para>
	/// </summary>
	public class SemanticCollocationAnalyser : DatasetAnalyser<ArgumentationModel>
	{
		// fields
		Speaker m_sp;
		Agent m_ag;
		int m_iMaxDistance;
		Dictionary<Concept, int> m_dicFocusConceptOccurrenceCountByConcept;
		Dictionary<Concept, int> m_dicCollocationCountByConcept;
		UnorderedPairSet<Concept, CollocationDistanceRecord> m_upsCollocationsOfConcepts;


		/// <summary>
		/// Initializes a new instance of the SemanticCollocationAnalyser class.
		/// </summary>
		/// <param name="arm">Mandatory argumentation model to analyse.</param>
		public SemanticCollocationAnalyser( ArgumentationModel arm ) : base(arm)
		{
			Speaker = null;
			Agent = null;
			// A default of 5 words. ValidateParameters rejects values below 1.
			MaxDistance = 5;

			// Runs after the defaults are set, since each setter has already cleared the results.
			Prepare();
		}


		/// <summary>
		/// Gets or sets the target Speaker to filter the ArgumentationModel locutions.
		/// </summary>
		public Speaker Speaker
		{
			get => m_sp;

			set
			{
				m_sp = value;
				CleanUpResults();
			}
		}

		/// <summary>
		/// Gets or sets the target Agent to filter the ArgumentationModel locutions.
		/// </summary>
		public Agent Agent
		{
			get => m_ag;

			set
			{
				m_ag = value;
				CleanUpResults();
			}
		}

		/// <summary>
		/// Gets or sets the maximum distance (in words) between the concepts to be considered as a semantic collocation.
		/// </summary>
		public int MaxDistance
		{
			get => m_iMaxDistance;

			set
			{
				m_iMaxDistance = value;
				CleanUpResults();
			}
		}

		/// <summary>
		/// <para>Gets the collection of how many times each Concept appears as a FocusConcept Denotation.</para>
		/// </summary>
		public IReadOnlyDictionary<Concept, int> FocusConceptOccurrenceCountByConcept => m_dicFocusConceptOccurrenceCountByConcept;

		/// <summary>
		/// <para>Gets the collection of how many times each Concept appears in collocations.</para>
		/// </summary>
		public IReadOnlyDictionary<Concept, int> CollocationCountByConcept => m_dicCollocationCountByConcept;

		/// <summary>
		/// <para>Gets the collection of detected collocations of each distinct pair of Concepts.</para>
		/// </summary>
		public UnorderedPairSet<Concept, CollocationDistanceRecord> CollocationsOfConcepts  => m_upsCollocationsOfConcepts;


		/// <summary>
		/// <para>Builds and returns a table of collocations in tab-delimited format.</para>
		/// </summary>
		/// <param name="iDecimalDigits">Optional number of decimal digits used when converting a floating-point value to text. It defaults to 2.</param>
		public string ComposeCollocationsTable( int iDecimalDigits=2 )
		{
			TextTableBuilder ttbBuilder=new TextTableBuilder("\t");

			ttbBuilder.AddColumns( "Concept 1 Key","Concept 1 Identifier","Concept 1 Text" );
			ttbBuilder.AddColumns( "Concept 2 Key","Concept 2 Identifier","Concept 2 Text" );
			ttbBuilder.AddColumns( "Collocation Count","Minimum Distance","Maximum Distance","Average Distance" );

			// parse in order of Concept 1, then Concept 2
			foreach (((Concept cpt1,Concept cpt2),CollocationDistanceRecord cdr) in CollocationsOfConcepts.OrderBy( kvp => kvp.Key.Item1.Id ).ThenBy( kvp => kvp.Key.Item2.Id ) )
			{
				ttbBuilder.BeginRow();
				ttbBuilder.AddRowItems( cpt1.Key,cpt1.Identifier,cpt1.SimpleText );
				ttbBuilder.AddRowItems( cpt2.Key,cpt2.Identifier,cpt2.SimpleText );
				ttbBuilder.AddRowItems( DataConversion.Int32ToTextCount(cdr.CollocationCount),DataConversion.Int32ToText(cdr.MinimumDistance),DataConversion.Int32ToText(cdr.MaximumDistance),DataConversion.DoubleToText(cdr.AverageDistance,iDecimalDigits) );
				ttbBuilder.EndRow();
			}

			return ttbBuilder.Text;
		}


		/// <summary>
		/// Every parameter setter calls this, so changing Speaker, Agent or MaxDistance discards
		/// any earlier results.
		/// </summary>
		protected override void CleanUpResults()
		{
			base.CleanUpResults();

			m_dicFocusConceptOccurrenceCountByConcept=new Dictionary<Concept, int>();
			m_dicCollocationCountByConcept=new Dictionary<Concept, int>();
			m_upsCollocationsOfConcepts=new UnorderedPairSet<Concept, CollocationDistanceRecord>();
		}

		protected override bool ValidateParameters()
		{
			if (MaxDistance<1)
			{
				FailMessage="The maximum distance must be 1 or greater.";
				return false;
			}

			return true;
		}

		protected override bool Analyse()
		{
			if (Dataset.TextContent.IsEmpty)
			{
				FailMessage="The argumentation model text content is empty, so the analytics cannot be carried out.";
				return false;
			}

			if (Dataset.TextContent.Language==Language.Unknown)
			{
				FailMessage="The argumentation model text content is in an unknown language, so the analytics cannot be carried out.";
				return false;
			}

			if (Dataset.EmbeddedOntology==null)
			{
				FailMessage="The argumentation model has no embedded ontology, so the analytics cannot be carried out.";
				return false;
			}

			IEnumerable<Locution> ielocLocutions=Dataset.Locutions;

			if (Speaker!=null)
			{
				ielocLocutions=ielocLocutions.Where( loc => loc.Speaker==Speaker );
			}

			if (Agent!=null)
			{
				// The Speaker filter and the Agent filter both apply when both are set. Agents
				// match by Identifier, not by reference.
				ielocLocutions=ielocLocutions.Where( loc => loc.Speaker.LinkedAgents.Any( ag => ag.Identifier==Agent.Identifier ) );
			}

			// Materialized once so the count for progress and the parallel loop use the same set.
			List<Locution> listLocutions=ielocLocutions.ToList();

			StartProgressReporting(listLocutions.Count+1);

			int iDoneCount=0;
			object oLock=new();

			UnorderedPairSet<Concept, List<int>> upsetRawResults=new();

			// Locutions run in parallel and the shared collections are only touched under locks,
			// so their insertion order is not deterministic.
			System.Threading.Tasks.Parallel.ForEach( listLocutions, loc => {
				FindCollocationsImpl( loc,upsetRawResults );
				lock (oLock)
				{
					ReportProgress(++iDoneCount);
				}
			} );

			// Sorted by concept Id so the records go in a stable order whatever the thread timing.
			// Every list has at least one entry, so Min, Max and Average do not throw.
			foreach (((Concept cpt1,Concept cpt2),List<int> listCollocationRawDistances) in upsetRawResults.OrderBy( kvp => kvp.Key.Item1.Id ).ThenBy( kvp => kvp.Key.Item2.Id ) )
			{
				CollocationsOfConcepts.Add( cpt1,cpt2, new CollocationDistanceRecord(listCollocationRawDistances.Count,
					listCollocationRawDistances.Select(Math.Abs).Min(), listCollocationRawDistances.Select(Math.Abs).Max(), listCollocationRawDistances.Select(Math.Abs).Average()) );
			}

			// The last progress step is for the aggregation, matching the Count+1 total.
			ReportProgress(++iDoneCount);
			EndProgressReporting();

			return true;
		}


		void FindCollocationsImpl( Locution loc, UnorderedPairSet<Concept, List<int>> upsetRawResults )
		{
			// iterate over all combinations of denotations

			foreach (ArgumentationEngine.Denotation den in loc.Denotations)
			{
				foreach (ArgumentationEngine.Denotation denInside in loc.Denotations)
				{
					// skip the case when denInside and den are the same
					if (denInside==den)
					{
						continue;
					}

					// get denotations in order till the word (so 'distance' of 0 means adjacent)
					ArgumentationEngine.Denotation denB, denA;
					// Both orders of each pair are visited, so each concept of the pair is counted
					// once, while the distance is recorded only from the side with the lower Id.
					if (den.RangeInLocution.End<denInside.RangeInLocution.Start)
					{
						denB=den;
						denA=denInside;
					}
					else
					{
						denB=denInside;
						denA=den;
					}

					// get the raw text between the denotations
					int iDistance;

					// skip checking if the denotations overlap
					if (!denB.RangeInLocution.Overlaps(denA.RangeInLocution))
					{
						int iStart=denB.RangeInLocution.End+1;
						// Exclusive gap between the ranges, e.g. B ends at 10 and A starts at 14
						// gives start 11, length 2. Touching ranges (B ends at 10, A starts at 12)
						// give -1, so a single separating character is not read.
						int iLength=denA.RangeInLocution.Start-1-iStart;
						if (iLength==-1)
						{
							iDistance=0;
						}
						else
						{
							string strInsideWords=loc.Content.Substring(iStart,iLength).Trim();
							TextParser tpInside=new(strInsideWords,new TextParseOptions(Dataset.TextContent.Language,Dataset.IgnoreTextTokens));
							tpInside.ParseText();
							// The word count between the denotations plus one, so one intervening
							// word gives 2 and only touching denotations give 0.
							iDistance=tpInside.WordInfos.Count+1;

							// skip checking if the distance is greater than the maximum allowed
							if (iDistance>MaxDistance)
							{
								continue;
							}
						}
					}
					else
					{
						iDistance=0;
					}

					// count the collocation
					lock (m_dicCollocationCountByConcept)
					{
						if (!m_dicCollocationCountByConcept.TryGetValue( den.Target,out int iCount ))
						{
							iCount=0;
							m_dicCollocationCountByConcept.Add( den.Target,iCount );
						}

						m_dicCollocationCountByConcept[den.Target]=++iCount;
					}

					// record the distance once for the unordered pair, from the side with the lower Id
					if (den.Id>denInside.Id)
					{
						continue;
					}

					// record the distance
					lock (upsetRawResults)
					{
						List<int> listResults=null;
						if (!upsetRawResults.TryGetValue( den.Target,denInside.Target,out listResults ))
						{
							listResults=new List<int>();
							upsetRawResults.Add( den.Target,denInside.Target, listResults );
						}

						listResults.Add(iDistance);
					}
				}

				// Counted once per denotation after its inner loop, even when it has no
				// collocations.
				lock (m_dicFocusConceptOccurrenceCountByConcept)
				{
					if (!m_dicFocusConceptOccurrenceCountByConcept.TryGetValue( den.Target,out int iOccurrences ))
					{
						iOccurrences=0;
						m_dicFocusConceptOccurrenceCountByConcept.Add( den.Target,iOccurrences );
					}

					m_dicFocusConceptOccurrenceCountByConcept[den.Target]=++iOccurrences;
				}
			}
		}
	}
}
