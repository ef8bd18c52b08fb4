/*
 * Shows one loaded model in an MDI child window and handles the edits made to it, with a split
 * container whose second panel holds a bottom-aligned tab control of content pages. Menu clicks,
 * toolbar clicks and events raised by pages all lead into shared helpers. These helpers edit
 * languages, tags and model elements, set m_bIsDirty, and refresh the window title, tree nodes,
 * pages and bookmarks window. Open pages are tracked in m_dicContentPages and kept in
 * most-recently-used order in m_staVisitedPages, whose top follows the selected tab. Element
 * editor pages are also keyed by their element in m_dicOpenObjects, so a second request for the
 * same element reactivates the existing page. SetUp must run before anything reads LoadedModel,
 * and descendant windows supply the tree handling and file and model commands through the abstract
 * members.
 */
using Eldevia.Selsaria.ModellingEngine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
  #region class WndModelBase

  /// <summary>
  /// Base abstract class for the windows in which models are shown, and changes to them are made.
  /// </summary>
  internal abstract partial class WndModelBase : WndChildBase
  {

    // ------------------------ declarations ------------------------

    protected string m_strFilename;
    /// <summary>
    /// Set to true by every successful add, edit, delete, default change, seal and page
    /// ModelChanged in this class. Only SetUp ever sets it to false here, so clearing it after a
    /// save happens through the IsDirty property.
    /// </summary>
    protected bool m_bIsDirty;

    /// <summary>
    /// Created in SetUp from the model and the child window id, so LoadedModel returns null until
    /// SetUp has run.
    /// </summary>
    protected LoadedModel m_lmo;
    /// <summary>
    /// Maps a model element to the tree nodes that show it. uctl_ModelChanged uses Contains,
    /// PrimaryNode and AllNodes on it to rename those nodes after an edit. Nothing in this class
    /// adds entries to it.
    /// </summary>
    internal ModelElementTreeIndex m_metix;

    /// <summary>
    /// Holds each open page and the TabPage that hosts it. ActivateContentTab, DeleteContentTab and
    /// uctl_ModelChanged index it directly, so a page must be in it before any of those calls.
    /// </summary>
    protected Dictionary<UctlPageBase, TabPage> m_dicContentPages;
    /// <summary>
    /// Holds only element editor pages. Result pages and the Languages and Tags pages never enter
    /// it. DeleteContentTab does not touch this map, so uctl_RequestPageClose and
    /// DeleteAllContentTabs remove the entry before closing the page.
    /// </summary>
    protected Dictionary<object, UctlPageBase> m_dicOpenObjects; // key: model part, value: content page
    /// <summary>
    /// Holds every page in m_dicContentPages exactly once, ordered by last use. Closing a page pops
    /// it and activates the new top, so the user returns to the previously used page rather than a
    /// tab neighbour.
    /// </summary>
    protected Stack<UctlPageBase> m_staVisitedPages;
    // the Top of this stack is the selected content page
    bool m_bIsChangingTabs;
    /// <summary>
    /// Stays true for the rest of the window's life once OnFileClose has agreed to close, and is
    /// reset only when OnFileClose refuses. This stops a nested or repeated FormClosing from
    /// calling OnFileClose a second time.
    /// </summary>
    bool m_bIsFormClosing;

    /// <summary>
    /// The bookmarks shown in the bookmarks window. AddBookmark checks before adding, so this list
    /// holds at most one bookmark per model element.
    /// </summary>
    List<Bookmark> m_bkms;
    /// <summary>
    /// Null whenever no bookmarks window is open. m_wndBookmarks_FormClosed sets it back to null,
    /// so the next ShowBookmarks builds a new window.
    /// </summary>
    WndBookmarks m_wndBookmarks;

    // ------------------------ constructor ------------------------

    public WndModelBase ()
    {
      // Runs first, so the designer controls such as tabMain and the menu items exist before any
      // later code touches them.
      InitializeComponent();
      // Every collection is created here, so the reload and lookup methods can run even before any
      // page is open.
      m_metix = new ModelElementTreeIndex();
      m_dicContentPages = new Dictionary<UctlPageBase, TabPage>();
      m_dicOpenObjects = new Dictionary<object, UctlPageBase>();
      m_staVisitedPages = new Stack<UctlPageBase>();
      m_bkms = new List<Bookmark>();
      m_bIsChangingTabs = false;
      m_bIsFormClosing = false;
    }

    // ------------------------ public, internal and protected methods ------------------------

    internal virtual void SetUp (int iChildWindowId, string strFilename, Model mo)
    {
      // The base is set up first and m_lmo next, because ShowData at the end reads LoadedModel to
      // build the title and load the model.
      base.SetUp(iChildWindowId);
      m_lmo = new LoadedModel(mo, iChildWindowId);
      // The window takes 65 percent of the MDI parent's size, rounded by Convert.ToInt32. For
      // example, a parent 800 pixels wide gives a width of 520.
      Width = Convert.ToInt32(MdiParent.Width * 0.65);
      Height = Convert.ToInt32(MdiParent.Height * 0.65);
      splMain.Top = tsMain.Bottom;
      splMain.Height = ClientSize.Height - tsMain.Height;
      m_strFilename = strFilename;
      // A filename equal to string.Empty marks the model as unsaved from the start. Any other
      // value, null included, leaves it clean.
      if (m_strFilename == string.Empty) {
        m_bIsDirty = true;
      }
      else {
        m_bIsDirty = false;
      }
      // Fills the title, the model view and any pages. This must come after m_lmo is assigned.
      ShowData();
    }

    protected internal string Filename
    {
      get { return m_strFilename; }
      set { m_strFilename = value; }
    }

    protected internal bool IsDirty
    {
      get { return m_bIsDirty; }
      set { m_bIsDirty = value; }
    }

    /// <summary>
    /// Read-only. The loaded model is fixed by SetUp and is null before it.
    /// </summary>
    internal LoadedModel LoadedModel
    {
      get { return m_lmo; }
    }

    /// <summary>
    /// Dispatches on the runtime type in the order Language, Tag, ModelElement. A null part, or a
    /// part of any other type, does nothing.
    /// </summary>
    internal void ShowModelPartProperties (ModelPart mp)
    {
      var lang = mp as Language;
      if (lang != null) {
        EditLanguageProperties(lang);
      }
      else {
        var ta = mp as Tag;
        if (ta != null) {
          EditTagProperties(ta);
        }
        else {
          var me = mp as ModelElement;
          if (me != null) {
            ShowModelElementProperties(me);
          }
        }
      }
    }

    internal void OnUIChange ()
    {
      // Lets code outside the class re-run SetUpUI so the menu item states follow the current
      // selection.
      SetUpUI();
    }

    /// <summary>
    /// Ask the user to a new language. If the user agrees, the new language is created in the model.
    /// </summary>
    /// <returns>If the user canceled the dialog box, return null; otherwise, return the newly created language.</returns>
    protected Language AddNewLanguage ()
    {
      var dlg = new DlgAddNewOrEditLanguage();
      // Passing null rather than a language asks the dialog for a new entry.
      // EditLanguageProperties passes the existing language instead.
      dlg.SetUp(LoadedModel.Model, null);
      // Only Cancel stops here; any other dialog result goes on to create the language.
      if (dlg.ShowDialog() == DialogResult.Cancel) {
        return null;
      }
      Language lang = null;
      try {
        // A failure in AddNewLanguage or in SetAsDefault is reported in a dialog, and the method
        // returns null without calling ShowData.
        lang = LoadedModel.Model.AddNewLanguage(dlg.Data_Name, dlg.Data_DescriptionML);
        if (dlg.Data_IsDefault) {
          lang.SetAsDefault();
        }
        m_bIsDirty = true;
      }
      catch (Exception e) {
        UIHelpers.ShowDlgException(dlg.Text, "The language could not be created.", e);
        return null;
      }
      // Reloads the whole window, so the tree and pages show the new language.
      ShowData();
      return lang;
    }

    /// <summary>
    /// Edit the properties of a language, after asking the user.
    /// If the user agrees to save the changes, they are done in the model.
    /// </summary>
    /// <returns>If the user canceled the dialog box or if the modification somehow failed, return false; otherwise, return true.</returns>
    protected bool EditLanguageProperties (Language lang)
    {
      var dlg = new DlgAddNewOrEditLanguage();
      // The dialog is given the existing language, so it opens with that language's current
      // values.
      dlg.SetUp(LoadedModel.Model, lang);
      if (dlg.ShowDialog() == DialogResult.Cancel) {
        return false;
      }
      try {
        // Only DescriptionML is written back from the dialog; the language's name is not changed
        // here.
        lang.DescriptionML = dlg.Data_DescriptionML;
        if (dlg.Data_IsDefault) {
          // SetLanguageAsDefault shows its own error dialog and returns a bool. That bool is not
          // checked, so this method still returns true if only that step failed.
          SetLanguageAsDefault(lang);
        }
        m_bIsDirty = true;
      }
      catch (Exception e) {
        UIHelpers.ShowDlgException(dlg.Text, "The language could not be modified.", e);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Delete a language from the model after asking the user.
    /// </summary>
    /// <returns>If the user canceled the dialog box or if the deletion somehow failed, return false; otherwise, return true.</returns>
    protected bool DeleteLanguage (Language lang)
    {
      // The user must confirm first. Choosing Cancel returns false, and the model is left as it
      // was.
      if (!UIHelpers.AskOKCancel("Delete Language", "Are you sure that you want to delete language " + lang.Name + "?")) {
        return false;
      }
      try {
        lang.Delete();
        m_bIsDirty = true;
      }
      catch (Exception e) {
        // The message uses lang.Name after the failed Delete call, so the text names the language
        // as it was when the call was made.
        UIHelpers.ShowDlgException("Delete Language", "Language " + lang.Name + " could not be deleted.", e);
        return false;
      }
      return true;
    }

    protected bool SetLanguageAsDefault (Language lang)
    {
      // Runs validation on every open page's child controls before the default language changes,
      // so pending input in any page is validated first.
      foreach (var uctl in m_dicContentPages.Keys) {
        uctl.ValidateChildren();
      }
      try {
        // On failure, only the error dialog is shown. ShowData and RefreshBookmarks run only after
        // the change has succeeded.
        lang.SetAsDefault();
        m_bIsDirty = true;
      }
      catch (Exception e) {
        UIHelpers.ShowDlgException("Set Language As Default", "The language could not be set as default.", e);
        return false;
      }
      // Reloads the window and then the bookmarks window, so the text shown in both is rebuilt
      // after the default language changes.
      ShowData();
      RefreshBookmarks();
      return true;
    }

    protected Tag AddNewTag ()
    {
      var dlg = new DlgAddNewOrEditTag();
      // Passing null asks for a new tag, as AddNewLanguage does for languages. Unlike
      // AddNewLanguage, no ShowData follows a successful add.
      dlg.SetUp(LoadedModel.Model, null);
      if (dlg.ShowDialog() == DialogResult.Cancel) {
        return null;
      }
      Tag ta = null;
      try {
        // The tag is created from the multilingual name only. Any exception is shown, and the
        // method returns null.
        ta = LoadedModel.Model.AddNewTag(dlg.Data_NameML);
        m_bIsDirty = true;
      }
      catch (Exception e) {
        UIHelpers.ShowDlgException(dlg.Text, "The tag could not be created.", e);
        return null;
      }
      return ta;
    }

    protected bool EditTagProperties (Tag ta)
    {
      var dlg = new DlgAddNewOrEditTag();
      // The dialog receives the tag being edited. Only NameML is written back after the user
      // confirms.
      dlg.SetUp(LoadedModel.Model, ta);
      if (dlg.ShowDialog() == DialogResult.Cancel) {
        return false;
      }
      try {
        ta.NameML = dlg.Data_NameML;
        m_bIsDirty = true;
      }
      catch (Exception e) {
        UIHelpers.ShowDlgException(dlg.Text, "The tag could not be modified.", e);
        return false;
      }
      return true;
    }

    protected bool DeleteTag (Tag ta)
    {
      // Same confirm, delete and report flow as DeleteLanguage. It returns true only when the
      // deletion succeeded.
      if (!UIHelpers.AskOKCancel("Delete Tag", "Are you sure that you want to delete tag " + ta.Name + "?")) {
        return false;
      }
      try {
        ta.Delete();
        m_bIsDirty = true;
      }
      catch (Exception e) {
        UIHelpers.ShowDlgException("Delete Tag", "Tag " + ta.Name + " could not be deleted.", e);
        return false;
      }
      return true;
    }

    protected virtual void SetUpUI ()
    {
      // the commands in the following section is shared by all the non-abstract descendant forms
      miModelElementBookmark.Enabled = CanEditModelElement();
      miModelElementDelete.Enabled = CanDeleteModelElement();
      miModelElementProperties.Enabled = CanEditModelElement();
      // the commands in the following section are particular to each descendant form, so they must be overridden
    }

    protected internal virtual void ShowData ()
    {
      // The title is updated first, then the descendant reloads its model view through LoadModel,
      // and only then does each open page reload its own data.
      UpdateWindowTitle();
      LoadModel();
      foreach (var ctrl in m_dicContentPages.Keys) {
        ctrl.ReloadData();
      }
    }

    protected internal virtual void UpdateWindowTitle ()
    {
      // The title is the model type text followed by the loaded-model text, separated by one
      // space.
      Text = UIHelpers.GetModelTypeAsText(LoadedModel.Model) + " " + UIHelpers.GetLoadedModelAsText(LoadedModel);
    }

    protected void ShowFindRouteResults (string strTitle, FindRoutesResults frr)
    {
      // Result pages are not put in m_dicOpenObjects. Each call opens a new tab, even for the same
      // title, and the page closes itself through the captured uctl.
      var uctl = new UctlFindRoutesResults();
      uctl.SetUp(frr);
      uctl.RequestPageClose += delegate (object s, EventArgs e) {
        DeleteContentTab(uctl);
      };
      uctl.UIChanged += delegate (object s, EventArgs e) {
        SetUpUI();
      };
      AddContentTab(new TabPageInfo(strTitle), uctl);
    }

    protected void ShowLexicalCompareResults (LexicalCompareResults cr)
    {
      var uctl = new UctlCompareResults();
      uctl.SetUp(cr);
      uctl.UIChanged += delegate (object s, EventArgs e) {
        SetUpUI();
      };
      // Compare results open in a separate WndDisplay window under the main window, not in a tab.
      // The window takes its child id from GetNextChildWindowId.
      var wnd = new WndDisplay() { MdiParent = UIHelpers.MainWindow };
      wnd.SetUp(UIHelpers.MainWindow.GetNextChildWindowId(), "Model Lexical Compare Results", uctl);
      wnd.Show();
    }

    protected void ShowSemanticCompareResults (SemanticCompareResults cr)
    {
      // Same as the lexical case, but with semantic results and a different window title. No
      // RequestPageClose handler is needed, because the page is not a tab here.
      var uctl = new UctlCompareResults();
      uctl.SetUp(cr);
      uctl.UIChanged += delegate (object s, EventArgs e) {
        SetUpUI();
      };
      var wnd = new WndDisplay() { MdiParent = UIHelpers.MainWindow };
      wnd.SetUp(UIHelpers.MainWindow.GetNextChildWindowId(), "Model Semantic Compare Results", uctl);
      wnd.Show();
    }

    protected void ShowModelReport (string strTitle, string strReportText)
    {
      // Report pages are built from the model and the report text and closed through the captured
      // reference, like the route results page.
      var uctl = new UctlReport();
      uctl.SetUp(LoadedModel.Model, strReportText);
      uctl.RequestPageClose += delegate (object s, EventArgs e) {
        DeleteContentTab(uctl);
      };
      uctl.UIChanged += delegate (object s, EventArgs e) {
        SetUpUI();
      };
      AddContentTab(new TabPageInfo(strTitle), uctl);
    }

    protected void ShowBookmarks (Bookmark bkmShow = null)
    {
      // Show or update the bookmarks window
      if (m_wndBookmarks == null) {
        // The window is built only once while it stays open. It is owned by the main window and
        // given m_bkms; later changes to that list reach it through Reload.
        m_wndBookmarks = new WndBookmarks();
        m_wndBookmarks.Owner = UIHelpers.MainWindow;
        m_wndBookmarks.SetUp(m_bkms);
        m_wndBookmarks.FormClosed += m_wndBookmarks_FormClosed;
        // Both requests arrive with a ModelPartEventArgs whose Target is cast to ModelElement.
        // "Show in tree" and "open" then go through the same paths as the menu commands.
        m_wndBookmarks.RequestShowInTree += delegate (object s, ModelPartEventArgs e) {
          ShowInModelTree((ModelElement) e.Target);
        };
        m_wndBookmarks.RequestOpen += delegate (object s, ModelPartEventArgs e) {
          ModelElementProperties((ModelElement) e.Target);
        };
        // The window is placed 50 pixels in from the main window's right edge and 50 pixels below
        // its top.
        m_wndBookmarks.Left = UIHelpers.MainWindow.Right - m_wndBookmarks.Width - 50;
        m_wndBookmarks.Top = UIHelpers.MainWindow.Top + 50;
        m_wndBookmarks.Show(UIHelpers.MainWindow);
      }
      else {
        // If the window is already open, it is reloaded and focused rather than built again.
        m_wndBookmarks.Reload();
        m_wndBookmarks.Focus();
      }
      // Select the specified bookmark, if any
      if (bkmShow != null) {
        // Runs for a new or an existing window, so the bookmark just added by AddBookmark is
        // selected in either case.
        m_wndBookmarks.SelectBookmark(bkmShow);
      }
    }

    protected void RefreshBookmarks ()
    {
      // Does nothing while the bookmarks window is closed. The next ShowBookmarks builds a fresh
      // window from m_bkms anyway.
      if (m_wndBookmarks != null) {
        m_wndBookmarks.Reload();
      }
    }

    protected void AddBookmark (ModelElement me)
    {
      // The element is looked up with == against each existing bookmark's element. Bookmarking the
      // same element twice only shows and selects the first bookmark.
      var bkm = m_bkms.FirstOrDefault(bmkFind => bmkFind.ModelElement == me);
      if (bkm == null) {
        bkm = new Bookmark(me);
        m_bkms.Add(bkm);
      }
      ShowBookmarks(bkm);
    }

    protected void DeleteBookmarkFor (ModelElement me)
    {
      // Removes the first matching bookmark only. If the element has no bookmark, nothing happens
      // and the window is not reloaded.
      var bkm = m_bkms.FirstOrDefault(bkmFind => bkmFind.ModelElement == me);
      if (bkm != null) {
        m_bkms.Remove(bkm);
        RefreshBookmarks();
      }
    }

    internal UctlPageBase GetCurrentContentTab ()
    {
      // Returns null when there is no tab or no selected tab, so callers such as the Ctrl+W
      // handler must check for null.
      if (tabMain.TabCount == 0 || tabMain.SelectedTab == null) {
        return null;
      }
      // Each tab page holds exactly one control, the page added by AddContentTab, so the first
      // control is the page.
      return (UctlPageBase) tabMain.SelectedTab.Controls[0];
    }

    #region members that each descendant window provides

    /// <summary>
    /// Descendant windows provide the tree view, the node selection, the model loading and the file
    /// and model commands. The menu handlers below only forward to these members.
    /// </summary>
    internal abstract bool ShowInherited { get; }
    internal abstract void ShowModelElementProperties (ModelElement me);
    protected abstract TreeNodeInfo GetSelectedNodeInfo ();
    protected abstract bool CanEditModelElement ();
    protected abstract bool CanDeleteModelElement ();
    protected abstract void LoadModel ();
    protected abstract void ShowInModelTree (ModelElement me);
    protected abstract void OnMenuViewDropDownOpening ();
    protected abstract void OnMenuModelElementDropDownOpening ();
    protected abstract bool OnFileSave ();
    protected abstract bool OnFileSaveAs ();
    protected abstract bool OnFileClose ();
    protected abstract bool OnModelClone ();
    protected abstract bool OnModelStats ();
    protected abstract bool OnModelFindRoute ();
    protected abstract bool OnModelCompareLexical ();
    protected abstract bool OnModelCompareSemantic ();
    protected abstract bool OnModelProperties ();
    protected abstract bool OnModelElementDelete ();
    protected abstract bool OnModelElementProperties ();
    protected abstract bool OnScriptingGenerateScripts ();

    #endregion

    #region content pages

    internal virtual void AddContentTab (TabPageInfo tabi, UctlPageBase uctl)
    {
      string strText;
      // The tab text comes from TabPageInfo's text function when the page edits a model element or
      // a Class wrapper. Any other page uses the fixed text.
      var me = uctl.EditedEntity as ModelElement;
      if (me != null) {
        strText = tabi.GetTextFunction(me);
      }
      else {
        var wcl = uctl.EditedEntity as ModelElementWrapper<Class>;
        if (wcl != null) {
          strText = tabi.GetTextFunction(wcl.ModelElement);
        }
        else {
          strText = tabi.FixedText;
        }
      }
      var tbp = new TabPage(strText);
      // TabPageInfo is kept in the tab's Tag, so uctl_ModelChanged can rebuild the title with the
      // same function after the element changes.
      tbp.Tag = tabi;
      tbp.Controls.Add(uctl);
      uctl.Dock = DockStyle.Fill;
      // Adding the first page may select it at once (Mono does), before the page is on the
      // stack, so the flag is already set here.
      m_bIsChangingTabs = true;
      tabMain.TabPages.Add(tbp);
      // Dictionary.Add throws on a repeated key, so one page instance can be added only once.
      m_dicContentPages.Add(uctl, tbp);
      // Pushing before the selection change makes the new page the top of the visited stack,
      // matching the tab that is about to be selected.
      m_staVisitedPages.Push(uctl);
      m_bIsChangingTabs = true;
      tabMain.SelectedTab = tbp;
      // Cleared only after the selection is set, so the SelectedIndexChanged raised by these steps
      // does not reorder the stack.
      m_bIsChangingTabs = false;
    }

    internal virtual void ActivateContentTab (UctlPageBase uctl)
    {
      // Throws KeyNotFoundException if the page is not open. Callers pass only pages taken from
      // the map or from the stack.
      var tbp = m_dicContentPages[uctl];
      tabMain.SelectedTab = tbp;
      // Reorders the stack explicitly, since the selection change may not move the page to the
      // top, for example when the tab was already selected.
      MoveTabToTop(uctl);
    }

    internal virtual void DeleteContentTab (UctlPageBase uctl)
    {
      var tbp = m_dicContentPages[uctl];
      // Runs validation on the page's child controls while the page is still shown, before any
      // bookkeeping removes it.
      uctl.ValidateChildren();
      m_dicContentPages.Remove(uctl);
      // The page is moved to the top so Pop removes exactly it. For a stack C, B, A (top first),
      // closing B gives B, C, A, then C, A, and C is activated.
      MoveTabToTop(uctl);
      m_staVisitedPages.Pop();
      // When the last page closes, the stack is empty and no tab is activated.
      if (m_staVisitedPages.Count > 0) {
        ActivateContentTab(m_staVisitedPages.Peek());
      }
      // The flag is set around the removal, so the selection change raised by removing the tab
      // does not call MoveTabToTop for the page already removed.
      m_bIsChangingTabs = true;
      tabMain.TabPages.Remove(tbp);
      m_bIsChangingTabs = false;
    }

    internal virtual void DeleteAllContentTabs ()
    {
      // ToList takes a copy of the keys first, because DeleteContentTab removes entries from
      // m_dicContentPages while the loop runs.
      foreach (var uctl in m_dicContentPages.Keys.ToList()) {
        // The open-object entry is removed here as well, since DeleteContentTab leaves
        // m_dicOpenObjects untouched.
        m_dicOpenObjects.Remove(uctl.EditedEntity);
        DeleteContentTab(uctl);
      }
    }

    internal virtual void RefreshAllContentTabs ()
    {
      // Reloads each open page's data in place. No tabs are added, removed or reselected.
      foreach (var uctl in m_dicContentPages.Keys) {
        uctl.ReloadData();
      }
    }

    private void MoveTabToTop (UctlPageBase uctl)
    {
      // Precondition: the page must be on the stack. Otherwise the method throws instead of
      // silently adding it.
      if (!m_staVisitedPages.Contains(uctl)) {
        throw new InvalidOperationException("The passed content tab item is not in the recently visited stack.");
      }
      // If the page is already on top, the stack is left as it is.
      if (m_staVisitedPages.Peek() == uctl) {
        return;
      }
      // Pages above the target are moved to a temporary stack and then pushed back, so their
      // relative order is kept. For C, B, A (top first), moving A gives A, C, B.
      var stack = new Stack<UctlPageBase>();
      while (m_staVisitedPages.Peek() != uctl) {
        stack.Push(m_staVisitedPages.Pop());
      }
      m_staVisitedPages.Pop();
      while (stack.Count > 0) {
        m_staVisitedPages.Push(stack.Pop());
      }
      m_staVisitedPages.Push(uctl);
    }

    #endregion content pages

    #region events

    protected void AttachModelToScripting ()
    {
      // Attaches the model to every scripting session that does not already have it, so repeated
      // calls do not attach it twice.
      foreach (var wndi in UIHelpers.ScriptingWindows) {
        if (!wndi.ScriptingSession.IsModelAttached(LoadedModel.Model)) {
          wndi.ScriptingSession.AttachModel(LoadedModel.Model);
        }
      }
    }

    protected void DetachModelFromScripting ()
    {
      // The reverse of AttachModelToScripting. It detaches only from sessions that report the
      // model as attached; it is called once the window has agreed to close.
      foreach (var wndi in UIHelpers.ScriptingWindows) {
        if (wndi.ScriptingSession.IsModelAttached(LoadedModel.Model)) {
          wndi.ScriptingSession.DetachModel(LoadedModel.Model);
        }
      }
    }

    #region model parts navigation subroutines

    protected virtual void ModelElementProperties (ModelElement me)
    {
      // Overload resolution is done at compile time. A caller holding only a ModelElement reaches
      // this overload, which hands the element to the descendant's ShowModelElementProperties;
      // callers that cast to a concrete type reach the overloads below.
      ShowModelElementProperties(me);
    }

    protected virtual void ModelElementProperties (Package pkg)
    {
      // Is there a content tab with this object already?
      if (m_dicOpenObjects.ContainsKey(pkg)) {
        // A package that already has a page gets that page activated, so each element has at most
        // one editor page.
        ActivateContentTab(m_dicOpenObjects[pkg]);
      }
      else {
        var uctl = new UctlEditPackage();
        uctl.SetUp(pkg);
        // The shared handlers cover closing, showing in the tree and model changes.
        // uctl_RequestPageClose also removes the package from m_dicOpenObjects.
        uctl.RequestPageClose += uctl_RequestPageClose;
        uctl.RequestShowInModelTree += uctl_RequestShowInModelTree;
        uctl.ModelChanged += uctl_ModelChanged;
        uctl.UIChanged += delegate (object s, EventArgs e) {
          SetUpUI();
        };
        uctl.NavigateToPackage += uctl_NavigateToPackage;
        // The lambda casts its argument to Package. It runs now for the tab text and again in
        // uctl_ModelChanged after each edit, so the tab follows renames.
        AddContentTab(new TabPageInfo(me => "Package " + ((Package) me).FullyQualifiedName), uctl);
        // The page is recorded only after AddContentTab has succeeded, so the lookup above never
        // finds a page that has no tab.
        m_dicOpenObjects.Add(pkg, uctl);
        // Called last, once the page is inside a tab and registered in both maps.
        uctl.OnHostConfigured();
      }
    }

    protected virtual void ModelElementProperties (EnumeratedType ety)
    {
      // Is there a content tab with this object already?
      if (m_dicOpenObjects.ContainsKey(ety)) {
        ActivateContentTab(m_dicOpenObjects[ety]);
      }
      else {
        var uctl = new UctlEditEnumeratedType();
        uctl.SetUp(ety);
        uctl.RequestPageClose += uctl_RequestPageClose;
        uctl.RequestShowInModelTree += uctl_RequestShowInModelTree;
        uctl.ModelChanged += uctl_ModelChanged;
        uctl.UIChanged += delegate (object s, EventArgs e) {
          SetUpUI();
        };
        uctl.NavigateToPackage += uctl_NavigateToPackage;
        // Enumerated type pages can also navigate to other enumerated types and to their items,
        // besides the package.
        uctl.NavigateToEnumeratedType += uctl_NavigateToEnumeratedType;
        uctl.NavigateToEnumeratedItem += uctl_NavigateToEnumeratedItem;
        AddContentTab(new TabPageInfo(me => "Enum type " + ((EnumeratedType) me).FullyQualifiedName), uctl);
        m_dicOpenObjects.Add(ety, uctl);
        uctl.OnHostConfigured();
      }
    }

    protected virtual void ModelElementProperties (EnumeratedItem eit)
    {
      // Is there a content tab with this object already?
      if (m_dicOpenObjects.ContainsKey(eit)) {
        ActivateContentTab(m_dicOpenObjects[eit]);
      }
      else {
        var uctl = new UctlEditEnumeratedItem();
        uctl.SetUp(eit);
        uctl.RequestPageClose += uctl_RequestPageClose;
        uctl.RequestShowInModelTree += uctl_RequestShowInModelTree;
        uctl.ModelChanged += uctl_ModelChanged;
        uctl.UIChanged += delegate (object s, EventArgs e) {
          SetUpUI();
        };
        // Item pages navigate to types and items only; no package navigation is wired here.
        uctl.NavigateToEnumeratedType += uctl_NavigateToEnumeratedType;
        uctl.NavigateToEnumeratedItem += uctl_NavigateToEnumeratedItem;
        AddContentTab(new TabPageInfo(me => "Enum item " + ((EnumeratedItem) me).FullyQualifiedName), uctl);
        m_dicOpenObjects.Add(eit, uctl);
        uctl.OnHostConfigured();
      }
    }

    protected virtual void ModelElementProperties (Class cl)
    {
      // Is there a content tab with this object already?
      if (m_dicOpenObjects.ContainsKey(cl)) {
        ActivateContentTab(m_dicOpenObjects[cl]);
      }
      else {
        var uctl = new UctlEditClass();
        uctl.SetUp(cl);
        uctl.RequestPageClose += uctl_RequestPageClose;
        uctl.RequestShowInModelTree += uctl_RequestShowInModelTree;
        uctl.ModelChanged += uctl_ModelChanged;
        uctl.UIChanged += delegate (object s, EventArgs e) {
          SetUpUI();
        };
        uctl.NavigateToPackage += uctl_NavigateToPackage;
        // Class pages wire the most navigation events: package, class, property, attribute and
        // semi-association.
        uctl.NavigateToClass += uctl_NavigateToClass;
        uctl.NavigateToProperty += uctl_NavigateToProperty;
        uctl.NavigateToAttribute += uctl_NavigateToAttribute;
        uctl.NavigateToSemiAssociation += uctl_NavigateToSemiAssociation;
        AddContentTab(new TabPageInfo(me => "Class " + ((Class) me).FullyQualifiedName), uctl);
        m_dicOpenObjects.Add(cl, uctl);
        uctl.OnHostConfigured();
      }
    }

    protected virtual void ModelElementProperties (Property prop)
    {
      // Is there a content tab with this object already?
      if (m_dicOpenObjects.ContainsKey(prop)) {
        ActivateContentTab(m_dicOpenObjects[prop]);
      }
      else {
        var uctl = new UctlEditProperty();
        uctl.SetUp(prop);
        uctl.RequestPageClose += uctl_RequestPageClose;
        uctl.RequestShowInModelTree += uctl_RequestShowInModelTree;
        uctl.ModelChanged += uctl_ModelChanged;
        uctl.UIChanged += delegate (object s, EventArgs e) {
          SetUpUI();
        };
        // Property pages can open a class page or another property page.
        uctl.NavigateToClass += uctl_NavigateToClass;
        uctl.NavigateToProperty += uctl_NavigateToProperty;
        AddContentTab(new TabPageInfo(me => "Property " + ((Property) me).FullyQualifiedName), uctl);
        m_dicOpenObjects.Add(prop, uctl);
        uctl.OnHostConfigured();
      }
    }

    protected virtual void ModelElementProperties (Attribute att)
    {
      // Is there a content tab with this object already?
      if (m_dicOpenObjects.ContainsKey(att)) {
        ActivateContentTab(m_dicOpenObjects[att]);
      }
      else {
        var uctl = new UctlEditAttribute();
        uctl.SetUp(att);
        uctl.RequestPageClose += uctl_RequestPageClose;
        uctl.RequestShowInModelTree += uctl_RequestShowInModelTree;
        uctl.ModelChanged += uctl_ModelChanged;
        uctl.UIChanged += delegate (object s, EventArgs e) {
          SetUpUI();
        };
        // Attribute pages can open a class, another attribute, or an enumerated type.
        uctl.NavigateToClass += uctl_NavigateToClass;
        uctl.NavigateToAttribute += uctl_NavigateToAttribute;
        uctl.NavigateToEnumeratedType += uctl_NavigateToEnumeratedType;
        AddContentTab(new TabPageInfo(me => "Attribute " + ((Attribute) me).FullyQualifiedName), uctl);

        m_dicOpenObjects.Add(att, uctl);
        uctl.OnHostConfigured();
      }
    }

    protected virtual void ModelElementProperties (SemiAssociation saso)
    {
      // Is there a content tab with this object already?
      if (m_dicOpenObjects.ContainsKey(saso)) {
        ActivateContentTab(m_dicOpenObjects[saso]);
      }
      else {
        var uctl = new UctlEditSemiAssociation();
        uctl.SetUp(saso);
        uctl.RequestPageClose += uctl_RequestPageClose;
        uctl.RequestShowInModelTree += uctl_RequestShowInModelTree;
        uctl.ModelChanged += uctl_ModelChanged;
        uctl.UIChanged += delegate (object s, EventArgs e) {
          SetUpUI();
        };
        // Semi-association pages can open a class page or another semi-association page.
        uctl.NavigateToClass += uctl_NavigateToClass;
        uctl.NavigateToSemiAssociation += uctl_NavigateToSemiAssociation;
        AddContentTab(new TabPageInfo(me => "Semi-association " + ((SemiAssociation) me).FullyQualifiedName), uctl);
        m_dicOpenObjects.Add(saso, uctl);
        uctl.OnHostConfigured();
      }
    }

    protected virtual void ModelElementProperties (Object obj)
    {
      // Is there a content tab with this object already?
      if (m_dicOpenObjects.ContainsKey(obj)) {
        ActivateContentTab(m_dicOpenObjects[obj]);
      }
      else {
        var uctl = new UctlEditObject();
        uctl.SetUp(obj);
        uctl.RequestPageClose += uctl_RequestPageClose;
        uctl.RequestShowInModelTree += uctl_RequestShowInModelTree;
        uctl.ModelChanged += uctl_ModelChanged;
        uctl.UIChanged += delegate (object s, EventArgs e) {
          SetUpUI();
        };
        // Object pages link to their class, to other objects, and to value sets and reference
        // sets.
        uctl.NavigateToClass += uctl_NavigateToClass;
        uctl.NavigateToObject += uctl_NavigateToObject;
        uctl.NavigateToValueSet += uctl_NavigateToValueSet;
        uctl.NavigateToReferenceSet += uctl_NavigateToReferenceSet;
        AddContentTab(new TabPageInfo(me => "Object " + ((Object) me).FullyQualifiedName), uctl);
        m_dicOpenObjects.Add(obj, uctl);
        uctl.OnHostConfigured();
      }
    }

    protected virtual void ModelElementProperties (ValueSet vaset)
    {
      // Is there a content tab with this object already?
      if (m_dicOpenObjects.ContainsKey(vaset)) {
        ActivateContentTab(m_dicOpenObjects[vaset]);
      }
      else {
        var uctl = new UctlEditValueSet();
        uctl.SetUp(vaset);
        uctl.RequestPageClose += uctl_RequestPageClose;
        uctl.RequestShowInModelTree += uctl_RequestShowInModelTree;
        uctl.ModelChanged += uctl_ModelChanged;
        uctl.UIChanged += delegate (object s, EventArgs e) {
          SetUpUI();
        };
        // Value set pages can open an object page or an attribute page.
        uctl.NavigateToObject += uctl_NavigateToObject;
        uctl.NavigateToAttribute += uctl_NavigateToAttribute;
        AddContentTab(new TabPageInfo(me => "Value set " + ((ValueSet) me).FullyQualifiedName), uctl);
        m_dicOpenObjects.Add(vaset, uctl);
        uctl.OnHostConfigured();
      }
    }

    protected virtual void ModelElementProperties (ReferenceSet rfset)
    {
      // Is there a content tab with this object already?
      if (m_dicOpenObjects.ContainsKey(rfset)) {
        ActivateContentTab(m_dicOpenObjects[rfset]);
      }
      else {
        var uctl = new UctlEditReferenceSet();
        uctl.SetUp(rfset);
        uctl.RequestPageClose += uctl_RequestPageClose;
        uctl.RequestShowInModelTree += uctl_RequestShowInModelTree;
        uctl.ModelChanged += uctl_ModelChanged;
        uctl.UIChanged += delegate (object s, EventArgs e) {
          SetUpUI();
        };
        // Reference set pages can open an object page or a semi-association page.
        uctl.NavigateToObject += uctl_NavigateToObject;
        uctl.NavigateToSemiAssociation += uctl_NavigateToSemiAssociation;
        AddContentTab(new TabPageInfo(me => "Reference set " + ((ReferenceSet) me).FullyQualifiedName), uctl);
        m_dicOpenObjects.Add(rfset, uctl);
        uctl.OnHostConfigured();
      }
    }

    #endregion model parts navigation subroutines

    #region miscellaneous event handling subroutines

    private void WndModelBase_KeyDown (object sender, KeyEventArgs e)
    {
      // Ctrl+W closes the current page through the page's own RaiseRequestPageClose, so whatever
      // close handler that page was given runs. KeyPreview lets the form see the key first.
      if (e.KeyCode == Keys.W && e.Control) {
        var uctl = GetCurrentContentTab();
        if (uctl != null) {
          // The key is marked handled and suppressed only when a page was found. With no tabs,
          // Ctrl+W passes on unchanged.
          e.Handled = e.SuppressKeyPress = true;
          uctl.RaiseRequestPageClose();
        }
      }
    }

    private void WndModelBase_Activated (object sender, EventArgs e)
    {
      // The bookmarks window belongs to this model, so it is shown while this window is active and
      // hidden when another window takes activation.
      if (m_wndBookmarks != null) {
        m_wndBookmarks.Visible = true;
      }
    }

    private void WndModelBase_Deactivate (object sender, EventArgs e)
    {
      if (m_wndBookmarks != null) {
        m_wndBookmarks.Visible = false;
      }
    }

    private void WndModelBase_FormClosing (object sender, FormClosingEventArgs e)
    {
      // OnFileClose decides whether the window may close. Refusal cancels the close and clears the
      // flag; acceptance detaches the model from scripting before the window goes.
      if (!m_bIsFormClosing) {
        m_bIsFormClosing = true;
        if (!OnFileClose()) {
          m_bIsFormClosing = false;
          e.Cancel = true;
        }
        else {
          DetachModelFromScripting();
        }
      }
    }

    private void tabMain_SelectedIndexChanged (object sender, EventArgs e)
    {
      // Only selection changes made by the user reorder the stack. Changes made inside
      // AddContentTab and DeleteContentTab are skipped by the flag.
      if (!m_bIsChangingTabs) {
        var uctl = GetCurrentContentTab();
        if (uctl != null) {
          MoveTabToTop(uctl);
        }
      }
    }
    #endregion miscellaneous event handling subroutines

    #region menu event handling subroutines

    private void miFileSave_Click (object sender, EventArgs e)
    {
      // The bool result is not used here, since the override shows its own outcome.
      OnFileSave();
    }

    private void miFileSaveAs_Click (object sender, EventArgs e)
    {
      OnFileSaveAs();
    }

    private void miFileClose_Click (object sender, EventArgs e)
    {
      // Close raises FormClosing, so closing from the menu also goes through OnFileClose and the
      // scripting detach.
      Close();
    }

    private void miModelProperties_Click (object sender, EventArgs e)
    {
      OnModelProperties();
    }

    private void miModel_DropDownOpening (object sender, EventArgs e)
    {
      // Exactly one of Seal and Unseal As is enabled, depending on whether the model is sealed.
      miModelSeal.Enabled = !LoadedModel.Model.IsSealed;
      miModelUnsealAs.Enabled = LoadedModel.Model.IsSealed;
    }

    private void miModelLanguages_DropDownOpening (object sender, EventArgs e)
    {
      // The dropdown is rebuilt on each opening. Items are removed from the front until only the
      // last two remain, the separator and Edit from the designer.
      while (miModelLanguages.DropDownItems.Count > 2) {
        miModelLanguages.DropDownItems.RemoveAt(0);
      }
      // Each item is inserted at index 0 in descending name order, so the menu ends up ascending.
      // For example, fr, en, de inserted in turn give de, en, fr, then the separator and Edit.
      foreach (var lang in LoadedModel.Model.Languages.OrderByDescending(lang => lang.Name)) {
        var mi = new ToolStripMenuItem(lang.Name + " - " + lang.Description);
        miModelLanguages.DropDownItems.Insert(0, mi);
        mi.CheckOnClick = true;
        // The default language shows checked. CheckOnClick only flips the mark for this opening,
        // since the next opening rebuilds the items.
        mi.Checked = lang.IsDefault;
        mi.Tag = lang;
        mi.Click += miModelSetLanguageAsDefault_Click;
      }
    }

    private void miModelSetLanguageAsDefault_Click (object sender, EventArgs e)
    {
      var lang = ((ToolStripItem) sender).Tag as Language;
      // Clicking the current default does nothing. Otherwise, the click takes the same path as the
      // Languages page's request.
      if (!lang.IsDefault) {
        SetLanguageAsDefault(lang);
      }
    }

    private void miModelLanguagesEdit_Click (object sender, EventArgs e)
    {
      // Is there a content tab for language management?
      var kvpFind = m_dicContentPages.FirstOrDefault(kvpFind2 => kvpFind2.Value.Text == "Languages");
      // FirstOrDefault on a dictionary returns a pair with a null Key when no tab is titled
      // Languages, so a null Key means a new page is needed.
      if (kvpFind.Key != null) {
        ActivateContentTab(kvpFind.Key);
      }
      else {
        // The Languages page is found later by its tab text, not through m_dicOpenObjects, and it
        // closes through the captured reference.
        var uctl = new UctlLanguages();
        uctl.SetUp(LoadedModel.Model);
        uctl.RequestPageClose += delegate (object s, EventArgs e2) {
          DeleteContentTab(uctl);
        };
        uctl.UIChanged += delegate (object s, EventArgs e2) {
          SetUpUI();
        };
        uctl.RequestAddNewLanguage += uctl_RequestAddNewLanguage;
        uctl.RequestLanguageProperties += uctl_RequestLanguageProperties;
        uctl.RequestDeleteLanguage += uctl_RequestDeleteLanguage;
        uctl.RequestSetLanguageAsDefault += Uctl_RequestSetLanguageAsDefault;
        // The fixed text "Languages" must match the text searched for above, or each click would
        // open another page.
        AddContentTab(new TabPageInfo("Languages"), uctl);
      }
    }

    private void miModelTags_Click (object sender, EventArgs e)
    {
      // Is there a content tab for tag management?
      var kvpFind = m_dicContentPages.FirstOrDefault(kvpFind2 => kvpFind2.Value.Text == "Tags");
      // Same tab-text lookup as for Languages, here for the "Tags" title given to TabPageInfo
      // below.
      if (kvpFind.Key != null) {
        ActivateContentTab(kvpFind.Key);
      }
      else {
        var uctl = new UctlTags();
        uctl.SetUp(LoadedModel.Model);
        uctl.RequestPageClose += delegate (object s, EventArgs e2) {
          DeleteContentTab(uctl);
        };
        uctl.UIChanged += delegate (object s, EventArgs e2) {
          SetUpUI();
        };
        uctl.RequestAddNewTag += uctl_RequestAddNewTag;
        uctl.RequestTagProperties += uctl_RequestTagProperties;
        uctl.RequestDeleteTag += uctl_RequestDeleteTag;
        // Tag pages can open any model element through the ModelElement overload, which defers to
        // ShowModelElementProperties.
        uctl.NavigateToModelElement += uctl_NavigateToModelElement;
        AddContentTab(new TabPageInfo("Tags"), uctl);
      }
    }

    private void miModelClone_Click (object sender, EventArgs e)
    {
      OnModelClone();
    }

    private void miModelValidate_Click (object sender, EventArgs e)
    {
      // Runs validation on each click. A successful result gives only a dialog; a failed one adds
      // a new results tab after the warning is dismissed.
      var vr = LoadedModel.Model.Validate();
      if (vr.Success) {
        UIHelpers.ShowDlgInformation("Validate Model", "Model " + UIHelpers.GetLoadedModelAsText(LoadedModel) + " validates OK.");
      }
      else {
        UIHelpers.ShowDlgExclamation("Validate Model", "Model " + UIHelpers.GetLoadedModelAsText(LoadedModel) + " does not validate OK.\nPlease dismiss this dialog box to see a list of validation messages.");
        var uctl = new UctlInfoMessagesResults();
        uctl.SetUp(vr, "Validation");
        uctl.RequestPageClose += delegate (object s, EventArgs e2) {
          DeleteContentTab(uctl);
        };
        uctl.UIChanged += delegate (object s, EventArgs e2) {
          SetUpUI();
        };
        AddContentTab(new TabPageInfo("Validation Results"), uctl);
      }
    }

    private void miModelCompareLexical_Click (object sender, EventArgs e)
    {
      OnModelCompareLexical();
    }

    private void miModelCompareSemantic_Click (object sender, EventArgs e)
    {
      OnModelCompareSemantic();
    }

    private void miModelStats_Click (object sender, EventArgs e)
    {
      OnModelStats();
    }

    private void miModelFindRoute_Click (object sender, EventArgs e)
    {
      OnModelFindRoute();
    }

    private void miModelFullTextSearch_Click (object sender, EventArgs e)
    {
      var dlg = new DlgFullTextSearch();
      dlg.SetUp(LoadedModel);
      // Anything other than OK stops here, unlike the add and edit dialogs, which stop only on
      // Cancel.
      if (dlg.ShowDialog() != DialogResult.OK) {
        return;
      }
      // The search runs over the whole model with the dialog's text, target, match mode and case
      // setting, and each search opens a new results tab.
      var fts = LoadedModel.Model.FullTextSearch(dlg.Data_Text,
        dlg.Data_SearchTarget, dlg.Data_TextMatchMode, dlg.Data_CaseSensitive);
      var uctl = new UctlFullTextSearchResults();
      uctl.SetUp(fts);
      uctl.RequestPageClose += delegate (object s, EventArgs e2) {
        DeleteContentTab(uctl);
      };
      uctl.UIChanged += delegate (object s, EventArgs e2) {
        SetUpUI();
      };
      AddContentTab(new TabPageInfo("Full-Text Search Results"), uctl);
    }

    private void miModelSeal_Click (object sender, EventArgs e)
    {
      // Sealing asks for confirmation first, since the prompt states that only a version change
      // undoes it.
      if (!UIHelpers.AskOKCancel("Seal Model", "Are you sure that you want to seal this model?\nThis cannot be undone without incrementing the model version.")) {
        return;
      }
      try {
        // If sealing throws, the error is shown and the method returns before the dirty flag and
        // refresh.
        ModelManager.Seal(LoadedModel.Model);
      }
      catch (Exception ex) {
        UIHelpers.ShowDlgException("Seal Model", "The model " + UIHelpers.GetLoadedModelAsText(LoadedModel) + " could not be sealed.", ex);
        return;
      }
      m_bIsDirty = true;
      // All pages reload so they show the sealed state. The tree is not reloaded here.
      RefreshAllContentTabs();
      UIHelpers.ShowDlgInformation("Seal Model", "The model " + UIHelpers.GetLoadedModelAsText(LoadedModel) + " has been sealed.");
    }

    private void miModelUnsealAs_Click (object sender, EventArgs e)
    {
      var dlg = new DlgUnsealAs();
      dlg.SetUp(LoadedModel);
      if (dlg.ShowDialog() == DialogResult.Cancel) {
        return;
      }
      // The unsealed copy with the new version is opened through Facade.ShowModel. This window's
      // model is left as it was and is not marked dirty.
      var mo = ModelManager.UnsealAndCopy(LoadedModel.Model, dlg.Data_NewVersion);
      Facade.ShowModel(mo);
    }

    private void miView_DropDownOpening (object sender, EventArgs e)
    {
      OnMenuViewDropDownOpening();
    }

    private void miViewBookmarks_Click (object sender, EventArgs e)
    {
      ShowBookmarks();
    }

    private void m_wndBookmarks_FormClosed (object sender, FormClosedEventArgs e)
    {
      // Clearing the field lets the next ShowBookmarks build a new window, and keeps Activated and
      // Deactivate from touching a closed form.
      m_wndBookmarks = null;
    }

    private void miModelElement_DropDownOpening (object sender, EventArgs e)
    {
      OnMenuModelElementDropDownOpening();
    }

    private void miModelElementBookmark_Click (object sender, EventArgs e)
    {
      // Uses the descendant's selected node info. The menu item's enabled state comes from
      // CanEditModelElement in SetUpUI.
      var ni = GetSelectedNodeInfo();
      AddBookmark(ni.ModelElement);
    }

    private void miModelElementDelete_Click (object sender, EventArgs e)
    {
      OnModelElementDelete();
    }

    private void miModelElementProperties_Click (object sender, EventArgs e)
    {
      OnModelElementProperties();
    }

    private void miScriptingGenerateScripts_Click (object sender, EventArgs e)
    {
      OnScriptingGenerateScripts();
    }

    private void miWindowCloseAllTabs_Click (object sender, EventArgs e)
    {
      // Closes every tab, element editors and result pages alike, and empties m_dicOpenObjects
      // along the way.
      DeleteAllContentTabs();
    }

    #endregion menu event handling subroutines

    #region toolstrip event handling subroutines

    private void tsbuSave_Click (object sender, EventArgs e)
    {
      // The toolbar button clicks the menu item, so both run the same miFileSave_Click path.
      miFileSave.PerformClick();
    }

    private void tsbuRefresh_Click (object sender, EventArgs e)
    {
      // Refresh reloads everything through ShowData, the same reload SetUp performs at the end.
      ShowData();
    }

    #endregion toolstrip event handling subroutines

    #region UI and model part events

    protected virtual void uctl_ModelChanged (object sender, EventArgs e)
    {
      // The sender must be an open page, since m_dicContentPages is indexed directly and throws
      // for a page that is not in it.
      var uctl = (UctlPageBase) sender;
      var tbp = m_dicContentPages[uctl];
      var tabi = (TabPageInfo) tbp.Tag;
      var me = uctl.EditedEntity as ModelElement;
      if (me != null) {
        // The tab title is rebuilt with the stored TabPageInfo function from the element's current
        // state.
        tbp.Text = tabi.GetTextFunction(me);
        // Only elements in the tree index have nodes to rename. Each node uses its own
        // TreeNodeInfo text function, since the same element can appear under different labels.
        if (m_metix.Contains(me)) {
          var tvw = m_metix[me].PrimaryNode.TreeView;
          // BeginUpdate and SuspendLayout hold repainting and layout until every node is renamed,
          // then the tree is redrawn once.
          tvw.BeginUpdate();
          tvw.SuspendLayout();
          foreach (TreeNode tn in m_metix[me].AllNodes) {
            var ni = (TreeNodeInfo) tn.Tag;
            tn.Text = ni.GetTextFunction(me);
          }
          tvw.ResumeLayout();
          tvw.EndUpdate();
        }
        // Bookmarks show element text too, so they are reloaded after an element changes.
        RefreshBookmarks();
      }
      else if (uctl.EditedEntity is Model) {
        // A change to the model itself can alter the title, which is built from the model.
        UpdateWindowTitle();
      }
      // Any change reported by a page marks the model dirty, whichever branch ran.
      m_bIsDirty = true;
    }

    protected virtual void uctl_RequestPageClose (object sender, EventArgs e)
    {
      var uctl = (UctlPageBase) sender;
      // The open-object entry is removed before the tab closes, so a later request for this
      // element opens a fresh page.
      m_dicOpenObjects.Remove(uctl.EditedEntity);
      DeleteContentTab(uctl);
    }

    protected virtual void uctl_RequestShowInModelTree (object sender, ModelPartEventArgs e)
    {
      // `as` gives null for targets that are not model elements, and that null is passed on to
      // ShowInModelTree.
      ShowInModelTree(e.Target as ModelElement);
    }

    protected virtual void uctl_NavigateToModelElement (object sender, ModelPartEventArgs e)
    {
      // The cast to ModelElement picks the general overload, which defers to the descendant.
      ModelElementProperties((ModelElement) e.Target);
    }

    protected virtual void uctl_NavigateToPackage (object sender, ModelPartEventArgs e)
    {
      ModelElementProperties((Package) e.Target);
    }

    protected virtual void uctl_NavigateToEnumeratedType (object sender, ModelPartEventArgs e)
    {
      ModelElementProperties((EnumeratedType) e.Target);
    }

    protected virtual void uctl_NavigateToEnumeratedItem (object sender, ModelPartEventArgs e)
    {
      ModelElementProperties((EnumeratedItem) e.Target);
    }

    protected virtual void uctl_NavigateToClass (object sender, ModelPartEventArgs e)
    {
      ModelElementProperties((Class) e.Target);
    }

    protected virtual void uctl_NavigateToProperty (object sender, ModelPartEventArgs e)
    {
      ModelElementProperties((Property) e.Target);
    }

    protected virtual void uctl_NavigateToAttribute (object sender, ModelPartEventArgs e)
    {
      ModelElementProperties((Attribute) e.Target);
    }

    protected virtual void uctl_NavigateToSemiAssociation (object sender, ModelPartEventArgs e)
    {
      ModelElementProperties((SemiAssociation) e.Target);
    }

    protected virtual void uctl_NavigateToObject (object sender, ModelPartEventArgs e)
    {
      ModelElementProperties((Object) e.Target);
    }

    private void uctl_NavigateToValueSet (object sender, ModelPartEventArgs e)
    {
      ModelElementProperties((ValueSet) e.Target);
    }

    private void uctl_NavigateToReferenceSet (object sender, ModelPartEventArgs e)
    {
      ModelElementProperties((ReferenceSet) e.Target);
    }

    protected void uctl_RequestAddNewLanguage (object sender, ModelSelfEventArgs e)
    {
      // The new language, or null after a cancel or failure, is handed back to the requesting page
      // through e.Return.
      e.Return = AddNewLanguage();
    }

    protected void uctl_RequestLanguageProperties (object sender, ModelPartEventArgs e)
    {
      var lang = (Language) e.Target;
      // e.Return is set only on success, so on cancel or failure the page sees the value e.Return
      // already held.
      if (EditLanguageProperties(lang)) {
        e.Return = lang;
      }
    }

    protected void uctl_RequestDeleteLanguage (object sender, ModelPartEventArgs e)
    {
      var lang = (Language) e.Target;
      if (DeleteLanguage(lang)) {
        e.Return = lang;
      }
    }

    private void Uctl_RequestSetLanguageAsDefault (object sender, ModelPartEventArgs e)
    {
      var lang = (Language) e.Target;
      if (SetLanguageAsDefault(lang)) {
        e.Return = lang;
      }
    }

    protected void uctl_RequestAddNewTag (object sender, ModelSelfEventArgs e)
    {
      // Passes back the new tag or null, the same way uctl_RequestAddNewLanguage does for
      // languages.
      e.Return = AddNewTag();
    }

    protected void uctl_RequestTagProperties (object sender, ModelPartEventArgs e)
    {
      var ta = (Tag) e.Target;
      if (EditTagProperties(ta)) {
        e.Return = ta;
      }
    }

    protected void uctl_RequestDeleteTag (object sender, ModelPartEventArgs e)
    {
      var ta = (Tag) e.Target;
      if (DeleteTag(ta)) {
        e.Return = ta;
      }
    }

    #endregion UI and model part events

    #endregion events
    #region Windows Form Designer generated code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose (bool disposing)
    {
      // Disposes the components container only on an explicit Dispose call, then lets the base
      // form release its own resources.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent ()
    {
      // Reads the embedded resources for this form type, which supply the Save Model image and the
      // window icon below.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndModelBase));
      this.musMain = new System.Windows.Forms.MenuStrip();
      this.miFile = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileSave = new System.Windows.Forms.ToolStripMenuItem();
      this.miFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.miFileClose = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
      this.miModel = new System.Windows.Forms.ToolStripMenuItem();
      this.miModelLanguages = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.miModelLanguagesEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.miModelTags = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.miModelClone = new System.Windows.Forms.ToolStripMenuItem();
      this.miModelValidate = new System.Windows.Forms.ToolStripMenuItem();
      this.miModelStats = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
      this.miModelFindRoute = new System.Windows.Forms.ToolStripMenuItem();
      this.miModelFullTextSearch = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.miModelCompareLexical = new System.Windows.Forms.ToolStripMenuItem();
      this.miModelCompareSemantic = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.miModelSeal = new System.Windows.Forms.ToolStripMenuItem();
      this.miModelUnsealAs = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.miModelProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.miView = new System.Windows.Forms.ToolStripMenuItem();
      this.miViewBookmarks = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
      this.miModelElement = new System.Windows.Forms.ToolStripMenuItem();
      this.miModelElementBookmark = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.miModelElementDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.miModelElementProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.miScripting = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
      this.miScriptingGenerateScripts = new System.Windows.Forms.ToolStripMenuItem();
      this.miWindow = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
      this.miWindowCloseAllTabs = new System.Windows.Forms.ToolStripMenuItem();
      this.splMain = new System.Windows.Forms.SplitContainer();
      this.tsMain = new System.Windows.Forms.ToolStrip();
      this.tsbuSave = new System.Windows.Forms.ToolStripButton();
      this.tsbuRefresh = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.tabMain = new System.Windows.Forms.TabControl();
      // Layout is suspended on each container while its properties are set and resumed in the same
      // order at the end, so layout runs once over the finished tree.
      this.musMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
      this.splMain.Panel1.SuspendLayout();
      this.splMain.Panel2.SuspendLayout();
      this.splMain.SuspendLayout();
      this.tsMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // musMain
      // 
      this.musMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miModel,
            this.miView,
            this.miModelElement,
            this.miScripting,
            this.miWindow});
      this.musMain.Location = new System.Drawing.Point(0, 0);
      this.musMain.Name = "musMain";
      this.musMain.Size = new System.Drawing.Size(484, 24);
      this.musMain.TabIndex = 0;
      // The strip stays hidden. Its items carry MergeAction and MergeIndex values, which WinForms
      // uses when it merges an MDI child's main menu into the parent's menu strip.
      this.musMain.Visible = false;
      // 
      // miFile
      // 
      this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileSave,
            this.miFileSaveAs,
            this.toolStripMenuItem1,
            this.miFileClose,
            this.toolStripMenuItem2});
      // MatchOnly merges this File item into the parent's File item instead of adding a second
      // one. Its children are inserted there at MergeIndex 5 to 9.
      this.miFile.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
      this.miFile.Name = "miFile";
      this.miFile.Size = new System.Drawing.Size(37, 20);
      this.miFile.Text = "&File";
      // 
      // miFileSave
      // 
      this.miFileSave.Image = ((System.Drawing.Image)(resources.GetObject("miFileSave.Image")));
      this.miFileSave.MergeAction = System.Windows.Forms.MergeAction.Insert;
      // Save Model goes to position 5 in the merged File menu, Save As to 6, then the separator,
      // Close and another separator to 7, 8 and 9.
      this.miFileSave.MergeIndex = 5;
      this.miFileSave.Name = "miFileSave";
      // Ctrl+S saves, and the toolbar Save button reaches the same handler.
      this.miFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
      this.miFileSave.Size = new System.Drawing.Size(175, 22);
      this.miFileSave.Text = "&Save Model";
      this.miFileSave.Click += new System.EventHandler(this.miFileSave_Click);
      // 
      // miFileSaveAs
      // 
      this.miFileSaveAs.MergeAction = System.Windows.Forms.MergeAction.Insert;
      this.miFileSaveAs.MergeIndex = 6;
      this.miFileSaveAs.Name = "miFileSaveAs";
      this.miFileSaveAs.Size = new System.Drawing.Size(175, 22);
      this.miFileSaveAs.Text = "Save Model &As...";
      this.miFileSaveAs.Click += new System.EventHandler(this.miFileSaveAs_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.MergeAction = System.Windows.Forms.MergeAction.Insert;
      this.toolStripMenuItem1.MergeIndex = 7;
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(172, 6);
      // 
      // miFileClose
      // 
      this.miFileClose.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Close;
      this.miFileClose.MergeAction = System.Windows.Forms.MergeAction.Insert;
      this.miFileClose.MergeIndex = 8;
      this.miFileClose.Name = "miFileClose";
      this.miFileClose.Size = new System.Drawing.Size(175, 22);
      this.miFileClose.Text = "&Close Model";
      this.miFileClose.Click += new System.EventHandler(this.miFileClose_Click);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.MergeAction = System.Windows.Forms.MergeAction.Insert;
      this.toolStripMenuItem2.MergeIndex = 9;
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(172, 6);
      // 
      // miModel
      // 
      this.miModel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miModelLanguages,
            this.miModelTags,
            this.toolStripSeparator4,
            this.miModelClone,
            this.miModelValidate,
            this.miModelStats,
            this.toolStripSeparator10,
            this.miModelFindRoute,
            this.miModelFullTextSearch,
            this.toolStripSeparator9,
            this.miModelCompareLexical,
            this.miModelCompareSemantic,
            this.toolStripSeparator1,
            this.miModelSeal,
            this.miModelUnsealAs,
            this.toolStripSeparator2,
            this.miModelProperties});
      // Model, View and Model element are inserted as new top-level menus at merge positions 1, 2
      // and 3.
      this.miModel.MergeAction = System.Windows.Forms.MergeAction.Insert;
      this.miModel.MergeIndex = 1;
      this.miModel.Name = "miModel";
      this.miModel.Size = new System.Drawing.Size(53, 20);
      this.miModel.Text = "&Model";
      this.miModel.DropDownOpening += new System.EventHandler(this.miModel_DropDownOpening);
      // 
      // miModelLanguages
      // 
      this.miModelLanguages.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.miModelLanguagesEdit});
      // The Languages submenu starts with only the separator and Edit.
      // miModelLanguages_DropDownOpening keeps those two and adds the language items before them.
      this.miModelLanguages.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Language;
      this.miModelLanguages.Name = "miModelLanguages";
      this.miModelLanguages.Size = new System.Drawing.Size(206, 22);
      this.miModelLanguages.Text = "&Languages";
      this.miModelLanguages.DropDownOpening += new System.EventHandler(this.miModelLanguages_DropDownOpening);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(91, 6);
      // 
      // miModelLanguagesEdit
      // 
      this.miModelLanguagesEdit.Name = "miModelLanguagesEdit";
      this.miModelLanguagesEdit.Size = new System.Drawing.Size(94, 22);
      this.miModelLanguagesEdit.Text = "&Edit";
      this.miModelLanguagesEdit.Click += new System.EventHandler(this.miModelLanguagesEdit_Click);
      // 
      // miModelTags
      // 
      this.miModelTags.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Tag;
      this.miModelTags.Name = "miModelTags";
      this.miModelTags.Size = new System.Drawing.Size(206, 22);
      this.miModelTags.Text = "&Tags";
      this.miModelTags.Click += new System.EventHandler(this.miModelTags_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(203, 6);
      // 
      // miModelClone
      // 
      this.miModelClone.Name = "miModelClone";
      this.miModelClone.Size = new System.Drawing.Size(206, 22);
      this.miModelClone.Text = "&Clone...";
      this.miModelClone.Click += new System.EventHandler(this.miModelClone_Click);
      // 
      // miModelValidate
      // 
      this.miModelValidate.Name = "miModelValidate";
      this.miModelValidate.Size = new System.Drawing.Size(206, 22);
      this.miModelValidate.Text = "&Validate";
      this.miModelValidate.Click += new System.EventHandler(this.miModelValidate_Click);
      // 
      // miModelStats
      // 
      this.miModelStats.Name = "miModelStats";
      this.miModelStats.Size = new System.Drawing.Size(206, 22);
      this.miModelStats.Text = "St&ats";
      this.miModelStats.Click += new System.EventHandler(this.miModelStats_Click);
      // 
      // toolStripSeparator10
      // 
      this.toolStripSeparator10.Name = "toolStripSeparator10";
      this.toolStripSeparator10.Size = new System.Drawing.Size(203, 6);
      // 
      // miModelFindRoute
      // 
      this.miModelFindRoute.Name = "miModelFindRoute";
      this.miModelFindRoute.Size = new System.Drawing.Size(206, 22);
      this.miModelFindRoute.Text = "Find &Routes...";
      this.miModelFindRoute.Click += new System.EventHandler(this.miModelFindRoute_Click);
      // 
      // miModelFullTextSearch
      // 
      this.miModelFullTextSearch.Name = "miModelFullTextSearch";
      // Ctrl+F opens the full-text search dialog for this model.
      this.miModelFullTextSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
      this.miModelFullTextSearch.Size = new System.Drawing.Size(206, 22);
      this.miModelFullTextSearch.Text = "&Full-Text Search...";
      this.miModelFullTextSearch.Click += new System.EventHandler(this.miModelFullTextSearch_Click);
      // 
      // toolStripSeparator9
      // 
      this.toolStripSeparator9.Name = "toolStripSeparator9";
      this.toolStripSeparator9.Size = new System.Drawing.Size(203, 6);
      // 
      // miModelCompareLexical
      // 
      this.miModelCompareLexical.Name = "miModelCompareLexical";
      this.miModelCompareLexical.Size = new System.Drawing.Size(206, 22);
      this.miModelCompareLexical.Text = "Le&xical Compare...";
      this.miModelCompareLexical.Click += new System.EventHandler(this.miModelCompareLexical_Click);
      // 
      // miModelCompareSemantic
      // 
      this.miModelCompareSemantic.Name = "miModelCompareSemantic";
      this.miModelCompareSemantic.Size = new System.Drawing.Size(206, 22);
      this.miModelCompareSemantic.Text = "Se&mantic Compare...";
      this.miModelCompareSemantic.Click += new System.EventHandler(this.miModelCompareSemantic_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(203, 6);
      // 
      // miModelSeal
      // 
      this.miModelSeal.Name = "miModelSeal";
      this.miModelSeal.Size = new System.Drawing.Size(206, 22);
      this.miModelSeal.Text = "&Seal";
      this.miModelSeal.Click += new System.EventHandler(this.miModelSeal_Click);
      // 
      // miModelUnsealAs
      // 
      this.miModelUnsealAs.Name = "miModelUnsealAs";
      this.miModelUnsealAs.Size = new System.Drawing.Size(206, 22);
      this.miModelUnsealAs.Text = "&Unseal As...";
      this.miModelUnsealAs.Click += new System.EventHandler(this.miModelUnsealAs_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(203, 6);
      // 
      // miModelProperties
      // 
      this.miModelProperties.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Properties;
      this.miModelProperties.Name = "miModelProperties";
      this.miModelProperties.Size = new System.Drawing.Size(206, 22);
      this.miModelProperties.Text = "&Properties";
      this.miModelProperties.Click += new System.EventHandler(this.miModelProperties_Click);
      // 
      // miView
      // 
      this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miViewBookmarks,
            this.toolStripMenuItem5});
      this.miView.MergeAction = System.Windows.Forms.MergeAction.Insert;
      this.miView.MergeIndex = 2;
      this.miView.Name = "miView";
      this.miView.Size = new System.Drawing.Size(44, 20);
      this.miView.Text = "&View";
      this.miView.DropDownOpening += new System.EventHandler(this.miView_DropDownOpening);
      // 
      // miViewBookmarks
      // 
      this.miViewBookmarks.Name = "miViewBookmarks";
      // Ctrl+B opens or focuses the bookmarks window; Ctrl+Shift+B on the Model element menu
      // bookmarks the selected element.
      this.miViewBookmarks.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
      this.miViewBookmarks.Size = new System.Drawing.Size(174, 22);
      this.miViewBookmarks.Text = "&Bookmarks";
      this.miViewBookmarks.Click += new System.EventHandler(this.miViewBookmarks_Click);
      // 
      // toolStripMenuItem5
      // 
      this.toolStripMenuItem5.Name = "toolStripMenuItem5";
      this.toolStripMenuItem5.Size = new System.Drawing.Size(171, 6);
      // 
      // miModelElement
      // 
      this.miModelElement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miModelElementBookmark,
            this.toolStripSeparator8,
            this.toolStripSeparator6,
            this.miModelElementDelete,
            this.toolStripSeparator7,
            this.miModelElementProperties});
      this.miModelElement.MergeAction = System.Windows.Forms.MergeAction.Insert;
      this.miModelElement.MergeIndex = 3;
      this.miModelElement.Name = "miModelElement";
      this.miModelElement.Size = new System.Drawing.Size(99, 20);
      this.miModelElement.Text = "Model &element";
      this.miModelElement.DropDownOpening += new System.EventHandler(this.miModelElement_DropDownOpening);
      // 
      // miModelElementBookmark
      // 
      this.miModelElementBookmark.Name = "miModelElementBookmark";
      this.miModelElementBookmark.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                  | System.Windows.Forms.Keys.B)));
      this.miModelElementBookmark.Size = new System.Drawing.Size(201, 22);
      this.miModelElementBookmark.Text = "&Bookmark";
      this.miModelElementBookmark.Click += new System.EventHandler(this.miModelElementBookmark_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(198, 6);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(198, 6);
      // 
      // miModelElementDelete
      // 
      this.miModelElementDelete.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Delete;
      this.miModelElementDelete.Name = "miModelElementDelete";
      this.miModelElementDelete.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)
                  | System.Windows.Forms.Keys.Back)
                  | System.Windows.Forms.Keys.MButton)
                  | System.Windows.Forms.Keys.RButton)));
      this.miModelElementDelete.Size = new System.Drawing.Size(201, 22);
      this.miModelElementDelete.Text = "&Delete";
      this.miModelElementDelete.Click += new System.EventHandler(this.miModelElementDelete_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(198, 6);
      // 
      // miModelElementProperties
      // 
      this.miModelElementProperties.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Properties;
      this.miModelElementProperties.Name = "miModelElementProperties";
      // Ctrl+P opens the properties of the selected element through OnModelElementProperties.
      this.miModelElementProperties.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
      this.miModelElementProperties.Size = new System.Drawing.Size(201, 22);
      this.miModelElementProperties.Text = "&Properties";
      this.miModelElementProperties.Click += new System.EventHandler(this.miModelElementProperties_Click);
      // 
      // miScripting
      // 
      this.miScripting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.miScriptingGenerateScripts});
      // Scripting merges into the parent's existing Scripting item, adding a separator and
      // Generate Scripts.
      this.miScripting.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
      this.miScripting.Name = "miScripting";
      this.miScripting.Size = new System.Drawing.Size(66, 20);
      this.miScripting.Text = "&Scripting";
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new System.Drawing.Size(207, 6);
      // 
      // miScriptingGenerateScripts
      // 
      this.miScriptingGenerateScripts.Name = "miScriptingGenerateScripts";
      // Ctrl+G runs the descendant's OnScriptingGenerateScripts.
      this.miScriptingGenerateScripts.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
      this.miScriptingGenerateScripts.Size = new System.Drawing.Size(210, 22);
      this.miScriptingGenerateScripts.Text = "&Generate Scripts...";
      this.miScriptingGenerateScripts.Click += new System.EventHandler(this.miScriptingGenerateScripts_Click);
      // 
      // miWindow
      // 
      this.miWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.miWindowCloseAllTabs});
      // Window also merges into an existing parent item, adding a separator and Close All Tabs.
      this.miWindow.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
      this.miWindow.Name = "miWindow";
      this.miWindow.Size = new System.Drawing.Size(63, 20);
      this.miWindow.Text = "&Window";
      // 
      // toolStripMenuItem4
      // 
      this.toolStripMenuItem4.Name = "toolStripMenuItem4";
      this.toolStripMenuItem4.Size = new System.Drawing.Size(143, 6);
      // 
      // miWindowCloseAllTabs
      // 
      this.miWindowCloseAllTabs.Name = "miWindowCloseAllTabs";
      this.miWindowCloseAllTabs.Size = new System.Drawing.Size(146, 22);
      this.miWindowCloseAllTabs.Text = "C&lose All Tabs";
      this.miWindowCloseAllTabs.Click += new System.EventHandler(this.miWindowCloseAllTabs_Click);
      // 
      // splMain
      // 
      this.splMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splMain.Location = new System.Drawing.Point(0, 24);
      this.splMain.Name = "splMain";
      // 
      // splMain.Panel1
      // 
      this.splMain.Panel1.Controls.Add(this.tsMain);
      // 
      // splMain.Panel2
      // 
      this.splMain.Panel2.Controls.Add(this.tabMain);
      this.splMain.Size = new System.Drawing.Size(484, 238);
      // A splitter distance of 162 matches the 162-pixel width given to tsMain below.
      this.splMain.SplitterDistance = 162;
      this.splMain.TabIndex = 1;
      // 
      // tsMain
      // 
      this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbuSave,
            this.tsbuRefresh,
            this.toolStripSeparator3});
      this.tsMain.Location = new System.Drawing.Point(0, 0);
      this.tsMain.Name = "tsMain";
      this.tsMain.Size = new System.Drawing.Size(162, 25);
      this.tsMain.TabIndex = 1;
      // 
      // tsbuSave
      // 
      this.tsbuSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbuSave.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Save;
      this.tsbuSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbuSave.Name = "tsbuSave";
      this.tsbuSave.Size = new System.Drawing.Size(23, 22);
      this.tsbuSave.Text = "Save";
      // The Save button's click forwards to miFileSave.PerformClick.
      this.tsbuSave.Click += new System.EventHandler(this.tsbuSave_Click);
      // 
      // tsbuRefresh
      // 
      this.tsbuRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbuRefresh.Image = global::Eldevia.Selsaria.ModelDesigner.Properties.Resources.Refresh;
      this.tsbuRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsbuRefresh.Name = "tsbuRefresh";
      this.tsbuRefresh.Size = new System.Drawing.Size(23, 22);
      this.tsbuRefresh.Text = "Refresh";
      this.tsbuRefresh.Click += new System.EventHandler(this.tsbuRefresh_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // tabMain
      // 
      this.tabMain.Alignment = System.Windows.Forms.TabAlignment.Bottom;
      this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabMain.Location = new System.Drawing.Point(0, 0);
      this.tabMain.Name = "tabMain";
      this.tabMain.SelectedIndex = 0;
      this.tabMain.Size = new System.Drawing.Size(318, 238);
      this.tabMain.TabIndex = 0;
      this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
      // 
      // WndModelBase
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(484, 262);
      this.Controls.Add(this.splMain);
      this.Controls.Add(this.musMain);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      // KeyPreview makes the form receive key events before the focused control, which
      // WndModelBase_KeyDown needs to catch Ctrl+W inside a page.
      this.KeyPreview = true;
      this.MainMenuStrip = this.musMain;
      this.Name = "WndModelBase";
      this.ShowInTaskbar = false;
      this.Text = "(WndModelBase)";
      // Activation drives the bookmarks window's visibility; FormClosing and KeyDown are handled
      // by the methods above.
      this.Activated += new System.EventHandler(this.WndModelBase_Activated);
      this.Deactivate += new System.EventHandler(this.WndModelBase_Deactivate);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WndModelBase_FormClosing);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WndModelBase_KeyDown);
      // Layout resumes for each container suspended earlier, and PerformLayout then applies the
      // settings made above.
      this.musMain.ResumeLayout(false);
      this.musMain.PerformLayout();
      this.splMain.Panel1.ResumeLayout(false);
      this.splMain.Panel1.PerformLayout();
      this.splMain.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
      this.splMain.ResumeLayout(false);
      this.tsMain.ResumeLayout(false);
      this.tsMain.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// The items declared private are reachable only from this class. splMain, musMain, tsMain,
    /// miFile, miModel, miView and miModelElement are protected, so descendant windows can add
    /// their own controls and menu entries.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem miFileSaveAs;
    private System.Windows.Forms.ToolStripMenuItem miFileClose;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    protected System.Windows.Forms.SplitContainer splMain;
    private System.Windows.Forms.ToolStripMenuItem miFileSave;
    private System.Windows.Forms.TabControl tabMain;
    private System.Windows.Forms.ToolStripMenuItem miModelProperties;
    protected System.Windows.Forms.MenuStrip musMain;
    private System.Windows.Forms.ToolStripMenuItem miModelValidate;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem miModelSeal;
    private System.Windows.Forms.ToolStripMenuItem miModelUnsealAs;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem miModelCompareLexical;
    private System.Windows.Forms.ToolStripMenuItem miModelTags;
    private System.Windows.Forms.ToolStripMenuItem miScripting;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem miScriptingGenerateScripts;
    private System.Windows.Forms.ToolStripMenuItem miWindow;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
    private System.Windows.Forms.ToolStripMenuItem miWindowCloseAllTabs;
    private System.Windows.Forms.ToolStripMenuItem miModelLanguages;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripMenuItem miModelLanguagesEdit;
    private System.Windows.Forms.ToolStripMenuItem miModelStats;
    private System.Windows.Forms.ToolStripMenuItem miViewBookmarks;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
    protected System.Windows.Forms.ToolStripMenuItem miView;
    protected System.Windows.Forms.ToolStripMenuItem miModel;
    protected System.Windows.Forms.ToolStripMenuItem miModelElement;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripMenuItem miModelElementDelete;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripMenuItem miModelElementProperties;
    private System.Windows.Forms.ToolStripMenuItem miModelElementBookmark;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripMenuItem miModelClone;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    private System.Windows.Forms.ToolStripMenuItem miModelCompareSemantic;
    protected System.Windows.Forms.ToolStripMenuItem miFile;
    protected System.Windows.Forms.ToolStrip tsMain;
    private System.Windows.Forms.ToolStripButton tsbuSave;
    private System.Windows.Forms.ToolStripButton tsbuRefresh;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
    private System.Windows.Forms.ToolStripMenuItem miModelFullTextSearch;
    private System.Windows.Forms.ToolStripMenuItem miModelFindRoute;
    #endregion Windows Form Designer generated code
  }

  #endregion class WndModelBase
}
