/*
 * Shows like-mindedness results for a loaded agency model. SetUp creates a LikeMindednessAnalyser
 * from that model, sizes the charts for the screen DPI and registers the exports. ShowData then
 * copies the analyser's result maps into labels, four heatmaps and three rotated charts, first for
 * speakers and then for linked agents. The two ConvertUnorderedPairSetToArrays overloads turn pair
 * sets into square matrices. Speakers are ordered by the loaded model, and agents by the default
 * context settings. m_ana is assigned only in SetUp, so SetUp must run before ShowData, Analyser
 * or any export.
 */
#nullable enable
using System.ComponentModel;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Heatmap;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.AgencyEngine.Analytics.LikeMindedness;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics;

/// <summary>
/// Like-mindedness page with two tabs. The speaker tab holds pair heatmaps and a by-speaker chart.
/// The linked-agent tab holds pair heatmaps, a by-agent chart and an intra-agent chart. Each also
/// shows overall averages with their dispersion.
/// </summary>
internal class PageAnalyserLikeMindedness : PageAnalyserAgencyModel
{
    #region Fields

    /// <summary>
    /// Unscaled chart size. SetUp multiplies it by the DPI scaling factor before applying it.
    /// </summary>
    private readonly static Size km_szChart = new (400, 300);

    /// <summary>
    /// This is set only in SetUp; the null! only silences the nullable warning until then.
    /// </summary>
    private LikeMindednessAnalyser m_ana = null!;

    #endregion

    public PageAnalyserLikeMindedness()
    {
        // InitializeComponent has to run first. It creates hmSpeakersPairCommonAdherences, which
        // is null until then, and it also places tabMain inside the inherited paResults panel.
        InitializeComponent();

        // The first speaker heatmap receives focus when the page is shown.
        FocusOnShown = hmSpeakersPairCommonAdherences;
    }

    /// <summary>
    /// The base overload gets laym before any other step. m_laym is read only on the last line,
    /// where the analyser is built. The export handlers are registered earlier, but they read m_ana
    /// only when they are invoked.
    /// </summary>
    internal override void SetUp(LoadedAgencyModel laym)
    {
        SetUp(laym, "Like-Mindedness Analytics", true, false);

        // The four heatmaps are shown without axis titles.
        UiUtils.SetUp(hmSpeakersPairCommonAdherences, false);
        UiUtils.SetUp(hmSpeakersPairAgreementFactor, false);
        UiUtils.SetUp(hmLinkedAgentsPairCommonAdherences, false);
        UiUtils.SetUp(hmLinkedAgentsPairAgreementFactor, false);

        // Export entries appear in the order they are added here. Each separator splits speaker
        // data, speaker charts, agent data and agent charts.
        AddExportCommand("Speaker Position Adherences Data", null, ExportSpeakerPositionAdherencesData);
        AddExportCommand("Speaker Pair Like-Mindedness Data", null, ExportSpeakerPairLikeMindednessData);
        AddExportCommand("By Speaker Like-Mindedness Data", null, ExportSpeakerBySpeakerLikeMindednessData);
        AddExportSeparator();
        AddExportCommand("Speaker Pair Position Adherences Chart", null, ExportSpeakerPairPositionAdherencesChart);
        AddExportCommand("Speaker Pair Agreement Factor Chart", null, ExportSpeakerPairAgreementFactorChart);
        AddExportCommand("By Speaker Chart", null, ExportSpeakerBySpeakerChart);
        AddExportSeparator();
        AddExportCommand("Agent Position Adherences Data", null, ExportAgentPositionAdherencesData);
        AddExportCommand("Agent Pair Like-Mindedness Data", null, ExportAgentPairLikeMindednessData);
        AddExportCommand("By Agent Like-Mindedness Data", null, ExportAgentByAgentLikeMindednessData);
        AddExportCommand("Intra-Agent Speaker Like-Mindedness Data", null, ExportIntraAgentSpeakerLikeMindednessData);
        AddExportSeparator();
        AddExportCommand("Agent Pair Position Adherences Chart", null, ExportAgentPairPositionAdherencesChart);
        AddExportCommand("Agent Pair Agreement Factor Chart", null, ExportAgentPairAgreementFactorChart);
        AddExportCommand("By Agent Chart", null, ExportAgentByAgentChart);
        AddExportCommand("Intra-Agent Speaker Like-Mindedness Chart", null, ExportIntraAgentSpeakerLikeMindednessChart);

        // These clear the designer's placeholder text ("23.89 %") so no made-up figure shows
        // before ShowData fills them.
        laInterSpeakerCommonAdherences.Text = string.Empty;
        laInterSpeakerCommonAdherencesDispersion.Text = string.Empty;
        laInterSpeakerAgreementFactor.Text = string.Empty;
        laInterSpeakerAgreementFactorDispersion.Text = string.Empty;
        laInterAgentCommonAdherences.Text = string.Empty;
        laInterAgentCommonAdherencesDispersion.Text = string.Empty;
        laInterAgentAgreementFactor.Text = string.Empty;
        laInterAgentAgreementFactorDispersion.Text = string.Empty;

        // The base chart size is multiplied by the scaling for this control's DPI. For example, a
        // factor of 1.5 turns 400 × 300 into 600 × 450.
        var dpisc = new DpiScaler(0, DeviceDpi);
        // TransformScaling is converted to float so it can scale the SizeF components. ToSize then
        // drops any fractional part rather than rounding it. A factor of 1.25 gives an exact 500 ×
        // 375.
        var sz = new SizeF(km_szChart.Width * Convert.ToSingle(dpisc.TransformScaling), km_szChart.Height * Convert.ToSingle(dpisc.TransformScaling)).ToSize();

        // All seven chart controls get the same size so the flow panels lay them out on an even
        // grid.
        hmSpeakersPairCommonAdherences.Size = sz;
        hmSpeakersPairAgreementFactor.Size = sz;
        chaSpeakerBySpeaker.Size = sz;
        hmLinkedAgentsPairCommonAdherences.Size = sz;
        hmLinkedAgentsPairAgreementFactor.Size = sz;
        chaLinkedAgentsByAgent.Size = sz;
        chaIntraAgents.Size = sz;

        // The analyser is built from the model passed to SetUp. Until this runs, m_ana is null,
        // and ShowData, Analyser and the exports must not be called.
        m_ana = new LikeMindednessAnalyser(m_laym.AgencyModel);
    }

    /// <summary>
    /// This property hands m_ana to the base page, so the base page gets null here until SetUp has
    /// assigned the field.
    /// </summary>
    protected override Common.Analyser Analyser => m_ana;

