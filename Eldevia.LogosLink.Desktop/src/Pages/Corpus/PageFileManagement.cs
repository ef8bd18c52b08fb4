/*
 * Shows the loaded corpus as a tree of folders, documents and document files in the upper pane,
 * and the disk tree under the corpus base directory in the lower pane. Each pane is built in two
 * stages: the Grab methods copy the corpus or disk into a DataTree model, then the ShowData_
 * methods walk that model and add nodes to the tree view, skipping branches hidden by the assigned
 * and unassigned toggle buttons. A selection change calls RefreshUI, which enables the toolbar
 * buttons and fills the property boxes of both panes. Rename and delete change the disk first,
 * then update the corpus, mark it dirty and rebuild both this page and the corpus window. SetUp
 * must run before any display method, because they all read m_lcor.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static Eldevia.LogosLink.CorpusEngine.BetterEnums;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus;

/// <summary>Displays both the contents of the corpus and the actual file system.</summary>
internal partial class PageFileManagement : PageDatasetTab {

   // Constants

   /// <summary>The key of this page.</summary>
   internal const string FixedKey = "(FileManagement)";

   // Members

   private readonly BetterImageList m_bimglsCorpus, m_bimglsFileSystem, m_bimglsState; // the image lists for the corpus and file system tree views
   /// <summary>
   /// Model trees are cleared and rebuilt from scratch on every ShowData_Corpus or
   /// ShowData_FileSystem call, so they never hold stale nodes. Each holds exactly one root node
   /// after a grab.
   /// </summary>
   private readonly DataTree<CorpusElementTreeItem> m_treeCorpus = new(); // represents the corpus hierarchy
   private readonly DataTree<FileSystemTreeItem> m_treeFileSystem = new(); // represents the file system hierarchy

   /// <summary>The corpus loaded in the application.</summary>
   private LoadedCorpus m_lcor;

   // Constructor

   /// <summary>Creates a new page.</summary>
   public PageFileManagement() {
      InitializeComponent();
      // Create and load the image list
      m_bimglsCorpus = new(imglsCorpus);
      // The wrappers must be created after InitializeComponent, because the designer fields they
      // wrap are null until then.
      m_bimglsFileSystem = new(imglsFileSystem);
      m_bimglsState = new(imglsState);
      // The corpus list receives both the corpus images and the file management images, since its
      // tree shows folder, document and per-kind file icons. imglsState is the StateImageList of
      // both trees, so the state keys returned by the tree items ("Assigned", "Unassigned",
      // "NoAssignment") are resolved against it.
      UiUtils.LoadImageList_Corpus(m_bimglsCorpus);
      UiUtils.LoadImageList_FileManagement(m_bimglsCorpus);
      UiUtils.LoadImageList_FileManagement(m_bimglsFileSystem);
      UiUtils.LoadImageList_FileManagement(m_bimglsState);
      // Merge the toolstrip
      MergeToolStrip(tsMain2);
   }

   /// <summary>Sets up the page.</summary>
   /// <param name="lcor">The corpus loaded in the application.</param>
   internal void SetUp(LoadedCorpus lcor) {
      // Registers the page under FixedKey. m_lcor is set before ShowData because every grab and
      // display step reads it.
      base.SetUp(FixedKey, "File Management");
      ImageKey = "FileManagement";
      m_lcor = lcor;
      // The four selectors supply each item's node key, node text, image key and state image key,
      // in that order. For corpus items the key is a folder key, a document key or a file's full
      // path. For disk items it is the full path and the text is the bare name.
      tvCorpus.PrepareForEntities<CorpusElementTreeItem>(coreti => coreti.Key, coreti => coreti.Text, coreti => coreti.ImageKey, coreti => coreti.StateImageKey);
      tvFileSystem.PrepareForEntities<FileSystemTreeItem>(fsti => fsti.FullName, fsti => fsti.Name, fsti => fsti.ImageKey, fsti => fsti.StateImageKey);
      // The first fill happens here, so the trees stay empty until SetUp is called.
      ShowData();
   }

   /// <summary>Occurs when the user requests a navigation to a corpus element.</summary>
   internal event ElementEventHandler NavRequested;

   /// <summary>Handles the DPI<c /> scaling of this control.</summary>
   /// <param name="dpisc">The DPI scaler.</param>
   internal override void ProcessDpiScaling(DpiScaler dpisc) {
      // The base scaling runs first. The three image lists are then scaled separately because they
      // are not controls.
      base.ProcessDpiScaling(dpisc);
      // Scale image lists
      dpisc.ScaleImageList(m_bimglsCorpus);
      dpisc.ScaleImageList(m_bimglsFileSystem);
      dpisc.ScaleImageList(m_bimglsState);
   }

   /// <summary>
   /// Always grabs from the corpus root folder, which gives ShowData_Corpus the single root it
   /// reads as RootNodes[0].
   /// </summary>
   private void GrabCorpusTree() {
      m_treeCorpus.ClearNodes();
      GrabCorpusSubTree(m_lcor.Corpus.RootFolder, null);
   }

   /// <summary>
   /// A null parent marks the root call, so the folder becomes a root node. Otherwise it is added
   /// under noParent. Subfolders come first, then documents, both in the order of
   /// m_lcor.SortCorpusElements, and each recursion adds the child's own subtree.
   /// </summary>
   private void GrabCorpusSubTree(Folder fo, DataTreeNode<CorpusElementTreeItem> noParent) {
      DataTreeNode<CorpusElementTreeItem> no;
      if (noParent == null) {
         no = m_treeCorpus.AddNode(new CorpusElementTreeItem(m_lcor, fo));
      } else {
         no = noParent.AddNode(new CorpusElementTreeItem(m_lcor, fo));
      }
      foreach (Folder sfo in m_lcor.SortCorpusElements(fo.SubFolders)) {
         GrabCorpusSubTree(sfo, no);
      }
      foreach (Document doc in m_lcor.SortCorpusElements(fo.AllDocuments)) {
         GrabCorpusSubTree(doc, no);
      }
   }

   /// <summary>
   /// A document always has a parent folder node, so noParent is never null here. Its files become
   /// leaf nodes in the order of doc.Files, unsorted.
   /// </summary>
   private void GrabCorpusSubTree(Document doc, DataTreeNode<CorpusElementTreeItem> noParent) {
      var no = noParent.AddNode(new CorpusElementTreeItem(m_lcor, doc));
      foreach (DocumentFile docfi in doc.Files) {
         no.AddNode(new CorpusElementTreeItem(m_lcor, docfi));
      }
   }

   /// <summary>
   /// The disk tree starts at the corpus base directory, so only entries below it ever appear or
   /// become renameable.
   /// </summary>
   private void GrabFileSystemTree() {
      m_treeFileSystem.ClearNodes();
      GrabFileSystemSubTree(m_lcor.Corpus.BaseDirectoryInfo, null);
   }

   /// <summary>
   /// Subdirectories are recursed in name order before the files of the directory are added. Files
   /// are appended in a single AddNodes call as leaves, also ordered by name.
   /// </summary>
   private void GrabFileSystemSubTree(DirectoryInfo di, DataTreeNode<FileSystemTreeItem> noParent) {
      DataTreeNode<FileSystemTreeItem> no;
      if (noParent == null) {
         no = m_treeFileSystem.AddNode(new FileSystemTreeItem(m_lcor, di));
      } else {
         no = noParent.AddNode(new FileSystemTreeItem(m_lcor, di));
      }
      foreach (var sdi in di.EnumerateDirectories().OrderBy(diSub => diSub.Name)) {
         GrabFileSystemSubTree(sdi, no);
      }
      no.AddNodes(di.EnumerateFiles().OrderBy(fi => fi.Name).Select(fi => new FileSystemTreeItem(m_lcor, fi)));
   }

   /// <summary>
   /// Both panes are refreshed on any selection change, since the handlers of both trees call this
   /// method.
   /// </summary>
   protected internal override void RefreshUI() {
      base.RefreshUI();
      CorpusElementTreeItem coreti = GetSelectedCorpusElementTreeItem();
      FileSystemTreeItem fsti = GetSelectedFileSystemTreeItem();
      // Only folders and documents can open properties, which matches
      // tsbuCorpusElementProperties_Click, which throws for anything else.
      tsbuCorpusElementProperties.Enabled = coreti != null && (coreti.Folder != null || coreti.Document != null);
      tsbuFileSystemExplore.Enabled = fsti != null;
      // Rename and delete are blocked for the two corpus database files, for the base directory
      // itself and for read-only corpora. The fsti null test runs first, so RootNodes[0] is not
      // reached while the disk tree is still empty, as in the first ShowData_Corpus call from
      // SetUp. The root test uses record equality, which compares m_lcor and the FileSystemInfo
      // reference.
      tsbuFileSystemRename.Enabled = fsti != null && !fsti.IsSystem && m_treeFileSystem.RootNodes[0].Content != fsti && m_lcor.CanWrite;
      tsbuFileSystemDelete.Enabled = fsti != null && !fsti.IsSystem && m_treeFileSystem.RootNodes[0].Content != fsti && m_lcor.CanWrite;
      ShowCorpusSelected();
      ShowFileSystemSelected();
   }

   /// <summary>
   /// Each ShowData_ part calls RefreshUI itself, so one full reload refreshes the buttons and
   /// property boxes at least twice.
   /// </summary>
   protected internal override void ShowData() {
      ShowData_Corpus();
      ShowData_FileSystem();
      base.ShowData();
   }

   /// <summary>
   /// The selection is saved before the rebuild and restored afterwards. A rebuilt
   /// CorpusElementTreeItem that wraps the same Folder, Document or DocumentFile under the same
   /// LoadedCorpus is record-equal to the saved one.
   /// </summary>
   private void ShowData_Corpus() {
      m_lcor.CorpusWindow.BeginLongOperation("Showing corpus structure...");
      CorpusElementTreeItem selected = GetSelectedCorpusElementTreeItem();
      GrabCorpusTree();
      tvCorpus.BeginUpdate();
      tvCorpus.ClearNodes();
      // The root folder node may itself be skipped by the toggle filters, leaving the view empty.
      // ElementAtOrDefault on the next line copes with that case.
      ShowData_Corpus_AddFolder(m_treeCorpus.RootNodes[0], null);
      // Only the top-level node is expanded, so deeper levels start collapsed after every reload.
      tvCorpus.Nodes.Cast<TreeNode>().ElementAtOrDefault(0)?.Expand();
      tvCorpus.EndUpdate();
      SetSelectedCorpusElementTreeItem(selected);
      m_lcor.CorpusWindow.EndLongOperation();
      RefreshUI();
   }

   /// <summary>
   /// Decides visibility from the whole subtree: a folder is kept if any node in it can still be
   /// shown under the current toggles. Folder IsAssigned is never null, so Value is safe for the
   /// folder itself. Documents in the descendants return null, and GetValueOrDefault counts them as
   /// not assigned for the first flag only. Example: the folder exists on disk and every file below
   /// it exists, so the second flag is false. Unchecking ShowAssigned then drops the folder with
   /// its whole subtree.
   /// </summary>
   private void ShowData_Corpus_AddFolder(DataTreeNode<CorpusElementTreeItem> no, TreeNode tnoParent) {
      // Determine if the folder is assigned, as folders will only be displayed accordingly
      bool fAnySubFolderIsAssigned = no.Content.IsAssigned.Value || no.Descendants.Any(noDesc => noDesc.Content.IsAssigned.GetValueOrDefault());
      // The test "== false" leaves documents, whose value is null, out of the not-assigned count.
      bool fAnySubFolderIsNotAssigned = !no.Content.IsAssigned.Value || no.Descendants.Any(noDesc => noDesc.Content.IsAssigned == false);
      // The two checks only hide a subtree when it has no node of the still-visible kind. With
      // both toggles unchecked, a folder whose subtree mixes existing and missing entries still
      // passes both checks.
      if (!tsbuCorpusShowUnassigned.Checked && !fAnySubFolderIsAssigned) { // exclude (tree recursion) unassigned folder if need be
         return;
      }
      if (!tsbuCorpusShowAssigned.Checked && !fAnySubFolderIsNotAssigned) { // exclude (tree recursion) assigned folder if need be
         return;
      }
      // Add the tree node
      var tnoFolder = tvCorpus.AddEntity(no.Content, tnoParent);
      // Add ((tree recursion) subfolders)
      foreach (var no_Desc in no.Children.Where(noChild => noChild.Content.Folder != null)) {
         ShowData_Corpus_AddFolder(no_Desc, tnoFolder);
      }
      // Add (((tree recursion) documents)
      foreach (var no_Desc in no.Children.Where(noChild => noChild.Content.Document != null)) {
         ShowData_Corpus_AddDocument(no_Desc, tnoFolder);
      }
   }

   /// <summary>
   /// A document's own IsAssigned is null, so both comparisons on it are false and the decision
   /// rests on its files alone. A document without files sets both flags false, so it appears only
   /// while both toggles are checked.
   /// </summary>
   private void ShowData_Corpus_AddDocument(DataTreeNode<CorpusElementTreeItem> no, TreeNode tnoParent) {
      // Determine if the document is assigned, as documents will only be displayed accordingly
      bool fAnyDocumentFileIsAssigned = no.Content.IsAssigned == true || no.Descendants.Any(noDesc => noDesc.Content.IsAssigned.GetValueOrDefault());
      bool fAnyDocumentFileIsNotAssigned = no.Content.IsAssigned == false || no.Descendants.Any(noDesc => noDesc.Content.IsAssigned == false);
      if (!tsbuCorpusShowUnassigned.Checked && !fAnyDocumentFileIsAssigned) { // exclude (tree recursion) unassigned document if need be
         return;
      }
      if (!tsbuCorpusShowAssigned.Checked && !fAnyDocumentFileIsNotAssigned) { // exclude (tree recursion) assigned document if need be
         return;
      }
      // Add the tree node
      var tnoDocument = tvCorpus.AddEntity(no.Content, tnoParent);
      // Add (((tree recursion) document files)
      foreach (var no_Desc in no.Children.Where(noChild => noChild.Content.DocumentFile != null)) {
         // Files are filtered one by one. With both toggles unchecked, a document can pass the
         // subtree checks above yet end up showing no files.
         if (!tsbuCorpusShowUnassigned.Checked && no_Desc.Content.IsAssigned == false) { // exclude (tree recursion) unassigned document file if need be       
            continue;
         }
         if (!tsbuCorpusShowAssigned.Checked && no_Desc.Content.IsAssigned == true) { // exclude (tree recursion) assigned document file if need be     
            continue;
         }
         tvCorpus.AddEntity(no_Desc.Content, tnoDocument);
      }
   }

   /// <summary>
   /// Runs on every RefreshUI. It is wrapped in a long operation because the folder size walks
   /// every document below the folder.
   /// </summary>
   private void ShowCorpusSelected() {
      m_lcor.CorpusWindow.BeginLongOperation("Retrieving information...");
      // Show information about the selected corpus element
      CorpusElementTreeItem coreti = GetSelectedCorpusElementTreeItem();
      // With no selection all boxes are blanked; the path box Mode is left as it was.
      if (coreti == null) {
         txCorpusSelectedType.Text = string.Empty;
         txCorpusSelectedSize.Text = string.Empty;
         txCorpusSelectedCreatedOn.Text = string.Empty;
         txCorpusSelectedLastChangedOn.Text = string.Empty;
         pbxCorpusSelectedPath.Text = string.Empty;
      } else if (coreti.Folder != null) {
         txCorpusSelectedType.Text = "Folder";
         // Adds the lengths of only the files that exist, across the documents from
         // GetOwnOrDescendantDocuments. Example: existing files of 1,000 and 2,500 bytes plus one
         // missing file give 3,500, which Int64ToTextDataSize formats.
         txCorpusSelectedSize.Text = DataConversion.Int64ToTextDataSize(coreti.Folder.GetOwnOrDescendantDocuments().Sum(doc => doc.Files.Where(docfi => docfi.FileInfo.Exists).Sum(docfi => docfi.FileInfo.Length)));
         txCorpusSelectedCreatedOn.Text = string.Empty; // folders do not have a creation time and date
         txCorpusSelectedLastChangedOn.Text = string.Empty; // folders do not have a last change time and date
         // Mode is set before Text for folders and files. The document branch only blanks Text, so
         // Mode keeps its previous value.
         pbxCorpusSelectedPath.Mode = PathBoxMode.Directory;
         pbxCorpusSelectedPath.Text = coreti.Folder.FullPath;
      } else if (coreti.Document != null) {
         txCorpusSelectedType.Text = "Document";
         txCorpusSelectedSize.Text = DataConversion.Int64ToTextDataSize(coreti.Document.Files.Where(docfi => docfi.FileInfo.Exists).Sum(docfi => docfi.FileInfo.Length));
         txCorpusSelectedCreatedOn.Text = string.Empty; // documents do not have a creation time and date
         txCorpusSelectedLastChangedOn.Text = string.Empty; // documents do not have a last change time and date
         pbxCorpusSelectedPath.Text = string.Empty;
      } else if (coreti.DocumentFile != null) {
         // Source files also show their source format, looked up from the filename through
         // Document.GetSourceFileKind. Other kinds show only the kind text.
         if (coreti.FileKind == DocumentFileKind.Source) {
            txCorpusSelectedType.Text = DocumentFileKindEnum.AllItems[coreti.FileKind.Value].Text + " (" + Eldevia.LogosLink.CorpusEngine.BetterEnums.SourceFileKindEnum.AllItems[Document.GetSourceFileKind(coreti.DocumentFile.Filename)].Text + ") file";
         } else {
            txCorpusSelectedType.Text = DocumentFileKindEnum.AllItems[coreti.FileKind.Value].Text + " file";
         }
         var fi = coreti.DocumentFile.FileInfo;
         // A missing file keeps its type and path but shows no size or dates.
         if (fi.Exists) {
            txCorpusSelectedSize.Text = DataConversion.Int64ToTextDataSize(fi.Length);
            txCorpusSelectedCreatedOn.Text = DataConversion.DateTimeToText(fi.CreationTime) + " (" + DataConversion.DateTimeToAgo(fi.CreationTime) + " ago)";
            txCorpusSelectedLastChangedOn.Text = DataConversion.DateTimeToText(fi.LastWriteTime) + " (" + DataConversion.DateTimeToAgo(fi.LastWriteTime) + " ago)";
         } else {
            txCorpusSelectedSize.Text = string.Empty;
            txCorpusSelectedCreatedOn.Text = string.Empty;
            txCorpusSelectedLastChangedOn.Text = string.Empty;
         }
         pbxCorpusSelectedPath.Mode = PathBoxMode.File;
         pbxCorpusSelectedPath.Text = coreti.DocumentFile.FullPath;
      } else {
         // Each constructor sets exactly one of the three references, so this is reached only when
         // one was built with a null argument.
         throw ExceptionUtils.NewInvalidOperationException("No folder or document or document file.");
      }
      m_lcor.CorpusWindow.EndLongOperation();
   }

   /// <summary>
   /// Same save, rebuild and restore sequence as ShowData_Corpus. The rebuild creates new
   /// DirectoryInfo and FileInfo objects, which use reference equality, so the saved item is not
   /// record-equal to its rebuilt counterpart. The rename and delete paths therefore reselect by
   /// comparing FullName.
   /// </summary>
   private void ShowData_FileSystem() {
      m_lcor.CorpusWindow.BeginLongOperation("Showing file system structure...");
      FileSystemTreeItem fsti = GetSelectedFileSystemTreeItem();
      GrabFileSystemTree();
      tvFileSystem.BeginUpdate();
      tvFileSystem.ClearNodes();
      // The base directory node may be filtered out, leaving the view empty; the null-conditional
      // Expand on the next line handles that.
      ShowData_FileSystem_AddDirectory(m_treeFileSystem.RootNodes[0], null);
      tvFileSystem.Nodes.Cast<TreeNode>().ElementAtOrDefault(0)?.Expand();
      tvFileSystem.EndUpdate();
      SetSelectedFileSystemTreeItem(fsti);
      m_lcor.CorpusWindow.EndLongOperation();
      RefreshUI();
   }

   /// <summary>
   /// Same subtree rule as ShowData_Corpus_AddFolder. Directory IsAssigned is never null, while
   /// files of kinds that cannot be assigned return null and count toward neither flag.
   /// </summary>
   private void ShowData_FileSystem_AddDirectory(DataTreeNode<FileSystemTreeItem> no, TreeNode tnoParent) {
      // Determine if the directory is assigned, as directories will only be displayed accordingly
      bool fAnySubDirectoryInfoIsAssigned = no.Content.IsAssigned.Value || no.Descendants.Any(noDesc => noDesc.Content.IsAssigned.GetValueOrDefault());
      bool fAnySubDirectoryInfoIsNotAssigned = !no.Content.IsAssigned.Value || no.Descendants.Any(noDesc => noDesc.Content.IsAssigned == false);
      if (!tsbuFileSystemShowUnassigned.Checked && !fAnySubDirectoryInfoIsAssigned) { // exclude (tree recursion) unassigned directory if need be
         return;
      }
      if (!tsbuFileSystemShowAssigned.Checked && !fAnySubDirectoryInfoIsNotAssigned) { // exclude (tree recursion) assigned directory if need be
         return;
      }
      // Add the tree node
      var tnoDirectory = tvFileSystem.AddEntity(no.Content, tnoParent);
      // Add (tree recursion) subdirectories
      foreach (var no_Desc in no.Children.Where(noChild => noChild.Content.FileSystemInfo is DirectoryInfo)) {
         ShowData_FileSystem_AddDirectory(no_Desc, tnoDirectory);
      }
      // Add files
      foreach (var no_Desc in no.Children.Where(noChild => noChild.Content.FileSystemInfo is FileInfo)) {
         // Files with a null IsAssigned, such as the corpus database files, fail both "== false"
         // and "== true", so they show whenever their directory does.
         if (!tsbuFileSystemShowUnassigned.Checked && no_Desc.Content.IsAssigned == false) { // exclude (tree recursion) unassigned file if need be       
            continue;
         }
         if (!tsbuFileSystemShowAssigned.Checked && no_Desc.Content.IsAssigned == true) { // exclude (tree recursion) assigned file if need be      
            continue;
         }
         tvFileSystem.AddEntity(no_Desc.Content, tnoDirectory);
      }
   }

   /// <summary>
   /// Unlike the corpus pane, this pane rechecks the disk with Directory.Exists and File.Exists,
   /// because the entry may have been removed since the tree was built.
   /// </summary>
   private void ShowFileSystemSelected() {
      m_lcor.CorpusWindow.BeginLongOperation("Retrieving information...");
      // Show information about the selected file system item
      FileSystemTreeItem fsti = GetSelectedFileSystemTreeItem();
      if (fsti == null) {
         txFileSystemSelectedType.Text = string.Empty;
         txFileSystemSelectedSize.Text = string.Empty;
         txFileSystemSelectedCreatedOn.Text = string.Empty;
         txFileSystemSelectedLastChangedOn.Text = string.Empty;
         dnFileSystemSelectedAssignedTo.Text = string.Empty;
      } else {
         switch (fsti.FileSystemInfo) {
         case DirectoryInfo di:
            txFileSystemSelectedType.Text = "Directory";
            if (Directory.Exists(di.FullName)) {
               // The size is recursive: it adds every file in all nested subdirectories, not only
               // the direct children shown in the tree.
               txFileSystemSelectedSize.Text = DataConversion.Int64ToTextDataSize(di.EnumerateFiles("*", SearchOption.AllDirectories).Sum(fi => fi.Length));
               txFileSystemSelectedCreatedOn.Text = DataConversion.DateTimeToText(di.CreationTime) + " (" + DataConversion.DateTimeToAgo(di.CreationTime) + " ago)";
               txFileSystemSelectedLastChangedOn.Text = DataConversion.DateTimeToText(di.LastWriteTime) + " (" + DataConversion.DateTimeToAgo(di.LastWriteTime) + " ago)";
               // A corpus folder is matched by case-insensitive full path, the same rule
               // FileSystemTreeItem.IsAssigned uses for directories.
               var fo = m_lcor.Corpus.AllFolders.FirstOrDefault(fo => fo.FullPath.Equals(di.FullName, StringComparison.OrdinalIgnoreCase));
               if (fo == null) {
                  // Tag holds the Folder or Document that
                  // dnFileSystemSelectedAssignedTo_NavRequested raises NavRequested for. It is
                  // reset to null whenever there is nothing to navigate to.
                  dnFileSystemSelectedAssignedTo.Tag = null;
                  dnFileSystemSelectedAssignedTo.EnableNavigationMode = DisplayNav.EnableNavigationModeOptions.Disable;
                  dnFileSystemSelectedAssignedTo.Text = "(none)";
               } else {
                  dnFileSystemSelectedAssignedTo.Tag = fo;
                  dnFileSystemSelectedAssignedTo.EnableNavigationMode = DisplayNav.EnableNavigationModeOptions.Enable;
                  dnFileSystemSelectedAssignedTo.Text = UiUtils.FolderToDisplay(fo, true);
               }
            } else {
               txFileSystemSelectedSize.Text = string.Empty;
               txFileSystemSelectedCreatedOn.Text = string.Empty;
               txFileSystemSelectedLastChangedOn.Text = string.Empty;
               dnFileSystemSelectedAssignedTo.Tag = null;
               dnFileSystemSelectedAssignedTo.EnableNavigationMode = DisplayNav.EnableNavigationModeOptions.Disable;
               dnFileSystemSelectedAssignedTo.Text = string.Empty;
            }
            break;
         case FileInfo fi:
            // The two corpus database files are labelled "System file" without a FileKind lookup.
            if (fsti.IsSystem) {
               txFileSystemSelectedType.Text = "System file";
            } else {
               if (fsti.FileKind == DocumentFileKind.Source) {
                  txFileSystemSelectedType.Text = DocumentFileKindEnum.AllItems[fsti.FileKind.Value].Text + " (" + Eldevia.LogosLink.CorpusEngine.BetterEnums.SourceFileKindEnum.AllItems[Document.GetSourceFileKind(fi.FullName)].Text + ") file";
               } else {
                  txFileSystemSelectedType.Text = DocumentFileKindEnum.AllItems[fsti.FileKind.Value].Text + " file";
               }
            }
            if (File.Exists(fi.FullName)) {
               txFileSystemSelectedSize.Text = DataConversion.Int64ToTextDataSize(fi.Length);
               txFileSystemSelectedCreatedOn.Text = DataConversion.DateTimeToText(fi.CreationTime) + " (" + DataConversion.DateTimeToAgo(fi.CreationTime) + " ago)";
               txFileSystemSelectedLastChangedOn.Text = DataConversion.DateTimeToText(fi.LastWriteTime) + " (" + DataConversion.DateTimeToAgo(fi.LastWriteTime) + " ago)";
               // A file is reported under the document that GetDocumentFromFile finds for its full
               // path, or "(none)" when it returns null.
               var doc = m_lcor.Corpus.GetDocumentFromFile(fi.FullName);
               if (doc == null) {
                  dnFileSystemSelectedAssignedTo.Tag = null;
                  dnFileSystemSelectedAssignedTo.EnableNavigationMode = DisplayNav.EnableNavigationModeOptions.Disable;
                  dnFileSystemSelectedAssignedTo.Text = "(none)";
               } else {
                  dnFileSystemSelectedAssignedTo.Tag = doc;
                  dnFileSystemSelectedAssignedTo.EnableNavigationMode = DisplayNav.EnableNavigationModeOptions.Enable;
                  dnFileSystemSelectedAssignedTo.Text = UiUtils.DocumentToDisplay(doc);
               }
            } else {
               txFileSystemSelectedSize.Text = string.Empty;
               txFileSystemSelectedCreatedOn.Text = string.Empty;
               txFileSystemSelectedLastChangedOn.Text = string.Empty;
               dnFileSystemSelectedAssignedTo.Tag = null;
               dnFileSystemSelectedAssignedTo.EnableNavigationMode = DisplayNav.EnableNavigationModeOptions.Disable;
               dnFileSystemSelectedAssignedTo.Text = string.Empty;
            }
            break;
         default:
            throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("file system info", fsti.FileSystemInfo);
         }
      }
      m_lcor.CorpusWindow.EndLongOperation();
   }

   /// <summary>
   /// Callers treat a null result as no selection, clearing boxes and disabling buttons.
   /// </summary>
   private CorpusElementTreeItem GetSelectedCorpusElementTreeItem() {
      return tvCorpus.GetSelectedEntity<CorpusElementTreeItem>();
   }

   private void SetSelectedCorpusElementTreeItem(CorpusElementTreeItem coreti) {
      tvCorpus.SetSelectedEntity(coreti);
   }

   private FileSystemTreeItem GetSelectedFileSystemTreeItem() {
      return tvFileSystem.GetSelectedEntity<FileSystemTreeItem>();
   }

   private void SetSelectedFileSystemTreeItem(FileSystemTreeItem fsti) {
      tvFileSystem.SetSelectedEntity(fsti);
   }

   /// <summary>
   /// Works on disk first. If Directory.Move fails, a dialog is shown and nothing else changes.
   /// After that, the corpus folder with the old path, matched case-insensitively, is renamed
   /// through fo.Name. If that step fails, the directory stays renamed on disk and the page is not
   /// rebuilt.
   /// </summary>
   private void RenameDirectory(string strPath) {
      // Get original name
      string strParent = Path.GetDirectoryName(strPath);
      string strName = Path.GetFileName(strPath);
      // Get new name
      string strNewName = CommonDialogs.GetDlgSimpleInputSingleLine("Rename Directory", "New name", strName, 1, 255);
      // A null result is treated as cancel, and an unchanged name skips all work, including the
      // dirty flag.
      if (strNewName == null || strNewName == strName) {
         return;
      }
      // Rename
      string strNewPath = Path.Combine(strParent, strNewName);
      try {
         Directory.Move(strPath, strNewPath);
      } catch (Exception ex) {
         CommonDialogs.ShowDlgException("Rename Directory", $"The directory '{strPath}' could not be renamed to '{strNewPath}'.", ex);
         return;
      }
      // Folders are looked up by the old path, because the corpus still describes the pre-move
      // state.
      var fo = m_lcor.Corpus.AllFolders.FirstOrDefault(fo => fo.FullPath.Equals(strPath, StringComparison.OrdinalIgnoreCase));
      if (fo != null) {
         try {
            fo.Name = strNewName;
         } catch (Exception ex) {
            CommonDialogs.ShowDlgException("Rename Directory", $"Folder {fo.Key} with relative path '{fo.RelativePath}' could not be renamed to match '{strNewName}'.", ex);
            return;
         }
      }
      // The corpus is marked dirty and both the corpus window and this page are rebuilt, so every
      // view reflects the new name.
      m_lcor.IsDirty = true;
      m_lcor.CorpusWindow.ShowData();
      ShowData();
      // Reselects the renamed entry by its new path. The result is null when the toggles hide it.
      SetSelectedFileSystemTreeItem(tvFileSystem.GetEntities<FileSystemTreeItem>().FirstOrDefault(fsti => fsti.FullName.Equals(strNewPath, StringComparison.OrdinalIgnoreCase)));
   }

   /// <summary>
   /// Only the name without extension is offered for editing and the old extension is appended
   /// again. Example: "Essay.txt" with input "Essay2" becomes "Essay2.txt" in the same directory.
   /// </summary>
   private void RenameFile(string strFilename) {
      // Get original name
      string strParent = Path.GetDirectoryName(strFilename);
      string strName = Path.GetFileName(strFilename);
      string strNameWithoutExt = Path.GetFileNameWithoutExtension(strName);
      string strExt = Path.GetExtension(strName);
      // Get new name
      string strNewNameWithoutExt = CommonDialogs.GetDlgSimpleInputSingleLine("Rename File", "New name", strNameWithoutExt, 1, 255);
      if (strNewNameWithoutExt == null || strNewNameWithoutExt == strNameWithoutExt) {
         return;
      }
      string strNewName = strNewNameWithoutExt + strExt;
      // Rename
      string strNewFilename = Path.Combine(strParent, strNewName);
      try {
         File.Move(strFilename, strNewFilename);
      } catch (Exception ex) {
         CommonDialogs.ShowDlgException("Rename File", $"The file '{strFilename}' could not be renamed to '{strNewFilename}'.", ex);
         return;
      }
      // The document is looked up with the old path, then the old bare name is unassigned and the
      // new bare name assigned, in that order. If reassignment fails, the file stays renamed on
      // disk and the page is not rebuilt.
      var doc = m_lcor.Corpus.GetDocumentFromFile(strFilename);
      if (doc != null) {
         try {
            doc.UnAssignFile(strName);
            doc.AssignFile(strNewName);
         } catch (Exception ex) {
            CommonDialogs.ShowDlgException("Rename File", $"The renamed file could not be re-assigned to document {doc.Key}.", ex);
            return;
         }
      }
      m_lcor.IsDirty = true;
      m_lcor.CorpusWindow.ShowData();
      ShowData();
      SetSelectedFileSystemTreeItem(tvFileSystem.GetEntities<FileSystemTreeItem>().FirstOrDefault(fsti => fsti.FullName.Equals(strNewFilename, StringComparison.OrdinalIgnoreCase)));
   }

   /// <summary>
   /// The parent path is captured first so the parent can be reselected after the rebuild. The
   /// confirmation defaults to its second button, so pressing Enter does not delete.
   /// </summary>
   private void DeleteDirectory(string strPath) {
      string strParent = Path.GetDirectoryName(strPath);
      if (!CommonDialogs.GetDlgConfirmation("Delete Directory", $"You are about to delete directory '{strPath}' and its contents.\nAre you sure?", MessageBoxDefaultButton.Button2)) {
         return;
      }
      try {
         // Recursive delete removes every nested file and directory on disk.
         Directory.Delete(strPath, true);
      } catch (Exception ex) {
         CommonDialogs.ShowDlgException("Delete Directory", $"The directory '{strPath}' could not be deleted.", ex);
         return;
      }
      var fo = m_lcor.Corpus.AllFolders.FirstOrDefault(fo => fo.FullPath.Equals(strPath, StringComparison.OrdinalIgnoreCase));
      if (fo != null) {
         try {
            // Each document from GetOwnOrDescendantDocuments is deleted first, then the folder
            // itself. A failure leaves the disk deletion in place and skips the rebuild.
            foreach (var doc in fo.GetOwnOrDescendantDocuments()) {
               doc.Delete();
            }
            fo.Delete();
         } catch (Exception ex) {
            CommonDialogs.ShowDlgException("Delete Directory", $"The documents and subfolders of folder '{fo.Key}' with relative path '{fo.RelativePath}' could not be deleted.", ex);
            return;
         }
      }
      m_lcor.IsDirty = true;
      m_lcor.CorpusWindow.ShowData();
      ShowData();
      // The deleted entry no longer exists, so the parent directory is selected and expanded
      // instead.
      SetSelectedFileSystemTreeItem(tvFileSystem.GetEntities<FileSystemTreeItem>().FirstOrDefault(fsti => fsti.FullName.Equals(strParent, StringComparison.OrdinalIgnoreCase)));
      var tno = tvFileSystem.SelectedNode;
      // The parent may be filtered out of the view, so no node may be selected.
      if (tno == null) {
         return;
      }
      tno.Expand();
      // Runs again after the expand so the buttons and boxes match the newly selected parent.
      RefreshUI();
   }

   private void DeleteFile(string strFilename) {
      if (!CommonDialogs.GetDlgConfirmation("Delete File", $"You are about to delete file '{strFilename}'.\nAre you sure?", MessageBoxDefaultButton.Button2)) {
         return;
      }
      try {
         File.Delete(strFilename);
      } catch (Exception ex) {
         CommonDialogs.ShowDlgException("Delete File", $"The file '{strFilename}' could not be deleted.", ex);
         return;
      }
      // Only string operations are done here, so they still work after the file is gone.
      string strParent = Path.GetDirectoryName(strFilename);
      string strName = Path.GetFileName(strFilename);
      var doc = m_lcor.Corpus.GetDocumentFromFile(strFilename);
      if (doc != null) {
         try {
            // The document keeps the file under its bare name, so the name is passed rather than
            // the full path.
            doc.UnAssignFile(strName);
         } catch (Exception ex) {
            CommonDialogs.ShowDlgException("Delete File", $"The deleted file could not be unassigned from document {doc.Key}.", ex);
            return;
         }
      }
      m_lcor.IsDirty = true;
      m_lcor.CorpusWindow.ShowData();
      ShowData();
      SetSelectedFileSystemTreeItem(tvFileSystem.GetEntities<FileSystemTreeItem>().FirstOrDefault(fsti => fsti.FullName.Equals(strParent, StringComparison.OrdinalIgnoreCase)));
      var tno = tvFileSystem.SelectedNode;
      if (tno == null) {
         return;
      }
      tno.Expand();
      RefreshUI();
   }

   /// <summary>
   /// Wraps exactly one of a folder, a document or a document file from the loaded corpus. Every
   /// property branches on which reference is set. As a record, two items are equal when they hold
   /// the same references.
   /// </summary>
   private record CorpusElementTreeItem {

      private readonly LoadedCorpus m_lcor;
      private readonly Folder m_fo;
      private readonly Document m_doc;
      private readonly DocumentFile m_docfi;

      internal CorpusElementTreeItem(LoadedCorpus lcor, Folder fo) {
         m_lcor = lcor;
         m_fo = fo;
         m_doc = null;
         m_docfi = null;
      }

      internal CorpusElementTreeItem(LoadedCorpus lcor, Document doc) {
         m_lcor = lcor;
         m_fo = null;
         m_doc = doc;
         m_docfi = null;
      }

      internal CorpusElementTreeItem(LoadedCorpus lcor, DocumentFile docfi) {
         m_lcor = lcor;
         m_fo = null;
         m_doc = null;
         m_docfi = docfi;
      }

      public override string ToString() {
         return Text;
      }

      internal LoadedCorpus LoadedCorpus => m_lcor;
      internal Folder Folder => m_fo;
      internal Document Document => m_doc;
      internal DocumentFile DocumentFile => m_docfi;
      /// <summary>
      /// Folders and documents are keyed by their corpus key, files by full path, so keys of
      /// different kinds do not share a format.
      /// </summary>
      internal string Key => Folder?.Key ?? Document?.Key ?? DocumentFile.FullPath;

      internal string Text {
         get {
            if (Folder != null) {
               return UiUtils.FolderToDisplay(Folder, false);
            }
            if (Document != null) {
               return UiUtils.DocumentToDisplay(Document);
            }
            if (DocumentFile != null) {
               return DocumentFile.Filename;
            }
            throw ExceptionUtils.NewInvalidOperationException("No folder or document or document file.");
         }
      }

      /// <summary>
      /// Only document files have a kind, which Corpus.GetDocumentFileKind derives from the
      /// filename; folders and documents return null.
      /// </summary>
      internal DocumentFileKind? FileKind {
         get {
            if (Folder != null) {
               return null;
            }
            if (Document != null) {
               return null;
            }
            if (DocumentFile != null) {
               return Eldevia.LogosLink.CorpusEngine.Corpus.GetDocumentFileKind(DocumentFile.Filename);
            }
            throw ExceptionUtils.NewInvalidOperationException("No folder or document or document file.");
         }
      }
      internal string ImageKey {
         get {
            if (Folder != null) {
               return "Folder";
            }
            if (Document != null) {
               return "Document";
            }
            if (DocumentFile != null) {
               // Each known file kind maps to its own icon key. Any other kind falls back to
               // "File".
               switch (FileKind) {
               case DocumentFileKind.Text:
                  return "File_Text";
               case DocumentFileKind.Source:
                  return "File_Source";
               case DocumentFileKind.Context:
                  return "File_Context";
               case DocumentFileKind.Ontology:
                  return "File_Ontology";
               case DocumentFileKind.ArgumentationModel:
                  return "File_ArgumentationModel";
               case DocumentFileKind.QuestionSet:
                  return "File_QuestionSet";
               case DocumentFileKind.AgencyModel:
                  return "File_AgencyModel";
               default:
                  return "File";
               }
            }
            throw ExceptionUtils.NewInvalidOperationException("No folder or document or document file.");
         }
      }
      /// <summary>
      /// Here "assigned" means the element has its backing on disk: a folder whose directory
      /// exists, or a file that exists. Documents have no disk object of their own and return null.
      /// </summary>
      internal bool? IsAssigned {
         get {
            if (Folder != null) {
               return Folder.DirectoryInfo.Exists;
            }
            if (Document != null) {
               return null;
            }
            if (DocumentFile != null) {
               return DocumentFile.FileInfo.Exists;
            }
            throw ExceptionUtils.NewInvalidOperationException("No folder or document or document file.");
         }
      }
      /// <summary>
      /// Documents get an empty state key, unlike disk items, which use "NoAssignment" for null.
      /// </summary>
      internal string StateImageKey {
         get {
            bool? IsAssigned = this.IsAssigned;
            if (IsAssigned.HasValue) {
               if (IsAssigned.Value) {
                  return "Assigned";
               } else {
                  return "Unassigned";
               }
            } else {
               return string.Empty;
            }
         }
      }
   }

   /// <summary>
   /// Wraps one directory or file below the corpus base directory. As a record, equality compares
   /// the LoadedCorpus and the FileSystemInfo reference, not the path.
   /// </summary>
   private record FileSystemTreeItem {

      private readonly LoadedCorpus m_lcor;
      private readonly FileSystemInfo m_fsi;

      internal FileSystemTreeItem(LoadedCorpus lcor, DirectoryInfo di) {
         m_lcor = lcor;
         m_fsi = di;
      }

      internal FileSystemTreeItem(LoadedCorpus lcor, FileInfo fi) {
         m_lcor = lcor;
         m_fsi = fi;
      }

      public override string ToString() {
         return FullName;
      }

      internal LoadedCorpus LoadedCorpus => m_lcor;
      internal FileSystemInfo FileSystemInfo => m_fsi;
      internal string Name => FileSystemInfo.Name;
      internal string FullName => FileSystemInfo.FullName;
      internal bool IsSystem {
         get {
            switch (FileSystemInfo) {
            case DirectoryInfo di:
               return false;
            case FileInfo fi:
               // Uses exact, case-sensitive name matches for the two corpus database files.
               // Directories are never system entries.
               return fi.Name == "CorpusDatabase.llc" || fi.Name == "CorpusDatabase.llk";
            default:
               throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("file system info", FileSystemInfo);
            }
         }
      }
      internal DocumentFileKind? FileKind {
         get {
            switch (FileSystemInfo) {
            case DirectoryInfo di:
               return null;
            case FileInfo fi:
               return Eldevia.LogosLink.CorpusEngine.Corpus.GetDocumentFileKind(fi.Name);
            default:
               throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("file system info", FileSystemInfo);
            }
         }
      }
      /// <summary>
      /// The kind icons are checked before the system check, so "File_System" applies only to files
      /// whose kind matched none of the listed cases.
      /// </summary>
      internal string ImageKey {
         get {
            switch (FileSystemInfo) {
            case DirectoryInfo di:
               return "Directory";
            case FileInfo fi:
               switch (FileKind) {
               case DocumentFileKind.Text:
                  return "File_Text";
               case DocumentFileKind.Source:
                  return "File_Source";
               case DocumentFileKind.Context:
                  return "File_Context";
               case DocumentFileKind.Ontology:
                  return "File_Ontology";
               case DocumentFileKind.ArgumentationModel:
                  return "File_ArgumentationModel";
               case DocumentFileKind.QuestionSet:
                  return "File_QuestionSet";
               case DocumentFileKind.AgencyModel:
                  return "File_AgencyModel";
               }
               if (IsSystem) {
                  return "File_System";
               }
               return "File";
            default:
               throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("file system info", FileSystemInfo);
            }
         }
      }
      internal bool? IsAssigned {
         get {
            switch (FileSystemInfo) {
            case DirectoryInfo di:
               // A directory is assigned when some corpus folder has the same full path, ignoring
               // case.
               return LoadedCorpus.Corpus.AllFolders.Any(fo => fo.FullPath.Equals(di.FullName, StringComparison.OrdinalIgnoreCase));
            case FileInfo fi:
               switch (FileKind) {
               case DocumentFileKind.Text:
               case DocumentFileKind.Source:
               case DocumentFileKind.Context:
               case DocumentFileKind.Ontology:
               case DocumentFileKind.ArgumentationModel:
               case DocumentFileKind.QuestionSet:
               case DocumentFileKind.AgencyModel:
                  // Only the seven document file kinds can be assigned, and Corpus.IsFileAssigned
                  // decides for them. Every other file returns null, which keeps it out of both
                  // toggle filters.
                  return LoadedCorpus.Corpus.IsFileAssigned(fi.FullName);
               default:
                  return null;
               }
            default:
               throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("file system info", FileSystemInfo);
            }
         }
      }
      internal string StateImageKey {
         get {
            bool? IsAssigned = this.IsAssigned;
            if (IsAssigned.HasValue) {
               if (IsAssigned.Value) {
                  return "Assigned";
               } else {
                  return "Unassigned";
               }
            } else {
               // Entries that cannot be assigned get their own state icon instead of none.
               return "NoAssignment";
            }
         }
      }
   }

   #region Event handlers

   /// <summary>
   /// Widths follow the panel's client width minus the box's left edge and right margin. Example:
   /// 230 − 80 − 3 (the default TextBox margin) = 147. The other boxes copy that width.
   /// </summary>
   private void splCorpus_Panel2_Resize(object sender, EventArgs e) {
      txCorpusSelectedType.Width = paPropertiesCorpus.ClientSize.Width - txCorpusSelectedType.Left - txCorpusSelectedType.Margin.Right;
      txCorpusSelectedSize.Width = txCorpusSelectedType.Width;
      txCorpusSelectedCreatedOn.Width = txCorpusSelectedType.Width;
      txCorpusSelectedLastChangedOn.Width = txCorpusSelectedType.Width;
      pbxCorpusSelectedPath.Width = txCorpusSelectedType.Width;
   }

   private void splFileSystem_Panel2_Resize(object sender, EventArgs e) {
      // Same rule for the disk pane. Example: 230 − 81 − 3 = 146.
      txFileSystemSelectedType.Width = paPropertiesFileSystem.ClientSize.Width - txFileSystemSelectedType.Left - txFileSystemSelectedType.Margin.Right;
      txFileSystemSelectedSize.Width = txFileSystemSelectedType.Width;
      txFileSystemSelectedCreatedOn.Width = txFileSystemSelectedType.Width;
      txFileSystemSelectedLastChangedOn.Width = txFileSystemSelectedType.Width;
      dnFileSystemSelectedAssignedTo.Width = txFileSystemSelectedType.Width;
   }

   /// <summary>
   /// This button sits in tsMain2, which is hidden in the designer and merged into the page toolbar
   /// by the constructor.
   /// </summary>
   private void tsbuReload_Click(object sender, EventArgs e) {
      ShowData();
   }

   private void tsbuCorpusReload_Click(object sender, EventArgs e) {
      ShowData_Corpus();
   }

   /// <summary>
   /// CheckOnClick flips Checked before Click is raised, so the rebuild already sees the new toggle
   /// state.
   /// </summary>
   private void tsbuCorpusShowAssigned_Click(object sender, EventArgs e) {
      ShowData_Corpus();
   }

   private void tsbuCorpusShowUnassigned_Click(object sender, EventArgs e) {
      ShowData_Corpus();
   }

   private void tsbuCorpusElementProperties_Click(object sender, EventArgs e) {
      // The button is enabled only for a folder or document selection, so coreti is not null here.
      CorpusElementTreeItem coreti = GetSelectedCorpusElementTreeItem();
      if (coreti.Folder != null) {
         NavRequested?.Invoke(this, new ElementEventArgs(coreti.Folder));
      } else if (coreti.Document != null) {
         NavRequested?.Invoke(this, new ElementEventArgs(coreti.Document));
      } else {
         throw ExceptionUtils.NewInvalidOperationException("No folder or document.");
      }
   }

   /// <summary>
   /// The handler of each tree refreshes both panes through RefreshUI.
   /// </summary>
   private void tvCorpus_AfterSelect(object sender, TreeViewEventArgs e) {
      RefreshUI();
   }

   private void tsbuFileSystemReload_Click(object sender, EventArgs e) {
      ShowData_FileSystem();
   }

   private void tsbuFileSystemShowAssigned_Click(object sender, EventArgs e) {
      ShowData_FileSystem();
   }

   private void tsbuFileSystemShowUnassigned_Click(object sender, EventArgs e) {
      ShowData_FileSystem();
   }

   private void tsbuFileSystemExplore_Click(object sender, EventArgs e) {
      // Enabled only with a selection, so fsti is not null here.
      var fsti = GetSelectedFileSystemTreeItem();
      switch (fsti.FileSystemInfo) {
      case DirectoryInfo di:
         WindowsShell.ExploreToFolder(di.FullName);
         break;
      case FileInfo fi:
         WindowsShell.ExploreToFile(fi.FullName);
         break;
      default:
         throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("file system info", fsti.FileSystemInfo);
      }
   }

   private void tsbuFileSystemRename_Click(object sender, EventArgs e) {
      var fsti = GetSelectedFileSystemTreeItem();
      // Dispatches on the wrapped type. The rename methods take full paths, not tree items.
      switch (fsti.FileSystemInfo) {
      case DirectoryInfo di:
         RenameDirectory(di.FullName);
         break;
      case FileInfo fi:
         RenameFile(fi.FullName);
         break;
      default:
         throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("file system info", fsti.FileSystemInfo);
      }
   }

   private void tsbuFileSystemDelete_Click(object sender, EventArgs e) {
      var fsti = GetSelectedFileSystemTreeItem();
      // Dispatches on the wrapped type. Each delete method asks for confirmation itself.
      switch (fsti.FileSystemInfo) {
      case DirectoryInfo di:
         DeleteDirectory(di.FullName);
         break;
      case FileInfo fi:
         DeleteFile(fi.FullName);
         break;
      default:
         throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("file system info", fsti.FileSystemInfo);
      }
   }

   private void tvFileSystem_AfterSelect(object sender, TreeViewEventArgs e) {
      RefreshUI();
   }

   private void dnFileSystemSelectedAssignedTo_NavRequested(object sender, EventArgs e) {
      // Tag holds the Folder or Document stored by ShowFileSystemSelected, or null when the entry
      // has no assignment.
      var ce = (CorpusElement)dnFileSystemSelectedAssignedTo.Tag;
      if (ce == null) {
         return;
      }
      NavRequested?.Invoke(this, new ElementEventArgs(ce));
   }

   #endregion
}
