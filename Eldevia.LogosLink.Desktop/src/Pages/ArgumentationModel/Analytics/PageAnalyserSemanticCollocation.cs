/*
 * Shows semantic collocation results in two views: a heatmap over every pair of concepts, and a
 * range-and-bubble chart of the pairs that involve one focus concept. SetUp builds the sort menu,
 * sets up the speaker, agent and concept pickers, and loads the analyser's parameters into the
 * controls. The sort mode in m_sb is state shared by several steps. It picks the measure each
 * heatmap cell shows, the label and tooltip number formats, and the order of the focus chart.
 * Parameter changes only update the analyser and refresh the UI text. ShowData draws after a
 * successful run and runs again when the sort mode or the focus concept changes.
 */
using DevExpress.XtraCharts.Heatmap;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.SemanticCollocation;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
	internal class PageAnalyserSemanticCollocation : PageAnalyserArgumentationModel
	{
		private enum SortBy
		{
			Concept = 1,
			Count = 2,
			Minimum = 3,
			Average = 4,
			Maximum = 5
		}

		#region Constants and fields

		/// <summary>
		/// Caps the length of concept labels on both heatmap axes and on the focus chart's
		/// arguments.
		/// </summary>
		private const int km_iMaxLabelLength = 50;
		/// <summary>
		/// Assigned in SetUp. Code that reaches it earlier would find it null.
		/// </summary>
		private SemanticCollocationAnalyser m_ana;
		/// <summary>
		/// The current sort mode. It also decides which measure the heatmap shows and how numbers
		/// are formatted.
		/// </summary>
		private SortBy m_sb;
		/// <summary>
		/// Holds the display text for each sort mode. SetUp replaces three of these texts before
		/// the menu is built.
		/// </summary>
		private readonly BetterEnumType<SortBy> m_betSortBy = new BetterEnumType<SortBy>();

		#endregion

		public PageAnalyserSemanticCollocation()
		{
			InitializeComponent();

			// This handler is wired here, not in InitializeComponent, and it reruns the full
			// ShowData.
			conpkFocus.SelectedConceptChanged += conpkFocus_SelectedConceptChanged;

			MergeToolStrip(tsMain4);
			FocusOnShown = hmAll;
		}

		internal override void SetUp(LoadedArgumentationModel larm)
		{
			// This is set before the menu is loaded, so the check state and button text start on
			// Average.
			m_sb = SortBy.Average;
			// The texts must be set before LoadDropDownMenuEnum so the menu shows them. RefreshUI
			// reads the same texts for the button caption.
			m_betSortBy.AllItems[SortBy.Minimum].Text = "Minimum Distance";
			m_betSortBy.AllItems[SortBy.Average].Text = "Average Distance";
			m_betSortBy.AllItems[SortBy.Maximum].Text = "Maximum Distance";
			UiUtils.LoadDropDownMenuEnum(tsddbuSortBy, m_betSortBy, [1]);
			// The manager reads m_sb to decide which menu item is checked and calls SetSortBy when
			// the user picks one.
			CheckItemSetManagerToolStrip<SortBy> ismtsddSortBy = new(tsddbuSortBy, () => m_sb, SetSortBy);

			SetUp(larm, "Semantic Collocation Analytics", false, false);
			UiUtils.SetUp(hmAll, true);

			AddExportCommand("Collocations Data", null, ExportCollocationsData);
			AddExportSeparator();
			AddExportCommand("All Collocations Chart", null, ExportAllCollocationsChart);
			AddExportCommand("Selected Collocations Chart", null, ExportSelectedCollocationsChart);

			m_ana = new SemanticCollocationAnalyser(m_larm.ArgumentationModel);

			// Speaker picker
			itpkSpeaker.SetUp(m_larm, true, m_larm.ArgumentationModel.Speakers);

			// Agent picker
			if (m_larm.ArgumentationModel.EmbeddedContext == null)
			{
				// Without an embedded context the agent picker is disabled and never set up, so
				// its selection stays null, meaning all agents.
				itpkAgent.Enabled = false;
			}
			else
			{
				itpkAgent.SetUp(LoadedContext.FromEmbedded(m_larm.ArgumentationModel.EmbeddedContext), true, m_larm.ArgumentationModel.EmbeddedContext.Agents);
			}

			// Concept picker
			if (m_larm.ArgumentationModel.EmbeddedOntology != null)
			{
				// The focus picker is set up only when the model has an embedded ontology.
				conpkFocus.SetUp(larm, larm.ArgumentationModelWindow.ConceptFilter, false, null);
			}

			// These controls have change handlers wired, so loading the analyser's values here can
			// write them straight back to the analyser.
			itpkSpeaker.SelectedItem = m_ana.Speaker;
			itpkAgent.SelectedItem = m_ana.Agent;
			// NumericUpDown throws if the value is outside Minimum..Maximum. Minimum is 1 and
			// Maximum is left at its default of 100, so the analyser's MaxDistance must lie in
			// that range.
			nudMaxDistance.Value = m_ana.MaxDistance;
			// Clears the placeholder counts from the designer until a focus concept is shown.
			laCollocationCount.Text = string.Empty;
			laFocusConceptOccurrenceCount.Text = string.Empty;
		}

		protected override string GetBaseImageName() => "Collocation";

		protected override Analyser Analyser => m_ana;

		#region Methods

		/// <summary>
		/// A full redraw is needed because the heatmap measure, the number formats and the chart
		/// order all depend on m_sb.
		/// </summary>
		private void SetSortBy(SortBy sb)
		{
			m_sb = sb;
			ShowData();
		}

		protected internal override void RefreshUI()
		{
			base.RefreshUI();
			// With Average selected, for example, the caption reads "Sort by Average Distance".
			tsddbuSortBy.Text = "Sort by " + m_betSortBy.AllItems[m_sb].Text;

			// Heatmap
			hmAll.Label.Pattern = GetLabelPattern();
			// The doubled braces give literal {X} and {Y} placeholders to the heatmap's pattern,
			// not interpolation holes.
			hmAll.ToolTipTextPattern = $"Focus: {{X}}\r\nCollocated: {{Y}}\r\n{GetToolTipPattern()}";
		}

		/// <summary>
		/// With nothing selected in either picker, this gives "(all speakers); (all agents)".
		/// </summary>
		protected override string GetSecondaryParametersText()
		{
			string[] parameterTexts =
			{
				itpkSpeaker.SelectedItem == null ? itpkSpeaker.Properties.NullText : m_larm.ArgumentationModelElementToDisplay((Speaker)itpkSpeaker.SelectedItem),
				itpkAgent.SelectedItem == null ? itpkAgent.Properties.NullText : UiUtils.AgentToDisplay((Agent)itpkAgent.SelectedItem, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false)
			};
			return string.Join("; ", parameterTexts);
		}

		protected internal override void ShowData()
		{
			RefreshUI();
			// RefreshUI has already run, so labels and patterns follow the current settings even
			// when there are no results to draw.
			if (m_ana.Status != AnalyserStatus.FinishedSuccess)
			{
				return;
			}

			// All
			hmAll.ResetZoom();
			(IReadOnlyList<string> xArgument, IReadOnlyList<string> yArgument, double[,] values) = ConvertUnorderedPairSetToArray(m_ana.CollocationsOfConcepts);
			HeatmapMatrixAdapter hma = new()
			{
				XArguments = xArgument,
				YArguments = yArgument,
				Values = values
			};
			hmAll.DataAdapter = hma;

			// Selected
			Concept? cpt = conpkFocus.SelectedConcept;
			// With no focus concept, only the heatmap is redrawn. The selected chart and the two
			// count labels keep whatever they showed before.
			if (cpt == null)
			{
				return;
			}

			// Holds the records for pairs that include the focus concept, keyed by concept, and
			// feeds the focus chart.
			IReadOnlyDictionary<Concept, CollocationDistanceRecord> dic = m_ana.CollocationsOfConcepts.Slice(cpt);
			// A concept missing from the count dictionaries shows as 0.
			laFocusConceptOccurrenceCount.Text = DataConversion.Int32ToTextCount(m_ana.FocusConceptOccurrenceCountByConcept.GetValueOrDefault(cpt));
			laCollocationCount.Text = DataConversion.Int32ToTextCount(m_ana.CollocationCountByConcept.GetValueOrDefault(cpt));

			// Horizontal range bar chart
			UiUtils.ResetZoomAndScroll(chaSelected);

			// The series are looked up by the names set in InitializeComponent, so renaming a
			// series there breaks this lookup.
			DevExpress.XtraCharts.Series serMinMax = chaSelected.Series["MinMax"];
			DevExpress.XtraCharts.Series serAverage = chaSelected.Series["Average"];
			serMinMax.Points.Clear();
			serAverage.Points.Clear();
			// Points are added in SortResults order. The designer rotates the diagram and reverses
			// the argument axis, so the sorted list runs along the vertical axis.
			foreach (KeyValuePair<Concept, CollocationDistanceRecord> kvp in SortResults(dic))
			{
				string conLabel = DataConversion.TruncateText(UiUtils.OntologyElementToDisplay(kvp.Key, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true), km_iMaxLabelLength);
				// Each concept gets a bar running from its minimum distance to its maximum
				// distance.
				serMinMax.Points.AddRangePoint(conLabel, kvp.Value.MinimumDistance, kvp.Value.MaximumDistance);
				// The bubble is placed at the average distance, and its size is the collocation
				// count.
				serAverage.Points.AddBubblePoint(conLabel, kvp.Value.AverageDistance, kvp.Value.CollocationCount);
			}
		}

		/// <summary>
		/// Concept and Count both display whole counts. Only Average has fractional values, so only
		/// it gets four decimals.
		/// </summary>
		private string GetLabelPattern() =>
			m_sb switch
			{
				SortBy.Concept => $"{{V:N0}}",
				SortBy.Count => $"{{V:N0}}",
				SortBy.Minimum => $"{{V:N0}}",
				SortBy.Average => $"{{V:N4}}",
				SortBy.Maximum => $"{{V:N0}}",
				_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb)
			};

		/// <summary>
		/// Adds the measure line to the heatmap tooltip. With Average selected, for example, it is
		/// "Average distance: {V:N4}".
		/// </summary>
		private string GetToolTipPattern() =>
			m_sb switch
			{
				SortBy.Concept => $"Collocation count: {{V:N0}}",
				SortBy.Count => $"Collocation count: {{V:N0}}",
				SortBy.Minimum => $"Minimum distance: {{V:N0}}",
				SortBy.Average => $"Average distance: {{V:N4}}",
				SortBy.Maximum => $"Maximum distance: {{V:N0}}",
				_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb)
			};



		/// <summary>
		/// Turns the pair set into parallel label lists and a value grid for the heatmap. Which
		/// measure fills each cell depends on the current sort mode.
		/// </summary>
		private (IReadOnlyList<string>, IReadOnlyList<string>, double[,]) ConvertUnorderedPairSetToArray(UnorderedPairSet<Concept, CollocationDistanceRecord?> upsetData)
		{
			// Convert the data
			double[,] values = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];

			// The one ordered sequence gives both the axis labels and the order of grid rows and
			// columns, so label i always matches row i and column i. The grid is n by n, where n
			// is the number of keys in the pair set.
			IEnumerable<Concept> chosenConcepts = UiUtils.SortConcepts(upsetData.Keys, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy);
			List<string> allLabels = new();
			allLabels.AddRange(chosenConcepts.Select(con => DataConversion.TruncateText(UiUtils.OntologyElementToDisplay(con, ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers, true), km_iMaxLabelLength)));
			IReadOnlyList<string> allArguments = allLabels;

			// Rows follow the Y axis and columns follow the X axis. With three concepts, for
			// example, the grid is 3 by 3, and each diagonal cell looks up a concept paired with
			// itself.
			int y = 0;
			foreach (Concept cptY in chosenConcepts)
			{
				int x = 0;
				foreach (Concept cptX in chosenConcepts)
				{
					CollocationDistanceRecord? cdrItem = upsetData[cptY, cptX];
					// Math.Round leaves NaN unchanged, so a pair without a record stays NaN rather
					// than becoming 0. The four decimals match the N4 patterns used for Average.
					values[y, x] = Math.Round(GetValueFromDistanceRecord(cdrItem), 4);
					x++;
				}
				y++;
			}
			// The same label list serves as both the X and Y arguments, which keeps the heatmap
			// square.
			return new(allArguments, allArguments, values);
		}

		/// <summary>
		/// A missing record becomes NaN, which leaves that heatmap cell without a value instead of
		/// showing a zero.
		/// </summary>
		private double GetValueFromDistanceRecord(CollocationDistanceRecord? cdr)
		{
			if (cdr == null)
			{
				return Double.NaN;
			}

			// The sort mode also picks the measure the heatmap shows. Sorting by concept has no
			// measure of its own, so it shows the collocation count.
			return m_sb switch
			{
				SortBy.Concept => cdr.CollocationCount,
				SortBy.Count => cdr.CollocationCount,
				SortBy.Minimum => cdr.MinimumDistance,
				SortBy.Average => cdr.AverageDistance,
				SortBy.Maximum => cdr.MaximumDistance,
				_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb)
			};
		}

		/// <summary>
		/// Count sorts descending, most frequent first. The distance modes sort ascending, closest
		/// first. Each mode breaks its last tie by concept Id, so equal records keep a stable order
		/// between redraws.
		/// </summary>
		private IEnumerable<KeyValuePair<Concept, CollocationDistanceRecord>> SortResults(IReadOnlyDictionary<Concept, CollocationDistanceRecord> dic)
		{
			// Concept mode follows the ontology view order from SortConcepts, not a measure. In
			// Minimum mode, for example, two records that both have minimum 1 and averages 2.5 and
			// 1.5 are ordered with the 1.5 record first.
			IEnumerable<KeyValuePair<Concept, CollocationDistanceRecord>> sorted = m_sb switch
			{
				SortBy.Concept => UiUtils.SortConcepts(dic.Keys, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy).Cast<Concept>().ToDictionary(con => con, con => dic[con]),
				SortBy.Count => dic.OrderByDescending(kvp => kvp.Value.CollocationCount).ThenBy(kvp => kvp.Key.Id),
				SortBy.Minimum => dic.OrderBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Key.Id),
				SortBy.Average => dic.OrderBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Key.Id),
				SortBy.Maximum => dic.OrderBy(kvp => kvp.Value.MaximumDistance).ThenBy(kvp => kvp.Value.AverageDistance).ThenBy(kvp => kvp.Value.MinimumDistance).ThenBy(kvp => kvp.Key.Id),
				_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("sort by", m_sb)
			};
			return sorted;
		}

		private void ExportCollocationsData()
		{
			// The variable holds the composed table text, which is saved as text.
			string strPath = m_ana.ComposeCollocationsTable(2);
			ServiceFacade.ExportSaveText(m_larm, "Semantic Collocations", strPath);
		}

		private void ExportAllCollocationsChart()
		{
			ServiceFacade.ExportSaveChart(m_larm, "All Semantic Collocations", hmAll);
		}

		private void ExportSelectedCollocationsChart()
		{
			ServiceFacade.ExportSaveChart(m_larm, "Selected Semantic Collocations", chaSelected);
		}

		#endregion

		#region Event handling

		private void nudMaxDistance_ValueChanged(object sender, EventArgs e)
		{
			// Only the analyser parameter and the UI text are updated here. The charts are redrawn
			// by ShowData.
			m_ana.MaxDistance = Convert.ToInt32(nudMaxDistance.Value);
			RefreshUI();
		}

		private void itpkSpeaker_EditValueChanged(object sender, EventArgs e)
		{
			// A null selection casts to null, which the picker displays as "(all speakers)".
			m_ana.Speaker = (Speaker)itpkSpeaker.SelectedItem;
			RefreshUI();
		}

		private void itpkAgent_EditValueChanged(object sender, EventArgs e)
		{
			// A null agent selection means all agents, in the same way as for speakers.
			m_ana.Agent = (Agent)itpkAgent.SelectedItem;
			RefreshUI();
		}

		/// <summary>
		/// This reruns the whole ShowData, so the heatmap is rebuilt as well as the focus chart.
		/// </summary>
		private void conpkFocus_SelectedConceptChanged(object? sender, EventArgs e)
		{
			ShowData();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The series names "MinMax" and "Average" set here are the names ShowData
		/// looks up. The spinner's default of 5 is replaced in SetUp by the analyser's MaxDistance.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAnalyserSemanticCollocation));
			DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
			DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.OverlappedRangeBarSeriesView overlappedRangeBarSeriesView1 = new DevExpress.XtraCharts.OverlappedRangeBarSeriesView();
			DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView1 = new DevExpress.XtraCharts.BubbleSeriesView();
			DevExpress.XtraCharts.BubbleSeriesView bubbleSeriesView2 = new DevExpress.XtraCharts.BubbleSeriesView();
			nudMaxDistance = new NumericUpDown();
			label1 = new Label();
			tsMain4 = new ToolStrip();
			toolStripSeparator1 = new ToolStripSeparator();
			tsddbuSortBy = new ToolStripDropDownButton();
			tsmuSortByWord = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			tsmuSortByCount = new ToolStripMenuItem();
			tsmuSortByMinimum = new ToolStripMenuItem();
			tsmuSortByAverage = new ToolStripMenuItem();
			tsmuSortByMaximum = new ToolStripMenuItem();
			tabMain = new TabControl();
			tapAll = new TabPage();
			hmAll = new DevExpress.XtraCharts.Heatmap.HeatmapControl();
			tapSelected = new TabPage();
			paDetails = new Panel();
			laCollocationCount = new Label();
			label4 = new Label();
			conpkFocus = new ConceptPicker();
			label2 = new Label();
			chaSelected = new DevExpress.XtraCharts.ChartControl();
			label3 = new Label();
			laFocusConceptOccurrenceCount = new Label();
			itpkAgent = new ItemPicker();
			itpkSpeaker = new ItemPicker();
			((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).BeginInit();
			pupSecondaryParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)bmanMain).BeginInit();
			paResults.SuspendLayout();
			paMainParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nudMaxDistance).BeginInit();
			tsMain4.SuspendLayout();
			tabMain.SuspendLayout();
			tapAll.SuspendLayout();
			tapSelected.SuspendLayout();
			paDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)chaSelected).BeginInit();
			((System.ComponentModel.ISupportInitialize)xyDiagram1).BeginInit();
			((System.ComponentModel.ISupportInitialize)series2).BeginInit();
			((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView1).BeginInit();
			((System.ComponentModel.ISupportInitialize)series3).BeginInit();
			((System.ComponentModel.ISupportInitialize)bubbleSeriesView1).BeginInit();
			((System.ComponentModel.ISupportInitialize)bubbleSeriesView2).BeginInit();
			((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).BeginInit();
			SuspendLayout();
			// 
			// pupSecondaryParameters
			// 
			pupSecondaryParameters.Controls.Add(itpkAgent);
			pupSecondaryParameters.Controls.Add(itpkSpeaker);
			pupSecondaryParameters.Size = new System.Drawing.Size(157, 54);
			// 
			// paResults
			// 
			paResults.Controls.Add(tabMain);
			paResults.Controls.SetChildIndex(tabMain, 0);
			paResults.Controls.SetChildIndex(pupSecondaryParameters, 0);
			// 
			// paMainParameters
			// 
			paMainParameters.Controls.Add(nudMaxDistance);
			paMainParameters.Controls.Add(label1);
			// 
			// nudMaxDistance
			// 
			nudMaxDistance.Location = new System.Drawing.Point(89, 0);
			nudMaxDistance.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			nudMaxDistance.Name = "nudMaxDistance";
			nudMaxDistance.Size = new System.Drawing.Size(40, 23);
			nudMaxDistance.TabIndex = 1;
			nudMaxDistance.TextAlign = HorizontalAlignment.Right;
			nudMaxDistance.Value = new decimal(new int[] { 5, 0, 0, 0 });
			nudMaxDistance.ValueChanged += nudMaxDistance_ValueChanged;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(3, 3);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(79, 15);
			label1.TabIndex = 0;
			label1.Text = "Max distance:";
			// 
			// tsMain4
			// 
			tsMain4.GripStyle = ToolStripGripStyle.Hidden;
			tsMain4.Items.AddRange(new ToolStripItem[] { toolStripSeparator1, tsddbuSortBy });
			tsMain4.Location = new System.Drawing.Point(0, 50);
			tsMain4.Name = "tsMain4";
			tsMain4.Size = new System.Drawing.Size(800, 25);
			tsMain4.TabIndex = 13;
			tsMain4.Visible = false;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsddbuSortBy
			// 
			tsddbuSortBy.DisplayStyle = ToolStripItemDisplayStyle.Text;
			tsddbuSortBy.DropDownItems.AddRange(new ToolStripItem[] { tsmuSortByWord, toolStripSeparator2, tsmuSortByCount, tsmuSortByMinimum, tsmuSortByAverage, tsmuSortByMaximum });
			tsddbuSortBy.Image = (System.Drawing.Image)resources.GetObject("tsddbuSortBy.Image");
			tsddbuSortBy.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsddbuSortBy.Name = "tsddbuSortBy";
			tsddbuSortBy.Size = new System.Drawing.Size(99, 22);
			tsddbuSortBy.Text = "(tsddbuSortBy)";
			// 
			// tsmuSortByWord
			// 
			tsmuSortByWord.Name = "tsmuSortByWord";
			tsmuSortByWord.Size = new System.Drawing.Size(176, 22);
			tsmuSortByWord.Text = "Word";
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(173, 6);
			// 
			// tsmuSortByCount
			// 
			tsmuSortByCount.Name = "tsmuSortByCount";
			tsmuSortByCount.Size = new System.Drawing.Size(176, 22);
			tsmuSortByCount.Text = "Count";
			// 
			// tsmuSortByMinimum
			// 
			tsmuSortByMinimum.Name = "tsmuSortByMinimum";
			tsmuSortByMinimum.Size = new System.Drawing.Size(176, 22);
			tsmuSortByMinimum.Text = "Minimum Distance";
			// 
			// tsmuSortByAverage
			// 
			tsmuSortByAverage.Name = "tsmuSortByAverage";
			tsmuSortByAverage.Size = new System.Drawing.Size(176, 22);
			tsmuSortByAverage.Text = "Average Distance";
			// 
			// tsmuSortByMaximum
			// 
			tsmuSortByMaximum.Name = "tsmuSortByMaximum";
			tsmuSortByMaximum.Size = new System.Drawing.Size(176, 22);
			tsmuSortByMaximum.Text = "Maximum Distance";
			// 
			// tabMain
			// 
			tabMain.Controls.Add(tapAll);
			tabMain.Controls.Add(tapSelected);
			tabMain.Dock = DockStyle.Fill;
			tabMain.Location = new System.Drawing.Point(0, 0);
			tabMain.Name = "tabMain";
			tabMain.SelectedIndex = 0;
			tabMain.Size = new System.Drawing.Size(794, 515);
			tabMain.TabIndex = 1;
			// 
			// tapAll
			// 
			tapAll.Controls.Add(hmAll);
			tapAll.Location = new System.Drawing.Point(4, 24);
			tapAll.Name = "tapAll";
			tapAll.Padding = new Padding(3);
			tapAll.Size = new System.Drawing.Size(786, 487);
			tapAll.TabIndex = 0;
			tapAll.Text = "All";
			tapAll.UseVisualStyleBackColor = true;
			// 
			// hmAll
			// 
			hmAll.AxisX.Title.Text = "Focus concepts";
			hmAll.AxisY.Title.Text = "Collocated concepts";
			hmAll.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
			hmAll.Dock = DockStyle.Fill;
			hmAll.Label.Pattern = "";
			hmAll.Legend.LegendID = -1;
			hmAll.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			hmAll.Location = new System.Drawing.Point(3, 3);
			hmAll.Name = "hmAll";
			hmAll.Size = new System.Drawing.Size(780, 481);
			hmAll.TabIndex = 5;
			hmAll.ToolTipEnabled = true;
			hmAll.ToolTipTextPattern = "";
			// 
			// tapSelected
			// 
			tapSelected.Controls.Add(paDetails);
			tapSelected.Location = new System.Drawing.Point(4, 24);
			tapSelected.Name = "tapSelected";
			tapSelected.Padding = new Padding(3);
			tapSelected.Size = new System.Drawing.Size(786, 487);
			tapSelected.TabIndex = 1;
			tapSelected.Text = "Selected";
			tapSelected.UseVisualStyleBackColor = true;
			// 
			// paDetails
			// 
			paDetails.Controls.Add(laCollocationCount);
			paDetails.Controls.Add(label4);
			paDetails.Controls.Add(conpkFocus);
			paDetails.Controls.Add(label2);
			paDetails.Controls.Add(chaSelected);
			paDetails.Controls.Add(label3);
			paDetails.Controls.Add(laFocusConceptOccurrenceCount);
			paDetails.Dock = DockStyle.Fill;
			paDetails.Location = new System.Drawing.Point(3, 3);
			paDetails.Name = "paDetails";
			paDetails.Size = new System.Drawing.Size(780, 481);
			paDetails.TabIndex = 7;
			// 
			// laCollocationCount
			// 
			laCollocationCount.AutoSize = true;
			laCollocationCount.Location = new System.Drawing.Point(620, 6);
			laCollocationCount.Name = "laCollocationCount";
			laCollocationCount.Size = new System.Drawing.Size(37, 15);
			laCollocationCount.TabIndex = 5;
			laCollocationCount.Text = "35027";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(509, 6);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(105, 15);
			label4.TabIndex = 4;
			label4.Text = "Collocation count:";
			// 
			// conpkFocus
			// 
			conpkFocus.Location = new System.Drawing.Point(50, 3);
			conpkFocus.Name = "conpkFocus";
			conpkFocus.Size = new System.Drawing.Size(201, 23);
			conpkFocus.TabIndex = 1;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(3, 6);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(41, 15);
			label2.TabIndex = 0;
			label2.Text = "Focus:";
			// 
			// chaSelected
			// 
			chaSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			// 
			// 
			// 
			xyDiagram1.AxisX.Reverse = true;
			xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
			xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
			xyDiagram1.AxisX.WholeRange.AutoSideMargins = false;
			xyDiagram1.AxisX.WholeRange.EndSideMargin = 0.5D;
			xyDiagram1.AxisX.WholeRange.StartSideMargin = 0.5D;
			xyDiagram1.AxisY.NumericScaleOptions.AutoGrid = false;
			xyDiagram1.AxisY.Title.DXFont = new DevExpress.Drawing.DXFont("Tahoma", 11F);
			xyDiagram1.AxisY.Title.Text = "Distance";
			xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
			xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
			xyDiagram1.EnableAxisXScrolling = true;
			xyDiagram1.EnableAxisXZooming = true;
			xyDiagram1.Rotated = true;
			chaSelected.Diagram = xyDiagram1;
			chaSelected.Legend.LegendID = -1;
			chaSelected.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
			chaSelected.Location = new System.Drawing.Point(0, 32);
			chaSelected.Name = "chaSelected";
			// 
			// 
			// 
			series2.CrosshairLabelPattern = "Min: {V1:N0}; Max: {V2:N0}";
			series2.Name = "MinMax";
			series2.SeriesID = 1;
			overlappedRangeBarSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(204)))), ((int)(((byte)(228)))));
			series2.View = overlappedRangeBarSeriesView1;
			// 
			// 
			// 
			series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
			series3.CrosshairLabelPattern = "Average: {V:N2}; Count: {W:N0}";
			series3.Name = "Average";
			series3.SeriesID = 0;
			bubbleSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(192)))), ((int)(((byte)(80)))), ((int)(((byte)(77)))));
			series3.View = bubbleSeriesView1;
			chaSelected.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series2, series3 };
			chaSelected.SeriesTemplate.View = bubbleSeriesView2;
			chaSelected.Size = new System.Drawing.Size(780, 449);
			chaSelected.TabIndex = 6;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(267, 6);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(183, 15);
			label3.TabIndex = 2;
			label3.Text = "Focus concept occurrence count:";
			// 
			// laFocusConceptOccurrenceCount
			// 
			laFocusConceptOccurrenceCount.AutoSize = true;
			laFocusConceptOccurrenceCount.Location = new System.Drawing.Point(456, 6);
			laFocusConceptOccurrenceCount.Name = "laFocusConceptOccurrenceCount";
			laFocusConceptOccurrenceCount.Size = new System.Drawing.Size(37, 15);
			laFocusConceptOccurrenceCount.TabIndex = 3;
			laFocusConceptOccurrenceCount.Text = "35027";
			// 
			// itpkAgent
			// 
			itpkAgent.Location = new System.Drawing.Point(3, 29);
			itpkAgent.MenuManager = bmanMain;
			itpkAgent.Name = "itpkAgent";
			itpkAgent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			itpkAgent.Properties.NullText = "(all agents)";
			itpkAgent.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
			itpkAgent.Size = new System.Drawing.Size(150, 20);
			itpkAgent.TabIndex = 1;
			itpkAgent.EditValueChanged += itpkAgent_EditValueChanged;
			// 
			// itpkSpeaker
			// 
			itpkSpeaker.Location = new System.Drawing.Point(3, 3);
			itpkSpeaker.MenuManager = bmanMain;
			itpkSpeaker.Name = "itpkSpeaker";
			itpkSpeaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			itpkSpeaker.Properties.NullText = "(all speakers)";
			itpkSpeaker.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
			itpkSpeaker.Size = new System.Drawing.Size(150, 20);
			itpkSpeaker.TabIndex = 0;
			itpkSpeaker.EditValueChanged += itpkSpeaker_EditValueChanged;
			// 
			// PageAnalyserSemanticCollocation
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tsMain4);
			Name = "PageAnalyserSemanticCollocation";
			Controls.SetChildIndex(tsMain4, 0);
			((System.ComponentModel.ISupportInitialize)pupSecondaryParameters).EndInit();
			pupSecondaryParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)bmanMain).EndInit();
			paResults.ResumeLayout(false);
			paMainParameters.ResumeLayout(false);
			paMainParameters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)nudMaxDistance).EndInit();
			tsMain4.ResumeLayout(false);
			tsMain4.PerformLayout();
			tabMain.ResumeLayout(false);
			tapAll.ResumeLayout(false);
			tapSelected.ResumeLayout(false);
			paDetails.ResumeLayout(false);
			paDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)xyDiagram1).EndInit();
			((System.ComponentModel.ISupportInitialize)overlappedRangeBarSeriesView1).EndInit();
			((System.ComponentModel.ISupportInitialize)series2).EndInit();
			((System.ComponentModel.ISupportInitialize)bubbleSeriesView1).EndInit();
			((System.ComponentModel.ISupportInitialize)series3).EndInit();
			((System.ComponentModel.ISupportInitialize)bubbleSeriesView2).EndInit();
			((System.ComponentModel.ISupportInitialize)chaSelected).EndInit();
			((System.ComponentModel.ISupportInitialize)itpkAgent.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)itpkSpeaker.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		private System.ComponentModel.IContainer? components = null;
		/// <summary>
		/// Edits the analyser's MaxDistance. Its Minimum is 1 and its Maximum keeps the default of
		/// 100.
		/// </summary>
		private NumericUpDown nudMaxDistance;
		private Label label1;
		private ToolStrip tsMain4;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripDropDownButton tsddbuSortBy;
		private ToolStripMenuItem tsmuSortByWord;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem tsmuSortByCount;
		private ToolStripMenuItem tsmuSortByMinimum;
		private ToolStripMenuItem tsmuSortByAverage;
		private ToolStripMenuItem tsmuSortByMaximum;
		private TabControl tabMain;
		private TabPage tapAll;
		private TabPage tapSelected;
		private Panel paDetails;
		private DevExpress.XtraCharts.ChartControl chaSelected;
		private Label label3;
		private Label laFocusConceptOccurrenceCount;
		/// <summary>
		/// Picks the focus concept for the selected chart. Its change handler is attached in the
		/// constructor.
		/// </summary>
		private ConceptPicker conpkFocus;
		private Label label2;
		/// <summary>
		/// Shows the full concept-by-concept grid. Its label and tooltip patterns are refreshed in
		/// RefreshUI.
		/// </summary>
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmAll;
		private Label laCollocationCount;
		private Label label4;
		private ItemPicker itpkAgent;
		private ItemPicker itpkSpeaker;
	}
}
