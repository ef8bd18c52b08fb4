/*
 * Scores how closely each locution's wording matches its associated propositions, using mean
 * Jaro-Winkler similarity. Those scores roll up into an overall model score and into per-theme and
 * per-position averages over the embedded context. Changing any filter or threshold property
 * resets all results. ValidateParameters checks the thresholds, and Analyse fills the dictionaries
 * that the read-only views and the tab-separated table builders expose.
 */
using System.Runtime.CompilerServices;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Canonicity;

public class CanonicityAnalyser : DatasetAnalyser<ArgumentationModel>
{
    private Speaker? m_sp;
    private Agent? m_ag;

    private double m_dTopClassThreshold;
    private double m_dBottomClassThreshold;

    /// <summary>
    /// Per-locution scores. Only locutions with at least one associated proposition get an entry,
    /// so this can hold fewer entries than the filtered locutions.
    /// </summary>
    private Dictionary<Locution, ArgumentationModelCanonicityRecord> m_dicLocutionCanonicities;
    /// <summary>
    /// Null after every reset and assigned only in Analyse, so OverallCanonicity returns null
    /// before an analysis despite its non-nullable type.
    /// </summary>
    private ArgumentationModelCanonicityRecord? m_armcrOverall;

    private Dictionary<Theme, ContextCanonicityRecord> m_dicLinkedThemeCanonicities;
    private Dictionary<Position, ContextCanonicityRecord> m_dicLinkedPositionCanonicities;

    /// <summary>
    /// Assigning through the properties runs CleanUpResults, which creates the result dictionaries
    /// before Prepare is called. The defaults mean no speaker or agent filter, with thresholds 0.99
    /// and 0.70.
    /// </summary>
    public CanonicityAnalyser(ArgumentationModel arm) : base(arm)
    {
        Speaker = null;
        Agent = null;

        TopClassThreshold = 0.99;
        BottomClassThreshold = 0.70;

        Prepare();
    }

    public Speaker? Speaker
    {
        get => m_sp;
        // Every filter or threshold change discards earlier results, since they were computed
        // under the old settings.
        set
        {
            m_sp = value;
            CleanUpResults();
        }
    }

    public Agent? Agent
    {
        get => m_ag;
        set
        {
            m_ag = value;
            CleanUpResults();
        }
    }

    public double TopClassThreshold
    {
        get => m_dTopClassThreshold;
        set
        {
            m_dTopClassThreshold = value;
            CleanUpResults();
        }
    }

    public double BottomClassThreshold
    {
        get => m_dBottomClassThreshold;
        set
        {
            m_dBottomClassThreshold = value;
            CleanUpResults();
        }
    }

    public IReadOnlyDictionary<Locution, ArgumentationModelCanonicityRecord> LocutionCanonicities => m_dicLocutionCanonicities;

    /// <summary>
    /// Builds a new filtered dictionary on each access. With equal thresholds, a score exactly at
    /// that value appears in both the top and bottom views.
    /// </summary>
    public IReadOnlyDictionary<Locution, ArgumentationModelCanonicityRecord> TopClassLocutionCanonicities => m_dicLocutionCanonicities.Where(kvp => kvp.Value.IsTopClass)
        .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

    public IReadOnlyDictionary<Locution, ArgumentationModelCanonicityRecord> BottomClassLocutionCanonicities => m_dicLocutionCanonicities.Where(kvp => kvp.Value.IsBottomClass)
        .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

    public ArgumentationModelCanonicityRecord OverallCanonicity => m_armcrOverall!;

    public IReadOnlyDictionary<Theme, ContextCanonicityRecord> LinkedThemeCanonicities => m_dicLinkedThemeCanonicities;

    public IReadOnlyDictionary<Position, ContextCanonicityRecord> LinkedPositionCanonicities => m_dicLinkedPositionCanonicities;

