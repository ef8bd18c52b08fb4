/*
 * Runs a like-mindedness analysis over a loaded argumentation model and shows the results on two
 * tabs as percentage labels, pair heatmaps and rotated bar-and-point charts. SetUp has to run
 * before ShowData. It prepares the heatmaps, registers the export menu, gives all seven charts one
 * DPI-scaled size and creates the analyser that ShowData and the exports read. ShowData fills the
 * speaker tab and then the agent tab. It uses ConvertUnorderedPairSetToArrays to turn pair sets
 * into square matrices and AddAveragesConstantLine to draw overall figures as reference lines.
 * Export handlers hand either analyser-composed text or a chart control to the service facade, and
 * the size commands resize all charts as a group.
 */
#region directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts.Heatmap;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.LikeMindedness;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.TeamEngine;
#endregion directives


namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
	{
	/// <summary>
	/// Analyser page for like-mindedness. The Speakers tab shows two pair heatmaps and a by-speaker
	/// chart. The Linked Agents tab shows the same for agents plus an intra-agent chart. Every
	/// table and chart has an export command.
	/// </summary>
	internal class PageAnalyserLikeMindedness : PageAnalyserArgumentationModel
		{
		/// <summary>
		/// Created in SetUp from the argumentation model of m_larm and handed to the base class
		/// through the Analyser property. ShowData and every data export dereference it, so none of
		/// them can run before SetUp.
		/// </summary>
		private LikeMindednessAnalyser m_ana;

		/// <summary>
		/// Only builds the designer controls. The page has no analyser and no data until SetUp is
		/// called.
		/// </summary>
		public PageAnalyserLikeMindedness()
			{
			InitializeComponent();
			// The first heatmap takes the focus when the page is shown.
			FocusOnShown = hmSpeakersPairCommonAdherences;
			}

		internal override void SetUp(LoadedArgumentationModel larm)
			{
			SetUp(larm, "Like-Mindedness Analytics", true, false);

			// Only the four heatmaps get this UiUtils setup, each with the flag false. The three
			// XY charts are configured only through the designer and ShowData.
			UiUtils.SetUp(hmSpeakersPairCommonAdherences, false);
			UiUtils.SetUp(hmSpeakersPairAgreementFactor, false);
			UiUtils.SetUp(hmLinkedAgentsPairCommonAdherences, false);
			UiUtils.SetUp(hmLinkedAgentsPairAgreementFactor, false);

			// Menu entries appear in call order. The separators split data exports from chart
			// exports, and speaker exports from agent exports.
			AddExportCommand("Speaker Position Adherences Data", null, ExportSpeakerPositionAdherencesData);
			AddExportCommand("Speaker Pair Like-Mindedness Data", null, ExportSpeakerPairLikeMindednessData);
			AddExportCommand("By Speaker Like-Mindedness Data", null, ExportSpeakerBySpeakerLikeMindednessData);
			AddExportSeparator();
			AddExportCommand("Speaker Pair Common Adherences Chart", null, ExportSpeakerPairCommonAdherencesChart);
			AddExportCommand("Speaker Pair Agreement Factor Chart", null, ExportSpeakerPairAgreementFactorChart);
			AddExportCommand("By Speaker Chart", null, ExportSpeakerBySpeakerChart);

			AddExportSeparator();
			AddExportCommand("Agent Position Adherences Data", null, ExportAgentPositionAdherencesData);
			AddExportCommand("Agent Pair Like-Mindedness Data", null, ExportAgentPairLikeMindednessData);
			AddExportCommand("By Agent Like-Mindedness Data", null, ExportAgentByAgentLikeMindednessData);
			AddExportCommand("Intra-Agent Speaker Like-Mindedness Data", null, ExportIntraAgentSpeakerLikeMindednessData);
			AddExportSeparator();
			AddExportCommand("Agent Pair Common Adherences Chart", null, ExportAgentPairCommonAdherencesChart);
			AddExportCommand("Agent Pair Agreement Factor Chart", null, ExportAgentPairAgreementFactorChart);
			AddExportCommand("By Agent Chart", null, ExportAgentByAgentChart);
			AddExportCommand("Intra-Agent Speaker Like-Mindedness Chart", null, ExportIntraAgentSpeakerLikeMindednessChart);

			// The chart size is km_szChart scaled by the DPI factor, then truncated by ToSize. At
			// a factor of 1.25, 400 x 300 becomes 500 x 375; at 1.75 it becomes 700 x 525. This
			// replaces the 200 x 200 sizes set in the designer.
			var ds = new DpiScaler(0, DeviceDpi);

			// One factor scales both dimensions, so the 4:3 shape of km_szChart is kept up to
			// truncation. At a factor of 1.125 the height is 337.5, and ToSize turns it into 337.
			var sz = new SizeF(km_szChart.Width * Convert.ToSingle(ds.TransformScaling), km_szChart.Height * Convert.ToSingle(ds.TransformScaling)).ToSize();

			// Every control that ShowData fills gets this one size, heatmaps and XY charts alike.
			// MakeChartsLarger and MakeChartsSmaller then change all seven from this common
			// starting point.
			hmSpeakersPairCommonAdherences.Size = sz;
			hmSpeakersPairAgreementFactor.Size = sz;
			chaSpeakerBySpeaker.Size = sz;
			hmLinkedAgentsPairCommonAdherences.Size = sz;
			hmLinkedAgentsPairAgreementFactor.Size = sz;
			chaLinkedAgentsByAgent.Size = sz;
			chaIntraAgents.Size = sz;

			// Analyser returns null until this line has run.
			m_ana = new(m_larm.ArgumentationModel);

			// The designer gives these labels the sample text "23.89 %". Emptying them keeps that
			// text from showing before ShowData has a result to put there.
			laInterSpeakerCommonAdherences.Text = String.Empty;
			laInterSpeakerCommonAdherencesDispersion.Text = String.Empty;
			laInterSpeakerAgreementFactor.Text = String.Empty;
			laInterSpeakerAgreementFactorDispersion.Text = String.Empty;
			laInterAgentCommonAdherences.Text = String.Empty;
			laInterAgentCommonAdherencesDispersion.Text = String.Empty;
			laInterAgentAgreementFactor.Text = String.Empty;
			laInterAgentAgreementFactorDispersion.Text = String.Empty;
			}

		/// <summary>
		/// This override is how the base class reaches the analyser. Whatever m_ana holds at the
		/// time of the call is what the base sees.
		/// </summary>
		protected override Analyser Analyser
			{
			get
				{
				return m_ana;
				}
			}

		/// <summary>
		/// Redraws both tabs from the current analyser results, and can run again on the same
		/// controls. The speaker part and the agent part go through the same steps: overall labels,
		/// heatmap zoom reset, new heatmap matrices, zoom reset and cleared constant lines and
		/// points on the bar chart, one point per element in each series, then four reference
		/// lines. The intra-agent chart then repeats the bar-chart steps with its own records.
		/// </summary>
		protected internal override void ShowData()
			{
			RefreshUI();
			// Every statement below reads analyser results, so they run only when Status is
			// ResultOk. Otherwise the method stops after RefreshUI, and labels and charts are left
			// as they are.
			if (m_ana.Status != AnalyserStatus.FinishedSuccess)
				{
				return;
				}

			// Overall values are shown as percentages with two decimals.
			laInterSpeakerCommonAdherences.Text = DataConversion.DoubleToTextPercent(m_ana.InterSpeakerLikeMindedness.CommonAdherencesRelative, 2);
			// The dispersion labels read a separate dispersion object,
			// InterSpeakerLikeMindednessDispersion, not the record that holds the overall values.
			laInterSpeakerCommonAdherencesDispersion.Text = DataConversion.DoubleToTextPercent(m_ana.InterSpeakerLikeMindednessDispersion.CommonAdherencesDispersion, 2);
			laInterSpeakerAgreementFactor.Text = DataConversion.DoubleToTextPercent(m_ana.InterSpeakerLikeMindedness.AgreementFactor, 2);
			laInterSpeakerAgreementFactorDispersion.Text = DataConversion.DoubleToTextPercent(m_ana.InterSpeakerLikeMindednessDispersion.AgreementFactorDispersion, 2);

			// Zoom is reset before the new adapters are assigned, so a matrix of a different size
			// does not open at the old zoom.
			hmSpeakersPairCommonAdherences.ResetZoom();
			hmSpeakersPairAgreementFactor.ResetZoom();

			(IReadOnlyList<string> xLabels, IReadOnlyList<string> yLabels, double[,] values_cmn_adherences, double[,] values_agree_factor) = ConvertUnorderedPairSetToArrays(m_ana.SpeakerPairLikeMindedness);

			// Both axes get the same label list, so the heatmap is square and both axes share one
			// order.
			var adapter_cmn_adherences = new HeatmapMatrixAdapter
				{
				XArguments = xLabels,
				YArguments = yLabels,
				Values = values_cmn_adherences,
				};

			// This adapter gets the same label list instance as the first one. Only the value
			// matrix differs.
			var adapter_agree_factor = new HeatmapMatrixAdapter
				{
				XArguments = xLabels,
				YArguments = yLabels,
				Values = values_agree_factor
				};
			// Assigning replaces the previous adapter object, so nothing from an earlier run is
			// appended. The bar series further down need an explicit Clear for the same result.
			hmSpeakersPairCommonAdherences.DataAdapter = adapter_cmn_adherences;
			hmSpeakersPairAgreementFactor.DataAdapter = adapter_agree_factor;

			// The by-speaker chart gets its zoom and scroll reset before its points are rebuilt,
			// in the same way the heatmaps had their zoom reset.
			UiUtils.ResetZoomAndScroll(chaSpeakerBySpeaker);

			// The bars follow this sort order along the rotated diagram's reversed argument axis
			// set in the designer. The query is lazy and is evaluated by the foreach below.
			var records = from sp in m_larm.SortArgumentationModelElements(m_ana.SpeakerAverageLikeMindedness.Keys).Cast<Speaker>()
			              select new KeyValuePair<Speaker, LikeMindednessRecord>(sp, m_ana.SpeakerAverageLikeMindedness[sp]);

			(chaSpeakerBySpeaker.Diagram as DevExpress.XtraCharts.XYDiagram).AxisY.ConstantLines.Clear();

			// Series are looked up by name, so these strings must stay identical to the Name
			// values set in InitializeComponent. The same strings become the titles of the
			// constant lines.
			var seAvgCmnAdherences = chaSpeakerBySpeaker.Series["Average Common Adherences"];
			var seAvgAgreeFactor = chaSpeakerBySpeaker.Series["Average Agreement Factor"];
			var seCmnAdherencesDispersion = chaSpeakerBySpeaker.Series["Common Adherences Dispersion"];
			var seAgreeFactorDispersion = chaSpeakerBySpeaker.Series["Agreement Factor Dispersion"];

			// ShowData can run again on the same controls, so old points are removed first.
			// Otherwise a second run would append a second set of bars.
			seAvgCmnAdherences.Points.Clear();
			seAvgAgreeFactor.Points.Clear();
			seCmnAdherencesDispersion.Points.Clear();
			seAgreeFactorDispersion.Points.Clear();

			// Each speaker adds exactly one point to each of the four series. All four series
			// therefore share one argument list in the same order.
			foreach (var kvp in records)
				{
				var sp = kvp.Key;

				// The display string comes from the same model call that builds the heatmap
				// labels. A speaker therefore carries one name across all three speaker charts.
				string strSpeakerName = m_larm.ArgumentationModelElementToDisplay(sp);
				var record = kvp.Value;
				// Every speaker that has an average record must also have a dispersion entry under
				// the same key.
				var dispersion = m_ana.SpeakerLikeMindednessDispersion[sp];

				seAvgCmnAdherences.Points.AddPoint(strSpeakerName,
				                                   record.CommonAdherencesRelative
                                                  );

				seAvgAgreeFactor.Points.AddPoint(strSpeakerName,
				                                 record.AgreementFactor
                                                );

				// The two dispersion series use the point views assigned in the designer, so their
				// values show as markers. The two average series keep the chart's default view.
				seCmnAdherencesDispersion.Points.AddPoint(strSpeakerName,
				                                          dispersion.CommonAdherencesDispersion
                                                         );

				seAgreeFactorDispersion.Points.AddPoint(strSpeakerName,
				                                        dispersion.AgreementFactorDispersion
                                                       );

				}

			// Each series gets a reference line at the inter-speaker overall value, drawn in that
			// series' colour.
			AddAveragesConstantLine(chaSpeakerBySpeaker,
			                        seAvgCmnAdherences,
			                        "Average Common Adherences",
			                        m_ana.InterSpeakerLikeMindedness.CommonAdherencesRelative
                                   );

			// The series argument decides which axis the line goes on and which palette colour it
			// gets. The name only becomes the line's title.
			AddAveragesConstantLine(chaSpeakerBySpeaker,
			                        seAvgAgreeFactor,
			                        "Average Agreement Factor",
			                        m_ana.InterSpeakerLikeMindedness.AgreementFactor
                                   );

			// The dispersion lines use the inter-speaker dispersion values, which are the same
			// numbers shown in the dispersion labels at the top of the tab.
			AddAveragesConstantLine(chaSpeakerBySpeaker,
			                        seCmnAdherencesDispersion,
			                        "Common Adherences Dispersion",
			                        m_ana.InterSpeakerLikeMindednessDispersion.CommonAdherencesDispersion
                                   );

			AddAveragesConstantLine(chaSpeakerBySpeaker,
			                        seAgreeFactorDispersion,
			                        "Agreement Factor Dispersion",
			                        m_ana.InterSpeakerLikeMindednessDispersion.AgreementFactorDispersion
			                       );

			// The agent tab follows the same steps as the speaker tab. Here the overall labels
			// read the inter-agent record and the inter-agent dispersion object.
			laInterAgentCommonAdherences.Text = DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeMindedness.CommonAdherencesRelative, 2);
			laInterAgentCommonAdherencesDispersion.Text = DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeMindednessDispersion.CommonAdherencesDispersion, 2);
			laInterAgentAgreementFactor.Text = DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeMindedness.AgreementFactor, 2);
			laInterAgentAgreementFactorDispersion.Text = DataConversion.DoubleToTextPercent(m_ana.InterAgentLikeMindednessDispersion.AgreementFactorDispersion, 2);

			hmLinkedAgentsPairCommonAdherences.ResetZoom();
			hmLinkedAgentsPairAgreementFactor.ResetZoom();

			(xLabels, yLabels, values_cmn_adherences, values_agree_factor) = ConvertUnorderedPairSetToArrays(
				                                                                                              m_ana.LinkedAgentPairLikeMindedness
                                                                                                             );

			// The local variables from the speaker part are reused, but with new adapter objects.
			// The speaker heatmaps keep the adapters they were given above, and those are not
			// modified here.
			adapter_cmn_adherences = new HeatmapMatrixAdapter
				{
				XArguments = xLabels,
				YArguments = yLabels,
				Values = values_cmn_adherences,
				};

			adapter_agree_factor = new HeatmapMatrixAdapter
				{
				XArguments = xLabels,
				YArguments = yLabels,
				Values = values_agree_factor
				};

			hmLinkedAgentsPairCommonAdherences.DataAdapter = adapter_cmn_adherences;
			hmLinkedAgentsPairAgreementFactor.DataAdapter = adapter_agree_factor;

			UiUtils.ResetZoomAndScroll(chaLinkedAgentsByAgent);

			// Agents are ordered by the default context's ViewBy setting. The heatmap matrices use
			// the same ordering, so rows and bars line up.
			var agentRecords = from ag in UiUtils.SortAgents(m_ana.LinkedAgentAverageLikeMindedness.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy)
			                   select new KeyValuePair<Agent, LikeMindednessRecord>(ag, m_ana.LinkedAgentAverageLikeMindedness[ag]);

			(chaLinkedAgentsByAgent.Diagram as DevExpress.XtraCharts.XYDiagram).AxisY.ConstantLines.Clear();

			var seAgentAvgCmnAdherences = chaLinkedAgentsByAgent.Series["Average Common Adherences"];
			var seAgentAvgAgreeFactor = chaLinkedAgentsByAgent.Series["Average Agreement Factor"];
			var seAgentCmnAdherencesDispersion = chaLinkedAgentsByAgent.Series["Common Adherences Dispersion"];
			var seAgentAgreeFactorDispersion = chaLinkedAgentsByAgent.Series["Agreement Factor Dispersion"];

			seAgentAvgCmnAdherences.Points.Clear();
			seAgentAvgAgreeFactor.Points.Clear();
			seAgentCmnAdherencesDispersion.Points.Clear();
			seAgentAgreeFactorDispersion.Points.Clear();

			foreach (var kvp in agentRecords)
				{
				var ag = kvp.Key;

				// Display names follow ShowIdentifiers. The heatmap labels are built by the same
				// call, so a name denotes the same agent on every chart.
				string strAgentName = UiUtils.AgentToDisplay(ag, 
				                                             ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,
				                                             true);
				var record = kvp.Value;
				// The dispersion entry is looked up under the same agent key as the average record
				// from LinkedAgentAverageLikeMindedness.
				var dispersion = m_ana.LinkedAgentLikeMindednessDispersion[ag];

				seAgentAvgCmnAdherences.Points.AddPoint(strAgentName,
				                                        record.CommonAdherencesRelative
                                                       );

				seAgentAvgAgreeFactor.Points.AddPoint(strAgentName,
				                                      record.AgreementFactor
                                                     );

				seAgentCmnAdherencesDispersion.Points.AddPoint(strAgentName,
				                                               dispersion.CommonAdherencesDispersion
                                                              );

				seAgentAgreeFactorDispersion.Points.AddPoint(strAgentName,
				                                             dispersion.AgreementFactorDispersion
                                                            );
				}

			// The by-agent lines use the inter-agent overall values, so they match the labels set
			// at the start of the agent part.
			AddAveragesConstantLine(chaLinkedAgentsByAgent,
			                        seAgentAvgCmnAdherences,
			                        "Average Common Adherences",
			                        m_ana.InterAgentLikeMindedness.CommonAdherencesRelative
                                   );

			AddAveragesConstantLine(chaLinkedAgentsByAgent,
			                        seAgentAvgAgreeFactor,
			                        "Average Agreement Factor",
			                        m_ana.InterAgentLikeMindedness.AgreementFactor
                                   );

			AddAveragesConstantLine(chaLinkedAgentsByAgent,
			                        seAgentCmnAdherencesDispersion,
			                        "Common Adherences Dispersion",
			                        m_ana.InterAgentLikeMindednessDispersion.CommonAdherencesDispersion
                                   );

			AddAveragesConstantLine(chaLinkedAgentsByAgent,
			                        seAgentAgreeFactorDispersion,
			                        "Agreement Factor Dispersion",
			                        m_ana.InterAgentLikeMindednessDispersion.AgreementFactorDispersion
			                       );

			// The intra-agent chart has one row per agent in IntraAgentSpeakerLikeMindedness. It
			// uses the same four series names as the by-agent chart.
			UiUtils.ResetZoomAndScroll(chaIntraAgents);

			// The intra-agent chart takes its keys and average records from
			// IntraAgentSpeakerLikeMindedness and its dispersions from
			// IntraAgentSpeakerLikeMindednessDispersion. The agent set can therefore differ from
			// the one on the by-agent chart.
			var intraAgentRecords = from ag in UiUtils.SortAgents(m_ana.IntraAgentSpeakerLikeMindedness.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy)
			                        select new KeyValuePair<Agent, LikeMindednessRecord>(ag, m_ana.IntraAgentSpeakerLikeMindedness[ag]);

			(chaIntraAgents.Diagram as DevExpress.XtraCharts.XYDiagram).AxisY.ConstantLines.Clear();

			var seIntraAgentAvgCmnAdherences = chaIntraAgents.Series["Average Common Adherences"];
			var seIntraAgentAvgAgreeFactor = chaIntraAgents.Series["Average Agreement Factor"];
			var seIntraAgentCmnAdherencesDispersion = chaIntraAgents.Series["Common Adherences Dispersion"];
			var seIntraAgentAgreeFactorDispersion = chaIntraAgents.Series["Agreement Factor Dispersion"];

			seIntraAgentAvgCmnAdherences.Points.Clear();
			seIntraAgentAvgAgreeFactor.Points.Clear();
			seIntraAgentCmnAdherencesDispersion.Points.Clear();
			seIntraAgentAgreeFactorDispersion.Points.Clear();

			foreach (var kvp in intraAgentRecords)
				{
				var ag = kvp.Key;

				string strAgentName = UiUtils.AgentToDisplay(ag,
				                                             ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,
				                                             true);
				var record = kvp.Value;
				// Each agent on this chart needs a dispersion entry under the same key in
				// IntraAgentSpeakerLikeMindednessDispersion.
				var dispersion = m_ana.IntraAgentSpeakerLikeMindednessDispersion[ag];

				seIntraAgentAvgCmnAdherences.Points.AddPoint(strAgentName,
				                                        record.CommonAdherencesRelative
                                                       );

				seIntraAgentAvgAgreeFactor.Points.AddPoint(strAgentName,
				                                      record.AgreementFactor
                                                     );

				seIntraAgentCmnAdherencesDispersion.Points.AddPoint(strAgentName,
				                                               dispersion.CommonAdherencesDispersion
                                                              );

				seIntraAgentAgreeFactorDispersion.Points.AddPoint(strAgentName,
				                                             dispersion.AgreementFactorDispersion
                                                            );
				}

			// These reference lines take the inter-agent overall figures, the same values as on
			// the by-agent chart.
			AddAveragesConstantLine(chaIntraAgents,
			                        seIntraAgentAvgCmnAdherences,
			                        "Average Common Adherences",
			                        m_ana.InterAgentLikeMindedness.CommonAdherencesRelative
			                       );

			AddAveragesConstantLine(chaIntraAgents,
			                        seIntraAgentAvgAgreeFactor,
			                        "Average Agreement Factor",
			                        m_ana.InterAgentLikeMindedness.AgreementFactor
			                       );

			// The intra-agent dispersion points are compared against the inter-agent dispersion
			// lines, as on the by-agent chart.
			AddAveragesConstantLine(chaIntraAgents,
			                        seIntraAgentCmnAdherencesDispersion,
			                        "Common Adherences Dispersion",
			                        m_ana.InterAgentLikeMindednessDispersion.CommonAdherencesDispersion
			                       );

			AddAveragesConstantLine(chaIntraAgents,
			                        seIntraAgentAgreeFactorDispersion,
			                        "Agreement Factor Dispersion",
			                        m_ana.InterAgentLikeMindednessDispersion.AgreementFactorDispersion
			                       );
			}

		/// <summary>
		/// Builds the shared axis labels and two matrices, one for common adherences and one for
		/// agreement factor, from a pair set. An empty set gives empty labels and 0 by 0 matrices.
		/// </summary>
		private (IReadOnlyList<string> xLabels, IReadOnlyList<string> yLabels, double[,] cmnAdherences,
			double[,] agreeFactor) ConvertUnorderedPairSetToArrays(UnorderedPairSet<Speaker, LikeMindednessRecord> upsetData)
			{
			IReadOnlyList<string> labels;

			// The matrices are n by n, where n is the key count. Row i and column i both belong to
			// the i-th sorted speaker. So the sorted sequence must yield each key exactly once, in
			// the same order, every time it is enumerated. It is walked once for the labels, once
			// by the outer loop and once per row by the inner loop. A surplus element would index
			// past the arrays.
			double[,] values_cmn_adherences = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];
			// Both matrices have the same n by n shape, so one index pair addresses the same
			// speaker pair in each. With zero keys both are 0 by 0 and the loops below do nothing.
			double[,] values_agree_factor = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];

			// Cast adds a lazy step over the sort result, and nothing is copied into a list. The
			// label query and each pass of the loops below enumerate it again.
			IEnumerable<Speaker> sorted_speakers = m_larm.SortArgumentationModelElements(upsetData.Keys)
			                                             .Cast<Speaker>();

			var strLabels = new List<string>();

			// Labels are built in sorted order, so label i names both row i and column i of each
			// matrix.
			strLabels.AddRange(from sp in sorted_speakers
			                   select m_larm.ArgumentationModelElementToDisplay(sp));

			labels = strLabels.AsReadOnly();

			// With speakers A, B and C in sorted order, cell [0, 2] holds the record looked up for
			// (A, C) and cell [2, 0] the record looked up for (C, A).
			int iSpeaker1 = 0;
			foreach (var speaker1 in sorted_speakers)
				{
				int iSpeaker2 = 0;
				foreach (var speaker2 in sorted_speakers)
					{
					// Every ordered combination is looked up, including a speaker paired with
					// itself and both orders of each pair. Whatever record the pair set returns
					// for a combination fills that cell.
					var record = upsetData[speaker1, speaker2];

					// Pairs with no record become NaN rather than 0, so a missing pair never reads
					// as zero like-mindedness. Values are rounded to four decimals to match the
					// 0.00% cell labels: 0.123456 becomes 0.1235 and shows as 12.35%.
					values_cmn_adherences[iSpeaker1, iSpeaker2] = record is null ? Double.NaN : Math.Round(record.CommonAdherencesRelative, 4);
					values_agree_factor[iSpeaker1, iSpeaker2] = record is null ? Double.NaN : Math.Round(record.AgreementFactor, 4);

					iSpeaker2++;
					}

				iSpeaker1++;
				}

			// The same list instance serves as both the X and the Y labels.
			return (labels, labels, values_cmn_adherences, values_agree_factor);
			}

		/// <summary>
		/// Agent counterpart of the speaker overload. It can be static because it reads only its
		/// argument, UiUtils and the application settings, and never m_larm.
		/// </summary>
		private static (IReadOnlyList<string> xLabels, IReadOnlyList<string> yLabels, double[,] cmnAdherences, 
			double[,] agreeFactor) ConvertUnorderedPairSetToArrays(UnorderedPairSet<Agent, LikeMindednessRecord> upsetData)
			{
			IReadOnlyList<string> labels;

			// Same layout as the speaker overload, with the agents ordered by the default
			// context's ViewBy setting.
			double[,] values_cmn_adherences = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];
			double[,] values_agree_factor = new double[upsetData.Keys.Count(), upsetData.Keys.Count()];

			// The agents are sorted by UiUtils rather than by the loaded model. This is the same
			// call ShowData uses for the by-agent bars.
			IEnumerable<Agent> sorted_agents = UiUtils.SortAgents(upsetData.Keys, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy);

			var strLabels = new List<string>();

			// Labels use the ShowIdentifiers setting and the same true flag as the bar arguments
			// in ShowData, so heatmap rows and bars carry the same names.
			strLabels.AddRange(from ag in sorted_agents
			                   select UiUtils.AgentToDisplay(ag, 
			                                                 ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers,
			                                                 true)
			                  );

			labels = strLabels.AsReadOnly();

			int iAgent1 = 0;
			foreach (var agent1 in sorted_agents)
				{
				int iAgent2 = 0;
				foreach (var agent2 in sorted_agents)
					{
					// As in the speaker overload, a pair with no record becomes NaN, and other
					// values are rounded to four decimals.
					var record = upsetData[agent1, agent2];

					values_cmn_adherences[iAgent1, iAgent2] = record is null ? Double.NaN : Math.Round(record.CommonAdherencesRelative, 4);
					values_agree_factor[iAgent1, iAgent2] = record is null ? Double.NaN : Math.Round(record.AgreementFactor, 4);

					iAgent2++;
					}

				iAgent1++;
				}

			return (labels, labels, values_cmn_adherences, values_agree_factor);
			}

		/// <summary>
		/// The line goes onto the Y axis of the series' view. For a series on the primary axis,
		/// that is the diagram's AxisY, which ShowData clears before each refill. Without that
		/// clearing, every ShowData would add another set of lines.
		/// </summary>
		private static void AddAveragesConstantLine(DevExpress.XtraCharts.ChartControl cha, 
                                                    DevExpress.XtraCharts.Series se, 
                                                    string strName,
		                                            double dValue
                                                   )
			{
			// The colour is the palette entry at the series' index in the chart. That is the
			// colour the palette gives the series when it has none of its own, so line and series
			// match. The line stays out of the legend because its series is already listed there
			// under the same name.
			var cLine = new DevExpress.XtraCharts.ConstantLine(strName, dValue)
			            {
							ShowInLegend = false,
				            Color = cha.PaletteRepository[cha.PaletteName][cha.Series.IndexOf(se)].Color
			            };

			// Only the line takes the series colour. The title text uses the system InfoText
			// colour.
			cLine.Title.TextColor = Color.FromKnownColor(KnownColor.InfoText);

			((DevExpress.XtraCharts.XYDiagramSeriesViewBase)(se.View)).AxisY.ConstantLines.Add(cLine);
			}

		/// <summary>
		/// All seven charts are resized together, so they keep the common size from SetUp.
		/// </summary>
		protected override void MakeChartsLarger()
			{
			UiUtils.MakeLarger(hmSpeakersPairCommonAdherences);
			UiUtils.MakeLarger(hmSpeakersPairAgreementFactor);
			UiUtils.MakeLarger(chaSpeakerBySpeaker);

			UiUtils.MakeLarger(hmLinkedAgentsPairCommonAdherences);
			UiUtils.MakeLarger(hmLinkedAgentsPairAgreementFactor);
			UiUtils.MakeLarger(chaLinkedAgentsByAgent);

			UiUtils.MakeLarger(chaIntraAgents);
			}

		/// <summary>
		/// Mirrors MakeChartsLarger: the same seven controls are shrunk in the same order, so they
		/// stay one size.
		/// </summary>
		protected override void MakeChartsSmaller()
			{
			UiUtils.MakeSmaller(hmSpeakersPairCommonAdherences);
			UiUtils.MakeSmaller(hmSpeakersPairAgreementFactor);
			UiUtils.MakeSmaller(chaSpeakerBySpeaker);

			UiUtils.MakeSmaller(hmLinkedAgentsPairCommonAdherences);
			UiUtils.MakeSmaller(hmLinkedAgentsPairAgreementFactor);
			UiUtils.MakeSmaller(chaLinkedAgentsByAgent);

			UiUtils.MakeSmaller(chaIntraAgents);
			}

		/// <summary>
		/// Data exports have the analyser compose the whole table as text and pass it, with the
		/// loaded model and a title, to ServiceFacade.ExportSaveText.
		/// </summary>
		private void ExportSpeakerPositionAdherencesData()
			{
			string strText = m_ana.ComposeSpeakerPositionAdherencesTable();

			ServiceFacade.ExportSaveText(m_larm, "Like-Mindedness, Speaker Position Adherences", strText);
			}

		private void ExportSpeakerPairLikeMindednessData()
			{
			// The same argument 2 goes to every table composer that takes one. The two
			// position-adherences composers take none.
			string strText = m_ana.ComposeSpeakerPairLikeMindednessTable(2);

			ServiceFacade.ExportSaveText(m_larm, "Like-Mindedness, Speaker Pairs", strText);
			}

		private void ExportSpeakerBySpeakerLikeMindednessData()
			{
			string strText = m_ana.ComposeSpeakerAverageLikeMindednessTable(2);

			ServiceFacade.ExportSaveText(m_larm, "Like-Mindedness, By Speaker", strText);
			}

		/// <summary>
		/// Chart exports pass the control itself instead of text. Their titles follow the same
		/// "Like-Mindedness, ..." pattern as the data exports.
		/// </summary>
		private void ExportSpeakerPairCommonAdherencesChart()
			{
			ServiceFacade.ExportSaveChart(m_larm, "Like-Mindedness, Speaker Common Adherences", hmSpeakersPairCommonAdherences);
			}

		private void ExportSpeakerPairAgreementFactorChart()
			{
			ServiceFacade.ExportSaveChart(m_larm, "Like-Mindedness, Speaker Agreement Factor", hmSpeakersPairAgreementFactor);
			}

		private void ExportSpeakerBySpeakerChart()
			{
			ServiceFacade.ExportSaveChart(m_larm, "Like-Mindedness, By Speaker", chaSpeakerBySpeaker);
			}

		/// <summary>
		/// The agent exports call the linked-agent composers, which match the data shown on the
		/// Linked Agents tab.
		/// </summary>
		private void ExportAgentPositionAdherencesData()
			{
			string strText = m_ana.ComposeLinkedAgentPositionAdherencesTable();

			ServiceFacade.ExportSaveText(m_larm, "Like-Mindedness, Linked Agent Position Adherences", strText);
			}

		private void ExportAgentPairLikeMindednessData()
			{
			string strText = m_ana.ComposeLinkedAgentPairLikeMindednessTable(2);

			ServiceFacade.ExportSaveText(m_larm, "Like-Mindedness, Linked Agent Pairs", strText);
			}

		private void ExportAgentByAgentLikeMindednessData()
			{
			string strText = m_ana.ComposeLinkedAgentAverageLikeMindednessTable(2);

			ServiceFacade.ExportSaveText(m_larm, "Like-Mindedness, By Linked Agent", strText);
			}

		/// <summary>
		/// The intra-agent composer takes the same argument as the pair and average composers.
		/// </summary>
		private void ExportIntraAgentSpeakerLikeMindednessData()
			{
			string strText = m_ana.ComposeIntraAgentSpeakerLikeMindednessTable(2);

			ServiceFacade.ExportSaveText(m_larm, "Like-Mindedness, Intra-Agent Speaker Average", strText);
			}

		private void ExportAgentPairCommonAdherencesChart()
			{
			ServiceFacade.ExportSaveChart(m_larm, "Like-Mindedness, Linked Agent Common Adherences", hmLinkedAgentsPairCommonAdherences);
			}

		private void ExportAgentPairAgreementFactorChart()
			{
			ServiceFacade.ExportSaveChart(m_larm, "Like-Mindedness, Linked Agent Agreement Factor", hmLinkedAgentsPairAgreementFactor);
			}

		private void ExportAgentByAgentChart()
			{
			ServiceFacade.ExportSaveChart(m_larm, "Like-Mindedness, By Linked Agent", chaLinkedAgentsByAgent);
			}

		private void ExportIntraAgentSpeakerLikeMindednessChart()
			{
			ServiceFacade.ExportSaveChart(m_larm, "Like-Mindedness, Intra-Agent Speaker Averages", chaIntraAgents);
			}

		/// <summary>
		/// Base chart size before DPI scaling in SetUp.
		/// </summary>
		private static Size km_szChart = new(400, 300);

		#region Dispose and InitializeComponent
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
			{
			// Disposes the designer container only if it exists. The base Dispose is called in
			// every case.
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		/// <summary>
		/// Builds the layout of two tabs. Each tab has label pairs for the overall values above a
		/// scrolling flow panel of charts. The three XY diagrams are rotated and have a reversed
		/// argument axis. Each one holds four series whose Name values are the strings ShowData
		/// looks up, and the two dispersion series use point views. Heatmap cells, tooltips,
		/// crosshairs and axis labels all format values as percentages with two decimals, which
		/// fits the four-decimal rounding in ConvertUnorderedPairSetToArrays. All sizes and label
		/// texts here are replaced at run time by SetUp and ShowData.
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
			((System.ComponentModel.ISupportInitialize)(pupSecondaryParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(bmanMain)).BeginInit();
			paResults.SuspendLayout();
			tabMain.SuspendLayout();
			tapSpeakers.SuspendLayout();
			paSpeakers.SuspendLayout();
			flpSpeakers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(chaSpeakerBySpeaker)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).BeginInit();
			tapLinkedAgents.SuspendLayout();
			paLinkedAgents.SuspendLayout();
			flpLinkedAgents.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(chaLinkedAgentsByAgent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chaIntraAgents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView6)).BeginInit();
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
			tabMain.TabIndex = 0;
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
			((System.ComponentModel.ISupportInitialize)(pupSecondaryParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(bmanMain)).EndInit();
			paResults.ResumeLayout(false);
			tabMain.ResumeLayout(false);
			tapSpeakers.ResumeLayout(false);
			paSpeakers.ResumeLayout(false);
			paSpeakers.PerformLayout();
			flpSpeakers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chaSpeakerBySpeaker)).EndInit();
			tapLinkedAgents.ResumeLayout(false);
			paLinkedAgents.ResumeLayout(false);
			paLinkedAgents.PerformLayout();
			flpLinkedAgents.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chaLinkedAgentsByAgent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xyDiagram3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pointSeriesView6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chaIntraAgents)).EndInit();
			ResumeLayout(false);
			PerformLayout();
			}

		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tapSpeakers;
		private System.Windows.Forms.TabPage tapLinkedAgents;
		private System.Windows.Forms.Label laInterSpeakerAgreementFactor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel paSpeakers;
		private System.Windows.Forms.FlowLayoutPanel flpSpeakers;
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmSpeakersPairCommonAdherences;
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmSpeakersPairAgreementFactor;
		private System.Windows.Forms.Panel paLinkedAgents;
		private System.Windows.Forms.Label laInterAgentAgreementFactor;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.FlowLayoutPanel flpLinkedAgents;
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedAgentsPairCommonAdherences;
		private DevExpress.XtraCharts.Heatmap.HeatmapControl hmLinkedAgentsPairAgreementFactor;
		private DevExpress.XtraCharts.ChartControl chaLinkedAgentsByAgent;
		/// <summary>
		/// ShowData fills the three XY charts point by point. The four heatmaps get their data only
		/// through DataAdapter assignments.
		/// </summary>
		private DevExpress.XtraCharts.ChartControl chaSpeakerBySpeaker;
		private System.Windows.Forms.Label laInterSpeakerCommonAdherences;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label laInterAgentCommonAdherences;
		private System.Windows.Forms.Label label5;
		private DevExpress.XtraCharts.ChartControl chaIntraAgents;
		private System.Windows.Forms.Label laInterSpeakerCommonAdherencesDispersion;
		private System.Windows.Forms.Label laInterSpeakerAgreementFactorDispersion;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label laInterAgentCommonAdherencesDispersion;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label laInterAgentAgreementFactorDispersion;
		private System.Windows.Forms.Label label7;
		#endregion
		}
	}
