namespace Eldevia.LogosLink.ContextEngine.Analytics.Balance;

#region using ...

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

#endregion

/// <summary>
/// Analyses balance of themes based on sub-themes, positions, and agents.
/// </summary>
public class BalanceAnalyser: DatasetAnalyser<Context>
{
  #region private variables

  Dictionary<Theme, BalanceRecord> m_dicBalanceByThemeResults;
  BalanceRecord m_brOverall;

  #endregion

  #region construction and destruction

  /// <summary>
  /// Initializes an instance of the class.
  /// </summary>
  /// <param name="cx">Context context to be analysed. Cannot be null.</param>
  public BalanceAnalyser(Context cx): base(cx)
  {
    Prepare();
  }      // BalanceAnalyser

  #endregion

  #region public properties
  
  /// <summary>
  /// Analysis results by theme balance.
  /// </summary>
  public IReadOnlyDictionary<Theme, BalanceRecord> BalanceByThemeResults => m_dicBalanceByThemeResults;

  /// <summary>
  /// Analysis results, averaged across all themes.
  /// </summary>
  public BalanceRecord BalanceOverallResults => m_brOverall;

  #endregion

  #region public methods

  /// <summary>
  /// Composes a text table from the results of theme balancing analysis.
  /// </summary>
  /// <param name="iDecimalDigits">How many decimal digits to show in decimal numbers.</param>
  /// <returns>Text table.</returns>
  public string ComposeBalanceByThemeResultsTable(int iDecimalDigits = 2)
  {
    // Columns are tab-separated; rows are ordered by theme id for a stable output.
    var ttb = new TextTableBuilder("\t");
    ttb.AddColumns(new[] { "Theme Key", "Theme Identifier", "Theme Name" });
    ttb.AddColumns(new[] { "Sub-Theme Balance", "Position Balance", "Agent Balance", "Overall Balance" });
    foreach (var kvp in m_dicBalanceByThemeResults.OrderBy(kvp => kvp.Key.Id))
    {
      ttb.BeginRow();
      ttb.AddRowItems(new[] { kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName });
      ttb.AddRowItems(new[] { DataConversion.DoubleToText(kvp.Value.BalanceSubThemes, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.BalancePositions, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.BalanceAgents, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.BalanceOverall, iDecimalDigits) });
      ttb.EndRow();
    }
    return ttb.Text;
  }      // ComposeBalanceByThemeResultsTable

  #endregion

  #region protected methods

  /// <summary>
  /// Must clean up previous results.
  /// </summary>
  protected override void CleanUpResults()
  {
    base.CleanUpResults();
    m_dicBalanceByThemeResults = new Dictionary<Theme, BalanceRecord>();
    m_brOverall = null;
  }      // CleanUpResults

  /// <summary>
  /// Must carry out the analysis work. Best not to lock the context until after computing all the results.
  /// </summary>
  protected override bool Analyse()
  {
    // At least two themes are needed for a meaningful mean and deviation across themes.
    if (Dataset.Themes.Count <= 1)
    {
      FailMessage = "The context contains fewer than 2 themes, so the analytics cannot be carried out.";
      return false;
    }
    // One step for the averages, one per theme, and one for the overall record.
    StartProgressReporting(Dataset.Themes.Count + 2);
    int iProgress = 0;
    var (dAverageCountSubThemes, dStandardDeviationCountSubThemes) = MathOperations.AverageAndStandardDeviation(Dataset.Themes.Select(th => Convert.ToDouble(th.SubThemes.Count)));
    var (dAverageCountPositions, dStandardDeviationCountPositions) = MathOperations.AverageAndStandardDeviation(Dataset.Themes.Select(th => Convert.ToDouble(th.Positions.Count)));
    var (dAverageCountAgents, dStandardDeviationAgents) = MathOperations.AverageAndStandardDeviation(Dataset.Themes.Select(th => Convert.ToDouble(th.Agents.Count)));
    ReportProgress(++iProgress);
    foreach (var th in Dataset.Themes)
    {
      // Formula: Balance of a unit (for example theme) against a range of units (for example all themes) 
      // = (Units of the type (sub-themes, positions, or agents) of the given unit - Average units 
      // of the type for the range of units) / standard deviation.
      double dBalanceSubThemes = (dStandardDeviationCountSubThemes == 0) ? 0 : (th.SubThemes.Count - dAverageCountSubThemes) / dStandardDeviationCountSubThemes;
      // A zero deviation means all themes have equal counts, so every theme scores 0 rather than
      // dividing by zero.
      double dBalancePositions = (dStandardDeviationCountPositions == 0) ? 0 : (th.Positions.Count - dAverageCountPositions) / dStandardDeviationCountPositions;
      double dBalanceAgents = (dStandardDeviationAgents == 0) ? 0 : (th.Agents.Count - dAverageCountAgents) / dStandardDeviationAgents;
      // Only the average is used; magnitudes are taken so an excess in one count and a lack in
      // another do not cancel. Example: -1, 2 and 0 give 1.
      double dBalanceOverall = MathOperations.AverageAndStandardDeviation(new List<double> { Math.Abs(dBalanceSubThemes), Math.Abs(dBalancePositions), Math.Abs(dBalanceAgents) }).Item1;
      var br = new BalanceRecord(dBalanceSubThemes, dBalancePositions, dBalanceAgents, dBalanceOverall);
      m_dicBalanceByThemeResults.Add(th, br);
      ReportProgress(++iProgress);
    }
    // Per-type overall values average the absolute scores; raw z-scores would average to about
    // zero. BalanceOverall is already non-negative.
    m_brOverall = new BalanceRecord(m_dicBalanceByThemeResults.Values.Average(br => Math.Abs(br.BalanceSubThemes)), m_dicBalanceByThemeResults.Values.Average(br => Math.Abs(br.BalancePositions)), m_dicBalanceByThemeResults.Values.Average(br => Math.Abs(br.BalanceAgents)), m_dicBalanceByThemeResults.Values.Average(br => br.BalanceOverall));
    ReportProgress(++iProgress);
    EndProgressReporting();
    return true;
  }      // Analyse

  #endregion
}      // class BalanceAnalyser
