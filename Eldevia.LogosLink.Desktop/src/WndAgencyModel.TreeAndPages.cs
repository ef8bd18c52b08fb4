/*
 * Builds and keeps up the agency model window's element tree and its tab pages. ShowData rebuilds
 * the whole tree from the loaded agency model: speakers, then entity lists with their entities,
 * then question groups with their questions, recursively. Quick-find text, mental state filters
 * and sort options are applied along the way, and each node is registered in m_tvim so that an
 * element can later be mapped back to its nodes. Selection helpers read the current element from
 * the tree or from the active page according to m_sloc. UpdateElementAfterChange either refreshes
 * one element's nodes in place or rebuilds everything, and highlight colours for nodes and tabs
 * follow the highlights toggle.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.AgencyModel;
using Eldevia.LogosLink.Desktop.Settings;
using System.Linq;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Speaker = Eldevia.LogosLink.AgencyEngine.Speaker;

namespace Eldevia.LogosLink.Desktop
{
	internal partial class WndAgencyModel : WndDataset
	{
		protected override BarStaticItem StatusBarItem_IsDirty
		{
			get { return bsiIsDirty; }
		}

		protected override BarStaticItem StatusBarItem_IsOwnerCorpusReadOnly
		{
			get { return bsiIsReadOnly; }
		}

		protected internal override void ShowData()
		{
			// While initialisation is still running, nothing is rebuilt.
			if (m_bIsInitialising) return;

			Logger? logger = ServiceFacade.Logger;
			// The message id returned here links this request entry to the success entry logged at
			// the end; with no logger, both are skipped.
			int? iMsgId = logger?.MayLogTaggedMessageRequest("UI_ReportShowData", nameof(WndAgencyModel), nameof(ShowData),
				string.Empty, LoadedDataset.Dataset.Session.Identifier);

			BeginLongOperation("Showing data...");

			// The selection is captured before the nodes are cleared, so that it can be restored
			// once the tree is rebuilt, provided the element still has a node.
			Element? e = GetSelectedElement_Tree_Abstract();
			HashSet<MentalStateType> msts = new HashSet<MentalStateType>(bdipkMain.SelectedValues);
			string strQuickFind = txQuickFind.Text;

			// Repainting is suspended while many nodes are added and resumed by EndUpdate below.
			tvElements.BeginUpdate();
				tvElements.ClearNodes();
				// The map is cleared together with the nodes so that it never refers to removed
				// nodes.
				m_tvim.ClearItems();

				TreeNode tnoSpeakers = tvElements.AddFolder("Speakers", "Speakers");
				TreeNode tnoEntities = tvElements.AddFolder("Entities", "Entities");

				IEnumerable<Speaker> speakers = LoadedAgencyModel.AgencyModel.Speakers;
				// An empty quick-find text means no filtering; otherwise only speakers whose text
				// matches are kept.
				if (strQuickFind.Length > 0)
					speakers = speakers.Where((Speaker sp) => sp.MatchesText(strQuickFind, false, true));
				speakers = UiUtils.SortSpeakers(speakers, Options.ViewBy);
				AddTreeEntities((IEnumerable<Speaker>)speakers, tnoSpeakers);

				IEnumerable<EntityList> enls = LoadedAgencyModel.AgencyModel.EmbeddedQuestionSet.EntityLists;
				if (strQuickFind.Length > 0)
					enls = enls.Where((EntityList enl) => enl.MatchesText(strQuickFind, false, true));
				// Entity lists are sorted by the default question set's ViewBy from the
				// application settings, not by this window's Options.ViewBy.
				enls = UiUtils.SortEntityLists(enls, ServiceFacade.AppSettings.Settings.DefaultQuestionSet.ViewBy);
				foreach (EntityList enl in enls)
					ShowData_EntityList(enl, tnoEntities, strQuickFind);

				IEnumerable<QuestionGroup> qugs = LoadedAgencyModel.AgencyModel.EmbeddedQuestionSet.RootQuestionGroups;
				if (strQuickFind.Length > 0)
					qugs = qugs.Where((QuestionGroup qug) => qug.MatchesText(strQuickFind, false, true));
				qugs = UiUtils.SortQuestionGroups(qugs, Options.ViewBy);
				foreach (QuestionGroup qug in qugs)
					ShowData_QuestionGroup(qug, null, msts, strQuickFind);
			tvElements.EndUpdate();

			SetSelectedElement_Tree(e);

			m_bmkvman.Show();
			m_comvman.Show();
			m_txconvman.Show();

			// Tab colours are refreshed because the highlight state may have changed along with
			// the data.
			Pages.Values.OfType<PageAgencyModelElementProperties>().ForEach(FormatTabPageForHighlights);

			EndLongOperation();
			base.ShowData();
			logger?.MayLogTaggedMessageSuccess("UI_ReportShowData", nameof(WndAgencyModel), nameof(ShowData),
				string.Empty, LoadedDataset.Dataset.Session.Identifier, null, iMsgId);
		}

		private void ShowData_EntityList(EntityList enl, TreeNode tnoParent, string strQuickFind)
		{
			// An entity list reaches this method only if it passed the quick-find filter itself;
			// its entities are then filtered again on their own text.
			TreeNode tno = tvElements.AddEntity(enl, tnoParent);
			m_tvim.AddItem(enl, tno);

			IEnumerable<Entity> ents = enl.Entities;
			if (strQuickFind.Length > 0)
				ents = ents.Where((Entity en) => en.MatchesText(strQuickFind, false, true));
			ents = UiUtils.SortEntities(ents, Options.ViewBy);
			AddTreeEntities(ents, tno);
		}

		/// <summary>
		/// Each node's Tag holds the element it shows, and that is what gets registered in the map.
		/// Colouring is applied only while highlights are on; otherwise new nodes keep the tree's
		/// default colours.
		/// </summary>
		private void AddTreeEntities<T>(IEnumerable<T> aymes, TreeNode tnoParent) where T: AgencyModelElement
		{
			IEnumerable<TreeNode> tnos = tvElements.AddEntities(aymes, tnoParent);

			tnos.ForEach((TreeNode tno) => m_tvim.AddItem((Element)tno.Tag!, tno));
			if (bchkViewHighlightsToggle.Checked)
				tnos.ForEach((TreeNode tno) => FormatTreeNodeForHighlights(tno, (AgencyModelElement)tno.Tag!));
		}

		private void ShowData_QuestionGroup(QuestionGroup qug, TreeNode? tnoParent, HashSet<MentalStateType> msts, 
			string strQuickFind)
		{
			TreeNode tno = tvElements.AddEntity(qug, tnoParent);
			m_tvim.AddItem(qug, tno);

			// The mental state filters combine: with Beliefs and Desires both selected, only
			// questions that address both are kept.
			IEnumerable<Question> qus = qug.Questions;
			if (msts.Contains(MentalStateType.Beliefs))
				qus = qus.Where((Question qu) => qu.AddressesBeliefs);
			if (msts.Contains(MentalStateType.Desires))
				qus = qus.Where((Question qu) => qu.AddressesDesires);
			if (msts.Contains(MentalStateType.Intentions))
				qus = qus.Where((Question qu) => qu.AddressesIntentions);
			if (strQuickFind.Length > 0)
				qus = qus.Where((Question qu) => qu.MatchesText(strQuickFind, false, true));
			qus = UiUtils.SortQuestions(qus, Options.ViewBy);
			foreach (Question qu in qus)
				ShowData_Question(qu, tno);

			// Subgroups are filtered by their own text, so a subgroup that does not match is
			// dropped together with all of its questions and descendants.
			IEnumerable<QuestionGroup> qugs = qug.SubGroups;
			if (strQuickFind.Length > 0)
				qugs = qugs.Where((QuestionGroup e) => e.MatchesText(strQuickFind, false, true));
			qugs = UiUtils.SortQuestionGroups(qugs, Options.ViewBy);
			foreach (QuestionGroup qug1 in qugs)
				ShowData_QuestionGroup(qug1, tno, msts, strQuickFind);

			// Expanding runs after the children are added, so each group shows its whole subtree.
			tno.ExpandAll();
		}

		private void ShowData_Question(Question qu, TreeNode tnoParent)
		{
			TreeNode tno = tvElements.AddEntity(qu, tnoParent);
			m_tvim.AddItem(qu, tno);

			// Colour comes from the question's response, so an unanswered question keeps the
			// default colours.
			if (bchkViewHighlightsToggle.Checked && qu.Response != null)
				FormatTreeNodeForHighlights(tno!, qu.Response);
		}

		private void UpdateElementAfterChange(AgencyModelElement ayme, ElementChangeEventArgs.ChangeUpdateLevel chul)
		{
			// A response has no node of its own; it is shown through its target question's node,
			// so updates are aimed at that question.
			Element e;
			if (ayme is Response rsp)
				e = rsp.TargetQuestion;
			else
				e = ayme;

			switch (chul)
			{
				case ElementChangeEventArgs.ChangeUpdateLevel.Element:
					// Elements without a node, for example ones hidden by quick find, are skipped
					// at this level.
					if (!m_tvim.ContainsItem(e))
						break;
					m_tvim[e].Item1.Text = GetElementText(e);
					m_tvim[e].Item1.ImageKey = m_tvim[e].Item1.SelectedImageKey = GetElementImage(e);
					// Highlights are worked out from the changed element itself, such as the
					// response, while text and image come from the node's element.
					FormatTreeNodeForHighlights(m_tvim[e].Item1, ayme);

					// Item1 is the node used for selection; the nodes in Item2 get the same text,
					// image and colours.
					m_tvim[e].Item2.ForEach((TreeNode tno) =>
					{
						tno.Text = GetElementText(e);
						tno.ImageKey = tno.SelectedImageKey = GetElementImage(e);
						FormatTreeNodeForHighlights(tno, ayme);
					});

					break;
				case ElementChangeEventArgs.ChangeUpdateLevel.All:
					// A full rebuild re-applies filters and sorting, which a change to one element
					// can affect.
					ShowData();
					break;
				case ElementChangeEventArgs.ChangeUpdateLevel.None:
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("change update level", chul);
			}
		}

		private string GetElementText(Element e)
		{
			string strText;

			// Note: the order of detections here is essential.
			if (e is Question qu)
			{
				// An answered question shows its response's text in place of the question's.
				if (qu.Response == null)
					strText = UiUtils.QuestionToDisplay(qu, Options.ShowIdentifiers);
				else
					strText = UiUtils.ResponseToDisplay(qu.Response, Options.ShowIdentifiers);
			}
			else if (e is QuestionSetElement qse)
				strText = UiUtils.QuestionSetElementToDisplay(qse, Options.ShowIdentifiers, false);
			else if (e is AgencyModelElement ayme)
				strText = UiUtils.AgencyModelElementToDisplay(ayme, Options.ShowIdentifiers, Options.Anonymise);
			else
				throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element", e);

			return strText;
		}

		private string GetElementImage(Element e)
		{
			// An answered question's image reflects its response: blank is tested before complete,
			// and anything else counts as semi-complete. Other elements use their type name as the
			// image key.
			if (e is Question qu)
			{
				Response? rsp = qu.Response;
				if (rsp == null)
					return qu.GetType().Name;
				else if (rsp.IsBlank)
					return "ResponseBlank";
				else if (rsp.IsComplete)
					return "ResponseComplete";
				else
					return "ResponseSemiComplete";
			}
			else
				return e.GetType().Name;
		}

		private void FormatTreeNodeForHighlights(TreeNode tno, AgencyModelElement ayme)
		{
			Highlight<AgencyModelElementKind>? hl = null;
			if (bchkViewHighlightsToggle.Checked)
				hl = UiUtils.GetApplicableHighlight(ayme);
			// When highlights are off or none applies, the tree's default colours are set,
			// clearing any colour applied earlier.
			if (hl == null)
			{
				tno.ForeColor = tvElements.ForeColor;
				tno.BackColor = tvElements.BackColor;
			}
			else
			{
				tno.ForeColor = hl.TextColour;
				tno.BackColor = hl.BackgroundColour;
			}
		}

		private void FormatTabPageForHighlights(PageAgencyModelElementProperties pa)
		{
			Highlight<AgencyModelElementKind>? hl = null;
			if (bchkViewHighlightsToggle.Checked)
				hl = UiUtils.GetApplicableHighlight(pa.AgencyModelElement);
			// With no highlight, the page goes back to its default tab colours.
			if (hl == null)
				pa.SetDefaultColours();
			else
			{
				pa.TabTextColour = hl.TextColour;
				pa.TabBackgroundColour = hl.BackgroundColour;
			}
		}

		#region model element selection

		/// <summary>
		/// The result depends on where the selection was last made; with an unknown locus there is
		/// none.
		/// </summary>
		private AgencyModelElement? GetSelectedElement()
		{
			AgencyModelElement? ayme;
			switch (m_sloc)
			{
				case SelectionLocus.Unknown:
					ayme = null;
					break;
				case SelectionLocus.Tree:
					ayme = GetSelectedElement_Tree();
					break;
				case SelectionLocus.Page:
					ayme = GetSelectedElement_Page();
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("selection locus", m_sloc);
			}
			return ayme;
		}

		private AgencyModelElement? GetSelectedElement_Tree()
		{
			TreeNode? tno = tvElements.SelectedNode;
			if (tno == null || tno.Tag == null)
				return null;

			AgencyModelElement? ayme;
			// Entity lists and question groups do not count as selected elements here. A question
			// yields its response, which is null while it is unanswered.
			if (tno.Tag is EntityList || tno.Tag is QuestionGroup)
				ayme = null;
			else if (tno.Tag is Question qu)
				ayme = qu.Response;
			else
				ayme = (AgencyModelElement)tno.Tag;

			return ayme;
		}

		private AgencyModelElement? GetSelectedElement_Page()
		{
			if (tabMain.ActivePage is not PageAgencyModelElementProperties pb)
				return null;

			return pb.AgencyModelElement;
		}

		/// <summary>
		/// Unlike GetSelectedElement, the tree case here returns the raw node element, including
		/// lists, groups and questions.
		/// </summary>
		private Element? GetSelectedElement_Abstract()
		{
			Element? e;
			switch (m_sloc)
			{
				case SelectionLocus.Unknown:
					e = null;
					break;
				case SelectionLocus.Tree:
					e = GetSelectedElement_Tree_Abstract();
					break;
				case SelectionLocus.Page:
					e = GetSelectedElement_Page();
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("selection locus", m_sloc);
			}
			return e;
		}

		private Element? GetSelectedElement_Tree_Abstract()
		{
			return tvElements.GetSelectedEntity<Element>();
		}

		private Question? GetSelectedElement_Tree_Question()
		{
			return tvElements.GetSelectedEntity<Question>();
		}

		private EntityList? GetSelectedIndirectEntityList()
		{
			EntityList? enl = null;
			Element? e = GetSelectedElement_Tree_Abstract();
			if (e != null)
			{
				// An entity leads to the list that owns it, a list to itself, and every other
				// known kind to null; an unexpected type throws.
				enl = e switch
				{
					Speaker => null,
					EntityList enlist => enlist,
					Entity ent => ent.OwnerEntityList,
					QuestionGroup => null,
					Question => null,
					Response => null,
					_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("agency model element", e),
				};
			}
			return enl;
		}

		private void SetSelectedElementAbsolute(Element? e)
		{
			SetSelectedElement_Tree(e);
		}

		private void SetSelectedElement_Tree(Element? e)
		{
			// If the element is null or no longer has a node, the tree selection is cleared rather
			// than left on a stale node.
			if (e == null || !m_tvim.ContainsItem(e))
				tvElements.SelectedNode = null;
			else
				tvElements.SelectedNode = m_tvim[e].Item1;
		}

		#endregion

		#region text content processing

		internal TextRange? GetSelectedTextContentRange(bool bTrim)
		{
			// Pending editor changes are committed first so that the range refers to the current
			// text.
			CommitTextContentChanges();

			TextRange tr = txconedMain.SelectedRange;
			if (bTrim)
				tr = txconedMain.TextContent.TrimRange(tr, null);
			return tr;
		}

		#endregion

		#region pages

		protected internal override IReadOnlyDictionary<string, PageDatasetTab?> Pages
		{
			get
			{
				// A new dictionary is built on every access, so callers get a snapshot rather than
				// a live view.
				return tabMain.Pages.ToDictionary(
					kvp => kvp.Key,
					kvp => (PageDatasetTab?)kvp.Value
				);
			}
		}

		protected internal override PageDatasetTab? ActivePage
		{
			get { return (PageDatasetTab?)tabMain.ActivePage; }
		}

		protected internal override IReadOnlyDictionary<string, PageElementProperties> ElementPages
		{
			get
			{
				// NOTE Since ElementPages is a subset of pages whose values are of a different type, 
				// the only way to get ElementPages is a hardcoded cast.

				return tabMain.Pages
					.Where(kvp => kvp.Value as PageElementProperties != null)
					.ToDictionary(
						kvp => kvp.Key,
						kvp => (PageElementProperties)kvp.Value
					);
			}
		}

		protected internal override bool IsPagePaneSplit
		{
			get { return tabMain.IsSplit; }
		}

		internal override void RefreshPageData()
		{
			base.RefreshPageData();
			Pages.Values.OfType<PageAgencyModelElementProperties>().ForEach(FormatTabPageForHighlights);
		}

		protected override void AddPage(BetterTabPageContent pa, bool bUseSecondaryPanel)
		{
			// Adding to the secondary panel turns splitting on; this method never turns it off.
			if (bUseSecondaryPanel)
				tabMain.IsSplit = true;
			tabMain.AddNewPage(pa, bUseSecondaryPanel ? BetterTabControl.Panel.Second : BetterTabControl.Panel.First);
		}

		protected override bool SetActivePage(string strKey)
		{
			// For an unknown key, the active page stays as it is and false is returned.
			if (Pages.ContainsKey(strKey))
			{
				tabMain.SetActivePage(strKey);
				return true;
			}
			return false;
		}

		protected internal override void ShowElement(int? iElementId)
		{
			// A null id is silently ignored, while an id with no matching element produces a
			// warning dialog.
			if (iElementId == null)
				return;

			AgencyModelElement? ayme = LoadedAgencyModel.AgencyModel.AgencyModelElements.GetOrDefault(iElementId.Value);
			if (ayme == null)
			{
				CommonDialogs.ShowDlgExclamation(this.Title, $"No element with id {iElementId.Value} can be found.");
				return;
			}

			OpenElementPropertyPage(ayme, BetterTabControl.Panel.First);
		}

		protected internal override void SyncElement(Element e)
		{
			// The cast throws if the element is not an agency model element.
			SetSelectedElement_Tree((AgencyModelElement)e);
		}

		#endregion
	}
}
