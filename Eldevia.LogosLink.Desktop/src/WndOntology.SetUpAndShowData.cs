/*
 * Sets up the ontology window and draws its elements as either a flat concept list or a tree.
 * SetUp fills the image lists, configures how list items and tree nodes show entities, and copies
 * the default options into Options. It then binds ribbon check items to Options through managers
 * and creates the side-panel view managers. m_bIsInitialising makes ShowData return at once until
 * SetUp clears it, so the option setters that run during setup only lay out controls. After that,
 * ShowData picks a renderer from Options.OrganiseMode and then reloads the bookmark, comment,
 * content and diagram panels and any open element property pages.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.Ontology;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop;

internal partial class WndOntology : WndDataset
{
	/// <summary>
	/// The order of steps matters here. The flag is raised before SetOrganiseMode and
	/// SetShowIdentifiers run, so their ShowData calls do nothing. It is cleared before
	/// LoadedOntology and the view managers that ShowData uses are assigned further down.
	/// </summary>
	internal void SetUp(LoadedOntology lon)
	{
		lon.OntologyWindow = this;
		m_sloc = SelectionLocus.Unknown;
		m_slocLast = SelectionLocus.Unknown;
		m_bIsInitialising = true;
		// The three loaders fill the wrapped image list, which also supplies the folder images
		// named in the tree setup below.
		m_bimglsMain = new BetterImageList(imglsMain);
		UiUtils.LoadImageList_CommonItems(m_bimglsMain);
		UiUtils.LoadImageList_TreeFolders(m_bimglsMain);
		UiUtils.LoadImageList_Ontology(m_bimglsMain);
		// The tab strip has its own image list, which also gets the Team and Analytics sets that
		// the element views do not load.
		UiUtils.LoadImageList_CommonItems(tabMain.ImageList);
		UiUtils.LoadImageList_Team(tabMain.ImageList);
		UiUtils.LoadImageList_Ontology(tabMain.ImageList);
		UiUtils.LoadImageList_Analytics(tabMain.ImageList);
		// List items are keyed by Concept.Key, and their image key is the runtime type name of the
		// concept.
		lvElements.PrepareForEntities<Concept>((Concept con) => con.Key, (Concept con) => con.GetType().Name);
		// The Key column takes a second selector, Id, besides the displayed Key.
		lvElements.SetColumnDetails(chElementKey, (Concept con) => con.Key, (Concept con) => con.Id);
		lvElements.SetColumnDetails(chElementIdentifier, (Concept con) => con.Identifier);
		// Only the Text column is set to auto width.
		lvElements.SetColumnDetails(chElementText, (Concept con) => con.SimpleText, null, bIsAutoWidth: true);
		tvElements.PrepareForFolders("TreeFolder_Closed", "TreeFolder_Open");
		tvElements.PrepareForEntities((OntologyElement one) => one.Key, GetElementText, (OntologyElement one) => one.GetType().Name);
		diagedType.SetUp(lon);
		diagedInstance.SetUp(lon);
		// Options holds the result of Copy() on the app-wide default ontology options, and every
		// Set* handler below writes into this object.
		Options = ServiceFacade.AppSettings.Settings.DefaultOntology.Copy();
		// While m_bIsInitialising is true, these two calls only position controls and toggle the
		// identifier column, because their ShowData calls return early.
		SetOrganiseMode(Options.OrganiseMode);
		SetShowIdentifiers(Options.ShowIdentifiers);
		UiUtils.LoadPopupMenuEnum<OntologyOrganiseMode>(pmuViewShowOrganise, UiUtils.OntologyOrganiseModeEnum);
		UiUtils.LoadPopupMenuEnum<OntologyViewBy>(pmuViewShowViewBy, UiUtils.OntologyViewByEnum);
		dockmanMain.ForceInitialize();
		// The manager object is not kept in a field; it is built only for what its constructor
		// does.
		new BackstageManager<LoadedOntology>(this, bvcMain, lon);
		// The getter lambda reads lon.Ontology.EmbeddedContext each time it is called, not once at
		// setup.
		new RelatedDatasetBarButtonManager(bbuHomeEmbeddedContext, DatasetKind.Context, () => lon.Ontology.EmbeddedContext, DoCreateEmbeddedContext, DoInsertEmbeddedContext, delegate
		{
			ServiceFacade.OpenEmbeddedDatasetWindow(lon.Ontology.EmbeddedContext);
		}, null, DoDeleteEmbeddedContext);
		new CheckItemSetManagerRibbon<OntologyOrganiseMode>(pmuViewShowOrganise, () => Options.OrganiseMode, SetOrganiseMode);
		m_chkismanViewBy = new CheckItemSetManagerRibbon<OntologyViewBy>(pmuViewShowViewBy, () => Options.ViewBy, SetViewBy);
		new CheckItemManager(bchkViewShowIdentifiers, () => Options.ShowIdentifiers, SetShowIdentifiers);
		new CheckItemManager(bchkViewShowInherited, () => Options.ShowInherited, SetShowInherited);
		// The panel check-item managers are kept in fields because the view managers created below
		// receive them.
		m_chkimanShowBookmarks = new CheckItemManager(bchkViewPanelsBookmarks, () => Options.ShowBookmarks, SetShowBookmarks);
		m_chkimanShowComments = new CheckItemManager(bchkViewPanelsComments, () => Options.ShowComments, SetShowComments);
		m_chkimanShowContent = new CheckItemManager(bchkViewPanelsContent, () => Options.ShowContent, SetShowContent);
		m_chkimanShowTypeDiagram = new CheckItemManager(bchkViewPanelsTypeDiagram, () => Options.ShowTypeDiagram, SetShowTypeDiagram);
		m_chkimanShowInstanceDiagram = new CheckItemManager(bchkViewPanelsInstanceDiagram, () => Options.ShowInstanceDiagram, SetShowInstanceDiagram);
		new TabPageManager(bbuViewWindowsCloseAllPages, bchkViewWindowsSplitNone, bchkViewWindowsSplitHorizontal, bchkViewWindowsSplitVertical, tabMain);
		// ShowData is live from here, yet LoadedOntology and the view managers are still assigned
		// after this line.
		m_bIsInitialising = false;
		LoadedOntology = lon;
		// The editors get GetSelectedElement as a callback, so they read the current selection
		// whenever they call it.
		bmkedMain.SetUp(LoadedOntology, GetSelectedElement);
		comedMain.SetUp(LoadedOntology, GetSelectedElement);
		txconedMain.SetUp(LoadedOntology.Ontology);
		m_bmkvman = new BookmarksViewManager(Options, dopaBookmarks, m_chkimanShowBookmarks, bmkedMain);
		m_comvman = new CommentsViewManager(Options, dopaComments, m_chkimanShowComments, comedMain);
		// The content and diagram managers get the starting flag plus a delegate that writes
		// visibility back into Options. The bookmark and comment managers take Options itself.
		m_txconvman = new TextContentViewManager(Options.ShowContent, delegate(bool bIsVisible)
		{
			Options.ShowContent = bIsVisible;
		}, dopaContent, m_chkimanShowContent, txconedMain);
		m_diagvmanType = new DiagramViewManager(Options.ShowTypeDiagram, delegate(bool bIsVisible)
		{
			Options.ShowTypeDiagram = bIsVisible;
		}, dopaTypeDiagram, m_chkimanShowTypeDiagram, diagedType);
		m_diagvmanInstance = new DiagramViewManager(Options.ShowInstanceDiagram, delegate(bool bIsVisible)
		{
			Options.ShowInstanceDiagram = bIsVisible;
		}, dopaInstanceDiagram, m_chkimanShowInstanceDiagram, diagedInstance);
		base.SetUp();
		// An embedded ontology hides Save and shows Return; a standalone ontology hides Return
		// instead.
		if (LoadedOntology.IsEmbedded)
		{
			bbuHomeOntologySave.Visibility = BarItemVisibility.Never;
		}
		else
		{
			bbuHomeOntologyReturn.Visibility = BarItemVisibility.Never;
		}
		ShowIsOwnerCorpusReadOnly();
	}

	/// <summary>
	/// Any text in the quick-find box, even a single character, counts as filtered.
	/// </summary>
	internal override bool IsFiltered => txQuickFind.Text.Length > 0;

	internal LoadedOntology LoadedOntology { get; private set; }

	internal override LoadedDataset LoadedDataset => LoadedOntology;

	internal override void RefreshSettings()
	{
		base.RefreshSettings();
		// The content editor refreshes its options after the base class has refreshed the shared
		// settings.
		txconedMain.RefreshOptions();
	}

	/// <summary>
	/// Each call builds a new page. It closes the backstage when the page triggers an operation and
	/// redraws the ribbon state when a property changes.
	/// </summary>
	internal override PageDatasetProperties GetPageDatasetProperties()
	{
		PageOntologyProperties pageOntologyProperties = new PageOntologyProperties();
		pageOntologyProperties.SetUp(LoadedOntology);
		pageOntologyProperties.OperationTriggered += delegate
		{
			Backstage_Main.Close();
		};
		pageOntologyProperties.PropertyChanged += delegate
		{
			RefreshUI();
		};
		return pageOntologyProperties;
	}

	/// <summary>
	/// The import and export pages follow the same pattern without the property-change hook.
	/// </summary>
	internal override PageDatasetImport GetPageDatasetImport()
	{
		PageOntologyImport pageOntologyImport = new PageOntologyImport();
		pageOntologyImport.SetUp(LoadedOntology);
		pageOntologyImport.OperationTriggered += delegate
		{
			Backstage_Main.Close();
		};
		return pageOntologyImport;
	}

	internal override PageDatasetExport GetPageDatasetExport()
	{
		PageOntologyExport pageOntologyExport = new PageOntologyExport();
		pageOntologyExport.SetUp(LoadedOntology);
		pageOntologyExport.OperationTriggered += delegate
		{
			Backstage_Main.Close();
		};
		return pageOntologyExport;
	}

	/// <summary>
	/// In AsList mode the list is laid out under the quick-find box. It takes the box's Left and
	/// Width, and its Top is the box's Bottom plus its top margin. Its Height fills the rest of the
	/// parent's client area less both margins. For example, with the box bottom at 30, margins of 3
	/// and a client height of 400, Top is 33 and Height is 364. The ByKind and AsHierarchy modes
	/// share the tree view.
	/// </summary>
	private void SetOrganiseMode(OntologyOrganiseMode onom)
	{
		Options.OrganiseMode = onom;
		switch (Options.OrganiseMode)
		{
		case OntologyOrganiseMode.AsList:
		{
			Control control2 = lvElements;
			Control control = tvElements;
			control2.Left = txQuickFind.Left;
			control2.Width = txQuickFind.Width;
			control2.Top = txQuickFind.Bottom + control2.Margin.Top;
			control2.Height = control2.Parent.ClientSize.Height - txQuickFind.Bottom - control2.Margin.Top - control2.Margin.Bottom;
			control2.Visible = true;
			control.Visible = false;
			break;
		}
		case OntologyOrganiseMode.ByKind:
		case OntologyOrganiseMode.AsHierarchy:
		{
			Control control = lvElements;
			Control control2 = tvElements;
			control2.Left = txQuickFind.Left;
			control2.Width = txQuickFind.Width;
			control2.Top = txQuickFind.Bottom + control2.Margin.Top;
			control2.Height = control2.Parent.ClientSize.Height - txQuickFind.Bottom - control2.Margin.Top - control2.Margin.Bottom;
			control2.Visible = true;
			control.Visible = false;
			break;
		}
		default:
			// An unknown mode throws before ShowData runs, but Options.OrganiseMode has already
			// been set to it.
			throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("ontology organise mode", Options.OrganiseMode);
		}
		ShowData();
	}

	/// <summary>
	/// These setters store the option, redraw the element view, then refresh the open pages.
	/// </summary>
	private void SetViewBy(OntologyViewBy onvby)
	{
		Options.ViewBy = onvby;
		ShowData();
		RefreshPageData();
	}

	private void SetShowIdentifiers(bool bValue)
	{
		Options.ShowIdentifiers = bValue;
		if (Options.ShowIdentifiers)
		{
			// The column is shown or hidden before the redraw, so the list redraws with the new
			// column set.
			lvElements.ShowColumn(chElementIdentifier);
		}
		else
		{
			lvElements.HideColumn(chElementIdentifier);
		}
		ShowData();
		RefreshPageData();
	}

	private void SetShowInherited(bool bValue)
	{
		Options.ShowInherited = bValue;
		ShowData();
		RefreshPageData();
	}

	private void SetShowContent(bool bValue)
	{
		// The panel setters only toggle the manager. The manager's own delegate then records the
		// visibility in Options.
		m_txconvman.IsVisible = bValue;
	}

	private void SetShowTypeDiagram(bool bValue)
	{
		m_diagvmanType.IsVisible = bValue;
	}

	private void SetShowInstanceDiagram(bool bValue)
	{
		m_diagvmanInstance.IsVisible = bValue;
	}

	protected override void RefreshUI()
	{
		base.RefreshUI();
		OntologyElement selectedElement = GetSelectedElement();
		// The element commands need a selection. Extract needs EmbeddedOwnerInfo. The expand and
		// collapse commands follow the tree's visibility, so they are off in AsList mode.
		bbuHomeElementProperties.Enabled = selectedElement != null;
		bbuHomeElementDelete.Enabled = selectedElement != null;
		bbuHomeOperationsExtract.Enabled = LoadedOntology.Ontology.EmbeddedOwnerInfo != null;
		bbuViewShowExpandAll.Enabled = bbuViewShowGroupsOnly.Enabled = bbuViewShowCollapseAll.Enabled = tvElements.Visible;
	}

	private void ShowContextMenu(Control ctl, Point pt)
	{
		// The menu is chosen by the runtime type of the selected element. A null selection or any
		// other type gets no menu, and the null-conditional call then skips Show.
		ContextMenuStrip show = GetSelectedElement() switch
		{
			Category => cxmuCategory, 
			Atom => cxmuAtom, 
			Property => cxmuProperty, 
			Connection => cxmuConnection, 
			Association => cxmuAssociation, 
			Value => cxmuValue, 
			Reference => cxmuReference, 
			Link => cxmuLink, 
			_ => null, 
		};
		show?.Show(ctl, pt);
	}

	private bool CommitTextContentChanges()
	{
		// Returns the result of UiUtils.SetProperty, which receives the editor's text content, the
		// ontology's current text content, the editor and the dataset.
		return UiUtils.SetProperty(LoadedOntology.Ontology.TextContent, txconedMain.TextContent, txconedMain, LoadedDataset);
	}

	protected override void ProcessDpiScaling(DpiScaler dpisc)
	{
		base.ProcessDpiScaling(dpisc);
		// Both image lists and the list view are rescaled after the base scaling.
		dpisc.ScaleImageList(m_bimglsMain);
		dpisc.ScaleImageList(tabMain.ImageList);
		dpisc.ScaleListView(lvElements);
	}

	/// <summary>
	/// These overrides hand the base window this window's backstage items and status bar items.
	/// </summary>
	protected override BackstageViewControl Backstage_Main => bvcMain;

	protected override BackstageViewTabItem Backstage_Properties => bvtProperties;

	protected override BackstageViewTabItem Backstage_New => bvtNew;

	protected override BackstageViewTabItem Backstage_Open => bvtOpen;

	protected override BackstageViewButtonItem Backstage_Save => bvbuSave;

	protected override BackstageViewButtonItem Backstage_SaveAll => bvbuSaveAll;

	protected override BackstageViewButtonItem Backstage_SaveAs => bvbuSaveAs;

	protected override BackstageViewTabItem Backstage_Import => bvtImport;

	protected override BackstageViewTabItem Backstage_Export => bvtExport;

	protected override BackstageViewButtonItem Backstage_Close => bvbuClose;

	protected override BarStaticItem StatusBarItem_Message => bsiMessage;

	protected override BarEditItem StatusBarItem_Progress => beiProgress;

	protected override BarStaticItem StatusBarItem_UserName => bsiUserName;

	protected override BarStaticItem StatusBarItem_IsDirty => bsiIsDirty;

	protected override BarStaticItem StatusBarItem_IsOwnerCorpusReadOnly => bsiIsReadOnly;

	protected internal override void ShowData()
	{
		// The flag keeps this from rendering while SetUp is still running.
		if (m_bIsInitialising)
		{
			return;
		}
		// traceKey links this request log entry to the success entry at the end. With no logger
		// both calls are skipped and traceKey is null.
		int? traceKey = ServiceFacade.Logger?.MayLogTaggedMessageRequest("UI_ReportShowData", "WndOntology", "ShowData", string.Empty, LoadedDataset.Dataset.Session.Identifier);
		BeginLongOperation("Showing data...");
		switch (Options.OrganiseMode)
		{
		case OntologyOrganiseMode.AsList:
			ShowData_AsList();
			break;
		case OntologyOrganiseMode.ByKind:
			ShowData_ByKind();
			break;
		case OntologyOrganiseMode.AsHierarchy:
			ShowData_AsHierarchy();
			break;
		default:
			// This throw comes after BeginLongOperation, so EndLongOperation, base.ShowData and
			// the success log are skipped when it happens.
			throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("ontology organise mode", Options.OrganiseMode);
		}
		m_bmkvman.Show();
		m_comvman.Show();
		m_txconvman.Show();
		m_diagvmanType.Reload();
		m_diagvmanInstance.Reload();
		// Every open element property page is formatted again for highlights after the redraw.
		Pages.Values.OfType<PageOntologyElementProperties>().ForEach(FormatTabPageForHighlights);
		ShowSelectedElementInTypeDiagram();
		ShowSelectedElementInInstanceDiagram();
		EndLongOperation();
		base.ShowData();
		ServiceFacade.Logger?.MayLogTaggedMessageSuccess("UI_ReportShowData", "WndOntology", "ShowData", string.Empty, LoadedDataset.Dataset.Session.Identifier, null, traceKey);
	}

	private void ShowData_AsList()
	{
		// The selection is captured before the list is cleared and restored after EndUpdate, so
		// items filtered out no longer stay selected.
		IEnumerable<Concept> selectedElements_List = GetSelectedElements_List();
		string strQuickFind = txQuickFind.Text;
		lvElements.BeginUpdate();
		lvElements.ClearEntities();
		lvElements.SortBy(GetColumnFromViewBy(Options.ViewBy));
		IEnumerable<Concept> cons = LoadedOntology.Ontology.Concepts;
		if (strQuickFind.Length > 0)
		{
			// Matching is deferred: the Where runs only when AddEntities enumerates the sequence,
			// using the quick-find text captured above.
			cons = cons.Where((Concept con) => con.MatchesText(strQuickFind, false, false));
		}
		cons = UiUtils.SortConcepts(cons, Options.ViewBy);
		IEnumerable<ListViewItem> lvis = lvElements.AddEntities(cons);
		// Highlight formatting is applied only while the toggle is checked. Each item's Tag is
		// cast back to its Concept.
		if (bchkViewHighlightsToggle.Checked)
		{
			lvis.ForEach(delegate(ListViewItem lvi)
			{
				FormatListViewItemForHighlights(lvi, (Concept)lvi.Tag);
			});
		}
		lvElements.EndUpdate();
		SetSelectedElements_List(selectedElements_List);
	}

	private void ShowData_ByKind()
	{
		// Only the single selected tree element is kept and restored, unlike the multi-selection
		// kept in list mode.
		OntologyElement selectedElement_Tree = GetSelectedElement_Tree();
		string strQuickFind = txQuickFind.Text;
		tvElements.BeginUpdate();
		tvElements.ClearNodes();
		// m_tvim is cleared together with the nodes, so its element-to-node entries stay in step
		// with the rebuilt tree.
		m_tvim.ClearItems();
		TreeNode tnoCategories = tvElements.AddFolder("Categories", "Categories");
		TreeNode tnoAtoms = tvElements.AddFolder("Atoms", "Atoms");
		IEnumerable<Category> cas = LoadedOntology.Ontology.Categories;
		IEnumerable<Atom> ats = LoadedOntology.Ontology.Atoms;
		// The filter applies level by level. A category that does not match is left out along with
		// all its children, even children that would match on their own.
		if (strQuickFind.Length > 0)
		{
			cas = cas.Where((Category ca) => ca.MatchesText(strQuickFind, false, false));
			ats = ats.Where((Atom at) => at.MatchesText(strQuickFind, false, false));
		}
		cas = UiUtils.SortCategories(cas, Options.ViewBy);
		ats = UiUtils.SortAtoms(ats, Options.ViewBy);
		foreach (Category item in cas)
		{
			ShowData_ByKind_Category(item, tnoCategories, strQuickFind);
		}
		foreach (Atom item2 in ats)
		{
			ShowData_ByKind_Atom(item2, tnoAtoms, strQuickFind);
		}
		tvElements.EndUpdate();
		// Both folders are expanded after EndUpdate, so they show open even when they have no
		// children.
		tnoCategories.Expand();
		tnoAtoms.Expand();
		SetSelectedElement_Tree(selectedElement_Tree);
	}

	/// <summary>
	/// Adds the category node and registers it in m_tvim. It then adds values, references,
	/// properties and connections beneath it, in that order, each filtered and sorted separately.
	/// ShowInherited chooses between the All and Owned collections. The last argument is true only
	/// for members owned by this category, compared through OwnerEntity or OwnerCategory, so the
	/// child methods can tell inherited members apart.
	/// </summary>
	private void ShowData_ByKind_Category(Category ca, TreeNode tnoParent, string strQuickFind)
	{
		TreeNode item = tvElements.AddEntity(ca, tnoParent);
		m_tvim.AddItem(ca, item);
		if (bchkViewHighlightsToggle.Checked)
		{
			FormatTreeNodeForHighlights(item, ca);
		}
		IEnumerable<Value> values = (Options.ShowInherited ? ca.AllValues : ca.OwnedValues);
		if (strQuickFind.Length > 0)
		{
			values = values.Where((Value va) => va.MatchesText(strQuickFind, false, false));
		}
		values = UiUtils.SortValues(values, Options.ViewBy);
		foreach (Value item2 in values)
		{
			ShowData_ByKind_Value(item2, item, item2.OwnerEntity == ca);
		}
		IEnumerable<Reference> references = (Options.ShowInherited ? ca.AllReferences : ca.OwnedReferences);
		if (strQuickFind.Length > 0)
		{
			references = references.Where((Reference cn) => cn.MatchesText(strQuickFind, false, false));
		}
		references = UiUtils.SortReferences(references, Options.ViewBy);
		foreach (Reference item3 in references)
		{
			ShowData_ByKind_Reference(item3, item, item3.OwnerEntity == ca);
		}
		IEnumerable<Property> properties = (Options.ShowInherited ? ca.AllProperties : ca.OwnedProperties);
		if (strQuickFind.Length > 0)
		{
			properties = properties.Where((Property py) => py.MatchesText(strQuickFind, false, false));
		}
		properties = UiUtils.SortProperties(properties, Options.ViewBy);
		foreach (Property item4 in properties)
		{
			ShowData_ByKind_Property(item4, item, item4.OwnerCategory == ca);
		}
		IEnumerable<Connection> connections = (Options.ShowInherited ? ca.AllConnections : ca.OwnedConnections);
		if (strQuickFind.Length > 0)
		{
			connections = connections.Where((Connection cn) => cn.MatchesText(strQuickFind, false, false));
		}
		connections = UiUtils.SortConnections(connections, Options.ViewBy);
		foreach (Connection item5 in connections)
		{
			ShowData_ByKind_Connection(item5, item, item5.OwnerCategory == ca);
		}
	}
}
