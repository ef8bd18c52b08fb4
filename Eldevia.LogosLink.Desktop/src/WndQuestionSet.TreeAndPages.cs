/*
 * Builds and maintains the question set form's element tree and its property tab pages. Tree
 * building starts at a question group: it adds the group's node, filters and sorts its questions
 * and subgroups, and recurses through the subgroups. Every node is recorded in m_tvim, which maps
 * an element to its primary node (Item1) and its further nodes (Item2); change updates, selection
 * and deletion all look nodes up through this map. Element property pages open in tabMain, and
 * their events route back here for navigation, tree sync, deletion and change updates. Highlight
 * colours are applied to nodes and tabs only while the highlights toggle is checked.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Pages.QuestionSet;
using Eldevia.LogosLink.Desktop.Settings;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.Desktop
{
	/////////////////////////////////////////////////////////////////////////


	/// <summary>The form that presents and manages a question set.
	/// </summary>
	internal partial class WndQuestionSet
		: WndDataset
	{
		/////////////////////////////////////////////////////////////////////


		private void AddTreeEntities<T>(IEnumerable<T> qstes, TreeNode tnoParent)
			where T: QuestionSetElement
		{
			// The element sits in each new node's Tag; registering every node in m_tvim lets later
			// updates and removals find it.
			var	enNodes	= tvElements.AddEntities(qstes, tnoParent);

			enNodes.ForEach(tno => m_tvim.AddItem((QuestionSetElement)tno.Tag, tno));

			if (bchkViewHighlightsToggle.Checked)
				enNodes.ForEach(tno => FormatTreeNodeForHighlights(tno, (QuestionSetElement)tno.Tag));
		}

		/// <summary>
		/// The mental-state filters stack, so a question must address every selected type: with
		/// {Beliefs, Desires}, only questions with both AddressesBeliefs and AddressesDesires
		/// remain, and an empty set keeps all questions. Subgroups are filtered only by quick-find
		/// text on themselves, so a non-matching subgroup is dropped with everything inside it.
		/// </summary>
		private void ShowData_QuestionGroup(QuestionGroup qug, TreeNode tnoParent, HashSet<MentalStateType> msts,
			string strQuickFind)
		{
			var	tno	= tvElements.AddEntity(qug, tnoParent);
			m_tvim.AddItem(qug, tno);

			if (bchkViewHighlightsToggle.Checked)
				FormatTreeNodeForHighlights(tno, qug);

			IEnumerable<Question>	enQuestions	= qug.Questions;
			if (msts.Contains(MentalStateType.Beliefs))
				enQuestions	= enQuestions.Where(qu => qu.AddressesBeliefs);
			if (msts.Contains(MentalStateType.Desires))
				enQuestions	= enQuestions.Where(qu => qu.AddressesDesires);
			if (msts.Contains(MentalStateType.Intentions))
				enQuestions	= enQuestions.Where(qu => qu.AddressesIntentions);
			// An empty quick-find string means no text filter.
			if (strQuickFind.Length > 0)
				enQuestions	= enQuestions.Where(qu => qu.MatchesText(strQuickFind, false, true));
			enQuestions	= UiUtils.SortQuestions(enQuestions, Options.ViewBy);
			foreach (var qu in enQuestions)
				ShowData_Question(qu, tno);

			IEnumerable<QuestionGroup>	enSubGroups	= qug.SubGroups;
			if (strQuickFind.Length > 0)
				enSubGroups	= enSubGroups.Where(e => e.MatchesText(strQuickFind, false, true));
			enSubGroups	= UiUtils.SortQuestionGroups(enSubGroups, Options.ViewBy);
			foreach (var subqug in enSubGroups)
				ShowData_QuestionGroup(subqug, tno, msts, strQuickFind);

			// Expanding runs after all children are added, so the whole subtree below this group
			// opens.
			tno.ExpandAll();
		}

		private void ShowData_Question(Question qu, TreeNode tnoParent)
		{
			var	tno	= tvElements.AddEntity(qu, tnoParent);
			m_tvim.AddItem(qu, tno);

			if (bchkViewHighlightsToggle.Checked)
				FormatTreeNodeForHighlights(tno, qu);
		}

		/// <summary>
		/// Element level rewrites text and colours of the element's primary and further nodes in
		/// place; All rebuilds the whole tree; None does nothing; any other value throws.
		/// </summary>
		private void UpdateElementAfterChange(QuestionSetElement qste, ElementChangeEventArgs.ChangeUpdateLevel chul)
		{
			switch (chul)
			{
				case ElementChangeEventArgs.ChangeUpdateLevel.Element:
					// An element with no nodes, such as one hidden by a filter, has nothing to
					// update.
					if (!m_tvim.ContainsItem(qste))
						break;
					m_tvim[qste].Item1.Text	= GetElementText(qste);
					FormatTreeNodeForHighlights(m_tvim[qste].Item1, qste);
					m_tvim[qste].Item2.ForEach(tno =>
					{
						tno.Text	= GetElementText(qste);
						FormatTreeNodeForHighlights(tno, qste);
					});
					break;
				case ElementChangeEventArgs.ChangeUpdateLevel.All:
					ShowData();
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
						"change update level", chul);
				case ElementChangeEventArgs.ChangeUpdateLevel.None:
					break;
			}
		}

		private string GetElementText(QuestionSetElement qste)
			=> UiUtils.QuestionSetElementToDisplay(qste, Options.ShowIdentifiers, false);

		/// <summary>
		/// With the toggle off or no applicable highlight, the node falls back to the tree's own
		/// colours, so switching highlights off also clears colours set earlier.
		/// </summary>
		private void FormatTreeNodeForHighlights(TreeNode tno, QuestionSetElement qste)
		{
			Highlight<QuestionSetElementKind>?	hi	= null;
			if (bchkViewHighlightsToggle.Checked)
				hi	= UiUtils.GetApplicableHighlight(qste);
			if (hi == null)
			{
				tno.ForeColor	= tvElements.ForeColor;
				tno.BackColor	= tvElements.BackColor;
			}
			else
			{
				tno.ForeColor	= hi.TextColour;
				tno.BackColor	= hi.BackgroundColour;
			}
		}

		/// <summary>
		/// Same rule as for tree nodes: default tab colours unless the toggle is on and a highlight
		/// applies.
		/// </summary>
		private void FormatTabPageForHighlights(PageQuestionSetElementProperties pa)
		{
			Highlight<QuestionSetElementKind>?	hi	= null;
			if (bchkViewHighlightsToggle.Checked)
				hi	= UiUtils.GetApplicableHighlight(pa.QuestionSetElement);
			if (hi == null)
				pa.SetDefaultColours();
			else
			{
				pa.TabTextColour		= hi.TextColour;
				pa.TabBackgroundColour	= hi.BackgroundColour;
			}
		}

		/// <summary>
		/// m_sloc records whether the selection was last made in the tree or on a page; Unknown
		/// yields no element.
		/// </summary>
		private QuestionSetElement? GetSelectedElement()
		{
			var	qste	= m_sloc switch
			{
				SelectionLocus.Unknown	=> (QuestionSetElement?)null,
				SelectionLocus.Tree		=> GetSelectedElement_Tree(),
				SelectionLocus.Page		=> GetSelectedElement_Page(),
				_						=> throw ExceptionUtils
					.NewInvalidOperationException_UnexpectedEnum("selection locus", m_sloc)
			};
			return qste;
		}

		private QuestionSetElement? GetSelectedElement_Tree()
		{
			var	tno	= tvElements.SelectedNode;
			// A node without a Tag carries no element and yields null.
			return (tno == null) || (tno.Tag == null) ? null : (QuestionSetElement)tno.Tag;
		}

		private QuestionSetElement? GetSelectedElement_Page()
			=> (tabMain.ActivePage as PageQuestionSetElementProperties)?.QuestionSetElement;

		/// <summary>
		/// Resolves the selection to a group: a group gives itself, a question gives its owning
		/// group, and an entity list or no selection gives null.
		/// </summary>
		private QuestionGroup? GetSelectedIndirectQuestionGroup()
		{
			QuestionGroup?	qug	= null;
			var	qste	= GetSelectedElement();
			if (qste != null)
				qug	= qste switch
				{
					EntityList			=> null,
					QuestionGroup qug0	=> qug0,
					Question qu0		=> qu0.OwnerQuestionGroup,
					_					=> throw ExceptionUtils.NewInvalidOperationException_UnexpectedType(
						"question set element", qste)
				};
			return qug;
		}

		private void SetSelectedElementAbsolute(QuestionSetElement? qste)
			=> SetSelectedElement_Tree(qste);

		/// <summary>
		/// A non-null element must have an entry in m_tvim, since the indexer is used directly;
		/// null clears the tree selection.
		/// </summary>
		private void SetSelectedElement_Tree(QuestionSetElement? qste)
			=> tvElements.SelectedNode	= qste == null ? null : m_tvim[qste].Item1;

		/// <summary>
		/// A new dictionary is built on each access, casting every open page to PageDatasetTab.
		/// </summary>
		protected internal override IReadOnlyDictionary<string, PageDatasetTab> Pages
			=> tabMain.Pages.ToDictionary(kvp => kvp.Key, kvp => (PageDatasetTab)kvp.Value);

		protected internal override PageDatasetTab ActivePage
			=> (PageDatasetTab)tabMain.ActivePage;

		protected internal override IReadOnlyDictionary<string, PageElementProperties> ElementPages
			=> tabMain.Pages.Where(kvp => kvp.Value is PageElementProperties)
				.ToDictionary(kvp => kvp.Key, kvp => (PageElementProperties)kvp.Value);

		protected internal override bool IsPagePaneSplit
			=> tabMain.IsSplit;

		/// <summary>
		/// After the base refresh, highlight colours are re-applied to every open element property
		/// tab.
		/// </summary>
		internal override void RefreshPageData()
		{
			base.RefreshPageData();
			Pages.Values.OfType<PageQuestionSetElementProperties>().ForEach(FormatTabPageForHighlights);
		}

		protected override void AddPage(BetterTabPageContent pa, bool bUseSecondaryPanel)
		{
			// The pane is split before adding so the second panel exists to receive the page.
			if (bUseSecondaryPanel)
				tabMain.IsSplit	= true;

			tabMain.AddNewPage(pa, bUseSecondaryPanel	? BetterTabControl.Panel.Second
														: BetterTabControl.Panel.First);
		}

		/// <summary>
		/// Returns false when no page with this key is open, which tells callers such as
		/// OpenElementPropertyPage to create one.
		/// </summary>
		protected override bool SetActivePage(string strKey)
		{
			if (!Pages.ContainsKey(strKey))
				return false;

			tabMain.SetActivePage(strKey);
			return true;
		}

		protected internal override void ShowElement(int? iElementId)
		{
			if (iElementId == null)
				return;

			// A null id is ignored above; an id with no element shows a warning instead of opening
			// a page.
			var	qste	= LoadedQuestionSet.QuestionSet.QuestionSetElements.GetOrDefault(iElementId.Value);
			if (qste == null)
			{
				CommonDialogs.ShowDlgExclamation(Title, "No element with id " + iElementId.Value + " can be found.");
				return;
			}

			OpenElementPropertyPage(qste, BetterTabControl.Panel.First);
		}

		protected internal override void SyncElement(Element e)
			=> SetSelectedElement_Tree((QuestionSetElement)e);

		/// <summary>
		/// Reuses an open page for the element when one exists; otherwise builds the page type
		/// matching the element's runtime type, wires its events back to this form, scales it for
		/// the current DPI and adds it to the chosen panel. Holding Shift sends the page to the
		/// other panel, e.g. First becomes Second.
		/// </summary>
		private PageQuestionSetElementProperties? OpenElementPropertyPage(QuestionSetElement qste,
			BetterTabControl.Panel epaSource)
		{
			if (SetActivePage(qste.Key))
				return (PageQuestionSetElementProperties)tabMain.ActivePage;

			BeginLongOperation("Opening properties...");
			var	epa	= epaSource;
			if (ModifierKeys.HasFlag(Keys.Shift))
				epa	= epa switch
				{
					BetterTabControl.Panel.First		=> BetterTabControl.Panel.Second,
					BetterTabControl.Panel.Second	=> BetterTabControl.Panel.First,
					_									=> throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
						"panel", epa)
				};
			PageQuestionSetElementProperties	papr;
			switch (qste)
			{
				case EntityList el0:
					var	pael	= new PageEntityListProperties();
					pael.SetUp(LoadedQuestionSet, el0);
					papr	= pael;
					break;

				case QuestionGroup qug0:
					var	paqug	= new PageQuestionGroupProperties();
					paqug.SetUp(LoadedQuestionSet, qug0);
					papr	= paqug;
					break;

				case TextQuestion tqu0:
					var	patqu	= new PageTextQuestionProperties();
					patqu.SetUp(LoadedQuestionSet, tqu0);
					papr	= patqu;
					break;

				case ItemisedQuestion iqu0:
					var	paiqu	= new PageItemisedQuestionProperties();
					paiqu.SetUp(LoadedQuestionSet, iqu0);
					papr	= paiqu;
					break;

				case OptionListQuestion laqu0:
					var	paloqu	= new PageOptionListQuestionProperties();
					paloqu.SetUp(LoadedQuestionSet, laqu0);
					papr	= paloqu;
					break;

				case AgentQuestion aqu0:
					var	paaqu	= new PageAgentQuestionProperties();
					paaqu.SetUp(LoadedQuestionSet, aqu0);
					papr	= paaqu;
					break;

				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedType(
						"question set element", qste);
			}
			// Navigation from a page opens the target element's page in the panel the event names,
			// so pages can chain through here.
			papr.NavRequested			+= (_, e) => OpenElementPropertyPage((QuestionSetElement)e.Element, e.Panel);
			papr.SyncRequested			+= (_, e) => SetSelectedElement_Tree((QuestionSetElement)e.Element);
			papr.DeleteElementRequested	+= (_, e) => DeleteElement((QuestionSetElement)e.Element, false);
			papr.DeleteElementsRequested+= (_, e) => DeleteElements(e.Elements.Cast<QuestionSetElement>());
			papr.ElementChanged			+= (_, e) => UpdateElementAfterChange((QuestionSetElement)e.Element, e.Level);
			papr.ToggleElementBookmarkRequested	+= (_, e) => ToggleElementBookmark((QuestionSetElement)e.Element);
			papr.AddNewElementCommentRequested	+= (_, e) => AddNewElementComment((QuestionSetElement)e.Element);
			var	dsc	= new DpiScaler(0, DeviceDpi);
			papr.ProcessDpiScaling(dsc);
			// Opening in the second panel forces the split so that panel exists.
			if (epa == BetterTabControl.Panel.Second)
				tabMain.IsSplit	= true;
			tabMain.AddNewPage(papr, epa);
			FormatTabPageForHighlights(papr);

			EndLongOperation();
			return papr;
		}

		private void CloseElementPropertyPage(QuestionSetElement qste)
		{
			var	pa	= tabMain.Pages.GetValueOrDefault(qste.Key);
			if (pa == null)
				return;

			// A page whose validation fails stays open.
			if (!pa.Validate())
				return;

			pa.Remove();
		}

		protected internal override Team Team
			=> LoadedQuestionSet.QuestionSet.EmbeddedTeam;

		/// <summary>
		/// One element delegates to DeleteElement with its own confirmation. Otherwise a single
		/// prompt covers the batch, titled with the shared type name when all elements have one
		/// runtime type (three text questions use that type's plural) or with "Elements" when types
		/// differ. Returns true if any DeleteElement call returned true.
		/// </summary>
		private bool DeleteElements(IEnumerable<QuestionSetElement> qstes)
		{
			var	leq	= qstes.ToList();
			if (leq.Count == 1)
				return DeleteElement(leq[0], false);

			var	wn	= qstes.Select(one => one.GetType()).Distinct().Count() == 1
					? UiUtils.QuestionSetElementTypeToDisplay(qstes.First())
					: new ItemTypeName("Element", "Elements", "");
			if (!CommonDialogs.GetDlgConfirmation("Delete " + wn.PluralFull,
					$"You are about to delete {DataConversion.Int32ToTextCount(leq.Count)} {wn.PluralFull.ToLower()} plus the associated information." +
					"\nAre you sure?"))
				return false;

			var	bDeleted	= false;
			// Batch mode skips each element's own confirmation, since the prompt above already
			// covered them.
			qstes.ToList().ForEach(one => bDeleted |= DeleteElement(one, true));
			return bDeleted;
		}

		private bool DeleteElement(QuestionSetElement qste, bool bIsBatch)
		{
			// An already deleted element counts as success, so a batch holding both a group and
			// its questions does not delete twice.
			if (qste.IsDeleted)
				return true;

			IEnumerable<QuestionSetElement>?	enForceShowData;
			// Each arm assigns enForceShowData and yields the flag: an entity list gives false
			// with no dependents, a group gives false with a copy of its questions taken before
			// deletion, and a question gives true, so only question deletion rebuilds the whole
			// tree.
			var	bRefreshTreeView	= qste switch
			{
				EntityList			=> (enForceShowData = null) != null,
				QuestionGroup qug0	=> (enForceShowData = qug0.Questions.ToList()) != null,
				Question			=> (enForceShowData = null) == null,
				_					=> throw ExceptionUtils.NewInvalidOperationException_UnexpectedType(
					"question set element", qste)
			};
			var	wn		= UiUtils.QuestionSetElementTypeToDisplay(qste);
			if (!bIsBatch)
				if (!CommonDialogs.GetDlgConfirmation("Delete " + wn.SingularFull,
						$"You are about to delete {wn.SingularFull.ToLower()} '{LoadedQuestionSet.QuestionSetElementToDisplay(qste)}' plus the associated information." +
						"\nAre you sure?"))
					return false;

			try
			{
				qste.Delete();
			}
			catch (Exception ex)
			{
				// On failure the tree, pages and dirty flag are left untouched.
				CommonDialogs.ShowDlgException("Delete " + wn.SingularFull,
					"The " + wn.SingularFull.ToLower() + " could not be deleted.", ex);
				return false;
			}

			if (bRefreshTreeView)
				ShowData();
			else
				RemoveElementFromTree(qste, enForceShowData);

			// The bookmark and comment views are redrawn because they may list the removed
			// element.
			m_bmkvman.Show();
			m_comvman.Show();
			// Pages of a deleted group's questions are closed along with the element's own page.
			enForceShowData?.ForEach(CloseElementPropertyPage);
			CloseElementPropertyPage(qste);
			LoadedQuestionSet.IsDirty	= true;
			RefreshUI();
			return true;
		}

		private void RemoveElementFromTree(QuestionSetElement qste, IEnumerable<QuestionSetElement>? qstesDependent)
		{
			// Removes the primary node and all further nodes. Dependents are passed null, so the
			// recursion goes only one level deep. An element hidden by a filter has no nodes.
			m_tvim[qste].Item1?.Remove();
			m_tvim[qste].Item2?.ForEach(tno => tno.Remove());
			qstesDependent?.ForEach(qsteFind => RemoveElementFromTree(qsteFind, null));
			// The map entry is dropped last, since the steps above read both node slots from it.
			m_tvim.RemoveItem(qste);
		}

		private void DoShowStatsReport()
		{
			var	srst	= new StatsReportComposer(LoadedQuestionSet);
			var	strRpt	= srst.ComposeQuestionSetStatsReport(LoadedQuestionSet.QuestionSet);
			// A null report means nothing is shown.
			if (strRpt == null)
				return;

			DoShowReportPage("Statistics", "Stats", strRpt);
		}
	}
}
