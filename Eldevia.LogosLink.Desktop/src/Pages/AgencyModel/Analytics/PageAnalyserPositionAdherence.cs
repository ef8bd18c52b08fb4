/*
 * Shows position adherence results from a PositionAdherenceAnalyser in a tree of themes and
 * positions and in a chart by agent, and lets the user set the analyser's filters and secondary
 * parameters. The constructor builds the controls and loads the context images. SetUp must run
 * next, because it creates the analyser that ShowData and every change handler read. Each picker,
 * spin box or check box change writes its value into the analyser and calls RefreshUI. Once the
 * analyser status is FinishedSuccess, ShowData rebuilds the tree and replaces the chart's
 * generated series with clones of two hidden template series, one bubble and one diamond series
 * per agent. The map from agent to diamond series is shared between ShowData and the chart's
 * custom draw handler.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.AgencyEngine.Analytics.PositionAdherence;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Properties; // Note: the default namespace contains (auto-generated from .resx) Resources class!
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel.Analytics
{
    /// <summary>
    /// Analyser page for position adherence. The upper tree lists each theme with its positions and
    /// their intensity figures. The lower chart shows, per agent, one bubble series of measured
    /// intensity by degree and one diamond series of the degree the agent is expected to hold.
    /// </summary>
    internal class PageAnalyserPositionAdherence : PageAnalyserAgencyModel
    {
        #region Private fields

        /// <summary>
        /// Pixel width at which position labels on the argument axis are wrapped.
        /// </summary>
        private const int km_iMaxLabelWidth = 250;

        /// <summary>
        /// Wraps imglsMain. It is filled with the context element images in the constructor and
        /// rescaled in ProcessDpiScaling. Tree nodes pick their state image from imglsMain by the
        /// element's type name.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;
        /// <summary>
        /// Created in SetUp and exposed through the Analyser property. It is null before SetUp, so
        /// the change handlers need SetUp to have run.
        /// </summary>
        private PositionAdherenceAnalyser m_ana;

        // by agent
        private readonly Dictionary<Agent, Series> m_dicManualAgentSeries = new();

        #endregion
        #region Controls

        /// <summary>
        /// Owns the image list and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Controls.ItemPicker itpkAgent;
        private Controls.ItemPicker itpkSpeaker;
        private System.Windows.Forms.ImageList imglsMain;
        private System.Windows.Forms.ToolStrip tsMain3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbuNav;
        /// <summary>
        /// Ranges from 0 to 10 in steps of 0.5, shows two decimals and starts at 3. Its value feeds
        /// the analyser's contentiousness exponent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudContentiousnessExponent;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Split horizontally, with the positions tree above and the agent chart below.
        /// </summary>
        private BetterSplitContainer splMain;
        /// <summary>
        /// Holds two template series that ShowData finds by name, "(Auto Agent X)" for bubbles and
        /// "(Manual Agent X)" for diamonds, plus the series generated from them.
        /// </summary>
        private ChartControl chaAgents;
        /// <summary>
        /// Each node's Tag holds its Theme or Position, which selection, navigation and the parent
        /// lookup in ShowData read back.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList tlPositions;
        /// <summary>
        /// The column order set in InitializeComponent must match the cell arrays built by
        /// AppendContextElementKindNode.
        /// </summary>
        private TreeListColumn tlcPosition;
        private TreeListColumn tlcSupport;
        private TreeListColumn tlcSupportRelative;
        private TreeListColumn tlcOpposition;
        private TreeListColumn tlcOppositionRelative;
        private TreeListColumn tlcAdherence;
        private TreeListColumn tlcAdherenceRelative;
        private TreeListColumn tlcContentiousness;
        private System.Windows.Forms.CheckBox chkWeightForSpeakerCount;
        private TreeListColumn tlcPolarisation;
        private Controls.ItemPicker itpkTheme;
        private TreeListColumn tlcPrevalence;
        private TreeListColumn tlcAcceptability;

        #endregion
        #region Constructor

        public PageAnalyserPositionAdherence()
        {
            // Must come first, because it creates imglsMain, which the wrapper below needs.
            InitializeComponent();

            // image lists
            m_bimglsMain = new BetterImageList(this.imglsMain, null);
            UiUtils.LoadImageList_Context(m_bimglsMain);

            // tsMain3 is created invisible in InitializeComponent and is passed to the base page's
            // MergeToolStrip here.
            MergeToolStrip(tsMain3);
            FocusOnShown = tlPositions;
        }
        #endregion

        /// <summary>
        /// Runs once the page has a loaded agency model. It registers the export commands, creates
        /// the analyser, fills the pickers and copies the analyser's current settings into the
        /// controls. The analyser must exist before the control assignments at the end, since their
        /// change handlers write into it.
        /// </summary>
        internal override void SetUp(LoadedAgencyModel laym)
        {
            SetUp(laym, "Position Adherence Analytics", false, false);

            // Each export command pairs a menu caption with a method further down that composes
            // and saves its output.
            AddExportCommand("Position Adherence Data", null, ExportPositionAdherenceData);
            AddExportCommand("Position Adherence by Agent Data", null, ExportPositionAdherenceByAgentData);
            AddExportCommand("Position/Degree Adherence Data", null, ExportPositionDegreeAdherenceData);
            AddExportCommand("Position/Degree Adherence by Agent Data", null, ExportPositionDegreeAdherenceByAgentData);
            AddExportSeparator();
            AddExportCommand("Position Adherence by Agent Chart", null, ExportPositionAdherenceByAgentChart);

            // analyser
            m_ana = new PositionAdherenceAnalyser(m_laym.AgencyModel);

            // Speakers come from the agency model itself, so this picker works with or without an
            // embedded context.
            itpkSpeaker.SetUp(m_laym, true, m_laym.AgencyModel.Speakers);
            // Agent and theme filters need the embedded context, so they are disabled without it.
            if (m_laym.AgencyModel.EmbeddedContext == null)
            {
                itpkAgent.Enabled = false;
                itpkTheme.Enabled = false;
            }
            else
            {
                // One loaded-context wrapper is shared by the agent and theme pickers.
                var loc = LoadedContext.FromEmbedded(m_laym.AgencyModel.EmbeddedContext, false);
                itpkAgent.SetUp(loc, true, m_laym.AgencyModel.EmbeddedContext.Agents);
                itpkTheme.SetUp(loc, true, m_laym.AgencyModel.EmbeddedContext.Themes);
            }

            // Assigning the pickers and controls raises their change handlers, which write the
            // same values back to the analyser and refresh the UI.
            itpkSpeaker.SelectedItem = m_ana.Speaker;
            itpkAgent.SelectedItem = m_ana.Agent;
            itpkTheme.SelectedItem = m_ana.Theme;
            // NumericUpDown throws if the analyser's exponent lies outside its 0..10 range.
            nudContentiousnessExponent.Value = Convert.ToDecimal(m_ana.ContentiousnessExponent);
            // WinForms raises CheckedChanged and ValueChanged only when the new value differs. A
            // value equal to the control's current one, such as the default exponent of 3, writes
            // nothing back.
            chkWeightForSpeakerCount.Checked = m_ana.WeightForSpeakerCount;
        }

        /// <summary>
        /// Null until SetUp runs, and ShowData checks for that.
        /// </summary>
        protected override Common.Analyser Analyser => m_ana;

        /// <summary>
        /// Reads the controls, not the analyser. With the box unchecked, the second part is "Don't
        /// weight for speaker count".
        /// </summary>
        protected override string GetSecondaryParametersText()
        {
            // Summary of the secondary parameters, joined with "; ".
            List<string> lsPars = new(
                [    "Contentiousness exponent: "+Basics.DataProcessing.DataConversion.DoubleToText(Convert.ToDouble(nudContentiousnessExponent.Value), 2),
                     chkWeightForSpeakerCount.Checked ? "Weight for speaker count" : "Don't weight for speaker count"]);
            return String.Join("; ", lsPars);
        }

        /// <summary>
        /// Rebuilds both views from the analyser results. The tree gets a node per theme, placed
        /// under its parent theme, with that theme's positions below it. The chart first loses the
        /// series generated by the last call. It then gets one bubble series per agent, with points
        /// per position and degree offset so that agents at one degree stay apart, and one diamond
        /// series per agent that marks the degree of the agent's own adherence to each position.
        /// </summary>
        protected internal override void ShowData()
        {
            // Nothing is shown until the analyser has run.
            if (Analyser==null || Analyser.Status != Common.AnalyserStatus.FinishedSuccess) return;

            // Suspends tree redraw until EndUpdate below. No return lies between the two calls.
            tlPositions.BeginUpdate();
            // Clearing first keeps repeated calls from piling up nodes.
            tlPositions.ClearNodes();

            // Sorting by dependency is meant to add a parent theme's node before its children's,
            // so the lookup below finds it. When none is found the node is appended at root level.
            foreach (Theme th in m_ana.Dataset.EmbeddedContext.Themes.OrderBy(th => th.DependencySortKey))
            {
                // theme node
                var tlnoTheme0 = tlPositions.FindNodes(tlno => tlno.Tag is Theme co && co == th.ParentTheme).FirstOrDefault();
                // Theme nodes use the three-argument overload, so they carry no figures. A null
                // parent makes a root node.
                var tlnoTheme = this.AppendContextElementKindNode(tlPositions, th, tlnoTheme0);

                // all position nodes
                foreach (var kvp in m_ana.PositionAdherenceResults.Where(kvp => kvp.Key.OwnerTheme==th).OrderBy(kvp=>kvp.Key.Id))
                    this.AppendContextElementKindNode(tlPositions, kvp.Key, kvp.Value, tlnoTheme);
            }

            // Every theme is shown expanded, with column widths fitted to the new contents.
            this.tlPositions.ExpandAll();
            tlPositions.BestFitColumns();
            this.tlPositions.EndUpdate();

            // by agent plot
            var serAgentAuto = chaAgents.Series["(Auto Agent X)"];
            // Both templates are made visible here and hidden again only once rows exist. With no
            // rows, the method returns with them visible and no agent series.
            serAgentAuto.Visible = true;
            var serAgentManual = chaAgents.Series["(Manual Agent X)"];
            serAgentManual.Visible = true;
            // The argument axis label font, used with gr below to measure how position labels
            // wrap.
            var fo = ((XYDiagram)chaAgents.Diagram).AxisX.Label.DXFont;
            var axAgreement = ((XYDiagram)chaAgents.Diagram).AxisY;
            // Used only to measure label text for wrapping. It is disposed when ShowData returns.
            using var gr = chaAgents.CreateGraphics();

            // find some data
            if (m_ana.PositionAdherenceResultsByAgent.Count != 0)
            {
                var vli = m_ana.PositionAdherenceResultsByAgent
                    .Select(kvp => Math.Max(kvp.Value.SupportIntensity, kvp.Value.OppositionIntensity))
                    .Max();
            }

            // remove generated series
            chaAgents.Series.Where(se => se.Tag != null)
                     .ToList().ForEach(se => chaAgents.Series.Remove((Series)se));

            // all data
            var rows = m_ana.PositionAdherenceResultsByAgent.Rows;
            // rows maps each agent to its records by position. Each record's AdherenceIntensity
            // maps degree to intensity.
            if (rows.Count == 0) return;

            // bubble series for all agents on each global agent X
            var auAgents = new Dictionary<Agent, (Series se, BubbleSeriesView bubv, double min, double max)>();

            // The template stays in the collection as the source for clones and is only hidden.
            serAgentAuto.Visible = false;
            // One palette colour per agent of the embedded context. It is indexed in sort order
            // below, so an agent's bubble and diamond series share a colour.
            var palentAuto = chaAgents.GetPaletteEntries(m_laym.AgencyModel.EmbeddedContext.Agents.Count());
            int icAg = 0;
            // Agents are sorted by the ViewBy setting and reversed. The Cast needs every key to be
            // an Agent.
            foreach (var ag in UiUtils.SortAgents(rows.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy).Reverse().Cast<Agent>())
            {
                // Each agent's bubble series starts as a clone of the bubble template and is then
                // renamed, coloured and tagged.
                var seAgAuto = (Series)serAgentAuto.Clone();
                var bubvAgAuto = (BubbleSeriesView)seAgAuto.View;
                // The display name appears in the legend and as {S} in the crosshair pattern set
                // on the template.
                seAgAuto.Name = UiUtils.AgentToDisplay(ag, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true);
                seAgAuto.Visible = true;
                // The palette is sized for every agent in the embedded context, so icAg stays
                // within it as long as the result rows hold only those agents.
                seAgAuto.View.Color = palentAuto[icAg].Color;
                seAgAuto.ShowInLegend = true;
                // A non-null Tag marks a generated series. This is how the removal step in the
                // next call tells generated series from the templates.
                seAgAuto.Tag = ag;
                // Each clone goes in at index 1, just after the bubble template. Inserting the
                // reversed sort order this way leaves the series in sort order.
                chaAgents.Series.Insert(1, seAgAuto);

                // This agent's intensity range over all positions and degrees, used to scale its
                // bubble sizes.
                var a1 = rows[ag].Values.SelectMany(par => par.AdherenceIntensity.Values);
                // Min and Max throw InvalidOperationException if this agent's records hold no
                // intensities at all.
                var iMin = a1.Min();
                var iMax = a1.Max();

                auAgents.Add(ag, (seAgAuto, bubvAgAuto, iMin, iMax));
                ++icAg;
            }

            // identify extreme values across theme agents
            var iMinAll = auAgents.Values.Min(tu => tu.min);
            // Global bounds over all agents. Each agent's size range is placed inside them below.
            var iMaxAll = auAgents.Values.Max(tu => tu.max);
            double iDistAll = iMaxAll - iMinAll;
            // All intensities equal would divide by zero in the size scaling below. The 0.1 is
            // only a non-zero span.
            if (iDistAll == 0)
            {
                iMaxAll = iMinAll + 0.1;
                iDistAll = iMaxAll - iMinAll;
            }
            // The size bounds are read from the cloned views before the loop below changes any of
            // them.
            var iMinSizeAll = auAgents.Values.Min(tu => tu.bubv.MinSize);
            var iMaxSizeAll = auAgents.Values.Max(tu => tu.bubv.MaxSize);
            var iDistSizeAll = iMaxSizeAll - iMinSizeAll;


            // modify the views of all agents
            foreach (var kvpAg in auAgents)
            {
                var bubv = kvpAg.Value.bubv;

                // modify the bubble-specific exterior values
                // We're fixing the bubble size range, so we exploit the way MaxSize and MinSize are used to effectively fix the bubble
                // with of the agent with specific bubble size values. The range of absolute size obtained by different agents depends on their
                // lowest and highest bubble sizes compared to the overall lowest and highest ones.
                var iDistLoc = kvpAg.Value.max - kvpAg.Value.min;
                // Resetting both sizes to the global range first makes the clamps below compare
                // against the global bounds, not values left on the view.
                bubv.MaxSize = iMaxSizeAll;
                bubv.MinSize = iMinSizeAll;
                // Each bubble series stretches its own min..max values over MinSize..MaxSize.
                // Giving each agent a slice of the global size range in proportion to its own
                // value range makes one intensity draw at one size for all agents. Example: values
                // 0..10 overall, sizes 0.3..0.9, agent 2..8: MaxSize = 0.9 - 0.6*2/10 = 0.78.
                bubv.MaxSize = Math.Max(iMaxSizeAll - iDistSizeAll * (iMaxAll - kvpAg.Value.max) / iDistAll, bubv.MinSize+1E-5);
                // Same example: MinSize = 0.3 + 0.6*(2-0)/10 = 0.42. The 1E-5 margins keep MinSize
                // below MaxSize when an agent has one value only (min == max).
                bubv.MinSize = Math.Min(iMinSizeAll + iDistSizeAll * (kvpAg.Value.min - iMinAll) / iDistAll, bubv.MaxSize-1E-5);
                // Example for an agent with the single value 5, with values 0..10 and sizes
                // 0.3..0.9: MaxSize = 0.9 - 0.6*5/10 = 0.6 and MinSize = min(0.3 + 0.6*5/10, 0.6 -
                // 1E-5) = 0.59999. Automatic sizing is then turned off so that these bounds are
                // used.
                bubv.AutoSize = false;
            }

            // agents only
            m_dicManualAgentSeries.Clear();
            // The diamond template is hidden like the bubble template. m_dicManualAgentSeries was
            // cleared just before, so the Add calls below don't meet agents from the previous
            // call.
            serAgentManual.Visible = false;
            int icAgMan = 0;
            foreach (Agent ag in auAgents.Keys)
            {
                var seAgMan = (Series)serAgentManual.Clone();
                // The suffix tells the diamond series from the agent's bubble series in the
                // crosshair label.
                seAgMan.Name = UiUtils.AgentToDisplay(ag, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true) + " Expected";
                seAgMan.Visible = true;
                // Reuses the palette index of the bubble loop. This relies on auAgents.Keys coming
                // back in the order the agents were added, so the diamond gets its agent's bubble
                // colour, darkened.
                seAgMan.View.Color = palentAuto[icAgMan].Color.AdjustColorBrightness(-0.15f);
                // Kept out of the legend, so each agent has a single legend entry, from its bubble
                // series.
                seAgMan.ShowInLegend = false;
                seAgMan.Tag = ag;
                chaAgents.Series.Add(seAgMan);
                // Read back in the expected-adherence loop and in chaAgents_CustomDrawSeries.
                m_dicManualAgentSeries.Add(ag, seAgMan);
                ++icAgMan;
            }

            // Columns maps each position to its records by agent, the transposed view of rows.
            var colsAllP = m_ana.PositionAdherenceResultsByAgent.Columns;
            // Positions are sorted by the ViewBy setting before points are added, so each agent
            // series receives its positions in that order.
            var dicAllP = UiUtils.SortPositions(colsAllP.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy)
                                    .Select(po => new KeyValuePair<Position,IReadOnlyDictionary<Agent, PositionAdherenceRecord>>(po, colsAllP[po]))
                                    .ToDictionary();

            // for every position (i.e. axis point)
            foreach (var kvpAllPos in dicAllP)
            {
                // The wrapped label is the qualitative argument, with one axis row per distinct
                // text.
                var sDispPos = UiUtils.PositionToDisplay(kvpAllPos.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers);
                // The same wrapping is applied to expected-adherence labels below. The qualitative
                // argument text must match exactly for bubbles and diamonds to share an axis row.
                sDispPos = UiUtils.WrapTextLine(sDispPos, km_iMaxLabelWidth, gr, (Font)fo);

                if (rows.Count > 0)
                {
                    // regroup by degrees
                    var dicDeg = new Dictionary<AdherenceDegree, Dictionary<Agent, double>>();
                    // Regroups this position's agent, degree and intensity data into degree, then
                    // agent, then intensity. Agents at one degree can then be spread around it.
                    foreach (var kvpAgent in kvpAllPos.Value)
                    {
                        foreach (var kvpDeg in kvpAgent.Value.AdherenceIntensity)
                        {
                            if (!dicDeg.TryGetValue(kvpDeg.Key, out var dicAg))
                            {
                                dicAg = new Dictionary<Agent, double>();
                                dicDeg.Add(kvpDeg.Key, dicAg);
                            }
                            dicAg.Add(kvpAgent.Key, kvpDeg.Value);
                        }
                    }

                    // different points for different degrees
                    foreach (var kvpDeg in dicDeg)
                    {
                        // The step is in axis units, where degrees lie 1 apart. With 7 agents at
                        // one degree, the offsets run from -0.45 to +0.45. More agents reach past
                        // the halfway mark towards the next degree.
                        double adhoffstep = 0.15;
                        // Centres the agents of one degree around the degree value. Example: 3
                        // agents give offsets -0.15, 0 and +0.15.
                        double adhoff = -(kvpDeg.Value.Count - 1) * adhoffstep / 2;
                        // Agents of one degree follow the order in which they appeared in the
                        // position's records.
                        foreach (var kvpAgDeg in kvpDeg.Value)
                        {
                            // axis point for bubble series
                            var se = auAgents[kvpAgDeg.Key].se;

                            // The value axis is fixed to -2..2 with one custom label per degree,
                            // and the diagram is rotated, so degrees run horizontally.
                            var idx = se.Points.AddBubblePoint(sDispPos, AdherenceDegreeToAxisValue(kvpDeg.Key)+adhoff, kvpAgDeg.Value);
                            // The hint fills {HINT} in the crosshair pattern. The degree text
                            // comes from the enum's display table.
                            se.Points[idx].ToolTipHint = "Degree: " + ContextEngine.BetterEnums.AdherenceDegreeEnum.AllItems[kvpDeg.Key].Text +
                                                         "\nIntensity: " + Basics.DataProcessing.DataConversion.DoubleToText(kvpAgDeg.Value, 2);

                            adhoff += adhoffstep; // so that multiple adherences are separated
                        }
                    }
                }
            }

            // expected adherence (in all case, even if the agents didn't express this position at all)
            foreach (Position po in m_ana.Dataset.EmbeddedContext.Positions)
            {
                // Walks every position of the embedded context, not just those with results. The
                // argument text is built the same way, so diamonds land on the same rows as
                // bubbles.
                var sDispPos = UiUtils.PositionToDisplay(po, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers);
                sDispPos = UiUtils.WrapTextLine(sDispPos, km_iMaxLabelWidth, gr, (Font)fo);

                // Only agents with result rows are checked. These are exactly the agents that got
                // a diamond series, so the dictionary lookup below finds them.
                foreach (var kvpAg in rows.Keys)
                {
                    // Only the first adherence of the agent to this position is plotted. Agents
                    // with none get no diamond here.
                    var ad = kvpAg.Adherences.FirstOrDefault(adh => adh.Position == po);
                    if (ad != null)
                    {
                        var seAgMan = m_dicManualAgentSeries[kvpAg];
                        // No offset here, so the diamond sits exactly on the expected degree while
                        // the bubbles around it are shifted.
                        var idx = seAgMan.Points.AddPoint(sDispPos, AdherenceDegreeToAxisValue(ad.Degree));
                        seAgMan.Points[idx].ToolTipHint = "Degree: " + ContextEngine.BetterEnums.AdherenceDegreeEnum.AllItems[ad.Degree].Text;
                    }
                }
            }
        }

        /// <summary>
        /// Theme nodes get only the display text. Their figure cells stay empty.
        /// </summary>
        private TreeListNode AppendContextElementKindNode(DevExpress.XtraTreeList.TreeList tl, ContextElement cxe, TreeListNode tlnoParent)
        {
            // Only the first cell gets text. The null cell and every cell not given stay empty.
            var tlno = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false), null }, tlnoParent);
            // GetSelectedThemeOrPosition and the parent lookup in ShowData read this Tag back.
            tlno.Tag = cxe;
            // Image keys are type names. IndexOfKey gives -1 when the list has no such key.
            tlno.StateImageIndex = this.imglsMain.Images.IndexOfKey(cxe.GetType().Name);
            return tlno;
        }

        /// <summary>
        /// Cell order must follow the tlPositions column order: position, prevalence,
        /// acceptability, opposition, relative, support, relative, adherence, relative,
        /// contentiousness, polarisation.
        /// </summary>
        private TreeListNode AppendContextElementKindNode(DevExpress.XtraTreeList.TreeList tl, ContextElement cxe, PositionAdherenceRecord par, TreeListNode tlnoParent)
        {
            // Position rows fill the prevalence and acceptability cells from the enum display
            // tables.
            if (cxe is Position po)
            {
                var tlno = tl.AppendNode(new object[]
                {
                UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false),
                ContextEngine.BetterEnums.PositionPrevalenceEnum.AllItems[po.Prevalence].Text,
                ContextEngine.BetterEnums.PositionAcceptabilityEnum.AllItems[po.Acceptability].Text,
                
                par.OppositionIntensity,
                par.OppositionIntensityRelative,
                par.SupportIntensity,
                par.SupportIntensityRelative,
                par.OverallAdherenceIntensity,
                par.OverallAdherenceIntensityRelative,
                par.Contentiousness,
                par.Polarisation
                }, tlnoParent);
                tlno.Tag = cxe;
                tlno.StateImageIndex = this.imglsMain.Images.IndexOfKey(cxe.GetType().Name);
                return tlno;
            }
            else
            {
                // Non-position elements have no prevalence or acceptability, so those cells are
                // left blank.
                var tlno = tl.AppendNode(new object[] 
                { 
                    UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false),
                    String.Empty, String.Empty,
                    
                    par.OppositionIntensity,
                    par.OppositionIntensityRelative,
                    par.SupportIntensity,
                    par.SupportIntensityRelative,
                    par.OverallAdherenceIntensity,
                    par.OverallAdherenceIntensityRelative,
                    par.Contentiousness,
                    par.Polarisation
                }, tlnoParent);

                tlno.Tag = cxe;
                tlno.StateImageIndex = this.imglsMain.Images.IndexOfKey(cxe.GetType().Name);
                return tlno;
            }
        }

        /// <summary>
        /// Relies on the enum's integer values matching the custom axis labels -2..2.
        /// </summary>
        private static double AdherenceDegreeToAxisValue(AdherenceDegree adhd) => (int)adhd;

        /// <summary>
        /// Runs after each parameter or selection change. The navigation button is enabled only
        /// while a theme or position node is selected.
        /// </summary>
        protected internal override void RefreshUI()
        {
            base.RefreshUI();
            var cxe = this.GetSelectedThemeOrPosition();
            this.tsbuNav.Enabled = cxe != null;
        }

        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);
            // The wrapper list holds the context images loaded in the constructor and needs its
            // own scaling.
            dpisc.ScaleImageList(this.m_bimglsMain);
        }

        /// <summary>
        /// Null when nothing is selected or when the first selected node's Tag isn't a
        /// ContextElement.
        /// </summary>
        private ContextElement GetSelectedThemeOrPosition()
            => this.tlPositions.Selection.FirstOrDefault()?.Tag as ContextElement;

        // export
        private void ExportPositionAdherenceData()
        {
            // Each data export asks the analyser for a text table and saves it under a title
            // through ServiceFacade.ExportSaveText.
            var s = m_ana.ComposePositionAdherenceTable();
            ServiceFacade.ExportSaveText(this.m_laym, "Position Adherence", s);
        }
        private void ExportPositionDegreeAdherenceData()
        {
            var s = m_ana.ComposePositionDegreeAdherenceTable();
            ServiceFacade.ExportSaveText(this.m_laym, "Position/Degree Adherence", s);
        }
        private void ExportPositionAdherenceByAgentData()
        {
            var s = m_ana.ComposePositionAdherenceByAgentTable();
            ServiceFacade.ExportSaveText(this.m_laym, "Position Adherence, by Agent", s);
        }

        private void ExportPositionDegreeAdherenceByAgentData()
        {
            var s = m_ana.ComposePositionDegreeAdherenceByAgentTable();
            ServiceFacade.ExportSaveText(this.m_laym, "Position/Degree Adherence, by Agent", s);
        }

        private void ExportPositionAdherenceByAgentChart()
        {
            // Saves the agent chart as it is currently drawn.
            ServiceFacade.ExportSaveChart(this.m_laym, "Position Adherence, by Agent", this.chaAgents);
        }

        // nav
        private void tsbuNav_Click(object sender, EventArgs e)
        {
            // cxe.Owner gives the context the element belongs to, and the navigation request
            // carries both.
            var cxe = this.GetSelectedThemeOrPosition();
            // Relies on tsbuNav being enabled only when a tree node is selected (see RefreshUI),
            // so cxe is set.
            RaiseExternalNavRequested(LoadedContext.FromEmbedded(cxe.Owner, false), cxe);
        }

        
        // changes
        private void itpkSpeaker_EditValueChanged(object sender, EventArgs e)
        {
            // A null selection, shown as the "(all speakers)" null text, is passed to the analyser
            // as null.
            m_ana.Speaker = (Speaker)itpkSpeaker.SelectedItem;
            RefreshUI();
        }

        private void itpkAgent_EditValueChanged(object sender, EventArgs e)
        {
            // Same pattern as the speaker picker, with null shown as "(all agents)".
            m_ana.Agent = (Agent)itpkAgent.SelectedItem;
            RefreshUI();
        }

        private void itpkTheme_EditValueChanged(object sender, EventArgs e)
        {
            // Same pattern, with null shown as "(all themes)".
            m_ana.Theme = (Theme)itpkTheme.SelectedItem;
            RefreshUI();
        }

        private void nudContentiousnessExponent_ValueChanged(object sender, EventArgs e)
        {
            // The decimal spin value becomes the double the analyser uses. A step value such as
            // 2.5 converts exactly.
            m_ana.ContentiousnessExponent = Convert.ToDouble(nudContentiousnessExponent.Value);
            RefreshUI();
        }

        private void chkWeightForSpeakerCount_CheckedChanged(object sender, EventArgs e)
        {
            m_ana.WeightForSpeakerCount = chkWeightForSpeakerCount.Checked;
            RefreshUI();
        }
        
        // inner interactions
        private void tlPositions_DoubleClick(object sender, EventArgs e)
        {
            // Double-click goes through the button so it follows the same enabled state.
            this.tsbuNav.PerformClick();
        }

        private void tlPositions_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the navigation button's enabled state in step with the selection.
            this.RefreshUI();
        }

        // chart style
        private void chaAgents_CustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
        {
            // Bubble and diamond series share the same agent Tag. The reference comparison
            // restricts the white border to the diamond series.
            if (e.Series.Tag is Agent ag && m_dicManualAgentSeries[ag] == e.Series)
            {
                ((PointDrawOptionsBase)e.SeriesDrawOptions).Marker.BorderColor = Color.White;
            }
        }

        #region Form Designer

        /// <summary>
        /// components holds the image list. Child controls are disposed by the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and also configures the inherited bmanMain, pupSecondaryParameters,
        /// paResults and paMainParameters. The chart is rotated, its value axis is fixed to -2..2
        /// with five custom degree labels, and its argument axis is reversed. It holds the two
        /// template series that ShowData clones.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.CustomAxisLabel customAxisLabel1 = new DevExpress.XtraCharts.CustomAxisLabel();
            DevExpress.XtraCharts.CustomAxisLabel customAxisLabel2 = new DevExpress.XtraCharts.CustomAxisLabel();
            DevExpress.XtraCharts.CustomAxisLabel customAxisLabel3 = new DevExpress.XtraCharts.CustomAxisLabel();
            DevExpress.XtraCharts.CustomAxisLabel customAxisLabel4 = new DevExpress.XtraCharts.CustomAxisLabel();
            DevExpress.XtraCharts.CustomAxisLabel customAxisLabel5 = new DevExpress.XtraCharts.CustomAxisLabel();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView1 = new DevExpress.XtraCharts.BubbleSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            this.itpkAgent = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.itpkSpeaker = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.tsMain3 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuNav = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.nudContentiousnessExponent = new System.Windows.Forms.NumericUpDown();
            this.splMain = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            this.tlPositions = new DevExpress.XtraTreeList.TreeList();
            this.tlcPosition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcOpposition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcOppositionRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSupport = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSupportRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAdherence = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAdherenceRelative = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcContentiousness = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPolarisation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chaAgents = new DevExpress.XtraCharts.ChartControl();
            this.chkWeightForSpeakerCount = new System.Windows.Forms.CheckBox();
            this.itpkTheme = new Eldevia.LogosLink.Desktop.Controls.ItemPicker();
            this.tlcAcceptability = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPrevalence = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).BeginInit();
            this.pupSecondaryParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).BeginInit();
            this.paResults.SuspendLayout();
            this.paMainParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSpeaker.Properties)).BeginInit();
            this.tsMain3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudContentiousnessExponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaAgents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkTheme.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pupSecondaryParameters
            // 
            this.pupSecondaryParameters.Controls.Add(this.chkWeightForSpeakerCount);
            this.pupSecondaryParameters.Controls.Add(this.nudContentiousnessExponent);
            this.pupSecondaryParameters.Controls.Add(this.label1);
            this.pupSecondaryParameters.Size = new System.Drawing.Size(208, 47);
            // 
            // paResults
            // 
            this.paResults.Controls.Add(this.splMain);
            this.paResults.Controls.SetChildIndex(this.splMain, 0);
            this.paResults.Controls.SetChildIndex(this.pupSecondaryParameters, 0);
            // 
            // paMainParameters
            // 
            this.paMainParameters.Controls.Add(this.itpkTheme);
            this.paMainParameters.Controls.Add(this.itpkAgent);
            this.paMainParameters.Controls.Add(this.itpkSpeaker);
            // 
            // itpkAgent
            // 
            this.itpkAgent.Location = new System.Drawing.Point(163, 2);
            this.itpkAgent.MenuManager = this.bmanMain;
            this.itpkAgent.Name = "itpkAgent";
            this.itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkAgent.Properties.NullText = "(all agents)";
            this.itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkAgent.Size = new System.Drawing.Size(150, 20);
            this.itpkAgent.TabIndex = 1;
            this.itpkAgent.EditValueChanged += new System.EventHandler(this.itpkAgent_EditValueChanged);
            // 
            // itpkSpeaker
            // 
            this.itpkSpeaker.Location = new System.Drawing.Point(7, 2);
            this.itpkSpeaker.MenuManager = this.bmanMain;
            this.itpkSpeaker.Name = "itpkSpeaker";
            this.itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkSpeaker.Properties.NullText = "(all speakers)";
            this.itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkSpeaker.Size = new System.Drawing.Size(150, 20);
            this.itpkSpeaker.TabIndex = 0;
            this.itpkSpeaker.EditValueChanged += new System.EventHandler(this.itpkSpeaker_EditValueChanged);
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tsMain3
            // 
            this.tsMain3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.tsbuNav});
            this.tsMain3.Location = new System.Drawing.Point(0, 288);
            this.tsMain3.Name = "tsMain3";
            this.tsMain3.Size = new System.Drawing.Size(800, 25);
            this.tsMain3.TabIndex = 15;
            this.tsMain3.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuNav
            // 
            this.tsbuNav.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbuNav.Image = Resources.GoTo;
            this.tsbuNav.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuNav.Name = "tsbuNav";
            this.tsbuNav.Size = new System.Drawing.Size(23, 22);
            this.tsbuNav.ToolTipText = "Navigate to the selected element";
            this.tsbuNav.Click += new System.EventHandler(this.tsbuNav_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Contentiousness exponent:";
            // 
            // nudContentiousnessExponent
            // 
            this.nudContentiousnessExponent.DecimalPlaces = 2;
            this.nudContentiousnessExponent.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudContentiousnessExponent.Location = new System.Drawing.Point(149, 3);
            this.nudContentiousnessExponent.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudContentiousnessExponent.Name = "nudContentiousnessExponent";
            this.nudContentiousnessExponent.Size = new System.Drawing.Size(55, 21);
            this.nudContentiousnessExponent.TabIndex = 1;
            this.nudContentiousnessExponent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudContentiousnessExponent.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudContentiousnessExponent.ValueChanged += new System.EventHandler(this.nudContentiousnessExponent_ValueChanged);
            // 
            // splMain
            // 
            this.splMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.splMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splMain.Location = new System.Drawing.Point(0, 0);
            this.splMain.Name = "splMain";
            this.splMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splMain.Panel1
            // 
            this.splMain.Panel1.Controls.Add(this.tlPositions);
            // 
            // splMain.Panel2
            // 
            this.splMain.Panel2.Controls.Add(this.chaAgents);
            this.splMain.Size = new System.Drawing.Size(794, 515);
            this.splMain.SplitterDistance = 203;
            this.splMain.TabIndex = 0;
            // 
            // tlPositions
            // 
            this.tlPositions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPosition,
            this.tlcPrevalence,
            this.tlcAcceptability,
            this.tlcOpposition,
            this.tlcOppositionRelative,
            this.tlcSupport,
            this.tlcSupportRelative,
            this.tlcAdherence,
            this.tlcAdherenceRelative,
            this.tlcContentiousness,
            this.tlcPolarisation});
            this.tlPositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPositions.Location = new System.Drawing.Point(0, 0);
            this.tlPositions.MenuManager = this.bmanMain;
            this.tlPositions.Name = "tlPositions";
            this.tlPositions.OptionsBehavior.Editable = false;
            this.tlPositions.Size = new System.Drawing.Size(794, 203);
            this.tlPositions.StateImageList = this.imglsMain;
            this.tlPositions.TabIndex = 0;
            this.tlPositions.SelectionChanged += new System.EventHandler(this.tlPositions_SelectionChanged);
            this.tlPositions.DoubleClick += new System.EventHandler(this.tlPositions_DoubleClick);
            // 
            // tlcPosition
            // 
            this.tlcPosition.Caption = "Position";
            this.tlcPosition.FieldName = "Position";
            this.tlcPosition.Name = "tlcPosition";
            this.tlcPosition.Visible = true;
            this.tlcPosition.VisibleIndex = 0;
            // 
            // tlcOpposition
            // 
            this.tlcOpposition.AppearanceCell.Options.UseTextOptions = true;
            this.tlcOpposition.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcOpposition.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcOpposition.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcOpposition.Caption = "Opposition";
            this.tlcOpposition.FieldName = "Opposition";
            this.tlcOpposition.Format.FormatString = "N2";
            this.tlcOpposition.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcOpposition.Name = "tlcOpposition";
            this.tlcOpposition.Visible = true;
            this.tlcOpposition.VisibleIndex = 3;
            // 
            // tlcOppositionRelative
            // 
            this.tlcOppositionRelative.AppearanceCell.Options.UseTextOptions = true;
            this.tlcOppositionRelative.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcOppositionRelative.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcOppositionRelative.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcOppositionRelative.Caption = "Relative";
            this.tlcOppositionRelative.FieldName = "Opposition relative";
            this.tlcOppositionRelative.Format.FormatString = "P2";
            this.tlcOppositionRelative.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcOppositionRelative.Name = "tlcOppositionRelative";
            this.tlcOppositionRelative.Visible = true;
            this.tlcOppositionRelative.VisibleIndex = 4;
            // 
            // tlcSupport
            // 
            this.tlcSupport.AppearanceCell.Options.UseTextOptions = true;
            this.tlcSupport.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcSupport.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcSupport.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcSupport.Caption = "Support";
            this.tlcSupport.FieldName = "Support";
            this.tlcSupport.Format.FormatString = "N2";
            this.tlcSupport.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcSupport.Name = "tlcSupport";
            this.tlcSupport.Visible = true;
            this.tlcSupport.VisibleIndex = 5;
            // 
            // tlcSupportRelative
            // 
            this.tlcSupportRelative.AppearanceCell.Options.UseTextOptions = true;
            this.tlcSupportRelative.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcSupportRelative.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcSupportRelative.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcSupportRelative.Caption = "Relative";
            this.tlcSupportRelative.FieldName = "Support relative";
            this.tlcSupportRelative.Format.FormatString = "P2";
            this.tlcSupportRelative.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcSupportRelative.Name = "tlcSupportRelative";
            this.tlcSupportRelative.Visible = true;
            this.tlcSupportRelative.VisibleIndex = 6;
            // 
            // tlcAdherence
            // 
            this.tlcAdherence.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAdherence.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAdherence.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAdherence.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAdherence.Caption = "Adherence";
            this.tlcAdherence.FieldName = "Adherence";
            this.tlcAdherence.Format.FormatString = "N2";
            this.tlcAdherence.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcAdherence.Name = "tlcAdherence";
            this.tlcAdherence.Visible = true;
            this.tlcAdherence.VisibleIndex = 7;
            // 
            // tlcAdherenceRelative
            // 
            this.tlcAdherenceRelative.AppearanceCell.Options.UseTextOptions = true;
            this.tlcAdherenceRelative.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAdherenceRelative.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAdherenceRelative.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcAdherenceRelative.Caption = "Relative";
            this.tlcAdherenceRelative.FieldName = "Adherence relative";
            this.tlcAdherenceRelative.Format.FormatString = "P2";
            this.tlcAdherenceRelative.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcAdherenceRelative.Name = "tlcAdherenceRelative";
            this.tlcAdherenceRelative.Visible = true;
            this.tlcAdherenceRelative.VisibleIndex = 8;
            // 
            // tlcContentiousness
            // 
            this.tlcContentiousness.AppearanceCell.Options.UseTextOptions = true;
            this.tlcContentiousness.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcContentiousness.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcContentiousness.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcContentiousness.Caption = "Contentiousness";
            this.tlcContentiousness.FieldName = "Contentiousness";
            this.tlcContentiousness.Format.FormatString = "P2";
            this.tlcContentiousness.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcContentiousness.Name = "tlcContentiousness";
            this.tlcContentiousness.Visible = true;
            this.tlcContentiousness.VisibleIndex = 9;
            // 
            // tlcPolarisation
            // 
            this.tlcPolarisation.AppearanceCell.Options.UseTextOptions = true;
            this.tlcPolarisation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcPolarisation.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPolarisation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcPolarisation.Caption = "Polarisation";
            this.tlcPolarisation.FieldName = "Polarisation";
            this.tlcPolarisation.Format.FormatString = "P2";
            this.tlcPolarisation.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tlcPolarisation.Name = "tlcPolarisation";
            this.tlcPolarisation.Visible = true;
            this.tlcPolarisation.VisibleIndex = 10;
            // 
            // chaAgents
            // 
            xyDiagram1.AxisX.GridLines.Visible = true;
            xyDiagram1.AxisX.Label.DXTextAlignment = DevExpress.Drawing.DXStringAlignment.Far;
            xyDiagram1.AxisX.Reverse = true;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            customAxisLabel1.AxisValueSerializable = "-2";
            customAxisLabel1.Name = "Strong Opposition";
            customAxisLabel2.AxisValueSerializable = "-1";
            customAxisLabel2.Name = "Moderate Opposition";
            customAxisLabel3.AxisValueSerializable = "0";
            customAxisLabel3.Name = "Neutrality";
            customAxisLabel4.AxisValueSerializable = "1";
            customAxisLabel4.Name = "Moderate Support";
            customAxisLabel5.AxisValueSerializable = "2";
            customAxisLabel5.Name = "Strong Support";
            xyDiagram1.AxisY.CustomLabels.AddRange(new DevExpress.XtraCharts.CustomAxisLabel[] {
            customAxisLabel1,
            customAxisLabel2,
            customAxisLabel3,
            customAxisLabel4,
            customAxisLabel5});
            xyDiagram1.AxisY.GridLines.Visible = false;
            xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisY.TimeSpanScaleOptions.AutoGrid = false;
            xyDiagram1.AxisY.TimeSpanScaleOptions.GridAlignment = DevExpress.XtraCharts.TimeSpanGridAlignment.Custom;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisualRange.Auto = false;
            xyDiagram1.AxisY.VisualRange.MaxValueSerializable = "2";
            xyDiagram1.AxisY.VisualRange.MinValueSerializable = "-2";
            xyDiagram1.AxisY.WholeRange.Auto = false;
            xyDiagram1.AxisY.WholeRange.MaxValueSerializable = "2";
            xyDiagram1.AxisY.WholeRange.MinValueSerializable = "-2";
            xyDiagram1.Rotated = true;
            this.chaAgents.Diagram = xyDiagram1;
            this.chaAgents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chaAgents.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chaAgents.Location = new System.Drawing.Point(0, 0);
            this.chaAgents.Name = "chaAgents";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series1.CrosshairLabelPattern = "{S}\n{A}\n{HINT}";
            series1.Name = "(Auto Agent X)";
            series1.SeriesID = 1;
            series1.ShowInLegend = false;
            bubbleSeriesView1.Transparency = ((byte)(64));
            series1.View = bubbleSeriesView1;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series2.CrosshairLabelPattern = "{S}\n{A}\n{HINT}";
            series2.Name = "(Manual Agent X)";
            series2.SeriesID = 2;
            series2.ShowInLegend = false;
            pointSeriesView1.PointMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Diamond;
            pointSeriesView1.PointMarkerOptions.Size = 15;
            series2.View = pointSeriesView1;
            this.chaAgents.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            this.chaAgents.Size = new System.Drawing.Size(794, 308);
            this.chaAgents.TabIndex = 2;
            chartTitle1.DXAlignment = DevExpress.Drawing.DXStringAlignment.Near;
            chartTitle1.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
            chartTitle1.Text = "By Agent";
            chartTitle1.TitleID = 0;
            this.chaAgents.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            this.chaAgents.CustomDrawSeries += new DevExpress.XtraCharts.CustomDrawSeriesEventHandler(this.chaAgents_CustomDrawSeries);
            // 
            // chkWeightForSpeakerCount
            // 
            this.chkWeightForSpeakerCount.AutoSize = true;
            this.chkWeightForSpeakerCount.Location = new System.Drawing.Point(3, 26);
            this.chkWeightForSpeakerCount.Name = "chkWeightForSpeakerCount";
            this.chkWeightForSpeakerCount.Size = new System.Drawing.Size(148, 17);
            this.chkWeightForSpeakerCount.TabIndex = 2;
            this.chkWeightForSpeakerCount.Text = "Weight for speaker count";
            this.chkWeightForSpeakerCount.UseVisualStyleBackColor = true;
            this.chkWeightForSpeakerCount.CheckedChanged += new System.EventHandler(this.chkWeightForSpeakerCount_CheckedChanged);
            // 
            // itpkTheme
            // 
            this.itpkTheme.Location = new System.Drawing.Point(319, 2);
            this.itpkTheme.MenuManager = this.bmanMain;
            this.itpkTheme.Name = "itpkTheme";
            this.itpkTheme.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.itpkTheme.Properties.NullText = "(all themes)";
            this.itpkTheme.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.itpkTheme.Size = new System.Drawing.Size(150, 20);
            this.itpkTheme.TabIndex = 2;
            this.itpkTheme.EditValueChanged += new System.EventHandler(this.itpkTheme_EditValueChanged);
            // 
            // tlcAcceptability
            // 
            this.tlcAcceptability.Caption = "Acceptability";
            this.tlcAcceptability.FieldName = "Acceptability";
            this.tlcAcceptability.Name = "tlcAcceptability";
            this.tlcAcceptability.Visible = true;
            this.tlcAcceptability.VisibleIndex = 2;
            // 
            // tlcPrevalence
            // 
            this.tlcPrevalence.Caption = "Prevalence";
            this.tlcPrevalence.FieldName = "Prevalence";
            this.tlcPrevalence.Name = "tlcPrevalence";
            this.tlcPrevalence.Visible = true;
            this.tlcPrevalence.VisibleIndex = 1;
            // 
            // PageAnalyserPositionAdherence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain3);
            this.Name = "PageAnalyserPositionAdherence";
            this.Controls.SetChildIndex(this.tsMain3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pupSecondaryParameters)).EndInit();
            this.pupSecondaryParameters.ResumeLayout(false);
            this.pupSecondaryParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmanMain)).EndInit();
            this.paResults.ResumeLayout(false);
            this.paMainParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itpkAgent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkSpeaker.Properties)).EndInit();
            this.tsMain3.ResumeLayout(false);
            this.tsMain3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudContentiousnessExponent)).EndInit();
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bubbleSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chaAgents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itpkTheme.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
