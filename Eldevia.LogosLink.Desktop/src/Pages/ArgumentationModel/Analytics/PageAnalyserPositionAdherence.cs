using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.Drawing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.PositionAdherence;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Properties;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using BetterEnums = Eldevia.LogosLink.ContextEngine.BetterEnums;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
    /// <summary>
    /// This page displays a form for analysing position adherence in a Logos-LINK argumentation model.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal partial class PageAnalyserPositionAdherence : PageAnalyserArgumentationModel
    {
        private readonly BetterImageList m_bimglsMain;         // For images in tree list.

        private const int km_iMaxLabelWidth = 250;

        private PositionAdherenceAnalyser m_ana;
        private readonly Dictionary<Agent, Series> m_dicManualAgentSeries = [];

        /// <summary>
        /// A form's default constructor.
        /// </summary>
        public PageAnalyserPositionAdherence()
        {
            InitializeComponent();

            // The wrapper is also the image list that is scaled for DPI.
            m_bimglsMain = new (imglsMain);
            UiUtils.LoadImageList_Context(m_bimglsMain);

            MergeToolStrip(tsMain3);

            FocusOnShown = tlPositions;
        }

        /// <summary>
        /// Form gets set up for a good user experience.
        /// </summary>
        /// <param name="larm">Loaded Argumentation Model.</param>
        internal override void SetUp(LoadedArgumentationModel larm)
        {
            SetUp(larm, "Position Adherence Analytics", false, false);

            AddExportCommand("Position Adherence Data", null, ExportPositionAdherenceData);
            AddExportCommand("Position Adherence by Agent Data", null, ExportPositionAdherenceByAgentData);
            AddExportCommand("Position/Degree Adherence Data", null, ExportPositionDegreeAdherenceData);
            AddExportCommand("Position/Degree Adherence by Agent Data", null, ExportPositionDegreeAdherenceByAgentData);
            AddExportSeparator();
            AddExportCommand("Position Adherence by Agent Chart", null, ExportPositionAdherenceByAgentChart);

            // m_ana must exist before the controls below are set, because their change handlers
            // write into it.
            m_ana = new (m_larm.ArgumentationModel);

            itpkSpeaker.SetUp(m_larm, true, m_larm.ArgumentationModel.Speakers);
            // Without an embedded context the agent and theme pickers stay disabled with no
            // selection. Their null text reads "(all agents)" and "(all themes)".
            if (m_larm.ArgumentationModel.EmbeddedContext == null)
            {
                itpkAgent.Enabled = false;
                itpkTheme.Enabled = false;
            }
            else
            {
                var cxt = LoadedContext.FromEmbedded(m_larm.ArgumentationModel.EmbeddedContext);
                itpkAgent.SetUp(cxt, true, m_larm.ArgumentationModel.EmbeddedContext.Agents);
                itpkTheme.SetUp(cxt, true, m_larm.ArgumentationModel.EmbeddedContext.Themes);
            }

            itpkSpeaker.SelectedItem = m_ana.Speaker;
            itpkAgent.SelectedItem = m_ana.Agent;
            itpkTheme.SelectedItem = m_ana.Theme;

            // The box allows 0 to 10 in steps of 0.05. A value outside that range makes the
            // assignment throw.
            nudContentiousnessExponent.Value = Convert.ToDecimal(m_ana.ContentiousnessExponent);

            chkUseCogency.Checked = m_ana.UseCogency;
            chkUseArgumentationLoad.Checked = m_ana.UseArgumentationLoad;
            chkWeightForSpeakerCount.Checked = m_ana.WeightForSpeakerCount;
        }

        /// <summary>
        /// Lets this page return the analyser it uses.
        /// </summary>
        protected override Analyser Analyser
        {
            get
            {
                return m_ana;
            }
        }

        /// <summary>
        /// Returns the text to stand for the current set of secondary parameters in the derived page.
        /// </summary>
        /// <returns>Text for secondary parameters.</returns>
        protected override string GetSecondaryParametersText()
        {
            return string.Join("; ",
            [
                "Contentiousness exponent: " + DataConversion.DoubleToText(Convert.ToDouble(nudContentiousnessExponent.Value), 2),
                chkUseCogency.Checked ? "Use cogency" : "Don't use cogency",
                chkUseArgumentationLoad.Checked ? "Use argumentation load" : "Don't use argumentation load",
                chkWeightForSpeakerCount.Checked ? "Weight for speaker count" : "Don't weight for speaker count"
            ]);
        }

        /// <summary>
        /// Displays data that the analyser has produced. The page calls this after a successful analysis.
        /// </summary>
        protected internal override void ShowData()
        {
            // Nothing is shown, and old results stay in place, unless the analyser holds valid
            // data.
            if ((m_ana == null) || (m_ana.Status != AnalyserStatus.FinishedSuccess))
                return;

            //
            // Analysis result in positions tree list:
            //
            tlPositions.BeginUpdate();
            tlPositions.ClearNodes();

            // For 2 reasons we don't use data binding but append rows individually:
            // 1) It allows us to add nodes for themes. Which in turns allows us to assign node specific images.
            // 2) Our data is already available in collections that we can iterate over while appending.
            //    We don't need to create an intermediate tabular data structure.
            foreach (var th in m_ana.Dataset.EmbeddedContext.Themes.OrderBy((th) => th.DependencySortKey))
            {
                // Themes are ordered by DependencySortKey, so a parent theme's node is appended
                // before its children. If no parent node is found, null makes the theme a root
                // node.
                TreeListNode tlnoTheme = tlPositions.FindNodes((tlno) => tlno.Tag is Theme theTl && theTl == th.ParentTheme).FirstOrDefault();
                var tlnoThemeInTl = AppendContextElementKindNode(tlPositions, th, tlnoTheme);

                foreach (var kvp in m_ana.PositionAdherenceResults.Where((kvp) => kvp.Key.OwnerTheme == th).OrderBy((kvp) => kvp.Key.Id))
                {
                    AppendContextElementKindNode(tlPositions, kvp.Key, kvp.Value, tlnoThemeInTl);
                }
            }

            tlPositions.ExpandAll();
            tlPositions.BestFitColumns();
            tlPositions.EndUpdate();

            //
            // Analysis result in agents chart:
            //
            Series autoAgentSeries = chaAgents.Series["(Auto Agent X)"];
            autoAgentSeries.Visible = true;
            Series manuAgentSeries = chaAgents.Series["(Manual Agent X)"];
            manuAgentSeries.Visible = true;

            DXFont fontAxis = ((XYDiagram)chaAgents.Diagram).AxisX.Label.DXFont;                      // We will measure with the same font the chart axis values are labelled with.
            // The graphics object measures label widths for wrapping and is disposed when the
            // method ends.
            using var graAxis = chaAgents.CreateGraphics();

            // But first, for the big range of intensity values of a chart element that are in the current analysis result:
            if (m_ana.PositionAdherenceResultsByAgent.Count > 0)
            {
                _ = m_ana.PositionAdherenceResultsByAgent.Max((kvp) => Math.Max(kvp.Value.SupportIntensity, kvp.Value.OppositionIntensity));
            }

            // Prepare chart controls
            chaAgents.Series.Where((se) => se.Tag != null).ToList().ForEach((se) => chaAgents.Series.Remove((Series)se));    // Remove all agent series added at runtime (keep designer added ones).

            PaletteEntry[] ape = chaAgents.GetPaletteEntries(m_larm.ArgumentationModel.EmbeddedContext.Agents.Count);
            var dicCxeXCxeResults = m_ana.PositionAdherenceResultsByAgent.Rows;

            // For an empty result there are no agent series to show:
            if (dicCxeXCxeResults.Count == 0)
            {
                // Everything below, including the manual markers, is skipped for an empty result.
                return;
            }

            // For each agent create a bubble series showing adherence intensities by degree on the vertical axis.
            // We need a dictionary to store each agent's series.
            Dictionary<Agent, (Series ser, BubbleSeriesView serv, double min, double max)> autoAgentSeriesXMinMaxIntensityByAgent = [];
            // The template stays in the collection but is hidden, so that only the per-agent
            // clones show.
            autoAgentSeries.Visible = false;

            int aps = 0;
            // The agents are sorted, reversed and then each inserted at index 1, right after the
            // auto template. The collection therefore ends up in the sorted order, and aps counts
            // along the reversed order.
            foreach (var agr in UiUtils.SortAgents(dicCxeXCxeResults.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy).Reverse().Cast<Agent>())
            {
                // We use the designer added series as a template.
                Series agentSeries = (Series)autoAgentSeries.Clone();
                BubbleSeriesView bsv = (BubbleSeriesView)agentSeries.View;

                agentSeries.Name = UiUtils.AgentToDisplay(agr, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true);
                agentSeries.Visible = true;
                // The palette has one entry per agent of the embedded context, so the number of
                // agents in the result must not exceed that count.
                agentSeries.View.Color = ape[aps].Color;
                agentSeries.ShowInLegend = true;
                // The Tag is needed both by the runtime-series removal and by the custom draw
                // handler.
                agentSeries.Tag = agr;
                chaAgents.Series.Insert(1, agentSeries);

                var par = dicCxeXCxeResults[agr];
                IEnumerable<double> intensities = par.Values.SelectMany((par) => par.AdherenceIntensity.Values);
                // Min and Max throw if an agent's records hold no intensities at all.
                double minIntensity = intensities.Min();
                double maxIntensity = intensities.Max();
                autoAgentSeriesXMinMaxIntensityByAgent[agr] = (agentSeries, bsv, minIntensity, maxIntensity);

                aps++;
            }

            // We need to calculate a separate scale for each agent.
            var dXMin = autoAgentSeriesXMinMaxIntensityByAgent.Values.Min((tu) => tu.min);
            var dXMax = autoAgentSeriesXMinMaxIntensityByAgent.Values.Max((tu) => tu.max);
            var dXRange = dXMax - dXMin;
            // Without this guard the scaling below would divide by zero when all intensities are
            // equal. In that case every agent's MaxSize becomes dYMin + 0.00001 and its MinSize
            // dYMin, so all bubbles get the smallest size.
            if (dXRange == 0.0d)
            {
                dXMax = dXMin + 0.1;
                dXRange = dXMax - dXMin;
            }
            var dYMin = autoAgentSeriesXMinMaxIntensityByAgent.Values.Min((tu) => tu.serv.MinSize);
            var dYMax = autoAgentSeriesXMinMaxIntensityByAgent.Values.Max((tu) => tu.serv.MaxSize);
            var dYRange = dYMax - dYMin;

            foreach (var kvp in autoAgentSeriesXMinMaxIntensityByAgent)
            {
                var serv = kvp.Value.serv;
                // The clamps below read the view's current MinSize and MaxSize, so the shared
                // bounds must be written first. The MinSize line then reads the MaxSize just
                // computed.
                serv.MaxSize = dYMax;
                serv.MinSize = dYMin;

                // Each agent's bubble sizes are mapped linearly from the global intensity range
                // onto the shared size range. For example, with intensities from 0 to 10 and sizes
                // from 0.2 to 1.0, an agent with maximum 5 gets MaxSize 1.0 - 0.8 * 5 / 10 = 0.6,
                // and with minimum 2 gets MinSize 0.2 + 0.8 * 2 / 10 = 0.36. The 0.00001 keeps
                // MaxSize strictly above MinSize.
                serv.MaxSize = Math.Max(dYMax - dYRange * (dXMax - kvp.Value.max) / dXRange, serv.MinSize + 0.00001);
                serv.MinSize = Math.Min(dYMin + dYRange * (kvp.Value.min - dXMin) / dXRange, serv.MaxSize - 0.00001);
                serv.AutoSize = false;
            }


            // Create a separate series for each agent to point manually entered adherence degrees.
            m_dicManualAgentSeries.Clear();
            manuAgentSeries.Visible = false;

            aps = 0;
            // aps restarts at 0 and the keys are walked in the order they were added, so each
            // agent's marker takes the same palette entry as its bubble series, darkened.
            foreach (Agent agr in autoAgentSeriesXMinMaxIntensityByAgent.Keys)
            {
                // We use the designer added series as a template.
                Series agentSeries = (Series)manuAgentSeries.Clone();

                agentSeries.Name = UiUtils.AgentToDisplay(agr, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true) + " Expected";
                agentSeries.Visible = true;
                agentSeries.View.Color = ColorManager.AdjustColorBrightness(ape[aps].Color, -0.15f);
                agentSeries.ShowInLegend = false;
                agentSeries.Tag = agr;
                chaAgents.Series.Add(agentSeries);
                m_dicManualAgentSeries.Add(agr, agentSeries);

                aps++;
            }

            // Set up a structure with positions X agents as rows X columns, sorted by position:
            var dicPositionCols = m_ana.PositionAdherenceResultsByAgent.Columns;
            // Positions are sorted according to the view setting, which gives the order in which
            // their points are added.
            var dicPositionXAgentResults = UiUtils.SortPositions(dicPositionCols.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy).Select((po) => new KeyValuePair<Position, IReadOnlyDictionary<Agent, PositionAdherenceRecord>>(po, dicPositionCols[po])).ToDictionary();

            if (dicCxeXCxeResults.Count > 0)
            {
                foreach (var posar in dicPositionXAgentResults)
                {
                    string strPosition = UiUtils.PositionToDisplay(posar.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers);
                    // The argument scale is qualitative, so a position's bubble points and its
                    // marker points must use the identical wrapped text to land in one category.
                    // The same call is repeated for the markers below.
                    strPosition = UiUtils.WrapTextLine(strPosition, km_iMaxLabelWidth, graAxis, fontAxis);

                    // First, create a temporary dictionary that you can read by degree:
                    Dictionary<AdherenceDegree, Dictionary<Agent, double>> dicAdhDAgrInt = [];

                    foreach (var agra in posar.Value)
                    {
                        foreach (var kvp in agra.Value.AdherenceIntensity)
                        {
                            if (!dicAdhDAgrInt.TryGetValue(kvp.Key, out Dictionary<Agent, double> dicAgrInt))
                            {
                                dicAgrInt = [];
                                dicAdhDAgrInt.Add(kvp.Key, dicAgrInt);
                            }

                            // An agent occurs only once per position, since posar.Value is keyed
                            // by agent, so this Add never meets a duplicate key.
                            dicAgrInt.Add(agra.Key, kvp.Value);
                        }
                    }

                    // For each adherence degree add one bubble point per agent, spread around the degree's axis value.
                    foreach (var kvp in dicAdhDAgrInt)
                    {
                        double dIntensitySpacer = 0.15d;
                        // This centres the agents' points around the degree's axis value. For 3
                        // agents the offsets are -0.15, 0 and +0.15. Up to 7 agents the cluster
                        // stays within ±0.5 of the degree, so clusters of neighbouring degrees do
                        // not overlap.
                        double dSpacedIntensityOffset = -(kvp.Value.Count - 1) * dIntensitySpacer / 2;

                        foreach (var agrInt in kvp.Value)
                        {
                            Series serAgentOpp = autoAgentSeriesXMinMaxIntensityByAgent[agrInt.Key].ser;

                            int ipo = serAgentOpp.Points.AddBubblePoint(strPosition, AdherenceDegreeToAxisValue(kvp.Key) + dSpacedIntensityOffset, agrInt.Value);
                            // ToolTipHint fills the {HINT} part of the template's crosshair label
                            // pattern.
                            serAgentOpp.Points[ipo].ToolTipHint = "Degree: " + BetterEnums.AdherenceDegreeEnum.AllItems[kvp.Key].Text + "\nIntensity: " + DataConversion.DoubleToText(agrInt.Value, 2);

                            dSpacedIntensityOffset += dIntensitySpacer;
                        }
                    }
                }
            }

            // For each position add the manually entered adherence degree of each agent to the agent's manual series.
            foreach (var pos in m_ana.Dataset.EmbeddedContext.Positions)
            {
                string strPosition = UiUtils.PositionToDisplay(pos, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers);
                strPosition = UiUtils.WrapTextLine(strPosition, km_iMaxLabelWidth, graAxis, fontAxis);

                foreach (var agr in dicCxeXCxeResults.Keys)
                {
                    // Only the first stated adherence for the position is used. An agent without a
                    // stated stance on it gets no marker.
                    var ad = agr.Adherences.FirstOrDefault((adh) => adh.Position == pos);
                    if (ad != null)
                    {
                        Series serManual = m_dicManualAgentSeries[agr];
                        int ipo = serManual.Points.AddPoint(strPosition, AdherenceDegreeToAxisValue(ad.Degree));
                        serManual.Points[ipo].ToolTipHint = "Degree: " + BetterEnums.AdherenceDegreeEnum.AllItems[ad.Degree].Text;
                    }
                }
            }
        }

        /// <summary>
        /// Appends a context element kind of node without result values.
        /// </summary>
        /// <param name="tl">Tree list to append to.</param>
        /// <param name="cxe">Context element the node stands for.</param>
        /// <param name="tlnoParent">Parent node, or null for a root node.</param>
        /// <returns>The appended node.</returns>
        private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, TreeListNode tlnoParent)
        {
            // Theme rows only fill the name. The null leaves the prevalence cell empty, and the
            // cells after it stay empty too.
            var tlno = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false), null }, tlnoParent);
            tlno.Tag = cxe;
            // The image is looked up by the element's type name as key. An unknown key gives -1,
            // which shows no image.
            tlno.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
            return tlno;
        }

        /// <summary>
        /// Appends a context element kind of node with explicit intensity values.
        /// </summary>
        /// <param name="tl">Tree list to append to.</param>
        /// <param name="cxe">Context element the node stands for.</param>
        /// <param name="par">Position adherence result record.</param>
        /// <param name="tlnoParent">Parent node, or null for a root node.</param>
        /// <returns>The appended node.</returns>
        private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, PositionAdherenceRecord par, TreeListNode tlnoParent)
        {
            var po = cxe as Position;

            // The array entries map to the tree list columns by index. Their order must match the
            // designer column order: position, prevalence, acceptability, opposition, its relative
            // value, support, its relative value, adherence, its relative value, contentiousness,
            // polarisation.
            var tlno = tl.AppendNode(new object[] {
                UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false),
                po == null ? string.Empty : BetterEnums.PositionPrevalenceEnum.AllItems[po.Prevalence].Text,                // Position prevalence
                po == null ? string.Empty : BetterEnums.PositionAcceptabilityEnum.AllItems[po.Acceptability].Text,          // Position acceptability
                par.OppositionIntensity, par.OppositionIntensityRelative,

                par.SupportIntensity, par.SupportIntensityRelative,
                par.OverallAdherenceIntensity, par.OverallAdherenceIntensityRelative,
                par.Contentiousness, par.Polarisation
                }, tlnoParent);
            tlno.Tag = cxe;
            tlno.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
            return tlno;
        }

        /// <summary>
        /// Converts adherence degree to axis control value.
        /// </summary>
        /// <param name="adhd">Adherence degree.</param>
        /// <returns>Axis control value.</returns>
        private static double AdherenceDegreeToAxisValue(AdherenceDegree adhd)
        {
            // The Y axis has a fixed range from -2 to 2 with a custom label at each integer. The
            // enum's integer values must fall in that range and match those labels.
            return (int)adhd;
        }

        /// <summary>
        /// Refreshes user interface.
        /// </summary>
        protected internal override void RefreshUI()
        {
            base.RefreshUI();

            var cxe = GetSelectedThemeOrPosition();

            tsbuNav.Enabled = cxe != null;
        }

        /// <summary>
        /// Handles DPI scaling by scaling controls and other UI elements.
        /// </summary>
        /// <param name="dpisc">DPI scaler object.</param>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            dpisc.ScaleImageList(m_bimglsMain);
        }

        #region Event listener

        /// <summary>
        /// Navigation button clicked: Request navigation to the selected context element by raising a navigation event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void tsbuNav_Click(object sender, EventArgs e)
        {
            var cxe = GetSelectedThemeOrPosition();
            RaiseExternalNavRequested(LoadedContext.FromEmbedded(cxe.Owner), cxe);
        }

        private void itpkSpeaker_EditValueChanged(object sender, EventArgs e)
        {
            m_ana.Speaker = (Speaker)itpkSpeaker.SelectedItem;

            RefreshUI();
        }

        private void itpkAgent_EditValueChanged(object sender, EventArgs e)
        {
            m_ana.Agent = (Agent)itpkAgent.SelectedItem;

            RefreshUI();
        }

        private void itpkTheme_EditValueChanged(object sender, EventArgs e)
        {
            m_ana.Theme = (Theme)itpkTheme.SelectedItem;

            RefreshUI();
        }

        private void nudContentiousnessExponent_ValueChanged(object sender, EventArgs e)
        {
            m_ana.ContentiousnessExponent = Convert.ToDouble(nudContentiousnessExponent.Value);

            RefreshUI();
        }

        private void chkUseCogency_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.UseCogency = chkUseCogency.Checked;

            RefreshUI();
        }

        private void chkUseArgumentationLoad_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.UseArgumentationLoad = chkUseArgumentationLoad.Checked;

            RefreshUI();
        }

        private void chkWeightForSpeakerCount_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.WeightForSpeakerCount = chkWeightForSpeakerCount.Checked;

            RefreshUI();
        }

        private void tlPositions_DoubleClick(object sender, EventArgs e)
        {
            // Going through the button means its Enabled state, set in RefreshUI, keeps navigation
            // from running without a selection.
            tsbuNav.PerformClick();
        }

        private void tlPositions_SelectionChanged(object sender, EventArgs e)
        {
            RefreshUI();
        }

        #endregion Event listener

        private ContextElement GetSelectedThemeOrPosition()
        {
            // Both theme nodes and position nodes carry their element in Tag. With no selection
            // this returns null.
            return tlPositions.Selection.FirstOrDefault()?.Tag as ContextElement;
        }

        /// <summary>
        /// Does an export of position adherence data.
        /// </summary>
        private void ExportPositionAdherenceData()
        {
            var strExportText = m_ana.ComposePositionAdherenceTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Position Adherence", strExportText);
        }

        /// <summary>
        /// Does an export of position degreewise adherence data.
        /// </summary>
        private void ExportPositionDegreeAdherenceData()
        {
            var strExportText = m_ana.ComposePositionDegreeAdherenceTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Position/Degree Adherence", strExportText);
        }

        /// <summary>
        /// Does an export of position adherence by agent data.
        /// </summary>
        private void ExportPositionAdherenceByAgentData()
        {
            var strExportText = m_ana.ComposePositionAdherenceByAgentTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Position Adherence, by Agent", strExportText);
        }

        /// <summary>
        /// Does an export of position degreewise adherence by agent data.
        /// </summary>
        private void ExportPositionDegreeAdherenceByAgentData()
        {
            var strExportText = m_ana.ComposePositionDegreeAdherenceByAgentTable(2);
            ServiceFacade.ExportSaveText(m_larm, "Position/Degree Adherence, by Agent", strExportText);
        }

        /// <summary>
        /// Does an export of position adherence by agent chart.
        /// </summary>
        private void ExportPositionAdherenceByAgentChart()
        {
            ServiceFacade.ExportSaveChart(m_larm, "Position Adherence, by Agent", chaAgents);
        }

        private void chaAgents_CustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
        {
            // A bubble series and a marker series carry the same agent in Tag. Comparing against
            // the dictionary picks out the marker series only.
            if (e.Series.Tag is Agent agr && m_dicManualAgentSeries[agr] == e.Series)
            {
                ((PointDrawOptionsBase)e.SeriesDrawOptions).Marker.BorderColor = System.Drawing.Color.White;
            }
        }
    }
}
