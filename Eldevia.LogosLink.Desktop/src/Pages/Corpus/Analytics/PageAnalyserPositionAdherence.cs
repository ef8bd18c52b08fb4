/*
 * Shows the results of a position adherence analysis over the loaded corpus in three tabs:
 * argumentation models, agency models and aggregated. Each tab has a tree of themes and positions
 * and a rotated bubble chart by agent. SetUp creates the analyser, registers the export commands
 * and copies the analyser's parameters into the controls. From then on, each parameter control
 * writes its value back into m_ana and calls RefreshUI. After a successful run, ShowData fills
 * each tab through ShowResults_Tree and ShowResults_Chart. The chart method clones two template
 * series from the designer and records the per-agent "expected" clones in m_dicManualAgentSeries,
 * which the CustomDrawSeries handlers read.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine.Analytics.PositionAdherence;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraCharts;
using Eldevia.Basics.WinForms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics
{
	internal partial class PageAnalyserPositionAdherence : PageAnalyserCorpus
	{
		#region Structural Data

		/// <summary>
		/// Wraps the designer's imglsMain. It is filled with context, argumentation model and
		/// agency model images, and ProcessDpiScaling rescales it. Tree nodes look up their state
		/// image in imglsMain by the element's type name.
		/// </summary>
		private readonly BetterImageList m_bimglsMain;
		/// <summary>
		/// Maps each agent to its cloned "expected" point series. It is cleared and refilled on
		/// each ShowResults_Chart call that has data, so after ShowData it holds the series of the
		/// last chart filled, chaAggregated.
		/// </summary>
		private readonly Dictionary<Agent, Series> m_dicManualAgentSeries = new Dictionary<Agent, Series>();
		/// <summary>
		/// Width passed to UiUtils.WrapTextLine, together with the graphics and axis label font,
		/// when wrapping position labels on the chart's argument axis.
		/// </summary>
		private const int km_iMaxLabelWidth = 250;

		#endregion

		#region Analysis Data

		/// <summary>
		/// Null until SetUp runs; ReloadEnvironmentInfo returns early while it is null.
		/// </summary>
		private PositionAdherenceAnalyser m_ana = null;
		/// <summary>
		/// Reference context the agent picker was last set up from, so the picker is rebuilt only
		/// when the analyser's context changes.
		/// </summary>
		private ContextEngine.Context m_cxCurrent = null;

		#endregion

		#region Constructors (1)

		/// <summary>
		/// InitializeComponent must run first, because imglsMain, tsMain4 and the count labels are
		/// created there.
		/// </summary>
		public PageAnalyserPositionAdherence()
		{
			InitializeComponent();

			// Wraps imglsMain before loading images into it; node StateImageIndex lookups later
			// use these image keys.
			m_bimglsMain = new BetterImageList(imglsMain);
			UiUtils.LoadImageList_Context(m_bimglsMain);
			UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);
			UiUtils.LoadImageList_AgencyModel(m_bimglsMain);

			// tsMain4 is hidden in the designer; its separator and Nav button are handed to
			// MergeToolStrip here.
			MergeToolStrip(tsMain4);

			// Clears the designer placeholder "(laCount)" until ShowData writes the model counts.
			laArgumentationModelCount.Text = string.Empty;
			laAgencyModelCount.Text = string.Empty;
			// Focus goes to the argumentation models tree, the first tab.
			FocusOnShown = tlArgumentationModels;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Registers three export groups, each with four table exports and one chart export, then
		/// creates the analyser for the corpus. It then mirrors the analyser's defaults into the
		/// parameter controls. The agent picker is not set here; ReloadEnvironmentInfo does that
		/// once a reference context exists.
		/// </summary>
		internal override void SetUp(LoadedCorpus lcor)
		{
			// ===
			// Set up
			// ===
			base.SetUp(lcor, "Position Adherence Analytics", false, false);

			// ===
			// Export handlers
			// ===
			System.Windows.Forms.ToolStripMenuItem toolStripItemCollection;

			// ---
			// Argumentation Models
			// ---
			toolStripItemCollection = AddExportCommandGroup("Argumentation Models", null);
			// The delegates run only when clicked, so they read m_ana as it is then, not as it was
			// during SetUp.
			AddExportCommand("Position Adherence Data", null, delegate { ExportArgumentationModelPositionAdherenceData(); }, toolStripItemCollection);
			AddExportCommand("Position Adherence by Agent Data", null, delegate { ExportArgumentationModelPositionAdherenceByAgentData(); }, toolStripItemCollection);
			AddExportCommand("Position/Degree Adherence Data", null, delegate { ExportArgumentationModelPositionDegreeAdherenceData(); }, toolStripItemCollection);
			AddExportCommand("Position/Degree Adherence by Agent Data", null, delegate { ExportArgumentationModelPositionDegreeAdherenceByAgentData(); }, toolStripItemCollection);
			AddExportSeparator(toolStripItemCollection);
			AddExportCommand("Position Adherence by Agent Chart", null, delegate { ExportArgumentationModelPositionAdherenceByAgentChart(); }, toolStripItemCollection);

			// ---
			// Agency Models
			// ---
			toolStripItemCollection = AddExportCommandGroup("Agency Models", null);
			AddExportCommand("Position Adherence Data", null, delegate { ExportAgencyModelPositionAdherenceData(); }, toolStripItemCollection);
			AddExportCommand("Position Adherence by Agent Data", null, delegate { ExportAgencyModelPositionAdherenceByAgentData(); }, toolStripItemCollection);
			AddExportCommand("Position/Degree Adherence Data", null, delegate { ExportAgencyModelPositionDegreeAdherenceData(); }, toolStripItemCollection);
			AddExportCommand("Position/Degree Adherence by Agent Data", null, delegate { ExportAgencyModelPositionDegreeAdherenceByAgentData(); }, toolStripItemCollection);
			AddExportSeparator(toolStripItemCollection);
			AddExportCommand("Position Adherence by Agent Chart", null, delegate { ExportAgencyModelPositionAdherenceByAgentChart(); }, toolStripItemCollection);

			// ---
			// Aggregated
			// ---
			toolStripItemCollection = AddExportCommandGroup("Aggregated", null);
			AddExportCommand("Position Adherence Data", null, delegate { ExportAggregatedPositionAdherenceData(); }, toolStripItemCollection);
			AddExportCommand("Position Adherence by Agent Data", null, delegate { ExportAggregatedPositionAdherenceByAgentData(); }, toolStripItemCollection);
			AddExportCommand("Position/Degree Adherence Data", null, delegate { ExportAggregatedPositionDegreeAdherenceData(); }, toolStripItemCollection);
			AddExportCommand("Position/Degree Adherence by Agent Data", null, delegate { ExportAggregatedPositionDegreeAdherenceByAgentData(); }, toolStripItemCollection);
			AddExportSeparator(toolStripItemCollection);
			AddExportCommand("Position Adherence by Agent Chart", null, delegate { ExportAggregatedPositionAdherenceByAgentChart(); }, toolStripItemCollection);

			// ===
			// Analyser
			// ===
			m_ana = new PositionAdherenceAnalyser(m_lcor.Corpus);
			// Each assignment below raises the control's change event, whose handler writes the
			// value back into m_ana and calls RefreshUI. m_ana must therefore be assigned before
			// these lines. The exponent control has Maximum 10 and the default Minimum 0, so an
			// analyser exponent outside 0..10 makes setting Value throw.
			itpkTheme.SelectedItem = m_ana.Theme;
			nudContentiousnessExponent.Value = Convert.ToDecimal(m_ana.ContentiousnessExponent);
			chkUseCogency.Checked = m_ana.UseCogency;
			chkUseArgumentationLoad.Checked = m_ana.UseArgumentationLoad;
			chkWeightForSpeakerCount.Checked = m_ana.WeightForSpeakerCount;

			// ===
			// Initial refresh
			// ===
			ReloadEnvironmentInfo();
		}

		#endregion

		#region Properties (1)

		/// <summary>
		/// Exposes m_ana to the base page; it is null before SetUp.
		/// </summary>
		protected override Common.Analyser Analyser
		{
			get
			{
				return m_ana;
			}
		}

		#endregion

		#region Template Methods

		protected override void ReloadEnvironmentInfo()
		{
			// The base runs first; if SetUp has not created the analyser yet, there is nothing
			// more to sync.
			base.ReloadEnvironmentInfo();
			if (m_ana == null)
				return;

			// The picker is rebuilt only when a non-null context differs from the cached one. If
			// the context becomes null, the old items stay but the picker is disabled by the next
			// line.
			if ((m_ana.ReferenceContext != null) && (m_ana.ReferenceContext != m_cxCurrent))
			{
				m_cxCurrent = m_ana.ReferenceContext;
				itpkAgent.SetUp(LoadedContext.FromEmbedded(m_ana.ReferenceContext), true, m_ana.ReferenceContext.Agents);
			}
			itpkAgent.Enabled = (m_ana.ReferenceContext != null);

			// Reselects the analyser's current agent, which may be null; NullText then shows "(all
			// agents)".
			itpkAgent.SelectedItem = m_ana.Agent;
		}

		protected override string GetSecondaryParametersText()
		{
			// Joins four parts with "; ". With all boxes unchecked, the text after the exponent
			// reads "Don't use cogency; Don't use argumentation load; Don't weight for speaker
			// count". The exponent is rendered to two decimals by DataConversion.DoubleToText.
			return string.Join("; ", "Contentiousness exponent: " + DataConversion.DoubleToText(Convert.ToDouble(nudContentiousnessExponent.Value), 2), chkUseCogency.Checked ? "Use cogency" : "Don't use cogency", chkUseArgumentationLoad.Checked ? "Use argumentation load" : "Don't use argumentation load", chkWeightForSpeakerCount.Checked ? "Weight for speaker count" : "Don't weight for speaker count");
		}

		protected internal override void ShowData()
		{
			// ===
			// Base
			// ===
			base.ShowData();

			// ===
			// Check
			// ===
			if ((Analyser == null) || (m_ana.Status != Common.AnalyserStatus.FinishedSuccess))
				return;

			// ===
			// Argumentation models
			// ===
			laArgumentationModelCount.Text = DataConversion.Int32ToTextCount(m_ana.ArgumentationModelCount);
			// Each tab gets its tree from the per-position dictionary and its chart from the
			// agent-by-position cross table. The aggregated tab has no count label.
			ShowResults_Tree(tlArgumentationModels, m_ana.ArgumentationModelPositionAdherenceResults);
			ShowResults_Chart(chaArgumentationModels, m_ana.ArgumentationModelAgentPositionAdherenceResults);

			// ===
			// Agency models
			// ===
			laAgencyModelCount.Text = DataConversion.Int32ToTextCount(m_ana.AgencyModelCount);
			ShowResults_Tree(tlAgencyModels, m_ana.AgencyModelPositionAdherenceResults);
			ShowResults_Chart(chaAgencyModels, m_ana.AgencyModelAgentPositionAdherenceResults);

			// ===
			// Aggregated
			// ===
			ShowResults_Tree(tlAggregated, m_ana.AggregatedPositionAdherenceResults);
			ShowResults_Chart(chaAggregated, m_ana.AggregatedAgentPositionAdherenceResults);
		}

		/// <summary>
		/// Rebuilds a tree as theme nodes with their positions beneath. Themes are visited in
		/// DependencySortKey order, and each theme is hung under the existing node whose Tag is its
		/// ParentTheme. This relies on that order placing a parent before its children; if no node
		/// matches, FirstOrDefault yields null and the theme is appended at the root. Root themes,
		/// whose ParentTheme is null, also land at the root. Themes without positions still get a
		/// node.
		/// </summary>
		private void ShowResults_Tree(DevExpress.XtraTreeList.TreeList tl, IReadOnlyDictionary<Position, PositionAdherenceRecord> dicData)
		{
			// ===
			// Set up
			// ===
			tl.BeginUpdate();
			// Removes the previous run's nodes; BeginUpdate above defers repainting until
			// EndUpdate.
			tl.ClearNodes();

			// ===
			// For each theme...
			// ===
			foreach (Theme th in m_ana.ReferenceContext.Themes.OrderBy(th => th.DependencySortKey))
			{
				// ---
				// Theme
				// ---
				TreeListNode tlnoTheme = tl.FindNodes(tlno =>
				{
					// Themes and positions both sit in the tree, so only nodes tagged with a Theme
					// can match.
					var ct = tlno.Tag as Theme;
					return (ct != null) && (ct == th.ParentTheme);
				}).FirstOrDefault();
				// Theme rows carry only a display name; their measure cells stay empty.
				TreeListNode tlnoThemeRecord = AppendContextElementKindNode(tl, th, tlnoTheme);

				// ---
				// Positions
				// ---
				foreach (KeyValuePair<Position, PositionAdherenceRecord> kvp in dicData.Where(kvp => kvp.Key.OwnerTheme == th))
					AppendContextElementKindNode(tl, kvp.Key, kvp.Value, tlnoThemeRecord);
			}

			// ===
			// Tear down
			// ===
			tl.ExpandAll();
			// Columns are fitted after ExpandAll so child rows count toward the widths.
			tl.BestFitColumns();
			tl.EndUpdate();
		}

		/// <summary>
		/// Rebuilds an agent chart from the cross table, whose rows are agents and columns are
		/// positions. Each agent gets a bubble series of computed intensities, cloned from "(Auto
		/// Agent X)", and a diamond series of its recorded adherences, cloned from "(Manual Agent
		/// X)". Points sit on the value axis at the adherence degree, which the designer fixes to
		/// -2..2. The diagram is rotated, so positions run down the chart and degrees across it.
		/// </summary>
		private void ShowResults_Chart(ChartControl cha, Eldevia.Basics.DataTypes.CrossTable<Agent, Position, PositionAdherenceRecord> xtData)
		{
			// ===
			// Chart elements
			// ===
			Series seRef = cha.Series["(Auto Agent X)"];
			// The templates are shown again on every call and hidden only once rows exist. With no
			// data the chart keeps just these two empty templates.
			seRef.Visible = true;
			Series seRefExpected = cha.Series["(Manual Agent X)"];
			seRefExpected.Visible = true;

			// ===
			// Chart creation
			// ===
			using (System.Drawing.Graphics grph = cha.CreateGraphics())
			{
				// ---
				// Remove created series
				// ---
				cha.Series.Where(se => se.Tag != null).ToList().ForEach(se => cha.Series.Remove((Series)se));

				// ---
				// Series
				// ---
				PaletteEntry[] pes = cha.GetPaletteEntries(m_ana.ReferenceContext.Agents.Count);

				// Returning here also keeps the Min and Max calls below from running on an empty
				// set. m_dicManualAgentSeries is not cleared on this path.
				if (xtData.Rows.Count == 0)
					return;

				// ---
				// Automatic series
				// ---
				Dictionary<Agent, (Series, BubbleSeriesView, double, double)> dicAutoAgentSeries = new Dictionary<Agent, (Series, BubbleSeriesView, double, double)>();
				// Example of the resulting order: sorted agents A, B, C are reversed to C, B, A,
				// and each clone is inserted at index 1. The collection ends as template, A, B, C,
				// then the other template. Palette entries go in reversed order: C gets entry 0.
				seRef.Visible = false;
				int iSeriesOrder = 0;
				foreach (Agent ag in UiUtils.SortAgents(xtData.Rows.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy).Reverse().Cast<Agent>())
				{
					Series se = (Series)seRef.Clone();
					BubbleSeriesView sev = (BubbleSeriesView)se.View;
					se.Name = UiUtils.AgentToDisplay(ag, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true);
					se.Visible = true;
					se.View.Color = pes[iSeriesOrder].Color;
					se.ShowInLegend = true;
					se.Tag = ag;
					cha.Series.Insert(1, se);

					// An agent's intensity range spans every degree of every position in its row;
					// 0 is used for both ends when it has no values.
					IEnumerable<double> ren = xtData.Rows[ag].Values.SelectMany<PositionAdherenceRecord, double>(par => par.AdherenceIntensity.Values);
					double minAdherenceIntensity = ren.Any() ? ren.Min() : 0;
					double maxAdherenceIntensity = ren.Any() ? ren.Max() : 0;
					dicAutoAgentSeries.Add(ag, (se, sev, minAdherenceIntensity, maxAdherenceIntensity));
					iSeriesOrder++;
				}

				// ---
				// Bubble size
				// ---
				double dWholeMin = dicAutoAgentSeries.Values.Min<(Series, BubbleSeriesView, double, double)>(tu => tu.Item3);
				double dWholeMax = dicAutoAgentSeries.Values.Max<(Series, BubbleSeriesView, double, double)>(tu => tu.Item4);
				// If all agents share one intensity, the span would be zero and divide the ratios
				// below by zero, so the top of the range is lifted by 0.1.
				double dWholeSpan = dWholeMax - dWholeMin;
				if (dWholeSpan == 0)
				{
					dWholeMax = dWholeMin + 0.1;
					dWholeSpan = dWholeMax - dWholeMin;
				}
				// The views are clones of one template, so these are the template's bubble size
				// limits, shared by every series.
				double dMinMin = dicAutoAgentSeries.Values.Min<(Series, BubbleSeriesView, double, double)>(tu => tu.Item2.MinSize);
				double dMinMax = dicAutoAgentSeries.Values.Max<(Series, BubbleSeriesView, double, double)>(tu => tu.Item2.MaxSize);
				double dMinSpan = dMinMax - dMinMin;
				foreach (KeyValuePair<Agent, (Series, BubbleSeriesView, double, double)> kvp in dicAutoAgentSeries)
				{
					BubbleSeriesView bsv = kvp.Value.Item2;

					// Each series' size limits are set in proportion to where its own intensity
					// range sits in the whole range. Example: sizes 1..5 (span 4) and whole
					// intensities 0..10. An agent with intensities 2..6 gets MaxSize
					// 5-4*(10-6)/10=3.4 and MinSize 1+4*(2-0)/10=1.8. The clamps keep MinSize
					// below MaxSize by 0.00001.
					bsv.MaxSize = dMinMax; bsv.MinSize = dMinMin;
					bsv.MaxSize = Math.Max((dMinMax - dMinSpan * ((dWholeMax - kvp.Value.Item4) / dWholeSpan)), bsv.MinSize + 0.00001);
					bsv.MinSize = Math.Min((dMinMin + dMinSpan * ((kvp.Value.Item3 - dWholeMin) / dWholeSpan)), bsv.MaxSize - 0.00001);

					bsv.AutoSize = false;
				}

				// ---
				// Manual expected series
				// ---
				m_dicManualAgentSeries.Clear();
				// Expected series are appended after all bubble series and kept out of the legend.
				// Counting iSeriesOrder again over the same agents gives each one a palette colour
				// darkened by 0.15. This matches its bubble series as long as the keys come back
				// in insertion order.
				seRefExpected.Visible = false;
				iSeriesOrder = 0;
				foreach (Agent ag in dicAutoAgentSeries.Keys)
				{
					Series se = (Series)seRefExpected.Clone();
					se.Name = UiUtils.AgentToDisplay(ag, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true) + " Expected";
					se.Visible = true;
					se.View.Color = ColorManager.AdjustColorBrightness(pes[iSeriesOrder].Color, -0.15f);
					se.ShowInLegend = false;
					se.Tag = ag;
					cha.Series.Add(se);
					m_dicManualAgentSeries.Add(ag, se);
					iSeriesOrder++;
				}

				// ---
				// Points
				// ---
				IReadOnlyDictionary<Position, IReadOnlyDictionary<Agent, PositionAdherenceRecord>> dicPositionCols = xtData.Columns;
				var dicSortedDicMoveCols = UiUtils.SortPositions(dicPositionCols.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy).Select(po => new KeyValuePair<Position, IReadOnlyDictionary<Agent, PositionAdherenceRecord>>(po, dicPositionCols[po])).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
				// Always true here, because an empty table returned earlier.
				if (xtData.Rows.Count > 0)
				{
					foreach (KeyValuePair<Position, IReadOnlyDictionary<Agent, PositionAdherenceRecord>> kvp in dicSortedDicMoveCols)
					{
						// ---
						// Position
						// ---
						string sPositionText = UiUtils.PositionToDisplay(kvp.Key, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers);
						sPositionText = UiUtils.WrapTextLine(sPositionText, km_iMaxLabelWidth, grph, (System.Drawing.Font)((XYDiagram)cha.Diagram).AxisX.Label.DXFont);

						// ---
						// Get adherence degrees
						// ---
						Dictionary<AdherenceDegree, Dictionary<Agent, double>> dicAdherences = new Dictionary<AdherenceDegree, Dictionary<Agent, double>>();
						// Regroups the column by degree, so each degree maps agent to intensity.
						// Each agent appears once per column and once per degree, so Add does not
						// meet a duplicate key.
						foreach (KeyValuePair<Agent, PositionAdherenceRecord> kvp2 in kvp.Value)
							foreach (var kvp3 in kvp2.Value.AdherenceIntensity)
							{
								Dictionary<Agent, double> dicAgentIntensities;
								if (!dicAdherences.TryGetValue(kvp3.Key, out dicAgentIntensities))
								{
									dicAgentIntensities = new Dictionary<Agent, double>();
									dicAdherences.Add(kvp3.Key, dicAgentIntensities);
								}
								dicAgentIntensities.Add(kvp2.Key, kvp3.Value);
							}

						// ---
						// Add points
						// ---
						foreach (KeyValuePair<AdherenceDegree, Dictionary<Agent, double>> kvp2 in dicAdherences)
						{
							const double dNominalJitterStep = 0.15;
							double dJitterStep = dNominalJitterStep;
							// Agents sharing a degree are spread around its axis value in steps of
							// 0.15. For 3 agents at degree value 1 the offsets start at -0.15,
							// giving 0.85, 1.0 and 1.15.
							double dCurrJitter = -((kvp2.Value.Count - 1) * dJitterStep / 2.0);
							foreach (KeyValuePair<Agent, double> kvp3 in kvp2.Value)
							{
								Series se = dicAutoAgentSeries[kvp3.Key].Item1;
								// The argument is the wrapped position label, the value is the
								// jittered degree, and the bubble weight is the intensity.
								int iPoint = se.Points.AddBubblePoint(sPositionText, AdherenceDegreeToAxisValue(kvp2.Key) + dCurrJitter, kvp3.Value);
								se.Points[iPoint].ToolTipHint = "Degree: " + BetterEnums.AdherenceDegreeEnum.AllItems[kvp2.Key].Text + "\nIntensity: " + DataConversion.DoubleToText(kvp3.Value, 2);
								dCurrJitter += dJitterStep;
							}
						}
					}
				}
				// Expected points cover every position of the reference context, not only the
				// table's columns, and they are not jittered. An agent with no adherence to a
				// position adds no point there.
				foreach (var po in m_ana.ReferenceContext.Positions)
				{
					// ---
					// Position
					// ---
					string sPositionText = UiUtils.PositionToDisplay(po, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers);
					sPositionText = UiUtils.WrapTextLine(sPositionText, km_iMaxLabelWidth, grph, (System.Drawing.Font)((XYDiagram)cha.Diagram).AxisX.Label.DXFont);

					// ---
					// Agents
					// ---
					foreach (Agent ag in xtData.Rows.Keys)
					{
						// ---
						// Agent adherence
						// ---
						AgentAdherence adh = ag.Adherences.FirstOrDefault((AgentAdherence adh) => adh.Position == po);
						if (adh == null)
							continue;

						// ---
						// Add points
						// ---
						Series se = m_dicManualAgentSeries[ag];
						int iPoint = se.Points.AddPoint(sPositionText, AdherenceDegreeToAxisValue(adh.Degree));
						se.Points[iPoint].ToolTipHint = "Degree: " + BetterEnums.AdherenceDegreeEnum.AllItems[adh.Degree].Text;
					}
				}
			}
		}

		/// <summary>
		/// Appends a row holding only the display text, used for theme nodes. The Tag lets parent
		/// lookup and navigation find the element again. If no image has the type name as its key,
		/// IndexOfKey yields -1.
		/// </summary>
		private TreeListNode AppendContextElementKindNode(DevExpress.XtraTreeList.TreeList tl, ContextElement cxe, TreeListNode tlnoParent)
		{
			TreeListNode tlnoRecord = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true), null }, tlnoParent);
			tlnoRecord.Tag = cxe;
			tlnoRecord.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
			return tlnoRecord;
		}

		private TreeListNode AppendContextElementKindNode(DevExpress.XtraTreeList.TreeList tl, ContextElement cxe, PositionAdherenceRecord par, TreeListNode tlnoParent)
		{
			Position po = cxe as Position;
			// The values are positional. The eleven entries follow tlArgumentationModels' column
			// order: Position, Prevalence, Acceptability, then opposition, support and adherence
			// with their relative values, contentiousness and polarisation. Elements that are not
			// positions get empty prevalence and acceptability text.
			TreeListNode tlnoRecord = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true), po == null ? string.Empty : BetterEnums.PositionPrevalenceEnum.AllItems[po.Prevalence].Text, po == null ? string.Empty : BetterEnums.PositionAcceptabilityEnum.AllItems[po.Acceptability].Text, par.OppositionIntensity, par.OppositionIntensityRelative, par.SupportIntensity, par.SupportIntensityRelative, par.OverallAdherenceIntensity, par.OverallAdherenceIntensityRelative, par.Contentiousness, par.Polarisation }, tlnoParent);
			tlnoRecord.Tag = cxe;
			tlnoRecord.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
			return tlnoRecord;
		}

		/// <summary>
		/// Uses the enum's integer value directly. A degree whose value is 1 lands on the "Moderate
		/// Support" custom label; only values within the designer's -2..2 range are inside the
		/// axis.
		/// </summary>
		private static double AdherenceDegreeToAxisValue(AdherenceDegree adhd)
		{
			return (int)adhd;
		}

		#endregion

		#region GUI Event Handlers (12)

		/// <summary>
		/// Every parameter, tab and selection handler ends here. Nav is enabled only when the
		/// current tab's tree has a selected node tagged with a context element.
		/// </summary>
		protected internal override void RefreshUI()
		{
			// ===
			// Base
			// ===
			base.RefreshUI();

			// ===
			// This
			// ===
			tsbuNav.Enabled = (GetSelectedThemeOrPosition() != null);
		}

		internal override void ProcessDpiScaling(DpiScaler dpisc)
		{
			base.ProcessDpiScaling(dpisc);
			// Only the wrapper needs explicit scaling; the base handles the rest.
			dpisc.ScaleImageList(m_bimglsMain);
		}

		private ContextElement GetSelectedThemeOrPosition()
		{
			// Matches the tab page Name strings set in the designer, so renaming a tab requires
			// changing these cases. A missing or unknown tab throws.
			switch (tabMain.SelectedTab?.Name)
			{
				case "tapArgumentationModels":
					return tlArgumentationModels.Selection.FirstOrDefault()?.Tag as ContextElement;

				case "tapAgencyModels":
					return tlAgencyModels.Selection.FirstOrDefault()?.Tag as ContextElement;

				case "tapAggregated":
					return tlAggregated.Selection.FirstOrDefault()?.Tag as ContextElement;

				default:
					throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabMain.SelectedTab?.Name);
			}
		}

		// ===
		// Argumentation models
		// ===
		private void ExportArgumentationModelPositionAdherenceData()
		{
			// ===
			// Compose data
			// ===
			string sTableData = 
m_ana.ComposeArgumentationModelPositionAdherenceTable(2);

			// ===
			// Export
			// ===
			ServiceFacade.ExportSaveText(m_lcor, "Argumentation Model Position Adherence", sTableData);
		}

		/// <summary>
		/// Like the other table exports, the text comes wholly from the analyser; the page supplies
		/// only the save title.
		/// </summary>
		private void ExportArgumentationModelPositionAdherenceByAgentData()
		{
			// ===
			// Compose data
			// ===
			string sTableData = 
m_ana.ComposeArgumentationModelPositionAdherenceByAgentTable(2);

			// ===
			// Export
			// ===
			ServiceFacade.ExportSaveText(m_lcor, "Argumentation Model Position Adherence, by Agent", sTableData);
		}

		private void ExportArgumentationModelPositionDegreeAdherenceData()
		{
			// ===
			// Compose data
			// ===
			string sTableData = 
m_ana.ComposeArgumentationModelPositionDegreeAdherenceTable(2);

			// ===
			// Export
			// ===
			ServiceFacade.ExportSaveText(m_lcor, "Argumentation Model Position/Degree Adherence", sTableData);
		}

		private void ExportArgumentationModelPositionDegreeAdherenceByAgentData()
		{
			// ===
			// Compose data
			// ===
			string sTableData = 
m_ana.ComposeArgumentationModelPositionDegreeAdherenceByAgentTable(2);

			// ===
			// Export
			// ===
			ServiceFacade.ExportSaveText(m_lcor, "Argumentation Model Position/Degree Adherence, by Agent", sTableData);
		}

		/// <summary>
		/// Saves the chart as it is currently drawn, so it reflects the last ShowData.
		/// </summary>
		private void ExportArgumentationModelPositionAdherenceByAgentChart()
		{
			// ===
			// Chart exporting
			// ===
			ServiceFacade.ExportSaveChart(m_lcor, "Argumentation Model Position Adherence, by Agent", chaArgumentationModels);
		}

		// ===
		// Agency models
		// ===
		private void ExportAgencyModelPositionAdherenceData()
		{
			// ===
			// Compose data
			// ===
			string sTableData = 
m_ana.ComposeAgencyModelPositionAdherenceTable(2);

			// ===
			// Export
			// ===
			ServiceFacade.ExportSaveText(m_lcor, "Agency Model Position Adherence", sTableData);
		}

		private void ExportAgencyModelPositionAdherenceByAgentData()
		{
			// ===
			// Compose data
			// ===
			string sTableData = 
m_ana.ComposeAgencyModelPositionAdherenceByAgentTable(2);

			// ===
			// Export
			// ===
			ServiceFacade.ExportSaveText(m_lcor, "Agency Model Position Adherence, by Agent", sTableData);
		}

		private void ExportAgencyModelPositionDegreeAdherenceData()
		{
			// ===
			// Compose data
			// ===
			string sTableData = 
m_ana.ComposeAgencyModelPositionDegreeAdherenceTable(2);

			// ===
			// Export
			// ===
			ServiceFacade.ExportSaveText(m_lcor, "Agency Model Position/Degree Adherence", sTableData);
		}

		private void ExportAgencyModelPositionDegreeAdherenceByAgentData()
		{
			// ===
			// Compose data
			// ===
			string sTableData = 
m_ana.ComposeAgencyModelPositionDegreeAdherenceByAgentTable(2);

			// ===
			// Export
			// ===
			ServiceFacade.ExportSaveText(m_lcor, "Agency Model Position/Degree Adherence, by Agent", sTableData);
		}

		/// <summary>
		/// Same as the other chart exports, but for the agency models chart.
		/// </summary>
		private void ExportAgencyModelPositionAdherenceByAgentChart()
		{
			// ===
			// Chart exporting
			// ===
			ServiceFacade.ExportSaveChart(m_lcor, "Agency Model Position Adherence, by Agent", chaAgencyModels);
		}

		// ===
		// Aggregated
		// ===
		private void ExportAggregatedPositionAdherenceData()
		{
			// ===
			// Compose data
			// ===
			string sTableData = 
m_ana.ComposeAggregatedPositionAdherenceTable(2);

			// ===
			// Export
			// ===
			ServiceFacade.ExportSaveText(m_lcor, "Aggregated Position Adherence", sTableData);
		}

		private void ExportAggregatedPositionAdherenceByAgentData()
		{
			// ===
			// Compose data
			// ===
			string sTableData = 
m_ana.ComposeAggregatedPositionAdherenceByAgentTable(2);

			// ===
			// Export
			// ===
			ServiceFacade.ExportSaveText(m_lcor, "Aggregated Position Adherence, by Agent", sTableData);
		}

		private void ExportAggregatedPositionDegreeAdherenceData()
		{
			// ===
			// Compose data
			// ===
			string sTableData = 
m_ana.ComposeAggregatedPositionDegreeAdherenceTable(2);

			// ===
			// Export
			// ===
			ServiceFacade.ExportSaveText(m_lcor, "Aggregated Position/Degree Adherence", sTableData);
		}

		private void ExportAggregatedPositionDegreeAdherenceByAgentData()
		{
			// ===
			// Compose data
			// ===
			string sTableData = 
m_ana.ComposeAggregatedPositionDegreeAdherenceByAgentTable(2);

			// ===
			// Export
			// ===
			ServiceFacade.ExportSaveText(m_lcor, "Aggregated Position/Degree Adherence, by Agent", sTableData);
		}

		/// <summary>
		/// Exports the aggregated tab's chart.
		/// </summary>
		private void ExportAggregatedPositionAdherenceByAgentChart()
		{
			// ===
			// Chart exporting
			// ===
			ServiceFacade.ExportSaveChart(m_lcor, "Aggregated Position Adherence, by Agent", chaAggregated);
		}

		/// <summary>
		/// The element is not null-checked, because the button is enabled only when RefreshUI found
		/// a selection. Double-clicks come here through PerformClick, which raises Click only while
		/// the button is enabled. Navigation targets the element's owning context.
		/// </summary>
		private void tsbuNav_Click(object sender, EventArgs e)
		{
			// ===
			// Get context element
			// ===
			ContextElement cxe = GetSelectedThemeOrPosition();

			// ===
			// External navigation request
			// ===
			RaiseExternalNavRequested(LoadedContext.FromEmbedded(cxe.Owner), cxe);
		}

		private void itpkAgent_EditValueChanged(object sender, EventArgs e)
		{
			// Handlers only store the parameter and refresh the UI; they do not rerun the
			// analysis.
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
			// The control allows two decimal places in steps of 0.05, so the value converts to
			// double without rounding issues at that scale.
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

		private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Nav's state depends on the selection in the newly shown tab.
			RefreshUI();
		}

		private void tlArgumentationModels_DoubleClick(object sender, EventArgs e)
		{
			// The tree's double-click acts as the Nav button.
			tsbuNav.PerformClick();
		}

		private void tlArgumentationModels_SelectionChanged(object sender, EventArgs e)
		{
			RefreshUI();
		}

		private void tlAgencyModels_DoubleClick(object sender, EventArgs e)
		{
			tsbuNav.PerformClick();
		}

		private void tlAgencyModels_SelectionChanged(object sender, EventArgs e)
		{
			RefreshUI();
		}

		private void tlAggregated_DoubleClick(object sender, EventArgs e)
		{
			tsbuNav.PerformClick();
		}

		private void tlAggregated_SelectionChanged(object sender, EventArgs e)
		{
			RefreshUI();
		}

		private void chaArgumentationModels_CustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
		{
			// ---
			// White marker border on manual series
			var ag = (e.Series.Tag as Agent);
			// Bubble clones are tagged with the same agent, so the identity check against the
			// dictionary picks out the expected series. The untagged templates are skipped by the
			// null check. The casts rely on expected series using a point view with a simple
			// marker.
			if ((ag != null) && (m_dicManualAgentSeries[ag] == e.Series))
			{
				var dpo = e.SeriesDrawOptions as PointDrawOptions;
				var bmo = (SimpleMarker)dpo.Marker;
				bmo.BorderColor = System.Drawing.Color.White;
			}
		}

		private void chaAgencyModels_CustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
		{
			// ---
			// White marker border on manual series
			var ag = (e.Series.Tag as Agent);
			// Same check as for the argumentation chart, comparing by reference against the shared
			// dictionary.
			if ((ag != null) && (m_dicManualAgentSeries[ag] == e.Series))
			{
				var dpo = e.SeriesDrawOptions as PointDrawOptions;
				var bmo = (SimpleMarker)dpo.Marker;
				bmo.BorderColor = System.Drawing.Color.White;
			}
		}

		private void chaAggregated_CustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
		{
			// ---
			// White marker border on manual series
			var ag = (e.Series.Tag as Agent);
			// Same white-border rule for the aggregated chart's expected series.
			if ((ag != null) && (m_dicManualAgentSeries[ag] == e.Series))
			{
				var dpo = e.SeriesDrawOptions as PointDrawOptions;
				var bmo = (SimpleMarker)dpo.Marker;
				bmo.BorderColor = System.Drawing.Color.White;
			}
		}

		#endregion
	}
}
