using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.ContextEngine.Analytics.Balance
{
    /// <summary>
    /// Implements an analytical method that returns the directional balance among all themes in the context.
    /// </summary>
    public class BalanceAnalyser: DatasetAnalyser<Context>
    {
        #region Backing variables -

        /// <summary>
        /// Maps each theme to its record. A new dictionary is created by CleanUpResults before
        /// every run.
        /// </summary>
        private Dictionary<Theme, BalanceRecord> m_dicBalanceByThemeResults;

        private BalanceRecord? m_brOverall = null;

        #endregion // Backing variables

        #region Constructor and destructor -

        /// <summary>
        /// (Constructor) Initialises a new instance of the class.
        /// </summary>
        /// <param name="cx">The context of which to analyse the balance across themes.</param>
        public BalanceAnalyser(Context cx): base(cx)
        {
            Prepare();
        }

        #endregion // Constructor and destructor

        #region Public properties -

        /// <summary>
        /// Gets the collection of records providing analytics on balance for each theme in the context, indexed by theme.
        /// </summary>
        public IReadOnlyDictionary<Theme, BalanceRecord> BalanceByThemeResults => m_dicBalanceByThemeResults;

        /// <summary>
        /// Gets the overall balance record which provides the results of this analysis.
        /// </summary>
        public BalanceRecord? BalanceOverallResults => m_brOverall;

        #endregion // Public properties

        #region Public methods -

        /// <summary>
        /// Composes a text table with the results of the analysis in this object, arranged by theme.
        /// </summary>
        /// <param name="iDecimalDigits">Indicates the number of decimal digits in the numeric results displayed.</param>
        /// <returns>
        /// A string containing the table text.
        /// </returns>
        public string ComposeBalanceByThemeResultsTable(int iDecimalDigits = 2)
        {
            // Columns are tab-separated.
            TextTableBuilder ttb = new TextTableBuilder("\t");
            ttb.AddColumns("Theme Key", "Theme Identifier", "Theme Name");
            ttb.AddColumns("Sub-Theme Balance", "Position Balance", "Agent Balance", "Overall Balance");
            // Rows are sorted by theme Id so that the output order does not depend on the
            // dictionary's enumeration order.
            foreach (KeyValuePair<Theme, BalanceRecord> kvpThemeBalance in from kvp in m_dicBalanceByThemeResults orderby kvp.Key.Id select kvp)
            {
                ttb.BeginRow();
                ttb.AddRowItems(kvpThemeBalance.Key.Key,
                    kvpThemeBalance.Key.Identifier,
                    kvpThemeBalance.Key.FullName);
                // Every balance is rendered with the same number of decimal digits, 2 by default.
                ttb.AddRowItems(DataConversion.DoubleToText(kvpThemeBalance.Value.BalanceSubThemes, iDecimalDigits),
                    DataConversion.DoubleToText(kvpThemeBalance.Value.BalancePositions, iDecimalDigits),
                    DataConversion.DoubleToText(kvpThemeBalance.Value.BalanceAgents, iDecimalDigits),
                    DataConversion.DoubleToText(kvpThemeBalance.Value.BalanceOverall, iDecimalDigits));
                ttb.EndRow();
            }
            return ttb.Text;
        }

        #endregion // Public methods

        #region Helpers -

        /// <summary>
        /// Removes the results of any past executions of the analysis from the object.
        /// </summary>
        protected override void CleanUpResults()
        {
            base.CleanUpResults();
            // A fresh dictionary is needed because Analyse uses Add, which would throw on themes
            // left over from an earlier run.
            m_dicBalanceByThemeResults = new Dictionary<Theme, BalanceRecord>();
            m_brOverall = null;
        }

        /// <summary>
        /// Performs the analysis on the balance across themes in the context.
        /// </summary>
        /// <returns>
        /// True if the analysis was successful, otherwise false (in which case the FailMessage property
        /// should provide explanations).
        /// </returns>
        /// <exception cref="SemanticsException"
        protected override bool Analyse()
        {
            // With one theme or none, the spread of counts is meaningless, so the analysis fails
            // with a message instead of producing z-scores.
            if (Dataset.Themes.Count() <= 1)
            {
                FailMessage = "The context contains fewer than 2 themes, so the analytics cannot be carried out.";
                return false; // Analytics cannot be carried out.
            }
            // The step count is one for the statistics, one per theme and one for the overall
            // record. For example, 5 themes give 7 steps.
            StartProgressReporting(Dataset.Themes.Count() + 2);
            int iStep = 0;

            // Compute average and std deviations for the 3 measure each theme:
            var avgstdSubThemes = Dataset.Themes.Select(th => Convert.ToDouble(th.SubThemes.Count)).AverageAndStandardDeviation();
            var avgstdPositions = Dataset.Themes.Select(th => Convert.ToDouble(th.Positions.Count)).AverageAndStandardDeviation();
            var avgstdAgents = Dataset.Themes.Select(th => Convert.ToDouble(th.Agents.Count)).AverageAndStandardDeviation();
            ReportProgress(++iStep);

            // Compute zbalances for each theme and add to the result dictionary:
            foreach (Theme th in Dataset.Themes)
            {
                // This is a z-score against all themes. For example, with an average of 2 and a
                // deviation of 1, a count of 4 gives 2. A zero deviation means all counts are
                // equal, so the score is 0 and no division by zero occurs.
                double dZSubThemes = avgstdSubThemes.StandardDeviation == 0 ? 0 : (th.SubThemes.Count - avgstdSubThemes.Average) / avgstdSubThemes.StandardDeviation;
                double dZPositions = avgstdPositions.StandardDeviation == 0 ? 0 : (th.Positions.Count - avgstdPositions.Average) / avgstdPositions.StandardDeviation;
                double dZAgents = avgstdAgents.StandardDeviation == 0 ? 0 : (th.Agents.Count - avgstdAgents.Average) / avgstdAgents.StandardDeviation;
                // The absolute values are averaged so that excesses and shortfalls both count as
                // imbalance. For example, z-scores of 1, -2 and 0 give 1. The result is never
                // negative.
                double dZOverall = new double[] { Math.Abs(dZSubThemes), Math.Abs(dZPositions), Math.Abs(dZAgents) }.AverageAndStandardDeviation().Average;
                var brTheme = new BalanceRecord(dZSubThemes, dZPositions, dZAgents, dZOverall);
                // Add throws if a theme is already present, which CleanUpResults prevents.
                m_dicBalanceByThemeResults.Add(th, brTheme);
                ReportProgress(++iStep);
            }

            // Compute overall averages:
            m_brOverall = new BalanceRecord(m_dicBalanceByThemeResults.Values.Average(br => Math.Abs(br.BalanceSubThemes)),
                m_dicBalanceByThemeResults.Values.Average(br => Math.Abs(br.BalancePositions)),
                m_dicBalanceByThemeResults.Values.Average(br => Math.Abs(br.BalanceAgents)),
                m_dicBalanceByThemeResults.Values.Average(br => br.BalanceOverall));
            // The overall record just built averages the absolute per-theme scores. BalanceOverall
            // is already non-negative, so it is averaged as is.
            ReportProgress(++iStep);

            EndProgressReporting();
            return true;
        }

        #endregion // Helpers
    }
}
