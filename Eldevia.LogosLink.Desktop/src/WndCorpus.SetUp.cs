/*
 * Sets up and drives the corpus window. The constructor wires the bookmark and comment editors so
 * that navigating opens a property page and a data change re-shows their panel and refreshes the
 * UI. SetUp must run after construction with the loaded corpus. It fills the image lists, prepares
 * the document list and element tree, copies the default options, builds ribbon managers from
 * getter/setter pairs, binds the editors and view managers, and reads the real access mode from
 * the persister's lock. Each view setter writes one option into Options and redraws through
 * ShowData. RefreshUI then enables commands from the selection, the visible control and write
 * permission.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages.Corpus;
using Eldevia.Basics.WinForms.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Eldevia.LogosLink.Desktop.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Resources = Eldevia.LogosLink.Desktop.Properties.Resources;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.AgencyEngine;

namespace Eldevia.LogosLink.Desktop
{
	internal partial class WndCorpus: WndDataset
	{
		readonly TreeViewItemManager<Element> m_tvim = new TreeViewItemManager<Element>();
		/// <summary>
		/// Background colours for each group kind in the element tree; Labels and Agents share the
		/// same shade.
		/// </summary>
		readonly Color km_coGroupHighlight_Folders = Color.FromArgb(255, 255, 200);
		readonly Color km_coGroupHighlight_Labels = Color.FromArgb(225, 255, 225);
		readonly Color km_coGroupHighlight_Topics = Color.FromArgb(255, 225, 225);
		readonly Color km_coGroupHighlight_Authors = Color.FromArgb(225, 225, 255);
		readonly Color km_coGroupHighlight_Themes = Color.FromArgb(255, 232, 200);
		readonly Color km_coGroupHighlight_Agents = Color.FromArgb(225, 255, 225);


		internal WndCorpus()
		{
			InitializeComponent();
			//Everything hard-coded because (a) no data model, (b) the sizes are not likely to be changed by the user
			chDocumentKey.Width = 90;
			chDocumentSourceId.Width = 120;
			// Navigating from a bookmark opens the target element's property page in the second
			// panel of the tab control.
			bmkedMain.NavRequested += (_, e) => OpenElementPropertyPage(e.Element, BetterTabControl.Panel.Second);
			// After a bookmark edit, the bookmarks panel is shown again, then the ribbon and the
			// open pages are refreshed.
			bmkedMain.DataChanged += (_, e) =>
				{
					m_bmkvman.Show();
					RefreshUI();
					RefreshPageData();
				};
			comedMain.NavRequested += (_, e) => OpenElementPropertyPage(e.Element, BetterTabControl.Panel.Second);
			comedMain.DataChanged += (_, e) =>
			{
				m_comvman.Show();
				RefreshUI();
				RefreshPageData();
			};
		}

		internal void SetUp(LoadedCorpus lcor)
		{
			// Registers this window on the loaded corpus before any other set-up step.
			lcor.CorpusWindow = this;
			m_sloc = SelectionLocus.Unknown;
			// Stays true while options and ribbon managers are built, so SetOrganiseMode can fall
			// back to the list view if the default mode is refused.
			m_bIsInitialising = true;

			//Image lists
			m_bimglsMain = new BetterImageList(imglsMain, null);
			UiUtils.LoadImageList_CommonItems(m_bimglsMain);
			UiUtils.LoadImageList_TreeFolders(m_bimglsMain);
			UiUtils.LoadImageList_Corpus(m_bimglsMain);
			UiUtils.LoadImageList_Context(m_bimglsMain);
			UiUtils.LoadImageList_CommonItems(tabMain.ImageList);
			UiUtils.LoadImageList_Team(tabMain.ImageList);
			UiUtils.LoadImageList_Corpus(tabMain.ImageList);
			UiUtils.LoadImageList_Analytics(tabMain.ImageList);

			//Document list and element tree
			lvDocuments.PrepareForEntities<Document>(doc => doc.Key, doc => "Document", null, null, null);
			lvDocuments.SetColumnDetails<Document>(chDocumentKey, doc => doc.Key, doc => doc.Id, true, false);
			lvDocuments.SetColumnDetails<Document>(chDocumentSourceId, doc => doc.SourceId, null, true, false);
			lvDocuments.SetColumnDetails<Document>(chDocumentTitle, doc => doc.Title, null, true, true);
			tvElements.PrepareForFolders("TreeFolder_Closed", "TreeFolder_Open");
			tvElements.PrepareForEntities<Element>(el => el.Key, GetElementText, el => el.GetType().Name, null, null, null);

			//Options
			Options = ServiceFacade.AppSettings.Settings.DefaultCorpus.Copy();
			// Assigned here because SetOrganiseMode on the next line reads
			// LoadedCorpus.Corpus.EmbeddedContext; it is assigned again before the data is bound.
			LoadedCorpus = lcor;
			SetOrganiseMode(Options.OrganiseMode);
			SetShowSourceIds(Options.ShowSourceIds);
			UiUtils.LoadPopupMenuEnum<CorpusOrganiseMode>(pmuViewShowOrganise, UiUtils.CorpusOrganiseModeEnum, [1, 5]);
			UiUtils.LoadPopupMenuEnum<CorpusViewBy>(pmuViewShowViewBy, UiUtils.CorpusViewByEnum, []);
			dockmanMain.ForceInitialize();

			//Ribbon managers
			new BackstageManager<LoadedCorpus>(this, bvcMain, lcor);
			// The getter lambda reads lcor.Corpus.EmbeddedContext each time it is called, so a
			// context created or deleted later is seen. The remaining delegates are the create,
			// insert, open, propagate and delete actions.
			new RelatedDatasetBarButtonManager(bbuHomeEmbeddedContext, DatasetKind.Context, () => lcor.Corpus.EmbeddedContext
				, DoCorpusCreateEmbeddedContext, DoCorpusInsertEmbeddedContext
				, () => ServiceFacade.OpenEmbeddedDatasetWindow(lcor.Corpus.EmbeddedContext, null)
				, DoCorpusPropagateEmbeddedContext, DoCorpusDeleteEmbeddedContext);
			new RelatedDatasetBarButtonManager(bbuHomeEmbeddedOntology, DatasetKind.Ontology, () => lcor.Corpus.EmbeddedOntology
				, DoCorpusCreateEmbeddedOntology, DoCorpusInsertEmbeddedOntology
				, () => ServiceFacade.OpenEmbeddedDatasetWindow(lcor.Corpus.EmbeddedOntology, null)
				, DoCorpusPropagateEmbeddedOntology, DoCorpusDeleteEmbeddedOntology);
			new RelatedDatasetBarButtonManager(bbuHomeEmbeddedQuestionSet, DatasetKind.QuestionSet, () => lcor.Corpus.EmbeddedQuestionSet
				, DoCorpusCreateEmbeddedQuestionSet, DoCorpusInsertEmbeddedQuestionSet
				, () => ServiceFacade.OpenEmbeddedDatasetWindow(lcor.Corpus.EmbeddedQuestionSet, null)
				, DoCorpusPropagateEmbeddedQuestionSet, DoCorpusDeleteEmbeddedQuestionSet);
			// Each checked item maps to one AccessMode value; the getter reports the current mode
			// and SetAccessMode handles a click.
			new CheckItemSetManagerRibbon<AccessMode>(pmuHomeCorpusAccessMode, () => Options.AccessMode, SetAccessMode
				, (bchkHomeCorpusAccessModeReadOnly, AccessMode.ReadOnly)
				, (bchkHomeCorpusAccessModeReadWrite, AccessMode.ReadWrite));
			new CheckItemSetManagerRibbon<CorpusOrganiseMode>(pmuViewShowOrganise, () => Options.OrganiseMode, SetOrganiseMode);
			// Stored in a field for later use, unlike the managers built just before it, which are
			// kept only by their own wiring.
			m_chkismanViewBy = new CheckItemSetManagerRibbon<CorpusViewBy>(pmuViewShowViewBy, () => Options.ViewBy, SetViewBy);
			new CheckItemManager(bchkViewShowSourceIds, () => Options.ShowSourceIds, SetShowSourceIds);
			new CheckItemManager(bchkViewShowAnonymise, () => Options.Anonymise, SetAnonymise);
			new CheckItemManager(bchkViewShowHighlightGroups, () => Options.HighlightGroups, SetHighlightGroups);
			new CheckItemManager(bchkViewShowEmptyGroups, () => Options.ShowEmptyGroups, SetShowEmptyGroups);
			// The three panel check managers are stored because the view managers built below take
			// them as arguments.
			m_chkimanShowBookmarks = new CheckItemManager(bchkViewPanelsBookmarks, () => Options.ShowBookmarks, SetShowBookmarks);
			m_chkimanShowComments = new CheckItemManager(bchkViewPanelsComments, () => Options.ShowComments, SetShowComments);
			m_chkimanShowFilter = new CheckItemManager(bchkViewPanelsFilter, () => Options.ShowFilter, SetShowFilter);
			new TabPageManager(bbuViewWindowsCloseAllPages, bchkViewWindowsSplitNone, bchkViewWindowsSplitHorizontal, bchkViewWindowsSplitVertical, tabMain);
			// Cleared before the data is bound, so a refused organise mode after this point only
			// shows the warning.
			m_bIsInitialising = false;

			//Data
			LoadedCorpus = lcor;
			LoadCollectionsDropDown();
			// The editors receive GetSelectedElement as a callback, so they can read the current
			// selection when needed.
			bmkedMain.SetUp(LoadedCorpus, GetSelectedElement);
			comedMain.SetUp(LoadedCorpus, GetSelectedElement);
			fedMain.SetUp(LoadedCorpus);
			m_bmkvman = new BookmarksViewManager(Options, dopaBookmarks, m_chkimanShowBookmarks, bmkedMain);
			m_comvman = new CommentsViewManager(Options, dopaComments, m_chkimanShowComments, comedMain);
			m_fvman = new CorpusFilterViewManager(Options, dopaFilter, m_chkimanShowFilter, fedMain);
			// Replaces the copied default with the mode of the lock the persister session actually
			// holds.
			Options.AccessMode = LoadedCorpus.Corpus.Persister.Session.LockInfo.AccessMode;
			base.SetUp();
			bvtSharing.Visible = false;
			bsiShared.Visibility = BarItemVisibility.Never;
		}


		#region Modes and options

		TextCleaningOptions m_txcop = new TextCleaningOptions();
		PropagateDependentDatasetOptions m_pddop = new();

		#endregion

		#region State

		/// <summary>
		/// Only the quick-find text counts here; an active collection or corpus filter does not
		/// make this true.
		/// </summary>
		internal override bool IsFiltered => txQuickFind.Text.Length > 0;

		internal LoadedCorpus LoadedCorpus { get; private set; }
		internal override LoadedDataset LoadedDataset => LoadedCorpus;

		#endregion

		#region Page management

		internal void CloseElementPropertyPage(CorpusElement core, bool bValidate)
		{
			// Pages are keyed by element key; with no open page there is nothing to close.
			if(tabMain.Pages.GetValueOrDefault(core.Key) is not BetterTabPageContent btc)
				return;    //already invisible

			// When validation fails the page stays open, so the user can correct its input.
			if(bValidate && !btc.Validate())
				return;

			btc.Remove();
		}
		#endregion

		#region Filtering by collections

		/// <summary>
		/// The corpus is updated first. The filter editor then shows the smart collection's filter,
		/// or otherwise whatever filter is active on the corpus after the change.
		/// </summary>
		internal void SetActiveCollection(Collection col)
		{
			LoadedCorpus.Corpus.SetActiveCollection(col);
			if(LoadedCorpus.Corpus.ActiveCollection is SmartCollection scol)
				fedMain.SetFilter(scol.Filter);
			else
				fedMain.SetFilter(LoadedCorpus.Corpus.ActiveFilter);
		}

		internal SmartCollection GetActiveFilterSmartCollection()
		{
			return fedMain.FilterOwnerSmartCollection;
		}

		internal void SetNoActiveCollectionOrFilter()
		{
			LoadedCorpus.Corpus.SetNoActiveCollectionOrFilter();
			fedMain.SetFilter(null);
		}

		/// <summary>
		/// Loads the collection's filter into the editor before opening it for editing.
		/// </summary>
		internal void EditCollectionFilter(SmartCollection scol)
		{
			fedMain.SetFilter(scol.Filter);
			DoCorpusFilterEdit();
		}
		#endregion

		internal void SwitchToDocumentsPane()
		{
			dockmanMain.ActivePanel = dopaDocuments;
		}

		#region Filtering
		/// <summary>
		/// Updates the corpus, the editor and the data view in turn, then reloads the collections
		/// drop-down so it matches the new filter.
		/// </summary>
		internal void SetFilter(Filter? fil)
		{
			LoadedCorpus.Corpus.SetActiveFilter(fil);
			fedMain.SetFilter(fil);
			ShowData();
			LoadCollectionsDropDown();
		}

		/// <summary>
		/// For example, with collection "A" and an active filter, bUseShort=true gives "Collection
		/// 'A'" and bUseShort=false gives "Collection 'A'; Filter: …". With neither active, it
		/// returns "All documents included". The filter text follows the Anonymise option.
		/// </summary>
		internal string GetCorpusFilterInfo(bool bUseShort = false)
		{
			string sInfo = string.Empty;

			Collection? col = LoadedCorpus.Corpus.ActiveCollection;
			if(col is not null)
				sInfo = $"Collection '{col.Name}'";
			if(sInfo.Length == 0 || !bUseShort)
			{
				Filter? fil = LoadedCorpus.Corpus.ActiveFilter;
				if(fil is not null)
				{
					if(sInfo != string.Empty)
						sInfo += "; ";
					sInfo += "Filter: " + UiUtils.FilterToDisplay(fil, Options.Anonymise);
				}
			}
			if(sInfo == string.Empty)
				sInfo = "All documents included";
			return sInfo;
		}
		#endregion

		#region Base class implementation
		
		internal override Pages.PageDatasetProperties GetPageDatasetProperties()
		{
			PageCorpusProperties pag = new PageCorpusProperties();
			pag.SetUp(LoadedCorpus);
			// Any operation on the page closes the backstage view; a property change refreshes the
			// ribbon.
			pag.OperationTriggered += (_, _) => Backstage_Main.Close();
			pag.PropertyChanged += (_, _) => RefreshUI();
			return pag;
		}

		internal override Pages.PageDatasetSharing GetPageDatasetSharing()
		{
			PageCorpusSharing pag = new PageCorpusSharing();
			pag.OperationTriggered += (_, _) => Backstage_Main.Close();
			pag.SetUp(LoadedCorpus);
			return pag;
		}

		internal override Pages.PageDatasetImport GetPageDatasetImport()
		{
			PageCorpusImport pag = new PageCorpusImport();
			pag.OperationTriggered += (_, _) => Backstage_Main.Close();
			pag.SetUp(LoadedCorpus);
			return pag;
		}

		internal override Pages.PageDatasetExport GetPageDatasetExport()
		{
			PageCorpusExport pag = new PageCorpusExport();
			pag.OperationTriggered += (_, _) => Backstage_Main.Close();
			pag.SetUp(LoadedCorpus);
			return pag;
		}

		#endregion

		#region Access mode for Local Write

		/// <summary>
		/// Releases the write lock for read-only, or takes it for read/write. On any exception the
		/// error is shown and Options, the displayed mode and the pages stay unchanged.
		/// </summary>
		internal void SetAccessMode(AccessMode acm)
		{
			try
			{
				switch(acm)
				{
					case AccessMode.ReadOnly:
						LoadedCorpus.Corpus.Persister.ReleaseLock();
						break;
					case(AccessMode.ReadWrite):
						LockInfo? defolcok = LoadedCorpus.Corpus.Persister.GetWriteLockInfo();
						// An existing lock means another session has write access. When the user
						// name and machine name match this session, it is the same user; otherwise
						// the other user is named in the prompt.
						if(defolcok is not null)
						{
							if(defolcok.UserName == ServiceFacade.AppSettings.Settings.UserName && defolcok.ComputerName == Environment.MachineName)
							{
								if(!CommonDialogs.GetDlgConfirmation("Corpus Access Mode", "You are accessing the corpus for read/write from a different session.\nIf you make changes from this session as well, you may overwrite your own changes.\nAre you sure that you want to continue?"))
									return;
							}
							else
							{
								if(!CommonDialogs.GetDlgConfirmation("Corpus Access Mode", $"User {defolcok.UserName} on computer {defolcok.ComputerName} is accessing the corpus for read/write from a different session.\nIf you make changes from this session as well, you and the other user may overwrite each other's changes.\nAre you sure that you want to continue?"))
									return;
							}
							// The existing lock is forcibly removed before this session takes its
							// own write lock.
							CorpusPersister.ForceCorpusUnlock(LoadedCorpus.Corpus.BaseDirectory);
						}
						LoadedCorpus.Corpus.Persister.LockForWrite();
						break;
					default:
						throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<AccessMode>("access mode", acm);
				}
			}
			catch(Exception exc)
			{
				CommonDialogs.ShowDlgException("Corpus Access Mode", "The access mode could not be changed."
					, exc);
				return;
			}
			// Reached only after the lock call succeeded, so the recorded mode matches the
			// persister.
			Options.AccessMode = acm;
			ShowAccessMode();
			RefreshPageData();
			RefreshUI();
		}
		#endregion

		#region Views
		
		/// <summary>
		/// Linked-theme and linked-agent modes need the embedded context. Without it the mode is
		/// refused with a warning, and during set-up the method calls itself with AsList.
		/// </summary>
		void SetOrganiseMode(CorpusOrganiseMode corom)
		{
			//Verify that the necessary data models are accessible
			if(corom is CorpusOrganiseMode.ByLinkedTheme or CorpusOrganiseMode.ByLinkedAgent)
			{
				if(LoadedCorpus.Corpus.EmbeddedContext is null)
				{
					CommonDialogs.ShowDlgExclamation(Title, "The corpus has no embedded context.");
					// At set-up the refused mode is the default itself, so the list is shown instead.
					if(m_bIsInitialising)
						SetOrganiseMode(CorpusOrganiseMode.AsList);
					return;
				}
			}

			Options.OrganiseMode = corom;
			Control ctrlShow, ctrlHide;
			// AsList shows the flat document list; every grouped mode shows the element tree. An
			// unknown value throws.
			switch(Options.OrganiseMode)
			{
				case CorpusOrganiseMode.AsList:
					ctrlShow = lvDocuments;
					ctrlHide = tvElements;
					break;
				case CorpusOrganiseMode.ByTopic:
				case CorpusOrganiseMode.ByFolder:
				case CorpusOrganiseMode.ByAuthor:
				case CorpusOrganiseMode.ByLabel:
				case CorpusOrganiseMode.ByLinkedTheme:
				case CorpusOrganiseMode.ByLinkedAgent:
					ctrlShow = tvElements;
					ctrlHide = lvDocuments;
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum<CorpusOrganiseMode>("corpus organise mode", Options.OrganiseMode);
			}
			// Places the shown control under the quick-find box and fills the rest of the parent.
			// For example, with parent height 500, box bottom 30 and margins 3 and 3, the control
			// gets Top 33 and Height 464.
			ctrlShow.Left = txQuickFind.Left;
			ctrlShow.Width = txQuickFind.Width;
			ctrlShow.Top = txQuickFind.Bottom + ctrlShow.Margin.Top;
			ctrlShow.Height = ctrlShow.Parent!.ClientSize.Height - txQuickFind.Bottom - ctrlShow.Margin.Top - ctrlShow.Margin.Bottom;
			ctrlShow.Visible = true;
			ctrlHide.Visible = false;
			ShowData();
		}

		/// <summary>
		/// The view choice changes how data is shown both here and in the open pages, so both are
		/// refreshed.
		/// </summary>
		void SetViewBy(CorpusViewBy corvby)
		{
			Options.ViewBy = corvby;
			ShowData();
			RefreshPageData();
		}

		/// <summary>
		/// The source-id column is shown or hidden before redrawing, so the list matches the
		/// option.
		/// </summary>
		void SetShowSourceIds(bool bValue)
		{
			Options.ShowSourceIds = bValue;
			if(Options.ShowSourceIds)
				lvDocuments.ShowColumn(chDocumentSourceId);
			else
				lvDocuments.HideColumn(chDocumentSourceId);
			ShowData();
			RefreshPageData();
		}

		/// <summary>
		/// Anonymising affects the element text and the filter description, so the open pages are
		/// refreshed as well.
		/// </summary>
		void SetAnonymise(bool bValue)
		{
			Options.Anonymise = bValue;
			ShowData();
			RefreshPageData();
		}

		void SetHighlightGroups(bool bValue)
		{
			Options.HighlightGroups = bValue;
			ShowData();
		}

		void SetShowEmptyGroups(bool bValue)
		{
			Options.ShowEmptyGroups = bValue;
			ShowData();
		}

		/// <summary>
		/// Unlike the other setters, this one writes nothing to Options itself; visibility goes
		/// through the filter view manager.
		/// </summary>
		protected void SetShowFilter(bool bValue)
		{
			m_fvman.IsVisible = bValue;
		}
		#endregion

		protected override void RefreshUI()
		{
			base.RefreshUI();
			ShowDocumentCount();
			ShowAccessMode();
			ShowShared();

			//Element menu
			List<Element> liSelected = GetSelectedElements().ToList();
			// Only the first selected element is used for the type checks below; Move, for
			// instance, checks just its type.
			Element? elSelected = liSelected.FirstOrDefault();
			bbuHomeElementProperties.Enabled = liSelected.Count > 0;
			// Delete and Explore need at least one corpus element among the selection; Find
			// Duplicates needs exactly one.
			bbuHomeElementDelete.Enabled = liSelected.Count > 0 && liSelected.Any( el => el is CorpusElement);
			bbuHomeElementMove.Enabled = liSelected.Count > 0 && (elSelected is Folder || elSelected is Topic || elSelected is Document);
			bbuHomeElementFindDuplicates.Enabled = liSelected.Count == 1 && elSelected is CorpusElement;
			bbuHomeElementExplore.Enabled = liSelected.Count > 0 && liSelected.Any( el => el is CorpusElement);

			// Grouping commands apply only while the tree is visible; the source-id option applies
			// only to the document list.
			bbuViewShowGroupsOnly.Enabled = bbuViewShowCollapseAll.Enabled = bbuViewShowExpandAll.Enabled = tvElements.Visible;
			bchkViewShowSourceIds.Enabled = lvDocuments.Visible;
			bchkViewShowEmptyGroups.Enabled = tvElements.Visible;
			bchkViewShowHighlightGroups.Enabled = tvElements.Visible;

			bbuCorpusFilterRemove.Enabled = LoadedCorpus.Corpus.IsFilterOrCollectionActive;

			//Document files
			bbuCorpusFilesPersistStructure.Enabled = LoadedCorpus.CanWrite;
			bbuCorpusFilesUpdateVersions.Enabled = LoadedCorpus.CanWrite;

			//Sharing
			ripShared.Visible = LoadedCorpus.IsShared;

			//Topic
			ripTopic.Visible = liSelected.Count == 1 && elSelected is Topic;

			//Documents
			ripDocument.Visible = liSelected.Count > 0 && liSelected.All(el => el is Document);
			// The single-document text commands are updated only while the Documents page is
			// visible, that is, when every selected element is a Document.
			if(ripDocument.Visible)
			{
				bbuDocumentTextExtract.Enabled = LoadedCorpus.CanWrite;
				bbuDocumentTextCreateTextFile.Enabled = LoadedCorpus.CanWrite;
				bbuDocumentTextNormalise.Enabled = LoadedCorpus.CanWrite;
				bbuDocumentTextCleanUp.Enabled = LoadedCorpus.CanWrite;
			}
			// Commands on the active documents depend only on write permission, not on the
			// selection.
			bbuActiveDocumentsTextExtract.Enabled = LoadedCorpus.CanWrite;
			bbuActiveDocumentsTextCreateTextFiles.Enabled = LoadedCorpus.CanWrite;
			bbuActiveDocumentsTextAddTitle.Enabled = LoadedCorpus.CanWrite;
			bbuActiveDocumentsTextNormalise.Enabled = LoadedCorpus.CanWrite;
			bbuActiveDocumentsTextCleanUp.Enabled = LoadedCorpus.CanWrite;
			bbuActiveDocumentsDependentContext.Enabled = LoadedCorpus.CanWrite;
			bbuActiveDocumentsDependentOntology.Enabled = LoadedCorpus.CanWrite;
			bbuActiveDocumentsDependentArgumentationModel.Enabled = LoadedCorpus.CanWrite;
			bbuActiveDocumentsDependentAgencyModel.Enabled = LoadedCorpus.CanWrite;
		}
	}
}
