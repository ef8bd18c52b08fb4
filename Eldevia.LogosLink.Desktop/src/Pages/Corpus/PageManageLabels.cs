/*
 * Shows a loaded corpus's labels in a list narrowed by the find box, and lets the user add, edit,
 * delete, merge and de-duplicate labels or turn the selection into a corpus filter. SetUp must run
 * after construction: it stores the corpus, tells the list view how to render Label entities in
 * each column, then fills the list. ShowData rebuilds the rows and reselects the labels that were
 * selected before, while RefreshUI enables toolbar buttons by selection count and refreshes the
 * count label. Sync, edit and delete are raised as events for the host; merge, insert, duplicate
 * search and filters go straight to the corpus and its window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.Desktop.Dialogs;
using Label = Eldevia.LogosLink.CorpusEngine.Label;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
	internal partial class PageManageLabels : PageDatasetTab
	{
		internal const string FixedKey = "(ManageLabels)";
		/// <summary>
		/// Wraps the designer's imglsMain so corpus images can be loaded into it and rescaled for
		/// DPI.
		/// </summary>
		private readonly BetterImageList m_bimglsMain;
		/// <summary>
		/// Assigned only in SetUp; ShowData, RefreshUI and every handler dereference it, so SetUp
		/// must come first.
		/// </summary>
		private LoadedCorpus m_lcor;

		public PageManageLabels()
		{
			InitializeComponent();

			chKey.Width = UiUtils.ColumnWidth_Key;
			chName.Width = UiUtils.ColumnWidth_Name;
			chIsActive.Width = 75;

			m_bimglsMain = new BetterImageList(imglsMain);
			UiUtils.LoadImageList_Corpus(m_bimglsMain);

			MergeToolStrip(tsMain2);
		}
		internal void SetUp(LoadedCorpus lcor)
		{
			SetUp(PageManageLabels.FixedKey, "Manage Labels");
			ImageKey = "Label_Manage";

			m_lcor = lcor;

			// Rows are keyed by the label key, and the row colour follows IsActive so inactive
			// labels stand apart.
			lvMain.PrepareForEntities<Label>(
				lb => lb.Key, _ => "Label", null,
				lb => UiUtils.GetForeColorEnabled(((CorpusElement)lb).IsActive));
			lvMain.SetColumnDetails<Label>(chKey, lb => lb.Key, lb => lb.Id);
			lvMain.SetColumnDetails<Label>(chName, lb => lb.Name);
			lvMain.SetColumnDetails<Label>(chDescription, lb => lb.Description, null, true, true);
			lvMain.SetColumnDetails<Label>(chIsActive, lb => DataConversion.BoolToText(((CorpusElement)lb).IsActive), lb => ((CorpusElement)lb).IsActive);

			ShowData();
		}

		#region Event

		internal event EventHandler DataChanged;

		internal event ElementEventHandler SyncRequested;

		internal event ElementEventHandler NavRequested;

		internal event ElementsEventHandler DeleteElementsRequested;

		#endregion

		internal override void ProcessDpiScaling(DpiScaler dpisc)
		{
			base.ProcessDpiScaling(dpisc);

			dpisc.ScaleImageList(m_bimglsMain);
			dpisc.ScaleListView(lvMain);
		}

		protected internal override void RefreshUI()
		{
			base.RefreshUI();

			// The selection is enumerated several times here, once for Count and again for each
			// Any.
			var las = GetSelectedLabels();
			var intSels = las.Count();
			// Sync and Find Duplicates need exactly one selected label because their handlers take
			// First().
			tsbuSync.Enabled = intSels == 1;
			tsbuProperties.Enabled = las.Any();
			tsbuDelete.Enabled = las.Any();
			tsbuMerge.Enabled = las.Any();
			tsbuFindDuplicates.Enabled = intSels == 1;
			tsddbuFilter.Enabled = las.Any();

			var betem = BetterEnums.CorpusElementKindEnum.AllItems[CorpusElementKind.Label];
			// Reads as the active label count followed by " of " and the total count with the
			// singular or plural element name.
			tslaCount.Text = DataConversion.Int32ToTextCount(m_lcor.Corpus.ActiveLabels.Count) + " of " +
				DataConversion.Int32ToTextCount(m_lcor.Corpus.AllLabels.Count, betem.Text.ToLower(), betem.TextPlural.ToLower());
		}

		protected internal override void ShowData()
		{
			// Captured before ClearEntities drops the selection, then reapplied at the end; labels
			// hidden by the find text stay unselected.
			var lasSels = GetSelectedLabels();

			var strFind = txFind.Text;
			IEnumerable<Label> las = m_lcor.Corpus.AllLabels;
			// An empty find box skips the match, so every label in the corpus is listed.
			if (strFind.Length > 0)
			{
				las = las.Where(la => la.MatchesText(strFind, true, false));
			}

			lvMain.BeginUpdate();
			lvMain.ClearEntities();
			lvMain.AddEntities(m_lcor.SortCorpusElements(las));
			lvMain.EndUpdate();

			base.ShowData();

			SetSelectedLabels(lasSels);
		}

		#region User

		private IEnumerable<Label> GetSelectedLabels() =>
			lvMain.GetSelectedEntities<Label>();

		private void SetSelectedLabels(IEnumerable<Label> las) =>
			lvMain.SetSelectedEntities(las);

		private void tsbuSync_Click(object sender, EventArgs e)
		{
			var la = GetSelectedLabels().First();
			SyncRequested?.Invoke(this, new(la));
		}

		private void tsbuReload_Click(object sender, EventArgs e) => ShowData();

		private void tsbuAddNew_Click(object sender, EventArgs e)
		{
			var las = m_lcor.CorpusWindow.DoInsertNewLabels();
			// A null result means nothing was inserted, so the list is only rebuilt when labels
			// were added.
			if (las != null) { ShowData(); }
		}

		private void tsbuProperties_Click(object sender, EventArgs e) =>
			GetSelectedLabels().ForEach(la => NavRequested?.Invoke(this, new(la)));

		private void tsbuDelete_Click(object sender, EventArgs e)
		{
			var las = GetSelectedLabels();
			// The host performs the deletion; the list is rebuilt right after whatever the handler
			// did.
			DeleteElementsRequested?.Invoke(this, new(las));

			ShowData();
		}

		private void tsbuMerge_Click(object sender, EventArgs e)
		{
			var las = GetSelectedLabels().ToList();
			// The last selected label is the merge target and the rest are fixed sources;
			// selecting A, B, C gives target C with A and B fixed, while one selection fixes none.
			var lasSourceFixed = las.Count > 1 ? las.SkipLast(1) : [];
			var laTarget = las.Last();

			var dlg = new DlgMergeItems();
			dlg.SetUp(
				m_lcor, UiUtils.CorpusElementTypeToDisplay(laTarget),
				lvMain.GetEntities<Label>().Where(la => la != laTarget),
				lasSourceFixed, la => m_lcor.CorpusElementToDisplay((Label)la), laTarget);
			if (dlg.ShowDialog() != DialogResult.OK) { return; }

			// Property pages of the chosen source labels are closed before the merge runs.
			dlg.Data_SourceItems.Cast<CorpusElement>().ForEach(core => m_lcor.CorpusWindow.CloseElementPropertyPage(core, false));
			// On failure the method returns early, so the corpus is not marked dirty and
			// DataChanged is not raised.
			try { laTarget.Merge(dlg.Data_SourceItems.Cast<Label>()); }
			catch (Exception ex) { CommonDialogs.ShowDlgException("Merge Labels", "The labels could not be merged.", ex); return; }

			ShowData();
			m_lcor.IsDirty = true;
			DataChanged?.Invoke(this, EventArgs.Empty);
		}

		private void tsbuFindDuplicates_Click(object sender, EventArgs e)
		{
			var la = GetSelectedLabels().First();
			// The duplicate search compares only against active labels.
			m_lcor.CorpusWindow.DoFindDuplicates(la, m_lcor.Corpus.ActiveLabels);
		}

		private void tsmiFilterHavingThis_Click(object sender, EventArgs e)
		{
			var las = GetSelectedLabels();
			var flt = m_lcor.Corpus.CreateFilter();
			foreach (var la in las)
			{
				flt.RootCriterion.AddNewCriterionForLabels(ReferenceCriterionOp.Includes, la);
			}
			m_lcor.CorpusWindow.SetFilter(flt);
		}

		private void tsmiFilterHavingThisOnly_Click(object sender, EventArgs e)
		{
			var las = GetSelectedLabels();
			var flt = m_lcor.Corpus.CreateFilter();
			foreach (var la in las)
			{
				flt.RootCriterion.AddNewCriterionForLabels(ReferenceCriterionOp.Includes, la);
			}
			// With two labels selected this adds two Includes criteria plus a label count equal to
			// 2, matching items that carry exactly those labels.
			flt.RootCriterion.AddNewCriterionForLabelCount(IntegerCriterionOp.Equals, las.Count());
			m_lcor.CorpusWindow.SetFilter(flt);
		}

		private void tsmiFilterNotHavingThis_Click(object sender, EventArgs e)
		{
			var las = GetSelectedLabels();
			var flt = m_lcor.Corpus.CreateFilter();
			foreach (var la in las)
			{
				flt.RootCriterion.AddNewCriterionForLabels(ReferenceCriterionOp.NotIncludes, la);
			}
			m_lcor.CorpusWindow.SetFilter(flt);
		}

		private void txFind_TextChanged(object sender, EventArgs e) => ShowData();

		private void lvMain_SelectedIndexChanged(object sender, EventArgs e) => RefreshUI();

		/// <summary>
		/// Double-click reuses the Properties button, so it opens every selected label's page just
		/// as the toolbar does.
		/// </summary>
		private void lvMain_DoubleClick(object sender, EventArgs e) => tsbuProperties.PerformClick();

		#endregion
	}
}
