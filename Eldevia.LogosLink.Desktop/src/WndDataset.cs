using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;


namespace Eldevia.LogosLink.Desktop
{
  /// <summary>
  /// Base class of dataset windows that may contain sub datasets. Derivors 
  /// are <see cref="WndCorpus"/> and <see cref="WndElement{T}"/>.
  /// </summary>
  // id="UWNDDATASET"
  internal class WndDataset : WndBase
  {
    protected bool m_bIsInitialising;  // id="UWNDDATASET_MIS"
    protected Managers.BookmarksViewManager m_bmkvman;  // id="UWNDDATASET_MBVM"
    protected Managers.CommentsViewManager m_comvman;  // id="UWNDDATASET_MCVM"

    private System.ComponentModel.IContainer components;
    protected ImageList imglsMain;

    internal ConceptFilter ConceptFilter { get; } = new ConceptFilter();

    internal WndDataset()
    {
      // id="UWNDDATASET_CTR"

      InitializeComponent();
    }

    internal override void SetUp()
    {
      m_bIsInitialising = false;

      // An embedded dataset is saved through its owner, so its own save commands are disabled and
      // Close returns to the owner.
      if (LoadedDataset.IsEmbedded) {  // id="UWNDDATASET_SUP_1"
        this.Backstage_Save.Enabled = false;
        this.Backstage_SaveAll.Enabled = false;
        this.Backstage_SaveAs.Enabled = false;

        this.Backstage_Close.Caption = "Return to Owner";
      }

      // Progress events from the dataset are shown in this window's progress display.
      LoadedDataset.Dataset.Progress += Dataset_Progress;  // id="UWNDDATASET_SUP_2"
      LoadedDataset.Dataset.ProgressDone += Dataset_ProgressDone;
      FormClosed += WndDataset_FormClosed;

      base.SetUp();

      // Runs last, after base.SetUp, so the first RefreshUI fills the title and dirty status of a
      // fully set-up window.
      ShowData();  // id="UWNDDATASET_SUP_3"
    }

    /// <summary>
    /// Gets a string that serves as tool tips and as a means to identify the
    /// window via its taskbar button.
    /// </summary>
    // id="UWNDDATASET_GTI"
    internal override string Title
    {
      get {
        // Builds "Name (Owner: Key Text) - Kind". For dataset "A" embedded in "B" at element key
        // "E1" with text "x", the result is "A (B: E1 x) - " followed by the kind text. The
        // provider part is added only for a dataset that is not embedded.
        string strResult = LoadedDataset.Dataset.Name;
        
        if (LoadedDataset.IsEmbedded) {
          strResult += " (" + LoadedDataset.Dataset.EmbeddedOwnerInfo.OwnerDataset.Name;

          if (LoadedDataset.Dataset.EmbeddedOwnerInfo.OwnerElement != null)
            strResult += ": " + LoadedDataset.Dataset.EmbeddedOwnerInfo.OwnerElement.Key + " " + LoadedDataset.Dataset.EmbeddedOwnerInfo.OwnerElement.SimpleText;

          strResult += ")";
        } else if (LoadedDataset.Provider != null) {
          strResult += " (" + LoadedDataset.Provider.ProviderDatasetName;

          if (LoadedDataset.Provider.ProviderElementName != null)
            strResult += ": " + LoadedDataset.Provider.ProviderElementId + " " + LoadedDataset.Provider.ProviderElementName;

          strResult += ")";
        }

        strResult += " - " + Common.BetterEnums.DatasetKindEnum.AllItems[LoadedDataset.Dataset.Kind].Text;

        return strResult;
      }
    }

    /// <summary>
    /// Gets the information, whether the data of the underlying dataset are 
    /// filtered by the <see cref="ConceptFilter"/>.
    /// </summary>
    internal virtual bool IsFiltered  // id="UWNDDATASET_FIL"
    {
      get { return false; }
    }

