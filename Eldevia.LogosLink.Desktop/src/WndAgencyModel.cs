/*
 * A desktop window for viewing and editing one loaded agency model, built on WndDataset's
 * backstage, status bar and page handling. The constructor hooks the bookmarks, comments and text
 * content editors to navigation and refresh. SetUp must then run once: it links the
 * LoadedAgencyModel back to this window, fills image lists and the elements tree, copies the
 * default options, and builds the managers that tie ribbon items to those options and to the
 * docking panels. The DataChanged handlers set up in the constructor call view managers that only
 * SetUp creates. Each option setter stores its value in Options, then redraws the data and any
 * open pages.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.AgencyModel;
using Eldevia.LogosLink.Desktop.Settings;

namespace Eldevia.LogosLink.Desktop
	{
	internal partial class WndAgencyModel
		:
			WndDataset
		{
		/// <summary>
		/// Drives the View By popup menu. It is kept in a field, unlike most managers built in
		/// SetUp.
		/// </summary>
		CheckItemSetManagerRibbon<AgencyModelViewBy> m_chkismanViewBy;
		/// <summary>
		/// These three check managers are kept because SetUp also passes them to the content,
		/// bookmarks and comments view managers.
		/// </summary>
		CheckItemManager m_chkimanShowContent;
		CheckItemManager m_chkimanShowBookmarks;
		CheckItemManager m_chkimanShowComments;
		/// <summary>
		/// Wraps the designer's imglsMain. SetUp fills it and ProcessDpiScaling rescales it.
		/// </summary>
		BetterImageList m_bimglsMain;
		TextContentViewManager m_txconvman;
		/// <summary>
		/// Reset to SelectionLocus.Unknown at the start of SetUp.
		/// </summary>
		SelectionLocus m_sloc;
		/// <summary>
		/// True only while LoadBdiDropDown is running bdipkMain.SetUp, so picker changes made by
		/// that load can be told apart from user changes.
		/// </summary>
		bool m_bIsBdiDropDownBeingLoaded;

		/// <summary>
		/// The fields from here down are the designer-created controls, docking panels, ribbon
		/// items and context menus that InitializeComponent builds.
		/// </summary>
		System.ComponentModel.IContainer components;
		DevExpress.XtraBars.Docking.DockManager dockmanMain;
		DevExpress.XtraBars.Docking.DockPanel dopaPages;
		DevExpress.XtraBars.Docking.ControlContainer dopacPages;
		DevExpress.XtraBars.Docking.DockPanel dopaElements;
		DevExpress.XtraBars.Docking.ControlContainer dopacElements;
		DevExpress.XtraBars.Docking.DockPanel dopaLeft;
		DevExpress.XtraBars.Docking.DockPanel dopaBookmarks;
		DevExpress.XtraBars.Docking.ControlContainer dopacBookmarks;
		DevExpress.XtraBars.Docking.DockPanel dopaComments;
		DevExpress.XtraBars.Docking.ControlContainer dopacComments;
		Eldevia.Basics.WinForms.Controls.BetterTabControl tabMain;
		Eldevia.Basics.WinForms.Controls.SearchBox txQuickFind;
		Eldevia.Basics.WinForms.Controls.BetterTreeView tvElements;
		DevExpress.XtraBars.Docking.DockPanel dopaContent;
		DevExpress.XtraBars.Docking.ControlContainer dopacContent;
		DevExpress.XtraBars.Ribbon.RibbonStatusBar rsbMain;
		DevExpress.XtraBars.BarStaticItem bsiMessage;
		DevExpress.XtraBars.BarStaticItem bsiUserName;
		DevExpress.XtraBars.BarStaticItem bsiIsDirty;
		DevExpress.XtraBars.BarEditItem beiProgress;
		DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repibeiProgress;
		DevExpress.XtraBars.Ribbon.BackstageViewControl bvcMain;
		DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccProperties;
		DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtProperties;
		DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator1;
		DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccNew;
		DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtNew;
		DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccOpen;
		DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtOpen;
		DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSave;
		DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSaveAll;
		DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSaveAs;
		DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator2;
		DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtImport;
		DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccExport;
		DevExpress.XtraBars.Ribbon.BackstageViewTabItem bvtExport;
		DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator3;
		DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuClose;
		DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageViewItemSeparator4;
		DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuSettings;
		DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuRegistration;
		DevExpress.XtraBars.Ribbon.BackstageViewButtonItem bvbuFeedback;
		DevExpress.XtraBars.Ribbon.BackstageViewClientControl bvccImport;
		DevExpress.XtraBars.Ribbon.RibbonControl ribMain;
		DevExpress.XtraBars.Ribbon.RibbonPage ripHome;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeModel;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeElement;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeInfo;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeEmbedded;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHomeTeam;
		DevExpress.XtraBars.Ribbon.RibbonPage ripView;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewShow;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewHighlights;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewPanels;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgViewWindows;
		DevExpress.XtraBars.Ribbon.RibbonPage ripInsert;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgInsertElements;
		DevExpress.XtraBars.Ribbon.RibbonPage ripHelp;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgHelpHelp;
		DevExpress.XtraBars.BarButtonItem bbuHelpHelpUsersManual;
		DevExpress.XtraBars.BarButtonItem bbuHelpHelpIatMlResources;
		DevExpress.XtraBars.BarButtonItem bbuHelpHelpReleaseHistory;
		DevExpress.XtraBars.BarButtonItem bbuHelpHelpAbout;
		DevExpress.XtraBars.BarButtonItem bbuInsertElementsNewResponse;
		DevExpress.XtraBars.BarButtonItem bbuInsertElementsNewEntity;
		DevExpress.XtraBars.BarButtonItem bbuViewShowReload;
		DevExpress.XtraBars.BarButtonItem bbuViewShowCollapseAll;
		DevExpress.XtraBars.BarButtonItem bbuViewShowExpandAll;
		DevExpress.XtraBars.BarButtonItem bbuViewShowViewBy;
		DevExpress.XtraBars.BarCheckItem bchkViewShowIdentifiers;
		DevExpress.XtraBars.BarCheckItem bchkViewHighlightsToggle;
		DevExpress.XtraBars.BarButtonItem bbuViewHighlightsManage;
		DevExpress.XtraBars.BarCheckItem bchkViewPanelsBookmarks;
		DevExpress.XtraBars.BarCheckItem bchkViewPanelsComments;
		DevExpress.XtraBars.BarCheckItem bchkViewPanelsContent;
		DevExpress.XtraBars.BarButtonItem bbuViewWindowsCloseAllPages;
		DevExpress.XtraBars.BarCheckItem bchkViewWindowsSplitNone;
		DevExpress.XtraBars.BarCheckItem bchkViewWindowsSplitHorizontal;
		DevExpress.XtraBars.BarCheckItem bchkViewWindowsSplitVertical;
		DevExpress.XtraBars.BarButtonItem bbuViewWindowsList;
		DevExpress.XtraBars.BarButtonItem bbuHomeModelSave;
		DevExpress.XtraBars.BarButtonItem bbuHomeModelReturn;
		DevExpress.XtraBars.BarButtonItem bbuHomeElementProperties;
		DevExpress.XtraBars.BarButtonItem bbuHomeElementDelete;
		DevExpress.XtraBars.BarButtonItem bbuHomeInfoStats;
		DevExpress.XtraBars.BarButtonItem bbuHomeEmbeddedContext;
		DevExpress.XtraBars.BarButtonItem bbuHomeEmbeddedOntology;
		DevExpress.XtraBars.BarButtonItem bbuHomeEmbeddedArgumentationModel;
		DevExpress.XtraBars.BarButtonItem bbuHomeEmbeddedQuestionSetEdit;
		DevExpress.XtraBars.BarButtonItem bbuHomeTeamAnalysts;
		/// <summary>
		/// SetUp fills pmuViewShowViewBy from the AgencyModelViewBy enum before m_chkismanViewBy is
		/// attached to it.
		/// </summary>
		DevExpress.XtraBars.PopupMenu pmuViewShowViewBy;
		DevExpress.XtraBars.PopupMenu pmuViewWindowsList;
		DevExpress.XtraBars.Ribbon.BackstageViewManager backstageViewManager1;
		DevExpress.XtraBars.BarStaticItem bsiIsReadOnly;
		Eldevia.LogosLink.Desktop.Controls.BookmarksEditor bmkedMain;
		Eldevia.LogosLink.Desktop.Controls.CommentsEditor comedMain;
		Eldevia.LogosLink.Desktop.Controls.TextContentEditor txconedMain;
		DevExpress.XtraBars.BarButtonItem bbuInsertElementsNewSpeaker;
		System.Windows.Forms.ContextMenuStrip cxmuEntityList;
		System.Windows.Forms.ToolStripMenuItem cxmiEntityListGoToEntityList;
		System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		System.Windows.Forms.ToolStripMenuItem cxmiEntityListAddNewEntity;
		System.Windows.Forms.ContextMenuStrip cxmuEntity;
		System.Windows.Forms.ToolStripMenuItem cxmiEntityBookmark;
		System.Windows.Forms.ToolStripMenuItem cxmiEntityComment;
		System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		System.Windows.Forms.ToolStripMenuItem cxmiEntityProperties;
		System.Windows.Forms.ToolStripMenuItem cxmiEntityDelete;
		System.Windows.Forms.ContextMenuStrip cxmuSpeaker;
		System.Windows.Forms.ToolStripMenuItem cxmiSpeakerBookmark;
		System.Windows.Forms.ToolStripMenuItem cxmiSpeakerComment;
		System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		System.Windows.Forms.ToolStripMenuItem cxmiSpeakerProperties;
		System.Windows.Forms.ToolStripMenuItem cxmiSpeakerDelete;
		System.Windows.Forms.ContextMenuStrip cxmuQuestionGroup;
		System.Windows.Forms.ToolStripMenuItem cxmiQuestionGroupGoToQuestionGroup;
		System.Windows.Forms.ContextMenuStrip cxmuQuestion;
		System.Windows.Forms.ToolStripMenuItem cxmiQuestionGoToQuestion;
		System.Windows.Forms.ContextMenuStrip cxmuResponse;
		System.Windows.Forms.ToolStripMenuItem cxmiResponseBookmark;
		System.Windows.Forms.ToolStripMenuItem cxmiResponseComment;
		System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		System.Windows.Forms.ToolStripMenuItem cxmiResponseProperties;
		System.Windows.Forms.ToolStripMenuItem cxmiResponseDelete;
		System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		System.Windows.Forms.ToolStripMenuItem cxmiQuestionAddNewResponse;
		System.Windows.Forms.ToolStripMenuItem cxmiResponseGoToQuestion;
		System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		System.Windows.Forms.Panel paElements;
		DevExpress.XtraBars.Ribbon.RibbonPage ripAnalytics;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsContent;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsStructure;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsPatterns;
		DevExpress.XtraBars.BarButtonItem bbuAnalyticsContentElementDensity;
		DevExpress.XtraBars.BarButtonItem bbuAnalyticsContentReadability;
		DevExpress.XtraBars.BarButtonItem bbuAnalyticsStructureContextCoverage;
		DevExpress.XtraBars.BarButtonItem bbuAnalyticsContextPositionAdherence;
		DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCollocation;
		DevExpress.XtraBars.PopupMenu pmuAnalyticsPatternsCollocation;
		DevExpress.XtraBars.BarButtonItem bbuAnalyticsPatternsCollocationLexical;
		DevExpress.XtraBars.BarButtonItem bbuViewShowGroupsOnly;
		DevExpress.XtraBars.BarButtonItem bbuAnalyticsContentWordFrequency;
		DevExpress.XtraBars.BarCheckItem bchkViewShowAnonymise;
		DevExpress.XtraBars.BarButtonItem bbuAnalyticsContextLikeMindedness;
		DevExpress.XtraBars.Ribbon.RibbonPageGroup ripgAnalyticsContext;
		/// <summary>
		/// Any selected value in this picker counts toward IsFiltered.
		/// </summary>
		Eldevia.LogosLink.Desktop.Controls.BdiPicker bdipkMain;
		DevExpress.XtraBars.BarButtonItem bbuAnalyticsContextPositionReasoning;

		internal WndAgencyModel()
			{
			// Must come first, because every handler attached below refers to a control that
			// InitializeComponent creates.
			InitializeComponent();

			// e.Element is cast to AgencyModelElement with a null-forgiving operator, so the
			// editor must always supply an element of that type. The page opens in the first tab
			// panel.
			bmkedMain.NavRequested +=		//	Entity clicked in bookmarks panel
				(_, e) =>
					{
					OpenElementPropertyPage(
						(AgencyModelElement)e.Element!,
						BetterTabControl.Panel.First);
					};

			// After a bookmark edit, the bookmarks view is shown again, then ribbon state and open
			// pages are refreshed. m_bmkvman is created in SetUp, so this event must not fire
			// before SetUp has run.
			bmkedMain.DataChanged +=
				(_, _) =>
					{
					m_bmkvman.Show();
					RefreshUI();
					RefreshPageData();
					};

			// Works the same way as the bookmarks navigation: the clicked element's property page
			// opens in the first tab panel.
			comedMain.NavRequested +=		//	Entity clicked in comments panel
				(_, e) =>
					{
					OpenElementPropertyPage(
						(AgencyModelElement)e.Element!,
						BetterTabControl.Panel.First);
					};

			// Same refresh order as for bookmarks. m_comvman is also created in SetUp.
			comedMain.DataChanged +=
				(_, _) =>
					{
					m_comvman.Show();
					RefreshUI();
					RefreshPageData();
					};

			txconedMain.LanguageChanged += txconedMain_LanguageChanged;

			// Every open PageResponseProperties page is told about a text selection change,
			// whichever response it shows.
			txconedMain.SelectionChanged +=
				(_, _) =>
					this.Pages.Values.OfType<PageResponseProperties>().ForEach(
						pa =>
							pa.NotifyTextSelectionChanged());
			}

		/// <summary>
		/// Holds the tree view items for Element keys.
		/// </summary>
		readonly TreeViewItemManager<Element> m_tvim =new TreeViewItemManager<Element>();

		internal void SetUp(LoadedAgencyModel laym)
			{
			// The back-link is set before anything else, so the loaded model can reach this window
			// during the rest of setup.
			laym.AgencyModelWindow =this;

			m_sloc =SelectionLocus.Unknown;
			// Stays true while the option setters and managers below are wired up, and is cleared
			// before LoadedAgencyModel is assigned.
			m_bIsInitialising =true;

			// The tree's image list gets the folder images. The tab list instead gets the team and
			// analytics images that pages may use.
			m_bimglsMain =new BetterImageList(imglsMain);
			UiUtils.LoadImageList_CommonItems(m_bimglsMain);
			UiUtils.LoadImageList_TreeFolders(m_bimglsMain);
			UiUtils.LoadImageList_QuestionSet(m_bimglsMain);
			UiUtils.LoadImageList_AgencyModel(m_bimglsMain);

			UiUtils.LoadImageList_CommonItems(tabMain.ImageList);
			UiUtils.LoadImageList_Team(tabMain.ImageList);
			UiUtils.LoadImageList_QuestionSet(tabMain.ImageList);
			UiUtils.LoadImageList_AgencyModel(tabMain.ImageList);
			UiUtils.LoadImageList_Analytics(tabMain.ImageList);
			
			tvElements.PrepareForFolders("TreeFolder_Closed","TreeFolder_Open");
			// Tree entities are identified by Element.Key. Their captions and icons come from
			// GetElementText and GetElementImage.
			tvElements.PrepareForEntities<Element>(
				e =>e.Key,
				GetElementText,GetElementImage);

			// A copy of the application default is used, so changing options in this window leaves
			// the stored defaults untouched.
			Options =ServiceFacade.AppSettings.Settings.DefaultAgencyModel.Copy();
			// Applies the copied setting at once. This also runs ShowData and RefreshPageData,
			// before LoadedAgencyModel has been set.
			SetShowIdentifiers(Options.ShowIdentifiers);

			UiUtils.LoadPopupMenuEnum(
				pmuViewShowViewBy,
				UiUtils.AgencyModelViewByEnum);
					
			// Forces the dock manager to finish building its panels now, since the view managers
			// created later work on dopaBookmarks, dopaComments and dopaContent.
			dockmanMain.ForceInitialize();

			//	Managers:
			_ =new BackstageManager<LoadedAgencyModel>(this,bvcMain,laym);

			// The arguments are, in order: button, dataset kind, getter for the embedded dataset,
			// then the create, insert, open, propagate and delete actions.
			_ =new RelatedDatasetBarButtonManager(
				bbuHomeEmbeddedContext,DatasetKind.Context,
				() =>laym.AgencyModel.EmbeddedContext!,
				() =>DoCreateEmbeddedContext(),
				() =>DoInsertEmbeddedContext(),
				() =>ServiceFacade.OpenEmbeddedDatasetWindow(laym.AgencyModel.EmbeddedContext!),
				() =>DoPropagateEmbeddedContext(),
				() =>DoDeleteEmbeddedContext());

			_ =new RelatedDatasetBarButtonManager(
				bbuHomeEmbeddedOntology,DatasetKind.Ontology,
				() =>laym.AgencyModel.EmbeddedOntology!,
				() =>DoCreateEmbeddedOntology(),
				() =>DoInsertEmbeddedOntology(),
				() =>ServiceFacade.OpenEmbeddedDatasetWindow(laym.AgencyModel.EmbeddedOntology!),
				() =>DoPropagateEmbeddedOntology(),
				() =>DoDeleteEmbeddedOntology());

			// No propagate action is passed for embedded argumentation models, unlike context and
			// ontology.
			_ =new RelatedDatasetBarButtonManager(
				bbuHomeEmbeddedArgumentationModel,DatasetKind.ArgumentationModel,
				() =>laym.AgencyModel.EmbeddedArgumentationModel!,
				() =>DoCreateEmbeddedArgumentationModel(),
				() =>DoInsertEmbeddedArgumentationModel(),
				() =>ServiceFacade.OpenEmbeddedDatasetWindow(laym.AgencyModel.EmbeddedArgumentationModel!),
				null,
				() =>DoDeleteEmbeddedArgumentationModel());

			m_chkismanViewBy =new CheckItemSetManagerRibbon<AgencyModelViewBy>(
				pmuViewShowViewBy,
				() =>Options.ViewBy,
				SetViewBy);

			// These two managers are not kept; each only binds its check item to an Options value
			// and a setter.
			_ =new CheckItemManager(bchkViewShowIdentifiers,
				() =>Options.ShowIdentifiers,
				SetShowIdentifiers);

			_ =new CheckItemManager(bchkViewShowAnonymise,
				() =>Options.Anonymise,
				SetAnonymise);

			m_chkimanShowBookmarks =new CheckItemManager(bchkViewPanelsBookmarks,
				() =>Options.ShowBookmarks,
				SetShowBookmarks);

			m_chkimanShowComments =new CheckItemManager(bchkViewPanelsComments,
				() =>Options.ShowComments,
				SetShowComments);

			m_chkimanShowContent =new CheckItemManager(bchkViewPanelsContent,
				() =>Options.ShowContent,
				SetShowContent);
				
			// Binds the close-all and the three split check items to tabMain.
			_ =new TabPageManager(
				bbuViewWindowsCloseAllPages,
				bchkViewWindowsSplitNone,
				bchkViewWindowsSplitHorizontal,
				bchkViewWindowsSplitVertical,
				tabMain);

			m_bIsInitialising =false;

			// Assigned only after initialisation ends. The steps below read the model through this
			// property.
			this.LoadedAgencyModel =laym;

			LoadBdiDropDown();

			// Both editors get a getter rather than an element, so they act on whatever element is
			// selected when they run.
			bmkedMain.SetUp(
				this.LoadedAgencyModel,
				() =>GetSelectedElement());

			comedMain.SetUp(
				this.LoadedAgencyModel,
				() =>GetSelectedElement());

			txconedMain.SetUp(this.LoadedAgencyModel.AgencyModel);

			m_bmkvman =new BookmarksViewManager(
				Options,
				dopaBookmarks,m_chkimanShowBookmarks,bmkedMain);

			m_comvman =new CommentsViewManager(
				Options,
				dopaComments,m_chkimanShowComments,comedMain);

			// Gets the starting visibility plus a callback that writes later visibility changes
			// back into Options.ShowContent.
			m_txconvman =new TextContentViewManager(
				Options.ShowContent,
				bIsVisible =>
					Options.ShowContent =bIsVisible,
				dopaContent,
				m_chkimanShowContent,
				txconedMain);

			// The base setup runs only after every manager and editor here is ready.
			base.SetUp();

			// An embedded model shows Return in place of Save. A standalone model shows Save and
			// hides Return.
			if(this.LoadedAgencyModel.IsEmbedded)
				bbuHomeModelSave.Visibility =DevExpress.XtraBars.BarItemVisibility.Never;
			else
				bbuHomeModelReturn.Visibility =DevExpress.XtraBars.BarItemVisibility.Never;

			ShowIsOwnerCorpusReadOnly();
			}

		/// <summary>
		/// True when the quick find box has any text or the picker has any selected value.
		/// </summary>
		internal override bool IsFiltered =>txQuickFind.Text.Length >0 || bdipkMain.SelectedValues.Any();
		internal LoadedAgencyModel LoadedAgencyModel {get;private set;}
		/// <summary>
		/// This window's own copy of the agency model options, set in SetUp. The setters below
		/// write to it.
		/// </summary>
		internal Settings.AgencyModelOptions Options;

		internal override LoadedDataset LoadedDataset =>LoadedAgencyModel;

		internal override void RefreshSettings()
			{
			base.RefreshSettings();
			// Base settings are refreshed first, then the text content editor reloads its options.
			txconedMain.RefreshOptions();
			}

		internal override PageDatasetProperties GetPageDatasetProperties()
			{
			PageAgencyModelProperties pamp =new PageAgencyModelProperties();
			pamp.SetUp(LoadedAgencyModel);
			// Running any operation from the page closes the backstage view. Property edits
			// refresh the ribbon state.
			pamp.OperationTriggered += (_,_) =>Backstage_Main.Close();
			pamp.PropertyChanged += (_, _) =>RefreshUI();
			return pamp;
			}

		internal override PageDatasetImport GetPageDatasetImport()
			{
			PageAgencyModelImport paci =new PageAgencyModelImport();
			// Unlike the properties page, the handler is attached before SetUp.
			paci.OperationTriggered += (_,_) =>Backstage_Main.Close();
			paci.SetUp(LoadedAgencyModel);
			return paci;
			}

		internal override PageDatasetExport GetPageDatasetExport()
			{
			PageAgencyModelExport paci =new PageAgencyModelExport();
			paci.OperationTriggered += (_,_) =>Backstage_Main.Close();
			paci.SetUp(LoadedAgencyModel);
			return paci;
			}

		void SetViewBy(AgencyModelViewBy aymvby)
			{
			// Each of these three setters stores the value, redraws the tree with ShowData, then
			// updates open pages.
			Options.ViewBy =aymvby;
			ShowData();
			RefreshPageData();
			}

		void SetAnonymise(bool bValue)
			{
			Options.Anonymise =bValue;
			ShowData();
			RefreshPageData();
			}

		void SetShowIdentifiers(bool bValue)
			{
			Options.ShowIdentifiers =bValue;
			ShowData();
			RefreshPageData();
			}
				
		/// <summary>
		/// Only shows or hides the content dock panel. The tree and pages are not redrawn.
		/// </summary>
		void SetShowContent(bool bValue)
			{
			Options.ShowContent =bValue;
			dopaContent.Visibility =
				Options.ShowContent ?
					DevExpress.XtraBars.Docking.DockVisibility.Visible:DevExpress.XtraBars.Docking.DockVisibility.Hidden;
			}

		internal void LoadBdiDropDown()
			{
			// The flag is cleared after bdipkMain.SetUp returns normally. If SetUp throws, the
			// flag stays true.
			m_bIsBdiDropDownBeingLoaded =true;
			
			bdipkMain.SetUp();
			
			m_bIsBdiDropDownBeingLoaded =false;
			}

		protected override void RefreshUI()
			{
			// Base state first. Then Properties and Delete are enabled only when an agency model
			// element is selected.
			base.RefreshUI();

			AgencyModelElement? a =GetSelectedElement();
			bbuHomeElementProperties.Enabled =a is not null;
			bbuHomeElementDelete.Enabled =a is not null;

			// Expand all, collapse all and groups only are enabled only while the elements tree is
			// visible.
			bbuViewShowExpandAll.Enabled =bbuViewShowGroupsOnly.Enabled =bbuViewShowCollapseAll.Enabled =tvElements.Visible;
			}
		
		void ShowContextMenu(Control ctl,Point pt)
			{
			// The menu is chosen by the selected element's runtime type, checked in case order.
			// With no selection, or a type not listed, no menu is shown.
			Element? elmt =GetSelectedElement_Abstract();
			switch(elmt)
				{
				case EntityList:
					cxmuEntityList.Show(ctl,pt);
					break;
				case Entity:
					cxmuEntity.Show(ctl,pt);
					break;
				case QuestionGroup:
					cxmuQuestionGroup.Show(ctl,pt);
					break;
				case Question a:
					// A question that already has a Response gets the response menu; otherwise it
					// gets the question menu, which can add a new response.
					if(a.Response is null)
						cxmuQuestion.Show(ctl,pt);
					else
						cxmuResponse.Show(ctl,pt);
					break;
				case Speaker:
					cxmuSpeaker.Show(ctl,pt);
					break;
				}
			}

		bool CommitTextContentChanges()
			{
			// Passes the model's current text content and the editor's text, along with the editor
			// and the dataset, to UiUtils.SetProperty and returns its result.
			return UiUtils.SetProperty(
				LoadedAgencyModel.AgencyModel.TextContent,
				txconedMain.TextContent,
				txconedMain,
				LoadedDataset);
			}
		
	#region DpiScaling
		
		protected override void ProcessDpiScaling(DpiScaler dpisc)
			{
			base.ProcessDpiScaling(dpisc);
			// Both image lists filled in SetUp are rescaled after the base scaling.
			dpisc.ScaleImageList(m_bimglsMain);
			dpisc.ScaleImageList(tabMain.ImageList);
			}
		
	#endregion DpiScaling
		
	#region Superclass abstracts

		/// <summary>
		/// The overrides in this region give the base window this window's backstage items and
		/// status bar items.
		/// </summary>
		protected override DevExpress.XtraBars.Ribbon.BackstageViewControl Backstage_Main =>bvcMain;
		
		protected override DevExpress.XtraBars.Ribbon.BackstageViewTabItem Backstage_Properties =>bvtProperties;

		protected override DevExpress.XtraBars.Ribbon.BackstageViewTabItem Backstage_New =>bvtNew;

		protected override DevExpress.XtraBars.Ribbon.BackstageViewTabItem Backstage_Open =>bvtOpen;

		protected override DevExpress.XtraBars.Ribbon.BackstageViewButtonItem Backstage_Save =>bvbuSave;

		protected override DevExpress.XtraBars.Ribbon.BackstageViewButtonItem Backstage_SaveAll =>bvbuSaveAll;

		protected override DevExpress.XtraBars.Ribbon.BackstageViewButtonItem Backstage_SaveAs =>bvbuSaveAs;

		protected override DevExpress.XtraBars.Ribbon.BackstageViewTabItem Backstage_Import =>bvtImport;

		protected override DevExpress.XtraBars.Ribbon.BackstageViewTabItem Backstage_Export =>bvtExport;

		protected override DevExpress.XtraBars.Ribbon.BackstageViewButtonItem Backstage_Close =>bvbuClose;

		protected override DevExpress.XtraBars.BarStaticItem StatusBarItem_Message =>bsiMessage;
		
		protected override DevExpress.XtraBars.BarEditItem StatusBarItem_Progress =>beiProgress;
		
		protected override DevExpress.XtraBars.BarStaticItem StatusBarItem_UserName =>bsiUserName;
		
	#endregion Superclass abstracts
		}
	}
