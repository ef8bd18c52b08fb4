/*
 * Estimates how much ontology, argumentation and agency analysis has been done on a corpus and how
 * much remains, measured in words and worked time, and renders the figures as tab-separated text
 * tables. Analyse counts words for each active document that has a text file and a language. It
 * turns each document's finished models into word-count-and-time efforts and derives one
 * words-per-hour rate per analysis kind from them. That rate gives every document an expected time
 * per kind, finished documents are compared against it, and done and pending totals are summed per
 * kind and then across the three kinds. CleanUpResults resets the result fields and Analyse fills
 * them, so the properties and Compose methods show the figures of the last run.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.AgencyEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.AnalysisProgress
{
	public class AnalysisProgressAnalyser : LogosLink.Common.CorpusAnalyser
	{
		private AnalysisKindEffortRecord m_akerOverall;
		/// <summary>
		/// Holds one expectation per analysed document, finished or not; the pending views and the
		/// done tables look documents up here, so every done document must also have an entry.
		/// </summary>
		private Dictionary<Document, DocumentExpectationRecord> m_dicDocumentExpectations;
		private AnalysisKindEffortRecord m_akerOntology;
		/// <summary>
		/// Maps each document with a finished ontology to its measured effort and its comparison
		/// with the expected time; a document missing here counts as pending for ontology. The
		/// argumentation and agency dictionaries below play the same role for their kinds.
		/// </summary>
		private Dictionary<Document, DoneDocumentRecord> m_dicOntologyDoneDocuments;
		private AnalysisKindEffortRecord m_akerArgumentation;
		private Dictionary<Document, DoneDocumentRecord> m_dicArgumentationDoneDocuments;
		private AnalysisKindEffortRecord m_akerAgency;
		private Dictionary<Document, DoneDocumentRecord> m_dicAgencyDoneDocuments;

		public AnalysisProgressAnalyser(Corpus cor) : 
			base(cor)
		{
			Prepare();
		}

		public AnalysisKindEffortRecord OverallEffort
		{
			get { return m_akerOverall; }
		}

		public IReadOnlyDictionary<Document, DocumentExpectationRecord> DocumentExpectations
		{
			get { return m_dicDocumentExpectations; }
		}

		public AnalysisKindEffortRecord OntologyAnalysisEffort
		{
			get { return m_akerOntology; }
		}


		public IReadOnlyDictionary<Document, DoneDocumentRecord> OntologyDoneDocuments
		{
			get { return m_dicOntologyDoneDocuments; }
		}

		public IReadOnlyDictionary<Document, DocumentExpectationRecord> OntologyPendingDocumentExpectations
		{
			get
			{
				// Builds a new dictionary on every read, so callers get a snapshot and each read
				// repeats the filtering; the argumentation and agency views below work the same
				// way.
				return DocumentExpectations.Where(kvp => !m_dicOntologyDoneDocuments.ContainsKey(kvp.Key)).
											ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
			}
		}

		public AnalysisKindEffortRecord ArgumentationAnalysisEffort 
		{
			get { return m_akerArgumentation; }
		}


		public IReadOnlyDictionary<Document, DoneDocumentRecord> ArgumentationDoneDocuments
		{
			get { return m_dicArgumentationDoneDocuments; }
		}

		public IReadOnlyDictionary<Document, DocumentExpectationRecord> ArgumentationPendingDocumentExpectations
		{
			get
			{
				return DocumentExpectations.Where(kvp => !m_dicArgumentationDoneDocuments.ContainsKey(kvp.Key)).
											ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
			}
		}

		public AnalysisKindEffortRecord AgencyAnalysisEffort
		{
			get { return m_akerAgency; }
		}


		public IReadOnlyDictionary<Document, DoneDocumentRecord> AgencyDoneDocuments
		{
			get { return m_dicAgencyDoneDocuments; }
		}

		public IReadOnlyDictionary<Document, DocumentExpectationRecord> AgencyPendingDocumentExpectations
		{
			get
			{
				return DocumentExpectations.Where(kvp => !m_dicAgencyDoneDocuments.ContainsKey(kvp.Key)).
											ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
			}
		}



		public string ComposeDoneDocumentsOntologyTable(int iDecimalDigits = 2)
		{
			return ComposeDoneDocumentsTableImpl(m_dicOntologyDoneDocuments, der => der.ExpectedTimeForOntology, iDecimalDigits);
		}

		public string ComposeDoneDocumentsArgumentationTable(int iDecimalDigits = 2)
		{
			return ComposeDoneDocumentsTableImpl(m_dicArgumentationDoneDocuments, der => der.ExpectedTimeForArgumentation, iDecimalDigits);
		}

		public string ComposeDoneDocumentsAgencyTable(int iDecimalDigits = 2)
		{
			return ComposeDoneDocumentsTableImpl(m_dicAgencyDoneDocuments, der => der.ExpectedTimeForAgency, iDecimalDigits);
		}


		/// <summary>
		/// Each row joins a done record with the document's expectation, so a done document absent
		/// from DocumentExpectations makes the indexer throw KeyNotFoundException. The caller's
		/// selector must pick the expected time of the same kind as the given done dictionary.
		/// </summary>
		private string ComposeDoneDocumentsTableImpl(Dictionary<Document, DoneDocumentRecord> dicDoneDocuments, Func<DocumentExpectationRecord, TimeSpan> funcGetExpectedTime, int iDecimalDigits)
		{
			TextTableBuilder ttb = new TextTableBuilder("\t");
			ttb.AddColumns("Document Key", "Document Source Id", "Document Title");
			ttb.AddColumns("Word Count");
			ttb.AddColumns("Done Time", "Expected Time", "Time Difference", "Relative Time Difference");
			ttb.AddColumns("Done Rate", "Rate Difference", "Relative Rate Difference");
			// Sorting by document Id gives a stable row order across calls and across the three
			// kinds.
			foreach (var kvpDoneDoc in dicDoneDocuments.OrderBy(kvp => kvp.Key.Id))
			{
				DocumentExpectationRecord derExpectation = DocumentExpectations[kvpDoneDoc.Key];
				ttb.BeginRow();
				ttb.AddRowItems(kvpDoneDoc.Key.Key, kvpDoneDoc.Key.SourceId, kvpDoneDoc.Key.Title);
				ttb.AddRowItems(kvpDoneDoc.Value.DoneEffort.WordCount.Int32ToTextCount());
				ttb.AddRowItems(kvpDoneDoc.Value.DoneEffort.Time.TimeSpanToText(), 
								funcGetExpectedTime(derExpectation).TimeSpanToText(),
								kvpDoneDoc.Value.TimeDifference.TimeSpanToText(),
								kvpDoneDoc.Value.TimeDifferenceRelative.DoubleToText(iDecimalDigits));
				// The decimal-digit setting affects only these double columns and the relative
				// time difference; counts and times use their own formatting.
				ttb.AddRowItems(kvpDoneDoc.Value.RateWordsPerHour.DoubleToText(iDecimalDigits),
								kvpDoneDoc.Value.RateWordsPerHourDifference.DoubleToText(iDecimalDigits),
								kvpDoneDoc.Value.RateWordsPerHourDifferenceRelative.DoubleToText(iDecimalDigits));
				ttb.EndRow();
			}

			return ttb.Text;
		}


		/// <summary>
		/// Lists only documents without a finished ontology; if no document has a finished
		/// ontology, the rate is NaN and every expected time here is zero.
		/// </summary>
		public string ComposePendingDocumentsOntologyTable()
		{
			TextTableBuilder ttb = new TextTableBuilder("\t");
			ttb.AddColumns("Document Key", "Document Source Id", "Document Title");
			ttb.AddColumns("Word Count");
			ttb.AddColumns("Expected Time for Ontology");
			foreach (var kvpPendingDoc in OntologyPendingDocumentExpectations.OrderBy(kvp => kvp.Key.Id))
			{
				DocumentExpectationRecord derExpectation = kvpPendingDoc.Value;
				ttb.BeginRow();
				ttb.AddRowItems(kvpPendingDoc.Key.Key, kvpPendingDoc.Key.SourceId, kvpPendingDoc.Key.Title);
				ttb.AddRowItems(derExpectation.WordCount.Int32ToTextCount());
				ttb.AddRowItems(derExpectation.ExpectedTimeForOntology.TimeSpanToText());
				ttb.EndRow();
			}
			return ttb.Text;
		}

		public string ComposePendingDocumentsArgumentationTable()
		{
			TextTableBuilder ttb = new TextTableBuilder("\t");
			ttb.AddColumns("Document Key", "Document Source Id", "Document Title");
			ttb.AddColumns("Word Count");
			ttb.AddColumns("Expected Time for Argumentation");
			foreach (var kvpPendingDoc in ArgumentationPendingDocumentExpectations.OrderBy(kvp => kvp.Key.Id))
			{
				DocumentExpectationRecord derExpectation = kvpPendingDoc.Value;
				ttb.BeginRow();
				ttb.AddRowItems(kvpPendingDoc.Key.Key, kvpPendingDoc.Key.SourceId, kvpPendingDoc.Key.Title);
				ttb.AddRowItems(derExpectation.WordCount.Int32ToTextCount());
				ttb.AddRowItems(derExpectation.ExpectedTimeForArgumentation.TimeSpanToText());
				ttb.EndRow();
			}
			return ttb.Text;
		}

		public string ComposePendingDocumentsAgencyTable()
		{
			TextTableBuilder ttb = new TextTableBuilder("\t");
			ttb.AddColumns("Document Key", "Document Source Id", "Document Title");
			ttb.AddColumns("Word Count");
			ttb.AddColumns("Expected Time for Agency");
			foreach (var kvpPendingDoc in AgencyPendingDocumentExpectations.OrderBy(kvp => kvp.Key.Id))
			{
				DocumentExpectationRecord derExpectation = kvpPendingDoc.Value;
				ttb.BeginRow();
				ttb.AddRowItems(kvpPendingDoc.Key.Key, kvpPendingDoc.Key.SourceId, kvpPendingDoc.Key.Title);
				ttb.AddRowItems(derExpectation.WordCount.Int32ToTextCount());
				ttb.AddRowItems(derExpectation.ExpectedTimeForAgency.TimeSpanToText());
				ttb.EndRow();
			}
			return ttb.Text;
		}

		/// <summary>
		/// One row per analysed document with all three expectations, done or not.
		/// </summary>
		public string ComposeDocumentExpectationsTable()
		{
			TextTableBuilder ttb = new TextTableBuilder("\t");
			ttb.AddColumns("Document Key", "Document Source Id", "Document Title");
			ttb.AddColumns("Word Count");
			ttb.AddColumns("Expected Time for Ontology", 
						   "Expected Time for Argumentation",
						   "Expected Time for Agency");
			foreach (var kvpDocExpectation in DocumentExpectations.OrderBy(kvp => kvp.Key.Id))
			{
				DocumentExpectationRecord derExpectation = kvpDocExpectation.Value;
				ttb.BeginRow();
				ttb.AddRowItems(kvpDocExpectation.Key.Key, kvpDocExpectation.Key.SourceId, kvpDocExpectation.Key.Title);
				ttb.AddRowItems(derExpectation.WordCount.Int32ToTextCount());
				ttb.AddRowItems(derExpectation.ExpectedTimeForOntology.TimeSpanToText(),
								derExpectation.ExpectedTimeForArgumentation.TimeSpanToText(),
								derExpectation.ExpectedTimeForAgency.TimeSpanToText());
				ttb.EndRow();
			}
			return ttb.Text;
		}


		protected override void CleanUpResults()
		{
			base.CleanUpResults();

			// Effort records stay null until Analyse rebuilds them, while the dictionaries are
			// replaced with empty ones so Analyse can Add into them and the pending views never
			// read a null.
			m_akerOverall = null;
			m_dicDocumentExpectations = new Dictionary<Document, DocumentExpectationRecord>();
			m_akerOntology = null;
			m_dicOntologyDoneDocuments = new Dictionary<Document, DoneDocumentRecord>();
			m_akerArgumentation = null;
			m_dicArgumentationDoneDocuments = new Dictionary<Document, DoneDocumentRecord>();
			m_akerAgency = null;
			m_dicAgencyDoneDocuments = new Dictionary<Document, DoneDocumentRecord>();
		}

		protected override bool Analyse()
		{
			// A done model whose document fails this filter has no entry in dicTextStats, and the
			// word-count lookups below would then throw.
			var lstDocuments = Dataset.ActiveDocuments.Where(doc => doc.TextFile != null && doc.Language != LanguageKind.None).ToList();
			List<(Document doc, TextStatistics)> lst = lstDocuments.Select(doc => (doc, doc.CreateTextStatistics())).ToList();
			Dictionary<Document, TextStatistics> dicTextStats = lst.ToDictionary(tu => tu.doc, tu => tu.Item2);
			// Word counts are read only after this returns, because Parallel.ForEach waits for
			// every Collect to finish.
			System.Threading.Tasks.Parallel.ForEach(dicTextStats.Values, txsta => txsta.Collect());


			// The collected map has the engine as key and its document as value; the pair is
			// inverted so the document becomes the key, and its effort is the document's word
			// count plus the embedded team's total worked time. Two engines for one document would
			// make ToDictionary throw.
			Dictionary<Document, EffortRecord> dicOntologiesDone = CollectOntologiesOfDocuments().
																	Select(kvp => (doc: kvp.Value, wc: dicTextStats[kvp.Value].WordCount, engine: kvp.Key)).
																	ToDictionary(tu => tu.doc, tu => new EffortRecord(tu.wc, tu.engine.EmbeddedTeam.TotalWorkedTime));

			Dictionary<Document, EffortRecord> dicArgumentationModelsDone = CollectArgumentationModelsOfDocuments().
																	Select(kvp => (doc: kvp.Value, wc: dicTextStats[kvp.Value].WordCount, engine: kvp.Key)).
																	ToDictionary(tu => tu.doc, tu => new EffortRecord(tu.wc, tu.engine.EmbeddedTeam.TotalWorkedTime));

			Dictionary<Document, EffortRecord> dicAgencyModelsDone = CollectAgencyModelsOfDocuments().
																	Select(kvp => (doc: kvp.Value, wc: dicTextStats[kvp.Value].WordCount, engine: kvp.Key)).
																	ToDictionary(tu => tu.doc, tu => new EffortRecord(tu.wc, tu.engine.EmbeddedTeam.TotalWorkedTime));

			// One words-per-hour rate per kind, taken over all documents done for that kind,
			// drives every expected time below.
			double dOntologyRateOverall = GetOverallRate(dicTextStats, dicOntologiesDone);

			double dArgumentationRateOverall = GetOverallRate(dicTextStats, dicArgumentationModelsDone);

			double dAgencyRateOverall = GetOverallRate(dicTextStats, dicAgencyModelsDone);


			// One step per analysed document, one per done document of each kind, and a final step
			// for the overall totals.
			StartProgressReporting(lstDocuments.Count + dicOntologiesDone.Count + dicArgumentationModelsDone.Count + dicAgencyModelsDone.Count + 1);

			int iDoneCount = 0;
			foreach (Document doc in lstDocuments)
			{
				// A NaN rate means no finished documents of that kind, so the expectation is zero.
				// With a rate of 300 words per hour, a 1,500-word document expects 5 hours; an
				// infinite rate also yields zero hours.
				TimeSpan tsExpectedTimeForOntology = double.IsNaN(dOntologyRateOverall) ? TimeSpan.Zero : TimeSpan.FromHours(dicTextStats[doc].WordCount / dOntologyRateOverall);
				TimeSpan tsExpectedTimeForArgumentation = double.IsNaN(dArgumentationRateOverall) ? TimeSpan.Zero : TimeSpan.FromHours(dicTextStats[doc].WordCount / dArgumentationRateOverall);
				TimeSpan tsExpectedTimeForAgency = double.IsNaN(dAgencyRateOverall) ? TimeSpan.Zero : TimeSpan.FromHours(dicTextStats[doc].WordCount / dAgencyRateOverall);

				DocumentExpectationRecord der = new DocumentExpectationRecord(dicTextStats[doc].WordCount, tsExpectedTimeForOntology, tsExpectedTimeForArgumentation, tsExpectedTimeForAgency);
				m_dicDocumentExpectations.Add(doc, der);
				ReportProgress(++iDoneCount);
			}

			// Must run after the loop above, since the selectors read m_dicDocumentExpectations;
			// iDoneCount carries on from the expectation steps.
			ObtainDoneDocumentData(dicOntologiesDone, dOntologyRateOverall, doc => m_dicDocumentExpectations[doc].ExpectedTimeForOntology, m_dicOntologyDoneDocuments, ref iDoneCount);
			ObtainDoneDocumentData(dicArgumentationModelsDone, dArgumentationRateOverall, doc=>m_dicDocumentExpectations[doc].ExpectedTimeForArgumentation, m_dicArgumentationDoneDocuments, ref iDoneCount);
			ObtainDoneDocumentData(dicAgencyModelsDone, dAgencyRateOverall, doc => m_dicDocumentExpectations[doc].ExpectedTimeForAgency, m_dicAgencyDoneDocuments, ref iDoneCount);

			// Must follow ObtainDoneDocumentData, because the pending views filter against the
			// done dictionaries filled there.
			m_akerOntology = BuildAnalysisKindEffortRecord(dicOntologiesDone, OntologyPendingDocumentExpectations.Values, der => der.ExpectedTimeForOntology);
			m_akerArgumentation = BuildAnalysisKindEffortRecord(dicArgumentationModelsDone, ArgumentationPendingDocumentExpectations.Values, der => der.ExpectedTimeForArgumentation);
			m_akerAgency = BuildAnalysisKindEffortRecord(dicAgencyModelsDone, AgencyPendingDocumentExpectations.Values, der => der.ExpectedTimeForAgency);


			// Sums the three kinds, so a document that is done or pending in several kinds adds
			// its words and time once per kind. This must come after the three records above,
			// which it reads through the properties.
			EffortRecord er0Done = new EffortRecord(OntologyAnalysisEffort.DoneEffort.WordCount + ArgumentationAnalysisEffort.DoneEffort.WordCount + AgencyAnalysisEffort.DoneEffort.WordCount,
													OntologyAnalysisEffort.DoneEffort.Time + ArgumentationAnalysisEffort.DoneEffort.Time + AgencyAnalysisEffort.DoneEffort.Time);
			EffortRecord er0Pending = new EffortRecord(OntologyAnalysisEffort.PendingEffort.WordCount + ArgumentationAnalysisEffort.PendingEffort.WordCount + AgencyAnalysisEffort.PendingEffort.WordCount,
													   OntologyAnalysisEffort.PendingEffort.Time + ArgumentationAnalysisEffort.PendingEffort.Time + AgencyAnalysisEffort.PendingEffort.Time);
			m_akerOverall = new AnalysisKindEffortRecord(er0Done, er0Pending);

			// This is the final step counted by the +1 in StartProgressReporting.
			ReportProgress(++iDoneCount);

			EndProgressReporting();

			return true;
		}

		private static double GetOverallRate(Dictionary<Document, TextStatistics> dicTextStats, Dictionary<Document, EffortRecord> dicDone)
		{
			// Only documents with a done effort count. With none, both sums are zero, and the int
			// divided by 0.0 hours gives NaN, which Analyse treats as an unknown rate.
			var intWordCount = dicTextStats.Where(kvp => dicDone.ContainsKey(kvp.Key)).Sum(kvp => kvp.Value.WordCount);
			var ts1 = new TimeSpan(dicDone.Values.Sum(effr => effr.Time.Ticks));
			// For example, 12,000 words done in 40 hours give a rate of 300 words per hour.
			double dRate = intWordCount / ts1.TotalHours;
			return dRate;
		}

		private void ObtainDoneDocumentData(Dictionary<Document, EffortRecord> dicDone, double dOverallRate, Func<Document, TimeSpan> funcGetExpectedTime, Dictionary<Document, DoneDocumentRecord> dicResult, ref int iDoneCount)
		{
			foreach (Document doc in dicDone.Keys)
			{
				// Worked example: 1,500 words done in 6 hours give 250 words per hour. Against an
				// expected 5 hours, the difference is 1 hour and the relative time difference is
				// 0.2.
				double dRate = dicDone[doc].WordCount / dicDone[doc].Time.TotalHours;
				TimeSpan tsDifference = dicDone[doc].Time - funcGetExpectedTime(doc);
				// If the expected time is zero, this double division gives infinity or NaN, not an
				// exception.
				double dRelativeTimeDifference = (double)tsDifference.Ticks / (double)funcGetExpectedTime(doc).Ticks;
				// With an overall rate of 300, this gives 250 − 300 = −50 words per hour, and the
				// next line gives −50 / 300 ≈ −0.167.
				double dRelativeRateDifference = dRate - dOverallRate;
				double dRelativeRateDifferenceRelative = dRelativeRateDifference / dOverallRate;

				DoneDocumentRecord ddr = new DoneDocumentRecord(dicDone[doc], dRate, tsDifference, dRelativeTimeDifference, dRelativeRateDifference, dRelativeRateDifferenceRelative);
				dicResult.Add(doc, ddr);
				ReportProgress(++iDoneCount);
			}
		}

		private static AnalysisKindEffortRecord BuildAnalysisKindEffortRecord(Dictionary<Document, EffortRecord> dicDone, IEnumerable<DocumentExpectationRecord> dersPending, Func<DocumentExpectationRecord, TimeSpan> funcGetExpectedTime)
		{
			// Materialised once because the pending sequence is enumerated twice below.
			var lstDersPending = dersPending.ToList();
			// Done effort adds the measured word counts and worked-time ticks of every finished
			// document.
			EffortRecord erDone = new EffortRecord(dicDone.Values.Sum(tu => tu.WordCount), new TimeSpan(dicDone.Values.Sum(effr => effr.Time.Ticks)));
			// Pending effort adds the word counts and the kind's expected times of the unfinished
			// documents, so it is zero time when the kind's rate was NaN.
			EffortRecord erPending = new EffortRecord(lstDersPending.Sum(der => der.WordCount), new TimeSpan(lstDersPending.Sum(der => funcGetExpectedTime(der).Ticks)));

			var ake = new AnalysisKindEffortRecord(erDone, erPending);
			return ake;
		}

	}
}
