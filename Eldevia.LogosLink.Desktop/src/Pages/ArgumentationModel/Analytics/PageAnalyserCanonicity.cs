/*
 * Shows a canonicity analysis of the loaded argumentation model as a locution list, a theme tree
 * and a position tree. SetUp builds the CanonicityAnalyser and links the speaker and agent pickers
 * and the two threshold spinners to it. Each of those controls writes its new value to the
 * analyser and then calls RefreshUI. ShowData reads the analyser's results into the three views.
 * The navigation button, and double-clicks routed to it, act on whichever element is selected in
 * the current tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ArgumentationEngine.Analytics.Canonicity;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop;


namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel.Analytics
{
	internal partial class PageAnalyserCanonicity : PageAnalyserArgumentationModel
	{
		/// <summary>
		/// Row colours for a locution's class. The middle class uses the system window colour, so
		/// unclassified rows look like ordinary rows.
		/// </summary>
		private static readonly Color  ks_coTopClassBackcolor     = Color.FromArgb(210, 255, 210);
		private static readonly Color  ks_coMiddleClassBackcolor  = Color.FromKnownColor(KnownColor.Window);
		private static readonly Color  ks_coBottomClassBackcolor  = Color.FromArgb(255, 210, 210);

		/// <summary>
		/// Wraps imglsMain, which the list view and both trees share, so images loaded here are
		/// found by key in all three views.
		/// </summary>
		private readonly BetterImageList                      m_bimglsMain;
		
		/// <summary>
		/// Assigned only in SetUp; the handlers and ShowData read it, so they rely on SetUp having
		/// run first.
		/// </summary>
		private CanonicityAnalyser                            m_ana;
		

		public PageAnalyserCanonicity()
		{
			InitializeComponent();

			chLocutionKey.Width = UiUtils.ColumnWidth_Key;
			chLocutionSpeaker.Width = 120;
			chLocutionCanonicity.Width= 90;
			
			m_bimglsMain = new BetterImageList(imglsMain);
			UiUtils.LoadImageList_Context(m_bimglsMain);
			UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);

			MergeToolStrip(tsMain3);
			
			FocusOnShown = lvLocutions;
		}
		
		internal override void SetUp(LoadedArgumentationModel larm)
		{
			SetUp(larm, "Canonicity Analytics", false, false);
			
			AddExportCommand("Locution Canonicity Data", null, ExportPropositionCanonicityData, null);
			AddExportCommand("Theme Canonicity Data", null, ExportThemeCanonicityData, null);
			AddExportCommand("Position Canonicity Data", null, ExportPositionCanonicityData, null);
			
			// Each row is a locution paired with its record; the back colour comes from the
			// record's class.
			lvLocutions.PrepareForEntities<KeyValuePair<Locution, ArgumentationModelCanonicityRecord>>
			(
				funcGetKey: null,
				funcGetImageKey: kvp => "Locution",
				funcGetStateImageKey: null,
				funcGetBackColour: kvp => GetLocutionBackColour(kvp.Value),
				funcGetTextColour: null
			);
			// Shows the locution key but sorts by Id.
			lvLocutions.SetColumnDetails<KeyValuePair<Locution, ArgumentationModelCanonicityRecord>>(chLocutionKey,
			                             kvp => kvp.Key.Key, 
			                             kvp => kvp.Key.Id);
			lvLocutions.SetColumnDetails<KeyValuePair<Locution, ArgumentationModelCanonicityRecord>>(chLocutionContent,
			                             kvp => kvp.Key.Content, 
			                             null, 
			                             true,
			                             true);
			lvLocutions.SetColumnDetails<KeyValuePair<Locution, ArgumentationModelCanonicityRecord>>(chLocutionSpeaker,
			                             kvp => UiUtils.SpeakerToDisplay(kvp.Key.Speaker, m_larm.ArgumentationModelWindow.Options.Anonymise), 
			                             null, 
			                             true);
			// Shows percentage text but sorts by the raw double, so the sort in ShowData is
			// numeric.
			lvLocutions.SetColumnDetails<KeyValuePair<Locution, ArgumentationModelCanonicityRecord>>(chLocutionCanonicity,
			                             kvp => DataConversion.DoubleToTextPercent(kvp.Value.Canonicity, 2),
			                             kvp => kvp.Value.Canonicity);

			// Must be created before the pickers and spinners are set below, because setting them
			// can raise their change handlers, which write to m_ana.
			m_ana = new CanonicityAnalyser(m_larm.ArgumentationModel);
			
			itpkSpeaker.SetUp(m_larm, true, m_larm.ArgumentationModel.Speakers, null);
			// Without an embedded context there are no agents to pick, so the picker is disabled
			// and the analyser keeps its own Agent value.
			if (m_larm.ArgumentationModel.EmbeddedContext != null) {
				itpkAgent.SetUp(LoadedContext.FromEmbedded(m_larm.ArgumentationModel.EmbeddedContext), true, m_larm.ArgumentationModel.EmbeddedContext.Agents, null);
			} else {
				itpkAgent.Enabled = false;
			}
			
			itpkSpeaker.SelectedItem = m_ana.Speaker;
			itpkAgent.SelectedItem = m_ana.Agent;
			
			// The analyser holds thresholds as fractions and the spinners show percentages, e.g.
			// 0.9 becomes 90.
			nudTopClassThreshold.Value = 100 * Convert.ToDecimal(m_ana.TopClassThreshold);
			nudBottomClassThreshold.Value = 100 * Convert.ToDecimal(m_ana.BottomClassThreshold);
			
			laOverallCanonicity.Text = String.Empty;
		}
		

		protected override Analyser Analyser => m_ana;

		protected override string GetSecondaryParametersText()
		{
			// Turns the spinner percentages back into fractions for formatting, e.g. 60 becomes
			// 0.6, shown with 2 decimals.
			string[] astr = new string[] { $"Top class threshold: {DataConversion.DoubleToTextPercent(Convert.ToDouble(nudTopClassThreshold.Value) / 100, 2)}",
			                               $"Bottom class threshold: {DataConversion.DoubleToTextPercent(Convert.ToDouble(nudBottomClassThreshold.Value) / 100, 2)}" };
			return String.Join("; ", astr);
		}
		
		protected internal override void ShowData()
		{
			laOverallCanonicity.Text = DataConversion.DoubleToTextPercent(m_ana.OverallCanonicity.Canonicity, 2);

			lvLocutions.BeginUpdate();
			lvLocutions.ClearEntities();
			lvLocutions.AddEntities(m_ana.LocutionCanonicities);
			lvLocutions.SortBy(chLocutionCanonicity, true);
			lvLocutions.EndUpdate();
			
			tlThemes.BeginUpdate();
			tlThemes.ClearNodes();
			// The parent lookup only finds nodes already appended, so a theme whose parent sorts
			// after it, or is not among the linked themes, is placed at the top level.
			foreach (KeyValuePair<Theme, ContextCanonicityRecord> kvp in m_ana.LinkedThemeCanonicities.OrderBy(kvp => kvp.Key.DependencySortKey)) {
				Theme thParent = kvp.Key.ParentTheme;
				TreeListNode tlnoParent = tlThemes.FindNodes(tlno => tlno.Tag is Theme th && th == thParent).FirstOrDefault();
				AppendContextElementKindNode(tlThemes, kvp.Key, kvp.Value, tlnoParent);
			}
			tlThemes.ExpandAll();
			tlThemes.BestFitColumns();
			tlThemes.EndUpdate();
			
			tlPositions.BeginUpdate();
			tlPositions.ClearNodes();
			// With no embedded context the position tree stays empty after clearing.
			if (m_ana.Dataset.EmbeddedContext != null)
			{
				// Every theme of the context is added as a grouping node, with an empty canonicity
				// cell, and the positions it owns are hung beneath it.
				foreach (Theme th in m_ana.Dataset.EmbeddedContext.Themes.OrderBy(th => th.DependencySortKey))
				{
					TreeListNode tlnoParent = tlPositions.FindNodes(tlno => tlno.Tag is Theme th1 && th1 == th.ParentTheme).FirstOrDefault();
					TreeListNode tlnoParent2 = AppendContextElementKindNode(tlPositions, th, tlnoParent);
					foreach (KeyValuePair<Position, ContextCanonicityRecord> kvp in m_ana.LinkedPositionCanonicities
					                                                                        .Where(kvp => kvp.Key.OwnerTheme == th))
					{
						AppendContextElementKindNode(tlPositions, kvp.Key, kvp.Value, tlnoParent2);
					}
				}
				tlPositions.ExpandAll();
				tlPositions.BestFitColumns();
			}
			tlPositions.EndUpdate();
		}

		/// <summary>
		/// Adds a node with an empty canonicity cell for structural theme nodes. The state image is
		/// looked up by the element's type name; IndexOfKey gives -1 when no image has that key.
		/// </summary>
		private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, TreeListNode tlnoParent)
		{
			TreeListNode tlnoNode = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false),
			                                                     null },
			                                      tlnoParent);
			tlnoNode.Tag = cxe;
			tlnoNode.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
			return tlnoNode;
		}

		/// <summary>
		/// Same as the overload above, but fills the canonicity cell, which the column formats as
		/// P2.
		/// </summary>
		private TreeListNode AppendContextElementKindNode(TreeList tl, ContextElement cxe, ContextCanonicityRecord cxcr, TreeListNode tlnoParent)
		{
			TreeListNode tlnoNode = tl.AppendNode(new object[] { UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, false),
			                                                     cxcr.Canonicity},
			                                      tlnoParent);
			tlnoNode.Tag = cxe;
			tlnoNode.StateImageIndex = imglsMain.Images.IndexOfKey(cxe.GetType().Name);
			return tlnoNode;
		}

		protected internal override void RefreshUI()
		{
			base.RefreshUI();
			
			// The navigation button is enabled only when the current tab has a selection.
			tsbuNav.Enabled = GetSelectedElement() != null;
		}
		
		internal override void ProcessDpiScaling(DpiScaler dpisc)
		{ 
			base.ProcessDpiScaling(dpisc);
			dpisc.ScaleImageList(m_bimglsMain);
			dpisc.ScaleListView(lvLocutions);
		}

		
		/// <summary>
		/// Top class is tested first, so a record flagged both top and bottom is coloured as top.
		/// </summary>
		private static Color GetLocutionBackColour(ArgumentationModelCanonicityRecord armcr)
		{
			if (armcr.IsTopClass) {
				return ks_coTopClassBackcolor;
			} else if (armcr.IsBottomClass) {
				return ks_coBottomClassBackcolor;
			} else {
				return ks_coMiddleClassBackcolor;
			}
		}

		private Locution GetSelectedLocution()
		{
			return lvLocutions.GetSelectedEntity<KeyValuePair<Locution, ArgumentationModelCanonicityRecord>>()
			                  .Key;
		}
		
		private Theme GetSelectedTheme()
		{
			return tlThemes.Selection.FirstOrDefault()?.Tag as Theme;
		}
		
		/// <summary>
		/// The position tree also holds theme nodes, so a selected theme is returned as well.
		/// </summary>
		private ContextElement GetSelectedPositionOrTheme()
		{
			return tlPositions.Selection.FirstOrDefault()?.Tag as ContextElement;
		}
		
		private Element GetSelectedElement()
		{
			// Tabs are matched by control Name against the field names, so renaming a tab page
			// without changing its Name breaks this. An unknown tab, or no selected tab, throws.
			switch (tabMain.SelectedTab?.Name)
			{
				default:
					throw ExceptionUtils.NewInvalidOperationException("Unexpected selected tab: " + tabMain.SelectedTab?.Name);
				case nameof(tapLocutions):
					return GetSelectedLocution();
				case nameof(tapThemes):
					return GetSelectedTheme();
				case nameof(tapPositions):
					return GetSelectedPositionOrTheme();
			}
		}
		
		
		
		private void ExportPropositionCanonicityData()
		{
			string str = m_ana.ComposeLocutionCanonicitiesTable(2);
			ServiceFacade.ExportSaveText(m_larm, "Locution Canonicity", str);
		}
		
		private void ExportThemeCanonicityData()
		{
			string str = m_ana.ComposeLinkedThemeCentralitiesTable(2);
			ServiceFacade.ExportSaveText(m_larm, "Theme Canonicity", str);
		}
		
		private void ExportPositionCanonicityData()
		{
			string str = m_ana.ComposeLinkedPositionCentralitiesTable(2);
			ServiceFacade.ExportSaveText(m_larm, "Position Canonicity", str);
		}
		
		
		/// <summary>
		/// Locutions navigate within this model's panel. Context elements navigate externally, in a
		/// context built from their owner. An empty selection does nothing.
		/// </summary>
		private void tsbuNav_Click(object sender, EventArgs e)
		{
			Element elt = GetSelectedElement();
			if (elt is Locution locu) {
				RaiseNavRequested(locu, Panel);
			} else {
				if (elt is ContextElement cxe) {
					RaiseExternalNavRequested(LoadedContext.FromEmbedded(cxe.Owner), cxe);
				}
			}
		}

		private void itpkSpeaker_EditValueChanged(object sender, EventArgs e)
		{
			// A cleared picker gives null, which the picker's null text shows as all speakers.
			m_ana.Speaker = (itpkSpeaker.SelectedItem as Speaker);
			
			RefreshUI();
		}
		
		private void itpkAgent_EditValueChanged(object sender, EventArgs e)
		{
			m_ana.Agent = (itpkAgent.SelectedItem as Agent);
			
			RefreshUI();
		}
		
		private void nudTopClassThreshold_ValueChanged(object sender, EventArgs e)
		{
			// Dividing the decimal before converting gives the fraction directly, e.g. 90.00
			// becomes 0.9.
			m_ana.TopClassThreshold = Convert.ToDouble(nudTopClassThreshold.Value / 100);
			
			RefreshUI();
		}
		
		private void nudBottomClassThreshold_ValueChanged(object sender, EventArgs e)
		{
			m_ana.BottomClassThreshold = Convert.ToDouble(nudBottomClassThreshold.Value / 100);
			
			RefreshUI();
		}
		
		/// <summary>
		/// Refreshes so the navigation button reflects the new tab's selection.
		/// </summary>
		private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
		{ RefreshUI();
		}

		/// <summary>
		/// Routed through the button so double-click navigation does nothing while the button is
		/// disabled, since PerformClick skips a disabled item.
		/// </summary>
		private void lvLocutions_DoubleClick(object sender, EventArgs e)
		{
			tsbuNav.PerformClick();
		}
		
		private void lvLocutions_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only locution selections ask for synchronisation; tree selections just refresh.
			if (GetSelectedLocution() is Locution locu) {
				RaiseSyncRequested(locu);
			}
			
			RefreshUI();
		}

		private void tlThemes_DoubleClick(object sender, EventArgs e)
		{
			tsbuNav.PerformClick();
		}

		private void tlThemes_SelectionChanged(object sender, EventArgs e)
		{
			RefreshUI();
		}

		private void tlPositions_DoubleClick(object sender, EventArgs e)
		{
			tsbuNav.PerformClick();
		}
		
		private void tlPositions_SelectionChanged(object sender, EventArgs e)
		{
			RefreshUI();
		}
	}
}