    /// <summary>
    /// The page is redrawn from the analyser's current results. The steps are labels, then
    /// heatmaps, then by-element charts, first for speakers and then for agents.
    /// </summary>
    protected internal override void ShowData()
    {
        // Runs before the status check, so the common page state updates even when there are no
        // results.
        RefreshUI();

        // Only an Available analyser has its result maps read below; in any other status nothing
        // is redrawn and the earlier contents are left in place.
        if (m_ana.Status != AnalyserStatus.FinishedSuccess)
        {
            // This early return also skips the labels. If no run has succeeded yet, they keep the
            // empty text that SetUp gave them.
            return;
        }

        // Speaker-related: Inter-element scalars and pair relations:
        laInterSpeakerCommonAdherences.Text = DataConversion.DoubleToTextPercent(m_ana.InterSpeakerLikeMindedness.CommonAdherencesRelative);
        // The four scalar labels take their values straight from the analyser. They are not
        // rounded to 4 places the way the heatmap cells are.
        laInterSpeakerCommonAdherencesDispersion.Text = DataConversion.DoubleToTextPercent(m_ana.InterSpeakerLikeMindednessDispersion.CommonAdherencesDispersion);
        laInterSpeakerAgreementFactor.Text = DataConversion.DoubleToTextPercent(m_ana.InterSpeakerLikeMindedness.AgreementFactor);
        laInterSpeakerAgreementFactorDispersion.Text = DataConversion.DoubleToTextPercent(m_ana.InterSpeakerLikeMindednessDispersion.AgreementFactorDispersion);

        // Zoom is reset before the adapter is replaced, so the new matrix opens at full extent.
        hmSpeakersPairCommonAdherences.ResetZoom();
        hmSpeakersPairAgreementFactor.ResetZoom();
        (var speakers, var _, var arrPairCommonAdherences, var arrPairAgreementFactor) = ConvertUnorderedPairSetToArrays(m_ana.SpeakerPairLikeMindedness);
        var sourceAdapterPairCommonAdherences = new HeatmapMatrixAdapter { XArguments = speakers, YArguments = speakers, Values = arrPairCommonAdherences };
        var sourceAdapterPairAgreementFactor = new HeatmapMatrixAdapter { XArguments = speakers, YArguments = speakers, Values = arrPairAgreementFactor };
        // Fresh adapters are built on every call instead of editing the previous ones. Each
        // assignment swaps in the latest matrix.
        hmSpeakersPairCommonAdherences.DataAdapter = sourceAdapterPairCommonAdherences;
        hmSpeakersPairAgreementFactor.DataAdapter = sourceAdapterPairAgreementFactor;

        // Speaker-related: By-element series:
        UiUtils.ResetZoomAndScroll(chaSpeakerBySpeaker);

        // The by-speaker chart is rotated with its argument axis reversed, so the first speaker in
        // this sorted order appears at the top.
        var lstRecRecord = from sp in m_laym.SortAgencyModelElements(m_ana.SpeakerAverageLikeMindedness.Keys).Cast<Speaker>()
                           select new KeyValuePair<Speaker, LikeMindednessRecord>(sp, m_ana.SpeakerAverageLikeMindedness[sp]);

        ((XYDiagram)chaSpeakerBySpeaker.Diagram).AxisY.ConstantLines.Clear();

        // These names must match the Series.Name values set in the designer exactly.
        var seriesCommonAdherences = chaSpeakerBySpeaker.Series["Average Common Adherences"];
        var seriesAgreementFactor = chaSpeakerBySpeaker.Series["Average Agreement Factor"];
        var seriesCommonAdherencesDispersion = chaSpeakerBySpeaker.Series["Common Adherences Dispersion"];
        var seriesAgreementFactorDispersion = chaSpeakerBySpeaker.Series["Agreement Factor Dispersion"];
        // The points are cleared on every pass. ShowData can run many times on the same chart, and
        // AddPoint would otherwise append new points to the old results.
        seriesCommonAdherences.Points.Clear();
        seriesAgreementFactor.Points.Clear();
        seriesCommonAdherencesDispersion.Points.Clear();
        seriesAgreementFactorDispersion.Points.Clear();
        // Each speaker adds one point to each of the four series, all with the same caption as
        // argument. This keeps the four values for a speaker together on the qualitative axis.
        foreach (var kvp in lstRecRecord)
        {
            // The caption comes from AgencyModelElementToDisplay, the same call the speaker matrix
            // conversion uses. So the bars and the heatmap axes name each speaker by the same
            // text.
            var sSpeakerCaption = m_laym.AgencyModelElementToDisplay(kvp.Key);
            // The dispersion map is indexed with every key of the averages map, so it must hold
            // the same speakers.
            var dsp = m_ana.SpeakerLikeMindednessDispersion[kvp.Key];

            // Averages and dispersions go into separate series. In the designer, the two
            // dispersion series use point views, while the two averages keep the default series
            // view.
            seriesCommonAdherences.Points.AddPoint(sSpeakerCaption, kvp.Value.CommonAdherencesRelative);
            seriesAgreementFactor.Points.AddPoint(sSpeakerCaption, kvp.Value.AgreementFactor);
            seriesCommonAdherencesDispersion.Points.AddPoint(sSpeakerCaption, dsp.CommonAdherencesDispersion);
            seriesAgreementFactorDispersion.Points.AddPoint(sSpeakerCaption, dsp.AgreementFactorDispersion);
        }

        // These lines are added only after the diagram's Y-axis constant lines were cleared above,
        // so repeated ShowData calls do not stack up old reference lines. Each line is drawn at an
        // overall inter-speaker figure, not a per-speaker one.
        AddAveragesConstantLine(chaSpeakerBySpeaker, seriesCommonAdherences, "Average Common Adherences", m_ana.InterSpeakerLikeMindedness.CommonAdherencesRelative);
        AddAveragesConstantLine(chaSpeakerBySpeaker, seriesAgreementFactor, "Average Agreement Factor", m_ana.InterSpeakerLikeMindedness.AgreementFactor);
        AddAveragesConstantLine(chaSpeakerBySpeaker, seriesCommonAdherencesDispersion, "Common Adherences Dispersion", m_ana.InterSpeakerLikeMindednessDispersion.CommonAdherencesDispersion);
        AddAveragesConstantLine(chaSpeakerBySpeaker, seriesAgreementFactorDispersion, "Agreement Factor Dispersion", m_ana.InterSpeakerLikeMindednessDispersion.AgreementFactorDispersion);


        // Agent-related: Inter-element scalars and pair relations:
        laInterAgentCommonAdherences.Text = DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeMindedness.CommonAdherencesRelative);
        laInterAgentCommonAdherencesDispersion.Text = DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeMindednessDispersion.CommonAdherencesDispersion);
        laInterAgentAgreementFactor.Text = DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeMindedness.AgreementFactor);
        laInterAgentAgreementFactorDispersion.Text = DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeMindednessDispersion.AgreementFactorDispersion);

        // Zoom is reset before the new agent matrices are attached.
        hmLinkedAgentsPairCommonAdherences.ResetZoom();
        hmLinkedAgentsPairAgreementFactor.ResetZoom();
        (var agents, var _, var arrAgentPairCommonAdherences, var arrAgentPairAgreementFactor) = ConvertUnorderedPairSetToArrays(m_ana.LinkedAgentPairLikeMindedness);
        var agentAdapterPairCommonAdherences = new HeatmapMatrixAdapter { XArguments = agents, YArguments = agents, Values = arrAgentPairCommonAdherences };
        var agentAdapterPairAgreementFactor = new HeatmapMatrixAdapter { XArguments = agents, YArguments = agents, Values = arrAgentPairAgreementFactor };
        hmLinkedAgentsPairCommonAdherences.DataAdapter = agentAdapterPairCommonAdherences;
        hmLinkedAgentsPairAgreementFactor.DataAdapter = agentAdapterPairAgreementFactor;

        // Agent-related: By-element series:
        UiUtils.ResetZoomAndScroll(chaLinkedAgentsByAgent);

        // The sort uses the default context's ViewBy setting, so the order follows that setting
        // and matches the agent heatmaps.
        var lstAgentRecRecord = from ag in UiUtils.SortAgents(m_ana.LinkedAgentAverageLikeMindedness.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy)
                                select new KeyValuePair<Agent, LikeMindednessRecord>(ag, m_ana.LinkedAgentAverageLikeMindedness[ag]);

        ((XYDiagram)chaLinkedAgentsByAgent.Diagram).AxisY.ConstantLines.Clear();

        // These names repeat the ones used on the speaker chart. Each chart defines its own four
        // series in the designer under these same names, so a rename has to be made on every chart
        // and here.
        var seriesAverageCommonAdherences = chaLinkedAgentsByAgent.Series["Average Common Adherences"];
        var seriesAverageAgreementFactor = chaLinkedAgentsByAgent.Series["Average Agreement Factor"];
        var seriesAgentCommonAdherencesDispersion = chaLinkedAgentsByAgent.Series["Common Adherences Dispersion"];
        var seriesAgentAgreementFactorDispersion = chaLinkedAgentsByAgent.Series["Agreement Factor Dispersion"];
        seriesAverageCommonAdherences.Points.Clear();
        seriesAverageAgreementFactor.Points.Clear();
        seriesAgentCommonAdherencesDispersion.Points.Clear();
        seriesAgentAgreementFactorDispersion.Points.Clear();
        foreach (var kvp in lstAgentRecRecord)
        {
            // Captions come from AgentToDisplay with the same default-context settings the agent
            // matrix conversion uses. So a bar and its heatmap row carry the same text.
            var sSpeakerCaption = UiUtils.AgentToDisplay(kvp.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true);
            // The dispersion map must hold every agent present in the averages map.
            var dsp = m_ana.LinkedAgentLikeMindednessDispersion[kvp.Key];

            seriesAverageCommonAdherences.Points.AddPoint(sSpeakerCaption, kvp.Value.CommonAdherencesRelative);
            seriesAverageAgreementFactor.Points.AddPoint(sSpeakerCaption, kvp.Value.AgreementFactor);
            seriesAgentCommonAdherencesDispersion.Points.AddPoint(sSpeakerCaption, dsp.CommonAdherencesDispersion);
            seriesAgentAgreementFactorDispersion.Points.AddPoint(sSpeakerCaption, dsp.AgreementFactorDispersion);
        }

        // The by-agent reference lines use the inter-agent overall figures and their dispersions,
        // one line per series.
        AddAveragesConstantLine(chaLinkedAgentsByAgent, seriesAverageCommonAdherences, "Average Common Adherences", m_ana.InterAgentLikeMindedness.CommonAdherencesRelative);
        AddAveragesConstantLine(chaLinkedAgentsByAgent, seriesAverageAgreementFactor, "Average Agreement Factor", m_ana.InterAgentLikeMindedness.AgreementFactor);
        AddAveragesConstantLine(chaLinkedAgentsByAgent, seriesAgentCommonAdherencesDispersion, "Common Adherences Dispersion", m_ana.InterAgentLikeMindednessDispersion.CommonAdherencesDispersion);
        AddAveragesConstantLine(chaLinkedAgentsByAgent, seriesAgentAgreementFactorDispersion, "Agreement Factor Dispersion", m_ana.InterAgentLikeMindednessDispersion.AgreementFactorDispersion);

        // Agent-related: Intra-Agent Speaker Like-Mindedness:

        UiUtils.ResetZoomAndScroll(chaIntraAgents);

        // These agents are taken from the keys of IntraAgentSpeakerLikeMindedness, not from the
        // by-agent averages. They are sorted with the same ViewBy setting.
        var lstIntraRecRecord = from ag in UiUtils.SortAgents(m_ana.IntraAgentSpeakerLikeMindedness.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy)
                                select new KeyValuePair<Agent, LikeMindednessRecord>(ag, m_ana.IntraAgentSpeakerLikeMindedness[ag]);

        ((XYDiagram)chaIntraAgents.Diagram).AxisY.ConstantLines.Clear();

        var seriesIntraAverageCommonAdherences = chaIntraAgents.Series["Average Common Adherences"];
        var seriesIntraAverageAgreementFactor = chaIntraAgents.Series["Average Agreement Factor"];
        var seriesIntraCommonAdherencesDispersion = chaIntraAgents.Series["Common Adherences Dispersion"];
        var seriesIntraAgreementFactorDispersion = chaIntraAgents.Series["Agreement Factor Dispersion"];
        seriesIntraAverageCommonAdherences.Points.Clear();
        seriesIntraAverageAgreementFactor.Points.Clear();
        seriesIntraCommonAdherencesDispersion.Points.Clear();
        seriesIntraAgreementFactorDispersion.Points.Clear();
        foreach (var kvp in lstIntraRecRecord)
        {
            var sSpeakerCaption = UiUtils.AgentToDisplay(kvp.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true);
            // The intra-agent dispersion map must hold every agent present in
            // IntraAgentSpeakerLikeMindedness.
            var dsp = m_ana.IntraAgentSpeakerLikeMindednessDispersion[kvp.Key];

            seriesIntraAverageCommonAdherences.Points.AddPoint(sSpeakerCaption, kvp.Value.CommonAdherencesRelative);
            seriesIntraAverageAgreementFactor.Points.AddPoint(sSpeakerCaption, kvp.Value.AgreementFactor);
            seriesIntraCommonAdherencesDispersion.Points.AddPoint(sSpeakerCaption, dsp.CommonAdherencesDispersion);
            seriesIntraAgreementFactorDispersion.Points.AddPoint(sSpeakerCaption, dsp.AgreementFactorDispersion);
        }

        // These reference lines are drawn at the inter-agent overall figures, the same values used
        // for the by-agent chart, not at values taken from the intra-agent maps.
        AddAveragesConstantLine(chaIntraAgents, seriesIntraAverageCommonAdherences, "Average Common Adherences", m_ana.InterAgentLikeMindedness.CommonAdherencesRelative);
        AddAveragesConstantLine(chaIntraAgents, seriesIntraAverageAgreementFactor, "Average Agreement Factor", m_ana.InterAgentLikeMindedness.AgreementFactor);
        AddAveragesConstantLine(chaIntraAgents, seriesIntraCommonAdherencesDispersion, "Common Adherences Dispersion", m_ana.InterAgentLikeMindednessDispersion.CommonAdherencesDispersion);
        AddAveragesConstantLine(chaIntraAgents, seriesIntraAgreementFactorDispersion, "Agreement Factor Dispersion", m_ana.InterAgentLikeMindednessDispersion.AgreementFactorDispersion);
    }

    /// <summary>
    /// Turns the speaker pair set into sorted captions plus two square matrices, one for common
    /// adherences and one for agreement factor.
    /// </summary>
    private (IReadOnlyList<string> lstSymmetricArguments, IReadOnlyList<string> lstAsymmetricArguments, double[,] arrDependentCommonAdherences, double[,] arrDependentAgreementFactor) ConvertUnorderedPairSetToArrays(UnorderedPairSet<Speaker, LikeMindednessRecord> upsetData)
    {
        IReadOnlyList<string> arguments;

        // The matrix is sized from the key count, but it is filled by walking the sorted sequence.
        // The sort must yield each key exactly once, or an index runs past the bounds or a row
        // stays at 0.
        var arrCommonAdherencesValues = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];
        // For n speakers, both matrices are n × n. With no keys they are 0 × 0, the loops below do
        // nothing, and the heatmaps get empty argument lists.
        var arrAgreementFactorValues = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];
        var speakers = m_laym.SortAgencyModelElements(upsetData.Keys).Cast<Speaker>();

        List<string> lstArguments = [];
        // The labels and the matrix rows and columns come from the same sorted sequence, so label
        // k names row k and column k. Changing the order in one place alone would mislabel cells.
        lstArguments.AddRange(speakers.Select(sp => m_laym.AgencyModelElementToDisplay(sp)));
        // AsReadOnly wraps the caption list, so the adapters get a view that cannot be added to
        // through this reference.
        arguments = lstArguments.AsReadOnly();

        // i indexes the outer (horizontal) speaker and j the inner one, and j restarts at 0 for
        // every row. For sorted speakers A, B, C, cell [0, 2] holds the A–C record, [2, 0] holds
        // the C–A lookup, and [1, 1] holds B's self-pair lookup.
        int i = 0;
        foreach (var spHor in speakers)
        {
            int j = 0;
            foreach (var spVer in speakers)
            {
                // The set is keyed by unordered pairs, so [a, b] and [b, a] give the same record
                // and the matrix comes out symmetric. The diagonal cell asks for a speaker paired
                // with itself and is NaN if the set holds no such pair.
                var realPair = upsetData[spHor, spVer];
                // A missing pair becomes NaN rather than 0, so an absent relation is not shown as
                // 0 %. Values are rounded to 4 places to match the "{V:0.00%}" label and tooltip
                // patterns: 0.238949 becomes 0.2389 and shows as "23.89 %".
                arrCommonAdherencesValues[i, j] = realPair == null ? double.NaN : Math.Round(realPair.CommonAdherencesRelative, 4);
                arrAgreementFactorValues[i, j] = realPair == null ? double.NaN : Math.Round(realPair.AgreementFactor, 4);
                j += 1;
            };
            i += 1;
        };
        // The same list is returned for both argument slots because the heatmap is square.
        // ShowData uses it for both X and Y and discards the second slot.
        return new (arguments, arguments, arrCommonAdherencesValues, arrAgreementFactorValues);
    }

    /// <summary>
    /// The agent counterpart of the speaker conversion. Order and captions come from the app
    /// settings instead of the loaded model.
    /// </summary>
    private static (IReadOnlyList<string> lstSymmetricArguments, IReadOnlyList<string> lstAsymmetricArguments, double[,] arrDependentCommonAdherences, double[,] arrDependentAgreementFactor) ConvertUnorderedPairSetToArrays(UnorderedPairSet<Agent, LikeMindednessRecord> upsetData)
    {
        IReadOnlyList<string> arguments;

        // This is sized the same way as the speaker overload. Two agents give 2 × 2 arrays of four
        // cells, two of them on the diagonal.
        var arrCommonAdherencesValues = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];
        var arrAgreementFactorValues = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];
        // This uses the same ordering and captions as the by-agent charts, so an agent sits in the
        // same position on every chart of the tab.
        var agents = UiUtils.SortAgents(upsetData.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy);

        List<string> lstArguments = [];
        // ShowIdentifiers comes from the default context, and the final true is passed exactly as
        // in ShowData, so chart captions and heatmap captions agree.
        lstArguments.AddRange(agents.Select(ag => UiUtils.AgentToDisplay(ag, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true)));
        arguments = lstArguments.AsReadOnly();

        int i = 0;
        foreach (var agHor in agents)
        {
            int j = 0;
            foreach (var agVer in agents)
            {
                // A null result means the set has no record for this pair. The two lines below
                // turn that into NaN in both matrices.
                var realPair = upsetData[agHor, agVer];
                // Same rule as the speaker version: a missing pair is NaN, and values are rounded
                // to 4 places to suit the two-decimal percent labels.
                arrCommonAdherencesValues[i, j] = realPair == null ? double.NaN : Math.Round(realPair.CommonAdherencesRelative, 4);
                arrAgreementFactorValues[i, j] = realPair == null ? double.NaN : Math.Round(realPair.AgreementFactor, 4);
                j += 1;
            };
            i += 1;
        };
        return new (arguments, arguments, arrCommonAdherencesValues, arrAgreementFactorValues);
    }

    /// <summary>
    /// Draws a horizontal reference line at an overall figure for one series. It is left out of the
    /// legend, and its title uses the system info-text colour.
    /// </summary>
    private static void AddAveragesConstantLine(ChartControl cha, Series se, string strName, double dValue)
    {
        // The line takes the palette colour at the series' index, so it matches its series.
        // Reordering the designer series changes which colour each line gets.
        ConstantLine cl = new (strName, dValue)
        {
            ShowInLegend = false,
            Color = cha.PaletteRepository[cha.PaletteName][cha.Series.IndexOf(se)].Color
        };
        // The title uses InfoText, the system colour for tooltip text, so it follows the Windows
        // colour scheme and not the line colour. The line is then added to the Y axis of the
        // series' view, which is the axis ShowData clears through the diagram before calling here.
        cl.Title.TextColor = Color.FromKnownColor(KnownColor.InfoText);
        ((XYDiagramSeriesViewBase)se.View).AxisY.ConstantLines.Add(cl);
    }

    /// <summary>
    /// Every chart control is resized together so they keep equal sizes.
    /// </summary>
    protected override void MakeChartsLarger()
    {
        // Each of the seven controls is listed by hand. A chart added in the designer must also be
        // added here and in MakeChartsSmaller, or it keeps its size while the others change.
        UiUtils.MakeLarger(hmSpeakersPairCommonAdherences);
        UiUtils.MakeLarger(hmSpeakersPairAgreementFactor);
        UiUtils.MakeLarger(chaSpeakerBySpeaker);
        UiUtils.MakeLarger(hmLinkedAgentsPairCommonAdherences);
        UiUtils.MakeLarger(hmLinkedAgentsPairAgreementFactor);
        UiUtils.MakeLarger(chaLinkedAgentsByAgent);
        UiUtils.MakeLarger(chaIntraAgents);
    }

    /// <summary>
    /// Every chart control is shrunk together, the counterpart of MakeChartsLarger.
    /// </summary>
    protected override void MakeChartsSmaller()
    {
        // These are the same seven controls in the same order as MakeChartsLarger, so a larger
        // step followed by a smaller step treats every chart alike.
        UiUtils.MakeSmaller(hmSpeakersPairCommonAdherences);
        UiUtils.MakeSmaller(hmSpeakersPairAgreementFactor);
        UiUtils.MakeSmaller(chaSpeakerBySpeaker);
        UiUtils.MakeSmaller(hmLinkedAgentsPairCommonAdherences);
        UiUtils.MakeSmaller(hmLinkedAgentsPairAgreementFactor);
        UiUtils.MakeSmaller(chaLinkedAgentsByAgent);
        UiUtils.MakeSmaller(chaIntraAgents);
    }

    #region UI Exporting

    /// <summary>
    /// The data exports compose their tables from the analyser, so they do not depend on what the
    /// charts currently show.
    /// </summary>
    private void ExportSpeakerPositionAdherencesData()
    {
        // Each data export follows the same two steps. It composes a table string from m_ana, then
        // passes it to ExportSaveText together with m_laym and a caption.
        string sTable = m_ana.ComposeSpeakerPositionAdherencesTable();
        ServiceFacade.ExportSaveText(m_laym, "Like-Mindedness, Speaker Position Adherences", sTable);
    }

    private void ExportSpeakerPairLikeMindednessData()
    {
        string sTable = m_ana.ComposeSpeakerPairLikeMindednessTable();
        ServiceFacade.ExportSaveText(m_laym, "Like-Mindedness, Speaker Pairs", sTable);
    }

    private void ExportSpeakerBySpeakerLikeMindednessData()
    {
        string sTable = m_ana.ComposeSpeakerAverageLikeMindednessTable();
        ServiceFacade.ExportSaveText(m_laym, "Like-Mindedness, By Speaker", sTable);
    }

    /// <summary>
    /// The chart exports save the control as it is currently displayed, which reflects the last
    /// ShowData call.
    /// </summary>
    private void ExportSpeakerPairPositionAdherencesChart() => ServiceFacade.ExportSaveChart(m_laym, "Like-Mindedness, Speaker Position Adherences", hmSpeakersPairCommonAdherences);

    private void ExportSpeakerPairAgreementFactorChart() => ServiceFacade.ExportSaveChart(m_laym, "Like-Mindedness, Speaker Agreement Factor", hmSpeakersPairAgreementFactor);

    private void ExportSpeakerBySpeakerChart() => ServiceFacade.ExportSaveChart(m_laym, "Like-Mindedness, By Speaker", chaSpeakerBySpeaker);

    private void ExportAgentPositionAdherencesData()
    {
        string sTable = m_ana.ComposeLinkedAgentPositionAdherencesTable();
        ServiceFacade.ExportSaveText(m_laym, "Like-Mindedness, Linked Agent Position Adherences", sTable);
    }

    private void ExportAgentPairLikeMindednessData()
    {
        string sTable = m_ana.ComposeLinkedAgentPairLikeMindednessTable();
        ServiceFacade.ExportSaveText(m_laym, "Like-Mindedness, Linked Agent Pairs", sTable);
    }

    private void ExportAgentByAgentLikeMindednessData()
    {
        string sTable = m_ana.ComposeLinkedAgentAverageLikeMindednessTable();
        ServiceFacade.ExportSaveText(m_laym, "Like-Mindedness, By Linked Agent", sTable);
    }

    private void ExportIntraAgentSpeakerLikeMindednessData()
    {
        string sTable = m_ana.ComposeIntraAgentSpeakerLikeMindednessTable();
        ServiceFacade.ExportSaveText(m_laym, "Like-Mindedness, Intra-Agent Speaker Average", sTable);
    }

    /// <summary>
    /// The agent chart exports mirror the speaker ones. Each passes one control from the
    /// linked-agent tab, and the intra-agent chart is exported on its own.
    /// </summary>
    private void ExportAgentPairPositionAdherencesChart() => ServiceFacade.ExportSaveChart(m_laym, "Like-Mindedness, Linked Agent Position Adherences", hmLinkedAgentsPairCommonAdherences);

    private void ExportAgentPairAgreementFactorChart() => ServiceFacade.ExportSaveChart(m_laym, "Like-Mindedness, Linked Agent Agreement Factor", hmLinkedAgentsPairAgreementFactor);

    private void ExportAgentByAgentChart() => ServiceFacade.ExportSaveChart(m_laym, "Like-Mindedness, By Linked Agent", chaLinkedAgentsByAgent);

    private void ExportIntraAgentSpeakerLikeMindednessChart() => ServiceFacade.ExportSaveChart(m_laym, "Like-Mindedness, Intra-Agent Speaker Averages", chaIntraAgents);

    #endregion

    #region Windows Form Designer generated code

