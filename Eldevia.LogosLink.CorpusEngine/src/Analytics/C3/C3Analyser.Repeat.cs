/*
 * Averages per-model results for three measures (centrality, cogency and contentiousness) over a
 * corpus, for themes and for positions. Prepare caches the corpus reference context.
 * ValidateParameters checks the exponent. Analyse builds one argumentation-level C3Analyser per
 * qualifying document, runs them through AnalyseDatasets, and then fills six pairwise result maps
 * and six averaged correlations. Changing Agent or ContentiousnessExponent calls CleanUpResults,
 * which discards earlier output so that stale numbers from old settings cannot be read. The
 * Compose methods render any one of the six maps as a tab-separated text table.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using ArgumentationC3 = Eldevia.LogosLink.ArgumentationEngine.Analytics.C3;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.C3
{
      /// <summary>
      /// Results exist only after a successful Analyse. Before that, and after any settings change,
      /// the maps are empty, the correlations are NaN and the model count is 0.
      /// </summary>
      public class C3Analyser : CorpusAnalyser
      {
         /// <summary>
         /// Handed unchanged to every per-model analyser that Analyse creates. The constructor
         /// leaves it null.
         /// </summary>
         private Eldevia.LogosLink.ContextEngine.Agent m_ag;
         /// <summary>
         /// Also handed to every per-model analyser. The constructor sets it to 3.0, and
         /// ValidateParameters rejects negative values.
         /// </summary>
         private Double m_dContentiousnessExponent;
         /// <summary>
         /// Six result maps, one per pair of measures, for themes and for positions. In each
         /// C3Record, Value1 holds the first measure in the field name and Value2 holds the second;
         /// the tables use the same column order.
         /// </summary>
         private Dictionary<Theme, C3Record> m_dicThemeCentralityCogencyResults;
         private Dictionary<Theme, C3Record> m_dicThemeCentralityContentiousnessResults;
         private Dictionary<Theme, C3Record> m_dicThemeCogencyContentiousnessResults;
         private Dictionary<Position, C3Record> m_dicPositionCentralityCogencyResults;
         private Dictionary<Position, C3Record> m_dicPositionCentralityContentiousnessResults;
         private Dictionary<Position, C3Record> m_dicPositionCogencyContentiousnessResults;

         /// <summary>
         /// The Agent setter runs CleanUpResults, so all six maps exist and the correlations are
         /// NaN before Prepare runs. The exponent setter then resets them once more, with the same
         /// outcome.
         /// </summary>
         public C3Analyser(Corpus cor)
            : base(cor)
         {
            this.Agent = (Agent)null;
            this.ContentiousnessExponent = 3.0;
            // Must run after the setters, so that ReferenceContext is resolved for this corpus
            // before any Analyse call reads it.
            this.Prepare();
         }

         public Agent Agent
         {
            get
            {
               return this.m_ag;
            }
            set
            {
               // Setting a new agent invalidates earlier results, because new per-model analysers
               // would receive a different agent.
               this.m_ag = value;
               this.CleanUpResults();
            }
         }

         public double ContentiousnessExponent
         {
            get
            {
               return this.m_dContentiousnessExponent;
            }
            set
            {
               // A new exponent changes every contentiousness value, so the old averages are
               // dropped.
               this.m_dContentiousnessExponent = value;
               this.CleanUpResults();
            }
         }

         /// <summary>
         /// Number of argumentation models averaged in the last successful Analyse, which is the
         /// size of the dataset list. CleanUpResults resets it to 0.
         /// </summary>
         public int ArgumentationModelCount { get; private set; }

         /// <summary>
         /// Returns the live map. CleanUpResults replaces the map rather than clearing it, so a
         /// reference a caller took earlier keeps its old rows after a settings change.
         /// </summary>
         public IReadOnlyDictionary<Theme, C3Record> ThemeCentralityCogencyResults
         {
            get
            {
               return (IReadOnlyDictionary<Theme, C3Record>)this.m_dicThemeCentralityCogencyResults;
            }
         }

         /// <summary>
         /// Average of the per-model correlations for this pair. It stays NaN when Analyse has not
         /// succeeded or the reference context has no themes.
         /// </summary>
         public double ThemeCentralityCogencyCorrelation { get; private set; }

         public IReadOnlyDictionary<Theme, C3Record> ThemeCentralityContentiousnessResults
         {
            get
            {
               return (IReadOnlyDictionary<Theme, C3Record>)this.m_dicThemeCentralityContentiousnessResults;
            }
         }

         public double ThemeCentralityContentiousnessCorrelation { get; private set; }

         public IReadOnlyDictionary<Theme, C3Record> ThemeCogencyContentiousnessResults
         {
            get
            {
               return (IReadOnlyDictionary<Theme, C3Record>)this.m_dicThemeCogencyContentiousnessResults;
            }
         }

         public double ThemeCogencyContentiousnessCorrelation { get; private set; }

         public IReadOnlyDictionary<Position, C3Record> PositionCentralityCogencyResults
         {
            get
            {
               return (IReadOnlyDictionary<Position, C3Record>)this.m_dicPositionCentralityCogencyResults;
            }
         }

         /// <summary>
         /// Same averaging as the theme correlations, taken over the position pass. It stays NaN
         /// when the reference context has no positions.
         /// </summary>
         public double PositionCentralityCogencyCorrelation { get; private set; }

         public IReadOnlyDictionary<Position, C3Record> PositionCentralityContentiousnessResults
         {
            get
            {
               return (IReadOnlyDictionary<Position, C3Record>)this.m_dicPositionCentralityContentiousnessResults;
            }
         }

         public double PositionCentralityContentiousnessCorrelation { get; private set; }

         public IReadOnlyDictionary<Position, C3Record> PositionCogencyContentiousnessResults
         {
            get
            {
               return (IReadOnlyDictionary<Position, C3Record>)this.m_dicPositionCogencyContentiousnessResults;
            }
         }

         public double PositionCogencyContentiousnessCorrelation { get; private set; }

         /// <summary>
         /// Runs the base preparation before resolving the reference context. Analyse later uses
         /// that context as the only source of the themes and positions it reports.
         /// </summary>
         public override void Prepare()
         {
            base.Prepare();
            this.ReferenceContext = this.GetReferenceContext();
         }

         /// <summary>
         /// Each theme table uses the Theme overload of ComposeVariablePairTableImpl. The two
         /// strings name the value columns in the same order as Value1 and Value2.
         /// </summary>
         public string ComposeThemeCentralityCogencyTable(int iDecimalDigits = 2)
         {
            return C3Analyser.ComposeVariablePairTableImpl("Centrality", "Cogency", this.m_dicThemeCentralityCogencyResults, iDecimalDigits);
         }

         public string ComposeThemeCentralityContentiousnessTable(int iDecimalDigits = 2)
         {
            return C3Analyser.ComposeVariablePairTableImpl("Centrality", "Contentiousness", this.m_dicThemeCentralityContentiousnessResults, iDecimalDigits);
         }

         public string ComposeThemeCogencyContentiousnessTable(int iDecimalDigits = 2)
         {
            return C3Analyser.ComposeVariablePairTableImpl("Cogency", "Contentiousness", this.m_dicThemeCogencyContentiousnessResults, iDecimalDigits);
         }

         /// <summary>
         /// Writes a header of three identifying columns and the two caller-named value columns,
         /// then one row per entry. An empty map yields a header with no rows. iDecimalDigits is
         /// passed to DoubleToText for both values.
         /// </summary>
         private static string ComposeVariablePairTableImpl(
            string strVariable1,
            string strVariable2,
            Dictionary<Theme, C3Record> dicData,
            int iDecimalDigits)
         {
            TextTableBuilder txtTableBuilder = new TextTableBuilder("\t");
            txtTableBuilder.AddColumns(new string[3]
            {
        "Theme Key",
        "Theme Identifier",
        "Theme Name"
            });
            txtTableBuilder.AddColumns(new string[2]
            {
        strVariable1,
        strVariable2
            });
            // Rows are sorted by theme Id, so the output order does not depend on the dictionary's
            // insertion order.
            foreach (KeyValuePair<Theme, C3Record> keyValuePair in dicData.OrderBy<KeyValuePair<Theme, C3Record>, int>((Func<KeyValuePair<Theme, C3Record>, int>)(kvp => kvp.Key.Id)))
            {
               txtTableBuilder.BeginRow();
               txtTableBuilder.AddRowItems(new string[3]
               {
          keyValuePair.Key.Key,
          ((IdentifiedElement)keyValuePair.Key).Identifier,
          keyValuePair.Key.FullName
               });
               // Value1 goes under strVariable1 and Value2 under strVariable2, matching the order
               // in which Analyse built each record.
               txtTableBuilder.AddRowItems(new string[2]
               {
          DataConversion.DoubleToText(new double?(keyValuePair.Value.Value1), iDecimalDigits),
          DataConversion.DoubleToText(new double?(keyValuePair.Value.Value2), iDecimalDigits)
               });
               txtTableBuilder.EndRow();
            }
            return txtTableBuilder.Text;
         }

         /// <summary>
         /// The position tables choose the Position overload through the key type of the map they
         /// pass.
         /// </summary>
         public string ComposePositionCentralityCogencyTable(int iDecimalDigits = 2)
         {
            return C3Analyser.ComposeVariablePairTableImpl("Centrality", "Cogency", this.m_dicPositionCentralityCogencyResults, iDecimalDigits);
         }

         public string ComposePositionCentralityContentiousnessTable(int iDecimalDigits = 2)
         {
            return C3Analyser.ComposeVariablePairTableImpl("Centrality", "Contentiousness", this.m_dicPositionCentralityContentiousnessResults, iDecimalDigits);
         }

         public string ComposePositionCogencyContentiousnessTable(int iDecimalDigits = 2)
         {
            return C3Analyser.ComposeVariablePairTableImpl("Cogency", "Contentiousness", this.m_dicPositionCogencyContentiousnessResults, iDecimalDigits);
         }

         /// <summary>
         /// Same layout as the theme overload, but with the position's statement in the third
         /// column in place of a theme name.
         /// </summary>
         private static string ComposeVariablePairTableImpl(
            string strVariable1,
            string strVariable2,
            Dictionary<Position, C3Record> dicData,
            int iDecimalDigits)
         {
            TextTableBuilder txtTableBuilder = new TextTableBuilder("\t");
            txtTableBuilder.AddColumns(new string[3]
            {
        "Position Key",
        "Position Identifier",
        "Position Statement"
            });
            txtTableBuilder.AddColumns(new string[2]
            {
        strVariable1,
        strVariable2
            });
            // Sorted by position Id for stable output.
            foreach (KeyValuePair<Position, C3Record> keyValuePair in dicData.OrderBy<KeyValuePair<Position, C3Record>, int>((Func<KeyValuePair<Position, C3Record>, int>)(kvp => kvp.Key.Id)))
            {
               txtTableBuilder.BeginRow();
               txtTableBuilder.AddRowItems(new string[3]
               {
          keyValuePair.Key.Key,
          ((IdentifiedElement)keyValuePair.Key).Identifier,
          keyValuePair.Key.Statement
               });
               txtTableBuilder.AddRowItems(new string[2]
               {
          DataConversion.DoubleToText(new double?(keyValuePair.Value.Value1), iDecimalDigits),
          DataConversion.DoubleToText(new double?(keyValuePair.Value.Value2), iDecimalDigits)
               });
               txtTableBuilder.EndRow();
            }
            return txtTableBuilder.Text;
         }

         /// <summary>
         /// Replaces each map with a new empty instance rather than clearing it. This guarantees
         /// that the Add calls in Analyse start from empty maps, and it leaves any map a caller
         /// still holds untouched.
         /// </summary>
         protected override void CleanUpResults()
         {
            base.CleanUpResults();
            this.ArgumentationModelCount = 0;
            this.m_dicThemeCentralityCogencyResults = new Dictionary<Theme, C3Record>();
            // NaN marks a correlation that has not been computed, so it cannot be confused with a
            // real zero.
            this.ThemeCentralityCogencyCorrelation = double.NaN;
            this.m_dicThemeCentralityContentiousnessResults = new Dictionary<Theme, C3Record>();
            this.ThemeCentralityContentiousnessCorrelation = double.NaN;
            this.m_dicThemeCogencyContentiousnessResults = new Dictionary<Theme, C3Record>();
            this.ThemeCogencyContentiousnessCorrelation = double.NaN;
            this.m_dicPositionCentralityCogencyResults = new Dictionary<Position, C3Record>();
            this.PositionCentralityCogencyCorrelation = double.NaN;
            this.m_dicPositionCentralityContentiousnessResults = new Dictionary<Position, C3Record>();
            this.PositionCentralityContentiousnessCorrelation = double.NaN;
            this.m_dicPositionCogencyContentiousnessResults = new Dictionary<Position, C3Record>();
            this.PositionCogencyContentiousnessCorrelation = double.NaN;
         }

         /// <summary>
         /// Zero and positive exponents pass. A negative one sets FailMessage and returns false.
         /// </summary>
         protected override bool ValidateParameters()
         {
            if (this.ContentiousnessExponent < 0.0)
            {
               this.FailMessage = "The contentiousness exponent must be greater than zero.";
               return false;
            }
            return true;
         }

         /// <summary>
         /// Loads the qualifying models, has AnalyseDatasets run one argumentation-level analyser
         /// per model, and then averages their per-theme and per-position records and correlations
         /// into this object's results. Returns false with FailMessage set when no reference
         /// context or no usable model exists.
         /// </summary>
         protected override bool Analyse()
         {
            // Checked here so that a missing context ends the run with a readable message instead
            // of failing while iterating its themes.
            if ((object)this.ReferenceContext == null)
            {
               this.FailMessage = "A reference context for the active documents could not be determined, so the analytics cannot be carried out.";
               return false;
            }
            // Keeps documents that have an argumentation model file and loads each model. It then
            // drops models without an embedded context or without propositions, so every remaining
            // model becomes one dataset.
            List<ArgumentationModel> datasets = this.Dataset.ActiveDocuments.Where<Document>((Func<Document, bool>)(doc => doc.ArgumentationModelFile != null)).Select<Document, ArgumentationModel>((Func<Document, ArgumentationModel>)(doc => doc.GetArgumentationModel())).Where<ArgumentationModel>((Func<ArgumentationModel, bool>)(arm => (object)arm.EmbeddedContext != null && arm.Propositions.Count > 0)).ToList<ArgumentationModel>();
            if (datasets.Count == 0)
            {
               this.FailMessage = "There are no argumentation models with an embedded context and propositions in the corpus, so the analytics cannot be carried out.";
               return false;
            }
            // Leaves datasets.Count steps for AnalyseDatasets, which receives the counter by ref,
            // plus one step each for the theme and position passes. For example, 5 models give 7
            // steps in total, and the last two are reported below.
            this.StartProgressReporting(datasets.Count + 2);
            int iReportedSteps = 0;
            // Every per-model analyser gets this object's Agent and ContentiousnessExponent, with
            // Speaker set to null. This way every model is measured with the same settings.
            Dictionary<ArgumentationModel, ArgumentationC3.C3Analyser> dicAnalysers = this.AnalyseDatasets<ArgumentationModel, ArgumentationC3.C3Analyser>(datasets, (Func<ArgumentationModel, ArgumentationC3.C3Analyser>)(arm => new ArgumentationC3.C3Analyser(arm)
            {
               Speaker = (Speaker)null,
               Agent = this.Agent,
               ContentiousnessExponent = this.ContentiousnessExponent
            }), ref iReportedSteps);
            // A null map ends the run as failed before any result map or the model count is
            // written.
            if (dicAnalysers == null)
               return false;
            this.ArgumentationModelCount = datasets.Count;
            // For each reference theme, each record value is the average, over all per-model
            // analysers, of that theme's entry, which each analyser looks up by identifier in its
            // linked results. Dictionary.Add throws if the reference context lists the same theme
            // twice.
            foreach (Theme theme in this.ReferenceContext.Themes)
            {
               this.m_dicThemeCentralityCogencyResults.Add(theme, new C3Record(dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedThemeCentralityCogencyResults.GetByIdentifier<Theme, ArgumentationC3.C3Record>(theme).Value1)), dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedThemeCentralityCogencyResults.GetByIdentifier<Theme, ArgumentationC3.C3Record>(theme).Value2))));
               this.m_dicThemeCentralityContentiousnessResults.Add(theme, new C3Record(dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedThemeCentralityContentiousnessResults.GetByIdentifier<Theme, ArgumentationC3.C3Record>(theme).Value1)), dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedThemeCentralityContentiousnessResults.GetByIdentifier<Theme, ArgumentationC3.C3Record>(theme).Value2))));
               this.m_dicThemeCogencyContentiousnessResults.Add(theme, new C3Record(dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedThemeCogencyContentiousnessResults.GetByIdentifier<Theme, ArgumentationC3.C3Record>(theme).Value1)), dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedThemeCogencyContentiousnessResults.GetByIdentifier<Theme, ArgumentationC3.C3Record>(theme).Value2))));
               // The correlations do not depend on the loop variable, so each iteration assigns
               // the same averaged values. With no themes they keep the NaN set by CleanUpResults.
               this.ThemeCentralityCogencyCorrelation = dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedThemeCentralityCogencyCorrelation));
               this.ThemeCentralityContentiousnessCorrelation = dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedThemeCentralityContentiousnessCorrelation));
               this.ThemeCogencyContentiousnessCorrelation = dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedThemeCogencyContentiousnessCorrelation));
            }
            // Marks the theme pass as finished, taking the first of the two extra progress steps.
            this.ReportProgress(++iReportedSteps);
            // Mirrors the theme pass for every reference position, looking up each position by
            // identifier in every per-model analyser.
            foreach (Position position in this.ReferenceContext.Positions)
            {
               this.m_dicPositionCentralityCogencyResults.Add(position, new C3Record(dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedPositionCentralityCogencyResults.GetByIdentifier<Position, ArgumentationC3.C3Record>(position).Value1)), dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedPositionCentralityCogencyResults.GetByIdentifier<Position, ArgumentationC3.C3Record>(position).Value2))));
               this.m_dicPositionCentralityContentiousnessResults.Add(position, new C3Record(dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedPositionCentralityContentiousnessResults.GetByIdentifier<Position, ArgumentationC3.C3Record>(position).Value1)), dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedPositionCentralityContentiousnessResults.GetByIdentifier<Position, ArgumentationC3.C3Record>(position).Value2))));
               this.m_dicPositionCogencyContentiousnessResults.Add(position, new C3Record(dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedPositionCogencyContentiousnessResults.GetByIdentifier<Position, ArgumentationC3.C3Record>(position).Value1)), dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedPositionCogencyContentiousnessResults.GetByIdentifier<Position, ArgumentationC3.C3Record>(position).Value2))));
               // Independent of the position being visited; with no positions these correlations
               // stay NaN.
               this.PositionCentralityCogencyCorrelation = dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedPositionCentralityCogencyCorrelation));
               this.PositionCentralityContentiousnessCorrelation = dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedPositionCentralityContentiousnessCorrelation));
               this.PositionCogencyContentiousnessCorrelation = dicAnalysers.Values.AverageValues<ArgumentationC3.C3Analyser>((Func<ArgumentationC3.C3Analyser, double>)(ana => ana.LinkedPositionCogencyContentiousnessCorrelation));
            }
            // Final progress step; the counter now equals the total announced to
            // StartProgressReporting.
            this.ReportProgress(++iReportedSteps);
            this.EndProgressReporting();
            return true;
         }
      }
   }
