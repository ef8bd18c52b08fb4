/*
 * Estimates how much analysis time a corpus has used and still needs for three kinds of analysis:
 * ontology, argumentation and agency. Analyse counts the words in each active document, reads the
 * worked time stored in each document's finished model, and derives one corpus-wide words-per-hour
 * rate per kind. That rate turns every document's word count into an expected time. The expected
 * time is compared with the actual time for done documents and summed for pending ones. Results
 * live in private fields that CleanUpResults resets and Analyse fills; the properties and the
 * tab-separated table composers only read them.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.AnalysisProgress
   {
   public class AnalysisProgressAnalyser : CorpusAnalyser
      {
      /// <summary>
      /// Hands the corpus to the base analyser, then calls the inherited Prepare.
      /// </summary>
      public AnalysisProgressAnalyser (Corpus cor) : base (cor)
         {
         Prepare();
         }

      /// <summary>
      /// Sum of the three per-kind records. A document finished in several kinds adds its words and
      /// time once per kind. This is null before Analyse completes and after CleanUpResults.
      /// </summary>
      public AnalysisKindEffortRecord OverallEffort
         {
         get
            {
            return m_akerOverall;
            }
         }

      /// <summary>
      /// Holds one entry per active document that has a text file and a known language, including
      /// documents already done in some or all kinds.
      /// </summary>
      public IReadOnlyDictionary<Document, DocumentExpectationRecord> DocumentExpectations
         {
         get
            {
            return m_dicDocumentExpectations;
            }
         }

      public AnalysisKindEffortRecord OntologyAnalysisEffort
         {
         get
            {
            return m_akerOntology;
            }
         }

      /// <summary>
      /// Holds one entry per eligible document that has an ontology file, keyed by the same
      /// Document objects as DocumentExpectations.
      /// </summary>
      public IReadOnlyDictionary<Document, DoneDocumentRecord> OntologyDoneDocuments
         {
         get
            {
            return m_dicOntologyDoneDocuments;
            }
         }

      /// <summary>
      /// Builds a new dictionary on every read by keeping the expectations that have no ontology
      /// done record. The cost grows with the number of documents, and the result reflects the done
      /// dictionary as it stands at that moment.
      /// </summary>
      public IReadOnlyDictionary<Document, DocumentExpectationRecord> OntologyPendingDocumentExpectations
         {
         get
            {
            return DocumentExpectations.Where (kvp => !m_dicOntologyDoneDocuments.ContainsKey (kvp.Key)).
                                        ToDictionary (kvp => kvp.Key, kvp => kvp.Value);
            }
         }

      public AnalysisKindEffortRecord ArgumentationAnalysisEffort
         {
         get
            {
            return m_akerArgumentation;
            }
         }

      public IReadOnlyDictionary<Document, DoneDocumentRecord> ArgumentationDoneDocuments
         {
         get
            {
            return m_dicArgumentationDoneDocuments;
            }
         }

      public IReadOnlyDictionary<Document, DocumentExpectationRecord> ArgumentationPendingDocumentExpectations
         {
         get
            {
            return DocumentExpectations.Where (kvp => !m_dicArgumentationDoneDocuments.ContainsKey (kvp.Key)).
                                        ToDictionary (kvp => kvp.Key, kvp => kvp.Value);
            }
         }

      public AnalysisKindEffortRecord AgencyAnalysisEffort
         {
         get
            {
            return m_akerAgency;
            }
         }

      public IReadOnlyDictionary<Document, DoneDocumentRecord> AgencyDoneDocuments
         {
         get
            {
            return m_dicAgencyDoneDocuments;
            }
         }

      public IReadOnlyDictionary<Document, DocumentExpectationRecord> AgencyPendingDocumentExpectations
         {
         get
            {
            return DocumentExpectations.Where (kvp => !m_dicAgencyDoneDocuments.ContainsKey (kvp.Key)).
                                        ToDictionary (kvp => kvp.Key, kvp => kvp.Value);
            }
         }

      /// <summary>
      /// iDecimalDigits only affects the relative-difference and rate columns; counts and times use
      /// their own formatting.
      /// </summary>
      public string ComposeDoneDocumentsOntologyTable (int iDecimalDigits = 2)
         {
         return ComposeDoneDocumentsTableImpl (m_dicOntologyDoneDocuments, der => der.ExpectedTimeForOntology, iDecimalDigits);
         }

      public string ComposeDoneDocumentsArgumentationTable (int iDecimalDigits = 2)
         {
         return ComposeDoneDocumentsTableImpl (m_dicArgumentationDoneDocuments, der => der.ExpectedTimeForArgumentation, iDecimalDigits);
         }

      public string ComposeDoneDocumentsAgencyTable (int iDecimalDigits = 2)
         {
         return ComposeDoneDocumentsTableImpl (m_dicAgencyDoneDocuments, der => der.ExpectedTimeForAgency, iDecimalDigits);
         }

      /// <summary>
      /// Shared body of the three done-table composers. The delegate picks which kind's expected
      /// time fills the Expected Time column, so one routine serves every kind. Every done document
      /// comes from the same filtered active list as DocumentExpectations, so the lookup by key
      /// finds an entry.
      /// </summary>
      private string ComposeDoneDocumentsTableImpl (Dictionary<Document, DoneDocumentRecord> dicDoneDocuments, Func<DocumentExpectationRecord, TimeSpan> funcGetExpectedTime, int iDecimalDigits)
         {
         TextTableBuilder ttb = new TextTableBuilder ("\t");

         ttb.AddColumns (new string[] { "Document Key", "Document Source Id", "Document Title" });
         ttb.AddColumns (new string[] { "Word Count" });
         ttb.AddColumns (new string[] { "Done Time", "Expected Time", "Time Difference", "Relative Time Difference" });
         ttb.AddColumns (new string[] { "Done Rate", "Rate Difference", "Relative Rate Difference" });

         // Rows are sorted by document Id, so the output order does not depend on dictionary
         // insertion order.
         foreach (KeyValuePair<Document, DoneDocumentRecord> kvpDone in dicDoneDocuments.OrderBy (kvp => kvp.Key.Id))
            {
            DocumentExpectationRecord der = DocumentExpectations[kvpDone.Key];

            ttb.BeginRow();
            ttb.AddRowItems (new string[] { kvpDone.Key.Key, kvpDone.Key.SourceId, kvpDone.Key.Title });
            ttb.AddRowItems (new string[] { DataConversion.Int32ToTextCount (kvpDone.Value.DoneEffort.WordCount) });
            // Time difference is actual minus expected, so a positive value means the document
            // took longer than the corpus rate predicts.
            ttb.AddRowItems (new string[] { DataConversion.TimeSpanToText (kvpDone.Value.DoneEffort.Time), DataConversion.TimeSpanToText (funcGetExpectedTime (der)), DataConversion.TimeSpanToText (kvpDone.Value.TimeDifference), DataConversion.DoubleToText (kvpDone.Value.TimeDifferenceRelative, iDecimalDigits) });
            ttb.AddRowItems (new string[] { DataConversion.DoubleToText (kvpDone.Value.RateWordsPerHour, iDecimalDigits), DataConversion.DoubleToText (kvpDone.Value.RateWordsPerHourDifference, iDecimalDigits), DataConversion.DoubleToText (kvpDone.Value.RateWordsPerHourDifferenceRelative, iDecimalDigits) });
            ttb.EndRow();
            }

         return ttb.Text;
         }

      /// <summary>
      /// Lists documents that have an expectation but no ontology done record. No precision
      /// parameter is needed because only counts and times are shown.
      /// </summary>
      public string ComposePendingDocumentsOntologyTable()
         {
         TextTableBuilder ttb = new TextTableBuilder ("\t");

         ttb.AddColumns (new string[] { "Document Key", "Document Source Id", "Document Title" });
         ttb.AddColumns (new string[] { "Word Count" });
         ttb.AddColumns (new string[] { "Expected Time for Ontology" });

         foreach (KeyValuePair<Document, DocumentExpectationRecord> kvpExpected in OntologyPendingDocumentExpectations.OrderBy (kvp => kvp.Key.Id))
            {
            ttb.BeginRow();
            ttb.AddRowItems (new string[] { kvpExpected.Key.Key, kvpExpected.Key.SourceId, kvpExpected.Key.Title });
            ttb.AddRowItems (new string[] { DataConversion.Int32ToTextCount (kvpExpected.Value.WordCount) });
            ttb.AddRowItems (new string[] { DataConversion.TimeSpanToText (kvpExpected.Value.ExpectedTimeForOntology) });
            ttb.EndRow();
            }

         return ttb.Text;
         }

      public string ComposePendingDocumentsArgumentationTable()
         {
         TextTableBuilder ttb = new TextTableBuilder ("\t");

         ttb.AddColumns (new string[] { "Document Key", "Document Source Id", "Document Title" });
         ttb.AddColumns (new string[] { "Word Count" });
         ttb.AddColumns (new string[] { "Expected Time for Argumentation" });

         foreach (KeyValuePair<Document, DocumentExpectationRecord> kvpExpected in ArgumentationPendingDocumentExpectations.OrderBy (kvp => kvp.Key.Id))
            {
            ttb.BeginRow();
            ttb.AddRowItems (new string[] { kvpExpected.Key.Key, kvpExpected.Key.SourceId, kvpExpected.Key.Title });
            ttb.AddRowItems (new string[] { DataConversion.Int32ToTextCount (kvpExpected.Value.WordCount) });
            ttb.AddRowItems (new string[] { DataConversion.TimeSpanToText (kvpExpected.Value.ExpectedTimeForArgumentation) });
            ttb.EndRow();
            }

         return ttb.Text;
         }

      public string ComposePendingDocumentsAgencyTable()
         {
         TextTableBuilder ttb = new TextTableBuilder ("\t");

         ttb.AddColumns (new string[] { "Document Key", "Document Source Id", "Document Title" });
         ttb.AddColumns (new string[] { "Word Count" });
         ttb.AddColumns (new string[] { "Expected Time for Agency" });

         foreach (KeyValuePair<Document, DocumentExpectationRecord> kvpExpected in AgencyPendingDocumentExpectations.OrderBy (kvp => kvp.Key.Id))
            {
            ttb.BeginRow();
            ttb.AddRowItems (new string[] { kvpExpected.Key.Key, kvpExpected.Key.SourceId, kvpExpected.Key.Title });
            ttb.AddRowItems (new string[] { DataConversion.Int32ToTextCount (kvpExpected.Value.WordCount) });
            ttb.AddRowItems (new string[] { DataConversion.TimeSpanToText (kvpExpected.Value.ExpectedTimeForAgency) });
            ttb.EndRow();
            }

         return ttb.Text;
         }

      /// <summary>
      /// Shows all three expected times side by side for every eligible document, whether done or
      /// pending.
      /// </summary>
      public string ComposeDocumentExpectationsTable()
         {
         TextTableBuilder ttb = new TextTableBuilder ("\t");

         ttb.AddColumns (new string[] { "Document Key", "Document Source Id", "Document Title" });
         ttb.AddColumns (new string[] { "Word Count" });
         ttb.AddColumns (new string[] { "Expected Time for Ontology", "Expected Time for Argumentation", "Expected Time for Agency" });

         foreach (KeyValuePair<Document, DocumentExpectationRecord> kvpExpected in DocumentExpectations.OrderBy (kvp => kvp.Key.Id))
            {
            ttb.BeginRow();
            ttb.AddRowItems (new string[] { kvpExpected.Key.Key, kvpExpected.Key.SourceId, kvpExpected.Key.Title });
            ttb.AddRowItems (new string[] { DataConversion.Int32ToTextCount (kvpExpected.Value.WordCount) });
            ttb.AddRowItems (new string[] { DataConversion.TimeSpanToText (kvpExpected.Value.ExpectedTimeForOntology), DataConversion.TimeSpanToText (kvpExpected.Value.ExpectedTimeForArgumentation), DataConversion.TimeSpanToText (kvpExpected.Value.ExpectedTimeForAgency) });
            ttb.EndRow();
            }

         return ttb.Text;
         }

      /// <summary>
      /// Clears the overall and per-kind records to null and replaces each dictionary with an empty
      /// one. Analyse calls Add on these dictionaries, so they must exist and be empty before it
      /// runs; the field initialisers leave them null.
      /// </summary>
      protected override void CleanUpResults()
         {
         base.CleanUpResults();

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
         // Only documents with a text file and a known language take part. Every later dictionary
         // is a subset of this list, so lookups into dicTextStats by these documents find an
         // entry.
         List<Document> lstActiveDocuments = Dataset.ActiveDocuments.Where (doc => doc.TextFile != null && doc.Language != Language.Unknown).ToList();
         // Creates every statistics object first and collects them afterwards in parallel. Each
         // object belongs to one document, so the parallel calls touch separate objects.
         Dictionary<Document, TextStatistics> dicTextStats = lstActiveDocuments.Select (doc => (doc, doc.CreateTextStatistics())).
                                                                                ToDictionary (tu => tu.doc, tu => tu.Item2);

         Parallel.ForEach (dicTextStats.Values,
                           txsta => { txsta.Collect(); });

         // A document counts as done for a kind when its model file exists. Its time is the total
         // worked time of the team embedded in that model's dataset, and its words come from the
         // collected statistics.
         Dictionary<Document, EffortRecord> dicOntologyEfforts = lstActiveDocuments.Where (doc => doc.OntologyFile != null).
                                                                                    Select (doc => (doc, dicTextStats[doc].WordCount, doc.GetOntology().Dataset)).
                                                                                    ToDictionary (tu => tu.doc,
                                                                                                  tu => new EffortRecord (tu.WordCount, tu.Item3.EmbeddedTeam.TotalWorkedTime));
         Dictionary<Document, EffortRecord> dicArgumentationEfforts = lstActiveDocuments.Where (doc => doc.ArgumentationModelFile != null).
                                                                                         Select (doc => (doc, dicTextStats[doc].WordCount, doc.GetArgumentationModel().Dataset)).
                                                                                         ToDictionary (tu => tu.doc,
                                                                                                       tu => new EffortRecord (tu.WordCount, tu.Item3.EmbeddedTeam.TotalWorkedTime));
         Dictionary<Document, EffortRecord> dicAgencyEfforts = lstActiveDocuments.Where (doc => doc.AgencyModelFile != null).
                                                                                  Select (doc => (doc, dicTextStats[doc].WordCount, doc.GetAgencyModel().Dataset)).
                                                                                  ToDictionary (tu => tu.doc,
                                                                                                tu => new EffortRecord (tu.WordCount, tu.Item3.EmbeddedTeam.TotalWorkedTime));

         // Each kind gets one corpus-wide rate in words per hour, computed from its done documents
         // only.
         double dOverallOntologyRate = GetOverallRate (dicTextStats, dicOntologyEfforts);
         double dOverallArgumentationRate = GetOverallRate (dicTextStats, dicArgumentationEfforts);
         double dOverallAgencyRate = GetOverallRate (dicTextStats, dicAgencyEfforts);

         // The total is one step per eligible document, one per done record of each kind, and one
         // final step. For example, 10 documents with 4 ontology, 2 argumentation and 0 agency
         // done give 17 steps.
         StartProgressReporting (lstActiveDocuments.Count + dicOntologyEfforts.Count + dicArgumentationEfforts.Count + dicAgencyEfforts.Count + 1);
         int iProgressCount = 0;

         foreach (Document doc in lstActiveDocuments)
            {
            // Expected hours are words divided by rate; 3000 words at 1500 words per hour give 2
            // hours. A NaN rate, which arises when a kind has no done documents, maps to zero
            // instead, because TimeSpan.FromHours rejects NaN with an exception.
            TimeSpan expectedTimeOntology = double.IsNaN (dOverallOntologyRate) ? TimeSpan.Zero : TimeSpan.FromHours (dicTextStats[doc].WordCount / dOverallOntologyRate);
            TimeSpan expectedTimeArgumentation = double.IsNaN (dOverallArgumentationRate) ? TimeSpan.Zero : TimeSpan.FromHours (dicTextStats[doc].WordCount / dOverallArgumentationRate);
            TimeSpan expectedTimeAgency = double.IsNaN (dOverallAgencyRate) ? TimeSpan.Zero : TimeSpan.FromHours (dicTextStats[doc].WordCount / dOverallAgencyRate);

            DocumentExpectationRecord der = new DocumentExpectationRecord (dicTextStats[doc].WordCount, expectedTimeOntology, expectedTimeArgumentation, expectedTimeAgency);

            m_dicDocumentExpectations.Add (doc, der);

            ReportProgress (++iProgressCount);
            }

         // These calls must follow the loop above because the delegates read
         // m_dicDocumentExpectations. The shared progress counter is passed by reference so the
         // numbering continues.
         ObtainDoneDocumentData (dicOntologyEfforts, dOverallOntologyRate, doc => m_dicDocumentExpectations[doc].ExpectedTimeForOntology, m_dicOntologyDoneDocuments, ref iProgressCount);
         ObtainDoneDocumentData (dicArgumentationEfforts, dOverallArgumentationRate, doc => m_dicDocumentExpectations[doc].ExpectedTimeForArgumentation, m_dicArgumentationDoneDocuments, ref iProgressCount);
         ObtainDoneDocumentData (dicAgencyEfforts, dOverallAgencyRate, doc => m_dicDocumentExpectations[doc].ExpectedTimeForAgency, m_dicAgencyDoneDocuments, ref iProgressCount);

         // The pending properties subtract the done dictionaries, so this step has to wait until
         // all three ObtainDoneDocumentData calls have filled them.
         m_akerOntology = BuildAnalysisKindEffortRecord (dicOntologyEfforts, OntologyPendingDocumentExpectations.Values, der => der.ExpectedTimeForOntology);
         m_akerArgumentation = BuildAnalysisKindEffortRecord (dicArgumentationEfforts, ArgumentationPendingDocumentExpectations.Values, der => der.ExpectedTimeForArgumentation);
         m_akerAgency = BuildAnalysisKindEffortRecord (dicAgencyEfforts, AgencyPendingDocumentExpectations.Values, der => der.ExpectedTimeForAgency);

         m_akerOverall = new AnalysisKindEffortRecord (new EffortRecord (OntologyAnalysisEffort.DoneEffort.WordCount + ArgumentationAnalysisEffort.DoneEffort.WordCount + AgencyAnalysisEffort.DoneEffort.WordCount,
                                                                         OntologyAnalysisEffort.DoneEffort.Time + ArgumentationAnalysisEffort.DoneEffort.Time + AgencyAnalysisEffort.DoneEffort.Time),
                                                       new EffortRecord (OntologyAnalysisEffort.PendingEffort.WordCount + ArgumentationAnalysisEffort.PendingEffort.WordCount + AgencyAnalysisEffort.PendingEffort.WordCount,
                                                                         OntologyAnalysisEffort.PendingEffort.Time + ArgumentationAnalysisEffort.PendingEffort.Time + AgencyAnalysisEffort.PendingEffort.Time));

         // Final step, matching the extra 1 in the total given to StartProgressReporting.
         ReportProgress (++iProgressCount);
         EndProgressReporting();
         return true;
         }

      /// <summary>
      /// Returns total words divided by total hours over the done documents. For example, 6000
      /// words in 4 hours give 1500. With no done documents the result is 0/0, which is NaN; words
      /// with zero recorded time give positive infinity. Enumerable.Sum over int throws
      /// OverflowException if the word total passes int.MaxValue.
      /// </summary>
      private static double GetOverallRate (Dictionary<Document, TextStatistics> dicTextStats, Dictionary<Document, EffortRecord> dicDone)
         {
         int iWordCount = dicTextStats.Where (kvp => dicDone.ContainsKey (kvp.Key)).Sum (kvp => kvp.Value.WordCount);
         // Times are summed as ticks because LINQ has no Sum overload for TimeSpan.
         TimeSpan ts = new TimeSpan (dicDone.Values.Sum (effr => effr.Time.Ticks));

         return (iWordCount / ts.TotalHours);
         }

      /// <summary>
      /// Fills dicResult with each done document's actual rate and its deviation from expectation,
      /// and advances progress once per document. Example: 3000 words in 2.5 hours at an overall
      /// rate of 1500 gives a rate of 1200, an expected 2 hours, a difference of +30 minutes, a
      /// relative difference of 0.25, a rate difference of -300 and a relative rate difference of
      /// -0.2.
      /// </summary>
      private void ObtainDoneDocumentData (Dictionary<Document, EffortRecord> dicDone, double dOverallRate, Func<Document, TimeSpan> funcGetExpectedTime, Dictionary<Document, DoneDocumentRecord> dicResult, ref int iDoneCount)
         {
         foreach (Document doc in dicDone.Keys)
            {
            double dRate = dicDone[doc].WordCount / dicDone[doc].Time.TotalHours;
            TimeSpan tsDifference = dicDone[doc].Time - funcGetExpectedTime (doc);
            // The expected time is zero only when the document has zero words, which makes the
            // relative difference infinite or NaN.
            double dDiffRelative = (double)tsDifference.Ticks / (double)(funcGetExpectedTime (doc).Ticks);
            double dRateDiff = dRate - dOverallRate;
            double dRateDiffRelative = dRateDiff / dOverallRate;
            DoneDocumentRecord drecord = new DoneDocumentRecord (dicDone[doc], dRate, tsDifference, dDiffRelative, dRateDiff, dRateDiffRelative);

            dicResult.Add (doc, drecord);

            ReportProgress (++iDoneCount);
            }
         }

      /// <summary>
      /// Done effort sums words and actual worked time. Pending effort sums words and the expected
      /// time chosen by the delegate. The pending sequence is copied to a list first, so the two
      /// sums walk a fixed sequence instead of re-enumerating the input.
      /// </summary>
      private static AnalysisKindEffortRecord BuildAnalysisKindEffortRecord (Dictionary<Document, EffortRecord> dicDone,
                                                                             IEnumerable<DocumentExpectationRecord> dersPending,
                                                                             Func<DocumentExpectationRecord, TimeSpan> funcGetExpectedTime)
         {
         List<DocumentExpectationRecord> lstPending = dersPending.ToList();

         return new AnalysisKindEffortRecord (new EffortRecord (dicDone.Values.Sum (tu => tu.WordCount),
                                                                new TimeSpan (dicDone.Values.Sum (effr => effr.Time.Ticks))),
                                              new EffortRecord (lstPending.Sum (der => der.WordCount),
                                                                new TimeSpan (lstPending.Sum (der => funcGetExpectedTime (der).Ticks))));
         }

      /// <summary>
      /// Per-kind results. The records hold done and pending totals, and the dictionaries map
      /// documents to their done details. All start null until CleanUpResults replaces them.
      /// </summary>
      private AnalysisKindEffortRecord m_akerOverall = null;
      private Dictionary<Document, DocumentExpectationRecord> m_dicDocumentExpectations = null;
      private AnalysisKindEffortRecord m_akerOntology = null;
      private Dictionary<Document, DoneDocumentRecord> m_dicOntologyDoneDocuments = null;
      private AnalysisKindEffortRecord m_akerArgumentation = null;
      private Dictionary<Document, DoneDocumentRecord> m_dicArgumentationDoneDocuments = null;
      private AnalysisKindEffortRecord m_akerAgency = null;
      private Dictionary<Document, DoneDocumentRecord> m_dicAgencyDoneDocuments = null;
      }
   }