#nullable disable
    /// <summary>
    /// InitializeComponent never assigns this, so it stays null here, and the null check in Dispose
    /// skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// This holds the Speakers and Linked Agents pages. InitializeComponent docks it to fill the
    /// inherited paResults panel.
    /// </summary>
    private System.Windows.Forms.TabControl tabMain;
    private System.Windows.Forms.TabPage tapSpeakers;
    private System.Windows.Forms.Panel paSpeakers;
    private System.Windows.Forms.Label laInterSpeakerCommonAdherencesDispersion;
    private System.Windows.Forms.Label laInterSpeakerCommonAdherences;
    private System.Windows.Forms.Label laInterSpeakerAgreementFactorDispersion;
    private System.Windows.Forms.Label laInterSpeakerAgreementFactor;
    /// <summary>
    /// The numbered labels hold fixed captions such as "Dispersion:". Only the labels whose names
    /// start with laInter are rewritten at run time, by SetUp and ShowData.
    /// </summary>
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// This flow panel wraps the three speaker charts. Its AutoScroll setting lets it scroll once
    /// enlarged charts no longer fit inside the tab.
    /// </summary>
    private System.Windows.Forms.FlowLayoutPanel flpSpeakers;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmSpeakersPairCommonAdherences;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmSpeakersPairAgreementFactor;
    private DevExpress.XtraCharts.ChartControl chaSpeakerBySpeaker;
    private System.Windows.Forms.TabPage tapLinkedAgents;
    private System.Windows.Forms.Panel paLinkedAgents;
    private System.Windows.Forms.Label laInterAgentCommonAdherencesDispersion;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label laInterAgentCommonAdherences;
    private System.Windows.Forms.Label laInterAgentAgreementFactorDispersion;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label laInterAgentAgreementFactor;
    private System.Windows.Forms.Label label3;
    /// <summary>
    /// This panel holds four controls, so at the designer size of 200 × 200 the intra-agent chart
    /// starts a second row.
    /// </summary>
    private System.Windows.Forms.FlowLayoutPanel flpLinkedAgents;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedAgentsPairCommonAdherences;
    private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedAgentsPairAgreementFactor;
    private DevExpress.XtraCharts.ChartControl chaLinkedAgentsByAgent;
    private DevExpress.XtraCharts.ChartControl chaIntraAgents;