    /// <summary>
    /// Emits a tab-separated table with one row per scored locution, ordered by locution Id, and
    /// the score formatted to iDecimalDigits digits.
    /// </summary>
    public string ComposeLocutionCanonicitiesTable(int iDecimalDigits = 2)
    {
        var ttb = new TextTableBuilder("\t");
        ttb.AddColumns(["Locution Key", "Locution Content", "Locution Speaker"]);
        ttb.AddColumns(["Canonicity"]);

        foreach (var kvp in m_dicLocutionCanonicities.OrderBy(kvp => kvp.Key.Id))
        {
            ttb.BeginRow();
            ttb.AddRowItems([kvp.Key.Key, kvp.Key.Content, kvp.Key.Speaker.Key]);
            ttb.AddRowItems([DataConversion.DoubleToText(kvp.Value.Canonicity, iDecimalDigits)!]);
            ttb.EndRow();
        }

        return ttb.Text;
    }

    /// <summary>
    /// Lists every theme of the embedded context that Analyse recorded, ordered by Id, with its
    /// averaged canonicity.
    /// </summary>
    public string ComposeLinkedThemeCentralitiesTable(int iDecimalDigits = 2)
    {
        var ttb = new TextTableBuilder("\t");
        ttb.AddColumns(["Theme Key", "Theme Identifier", "Theme Full Name"]);
        ttb.AddColumns(["Overall Canonicity"]);

        foreach (var kvp in m_dicLinkedThemeCanonicities.OrderBy(kvp => kvp.Key.Id))
        {
            ttb.BeginRow();
            ttb.AddRowItems([kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName]);
            ttb.AddRowItems([DataConversion.DoubleToText(kvp.Value.Canonicity, iDecimalDigits)!]);
            ttb.EndRow();
        }

        return ttb.Text;
    }

    public string ComposeLinkedPositionCentralitiesTable(int iDecimalDigits = 2)
    {
        var ttb = new TextTableBuilder("\t");
        ttb.AddColumns(["Position Key", "Position Identifier", "Position Statement"]);
        ttb.AddColumns(["Overall Canonicity"]);

        foreach (var kvp in m_dicLinkedPositionCanonicities.OrderBy(kvp => kvp.Key.Id))
        {
            ttb.BeginRow();
            ttb.AddRowItems([kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement]);
            ttb.AddRowItems([DataConversion.DoubleToText(kvp.Value.Canonicity, iDecimalDigits)!]);
            ttb.EndRow();
        }

        return ttb.Text;
    }

    protected override void CleanUpResults()
    {
        base.CleanUpResults();

        // Fresh dictionaries are created rather than cleared, so dictionaries handed out earlier
        // through the read-only properties keep their old contents.
        m_dicLocutionCanonicities = new Dictionary<Locution, ArgumentationModelCanonicityRecord>();
        m_armcrOverall = null;

        m_dicLinkedThemeCanonicities = new Dictionary<Theme, ContextCanonicityRecord>();
        m_dicLinkedPositionCanonicities = new Dictionary<Position, ContextCanonicityRecord>();
    }

    /// <summary>
    /// Both thresholds must lie in the inclusive range 0 to 1, and top must not be below bottom;
    /// equal thresholds pass. The first failing check sets FailMessage and stops.
    /// </summary>
    protected override bool ValidateParameters()
    {
        if (BottomClassThreshold is < 0 or > 1)
        {
            FailMessage = "The bottom class threshold must be between 0 and 1.";
            return false;
        }

        if (TopClassThreshold is < 0 or > 1)
        {
            FailMessage = "The top class threshold must be between 0 and 1.";
            return false;
        }

        if (TopClassThreshold < BottomClassThreshold)
        {
            FailMessage = "The top class threshold must not be less than the bottom class threshold.";
            return false;
        }

        return true;
    }

