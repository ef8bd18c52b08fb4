/*
 * Connects a collocation analysis page to a SemanticLexicalCollocationAnalyser: each parameter
 * control writes its value into the analyser as soon as it changes, and ShowData draws the
 * analyser's results once it reports success. The event handlers all use m_ana, which SetUp
 * creates, so SetUp must run before the controls are used. In the chart each word is one row: a
 * range bar spans its minimum to maximum distance, and a bubble sits at its average distance,
 * sized by its collocation count. The sort order picked from the drop-down sets the row order, and
 * picking one redraws the chart straight away.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.OntologyEngine.Analytics.SemanticLexicalCollocation;

namespace Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics;

internal partial class PageAnalyserSemanticLexicalCollocation : PageAnalyserOntology
{
    public PageAnalyserSemanticLexicalCollocation()
    {
        InitializeComponent();

        // This handler copies the picked concept into the analyser, just as the designer-wired
        // handlers do for the other controls.
        this.conpkFocus.SelectedConceptChanged += new EventHandler( this.conpkFocus_SelectedConceptChanged );

        this.MergeToolStrip( this.tsMain4 );

        this.FocusOnShown = this.conpkFocus;
    }

    internal override void SetUp( LoadedOntology lon )
    {
        // The default sort is by average distance; this is the value the check-item manager reads
        // back through its getter.
        m_sb = SortBy.Average;
        // These texts replace the enum's default item texts, so both the menu and the "Sort by
        // ..." caption say "Distance".
        m_betSortBy.AllItems[SortBy.Minimum].Text = "Minimum Distance";
        m_betSortBy.AllItems[SortBy.Average].Text = "Average Distance";
        m_betSortBy.AllItems[SortBy.Maximum].Text = "Maximum Distance";
        UiUtils.LoadDropDownMenuEnum( this.tsddbuSortBy, m_betSortBy, [ (int)SortBy.Word ] );
        // The manager reads the current choice through the lambda and calls SetSortBy when the
        // user picks an item.
        new CheckItemSetManagerToolStrip<SortBy>( this.tsddbuSortBy, () => m_sb, SetSortBy );

        base.SetUp( lon, "Semantic/Lexical Collocation Analytics", false, false );

        this.AddExportCommand( "Collocations Data", null, this.ExportCollocationsData, null );

        this.AddExportSeparator( null );

        this.AddExportCommand( "Collocations Chart", null, this.ExportCollocationsChart, null );

        this.conpkFocus.SetUp( lon, lon.OntologyWindow.ConceptFilter, false, null );

        // The controls are filled from the analyser's defaults. Setting each one fires its change
        // handler, which writes the same value back to the analyser.
        m_ana = new SemanticLexicalCollocationAnalyser( m_lon.Ontology );
        this.conpkFocus.SelectedConcept = m_ana.FocusConcept;
        this.nudMaxDistance.Value = m_ana.MaxDistance;
        this.chkCrossOverSentenceBoundaries.Checked = m_ana.CrossOverSentenceBoundaries;
        this.chkIncludeNumbers.Checked = m_ana.IncludeNumbers;
        this.chkIncludeCodes.Checked = m_ana.IncludeCodes;
        this.chkIncludeUrls.Checked = m_ana.IncludeUrls;
        this.chkIsCaseSensitive.Checked = m_ana.IsCaseSensitive;

        // These labels stay blank until a successful run, which replaces the designer's
        // placeholder digits.
        this.laFocusConceptOccurrenceCount.Text = string.Empty;
        this.laCollocationCount.Text = string.Empty;
    }

    protected override string GetBaseImageName()
    {
        return "Collocation";
    }

    protected override Common.Analyser Analyser => m_ana;

    private enum SortBy
    {
        Word = 1,
        Count = 2,
        Minimum = 3,
        Average = 4,
        Maximum = 5
    }

    private SemanticLexicalCollocationAnalyser m_ana;
    private readonly BetterEnumType<SortBy> m_betSortBy = new();
    private SortBy m_sb;

    private void SetSortBy( SortBy sb )
    {
        m_sb = sb;
        this.ShowData();
    }

    internal protected override void RefreshUI()
    {
        base.RefreshUI();

        this.tsddbuSortBy.Text = "Sort by " + m_betSortBy.AllItems[m_sb].Text;
    }

    protected override string GetSecondaryParametersText()
    {
        return string.Join( "; ", this.chkCrossOverSentenceBoundaries.Checked ? "Cross over sentences" : "Stay within sentences",
            this.chkIncludeNumbers.Checked ? "Include numbers" : "Exclude numbers",
            this.chkIncludeCodes.Checked ? "Include codes" : "Exclude codes",
            this.chkIncludeUrls.Checked ? "Include URLs" : "Exclude URLs",
            this.chkIsCaseSensitive.Checked ? "Case sensitive" : "Case insensitive" );
    }

    internal protected override void ShowData()
    {
        // RefreshUI runs first so the sort caption is updated even when there are no results to
        // draw.
        this.RefreshUI();

        // While the analyser has not finished successfully, the counts and the chart are left as
        // they are.
        if( m_ana.Status != Common.AnalyserStatus.FinishedSuccess )
            return;

        this.laFocusConceptOccurrenceCount.Text = DataConversion.Int32ToTextCount( m_ana.FocusConceptOccurrenceCount );
        this.laCollocationCount.Text = DataConversion.Int32ToTextCount( m_ana.CollocationCount );

        UiUtils.ResetZoomAndScroll( this.chaMain );
        var serMinMax = this.chaMain.Series["MinMax"];
        var serAverage = this.chaMain.Series["Average"];
        // The points are cleared before the zero-count check, so a run with no collocations leaves
        // an empty chart and not the previous one.
        serMinMax.Points.Clear();
        serAverage.Points.Clear();
        if( m_ana.CollocationCount == 0 )
            return;

        foreach( var kvp in this.SortResults( m_ana.CollocationsByWord ) )
        {
            // Series are looked up by the names set in the designer. The bubble's weight is the
            // count, which the crosshair pattern shows as W.
            serMinMax.Points.AddRangePoint( kvp.Key, kvp.Value.MinimumDistance, kvp.Value.MaximumDistance );
            serAverage.Points.AddBubblePoint( kvp.Key, kvp.Value.AverageDistance, kvp.Value.CollocationCount );
        }
    }

    /// <summary>
    /// Count sorts descending; the other orders sort ascending. Ties fall through the remaining
    /// distances and then the word, so the order is always fully set. For example, under Average
    /// two words with average 2.0 and minimums 1 and 3 are listed with minimum 1 first.
    /// </summary>
    private IEnumerable<KeyValuePair<string,CollocationDistanceRecord>> SortResults( IReadOnlyDictionary<string,CollocationDistanceRecord> dic ) =>
        m_sb switch
        {
            SortBy.Word => dic.OrderBy( kvp => kvp.Key ),
            SortBy.Count => dic.OrderByDescending( kvp => kvp.Value.CollocationCount ).ThenBy( kvp => kvp.Key ),
            SortBy.Minimum => dic.OrderBy( kvp => kvp.Value.MinimumDistance ).ThenBy( kvp => kvp.Value.AverageDistance ).ThenBy( kvp => kvp.Value.MaximumDistance ).ThenBy( kvp => kvp.Key ),
            SortBy.Average => dic.OrderBy( kvp => kvp.Value.AverageDistance ).ThenBy( kvp => kvp.Value.MinimumDistance ).ThenBy( kvp => kvp.Value.MaximumDistance ).ThenBy( kvp => kvp.Key ),
            SortBy.Maximum => dic.OrderBy( kvp => kvp.Value.MaximumDistance ).ThenBy( kvp => kvp.Value.AverageDistance ).ThenBy( kvp => kvp.Value.MinimumDistance ).ThenBy( kvp => kvp.Key ),
            _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum( "sort by", m_sb )
        };

    private void ExportCollocationsData()
    {
        var sa = m_ana.ComposeCollocationsTable( 2 );
        ServiceFacade.ExportSaveText( m_lon, "Semantic/Lexical Collocations", sa );
    }

    private void ExportCollocationsChart()
    {
        ServiceFacade.ExportSaveChart( m_lon, "Semantic/Lexical Collocations", this.chaMain );
    }

    private void conpkFocus_SelectedConceptChanged( object sender, EventArgs e )
    {
        // Each handler only updates the analyser and refreshes the UI; the chart is not redrawn
        // here.
        m_ana.FocusConcept = this.conpkFocus.SelectedConcept;
        this.RefreshUI();
    }

    private void nudMaxDistance_ValueChanged( object sender, EventArgs e )
    {
        // The control's minimum is 1, so MaxDistance is never set below 1 from the page.
        m_ana.MaxDistance = Convert.ToInt32( this.nudMaxDistance.Value );
        this.RefreshUI();
    }
    private void chkCrossOverSentenceBoundaries_CheckedChanged( object sender, EventArgs e )
    {
        m_ana.CrossOverSentenceBoundaries = this.chkCrossOverSentenceBoundaries.Checked;
        this.RefreshUI();
    }

    private void chkIncludeNumbers_CheckedChanged( object sender, EventArgs e )
    {
        m_ana.IncludeNumbers = this.chkIncludeNumbers.Checked;
        this.RefreshUI();
    }

    private void chkIncludeCodes_CheckedChanged( object sender, EventArgs e )
    {
        m_ana.IncludeCodes = this.chkIncludeCodes.Checked;
        this.RefreshUI();
    }

    private void chkIncludeUrls_CheckedChanged( object sender, EventArgs e )
    {
        m_ana.IncludeUrls = this.chkIncludeUrls.Checked;
        this.RefreshUI();
    }

    private void chkIsCaseSensitive_CheckedChanged( object sender, EventArgs e )
    {
        m_ana.IsCaseSensitive = this.chkIsCaseSensitive.Checked;
        this.RefreshUI();
    }
}
