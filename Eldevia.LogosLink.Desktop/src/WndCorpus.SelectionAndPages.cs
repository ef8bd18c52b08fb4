/*
 * Builds and refreshes the corpus window's element tree and document list, tracks which element is
 * selected, colours nodes, list items and tabs by highlight, and opens property and analyser
 * pages. Tree nodes are registered in m_tvim when they are created, so a later change can update
 * the text and colours of every node for that element. Reading the selection follows m_sloc, which
 * says where the selection was last made. Writing the selection follows the organise mode instead.
 * Each property page's events lead back into these methods, and a changed element first updates
 * the display and then refreshes all page data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.Corpus;
using Eldevia.LogosLink.Desktop.Pages.Corpus.Analytics;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.TeamEngine;
using Label = Eldevia.LogosLink.CorpusEngine.Label;

namespace Eldevia.LogosLink.Desktop
{
	internal partial class WndCorpus : WndDataset
	{
		#region SERVICE METHODS

		
		/// <summary>
		/// Adds a node for doc under tnoParent, then one child per active outgoing reference,
		/// sorted by the current ViewBy option. When strQuickFind is non-empty, only references
		/// matching it get a child; a null strQuickFind would fail on Length.
		/// </summary>
		private void ShowData_ByGroup_Document(Document doc, TreeNode tnoParent, string strQuickFind)
		{
			var tno = tvElements.AddEntity(doc, tnoParent);

			// The first node added for an element becomes its primary node (Item1), and any later
			// node for the same element is kept as a secondary node (Item2).
			// UpdateElementAfterChange relies on this to reach every copy.
			if (!m_tvim.ContainsItem(doc))
			{
				m_tvim.AddItem(doc, tno);
			}
			else
			{
				m_tvim.AddSecondaryNode(doc, tno);
			}

			// When the toggle is off, new nodes keep the tree's default colours.
			if (bchkViewHighlightsToggle.Checked)
			{
				FormatTreeNodeForHighlights(tno, doc);
			}

			IEnumerable<DocumentReference> drefs = doc.ActiveOutgoingDocumentReferences;
			if (strQuickFind.Length > 0)
			{
				drefs = drefs.Where(dref => dref.MatchesText(strQuickFind, false, true));
			}
			drefs = UiUtils.SortDocumentReferences(drefs, Options.ViewBy);

			foreach (var dref in drefs)
			{
				ShowData_ByGroup_DocumentReference(dref, tno);
			}
		}

		
		/// <summary>
		/// References are registered just like documents, but they never get child nodes.
		/// </summary>
		private void ShowData_ByGroup_DocumentReference(DocumentReference dref, TreeNode tnoParent)
		{
			var tno = tvElements.AddEntity(dref, tnoParent);

			if (!m_tvim.ContainsItem(dref))
			{
				m_tvim.AddItem(dref, tno);
			}
			else
			{
				m_tvim.AddSecondaryNode(dref, tno);
			}

			if (bchkViewHighlightsToggle.Checked)
			{
				FormatTreeNodeForHighlights(tno, dref);
			}
		}

		
		/// <summary>
		/// Element refreshes the changed element's text and colours in place, All rebuilds
		/// everything through ShowData, None does nothing, and any other level throws.
		/// </summary>
		private void UpdateElementAfterChange(CorpusElement core, ElementChangeEventArgs.ChangeUpdateLevel chul)
		{
			switch (chul)
			{
				case ElementChangeEventArgs.ChangeUpdateLevel.Element:
					// List mode shows only documents, so any other element kind, or a document
					// that is not listed, is skipped.
					if (Options.OrganiseMode == CorpusOrganiseMode.AsList)
					{
						var doc = core as Document;
						if (doc == null)
						{
							break;
						}

						var lvi = lvDocuments.FindEntity(doc);
						if (lvi == null)
						{
							break;
						}

						// Sub-items 1 and 2 are the source id and title columns, the same indices
						// GetViewByFromColumn uses. Column 0 (the key) is not rewritten.
						lvi.SubItems[1].Text = doc.SourceId;
						lvi.SubItems[2].Text = doc.Title;

						FormatListViewItemForHighlights(lvi, doc);
					}
					else
					{
						// An element with no tree node, for example one left out by quick-find,
						// has no m_tvim entry to update.
						if (!m_tvim.ContainsItem(core))
						{
							break;
						}

						m_tvim[core].Item1.Text = GetElementText(core);
						FormatTreeNodeForHighlights(m_tvim[core].Item1, core);

						m_tvim[core].Item2.ForEach(tno =>
						{
							tno.Text = GetElementText(core);
							FormatTreeNodeForHighlights(tno, core);
						});
					}
					break;

				case ElementChangeEventArgs.ChangeUpdateLevel.All:
					ShowData();
					break;

				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("change update level", chul);

				case ElementChangeEventArgs.ChangeUpdateLevel.None:
					break;
			}
		}

		
		/// <summary>
		/// Only corpus and context elements have display text here, and both respect the Anonymise
		/// option. Any other type throws.
		/// </summary>
		private string GetElementText(Element el)
		{
			switch (el)
			{
				case CorpusElement corEl:
					return UiUtils.CorpusElementToDisplay(corEl, false, Options.Anonymise);

				case ContextElement conEl:
					return UiUtils.ContextElementToDisplay(conEl, false, Options.Anonymise);

				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element", el);
			}
		}

		
		/// <summary>
		/// This must stay the inverse of GetViewByFromColumn: Key maps to column 0, SourceIdOrKey
		/// to column 1 and Name to column 2.
		/// </summary>
		private ColumnHeader GetColumnFromViewBy(CorpusViewBy corvby)
		{
			switch (corvby)
			{
				case CorpusViewBy.Key:
					return chDocumentKey;

				case CorpusViewBy.SourceIdOrKey:
					return chDocumentSourceId;

				case CorpusViewBy.Name:
					return chDocumentTitle;

				default:
					throw ExceptionUtils.NewArgumentOutOfRangeException(nameof(corvby));
			}
		}

		
		/// <summary>
		/// The match is by column index, not by header identity, so reordering the columns would
		/// change the mapping.
		/// </summary>
		private static CorpusViewBy GetViewByFromColumn(ColumnHeader ch)
		{
			switch (ch.Index)
			{
				case 0:
					return CorpusViewBy.Key;

				case 1:
					return CorpusViewBy.SourceIdOrKey;

				case 2:
					return CorpusViewBy.Name;

				default:
					throw ExceptionUtils.NewArgumentOutOfRangeException(nameof(ch));
			}
		}

		
		/// <summary>
		/// If highlights are off or no highlight applies, the node goes back to the tree's own
		/// colours, so turning the toggle off clears earlier highlighting.
		/// </summary>
		private void FormatTreeNodeForHighlights(TreeNode tno, CorpusElement core)
		{
			Highlight<CorpusElementKind> hlgt = null;
			if (bchkViewHighlightsToggle.Checked)
			{
				hlgt = UiUtils.GetApplicableHighlight(core);
			}
			if (hlgt == null)
			{
				tno.ForeColor = tvElements.ForeColor;
				tno.BackColor = tvElements.BackColor;
			}
			else
			{
				tno.ForeColor = hlgt.TextColour;
				tno.BackColor = hlgt.BackgroundColour;
			}
		}

		
		/// <summary>
		/// Default colours come from the owning ListView, so lvi must already be in a list.
		/// </summary>
		private void FormatListViewItemForHighlights(ListViewItem lvi, CorpusElement core)
		{
			Highlight<CorpusElementKind> hlgt = null;
			if (bchkViewHighlightsToggle.Checked)
			{
				hlgt = UiUtils.GetApplicableHighlight(core);
			}
			if (hlgt == null)
			{
				lvi.ForeColor = lvi.ListView.ForeColor;
				lvi.BackColor = lvi.ListView.BackColor;
			}
			else
			{
				lvi.ForeColor = hlgt.TextColour;
				lvi.BackColor = hlgt.BackgroundColour;
			}
		}

		
		/// <summary>
		/// The tab gets the same highlight as its element, or its default colours otherwise.
		/// </summary>
		private void FormatTabPageForHighlights(PageCorpusElementProperties pa)
		{
			Highlight<CorpusElementKind> hlgt = null;
			if (bchkViewHighlightsToggle.Checked)
			{
				hlgt = UiUtils.GetApplicableHighlight(pa.CorpusElement);
			}
			if (hlgt == null)
			{
				pa.SetDefaultColours();
			}
			else
			{
				pa.TabTextColour = hlgt.TextColour;
				pa.TabBackgroundColour = hlgt.BackgroundColour;
			}
		}

		
		/// <summary>
		/// Tree and page selections give zero or one element, while the list can give several. With
		/// Unknown, nothing is selected.
		/// </summary>
		private IEnumerable<Element> GetSelectedElements()
		{
			switch (m_sloc)
			{
				case SelectionLocus.Unknown:
					return [];

				case SelectionLocus.Tree:
					return GetSelectedElement_Tree() != null ? [GetSelectedElement_Tree()] : [];

				case SelectionLocus.List:
					return GetSelectedElements_List();

				case SelectionLocus.Page:
					return GetSelectedElement_Page() != null ? [GetSelectedElement_Page()] : [];

				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("selection locus", m_sloc);
			}
		}

		
		private Element GetSelectedElement()
		{
			switch (m_sloc)
			{
				case SelectionLocus.Unknown:
					return null;

				case SelectionLocus.Tree:
					return GetSelectedElement_Tree();

				case SelectionLocus.List:
					return GetSelectedElement_List();

				case SelectionLocus.Page:
					return GetSelectedElement_Page();

				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("selection locus", m_sloc);
			}
		}

		
		/// <summary>
		/// A node without a Tag counts as no selection. Any other Tag is cast to Element.
		/// </summary>
		private Element GetSelectedElement_Tree()
		{
			var tnoSelected = tvElements.SelectedNode;
			if (tnoSelected == null || tnoSelected.Tag == null)
			{
				return null;
			}
			return (Element) tnoSelected.Tag;
		}

		
		private IEnumerable<Document> GetSelectedElements_List()
		{
			return lvDocuments.GetSelectedEntities<Document>();
		}

		
		private Document GetSelectedElement_List()
		{
			return lvDocuments.GetSelectedEntity<Document>();
		}

		
		/// <summary>
		/// Only a corpus-element property page counts as a selection; any other active page gives
		/// null.
		/// </summary>
		private CorpusElement GetSelectedElement_Page()
		{
			if (tabMain.ActivePage is not PageCorpusElementProperties paep)
			{
				return null;
			}
			return paep.CorpusElement;
		}
		
		private void SetSelectedElementAbsolute(CorpusElement core)
		{
			SetSelectedElement(core);
		}

		
		/// <summary>
		/// In list mode, an element that is not a document is ignored without notice. In tree mode,
		/// the element's primary node is selected.
		/// </summary>
		private void SetSelectedElement(CorpusElement core)
		{
			if (Options.OrganiseMode == CorpusOrganiseMode.AsList)
			{
				if (core is Document doc)
				{
					SetSelectedElement_List(doc);
				}
			}
			else
			{
				SetSelectedElement_Tree(core);
			}
		}

		
		/// <summary>
		/// A non-null el must already have an entry in m_tvim, because the indexer is used
		/// directly.
		/// </summary>
		private void SetSelectedElement_Tree(Element el)
		{
			if (el == null)
			{
				tvElements.SelectedNode = null;
				return;
			}

			tvElements.SelectedNode = m_tvim[el].Item1;
		}

		
		private void SetSelectedElements_List(IEnumerable<Document> docs)
		{
			lvDocuments.SetSelectedEntities(docs, false);
		}

		
		private void SetSelectedElement_List(Document doc)
		{
			lvDocuments.SetSelectedEntity(doc, false);
		}
		
		/// <summary>
		/// Each read builds a new dictionary and casts every tab, so every page in tabMain must be
		/// a PageDatasetTab.
		/// </summary>
		protected internal override IReadOnlyDictionary<string, PageDatasetTab> Pages
		{
			get { return tabMain.Pages.ToDictionary(kvp => kvp.Key, kvp => (PageDatasetTab) kvp.Value); }
		}

		
		protected internal override PageDatasetTab ActivePage
		{
			get { return (PageDatasetTab) tabMain.ActivePage; }
		}
		
		protected internal override IReadOnlyDictionary<string, PageElementProperties> ElementPages
		{
			get
			{
				return tabMain.Pages.Where(kvp => kvp.Value is PageElementProperties).ToDictionary(kvp => kvp.Key, kvp => (PageElementProperties) kvp.Value);
			}
		}
		
		
		protected internal override bool IsPagePaneSplit
		{
			get { return tabMain.IsSplit; }
		}

		
		#endregion

		#region WORK METHODS

		
		/// <summary>
		/// Re-applies highlight colours to every corpus-element property tab after the base
		/// refresh, so tab colours follow the current toggle and element data.
		/// </summary>
		internal override void RefreshPageData()
		{
			base.RefreshPageData();

			Pages.Values.OfType<PageCorpusElementProperties>().ForEach(FormatTabPageForHighlights);
		}

		
		/// <summary>
		/// Adding to the second panel switches split view on first.
		/// </summary>
		protected override void AddPage(BetterTabPageContent pa, bool bUseSecondaryPanel)
		{
			if (bUseSecondaryPanel)
			{
				tabMain.IsSplit = true;
			}
			tabMain.AddNewPage(pa, bUseSecondaryPanel ? BetterTabControl.Panel.Second : BetterTabControl.Panel.First);
		}
		
		/// <summary>
		/// Returns false and leaves the active page unchanged when no page has strKey.
		/// OpenElementPropertyPage uses this to reuse a page keyed by the element's Key.
		/// </summary>
		protected override bool SetActivePage(string strKey)
		{
			if (Pages.ContainsKey(strKey))
			{
				tabMain.SetActivePage(strKey);
				return true;
			}
			return false;
		}

		
		/// <summary>
		/// A null id is ignored. An unknown id shows a warning dialog instead of opening a page.
		/// </summary>
		protected internal override void ShowElement(int? iElementId)
		{
			if (iElementId == null)
			{
				return;
			}

			var el = LoadedCorpus.Corpus.CorpusElements.GetOrDefault(iElementId.Value);
			if (el == null)
			{
				CommonDialogs.ShowDlgExclamation(Title, $"No element with id {iElementId.Value} can be found.");
				return;
			}

			OpenElementPropertyPage(el, BetterTabControl.Panel.First);
		}

		
		/// <summary>
		/// e must be a corpus element, because it is cast before selecting.
		/// </summary>
		protected internal override void SyncElement(Element e)
		{
			SetSelectedElement((CorpusElement) e);
		}
		
		/// <summary>
		/// A context element opens in a separate dependent window over the corpus's embedded
		/// context and returns null. For a corpus element, an existing page with the same key is
		/// activated and returned, whatever panel was requested; otherwise a new page is built.
		/// </summary>
		private PageCorpusElementProperties OpenElementPropertyPage(Element el, BetterTabControl.Panel epaSource = BetterTabControl.Panel.First)
		{
			if (el is ContextElement)
			{
				ServiceFacade.OpenDependentStandAloneDatasetWindow(LoadedContext.FromEmbedded(LoadedCorpus.Corpus.EmbeddedContext, false),
					((ContextElement) el).Id);
				return null;
			}

			var core = (CorpusElement) el;

			if (SetActivePage(core.Key))
			{
				return (PageCorpusElementProperties) tabMain.ActivePage;
			}

			BeginLongOperation("Opening properties...");

			var epa = epaSource;
			// Holding Ctrl sends the page to the other panel: First becomes Second and Second
			// becomes First.
			if (ModifierKeys.HasFlag(Keys.Control))
			{
				epa = epaSource switch
				{
					BetterTabControl.Panel.First => BetterTabControl.Panel.Second,
					BetterTabControl.Panel.Second => BetterTabControl.Panel.First,
					_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("panel", epa)
				};
			}

			PageCorpusElementProperties pa;
			// Each corpus element kind gets its own page type, set up with the loaded corpus and
			// the element. An unknown kind throws.
			switch (core)
			{
				case Folder fold:
					pa = new PageFolderProperties();
					((PageFolderProperties) pa).SetUp(LoadedCorpus, fold);
					break;

				case Label lab:
					pa = new PageLabelProperties();
					((PageLabelProperties) pa).SetUp(LoadedCorpus, lab);
					break;

				case Topic top:
					pa = new PageTopicProperties();
					((PageTopicProperties) pa).SetUp(LoadedCorpus, top);
					break;

				case Author auth:
					pa = new PageAuthorProperties();
					((PageAuthorProperties) pa).SetUp(LoadedCorpus, auth);
					break;

				case Document doc:
					pa = new PageDocumentProperties();
					((PageDocumentProperties) pa).SetUp(LoadedCorpus, doc);
					break;

				case DocumentReference dref:
					pa = new PageDocumentReferenceProperties();
					((PageDocumentReferenceProperties) pa).SetUp(LoadedCorpus, dref);
					break;

				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus element", core);
			}

			// Navigation from a page opens another property page in the panel the event names. An
			// element change updates the tree or list first and then refreshes all pages.
			pa.NavRequested += (_, e) => OpenElementPropertyPage((CorpusElement) e.Element, e.Panel);
			pa.SyncRequested += (_, e) => SetSelectedElement((CorpusElement) e.Element);
			pa.DeleteElementRequested += (_, e) => DeleteElement((CorpusElement) e.Element, false);
			pa.DeleteElementsRequested += (_, e) => DeleteElements(e.Elements.Cast<CorpusElement>());
			pa.ElementChanged += (_, e) =>
			{
				UpdateElementAfterChange((CorpusElement) e.Element, e.Level);
				RefreshPageData();
			};
			pa.ToggleElementBookmarkRequested += (_, e) => ToggleElementBookmark((CorpusElement) e.Element);
			pa.AddNewElementCommentRequested += (_, e) => AddNewElementComment((CorpusElement) e.Element);

			// The page is scaled to the window's current DPI before it is shown.
			var dpiScr = new DpiScaler(0, DeviceDpi);
			pa.ProcessDpiScaling(dpiScr);

			if (epa == BetterTabControl.Panel.Second)
			{
				tabMain.IsSplit = true;
			}
			tabMain.AddNewPage(pa, epa);

			// Colours are applied only after the page is added to the tab control.
			FormatTabPageForHighlights(pa);

			EndLongOperation();

			return pa;
		}

		/// <summary>
		/// Each call builds a new analyser page, with no check for one that is already open. The
		/// page goes to the second panel only when the setting asks for it and the pane is already
		/// split.
		/// </summary>
		private void AddAnalyserPage<T>() where T : PageAnalyserCorpus, new()
		{
			BeginLongOperation("Opening analyser...");

			var pa = new T();
			pa.SetUp(LoadedCorpus);
			pa.NavRequested += (_, e) => OpenElementPropertyPage((CorpusElement) e.Element, e.Panel);
			pa.ExternalNavRequested += (_, e) => ServiceFacade.OpenDependentStandAloneDatasetWindow(e.LoadedDataset, e.Element.Id);
			// Sync from an analyser goes through SetSelectedElementAbsolute, which forwards to
			// SetSelectedElement and so follows the organise mode.
			pa.SyncRequested += (_, e) => SetSelectedElementAbsolute((CorpusElement) e.Element);

			var dpiScr = new DpiScaler(0, DeviceDpi);
			pa.ProcessDpiScaling(dpiScr);

			AddPage(pa, ServiceFacade.AppSettings.Settings.PageDisplay.OpenOnSecondaryAnalytics && IsPagePaneSplit);

			EndLongOperation();
		}

		#endregion

		#region PROPERTIES

		
		/// <summary>
		/// The team is the one embedded in the loaded corpus.
		/// </summary>
		protected internal override Team Team
		{
			get { return LoadedCorpus.Corpus.EmbeddedTeam; }
		}
		
		#endregion
	}
}