    protected override bool Analyse()
    {
        // Speaker and agent filters combine. With both set, a locution must match the speaker by
        // reference and also have an agent whose Identifier equals the chosen agent's.
        IEnumerable<Locution> enLocutions = Dataset.Locutions;
        if (Speaker != null)
        {
            enLocutions = enLocutions.Where(loc => loc.Speaker == Speaker);
        }

        if (Agent != null)
        {
            enLocutions = enLocutions.Where(loc => loc.Speaker.LinkedAgents.Any(ag => ag.Identifier == Agent!.Identifier));
        }

        var lstLocutions = enLocutions.ToList();
        StartProgressReporting(lstLocutions.Count + (Dataset.EmbeddedContext == null ? 0 : Dataset.EmbeddedContext.Themes.Count + Dataset.EmbeddedContext.Positions.Count));
        int iProgress = 0;

        foreach (var loc in lstLocutions)
        {
            var ename = loc.GetAssociatedPropositions();
            if (ename.Any())
            {
                // The mean Jaro-Winkler similarity (prefix scale 0.1) between the locution text
                // and each proposition text. For example, 0.95 and 0.85 give 0.90, which is below
                // the default 0.99 and above 0.70, so neither flag is set.
                double value = ename.Average(prop => StringProcessor.CalculateJaroWinklerSimilarity(loc.Content, prop.Content, 0.1));
                m_dicLocutionCanonicities.Add(
                    loc,
                    new ArgumentationModelCanonicityRecord(
                        value,
                        value >= TopClassThreshold,
                        value <= BottomClassThreshold)
                    );
                ReportProgress(++iProgress);
            }
        }

        // Maps the top-minus-bottom fraction from [-1, 1] onto [0, 1]. With 10 scored locutions, 6
        // top and 1 bottom, (1 + 0.6 - 0.1) / 2 = 0.75. With no scored locutions, both divisions
        // are 0/0 and give NaN.
        var dTopClassFraction = (double)TopClassLocutionCanonicities.Count / m_dicLocutionCanonicities.Count;
        var dBottomClassFraction = (double)BottomClassLocutionCanonicities.Count / m_dicLocutionCanonicities.Count;
        m_armcrOverall = new ArgumentationModelCanonicityRecord(
            (1 + (dTopClassFraction - dBottomClassFraction)) / 2,
            false, false);

        if (Dataset.EmbeddedContext != null)
        {
            foreach (var th in Dataset.EmbeddedContext.Themes)
            {
                // A theme's score averages the records of locutions having any associated
                // proposition linked to that theme. Only locutions scored above take part, so the
                // speaker and agent filters narrow these averages too.
                var ctc = new ContextCanonicityRecord(
                    dCanonicity: MathOperations.AverageValues(
                        m_dicLocutionCanonicities
                        .Where(kvp => kvp.Key.GetAssociatedPropositions().Any(prop => prop.LinkedTheme == th))
                        .Select(kvp => kvp.Value),
                        acr => acr.Canonicity));

                m_dicLinkedThemeCanonicities.Add(th, ctc);
                ReportProgress(++iProgress);
            }

            foreach (var po in Dataset.EmbeddedContext.Positions)
            {
                // A position's score averages the records of locutions having any proposition with
                // an adherence that supports the position.
                var cpc = new ContextCanonicityRecord(
                    dCanonicity: MathOperations.AverageValues(
                        m_dicLocutionCanonicities
                        .Where(kvp => kvp.Key.GetAssociatedPropositions().Any(prop => prop.LinkedPositionAdherences.Any(ad => ad.SupportsPosition(po))))
                        .Select(kvp => kvp.Value),
                        lcr => lcr.Canonicity));

                m_dicLinkedPositionCanonicities.Add(po, cpc);
                ReportProgress(++iProgress);
            }
        }

        EndProgressReporting();
        return true;
    }

    private bool ShouldConsiderLocution(Locution loc) => loc.Speaker == Speaker;

    private bool ShouldConsiderLocutionByAgent(Locution loc) => loc.Speaker.LinkedAgents.Any(ag => ag.Identifier == Agent!.Identifier);
}