    /// <summary>
    /// Wraps the loaded dataset. The reference member m_ds is only available
    /// for this window if the class derives from <see cref="WndLoadedDataset{T}"/>.
    /// </summary>
    internal virtual LoadedDataset LoadedDataset {  // id="UWNDDATASET_LDS"
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    /// <summary>
    /// Gets the dataset window for the owner dataset in case the dataset has an
    /// owner, otherwise <strong>null</strong>.
    /// </summary>
    internal WndDataset OwnerDatasetWindow
    {  // id="UWNDDATASET_ODS"
      get {
        if (LoadedDataset.Dataset.EmbeddedOwnerInfo != null)
          return UiUtils.GetDatasetWindow(LoadedDataset.Dataset.EmbeddedOwnerInfo.OwnerDataset);
        else if (LoadedDataset.Provider != null)
          return UiUtils.DatasetWindows.FirstOrDefault(wnd => (Common.IDatasetProvider)wnd.LoadedDataset.Dataset == LoadedDataset.Provider);
        else
          return null;
      }
    }

    /// <summary>
    /// Closes the window as a soft close.
    /// </summary>
    internal void CloseSoft()
    {  // id="UWNDDATASET_CLS"
      // Set before Close so the closing handlers can tell a soft close from a normal one.
      IsSoftClose = true;
      Close();
    }

    /// <summary>
    /// Displays a report page showing the title followed by the messages in an
    /// <see cref="Pages.PageReport"/> tab page.
    /// </summary>
    /// <param name="strTitle">The title of the report.</param>
    /// <param name="strsMessages">The messages, one per line.</param>
    internal void ShowErrorMessages(string strTitle, IEnumerable<string> strsMessages)
    {  // id="UWNDDATASET_SET"
      // The title is repeated at the top of the report, then a blank line. For title "T" and
      // messages "a" and "b" the content is "T", empty line, "a", "b".
      string strMessage = strTitle + Environment.NewLine + Environment.NewLine +
                          strsMessages.MakeList(Environment.NewLine);
      DoShowReportPage(strTitle, "ErrorMessages", strMessage);
    }

    internal virtual Pages.PageDatasetProperties GetPageDatasetProperties()
    {  // id="UWNDDATASET_TDP"
      throw ExceptionUtils.NewNotImplementedException_Derived();
    }

    internal virtual Pages.PageDatasetSharing GetPageDatasetSharing()
    {  // id="UWNDDATASET_TDS"
      throw ExceptionUtils.NewNotImplementedException_Derived();
    }

    internal virtual Pages.PageDatasetImport GetPageDatasetImport()
    {  // id="UWNDDATASET_TDI"
      throw ExceptionUtils.NewNotImplementedException_Derived();
    }

    internal virtual Pages.PageDatasetExport GetPageDatasetExport()
    {  // id="UWNDDATASET_TDE"
      throw ExceptionUtils.NewNotImplementedException_Derived();
    }


    protected void SetShowBookmarks(bool bValue)
    {  // id="UWNDDATASET_SSBK"
      m_bmkvman.IsVisible = bValue;
    }

    protected void SetShowComments(bool bValue)
    {  // id="UWNDDATASET_SSCM"
      m_comvman.IsVisible = bValue;
    }

    protected void LoadLayout(DockManager dockman, string strLayout)
    {  // id="UWNDDATASET_LAY"
    }

    protected string SaveLayout(DockManager dockman)
    {  // id="UWNDDATASET_SAY"
      return "";
    }

    /// <summary>
    /// <see cref="WndCorpus.TabProperties"/> and <see cref="WndElement{T}.TabProperties"/> return wrapped references.
    /// </summary>
    protected virtual BackstageViewTabItem Backstage_Properties
    {
      // id="UWNDDATASET_MTP"
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    protected virtual BackstageViewButtonItem Backstage_Save
    {
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    protected virtual BackstageViewButtonItem Backstage_SaveAll
    {
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    protected virtual BackstageViewButtonItem Backstage_SaveAs
    {
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    protected virtual BackstageViewTabItem Backstage_Sharing
    {
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    protected virtual BackstageViewTabItem Backstage_Import
    {
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    protected virtual BackstageViewTabItem Backstage_Export
    {
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    protected virtual BackstageViewButtonItem Backstage_Close
    {
      // id="UWNDDATASET_MBC"
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    protected virtual BarStaticItem StatusBarItem_IsDirty
    {
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    protected virtual BarStaticItem StatusBarItem_IsOwnerCorpusReadOnly
    {
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    protected override void RefreshUI()
    {
      base.RefreshUI();

      ShowTitle();  // id="UWNDDATASET_RUI_1"
      ShowIsDirty();
    }

    internal override void RefreshSettings()
    {
      base.RefreshSettings();

      // id="UWNDDATASET_DSG"
      Pages.Values.ForEach(pa => pa.RefreshSettings());
    }

    protected internal bool CheckCanSave()
    {  // id="UWNDDATASET_SAV_1"
      // Callers must stop saving when this returns false; the user has already been told why.
      if (LoadedDataset.IsOwnerCorpusReadOnly) {  // id="UWNDDATASET_SAV_2"
        CommonDialogs.ShowDlgExclamation(Title, "This dataset cannot be saved because it belongs to a corpus that is open in read-only mode.\n" +
                                                "Please close this dataset, switch the corpus to read-write mode, and re-open this dataset to make changes.");
        return false;
      }

      return true;
    }

    protected override void ProcessDpiScaling(DpiScaler dpisc)
    {
      // The message is passed as a delegate, so the text is built only when the logger invokes it.
      ServiceFacade.Logger?.MayLogTaggedMessageInformation("UI_ReportEnvironment", GetType().Name, nameof(ProcessDpiScaling), Title, LoadedDataset.Dataset.Session.Identifier,
                                                           () => $"PreviousScaling = {dpisc.PreviousScaling}, NewScaling = {dpisc.NewScaling}, TransformScaling = {dpisc.TransformScaling}");
    }

    /// <summary>
    /// Gets a read-only dictionary with the available dataset pages, where the 
    /// key is the <see cref="PageDatasetTab.Key"/> property and the value is 
    /// the page.
    /// </summary>
    // id="UWNDDATASET_GPS"
    protected internal virtual IReadOnlyDictionary<string, Pages.PageDatasetTab> Pages
    {
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    /// <summary>
    /// Gets the currently displayed page of the primary result tab view. If 
    /// <see cref="IsPagePaneSplit"/> is set, the primary tab view is displayed
    /// in the upper pane. If <see cref="IsPagePaneSplit"/> is not set, the
    /// view is augmented "on top" of the report tab view, the primary tabs are 
    /// displayed first.
    /// </summary>
    protected internal virtual Pages.PageDatasetTab ActivePage
    {  // id="UWNDDATASET_GAP"
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    /// <summary>
    /// Gets a read-only dictionary with the currently available element
    /// pages, where the key of the records is the <see cref="Common.Item.Key"/>
    /// property. Element pages are used to go to an <see cref="Common.Element"/>
    /// by setting/resetting the <see cref="Common.ConceptElementThing.IsFlagged"/>
    /// attribute and eventually by synchronising the <see cref="PageElementProperties.Element"/>
    /// with another element.
    /// </summary>
    protected internal virtual IReadOnlyDictionary<string, Pages.PageElementProperties> ElementPages
    {  // id="UWNDDATASET_GEP"
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }
    
    /// <summary>
    /// Gets whether the result pane is split into an upper pane for the 
    /// dataset pages and a lower pane for the report pages.
    /// </summary>
    protected internal virtual bool IsPagePaneSplit
    {  // id="UWNDDATASET_GIS"
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    /// <summary>
    /// Generically adds a page to the correct <see cref="XtraTabbedMdiManager"/>.
    /// </summary>
    protected virtual void AddPage(Basics.WinForms.Controls.BetterTabPageContent pa, bool bUseSecondaryPanel)
    {  // id="UWNDDATASET_ADP"
      throw ExceptionUtils.NewNotImplementedException_Derived();
    }

    /// <summary>
    /// Generically activates a page in the correct <see cref="XtraTabbedMdiManager"/>.
    /// </summary>
    protected virtual bool SetActivePage(string strKey)
    {  // id="UWNDDATASET_AVP"
      throw ExceptionUtils.NewNotImplementedException_Derived();
    }

    /// <summary>
    /// Shows the data of the records that reside in the generic datasets of 
    /// the underlying <see cref="LoadedDataset"/>.
    /// </summary>
    protected internal virtual void ShowData()
    {  // id="UWNDDATASET_STD"
      RefreshUI();
    }

    /// <summary>
    /// Shows the <see cref="Title"/> followed by the product name.
    /// </summary>
    protected override void ShowTitle()
    {
      Text = Title + " - " + Application.ProductName;
    }

    /// <summary>
    /// Shows a <strong>Dirty</strong> status bar panel item if the dataset has 
    /// unsaved changes.
    /// </summary>
    protected internal void ShowIsDirty()
    {
      if (LoadedDataset.IsDirty) {
        StatusBarItem_IsDirty.Caption = "Changed";
        StatusBarItem_IsDirty.ImageOptions.Image = Properties.Resources.Dirty;
      } else {
        // The clean state still sets an image, so the status item keeps its place and size.
        StatusBarItem_IsDirty.Caption = string.Empty;
        StatusBarItem_IsDirty.ImageOptions.Image = Properties.Resources.NotDirty;
      }
    }

    /// <summary>
    /// Shows the read-only state of the corpus the dataset underlying
    /// the dataset belongs to.
    /// </summary>
    protected void ShowIsOwnerCorpusReadOnly()
    {  // id="UWNDDATASET_SDR"
      // Caption and image both follow the same read-only flag, so they always agree.
      StatusBarItem_IsOwnerCorpusReadOnly.Caption = CorpusEngine.BetterEnums.AccessModeEnum.AllItems[LoadedDataset.IsOwnerCorpusReadOnly ? CorpusEngine.AccessMode.ReadOnly : CorpusEngine.AccessMode.ReadWrite].Text;
      StatusBarItem_IsOwnerCorpusReadOnly.ImageOptions.Image = LoadedDataset.IsOwnerCorpusReadOnly ? Properties.Resources.ReadOnly : Properties.Resources.ReadWrite;
    }

    /// <summary>
    /// Seeks an <see cref="Pages.PageElementProperties"/> page for the element
    /// with the given id. If found, the element <see cref="Pages.PageElementProperties"/>
    /// displays the element, otherwise nothing.
    /// </summary>
    /// <param name="iElementId">The element id; it may be <see langword="null"/>
    /// in which case nothing happens.</param>
    protected internal virtual void ShowElement(int? iElementId)
    {  // id="UWNDDATASET_SHE"
      ExceptionUtils.NewNotImplementedException_Derived();
    }

    /// <summary>
    /// Shows the element <paramref name="e"/> in the corresponding
    /// <see cref="Pages.PageElementProperties"/> tab.
    /// </summary>
    protected internal virtual void SyncElement(Common.Element e)
    {  // id="UWNDDATASET_SYE"
      ExceptionUtils.NewNotImplementedException_Derived();
    }


    protected void MayShowCopyMessages(string strTitle, string strInformation, IReadOnlyList<Common.CopyMessage> msgs)
    {  // id="UWNDDATASET_SCM"
      // An empty list opens no page.
      if (msgs.Count == 0)
        return;

      Pages.PageCopyMessageList pa = new Pages.PageCopyMessageList();

      pa.SetUp(LoadedDataset, strTitle, strInformation, msgs);
      pa.NavRequested += (_, e) => NavigateToMessageElement(e.Dataset, e.Element);
      pa.SyncRequested += (_, e) => SyncElement(e.Element);

      // Each new page is scaled to the window's current DeviceDpi before it is added.
      DpiScaler dpisc = new DpiScaler(0, DeviceDpi);

      pa.ProcessDpiScaling(dpisc);
      // Goes to the secondary pane only if the setting asks for it and the pane is split.
      // Otherwise the page opens in the primary view.
      AddPage(pa, ServiceFacade.AppSettings.Settings.PageDisplay.OpenOnSecondaryResults && IsPagePaneSplit);
    }

    private static void NavigateToMessageElement(Common.Dataset ds, Common.Element e)
    {  // id="UWNDDATASET_NAV"
      // Messages from a team go to the window of the dataset that owns the team instead of opening
      // a window for the team itself.
      if (ds is TeamEngine.Team team) {
        UiUtils.GetDatasetWindow(team.EmbeddedOwnerInfo.OwnerDataset).Activate();
      } else {
        // Called on the LoadedDataset type, because this method is static and has no window of its
        // own. A null element passes a null id, so the window opens without going to an element.
        ServiceFacade.OpenDependentStandAloneDatasetWindow(LoadedDataset.FromEmbedded(ds, false), e?.Id);
      }
    }

    internal virtual void RefreshPageData()
    {  // id="UWNDDATASET_RXA"
      // Reloads the data of every page, including the ones that are not visible.
      Pages.Values.ForEach(pa => pa.ShowData());
    }

    internal virtual void RefreshAnalyserEnvironment()
    {  // id="UWNDDATASET_RAY"
      // Only analyser pages depend on the analyser environment, so only they are prepared again.
      Pages.Values.OfType<Pages.PageAnalyser>().ForEach(pa => pa.RePrepare());
    }

    protected static string GetContextFilenameForInsert()
    {  // id="UWNDDATASET_FCI"
      BetterOpenFileDialog dlg = new BetterOpenFileDialog
      {
        Title = "Insert Context",
        Multiselect = false,
        InitialDirectory = ServiceFacade.AppSettings.Settings.DefaultDirectory.ForDatasets
      };

      dlg.AddFilterItem("*.llx", "Contexts");

      // Returns an empty string when the user cancels, so callers must check for it before
      // inserting.
      if (!dlg.ShowDialog())
        return string.Empty;

      return dlg.SelectedFileName;
    }

    protected static string GetOntologyFilenameForInsert()
    {  // id="UWNDDATASET_FOI"
      BetterOpenFileDialog dlg = new BetterOpenFileDialog
      {
        Title = "Insert Ontology",
        Multiselect = false,
        InitialDirectory = ServiceFacade.AppSettings.Settings.DefaultDirectory.ForDatasets
      };

      dlg.AddFilterItem("*.llo", "Ontologies");

      if (!dlg.ShowDialog())
        return string.Empty;

      return dlg.SelectedFileName;
    }

    protected static string GetArgumentationModelFilenameForInsert()
    {  // id="UWNDDATASET_FMI"
      BetterOpenFileDialog dlg = new BetterOpenFileDialog
      {
        Title = "Insert Argumentation Model",
        Multiselect = false,
        InitialDirectory = ServiceFacade.AppSettings.Settings.DefaultDirectory.ForDatasets
      };

      dlg.AddFilterItem("*.lla", "Argumentation Models");

      if (!dlg.ShowDialog())
        return string.Empty;

      return dlg.SelectedFileName;
    }

    protected static string GetQuestionSetFilenameForInsert()
    {  // id="UWNDDATASET_FQI"
      BetterOpenFileDialog dlg = new BetterOpenFileDialog
      {
        Title = "Insert Question Set",
        Multiselect = false,
        InitialDirectory = ServiceFacade.AppSettings.Settings.DefaultDirectory.ForDatasets
      };

      dlg.AddFilterItem("*.llq", "Question Sets");

      if (!dlg.ShowDialog())
        return string.Empty;

      return dlg.SelectedFileName;
    }

    /// <summary>
    /// Closes this window first, then walks up the owner chain until it finds a dataset that has an
    /// open window, and activates that one.
    /// </summary>
    protected void DoReturnToOwner()
    {  // id="UWNDDATASET_RTO"
      // close current
      Close();

      // set up
      Common.Dataset dsOwner = LoadedDataset.Dataset.EmbeddedOwnerInfo.OwnerDataset;
      Common.Dataset? dsToOpen = dsOwner;

      // if owner is not open, try grand-owner
      while (UiUtils.DatasetWindows.FirstOrDefault(wnd => wnd.LoadedDataset.Dataset == dsToOpen) == null)
        dsToOpen = dsToOpen.EmbeddedOwnerInfo.OwnerDataset;

      // show the "highest open" owner dataset wnd
      UiUtils.ActivateDatasetWindow(dsToOpen);
    }

    protected void DoShowTeamManagement(bool bAllowPropagate)
    {  // id="UWNDDATASET_DTM"
      // activate existing if already open
      if (SetActivePage("(Analysts)"))
        return;

      Pages.Team.PageTeamManagement pa = new Pages.Team.PageTeamManagement();

      pa.SetUp(LoadedDataset, Team, bAllowPropagate);
      // Team changes can alter the title and dirty state, so the whole UI is refreshed.
      pa.DataChanged += (_, _) => RefreshUI();
      pa.PropagateTeamRequested += (_, _) => DoPropagateTeam();

      DpiScaler dpisc = new DpiScaler(0, DeviceDpi);

      pa.ProcessDpiScaling(dpisc);
      // The team management page always opens in the primary view.
      AddPage(pa, false);
    }

    protected virtual void DoPropagateTeam()
    {  // id="UWNDDATASET_PPT"
      throw ExceptionUtils.NewNotImplementedException_Derived();
    }

    protected void DoShowReportPage(string strTitle, string strImageKey, string strContent)
    {  // id="UWNDDATASET_RPG"
      Pages.PageReport pa = new Pages.PageReport();
      pa.SetUp(LoadedDataset, strTitle, strImageKey, strContent);

      DpiScaler dpisc = new DpiScaler(0, DeviceDpi);

      pa.ProcessDpiScaling(dpisc);
      // Reports follow their own secondary-pane setting, separate from the one used for results.
      AddPage(pa, ServiceFacade.AppSettings.Settings.PageDisplay.OpenOnSecondaryReports && IsPagePaneSplit);
    }

    protected void DoShowValidationResultsPage<T>(IReadOnlyList<Common.DatasetValidationResult<T>> dsvrs)
      where T : Common.Element
    {  // id="UWNDDATASET_DSR"
      Pages.PageValidationResults pa = new Pages.PageValidationResults();
      pa.SetUp<T>(LoadedDataset, dsvrs);

      pa.NavRequested += (_, e) => ShowElement(e.Element.Id);
      pa.SyncRequested += (_, e) => SyncElement(e.Element);

      DpiScaler dpisc = new DpiScaler(0, DeviceDpi);

      pa.ProcessDpiScaling(dpisc);
      AddPage(pa, ServiceFacade.AppSettings.Settings.PageDisplay.OpenOnSecondaryResults && IsPagePaneSplit);
    }

    protected void DoManageHighlights<T>(List<Highlight<T>> his)
      where T : Enum
    {  // id="UWNDDATASET_DHL"
      Dialogs.Highlights.DlgHighlights<T> dlg = new Dialogs.Highlights.DlgHighlights<T>();

      dlg.SetUp((Basics.DataTypes.BetterEnumType<T>)ServiceFacade.GetBetterEnumTypeForKindType<T>(), his);

      // On cancel the list is left as it was. On OK its contents are replaced in place, so callers
      // holding the same list see the new highlights.
      if (dlg.ShowDialog() != DialogResult.OK)
        return;

      // Clear then AddRange keeps the same list instance.
      his.Clear();
      his.AddRange(dlg.Data_Highlights);
    }

    /// <summary>
    /// Gets a reference to the embedded <see cref="TeamEngine.Team"/> of the
    /// <see cref="LoadedDataset"/> even if the dataset is not a corpus but
    /// something else like a <see cref="Context.Concept"/> or a 
    /// <see cref="Reasoning.Argument"/>.
    /// </summary>
    // id="UWNDDATASET_TMA"
    protected internal virtual TeamEngine.Team Team
    {
      get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
    }

    /// <summary>
    /// Checks in the active <see cref="Team"/> for an <see cref="TeamEngine.Analyst"/> 
    /// with the same <see cref="Settings.Settings.UserName"/> and sets 
    /// whichever match as the only active analyst. If no match, 
    /// <paramref name="bAddNewIfNotFound"/> prompts to decide whether to add a 
    /// new <see cref="TeamEngine.Analyst"/> using the <see cref="Settings.DefaultAnalystOptions"/>
    /// and call this method again, or don't change the <see cref="TeamEngine.Team.ActiveAnalyst"/> property.
    /// </summary>
    internal void UpdateActiveAnalyst(bool bAddNewIfNotFound)
    {  // id="UWNDDATASET_ACA"
      // stop time tracking and release current active analyst
      Team.ActiveAnalyst?.StopActive();

      // search match
      TeamEngine.Analyst? aly = Team.FindAnalyst(ServiceFacade.AppSettings.Settings.UserName);

      if (aly != null) {
        // activate time tracking for match
        aly.SetActive();

        return;
      }

      // add new analyst
      Settings.DefaultAnalystOptions dao = ServiceFacade.AppSettings.Settings.DefaultAnalyst;

      if (bAddNewIfNotFound && dao.CreateAnalystIfNoMatch) {
        try {
          TeamEngine.Analyst alyNew = Team.AddNewAnalyst(ServiceFacade.AppSettings.Settings.UserName,
                                                         dao.GivenName, dao.FamilyName, dao.Email);
          alyNew.Comments = "Automatically added.";
        } catch (Exception exc) {
          CommonDialogs.ShowDlgException("Auto-Create Analyst", "The new analyst could not be added.", exc);
          return;
        }

        // recurse for added analyst
        UpdateActiveAnalyst(false);
        ShowData();
        // Adding an analyst changes the team, so the dataset now has unsaved changes.
        LoadedDataset.IsDirty = true;
      }
    }

    /// <summary>
    /// Pauses the tracking of worked time of the 
    /// embedded active analyst in the <see cref="LoadedDataset"/>.
    /// </summary>
    private void PauseWorkedTimeTracker()
    {  // id="UWNDDATASET_PWT"
      Team.ActiveAnalyst?.PauseActive();
    }

    /// <summary>
    /// Resumes the tracking of worked time of the 
    /// embedded active analyst in the <see cref="LoadedDataset"/>.
    /// </summary>
    private void ResumeWorkedTimeTracker()
    {  // id="UWNDDATASET_RWT"
      if (LoadedDataset == null)
        return;

      Team.ActiveAnalyst?.ResumeActive();
    }

    protected void ToggleElementBookmark(Common.Element e)
    {  // id="UWNDDATASET_TEB"
      // Toggles: an existing bookmark for the element is deleted, otherwise a new one is added.
      // Either way the view is refreshed and the dataset is marked dirty.
      Common.Bookmark? bmk = LoadedDataset.Dataset.GetBookmarkOfCurrentFor(e);

      if (bmk == null)
        LoadedDataset.Dataset.AddNewBookmark(e);
      else
        bmk.Delete();

      m_bmkvman.Show();
      LoadedDataset.IsDirty = true;
    }

    protected void AddNewElementComment(Common.Element e)
    {  // id="UWNDDATASET_ANC_1"
      Dialogs.DlgComment dlg = new Dialogs.DlgComment();
      dlg.SetUp(LoadedDataset, DialogMode.AddNew, e);

      // Cancelling adds no comment and leaves the dirty state untouched.
      if (dlg.ShowDialog() != DialogResult.OK)
        return;

      // The element page shows a comment count that must be refreshed after this call.
      LoadedDataset.Dataset.AddNewComment(e, dlg.Data_Text);
      m_comvman.Show();

      // synchronise comment counter display in the element page
      ElementPages.Values.FirstOrDefault(pa => pa.Element == e)?.RefreshUI();  // id="UWNDDATASET_ANC_2"

      LoadedDataset.IsDirty = true;
    }

    /// <summary>
    /// Handles starting or resuming the observation of the analyst's worked time.
    /// </summary>
    private void WndDataset_Activated(object sender, EventArgs e)
    {  // id="UWNDDATASET__ACT"
      // Worked time counts only while this window is active. Deactivate pauses it and Activated
      // resumes it.
      ResumeWorkedTimeTracker();
    }

    /// <summary>
    /// Handles stopping the observation of the analyst's worked time.
    /// </summary>
    private void WndDataset_Deactivate(object sender, EventArgs e)
    {  // id="UWNDDATASET__DEA"
      PauseWorkedTimeTracker();
    }

    private void Dataset_Progress(object sender, Basics.DataProcessing.ProgressEventArgs e)
    {  // id="UWNDDATASET_PRO"
      ShowProgress(e.Progress);
    }

    private void Dataset_ProgressDone(object sender, EventArgs e)
    {  // id="UWNDDATASET_PDN"
      ShowProgressDone();
    }

    private void WndDataset_FormClosed(object sender, FormClosedEventArgs e)
    {
      LoadedDataset.Dataset.Progress -= Dataset_Progress;
      LoadedDataset.Dataset.ProgressDone -= Dataset_ProgressDone;
      FormClosed -= WndDataset_FormClosed;
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer components, including the image list, before the base class disposes
      // the form.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      imglsMain = new ImageList(components);
      SuspendLayout();

      // 
      // imglsMain
      // 
      imglsMain.ColorDepth = ColorDepth.Depth8Bit;
      imglsMain.ImageSize = new Size(16, 16);
      imglsMain.TransparentColor = Color.Transparent;

      // 
      // WndDataset
      // 
      AutoScaleDimensions = new SizeF(7F, 15F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(1008, 761);
      Name = "WndDataset";
      Text = "(WndDataset)";
      Activated += WndDataset_Activated;
      Deactivate += WndDataset_Deactivate;
      ResumeLayout(false);
    }
  }
}