#nullable restore

    protected override void Dispose(bool disposing)
    {
        // Only the designer container is disposed here; the base class handles the rest.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // base.Dispose runs whether disposing is true or false, after the container has been
        // disposed in the first case.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds both tabs and places tabMain inside the inherited paResults panel. It also sets the
    /// chart details that ShowData depends on: the series names it looks up, the {V:0.00%} label
    /// and axis patterns, and the rotated diagrams with reversed argument axes. The 200 × 200 sizes
    /// and the "23.89 %" label texts set here are replaced later by SetUp.
    /// </summary>
    private void InitializeComponent()
    {
        DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle1 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
        DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle2 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
        DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
        DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
        DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.PointSeriesView pointSeriesView2 = new DevExpress.XtraCharts.PointSeriesView();
        DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
        DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle3 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
        DevExpress.XtraCharts.Heatmap.HeatmapTitle heatmapTitle4 = new DevExpress.XtraCharts.Heatmap.HeatmapTitle();
        DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
        DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.Series series7 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.PointSeriesView pointSeriesView3 = new DevExpress.XtraCharts.PointSeriesView();
        DevExpress.XtraCharts.Series series8 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.PointSeriesView pointSeriesView4 = new DevExpress.XtraCharts.PointSeriesView();
        DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
        DevExpress.XtraCharts.XYDiagram xyDiagram3 = new DevExpress.XtraCharts.XYDiagram();
        DevExpress.XtraCharts.Series series9 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.Series series10 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.Series series11 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.PointSeriesView pointSeriesView5 = new DevExpress.XtraCharts.PointSeriesView();
        DevExpress.XtraCharts.Series series12 = new DevExpress.XtraCharts.Series();
        DevExpress.XtraCharts.PointSeriesView pointSeriesView6 = new DevExpress.XtraCharts.PointSeriesView();
        DevExpress.XtraCharts.ChartTitle chartTitle3 = new DevExpress.XtraCharts.ChartTitle();
        tabMain = new System.Windows.Forms.TabControl();
        tapSpeakers = new System.Windows.Forms.TabPage();
        paSpeakers = new System.Windows.Forms.Panel();
        laInterSpeakerCommonAdherencesDispersion = new System.Windows.Forms.Label();
        laInterSpeakerCommonAdherences = new System.Windows.Forms.Label();
        laInterSpeakerAgreementFactorDispersion = new System.Windows.Forms.Label();
        laInterSpeakerAgreementFactor = new System.Windows.Forms.Label();
        label6 = new System.Windows.Forms.Label();
        label4 = new System.Windows.Forms.Label();
        label2 = new System.Windows.Forms.Label();
        label1 = new System.Windows.Forms.Label();
        flpSpeakers = new System.Windows.Forms.FlowLayoutPanel();
        hmSpeakersPairCommonAdherences = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
        hmSpeakersPairAgreementFactor = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
        chaSpeakerBySpeaker = new DevExpress.XtraCharts.ChartControl();
        tapLinkedAgents = new System.Windows.Forms.TabPage();
        paLinkedAgents = new System.Windows.Forms.Panel();
        laInterAgentCommonAdherencesDispersion = new System.Windows.Forms.Label();
        label9 = new System.Windows.Forms.Label();
        laInterAgentCommonAdherences = new System.Windows.Forms.Label();
        laInterAgentAgreementFactorDispersion = new System.Windows.Forms.Label();
        label5 = new System.Windows.Forms.Label();
        label7 = new System.Windows.Forms.Label();
        laInterAgentAgreementFactor = new System.Windows.Forms.Label();
        label3 = new System.Windows.Forms.Label();
        flpLinkedAgents = new System.Windows.Forms.FlowLayoutPanel();
        hmLinkedAgentsPairCommonAdherences = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
        hmLinkedAgentsPairAgreementFactor = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
        chaLinkedAgentsByAgent = new DevExpress.XtraCharts.ChartControl();
        chaIntraAgents = new DevExpress.XtraCharts.ChartControl();
        ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
        paResults.SuspendLayout();
        tabMain.SuspendLayout();
        tapSpeakers.SuspendLayout();
        paSpeakers.SuspendLayout();
        flpSpeakers.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)chaSpeakerBySpeaker).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pointSeriesView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pointSeriesView2).BeginInit();
        tapLinkedAgents.SuspendLayout();
        paLinkedAgents.SuspendLayout();
        flpLinkedAgents.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)chaLinkedAgentsByAgent).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xyDiagram2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pointSeriesView3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series8).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pointSeriesView4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chaIntraAgents).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xyDiagram3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series9).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series10).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series11).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pointSeriesView5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)series12).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pointSeriesView6).BeginInit();
        SuspendLayout();
        // 
        // paResults
        // 
        paResults.Controls.Add(tabMain);
        paResults.Controls.SetChildIndex(tabMain, 0);
        paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
        // 
        // tabMain
        // 
        tabMain.Controls.Add(tapSpeakers);
        tabMain.Controls.Add(tapLinkedAgents);
        tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tabMain.Location = new System.Drawing.Point(0, 0);
        tabMain.Name = "tabMain";
        tabMain.SelectedIndex = 0;
        tabMain.Size = new System.Drawing.Size(794, 515);
        tabMain.TabIndex = 1;
        // 
        // tapSpeakers
        // 
        tapSpeakers.Controls.Add(paSpeakers);
        tapSpeakers.Location = new System.Drawing.Point(4, 24);
        tapSpeakers.Name = "tapSpeakers";
        tapSpeakers.Padding = new System.Windows.Forms.Padding(3);
        tapSpeakers.Size = new System.Drawing.Size(786, 487);
        tapSpeakers.TabIndex = 0;
        tapSpeakers.Text = "Speakers";
        tapSpeakers.UseVisualStyleBackColor = true;
        // 
        // paSpeakers
        // 
        paSpeakers.Controls.Add(laInterSpeakerCommonAdherencesDispersion);
        paSpeakers.Controls.Add(laInterSpeakerCommonAdherences);
        paSpeakers.Controls.Add(laInterSpeakerAgreementFactorDispersion);
        paSpeakers.Controls.Add(laInterSpeakerAgreementFactor);
        paSpeakers.Controls.Add(label6);
        paSpeakers.Controls.Add(label4);
        paSpeakers.Controls.Add(label2);
        paSpeakers.Controls.Add(label1);
        paSpeakers.Controls.Add(flpSpeakers);
        paSpeakers.Dock = System.Windows.Forms.DockStyle.Fill;
        paSpeakers.Location = new System.Drawing.Point(3, 3);
        paSpeakers.Name = "paSpeakers";
        paSpeakers.Size = new System.Drawing.Size(780, 481);
        paSpeakers.TabIndex = 0;
        // 
        // laInterSpeakerCommonAdherencesDispersion
        // 
        laInterSpeakerCommonAdherencesDispersion.AutoSize = true;
        laInterSpeakerCommonAdherencesDispersion.Location = new System.Drawing.Point(203, 15);
        laInterSpeakerCommonAdherencesDispersion.Name = "laInterSpeakerCommonAdherencesDispersion";
        laInterSpeakerCommonAdherencesDispersion.Size = new System.Drawing.Size(47, 15);
        laInterSpeakerCommonAdherencesDispersion.TabIndex = 3;
        laInterSpeakerCommonAdherencesDispersion.Text = "23.89 %";
        // 
        // laInterSpeakerCommonAdherences
        // 
        laInterSpeakerCommonAdherences.AutoSize = true;
        laInterSpeakerCommonAdherences.Location = new System.Drawing.Point(203, 0);
        laInterSpeakerCommonAdherences.Name = "laInterSpeakerCommonAdherences";
        laInterSpeakerCommonAdherences.Size = new System.Drawing.Size(47, 15);
        laInterSpeakerCommonAdherences.TabIndex = 1;
        laInterSpeakerCommonAdherences.Text = "23.89 %";
        // 
        // laInterSpeakerAgreementFactorDispersion
        // 
        laInterSpeakerAgreementFactorDispersion.AutoSize = true;
        laInterSpeakerAgreementFactorDispersion.Location = new System.Drawing.Point(411, 15);
        laInterSpeakerAgreementFactorDispersion.Name = "laInterSpeakerAgreementFactorDispersion";
        laInterSpeakerAgreementFactorDispersion.Size = new System.Drawing.Size(47, 15);
        laInterSpeakerAgreementFactorDispersion.TabIndex = 7;
        laInterSpeakerAgreementFactorDispersion.Text = "23.89 %";
        // 
        // laInterSpeakerAgreementFactor
        // 
        laInterSpeakerAgreementFactor.AutoSize = true;
        laInterSpeakerAgreementFactor.Location = new System.Drawing.Point(411, 0);
        laInterSpeakerAgreementFactor.Name = "laInterSpeakerAgreementFactor";
        laInterSpeakerAgreementFactor.Size = new System.Drawing.Size(47, 15);
        laInterSpeakerAgreementFactor.TabIndex = 5;
        laInterSpeakerAgreementFactor.Text = "23.89 %";
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.Location = new System.Drawing.Point(132, 15);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(65, 15);
        label6.TabIndex = 2;
        label6.Text = "Dispersion:";
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(340, 15);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(65, 15);
        label4.TabIndex = 6;
        label4.Text = "Dispersion:";
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(3, 0);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(194, 15);
        label2.TabIndex = 0;
        label2.Text = "Inter-speaker common adherences:";
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(266, 0);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(139, 15);
        label1.TabIndex = 4;
        label1.Text = "Inter-speaker agreement:";
        // 
        // flpSpeakers
        // 
        flpSpeakers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        flpSpeakers.AutoScroll = true;
        flpSpeakers.Controls.Add(hmSpeakersPairCommonAdherences);
        flpSpeakers.Controls.Add(hmSpeakersPairAgreementFactor);
        flpSpeakers.Controls.Add(chaSpeakerBySpeaker);
        flpSpeakers.Location = new System.Drawing.Point(0, 33);
        flpSpeakers.Name = "flpSpeakers";
        flpSpeakers.Size = new System.Drawing.Size(780, 448);
        flpSpeakers.TabIndex = 8;
        // 
        // hmSpeakersPairCommonAdherences
        // 
        hmSpeakersPairCommonAdherences.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
        hmSpeakersPairCommonAdherences.Label.Pattern = "{V:0.00%}";
        hmSpeakersPairCommonAdherences.Label.Visible = true;
        hmSpeakersPairCommonAdherences.Legend.LegendID = -1;
        hmSpeakersPairCommonAdherences.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
        hmSpeakersPairCommonAdherences.Location = new System.Drawing.Point(3, 3);
        hmSpeakersPairCommonAdherences.Name = "hmSpeakersPairCommonAdherences";
        hmSpeakersPairCommonAdherences.Size = new System.Drawing.Size(200, 200);
        hmSpeakersPairCommonAdherences.TabIndex = 0;
        heatmapTitle1.Alignment = System.Drawing.StringAlignment.Near;
        heatmapTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        heatmapTitle1.Text = "Pair common adherences";
        hmSpeakersPairCommonAdherences.Titles.Add(heatmapTitle1);
        hmSpeakersPairCommonAdherences.ToolTipEnabled = true;
        hmSpeakersPairCommonAdherences.ToolTipTextPattern = "Speaker: {Y}\nSpeaker: {X}\nCommon adherences: {V:0.00%}";
        // 
        // hmSpeakersPairAgreementFactor
        // 
        hmSpeakersPairAgreementFactor.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
        hmSpeakersPairAgreementFactor.Label.Pattern = "{V:0.00%}";
        hmSpeakersPairAgreementFactor.Label.Visible = true;
        hmSpeakersPairAgreementFactor.Legend.LegendID = -1;
        hmSpeakersPairAgreementFactor.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
        hmSpeakersPairAgreementFactor.Location = new System.Drawing.Point(209, 3);
        hmSpeakersPairAgreementFactor.Name = "hmSpeakersPairAgreementFactor";
        hmSpeakersPairAgreementFactor.Size = new System.Drawing.Size(200, 200);
        hmSpeakersPairAgreementFactor.TabIndex = 1;
        heatmapTitle2.Alignment = System.Drawing.StringAlignment.Near;
        heatmapTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        heatmapTitle2.Text = "Pair agreement factor";
        hmSpeakersPairAgreementFactor.Titles.Add(heatmapTitle2);
        hmSpeakersPairAgreementFactor.ToolTipEnabled = true;
        hmSpeakersPairAgreementFactor.ToolTipTextPattern = "Speaker: {Y}\nSpeaker: {X}\nAgreement factor: {V:0.00%}";
        // 
        // chaSpeakerBySpeaker
        // 
        xyDiagram1.AxisX.Reverse = true;
        xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
        xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram1.AxisY.Label.TextPattern = "{V:0.00%}";
        xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
        xyDiagram1.AxisY.Title.Text = "";
        xyDiagram1.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
        xyDiagram1.Rotated = true;
        chaSpeakerBySpeaker.Diagram = xyDiagram1;
        chaSpeakerBySpeaker.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
        chaSpeakerBySpeaker.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
        chaSpeakerBySpeaker.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
        chaSpeakerBySpeaker.Legend.LegendID = -1;
        chaSpeakerBySpeaker.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        chaSpeakerBySpeaker.Location = new System.Drawing.Point(415, 3);
        chaSpeakerBySpeaker.Name = "chaSpeakerBySpeaker";
        series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series1.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series1.Name = "Average Common Adherences";
        series1.SeriesID = 0;
        series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series2.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series2.Name = "Average Agreement Factor";
        series2.SeriesID = 0;
        series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series3.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series3.Name = "Common Adherences Dispersion";
        series3.SeriesID = 1;
        series3.View = pointSeriesView1;
        series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series4.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series4.Name = "Agreement Factor Dispersion";
        series4.SeriesID = 2;
        series4.View = pointSeriesView2;
        chaSpeakerBySpeaker.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1, series2, series3, series4 };
        chaSpeakerBySpeaker.Size = new System.Drawing.Size(200, 200);
        chaSpeakerBySpeaker.TabIndex = 2;
        chartTitle1.Alignment = System.Drawing.StringAlignment.Near;
        chartTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        chartTitle1.Text = "By speaker";
        chartTitle1.TitleID = 0;
        chaSpeakerBySpeaker.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle1 });
        // 
        // tapLinkedAgents
        // 
        tapLinkedAgents.Controls.Add(paLinkedAgents);
        tapLinkedAgents.Location = new System.Drawing.Point(4, 24);
        tapLinkedAgents.Name = "tapLinkedAgents";
        tapLinkedAgents.Padding = new System.Windows.Forms.Padding(3);
        tapLinkedAgents.Size = new System.Drawing.Size(786, 487);
        tapLinkedAgents.TabIndex = 1;
        tapLinkedAgents.Text = "Linked Agents";
        tapLinkedAgents.UseVisualStyleBackColor = true;
        // 
        // paLinkedAgents
        // 
        paLinkedAgents.Controls.Add(laInterAgentCommonAdherencesDispersion);
        paLinkedAgents.Controls.Add(label9);
        paLinkedAgents.Controls.Add(laInterAgentCommonAdherences);
        paLinkedAgents.Controls.Add(laInterAgentAgreementFactorDispersion);
        paLinkedAgents.Controls.Add(label5);
        paLinkedAgents.Controls.Add(label7);
        paLinkedAgents.Controls.Add(laInterAgentAgreementFactor);
        paLinkedAgents.Controls.Add(label3);
        paLinkedAgents.Controls.Add(flpLinkedAgents);
        paLinkedAgents.Dock = System.Windows.Forms.DockStyle.Fill;
        paLinkedAgents.Location = new System.Drawing.Point(3, 3);
        paLinkedAgents.Name = "paLinkedAgents";
        paLinkedAgents.Size = new System.Drawing.Size(780, 481);
        paLinkedAgents.TabIndex = 1;
        // 
        // laInterAgentCommonAdherencesDispersion
        // 
        laInterAgentCommonAdherencesDispersion.AutoSize = true;
        laInterAgentCommonAdherencesDispersion.Location = new System.Drawing.Point(174, 15);
        laInterAgentCommonAdherencesDispersion.Name = "laInterAgentCommonAdherencesDispersion";
        laInterAgentCommonAdherencesDispersion.Size = new System.Drawing.Size(47, 15);
        laInterAgentCommonAdherencesDispersion.TabIndex = 3;
        laInterAgentCommonAdherencesDispersion.Text = "23.89 %";
        // 
        // label9
        // 
        label9.AutoSize = true;
        label9.Location = new System.Drawing.Point(103, 15);
        label9.Name = "label9";
        label9.Size = new System.Drawing.Size(65, 15);
        label9.TabIndex = 2;
        label9.Text = "Dispersion:";
        // 
        // laInterAgentCommonAdherences
        // 
        laInterAgentCommonAdherences.AutoSize = true;
        laInterAgentCommonAdherences.Location = new System.Drawing.Point(174, 0);
        laInterAgentCommonAdherences.Name = "laInterAgentCommonAdherences";
        laInterAgentCommonAdherences.Size = new System.Drawing.Size(47, 15);
        laInterAgentCommonAdherences.TabIndex = 1;
        laInterAgentCommonAdherences.Text = "23.89 %";
        // 
        // laInterAgentAgreementFactorDispersion
        // 
        laInterAgentAgreementFactorDispersion.AutoSize = true;
        laInterAgentAgreementFactorDispersion.Location = new System.Drawing.Point(372, 15);
        laInterAgentAgreementFactorDispersion.Name = "laInterAgentAgreementFactorDispersion";
        laInterAgentAgreementFactorDispersion.Size = new System.Drawing.Size(47, 15);
        laInterAgentAgreementFactorDispersion.TabIndex = 7;
        laInterAgentAgreementFactorDispersion.Text = "23.89 %";
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(3, 0);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(184, 15);
        label5.TabIndex = 0;
        label5.Text = "Inter-agent common adherences:";
        // 
        // label7
        // 
        label7.AutoSize = true;
        label7.Location = new System.Drawing.Point(301, 15);
        label7.Name = "label7";
        label7.Size = new System.Drawing.Size(65, 15);
        label7.TabIndex = 6;
        label7.Text = "Dispersion:";
        // 
        // laInterAgentAgreementFactor
        // 
        laInterAgentAgreementFactor.AutoSize = true;
        laInterAgentAgreementFactor.Location = new System.Drawing.Point(372, 0);
        laInterAgentAgreementFactor.Name = "laInterAgentAgreementFactor";
        laInterAgentAgreementFactor.Size = new System.Drawing.Size(47, 15);
        laInterAgentAgreementFactor.TabIndex = 5;
        laInterAgentAgreementFactor.Text = "23.89 %";
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(237, 0);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(129, 15);
        label3.TabIndex = 4;
        label3.Text = "Inter-agent agreement:";
        // 
        // flpLinkedAgents
        // 
        flpLinkedAgents.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        flpLinkedAgents.AutoScroll = true;
        flpLinkedAgents.Controls.Add(hmLinkedAgentsPairCommonAdherences);
        flpLinkedAgents.Controls.Add(hmLinkedAgentsPairAgreementFactor);
        flpLinkedAgents.Controls.Add(chaLinkedAgentsByAgent);
        flpLinkedAgents.Controls.Add(chaIntraAgents);
        flpLinkedAgents.Location = new System.Drawing.Point(0, 33);
        flpLinkedAgents.Name = "flpLinkedAgents";
        flpLinkedAgents.Size = new System.Drawing.Size(780, 448);
        flpLinkedAgents.TabIndex = 8;
        // 
        // hmLinkedAgentsPairCommonAdherences
        // 
        hmLinkedAgentsPairCommonAdherences.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
        hmLinkedAgentsPairCommonAdherences.Label.Pattern = "{V:0.00%}";
        hmLinkedAgentsPairCommonAdherences.Label.Visible = true;
        hmLinkedAgentsPairCommonAdherences.Legend.LegendID = -1;
        hmLinkedAgentsPairCommonAdherences.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
        hmLinkedAgentsPairCommonAdherences.Location = new System.Drawing.Point(3, 3);
        hmLinkedAgentsPairCommonAdherences.Name = "hmLinkedAgentsPairCommonAdherences";
        hmLinkedAgentsPairCommonAdherences.Size = new System.Drawing.Size(200, 200);
        hmLinkedAgentsPairCommonAdherences.TabIndex = 0;
        heatmapTitle3.Alignment = System.Drawing.StringAlignment.Near;
        heatmapTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        heatmapTitle3.Text = "Pair common adherences";
        hmLinkedAgentsPairCommonAdherences.Titles.Add(heatmapTitle3);
        hmLinkedAgentsPairCommonAdherences.ToolTipEnabled = true;
        hmLinkedAgentsPairCommonAdherences.ToolTipTextPattern = "Agent: {Y}\nAgent: {X}\nCommon adherences: {V:0.00%}";
        // 
        // hmLinkedAgentsPairAgreementFactor
        // 
        hmLinkedAgentsPairAgreementFactor.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
        hmLinkedAgentsPairAgreementFactor.Label.Pattern = "{V:0.00%}";
        hmLinkedAgentsPairAgreementFactor.Label.Visible = true;
        hmLinkedAgentsPairAgreementFactor.Legend.LegendID = -1;
        hmLinkedAgentsPairAgreementFactor.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
        hmLinkedAgentsPairAgreementFactor.Location = new System.Drawing.Point(209, 3);
        hmLinkedAgentsPairAgreementFactor.Name = "hmLinkedAgentsPairAgreementFactor";
        hmLinkedAgentsPairAgreementFactor.Size = new System.Drawing.Size(200, 200);
        hmLinkedAgentsPairAgreementFactor.TabIndex = 1;
        heatmapTitle4.Alignment = System.Drawing.StringAlignment.Near;
        heatmapTitle4.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        heatmapTitle4.Text = "Pair agreement factor";
        hmLinkedAgentsPairAgreementFactor.Titles.Add(heatmapTitle4);
        hmLinkedAgentsPairAgreementFactor.ToolTipEnabled = true;
        hmLinkedAgentsPairAgreementFactor.ToolTipTextPattern = "Agent: {Y}\nAgent: {X}\nAgreement factor: {V:0.00%}";
        // 
        // chaLinkedAgentsByAgent
        // 
        xyDiagram2.AxisX.Reverse = true;
        xyDiagram2.AxisX.Tickmarks.MinorVisible = false;
        xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram2.AxisY.Label.TextPattern = "{V:0.00%}";
        xyDiagram2.AxisY.Tickmarks.MinorVisible = false;
        xyDiagram2.AxisY.Title.Text = "";
        xyDiagram2.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
        xyDiagram2.Rotated = true;
        chaLinkedAgentsByAgent.Diagram = xyDiagram2;
        chaLinkedAgentsByAgent.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
        chaLinkedAgentsByAgent.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
        chaLinkedAgentsByAgent.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
        chaLinkedAgentsByAgent.Legend.LegendID = -1;
        chaLinkedAgentsByAgent.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        chaLinkedAgentsByAgent.Location = new System.Drawing.Point(415, 3);
        chaLinkedAgentsByAgent.Name = "chaLinkedAgentsByAgent";
        series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series5.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series5.Name = "Average Common Adherences";
        series5.SeriesID = 0;
        series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series6.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series6.Name = "Average Agreement Factor";
        series6.SeriesID = 0;
        series7.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series7.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series7.Name = "Common Adherences Dispersion";
        series7.SeriesID = 1;
        series7.View = pointSeriesView3;
        series8.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series8.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series8.Name = "Agreement Factor Dispersion";
        series8.SeriesID = 2;
        series8.View = pointSeriesView4;
        chaLinkedAgentsByAgent.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series5, series6, series7, series8 };
        chaLinkedAgentsByAgent.Size = new System.Drawing.Size(200, 200);
        chaLinkedAgentsByAgent.TabIndex = 2;
        chartTitle2.Alignment = System.Drawing.StringAlignment.Near;
        chartTitle2.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        chartTitle2.Text = "By agent";
        chartTitle2.TitleID = 0;
        chaLinkedAgentsByAgent.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle2 });
        // 
        // chaIntraAgents
        // 
        xyDiagram3.AxisX.Reverse = true;
        xyDiagram3.AxisX.Tickmarks.MinorVisible = false;
        xyDiagram3.AxisX.VisibleInPanesSerializable = "-1";
        xyDiagram3.AxisY.Label.TextPattern = "{V:0.00%}";
        xyDiagram3.AxisY.Tickmarks.MinorVisible = false;
        xyDiagram3.AxisY.Title.Text = "";
        xyDiagram3.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
        xyDiagram3.AxisY.VisibleInPanesSerializable = "-1";
        xyDiagram3.Rotated = true;
        chaIntraAgents.Diagram = xyDiagram3;
        chaIntraAgents.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
        chaIntraAgents.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.BottomOutside;
        chaIntraAgents.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
        chaIntraAgents.Legend.LegendID = -1;
        chaIntraAgents.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
        chaIntraAgents.Location = new System.Drawing.Point(3, 209);
        chaIntraAgents.Name = "chaIntraAgents";
        series9.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series9.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series9.Name = "Average Common Adherences";
        series9.SeriesID = 0;
        series10.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series10.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series10.Name = "Average Agreement Factor";
        series10.SeriesID = 0;
        series11.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series11.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series11.Name = "Common Adherences Dispersion";
        series11.SeriesID = 1;
        series11.View = pointSeriesView5;
        series12.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
        series12.CrosshairLabelPattern = "{S} : {V:0.00%}";
        series12.Name = "Agreement Factor Dispersion";
        series12.SeriesID = 2;
        series12.View = pointSeriesView6;
        chaIntraAgents.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series9, series10, series11, series12 };
        chaIntraAgents.Size = new System.Drawing.Size(200, 200);
        chaIntraAgents.TabIndex = 3;
        chartTitle3.Alignment = System.Drawing.StringAlignment.Near;
        chartTitle3.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
        chartTitle3.Text = "Intra-agent";
        chartTitle3.TitleID = 0;
        chaIntraAgents.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] { chartTitle3 });
        // 
        // PageAnalyserLikeMindedness
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Name = "PageAnalyserLikeMindedness";
        ((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
        ((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
        paResults.ResumeLayout(false);
        tabMain.ResumeLayout(false);
        tapSpeakers.ResumeLayout(false);
        paSpeakers.ResumeLayout(false);
        paSpeakers.PerformLayout();
        flpSpeakers.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
        ((System.ComponentModel.ISupportInitialize)series1).EndInit();
        ((System.ComponentModel.ISupportInitialize)series2).EndInit();
        ((System.ComponentModel.ISupportInitialize)pointSeriesView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)series3).EndInit();
        ((System.ComponentModel.ISupportInitialize)pointSeriesView2).EndInit();
        ((System.ComponentModel.ISupportInitialize)series4).EndInit();
        ((System.ComponentModel.ISupportInitialize)chaSpeakerBySpeaker).EndInit();
        tapLinkedAgents.ResumeLayout(false);
        paLinkedAgents.ResumeLayout(false);
        paLinkedAgents.PerformLayout();
        flpLinkedAgents.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)xyDiagram2).EndInit();
        ((System.ComponentModel.ISupportInitialize)series5).EndInit();
        ((System.ComponentModel.ISupportInitialize)series6).EndInit();
        ((System.ComponentModel.ISupportInitialize)pointSeriesView3).EndInit();
        ((System.ComponentModel.ISupportInitialize)series7).EndInit();
        ((System.ComponentModel.ISupportInitialize)pointSeriesView4).EndInit();
        ((System.ComponentModel.ISupportInitialize)series8).EndInit();
        ((System.ComponentModel.ISupportInitialize)chaLinkedAgentsByAgent).EndInit();
        ((System.ComponentModel.ISupportInitialize)xyDiagram3).EndInit();
        ((System.ComponentModel.ISupportInitialize)series9).EndInit();
        ((System.ComponentModel.ISupportInitialize)series10).EndInit();
        ((System.ComponentModel.ISupportInitialize)pointSeriesView5).EndInit();
        ((System.ComponentModel.ISupportInitialize)series11).EndInit();
        ((System.ComponentModel.ISupportInitialize)pointSeriesView6).EndInit();
        ((System.ComponentModel.ISupportInitialize)series12).EndInit();
        ((System.ComponentModel.ISupportInitialize)chaIntraAgents).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
