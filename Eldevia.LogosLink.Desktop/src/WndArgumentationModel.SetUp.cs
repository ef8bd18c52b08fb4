/*
 * Sets up an argumentation model window from a loaded model and links its ribbon, panels and
 * backstage pages to that model. SetUp fills the image lists and configures the element tree and
 * diagram editor. It copies the default options from the app settings, then builds managers that
 * read and write Options through getter and setter delegates. After that it assigns
 * LoadedArgumentationModel and sets up the bookmark, comment and content editors and their panel
 * view managers, before calling the base SetUp. The rest of the file supplies UI refresh, context
 * menus, backstage pages and DPI scaling, and exposes the designer's ribbon and status bar items
 * to the base window.
 */
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages.ArgumentationModel;
using Eldevia.LogosLink.Desktop.Settings;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Pages;
using System.Drawing;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop
{
	/// <summary>
	/// Represents a Argumentation Model window.
	/// </summary>
	/// <seealso cref="DevExpress.XtraEditors.XtraForm" />
	internal partial class WndArgumentationModel
		: WndDataset
	{
		#region Methods

		/// <summary>
		/// The order of steps matters here: Options must be assigned before the managers whose
		/// getter lambdas read it, the check item managers must exist before the view managers that
		/// take them, and the editors use the LoadedArgumentationModel property, so they come after
		/// it is assigned.
		/// </summary>
		internal void SetUp(LoadedArgumentationModel larm)
		{
			// Gives the loaded model a back-reference to this window.
			larm.ArgumentationModelWindow = this;
			// Both the current and the last selection locus start as Unknown.
			m_sloc = SelectionLocus.Unknown;
			m_slocLast = SelectionLocus.Unknown;
			//
			m_bIsInitialising = true;
			// The wrapped main list gets the common, tree folder and argumentation model images,
			// while the tab list also receives team and analytics images.
			m_bimglsMain = new BetterImageList(imglsMain);
			UiUtils.LoadImageList_CommonItems(m_bimglsMain);
			UiUtils.LoadImageList_TreeFolders(m_bimglsMain);
			UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);
			//
			UiUtils.LoadImageList_CommonItems(tabMain.ImageList);
			UiUtils.LoadImageList_Team(tabMain.ImageList);
			UiUtils.LoadImageList_ArgumentationModel(tabMain.ImageList);
			UiUtils.LoadImageList_Analytics(tabMain.ImageList);
			//
			tvElements.PrepareForFolders("TreeFolder_Closed", "TreeFolder_Open");
			// The three selectors give each element's Key, its display text and its runtime class
			// name, for example "Proposition" for a Proposition.
			tvElements.PrepareForEntities<ArgumentationModelElement>(
				arme => (arme.Key),
				GetElementText,
				arme => (arme.GetType().Name));
			//
			diagedMain.SetUp(larm);
			//
			Options = ServiceFacade.AppSettings.Settings.DefaultArgumentationModel.Copy();
			UiUtils.LoadPopupMenuEnum(pmuViewShowViewBy, UiUtils.ArgumentationModelViewByEnum);
			//
			dockmanMain.ForceInitialize();
			// These managers are not stored in fields; they get the controls, the model and the
			// callbacks they need through their constructors.
			new BackstageManager<LoadedArgumentationModel>(this, bvcMain, larm);
			new RelatedDatasetBarButtonManager(
				bbuHomeEmbeddedContext, DatasetKind.Context,
				() => larm.ArgumentationModel.EmbeddedContext,
				() => DoCreateEmbeddedContext(), () => DoInsertEmbeddedContext(),
				() => ServiceFacade.OpenEmbeddedDatasetWindow(larm.ArgumentationModel.EmbeddedContext),
				() => DoPropagateEmbeddedContext(), () => DoDeleteEmbeddedContext());
			// Unlike the context manager, the ontology manager gets null for the propagate action.
			new RelatedDatasetBarButtonManager(
				bbuHomeEmbeddedOntology, DatasetKind.Ontology,
				() => larm.ArgumentationModel.EmbeddedOntology,
				() => DoCreateEmbeddedOntology(), () => DoInsertEmbeddedOntology(),
				() => ServiceFacade.OpenEmbeddedDatasetWindow(larm.ArgumentationModel.EmbeddedOntology),
				null, () => DoDeleteEmbeddedOntology());
			// The view-by menu reads Options.ViewBy and reports a changed choice through
			// SetViewBy.
			new CheckItemSetManagerRibbon<ArgumentationModelViewBy>(
				pmuViewShowViewBy,
				() => Options.ViewBy,
				SetViewBy);
			new CheckItemManager(bchkViewShowAnonymise,
				() => Options.Anonymise,
				SetAnonymise);
			//
			m_chkimanShowBookmarks = new CheckItemManager(bchkViewPanelsBookmarks,
				() => Options.ShowBookmarks, SetShowBookmarks);
			m_chkimanShowComments = new CheckItemManager(bchkViewPanelsComments,
				() => Options.ShowComments, SetShowComments);
			m_chkimanShowContent = new CheckItemManager(bchkViewPanelsContent,
				() => Options.ShowContent, SetShowContent);
			m_chkimanShowDiagram = new CheckItemManager(bchkViewPanelsDiagram,
				() => Options.ShowDiagram, SetShowDiagram);
			new TabPageManager(
				bbuViewWindowsCloseAllPages,
				bchkViewWindowsSplitNone, bchkViewWindowsSplitHorizontal, bchkViewWindowsSplitVertical,
				tabMain);
			//
			m_bIsInitialising = false;
			LoadedArgumentationModel = larm;
			bmkedMain.SetUp(LoadedArgumentationModel,
				GetSelectedElement);
			comedMain.SetUp(LoadedArgumentationModel,
				GetSelectedElement);
			txconedMain.SetUp(LoadedArgumentationModel.ArgumentationModel);
			// The bookmark and comment managers take the whole Options object, whereas the content
			// and diagram managers get only the initial flag plus a lambda that writes the new
			// visibility back into Options.
			m_bmkvman = new BookmarksViewManager(Options, dopaBookmarks, m_chkimanShowBookmarks, bmkedMain);
			m_comvman = new CommentsViewManager(Options, dopaComments, m_chkimanShowComments, comedMain);
			m_txconvman = new TextContentViewManager(Options.ShowContent,
				bIsVisible => Options.ShowContent = bIsVisible,
				dopaContent, m_chkimanShowContent, txconedMain);
			m_diagvman = new DiagramViewManager(Options.ShowDiagram,
				bIsVisible => Options.ShowDiagram = bIsVisible,
				dopaDiagram, m_chkimanShowDiagram, diagedMain);
			base.SetUp();
			// An embedded model hides the Save button and a stand-alone model hides the Return
			// button, so only one of the two is ever visible.
			if (LoadedArgumentationModel.IsEmbedded)
				bbuHomeModelSave.Visibility = BarItemVisibility.Never;
			else
				bbuHomeModelReturn.Visibility = BarItemVisibility.Never;
			ShowIsOwnerCorpusReadOnly();
		}

		/// <inheritdoc/>
		internal override bool IsFiltered => (txQuickFind.Text.Length > 0);

		internal LoadedArgumentationModel LoadedArgumentationModel { get; private set; }

		/// <inheritdoc/>
		internal override LoadedDataset LoadedDataset => LoadedArgumentationModel;

		/// <inheritdoc/>
		internal override void RefreshSettings()
		{
			base.RefreshSettings();
			txconedMain.RefreshOptions();
		}

		/// <inheritdoc/>
		internal override PageDatasetProperties GetPageDatasetProperties()
		{
			// Any operation the page triggers closes the backstage, and any property change
			// refreshes the ribbon state.
			PageArgumentationModelProperties page = new PageArgumentationModelProperties();
			page.SetUp(LoadedArgumentationModel);
			page.OperationTriggered += (_, _) => Backstage_Main.Close();
			page.PropertyChanged += (_, _) => RefreshUI();
			return page;
		}


		/// <inheritdoc/>
		internal override PageDatasetImport GetPageDatasetImport()
		{
			PageArgumentationModelImport page = new PageArgumentationModelImport();
			page.SetUp(LoadedArgumentationModel);
			page.OperationTriggered += (_, _) => Backstage_Main.Close();
			return page;
		}

		/// <inheritdoc/>
		internal override PageDatasetExport GetPageDatasetExport()
		{
			PageArgumentationModelExport page = new PageArgumentationModelExport();
			page.SetUp(LoadedArgumentationModel);
			page.OperationTriggered += (_, _) => Backstage_Main.Close();
			return page;
		}

		/// <summary>
		/// After the flag is stored, ShowData and RefreshPageData redraw the data so that it
		/// follows the new setting.
		/// </summary>
		private void SetAnonymise(bool bValue)
		{
			Options.Anonymise = bValue;
			ShowData();
			RefreshPageData();
		}
		
		/// <summary>
		/// Works like SetAnonymise: it stores the new grouping and then redraws.
		/// </summary>
		private void SetViewBy(ArgumentationModelViewBy armvby)
		{
			Options.ViewBy = armvby;
			ShowData();
			RefreshPageData();
		}

		/// <summary>
		/// Visibility is set through the view manager, which was given the Options setter lambda in
		/// SetUp.
		/// </summary>
		private void SetShowContent(bool bValue)
			=> m_txconvman.IsVisible = bValue;

		private void SetShowDiagram(bool bValue)
			=> m_diagvman.IsVisible = bValue;

		/// <inheritdoc />
		protected override void RefreshUI()
		{
			base.RefreshUI();
			// Properties and Delete need a selected element, the expand and collapse buttons
			// follow the tree's visibility, and new denotations need an embedded ontology.
			ArgumentationModelElement arme = GetSelectedElement();
			bbuHomeElementProperties.Enabled = (arme != null);
			bbuHomeElementDelete.Enabled = (arme != null);
			bbuViewShowExpandAll.Enabled = bbuViewShowCollapseAll.Enabled = tvElements.Visible;
			bbuInsertArgumentationNewDenotations.Enabled = (LoadedArgumentationModel.ArgumentationModel.EmbeddedOntology != null);
		}

		/// <summary>
		/// Picks a menu by the selected element's runtime type; with no selection, or a type not
		/// listed, the switch reaches default and returns without showing a menu.
		/// </summary>
		private void ShowContextMenu(Control ctl, Point pt)
		{
			ArgumentationModelElement arme = GetSelectedElement();
			ContextMenuStrip cxmu = null;
			switch (arme)
			{
				case Speaker:
					cxmu = cxmuSpeaker; break;
				case Locution:
					cxmu = cxmuLocution; break;
				case Transition:
					cxmu = cxmuTransition; break;
				case Proposition:
					cxmu = cxmuProposition; break;
				case Inference:
					cxmu = cxmuInference; break;
				case Conflict:
					cxmu = cxmuConflict; break;
				case Rephrase:
					cxmu = cxmuRephrase; break;
				case IllocutionaryForce:
					cxmu = cxmuIllocutionaryForce; break;
				default:
					return;
			}
			cxmu.Show(ctl, pt);
		}

		/// <summary>
		/// Returns the result of UiUtils.SetProperty, which gets the model's current text content,
		/// the editor's text, the editor control and the loaded dataset.
		/// </summary>
		private bool CommitTextContentChanges()
			=> UiUtils.SetProperty(LoadedArgumentationModel.ArgumentationModel.TextContent,
					txconedMain.TextContent, txconedMain, LoadedDataset);
		#endregion

		/// <inheritdoc />
		protected override void ProcessDpiScaling(DpiScaler dpisc)
		{
			// Both image lists are scaled after the base scaling, because they are passed to the
			// scaler explicitly here.
			base.ProcessDpiScaling(dpisc);
			dpisc.ScaleImageList(m_bimglsMain);
			dpisc.ScaleImageList(tabMain.ImageList);
		}

		#region Ribbon Elements

		/// <inheritdoc />
		protected override BackstageViewControl Backstage_Main => bvcMain;
		/// <inheritdoc />
		protected override BackstageViewTabItem Backstage_Properties => bvtProperties;
		/// <inheritdoc />
		protected override BackstageViewTabItem Backstage_New => bvtNew;
		/// <inheritdoc />
		protected override BackstageViewTabItem Backstage_Open => bvtOpen;
		/// <inheritdoc />
		protected override BackstageViewButtonItem Backstage_Save => bvbuSave;
		/// <inheritdoc />
		protected override BackstageViewButtonItem Backstage_SaveAll => bvbuSaveAll;
		/// <inheritdoc />
		protected override BackstageViewButtonItem Backstage_SaveAs => bvbuSaveAs;
		/// <inheritdoc />
		protected override BackstageViewTabItem Backstage_Import => bvtImport;
		/// <inheritdoc />
		protected override BackstageViewTabItem Backstage_Export => bvtExport;
		/// <inheritdoc />
		protected override BackstageViewButtonItem Backstage_Close => bvbuClose;

		/// <inheritdoc />
		protected override BarStaticItem StatusBarItem_Message => bsiMessage;
		/// <inheritdoc />
		protected override BarEditItem StatusBarItem_Progress => beiProgress;
		/// <inheritdoc />
		protected override BarStaticItem StatusBarItem_UserName => bsiUserName;
		/// <inheritdoc />
		protected override BarStaticItem StatusBarItem_IsDirty => bsiIsDirty;
		/// <inheritdoc />
		protected override BarStaticItem StatusBarItem_IsOwnerCorpusReadOnly => bsiIsReadOnly;
		#endregion
	}
}
