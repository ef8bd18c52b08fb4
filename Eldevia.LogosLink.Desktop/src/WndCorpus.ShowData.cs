/*
 * Refreshes the corpus window's display. It picks a context menu for the selected element, updates
 * the status-bar captions for document count, sharing and access mode, and rebuilds the document
 * list or element tree for the current organise mode. ShowData is the entry point: it refreshes
 * the active filter, then dispatches to one ShowData_* builder. Each builder saves the current
 * selection, clears and refills its control between BeginUpdate and EndUpdate, applies the
 * quick-find text and the ViewBy sort, and restores the selection. Tree builders register each
 * entity node with m_tvim alongside the tree.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Desktop;
internal partial class WndCorpus : WndDataset {
   /// <summary>
   /// Chooses the popup by the runtime type of the selected element; any other type, or no
   /// selection (null), falls to the discard arm and nothing is shown.
   /// </summary>
   private void ShowContextMenu(Control ctl, Point pt) {
      var e = this.GetSelectedElement();
      var p = e switch {
         CorpusEngine.Folder => cxmuFolder,
         CorpusEngine.Label => cxmuLabel,
         CorpusEngine.Topic => cxmuTopic,
         CorpusEngine.Author => cxmuAuthor,
         CorpusEngine.Document => cxmuDocument,
         CorpusEngine.DocumentReference => cxmuDocumentReference,
         _ => null
      };
      if (p != null) p.Show(ctl, pt);
   }
   /// <summary>
   /// Commits pending text edits from every open document-properties page whose document has text
   /// content; pages whose TextContent is null are skipped.
   /// </summary>
   private void CommitTextContentChanges() => tabMain.Pages.Values.OfType<Pages.Corpus.PageDocumentProperties>().Where(pa => pa.Document.TextContent != null).ForEach(pa => pa.CommitTextContentChanges());
   internal void LoadCollectionsDropDown() {
      // m_bIsCollectionsDropDownBeingLoaded is true only while SetUp fills the picker with the
      // sorted collections and selects the active one.
      m_bIsCollectionsDropDownBeingLoaded = true;
      itpkCollections.SetUp(this.LoadedCorpus, true, UiUtils.SortCollections(this.LoadedCorpus.Corpus.Collections), this.LoadedCorpus.Corpus.ActiveCollection);
      m_bIsCollectionsDropDownBeingLoaded = false;
   }
   /// <summary>
   /// Only the total count is given the singular and plural nouns, so the noun appears once, after
   /// the second number.
   /// </summary>
   private void ShowDocumentCount() => bsiDocumentCount.Caption = $@"{DataConversion.Int32ToTextCount(this.LoadedCorpus.Corpus.ActiveDocuments.Count)} of {DataConversion.Int32ToTextCount(this.LoadedCorpus.Corpus.AllDocuments.Count, "document", "documents")}";
   private void ShowShared() {
      // A shared corpus gets a caption and an icon; otherwise the caption changes and the icon is
      // cleared to null.
      if (this.LoadedCorpus.IsShared) {
         bsiShared.Caption = @"Shared on corpus-hub.example";
         bsiShared.ImageOptions.Image = Properties.Resources.SharedCorpus;
      } else {
         bsiShared.Caption = @"Not shared";
         bsiShared.ImageOptions.Image = null;
      }
   }
   private void ShowAccessMode() {
      // The caption comes from the enum's item table indexed by the current mode; the switch then
      // sets the ribbon button's small and large icons and the status icon to match.
      bsiAccessMode.Caption = CorpusEngine.BetterEnums.AccessModeEnum.AllItems[Options.AccessMode].Text;
      switch (Options.AccessMode) {
         case CorpusEngine.AccessMode.ReadOnly:
            bbuHomeCorpusAccessMode.ImageOptions.Image = Properties.Resources.ReadOnly;
            bbuHomeCorpusAccessMode.ImageOptions.LargeImage = Properties.Resources.ReadOnly32;
            bsiAccessMode.ImageOptions.Image = Properties.Resources.ReadOnly;
            break;
         case CorpusEngine.AccessMode.ReadWrite:
            bbuHomeCorpusAccessMode.ImageOptions.Image = Properties.Resources.ReadWrite;
            bbuHomeCorpusAccessMode.ImageOptions.LargeImage = Properties.Resources.ReadWrite32;
            bsiAccessMode.ImageOptions.Image = Properties.Resources.ReadWrite;
            break;
         default:
            // Only ReadOnly and ReadWrite are handled, so any new access mode value needs its own
            // case here or this throws.
            throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("access mode", Options.AccessMode);
      }
   }
   /// <summary>
   /// Runs base scaling first, then scales this window's own image lists and the documents list
   /// view.
   /// </summary>
   protected override void ProcessDpiScaling(Basics.WinForms.DpiScaler dpisc) {
      base.ProcessDpiScaling(dpisc);
      dpisc.ScaleImageList(m_bimglsMain);
      dpisc.ScaleImageList(tabMain.ImageList);
      dpisc.ScaleListView(lvDocuments);
   }
   /// <summary>
   /// These overrides give the base WndDataset this window's concrete backstage items and
   /// status-bar items.
   /// </summary>
   protected override DevExpress.XtraBars.Ribbon.BackstageViewControl Backstage_Main => bvcMain;
   protected override DevExpress.XtraBars.Ribbon.BackstageViewTabItem Backstage_Properties => bvtProperties;
   protected override DevExpress.XtraBars.Ribbon.BackstageViewTabItem Backstage_New => bvtNew;
   protected override DevExpress.XtraBars.Ribbon.BackstageViewTabItem Backstage_Open => bvtOpen;
   protected override DevExpress.XtraBars.Ribbon.BackstageViewButtonItem Backstage_Save => bvbuSave;
   protected override DevExpress.XtraBars.Ribbon.BackstageViewButtonItem Backstage_SaveAll => bvbuSaveAll;
   protected override DevExpress.XtraBars.Ribbon.BackstageViewTabItem Backstage_Import => bvtImport;
   protected override DevExpress.XtraBars.Ribbon.BackstageViewTabItem Backstage_Export => bvtExport;
   protected override DevExpress.XtraBars.Ribbon.BackstageViewButtonItem Backstage_Close => bvbuClose;
   protected override DevExpress.XtraBars.BarStaticItem StatusBarItem_Message => bsiMessage;
   protected override DevExpress.XtraBars.BarEditItem StatusBarItem_Progress => beiProgress;
   protected override DevExpress.XtraBars.BarStaticItem StatusBarItem_UserName => bsiUserName;
   protected override DevExpress.XtraBars.BarStaticItem StatusBarItem_IsDirty => bsiIsDirty;
   protected internal override void ShowData() {
      // Does nothing at all while the window is still initialising.
      if (m_bIsInitialising) return;
      // _tm is returned by the request log and handed to the success log at the end so the two
      // entries pair up; with no logger, both calls are skipped and _tm is null.
      var _tm = ServiceFacade.Logger?.MayLogTaggedMessageRequest("UI_ReportShowData", nameof(WndCorpus), nameof(ShowData), string.Empty, LoadedDataset.Dataset.Session.Identifier);
      BeginLongOperation("Showing data...");
      // The filter is refreshed before any builder reads ActiveDocuments or the active groups, so
      // every view reflects the current filter.
      this.LoadedCorpus.Corpus.RefreshActiveFilter();
      switch (Options.OrganiseMode) {
         case CorpusOrganiseMode.AsList:
            ShowData_AsList();
            break;
         case CorpusOrganiseMode.ByFolder:
            ShowData_ByFolder();
            break;
         case CorpusOrganiseMode.ByLabel:
            ShowData_ByLabel();
            break;
         case CorpusOrganiseMode.ByTopic:
            ShowData_ByTopic();
            break;
         case CorpusOrganiseMode.ByAuthor:
            ShowData_ByAuthor();
            break;
         case CorpusOrganiseMode.ByLinkedTheme:
            ShowData_ByLinkedTheme();
            break;
         case CorpusOrganiseMode.ByLinkedAgent:
            ShowData_ByLinkedAgent();
            break;
         default:
            throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("corpus organise mode", Options.OrganiseMode);
      }
      // Once the main view is rebuilt, the three view managers redraw, then open property tabs get
      // highlight formatting and the manage pages refresh.
      m_bmkvman.Show();
      m_comvman.Show();
      m_fvman.Show();
      Pages.Values.OfType<Pages.Corpus.PageCorpusElementProperties>().ForEach(FormatTabPageForHighlights);
      Pages.Values.OfType<Pages.Corpus.PageManageFolders>().ForEach(pa => pa.ShowData());
      Pages.Values.OfType<Pages.Corpus.PageManageLabels>().ForEach(pa => pa.ShowData());
      Pages.Values.OfType<Pages.Corpus.PageManageTopics>().ForEach(pa => pa.ShowData());
      Pages.Values.OfType<Pages.Corpus.PageManageAuthors>().ForEach(pa => pa.ShowData());
      // The long operation ends before base.ShowData and the analyser refresh run.
      EndLongOperation();
      base.ShowData();
      RefreshAnalyserEnvironment();
      ServiceFacade.Logger?.MayLogTaggedMessageSuccess("UI_ReportShowData", nameof(WndCorpus), nameof(ShowData), string.Empty, LoadedDataset.Dataset.Session.Identifier, null, _tm);
   }
   private void ShowData_AsList() {
      // The selection is captured before ClearEntities wipes the items, and is reapplied after
      // EndUpdate.
      var d = GetSelectedElements_List();
      var p = txQuickFind.Text;
      lvDocuments.BeginUpdate();
      lvDocuments.ClearEntities();
      lvDocuments.SortBy(GetColumnFromViewBy(Options.ViewBy));
      IEnumerable<CorpusEngine.Document> d2 = this.LoadedCorpus.Corpus.ActiveDocuments;
      // An empty quick-find text skips filtering; otherwise only active documents matching the
      // text are listed.
      if (p.Length > 0) d2 = d2.Where(doc => doc.MatchesText(p, false, false));
      d2 = UiUtils.SortDocuments(d2, Options.ViewBy);
      var lvi = lvDocuments.AddEntities(d2);
      // Highlight formatting is applied only when the toggle is checked, using the element stored
      // in each item's Tag.
      if (bchkViewHighlightsToggle.Checked)
         lvi.ForEach(l => FormatListViewItemForHighlights(l, (CorpusEngine.CorpusElement)l.Tag));
      lvDocuments.EndUpdate();
      SetSelectedElements_List(d);
   }
   private void ShowData_ByFolder() {
      var e = GetSelectedElement_Tree();
      var p = txQuickFind.Text;
      tvElements.BeginUpdate();
      tvElements.ClearNodes();
      m_tvim.ClearItems();
      // Only root folders start the recursion; ShowEmptyGroups chooses between all folders and
      // only the active ones.
      var d = (Options.ShowEmptyGroups ? this.LoadedCorpus.Corpus.AllFolders : this.LoadedCorpus.Corpus.ActiveFolders).Where(fo => fo.IsRoot);
      if (p.Length > 0) {
         // A root folder survives quick find if it, its active documents, any descendant folder,
         // or a descendant's active documents match, so a deep match keeps its whole ancestor
         // chain visible.
         d = d.Where(fo => fo.MatchesText(p, false, false) || fo.ActiveDocuments.Any(doc => doc.MatchesText(p, false, false)) || fo.GetDescendants().Any(foDescendant => foDescendant.MatchesText(p, false, false) || foDescendant.ActiveDocuments.Any(doc => doc.MatchesText(p, false, false))));
      }
      d = UiUtils.SortFolders(d, Options.ViewBy);
      foreach (var fo in d)
         ShowData_ByFolder_Folder(fo, null, p);
      tvElements.EndUpdate();
      SetSelectedElement_Tree(e);
   }
   /// <summary>
   /// Recursive: adds the folder's node under tnoParent (null means top level), then its child
   /// folders, then its filtered documents, and expands the node.
   /// </summary>
   private void ShowData_ByFolder_Folder(CorpusEngine.Folder fo, TreeNode tnoParent, string strQuickFind) {
      IEnumerable<CorpusEngine.Document> d = fo.ActiveDocuments;
      if (strQuickFind.Length > 0) d = d.Where(doc => doc.MatchesText(strQuickFind, false, false));
      var tno = tvElements.AddEntity(fo, tnoParent);
      m_tvim.AddItem(fo, tno);
      if (Options.HighlightGroups) tno.BackColor = km_coGroupHighlight_Folders;
      if (bchkViewHighlightsToggle.Checked) FormatTreeNodeForHighlights(tno, fo);
      // Child folders are found by scanning the whole folder collection for ParentFolder equal to
      // fo, so each level costs a full pass over it.
      IEnumerable<CorpusEngine.Folder> fol = (Options.ShowEmptyGroups ? this.LoadedCorpus.Corpus.AllFolders : this.LoadedCorpus.Corpus.ActiveFolders).Where(foFind => foFind.ParentFolder == (Common.Item)fo);
      // Same match rule as the root level, so a child folder stays if anything beneath it matches.
      if (strQuickFind.Length > 0) fol = fol.Where(e => e.MatchesText(strQuickFind, false, false) || e.ActiveDocuments.Any(doc => doc.MatchesText(strQuickFind, false, false)) || e.GetDescendants().Any(foDescendant => foDescendant.MatchesText(strQuickFind, false, false) || foDescendant.ActiveDocuments.Any(doc => doc.MatchesText(strQuickFind, false, false))));
      fol = UiUtils.SortFolders(fol, Options.ViewBy);
      foreach (var ao in fol)
         ShowData_ByFolder_Folder(ao, tno, strQuickFind);
      d = UiUtils.SortDocuments(d, Options.ViewBy);
      foreach (var doc in d)
         ShowData_ByGroup_Document(doc, tno, strQuickFind);
      tno.Expand();
   }
   private void ShowData_ByLabel() {
      var e = GetSelectedElement_Tree();
      var p = txQuickFind.Text;
      tvElements.BeginUpdate();
      tvElements.ClearNodes();
      m_tvim.ClearItems();
      // The active documents are passed down so the unlabelled group is drawn from them.
      var d = this.LoadedCorpus.Corpus.ActiveDocuments;
      // The null-label call adds the "(no labels)" node first, above all real labels.
      ShowData_ByLabel_Label(d, null, null, p);
      IEnumerable<CorpusEngine.Label> lal = Options.ShowEmptyGroups ? this.LoadedCorpus.Corpus.AllLabels : this.LoadedCorpus.Corpus.ActiveLabels;
      // Labels are flat: a label stays if it or one of its active documents matches, with no
      // descendant check.
      if (p.Length > 0) lal = lal.Where(la => la.MatchesText(p, false, false) || la.ActiveDocuments.Any(doc => doc.MatchesText(p, false, false)));
      lal = UiUtils.SortLabels(lal, Options.ViewBy);
      foreach (var ao in lal)
         ShowData_ByLabel_Label(d, ao, null, p);
      tvElements.EndUpdate();
      SetSelectedElement_Tree(e);
   }
   private void ShowData_ByLabel_Label(CorpusEngine.CorpusElementCollection<CorpusEngine.Document> docs, CorpusEngine.Label la, TreeNode tnoParent, string strQuickFind) {
      IEnumerable<CorpusEngine.Document> d;
      // A null label selects documents with zero labels; a real label uses its own active
      // documents, so a document with two labels appears under both nodes.
      if (la is null) d = docs.Where(doc => doc.AllLabels.Count == 0);
      else d = la.ActiveDocuments;
      if (strQuickFind.Length > 0) d = d.Where(doc => doc.MatchesText(strQuickFind, false, false));
      TreeNode tno;
      if (la is null) {
         // The "(no labels)" node is a plain text node with the default image; the checks below
         // keep it out of m_tvim and skip group colouring and highlights.
         if (tnoParent is null) tno = tvElements.Nodes.Add("(no labels)");
         else tno = tnoParent.Nodes.Add("(no labels)");
         tno.ImageKey = tno.SelectedImageKey = "Default";
      } else tno = tvElements.AddEntity(la, tnoParent);
      if (la is not null) m_tvim.AddItem(la, tno);
      if (Options.HighlightGroups && la is not null) tno.BackColor = km_coGroupHighlight_Labels;
      if (bchkViewHighlightsToggle.Checked && la is not null) FormatTreeNodeForHighlights(tno, la);
      d = UiUtils.SortDocuments(d, Options.ViewBy);
      foreach (var doc in d)
         ShowData_ByGroup_Document(doc, tno, strQuickFind);
      tno.Expand();
   }
   private void ShowData_ByTopic() {
      var e = GetSelectedElement_Tree();
      var p = txQuickFind.Text;
      tvElements.BeginUpdate();
      tvElements.ClearNodes();
      m_tvim.ClearItems();
      var d = this.LoadedCorpus.Corpus.ActiveDocuments;
      // Passes a null topic first, as ShowData_ByLabel does for labels, before the root topics are
      // added.
      ShowData_ByTopic_Topic(d, null, null, p);
      // As with folders, only root topics start the tree and ShowEmptyGroups chooses all or active
      // topics.
      var tp = (Options.ShowEmptyGroups ? this.LoadedCorpus.Corpus.AllTopics : this.LoadedCorpus.Corpus.ActiveTopics).Where(to => to.IsRoot);
      if (p.Length > 0) {
         // A root topic stays if it, its active documents, or any descendant topic or that topic's
         // active documents match the quick-find text.
         tp = tp.Where(to => to.MatchesText(p, false, false) || to.ActiveDocuments.Any(doc => doc.MatchesText(p, false, false)) || to.GetDescendants().Any(toDescendant => toDescendant.MatchesText(p, false, false) || toDescendant.ActiveDocuments.Any(doc => doc.MatchesText(p, false, false))));
      }
      tp = UiUtils.SortTopics(tp, Options.ViewBy);
      foreach (var to in tp)
         ShowData_ByTopic_Topic(d, to, null, p);
      tvElements.EndUpdate();
      // Restores the selection captured before the tree was cleared.
      SetSelectedElement_Tree(e);
   }
}
