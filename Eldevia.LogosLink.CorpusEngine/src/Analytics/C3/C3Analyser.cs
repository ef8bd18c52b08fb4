using Eldevia.LogosLink.ArgumentationEngine.Analytics.C3;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.C3
{
    /// <summary>
    /// Represents a centrality, cogency, contentiousness (centrality, cogency, and contentiousness [C<sup>3</sup>]) framework analyser for the propositions in a corpus.
    /// </summary>
    public class C3Analyser : CorpusAnalyser
    {
        /// <summary>
        /// Backing fields let each parameter setter discard stale results whenever a value is
        /// assigned, even if it is the same value.
        /// </summary>
        private Agent m_ag;
        private Double m_dContentiousnessExponent;

        /// <summary>
        /// Initializes an instance of the C3Analyser class.
        /// </summary>
        /// <param name="cor">The corpus to analyse.</param>
        public C3Analyser(Corpus cor) : base(cor)
        {
            // Both assignments go through the setters, so CleanUpResults runs during construction.
            // The result dictionaries therefore exist (empty) and the correlations are NaN before
            // any analysis.
            Agent = null;
            ContentiousnessExponent = 3d;
            // This sets ReferenceContext, which Analyse requires to be non-null.
            Prepare();
        }

        #region Parameters

        /// <summary>
        /// The engaged agent, for whom the strength of the arguments is to be determined. If null, then the analyser will concern itself with no agent.
        /// </summary>
        public Agent Agent { get { return m_ag; } set { m_ag = value; CleanUpResults(); } }

        /// <summary>
        /// The weight factor that the contentiousness assessments will be raised by, for the conductance of both the Contentiousness-Centrality (C-C) analysis and the Contentiousness-Cogency (C-C2) analysis.
        /// </summary>
        public Double ContentiousnessExponent { get { return m_dContentiousnessExponent; } set { m_dContentiousnessExponent = value; CleanUpResults(); } }

        #endregion

        /// <summary>
        /// The number of argumentation models the employed analytics were applied to.
        /// </summary>
        public int ArgumentationModelCount { get; private set; }

        #region Theme Results

        /// <summary>
        /// This and the other result dictionaries are replaced, not cleared, in CleanUpResults. A
        /// reference a caller obtained earlier keeps the old contents.
        /// </summary>
        private Dictionary<Theme, C3Record> m_dicThemeCentralityCogencyResults;

        /// <summary>
        /// A dictionary connecting the themes in the argumentation models analyzed under the corpus with a C3 record combining their centrality and cogency assessment scores.
        /// </summary>
        public IReadOnlyDictionary<Theme, C3Record> ThemeCentralityCogencyResults { get { return m_dicThemeCentralityCogencyResults; } }

        /// <summary>
        /// A measure of the blind, linear association between the centrality and cogency assessment scores of themes across the various argumentation models analyzed under the corpus.
        /// </summary>
        public double ThemeCentralityCogencyCorrelation { get; private set; }

        private Dictionary<Theme, C3Record> m_dicThemeCentralityContentiousnessResults;

        /// <summary>
        /// A dictionary connecting the themes in the argumentation models analyzed under the corpus with a C3 record combining their centrality and contentiousness assessment scores.
        /// </summary>
        public IReadOnlyDictionary<Theme, C3Record> ThemeCentralityContentiousnessResults { get { return m_dicThemeCentralityContentiousnessResults; } }

        /// <summary>
        /// A measure of the blind, linear association between the centrality and contentiousness assessment scores of themes across the various argumentation models analyzed under the corpus.
        /// </summary>
        public double ThemeCentralityContentiousnessCorrelation { get; private set; }

        private Dictionary<Theme, C3Record> m_dicThemeCogencyContentiousnessResults;

        /// <summary>
        /// A dictionary connecting the themes in the argumentation models analyzed under the corpus with a C3 record combining their cogency and contentiousness assessment scores.
        /// </summary>
        public IReadOnlyDictionary<Theme, C3Record> ThemeCogencyContentiousnessResults { get { return m_dicThemeCogencyContentiousnessResults; } }

        /// <summary>
        /// A measure of the blind, linear association between the cogency and contentiousness assessment scores of themes across the various argumentation models analyzed under the corpus.
        /// </summary>
        public double ThemeCogencyContentiousnessCorrelation { get; private set; }

        /// <summary>
        /// Composes a tab-delimited table of the centrality and cogency assessment results per theme.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits for any real numbers rendered in the table.</param>
        /// <returns>A text containing the table.</returns>
        public String ComposeThemeCentralityCogencyTable(int iDecimalDigits = 2)
        {
            return ComposeVariablePairTableImpl("Centrality", "Cogency", m_dicThemeCentralityCogencyResults, iDecimalDigits);
        }

        /// <summary>
        /// Composes a tab-delimited table of the centrality and contentiousness assessment results per theme.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits for any real numbers rendered in the table.</param>
        /// <returns>A text containing the table.</returns>
        public String ComposeThemeCentralityContentiousnessTable(int iDecimalDigits = 2)
        {
            return ComposeVariablePairTableImpl("Centrality", "Contentiousness", m_dicThemeCentralityContentiousnessResults, iDecimalDigits);
        }

        /// <summary>
        /// Composes a tab-delimited table of the cogency and contentiousness assessment results per theme.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits for any real numbers rendered in the table.</param>
        /// <returns>A text containing the table.</returns>
        public String ComposeThemeCogencyContentiousnessTable(int iDecimalDigits = 2)
        {
            return ComposeVariablePairTableImpl("Cogency", "Contentiousness", m_dicThemeCogencyContentiousnessResults, iDecimalDigits);
        }

        /// <summary>
        /// Value1 fills the strVariable1 column and Value2 the strVariable2 column. Callers must
        /// pass the labels in the same order the records were built.
        /// </summary>
        private static String ComposeVariablePairTableImpl(String strVariable1, String strVariable2, Dictionary<Theme, C3Record> dicData, int iDecimalDigits)
        {
            TextTableBuilder tbuBuilder = new TextTableBuilder("\t");
            tbuBuilder.AddColumns("Theme Key", "Theme Identifier", "Theme Name");
            tbuBuilder.AddColumns(strVariable1, strVariable2);
            // Dictionary enumeration order is not guaranteed. Sorting by Id keeps the row order
            // stable between runs.
            foreach (var kvpData in dicData.OrderBy(kvp => kvp.Key.Id))
            {
                tbuBuilder.BeginRow();
                tbuBuilder.AddRowItems(kvpData.Key.Key, kvpData.Key.Identifier, kvpData.Key.FullName);
                tbuBuilder.AddRowItems(DataConversion.DoubleToText(kvpData.Value.Value1, iDecimalDigits), DataConversion.DoubleToText(kvpData.Value.Value2, iDecimalDigits));
                tbuBuilder.EndRow();
            }
            return tbuBuilder.Text;
        }

        #endregion

        #region Position Results

        private Dictionary<Position, C3Record> m_dicPositionCentralityCogencyResults;

        /// <summary>
        /// A dictionary connecting the positions in the argumentation models analyzed under the corpus with a C3 record combining their centrality and cogency assessment scores.
        /// </summary>
        public IReadOnlyDictionary<Position, C3Record> PositionCentralityCogencyResults { get { return m_dicPositionCentralityCogencyResults; } }

        /// <summary>
        /// A measure of the blind, linear association between the centrality and cogency assessment scores of positions across the various argumentation models analyzed under the corpus.
        /// </summary>
        public double PositionCentralityCogencyCorrelation { get; private set; }

        private Dictionary<Position, C3Record> m_dicPositionCentralityContentiousnessResults;

        /// <summary>
        /// A dictionary connecting the positions in the argumentation models analyzed under the corpus with a C3 record combining their centrality and contentiousness assessment scores.
        /// </summary>
        public IReadOnlyDictionary<Position, C3Record> PositionCentralityContentiousnessResults { get { return m_dicPositionCentralityContentiousnessResults; } }

        /// <summary>
        /// A measure of the blind, linear association between the centrality and contentiousness assessment scores of positions across the various argumentation models analyzed under the corpus.
        /// </summary>
        public double PositionCentralityContentiousnessCorrelation { get; private set; }

        private Dictionary<Position, C3Record> m_dicPositionCogencyContentiousnessResults;

        /// <summary>
        /// A dictionary connecting the positions in the argumentation models analyzed under the corpus with a C3 record combining their cogency and contentiousness assessment scores.
        /// </summary>
        public IReadOnlyDictionary<Position, C3Record> PositionCogencyContentiousnessResults { get { return m_dicPositionCogencyContentiousnessResults; } }

        /// <summary>
        /// A measure of the blind, linear association between the cogency and contentiousness assessment scores of positions across the various argumentation models analyzed under the corpus.
        /// </summary>
        public double PositionCogencyContentiousnessCorrelation { get; private set; }

        /// <summary>
        /// Composes a tab-delimited table of the centrality and cogency assessment results per position.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits for any real numbers rendered in the table.</param>
        /// <returns>A text containing the table.</returns>
        public String ComposePositionCentralityCogencyTable(int iDecimalDigits = 2)
        {
            return ComposeVariablePairTableImpl("Centrality", "Cogency", m_dicPositionCentralityCogencyResults, iDecimalDigits);
        }

        /// <summary>
        /// Composes a tab-delimited table of the centrality and contentiousness assessment results per position.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits for any real numbers rendered in the table.</param>
        /// <returns>A text containing the table.</returns>
        public String ComposePositionCentralityContentiousnessTable(int iDecimalDigits = 2)
        {
            return ComposeVariablePairTableImpl("Centrality", "Contentiousness", m_dicPositionCentralityContentiousnessResults, iDecimalDigits);
        }

        /// <summary>
        /// Composes a tab-delimited table of the cogency and contentiousness assessment results per position.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits for any real numbers rendered in the table.</param>
        /// <returns>A text containing the table.</returns>
        public String ComposePositionCogencyContentiousnessTable(int iDecimalDigits = 2)
        {
            return ComposeVariablePairTableImpl("Cogency", "Contentiousness", m_dicPositionCogencyContentiousnessResults, iDecimalDigits);
        }

        /// <summary>
        /// This matches the theme overload except for the key type and the descriptive columns
        /// taken from a position.
        /// </summary>
        private static String ComposeVariablePairTableImpl(String strVariable1, String strVariable2, Dictionary<Position, C3Record> dicData, int iDecimalDigits)
        {
            TextTableBuilder tbuBuilder = new TextTableBuilder("\t");
            tbuBuilder.AddColumns("Position Key", "Position Identifier", "Position Statement");
            tbuBuilder.AddColumns(strVariable1, strVariable2);
            foreach (var kvpData in dicData.OrderBy(kvp => kvp.Key.Id))
            {
                tbuBuilder.BeginRow();
                tbuBuilder.AddRowItems(kvpData.Key.Key, kvpData.Key.Identifier, kvpData.Key.Statement);
                tbuBuilder.AddRowItems(DataConversion.DoubleToText(kvpData.Value.Value1, iDecimalDigits), DataConversion.DoubleToText(kvpData.Value.Value2, iDecimalDigits));
                tbuBuilder.EndRow();
            }
            return tbuBuilder.Text;
        }

        #endregion

        #region Common code

        /// <summary>
        /// Prepares the analyser, determining the reference context of the corpus.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // This may yield null when no reference context can be determined. Analyse checks for
            // that instead of failing here.
            ReferenceContext = Dataset.GetReferenceContext();
        }

        /// <summary>
        /// Cleans up the results of the analysis.
        /// </summary>
        protected override void CleanUpResults()
        {
            // The base state is reset first. Afterwards every result here returns to its empty or
            // NaN form.
            base.CleanUpResults();

            ArgumentationModelCount = 0;

            m_dicThemeCentralityCogencyResults = new Dictionary<Theme, C3Record>();
            // NaN marks a correlation that has not been computed, as distinct from a computed
            // value of zero.
            ThemeCentralityCogencyCorrelation = Double.NaN;

            m_dicThemeCentralityContentiousnessResults = new Dictionary<Theme, C3Record>();
            ThemeCentralityContentiousnessCorrelation = Double.NaN;

            m_dicThemeCogencyContentiousnessResults = new Dictionary<Theme, C3Record>();
            ThemeCogencyContentiousnessCorrelation = Double.NaN;

            m_dicPositionCentralityCogencyResults = new Dictionary<Position, C3Record>();
            PositionCentralityCogencyCorrelation = Double.NaN;

            m_dicPositionCentralityContentiousnessResults = new Dictionary<Position, C3Record>();
            PositionCentralityContentiousnessCorrelation = Double.NaN;

            m_dicPositionCogencyContentiousnessResults = new Dictionary<Position, C3Record>();
            PositionCogencyContentiousnessCorrelation = Double.NaN;
        }

        /// <summary>
        /// Validates the parameters for the analysis to be carried out.
        /// </summary>
        /// <returns>True if the parameters are deemed valid, false otherwise.</returns>
        protected override bool ValidateParameters()
        {
            // Only values below zero fail this check. Zero is accepted.
            if (ContentiousnessExponent < 0d)
            {
                FailMessage = "The contentiousness exponent must be greater than zero.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Performs the analysis.
        /// </summary>
        /// <returns>True if the analysis succeeds, false otherwise.</returns>
        protected override bool Analyse()
        {
            // Themes and positions are enumerated from the reference context. Without it there is
            // nothing to key the results by.
            if (ReferenceContext == null)
            {
                FailMessage = "A reference context for the active documents could not be determined, so the analytics cannot be carried out.";
                return false;
            }

            // Models lacking an embedded context or having no propositions are excluded. They do
            // not count toward ArgumentationModelCount or any average.
            var dicApplicableModels = CollectArgumentationModels(arm => arm.EmbeddedContext != null && arm.Propositions.Count > 0);
            if (dicApplicableModels.Count == 0)
            {
                FailMessage = "There are no argumentation models with an embedded context and propositions in the corpus, so the analytics cannot be carried out.";
                return false;
            }

            // The total is one step per model plus the two aggregation steps reported below. For
            // example, 5 models give 7 steps. iProgress is passed by reference, so the per-model
            // stage advances it before those two steps.
            StartProgressReporting(dicApplicableModels.Count + 2);
            int iProgress = 0;

            // The name is fully qualified because this class has the same name as the per-model
            // analyser. Agent and exponent are handed down so every model is scored under the
            // corpus-level settings.
            var dicResults = AnalyseDatasets(dicApplicableModels.Keys.ToList(), arm => new ArgumentationEngine.Analytics.C3.C3Analyser(arm) { Speaker = null, Agent = this.Agent, ContentiousnessExponent = this.ContentiousnessExponent }, ref iProgress);
            if (dicResults == null) return false;

            // This is set only after the per-model analyses succeed. On an early return it stays
            // at the zero written by CleanUpResults.
            ArgumentationModelCount = dicApplicableModels.Count;

            // Iteration follows the reference context, not each model. A theme absent from a model
            // gives a null lookup, which is filtered out, so that model does not contribute.
            foreach (Theme th in ReferenceContext.Themes)
            {
                // The query is deferred, so each of the two AverageValues calls below re-runs the
                // lookups across all models.
                var enuThemeCentralityCogencyResults = from ana in dicResults.Values select ana.LinkedThemeCentralityCogencyResults.FirstOrDefault(kvp => kvp.Key.Identifier == th.Identifier).Value into c3r where c3r != null select c3r;
                // This is an unweighted mean over the models that contain the theme. For example,
                // centralities 0.4 and 0.8 from two models, with a third lacking the theme, give
                // 0.6. A theme found in no model still receives an entry averaged from an empty
                // sequence.
                m_dicThemeCentralityCogencyResults.Add(th, new C3Record(enuThemeCentralityCogencyResults.AverageValues(c3r => c3r.Value1), enuThemeCentralityCogencyResults.AverageValues(c3r => c3r.Value2)));

                var enuThemeCentralityContentiousnessResults = from ana in dicResults.Values select ana.LinkedThemeCentralityContentiousnessResults.FirstOrDefault(kvp => kvp.Key.Identifier == th.Identifier).Value into c3r where c3r != null select c3r;
                m_dicThemeCentralityContentiousnessResults.Add(th, new C3Record(enuThemeCentralityContentiousnessResults.AverageValues(c3r => c3r.Value1), enuThemeCentralityContentiousnessResults.AverageValues(c3r => c3r.Value2)));

                var enuThemeCogencyContentiousnessResults = from ana in dicResults.Values select ana.LinkedThemeCogencyContentiousnessResults.FirstOrDefault(kvp => kvp.Key.Identifier == th.Identifier).Value into c3r where c3r != null select c3r;
                m_dicThemeCogencyContentiousnessResults.Add(th, new C3Record(enuThemeCogencyContentiousnessResults.AverageValues(c3r => c3r.Value1), enuThemeCogencyContentiousnessResults.AverageValues(c3r => c3r.Value2)));
            }

            // This is the mean of per-model correlations, not a correlation of the pooled scores.
            // Each model counts once regardless of how many themes it holds.
            ThemeCentralityCogencyCorrelation = dicResults.Values.AverageValues(ana => ana.LinkedThemeCentralityCogencyCorrelation);
            ThemeCentralityContentiousnessCorrelation = dicResults.Values.AverageValues(ana => ana.LinkedThemeCentralityContentiousnessCorrelation);
            ThemeCogencyContentiousnessCorrelation = dicResults.Values.AverageValues(ana => ana.LinkedThemeCogencyContentiousnessCorrelation);

            // This is the first of the two extra steps reserved in StartProgressReporting.
            ReportProgress(++iProgress);

            // Positions follow the same rule as themes. Every reference position gets an entry,
            // and models lacking the position are skipped in its averages.
            foreach (Position po in ReferenceContext.Positions)
            {
                var enuPositionCentralityCogencyResults = from ana in dicResults.Values select ana.LinkedPositionCentralityCogencyResults.FirstOrDefault(kvp => kvp.Key.Identifier == po.Identifier).Value into c3r where c3r != null select c3r;
                // Dictionary.Add throws on a duplicate key. It depends on the same freshness and
                // uniqueness conditions as the theme results.
                m_dicPositionCentralityCogencyResults.Add(po, new C3Record(enuPositionCentralityCogencyResults.AverageValues(c3r => c3r.Value1), enuPositionCentralityCogencyResults.AverageValues(c3r => c3r.Value2)));

                var enuPositionCentralityContentiousnessResults = from ana in dicResults.Values select ana.LinkedPositionCentralityContentiousnessResults.FirstOrDefault(kvp => kvp.Key.Identifier == po.Identifier).Value into c3r where c3r != null select c3r;
                m_dicPositionCentralityContentiousnessResults.Add(po, new C3Record(enuPositionCentralityContentiousnessResults.AverageValues(c3r => c3r.Value1), enuPositionCentralityContentiousnessResults.AverageValues(c3r => c3r.Value2)));

                var enuPositionCogencyContentiousnessResults = from ana in dicResults.Values select ana.LinkedPositionCogencyContentiousnessResults.FirstOrDefault(kvp => kvp.Key.Identifier == po.Identifier).Value into c3r where c3r != null select c3r;
                m_dicPositionCogencyContentiousnessResults.Add(po, new C3Record(enuPositionCogencyContentiousnessResults.AverageValues(c3r => c3r.Value1), enuPositionCogencyContentiousnessResults.AverageValues(c3r => c3r.Value2)));
            }

            // As with themes, each model's position correlation is weighted equally in this mean.
            PositionCentralityCogencyCorrelation = dicResults.Values.AverageValues(ana => ana.LinkedPositionCentralityCogencyCorrelation);
            PositionCentralityContentiousnessCorrelation = dicResults.Values.AverageValues(ana => ana.LinkedPositionCentralityContentiousnessCorrelation);
            PositionCogencyContentiousnessCorrelation = dicResults.Values.AverageValues(ana => ana.LinkedPositionCogencyContentiousnessCorrelation);

            // This is the second reserved step. After it, iProgress equals the total passed to
            // StartProgressReporting.
            ReportProgress(++iProgress);

            EndProgressReporting();

            return true;
        }

        #endregion
    }
}
