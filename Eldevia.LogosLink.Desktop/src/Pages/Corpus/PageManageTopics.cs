using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
	/// Represents a page that allows managing the topics in a corpus.
	internal partial class PageManageTopics : PageDatasetTab
	{
		// Constants
		internal const string FixedKey = "(ManageTopics)";

		// Each instance of this page has this image list
		private readonly BetterImageList m_bimglsMain;

		// The following fields are set by SetUp
		private LoadedCorpus m_lcor;

		// ********

		// When a new instance is created, it loads the image list
		public PageManageTopics()
		{
			InitializeComponent();

			// Create an image list
			m_bimglsMain = new BetterImageList(imglsMain, null);
			UiUtils.LoadImageList_Corpus(m_bimglsMain);

			// In the Designer, this cannot be done
			MergeToolStrip(tsMain2);
		}

		// This event is raised when the data was changed within the page
		internal event EventHandler DataChanged;

		// This event is raised when the user wants to be synchronized
		internal event ElementEventHandler SyncRequested;

		// This event is raised when the user double-clicks an item and wants
		// to see it in the window
		internal event ElementEventHandler NavRequested;

		// This event is raised when the user wants to delete a studied element
		internal event ElementEventHandler DeleteElementRequested;

		// Prepares this page
		internal void SetUp(LoadedCorpus lcor)
		{
			SetUp(FixedKey, "Manage Topics");
			ImageKey = "Topic_Manage";
			// The corpus must be stored before ShowData, which reads it.
			m_lcor = lcor;

			// Prepare the tree
			tvMain.PrepareForEntities<Topic>(to => to.Key, to => UiUtils.TopicToDisplay(to, false),
				to => "Topic", null, to => UiUtils.GetForeColorEnabled(to.IsActive), null);

			// Show the data
			ShowData();
		}

		// Handles DPI scaling
		internal override void ProcessDpiScaling(DpiScaler dpisc)
		{
			// Call the ancestor method
			base.ProcessDpiScaling(dpisc);

			// Scale
			dpisc.ScaleImageList(m_bimglsMain);
		}

		// Refreshes the UI
		protected internal override void RefreshUI()
		{
			// Call the ancestor method
			base.RefreshUI();

			// Refresh
			Topic toSelected = GetSelectedTopic();
			// Every command that acts on a topic needs a selection. Reload and Add New stay
			// enabled because they work without one.
			tsbuSync.Enabled = (toSelected != null);
			tsbuProperties.Enabled = (toSelected != null);
			tsbuDelete.Enabled = (toSelected != null);
			tsbuMerge.Enabled = (toSelected != null);
			tsbuMove.Enabled = (toSelected != null);
			tsbuFindDuplicates.Enabled = (toSelected != null);
			tsddbuFilter.Enabled = (toSelected != null);

			var ceki = BetterEnums.CorpusElementKindEnum.AllItems[CorpusElementKind.Topic];
			// The active count comes first with no noun, and the total carries the singular or
			// plural kind name.
			tslaCount.Text = DataConversion.Int32ToTextCount(m_lcor.Corpus.ActiveTopics.Count) + " of "
				+ DataConversion.Int32ToTextCount(m_lcor.Corpus.AllTopics.Count, ceki.Text.ToLower(), ceki.TextPlural.ToLower());
		}

		// Shows the data
		protected internal override void ShowData()
		{
			// Remember
			Topic toOldSelected = GetSelectedTopic();

			// Show the tree nodes
			string strFind = txFind.Text;
			IEnumerable<Topic> lsttoRootOk = m_lcor.Corpus.AllRootTopics;
			if (strFind.Length > 0)
				lsttoRootOk = lsttoRootOk.Where(to => to.MatchesText(strFind, true, false) || to.GetDescendants()
					.Any(e => e.MatchesText(strFind, true, false)));
			// The update bracket covers only the rebuild, and ExpandAll runs after it so that
			// every kept match is visible.
			tvMain.BeginUpdate();
			tvMain.ClearNodes();
			foreach (Topic to in m_lcor.SortCorpusElements(lsttoRootOk).Cast<Topic>())
				ShowData_Topic(to, null, strFind);
			tvMain.EndUpdate();
			tvMain.ExpandAll();

			// Do the ancestor processing last
			base.ShowData();

			// Restore the selected items
			SetSelectedTopic(toOldSelected);
		}

		// This recursive method adds a node for the topic and its sub-topics
		// to the tree
		private void ShowData_Topic(Topic to, TreeNode tnoParent, string strFind)
		{
			TreeNode tno = tvMain.AddEntity(to, tnoParent);

			// Process its subentities
			IEnumerable<Topic> lstAllSubwork = to.AllSubTopics;
			// The same rule is applied at each level, so a sub-topic stays only when it or
			// something below it matches.
			if (strFind.Length > 0)
				lstAllSubwork = lstAllSubwork.Where(ac => ac.MatchesText(strFind, true, false) || ac.GetDescendants()
					.Any(e => e.MatchesText(strFind, true, false)));
			foreach (Topic to2 in m_lcor.SortCorpusElements(lstAllSubwork).Cast<Topic>())
				ShowData_Topic(to2, tno, strFind);
		}

		// This method gets the selected topic
		private Topic GetSelectedTopic()
		{
			return tvMain.GetSelectedEntity<Topic>();
		}

		// This method sets the selected topic
		private void SetSelectedTopic(Topic to)
		{
			tvMain.SetSelectedEntity(to);
		}

		// ********

		private void tsbuSync_Click(object sender, EventArgs e)
		{
			// Sync the tree view with the topic
			Topic toSelected = GetSelectedTopic();
			SyncRequested?.Invoke(this, new ElementEventArgs(toSelected));
		}

		private void tsbuReload_Click(object sender, EventArgs e)
		{
			// Reload the topics
			ShowData();
		}

		private void tsbuAddNew_Click(object sender, EventArgs e)
		{
			// Get the selected topic
			Topic toSelected = GetSelectedTopic();

			// Allow the user to add new topics as its children
			var itmcTopics = m_lcor.CorpusWindow.DoInsertNewTopics(toSelected);
			// A null result means nothing was added, so the tree is not rebuilt.
			if (itmcTopics != null)
			{
				// New topics were added to the corpus
				ShowData();
			}
		}

		private void tsbuProperties_Click(object sender, EventArgs e)
		{
			// Go to the selected topic
			Topic toSel = GetSelectedTopic();
			NavRequested?.Invoke(this, new ElementEventArgs(toSel));
		}

		private void tsbuDelete_Click(object sender, EventArgs e)
		{
			// Get the selected topic
			Topic toSelected = GetSelectedTopic();

			// Request to delete this topic
			DeleteElementRequested?.Invoke(this, new ElementEventArgs(toSelected));

			// Remove the deleted element
			ShowData();
		}

		private void tsbuMerge_Click(object sender, EventArgs e)
		{
			// Get the selected topic
			Topic toTarget = GetSelectedTopic();

			// Select the topics to merge
			DlgMergeItems dlgmi = new();
			// The target is left out of the candidates so it cannot be merged into itself.
			dlgmi.SetUp(m_lcor, UiUtils.CorpusElementTypeToDisplay(toTarget),
				from to in tvMain.GetEntities<Topic>() where to != toTarget select to, [],
				to => m_lcor.CorpusElementToDisplay((Topic)to), toTarget);
			if (dlgmi.ShowDialog() != DialogResult.OK)
				return;

			// Close the opened properties pages
			dlgmi.Data_SourceItems.Cast<CorpusElement>().ForEach(core =>
				m_lcor.CorpusWindow.CloseElementPropertyPage(core, false));

			// Merge
			try
			{
				toTarget.Merge(dlgmi.Data_SourceItems.Cast<Topic>());
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException("Merge Topics", "The topics could not be merged.", ex);
				// Returning here skips the reload, the dirty flag and DataChanged, so a failed
				// merge leaves them untouched.
				return;
			}

			// Reload
			ShowData();

			// The corpus became dirty
			m_lcor.IsDirty = true;
			DataChanged?.Invoke(this, EventArgs.Empty);
		}

		private void tsbuMove_Click(object sender, EventArgs e)
		{
			// Move one or more elements
			Topic toSel = GetSelectedTopic();
			// The tree is rebuilt afterwards so the topic appears under its new parent.
			m_lcor.CorpusWindow.DoMoveElements(new[] { toSel });

			// Reload
			ShowData();
		}

		private void tsbuFindDuplicates_Click(object sender, EventArgs e)
		{
			// Find potential duplicates
			Topic toSelected = GetSelectedTopic();
			// Only active topics are offered as possible duplicates.
			m_lcor.CorpusWindow.DoFindDuplicates(toSelected, m_lcor.Corpus.ActiveTopics);
		}

		private void tsmiFilterHavingThis_Click(object sender, EventArgs e)
		{
			// Create a filter that finds the elements that have this topic
			Topic toSelected = GetSelectedTopic();
			Filter flt = m_lcor.Corpus.CreateFilter();
			flt.RootCriterion.AddNewCriterionForTopics(ReferenceCriterionOp.Includes, toSelected);

			// Apply the filter
			m_lcor.CorpusWindow.SetFilter(flt);
		}

		private void tsmiFilterHavingThisOnly_Click(object sender, EventArgs e)
		{
			// Create a filter that finds the elements that have this topic
			// and only this topic
			Topic toSelected = GetSelectedTopic();
			Filter flt = m_lcor.Corpus.CreateFilter();
			flt.RootCriterion.AddNewCriterionForTopics(ReferenceCriterionOp.Includes, toSelected);
			// Alongside the Has criterion, a count of exactly 1 narrows the match to elements
			// whose only topic is this one.
			flt.RootCriterion.AddNewCriterionForTopicCount(IntegerCriterionOp.Equals, 1);

			// Apply the filter
			m_lcor.CorpusWindow.SetFilter(flt);
		}

		private void tsmiFilterHavingThisOrDescendants_Click(object sender, EventArgs e)
		{
			// Create a filter that finds the elements that have this topic
			// or one of its subtopics
			Topic toSelected = GetSelectedTopic();
			Filter flt = m_lcor.Corpus.CreateFilter();
			flt.RootCriterion.AddNewCriterionForTopics(ReferenceCriterionOp.IncludesOrDescendants, toSelected);

			// Apply the filter
			m_lcor.CorpusWindow.SetFilter(flt);
		}

		private void tsmiFilterNotHavingThis_Click(object sender, EventArgs e)
		{
			// Create a filter that finds the elements that do not have this topic
			Topic toSelected = GetSelectedTopic();
			Filter flt = m_lcor.Corpus.CreateFilter();
			flt.RootCriterion.AddNewCriterionForTopics(ReferenceCriterionOp.NotIncludes, toSelected);

			// Apply the filter
			m_lcor.CorpusWindow.SetFilter(flt);
		}

		private void tsmiFilterNotHavingThisOrDescendants_Click(object sender, EventArgs e)
		{
			// Create a filter that finds the elements that do not have this topic
			Topic toSelected = GetSelectedTopic();
			Filter flt = m_lcor.Corpus.CreateFilter();
			flt.RootCriterion.AddNewCriterionForTopics(ReferenceCriterionOp.NotIncludesOrDescendants,
				toSelected);

			// Apply the filter
			m_lcor.CorpusWindow.SetFilter(flt);
		}

		private void txFind_TextChanged(object sender, EventArgs e)
		{
			// Filter the displayed data
			ShowData();
		}

		private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Refresh
			RefreshUI();
		}

		private void tvMain_DoubleClick(object sender, EventArgs e)
		{
			// Process the command
			tsbuProperties.PerformClick();
		}
	}
}
