/*
 * Handles the corpus window's insert commands and its window and control events. Most insert
 * commands show a dialog, then run corpus changes inside BeginLongOperation/EndLongOperation,
 * report any exception and return null, and otherwise refresh the views with ShowData, mark
 * LoadedCorpus dirty and return the created elements. File and web imports share
 * DoInsertNewDocumentsFromFilesOrWebImpl, which copies each file into the target folder before
 * creating its document. The event handlers record where the selection lives in m_sloc, keep the
 * panel-visibility options in step with docked panels, apply the chosen collection's filter and
 * move the selection to the first quick-find match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.DecisionKeyWizard.UserInterface;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Desktop.Dialogs.Corpus;
using Eldevia.LogosLink.Desktop.Pages.Corpus;
using Label = Eldevia.LogosLink.CorpusEngine.Label;
using SearchResultEventArgs = Eldevia.Basics.WinForms.Controls.SearchResultEventArgs;

namespace Eldevia.LogosLink.Desktop
{
    internal partial class WndCorpus : WndDataset
    		{
			#region Private methods (Insert commands)

			/// <summary>
			/// Returns null if the dialog is cancelled or creation fails. Names that already match
			/// an existing label are skipped silently, so an empty list means every name already
			/// existed.
			/// </summary>
			internal List<Label> DoInsertNewLabels()
				{
				DlgNewLabels dlg = new DlgNewLabels();
					{
					dlg.SetUp(LoadedCorpus);
					if (dlg.ShowDialog() != DialogResult.OK) {
						return null;
					}
				}
				// The finally block ends the long operation on both the normal path and the
				// exception path.
				BeginLongOperation("Creating new labels...");
				List<Label> newLabels = new List<Label>();
				try {
					foreach (string name in dlg.Data_Names) {
						if (LoadedCorpus.Corpus.FindLabel(name) == null) {
							Label newLabel = LoadedCorpus.Corpus.AddNewLabel(name);
							newLabels.Add(newLabel);
						}
					}
				}
				catch (Exception ex) {
					CommonDialogs.ShowDlgException(dlg.Text, "The labels could not be created.", ex);
					return null;
				}
				finally {
					EndLongOperation();
				}
				ShowData();
				RefreshPageData();
				// Property pages are opened only after ShowData and RefreshPageData, so the new
				// labels are already visible in the refreshed views.
				if (dlg.EditAfterAddNew) {
					newLabels.ForEach(la => OpenElementPropertyPage(la, BetterTabControl.Panel.First));
				}
				LoadedCorpus.IsDirty = true; return newLabels;
				}

			/// <summary>
			/// toParent only preselects the parent in the dialog. The parent actually used is
			/// whatever the dialog returns in Data_ParentTopic, and every new topic goes under that
			/// same parent.
			/// </summary>
			internal List<Topic> DoInsertNewTopics(Topic toParent)
				{
				DlgNewTopics dlg = new DlgNewTopics();
					{
					dlg.SetUp(LoadedCorpus, toParent);
					if (dlg.ShowDialog() != DialogResult.OK) {
						return null;
					}

				}
				BeginLongOperation("Creating new topics...");
				List<Topic> newTopics = new List<Topic>();
				try {
					foreach (string name in dlg.Data_Names) {
						// Duplicates are found by name alone, so an existing topic blocks a new
						// topic of the same name whatever its parent.
						if (LoadedCorpus.Corpus.FindTopic(name) == null) {
							Topic newTopic = LoadedCorpus.Corpus.AddNewTopic(name, dlg.Data_ParentTopic);
							newTopics.Add(newTopic);
						}
					}
				}
				catch (Exception ex) {
					CommonDialogs.ShowDlgException(dlg.Text, "The topics could not be created.", ex);
					return null;
				}
				finally {
					EndLongOperation();
				}
				ShowData();
				RefreshPageData();
				if (dlg.EditAfterAddNew) {
					newTopics.ForEach(to => OpenElementPropertyPage(to, BetterTabControl.Panel.First));
				}
				LoadedCorpus.IsDirty = true; return newTopics;
				}

			/// <summary>
			/// Builds a tree of directory names and confirms it with the user before creating any
			/// topic. The dialog text shows that tree as indented lines.
			/// </summary>
			private List<Topic> DoInsertNewTopicsFromDirectories()
				{
				var dirs = LoadedCorpus.Corpus.EnumerateSubDirectories();
				DataTree<string> tree = new DataTree<string>();
				foreach (string dir in dirs) {
					// build tree of new topics, ensuring correct parent-child relationships
					var parts = dir.Split(Path.DirectorySeparatorChar);
					DataTreeNode<string> parent1 = null;
					if (parts.Length != 1) {
						var parts_but_last = parts.SkipLast(1);
						// The walk looks up each ancestor already in the tree, so a directory's
						// parent must come before it in the enumeration.
						var node = tree.FindNode(parts_but_last.First(), false);
						foreach (string part in parts_but_last.Skip(1)) {
							node = node.FindNode(part, false);
						}
						parent1 = node;
					}
					string name = parts.Last();
					if (parent1 == null) {
						tree.AddNode(name);
					}
					else {
						parent1.AddNode(name);
					}
				}
				// The empty check comes after the loop, but with no directories the loop builds
				// nothing, so the order makes no difference.
				if (!dirs.Any()) {
					CommonDialogs.ShowDlgInformation("Add New Topics from Directories", "There are no directories to add topics from.");
					return null;
				}
				bool confirmed = CommonDialogs.GetDlgConfirmation("Add New Topics from Directories", "You are about to create topics for the following directories:\n\n" + DataConversion.MakeList(tree.AllNodes.Select(no => no.IndentedSimpleText), Environment.NewLine, false) + "\n\nAre you sure?", MessageBoxDefaultButton.Button1);
				if (!confirmed) {
					return null;
				}
				BeginLongOperation("Creating new topics...");
				List<Topic> newTopics = new List<Topic>();
				try {
					// A topic's parent is looked up by the parent node's full text. The lookup
					// finds a topic only if that parent was created earlier, either in this loop
					// or before it. Root nodes pass null through the ?. operator and get a null
					// parent.
					foreach (DataTreeNode<string> node in tree.AllNodes) {
						// Nodes whose full text already names a topic are skipped, and their
						// children are still created under the existing topic.
						if (LoadedCorpus.Corpus.FindTopic(node.SimpleFullText) == null) {
							Topic newTopicParent = LoadedCorpus.Corpus.FindTopic(node.Parent?.SimpleFullText);
							Topic newTopic = LoadedCorpus.Corpus.AddNewTopic(node.Content, newTopicParent);
							newTopics.Add(newTopic);
						}
					}
				}
				catch (Exception ex) {
					CommonDialogs.ShowDlgException("Add New Topics from Directories", "The topics could not be created.", ex);
					return null;
				}
				finally {
					EndLongOperation();
				}
				ShowData();
				RefreshPageData();
				LoadedCorpus.IsDirty = true; return newTopics;
				}

			/// <summary>
			/// Refuses with an information message when the corpus has no embedded context or that
			/// context has no themes. Both checks come before the confirmation prompt.
			/// </summary>
			private List<Topic> DoInsertNewTopicsFromThemes()
				{
					{
					if (LoadedCorpus.Corpus.EmbeddedContext == null) {
						CommonDialogs.ShowDlgInformation("Add New Topics from Themes", "There is no embedded context available in the corpus. Please make sure that the corpus has an embedded context with themes.");
						return null;
					}
					if (LoadedCorpus.Corpus.EmbeddedContext.Themes.Count == 0) {
						CommonDialogs.ShowDlgInformation("Add New Topics from Themes", "There are no themes in the embedded context. Please make sure that the corpus has an embedded context with themes.");
						return null;
					}
					bool confirmed = CommonDialogs.GetDlgConfirmation("Add New Topics from Themes", "You are about to create topics for the themes in the embedded context.\n\nAre you sure?", MessageBoxDefaultButton.Button1);
					if (!confirmed) {
						return null;
					}
				}
				BeginLongOperation("Creating new topics...");
				List<Topic> newTopics = new List<Topic>();
				try {
					// Each topic's parent is found through its parent theme's full name, so the
					// parent topic must already exist. The DependencySortKey ordering is what the
					// parent lookup depends on. A theme with no parent passes null and gets a root
					// topic.
					foreach (Theme theme in LoadedCorpus.Corpus.EmbeddedContext.Themes.OrderBy(th => th.DependencySortKey)) {
						// Themes are matched to topics by full name, but each new topic is created
						// with the theme's short Name.
						if (LoadedCorpus.Corpus.FindTopic(theme.FullName) == null) {
							Topic newTopicParent = LoadedCorpus.Corpus.FindTopic(theme.ParentTheme?.FullName);
							Topic newTopic = LoadedCorpus.Corpus.AddNewTopic(theme.Name, newTopicParent);
							newTopics.Add(newTopic);
						}
					}
				}
				catch (Exception ex) {
					CommonDialogs.ShowDlgException("Add New Topics from Themes", "The topics could not be created.", ex);
					return null;
				}
				finally {
					EndLongOperation();
				}
				ShowData();
				RefreshPageData();
				LoadedCorpus.IsDirty = true; return newTopics;
				}

			/// <summary>
			/// Each entered name is split into first and last name according to the parse mode
			/// chosen in the dialog. Duplicates are found by that pair, not by the raw text.
			/// </summary>
			internal List<Author> DoInsertNewAuthors()
				{
				DlgNewAuthors dlg = new DlgNewAuthors();
					{
					dlg.SetUp(LoadedCorpus);
					if (dlg.ShowDialog() != DialogResult.OK) {
						return null;
					}
				}
				BeginLongOperation("Creating new authors...");
				List<Author> newAuthors = new List<Author>();
				try {
					foreach (string name in dlg.Data_Names) {
						(string firstName, string lastName) = Author.ParseFullName(name, dlg.Data_ParseMode);
						if (LoadedCorpus.Corpus.FindAuthor(firstName, lastName) == null) {
							Author newAuthor = LoadedCorpus.Corpus.AddNewAuthor(firstName, lastName);
							newAuthors.Add(newAuthor);
						}
					}
				}
				catch (Exception ex) {
					CommonDialogs.ShowDlgException(dlg.Text, "The authors could not be created.", ex);
					return null;
				}
				finally {
					EndLongOperation();
				}
				ShowData();
				RefreshPageData();
				if (dlg.EditAfterAddNew) {
					newAuthors.ForEach(au => OpenElementPropertyPage(au, BetterTabControl.Panel.First));
				}
				LoadedCorpus.IsDirty = true; return newAuthors;
				}

			/// <summary>
			/// Unlike the other inserts, this one creates a document for every title with no
			/// duplicate check, and it does not call RefreshPageData. The folder used is the one
			/// returned by the dialog, which may differ from foOwner.
			/// </summary>
			internal List<Document> DoInsertNewDocuments(Folder foOwner)
				{
				DlgNewDocuments dlg = new DlgNewDocuments();
					{
					dlg.SetUp(LoadedCorpus, foOwner);
					if (dlg.ShowDialog() != DialogResult.OK) {
						return null;
					}
				}
				BeginLongOperation("Creating new documents...");
				List<Document> newDocuments = new List<Document>();
				try {
					foreach (string title in dlg.Data_Titles) {
						Document newDocument = LoadedCorpus.Corpus.AddNewDocument(title, dlg.Data_Folder);
						newDocuments.Add(newDocument);
					}
				}
				catch (Exception ex) {
					CommonDialogs.ShowDlgException(dlg.Text, "The documents could not be created.", ex);
					return null;
				}
				finally {
					EndLongOperation();
				}
				ShowData();
				if (dlg.EditAfterAddNew) {
					newDocuments.ForEach(doc => OpenElementPropertyPage(doc, BetterTabControl.Panel.First));
				}
				LoadedCorpus.IsDirty = true; return newDocuments;
				}

			private List<Document> DoInsertNewDocumentsFromFiles(Folder foOwner)
				{
				DlgNewDocumentsFromFiles dlg = new DlgNewDocumentsFromFiles();
					{
					dlg.SetUp(LoadedCorpus, foOwner);
					// SetUp can already leave a Cancel result on the dialog, which ends the
					// command before the dialog is shown.
					if (dlg.DialogResult == DialogResult.Cancel) {
						return null;
					}

					if (dlg.ShowDialog() != DialogResult.OK) {
						return null;
					}
				}
				// Local files have no source URL, so each filename is paired with an empty string
				// to fit the shared (filename, url) input.
				return DoInsertNewDocumentsFromFilesOrWebImpl(dlg.Data_Filenames.Select(str => (str, string.Empty)), dlg.Data_Folder, dlg.Data_NewDocumentsOptions, dlg.EditAfterAddNew);
				}

			private List<Document> DoInsertNewDocumentsFromWeb(Folder foOwner)
				{
				DlgNewDocumentsFromWeb dlg = new DlgNewDocumentsFromWeb();
					{
					dlg.SetUp(LoadedCorpus, foOwner);
					if (dlg.DialogResult == DialogResult.Cancel) {
						// Every exit path from this method calls DeleteTempFiles, including both
						// cancel paths.
						dlg.DeleteTempFiles();
						return null;
					}

					if (dlg.ShowDialog() != DialogResult.OK) {
						dlg.DeleteTempFiles();
						return null;
					}
				}
				var newDocuments = DoInsertNewDocumentsFromFilesOrWebImpl(dlg.Data_FilenamesAndUrls, dlg.Data_Folder, dlg.Data_NewDocumentsOptions, dlg.EditAfterAddNew);
				// The temp files are deleted only after the import, because the import copies from
				// them. Import failures are caught inside the shared method, so this line still
				// runs when that method returns null.
				dlg.DeleteTempFiles();
				return newDocuments;
				}

			/// <summary>
			/// tusFiles is enumerated twice, once by Count for the progress range and once by the
			/// loop. Each file is copied into fo under its own file name, and the document title is
			/// that name without its extension.
			/// </summary>
			private List<Document> DoInsertNewDocumentsFromFilesOrWebImpl(IEnumerable<(string filename, string url)> tusFiles, Folder fo, NewDocumentsOptions ndop, bool bEditAfterAddNew)
				{
				BeginLongOperation("Creating new documents...");
				BeginUiProgress(tusFiles.Count());
				int nWorkDone = 0;
				List<string> warnings = new List<string>();
				List<Document> newDocuments = new List<Document>();
				try {
					foreach (var tus in tusFiles) {
						string filename = Path.GetFileName(tus.filename);
						string newFilename = Path.Combine(fo.FullPath, filename);
						// Files the corpus already assigns to a document are skipped with a
						// warning, and no prompt is shown for them.
						if (LoadedCorpus.Corpus.IsFileAssigned(newFilename)) {
							warnings.Add($"The file '{filename}' is already assigned to a document in the corpus and was skipped.");
							continue;
						}

						// For an unassigned file that exists on disk, the user chooses: No skips
						// the file, Yes deletes the existing file so File.Copy can write it again,
						// and Cancel stops the loop. Documents created before Cancel are kept and
						// returned.
						if (File.Exists(newFilename)) {
							bool bStop = false;
							DialogResult res = CommonDialogs.GetDlgYesNoCancel("Add New Documents", "The file '" + filename + "' already exists in the selected directory.\nDo you want to overwrite it?", MessageBoxDefaultButton.Button2);
							switch (res) {
								case DialogResult.No:
									continue;
								case DialogResult.Yes:
									File.Delete(newFilename);
									break;
								case DialogResult.Cancel:
									bStop = true;
									break;
								default:
									// A Yes/No/Cancel prompt should return only those three
									// results, so any other value is treated as unexpected.
									throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("dialog result", res);
							}
							if (bStop) {
								break;
							}
						}

						File.Copy(tus.filename, newFilename);
						string title = Path.GetFileNameWithoutExtension(tus.filename);
						Document newDocument = LoadedCorpus.Corpus.AddNewDocument(title, fo);
						newDocument.SourceURL = tus.url;
						// The document is linked to the bare file name, not the full path, because
						// the copy was placed in the folder given to AddNewDocument.
						newDocument.AssignFile(filename);
						warnings.AddRange(LoadedCorpus.Corpus.ApplyOptionsToNewDocument(newDocument, ndop));
						newDocuments.Add(newDocument);
						// Progress advances only for documents actually created. Skipped files do
						// not advance it, so progress can end below the total.
						ReportUiProgress(++nWorkDone);
					}
				}
				catch (Exception ex) {
					CommonDialogs.ShowDlgException("Add New Documents", "The documents could not be created.", ex);
					return null;
				}
				finally {
					EndUiProgress();
					EndLongOperation();
				}
				ShowData();
				if (bEditAfterAddNew) {
					newDocuments.ForEach(doc => OpenElementPropertyPage(doc, BetterTabControl.Panel.First));
				}
				LoadedCorpus.IsDirty = true;
				if (warnings != null && warnings.Count > 0) {
					// show warnings after handling LoadedCorpus.IsDirty
					ShowErrorMessages("Add New Documents", warnings);
				}
				return newDocuments;
				}

			/// <summary>
			/// Returns nothing. Any warnings returned by SyncDocuments are shown after the window
			/// is refreshed and the corpus is marked dirty.
			/// </summary>
			internal void DoInsertSyncDocuments()
				{
				DlgSyncDocuments dlg = new DlgSyncDocuments();
					{
					dlg.SetUp(LoadedCorpus);
					if (dlg.ShowDialog() != DialogResult.OK) {
						return;
					}
				}
				BeginLongOperation("Syncing documents...");
				IReadOnlyList<string> warnings;
				try {
					warnings = LoadedCorpus.Corpus.SyncDocuments(dlg.Data_CorpusSyncOptions);
				}
				catch (Exception ex) {
					CommonDialogs.ShowDlgException(dlg.Text, "The documents could not be synced.", ex);
					return;
				}
				finally {
					EndLongOperation();
				}
				ShowData();
				LoadedCorpus.IsDirty = true;
				if (warnings != null && warnings.Any()) {
					// show warnings after handling LoadedCorpus.IsDirty
					ShowErrorMessages("Sync Documents", warnings);
				}
				}

			/// <summary>
			/// The reference is created on the owner and target returned by the dialog, which
			/// receives docOwner and docTarget only as starting values. Each kind chosen in the
			/// dialog is then added to the new reference.
			/// </summary>
			internal DocumentReference DoInsertNewDocumentReference(Document docOwner, Document docTarget)
				{
				DocumentReference dref;
				DlgNewDocumentReference dlg = new DlgNewDocumentReference();
					{
					dlg.SetUp(LoadedCorpus, docOwner, docTarget);
					if (dlg.ShowDialog() != DialogResult.OK) {
						return null;
					}

				}
				BeginLongOperation("Creating new document reference...");
				try {
					dref = dlg.Data_OwnerDocument.AddNewDocumentReference(dlg.Data_TargetDocument);
					dlg.Data_Kinds.ForEach(opi => dref.AddKind(opi));
				}
				catch (Exception ex) {
					CommonDialogs.ShowDlgException(dlg.Text, "The document reference could not be created.", ex);
					return null;
				}
				finally {
					EndLongOperation();
				}
				ShowData();
				if (dlg.EditAfterAddNew) {
					OpenElementPropertyPage(dref, BetterTabControl.Panel.First);
				}
				LoadedCorpus.IsDirty = true; return dref;
				}
			#endregion
			#region Private methods

			/// <summary>
			/// Returns false and explains why when the corpus is read-only. strOperation is
			/// inserted into the sentence, so it should read as a verb phrase, such as "add
			/// documents".
			/// </summary>
			private bool CheckWriteAccessMode(string strOperation)
				{
				if (!LoadedCorpus.CanWrite) {
					CommonDialogs.ShowDlgExclamation("Access Mode", "You need read/write access mode to the corpus before you can " + strOperation + ".\nPlease switch to read/write access mode and try again.");
					return false;
				}
				return true;
				}
			#endregion
			#region Event patterns: window

			private void WndCorpus_Shown(object sender, EventArgs e)
				{
					// now that window is fully shown, focus can be set, otherwise invisible window will be focused
					txQuickFind.Focus();
				}

			/// <summary>
			/// Releases the corpus persister's lock when the window closes.
			/// </summary>
			private void WndCorpus_FormClosed(object sender, FormClosedEventArgs e)
				{
				// not in Dispose() because inside of the owner chain, some of the items may be
				// already destroyed. FormClosed appears to be safe.
				LoadedCorpus.Corpus.Persister.ReleaseLock();
				}

			/// <summary>
			/// Handles the window-wide shortcuts: Ctrl+B for the application menu, Ctrl+L for
			/// collections, Ctrl+Shift+N for New, Ctrl+O or Ctrl+Shift+O for Open, Ctrl+Q for quick
			/// find, Ctrl+W to close a tab and Ctrl+F4 to close the window. Setting Handled and
			/// SuppressKeyPress stops a handled key from also reaching the focused control.
			/// </summary>
			private void WndCorpus_KeyDown(object sender, KeyEventArgs e)
				{
				switch (e.KeyCode) {
					case Keys.B:
						if (e.Control) {
							ribMain.ShowApplicationButtonContentControl();
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
						break;
					case Keys.L:
						if (e.Control) {
							itpkCollections.Focus();
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
						break;
					case Keys.N:
						if (e.Control && e.Shift) {
							bvcMain.SelectedTab = bvtNew;
							ribMain.ShowApplicationButtonContentControl();
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
						break;
					case Keys.O:
						if (e.Control) {
							if (e.Shift) {
								bvcMain.SelectedTab = bvtOpen;
								ribMain.ShowApplicationButtonContentControl();
							}
							else {
								ServiceFacade.DoOpen();
							}
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
						break;
					case Keys.Q:
						if (e.Control) {
							txQuickFind.Focus();
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
						break;
					case Keys.W:
						if (e.Control) {
							if (tabMain.ActivePage != null) {
								// Element property pages are closed through
								// CloseElementPropertyPage rather than a plain RemovePage, so they
								// go through the element-page close path. Any other page is
								// removed by its key.
								if (tabMain.ActivePage is PageCorpusElementProperties pac) {
									CloseElementPropertyPage(pac.CorpusElement, true);
								}
								else {
									tabMain.RemovePage(tabMain.ActivePage.Key);
								}
							}
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
						break;
					case Keys.F4:
						if (e.Control) {
							CloseSoft();
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
						break;
				}
				}
			#endregion
			#region Event patterns: others

			/// <summary>
			/// In AsList mode documents are shown in lvDocuments, and in every other mode in
			/// tvElements, the same split the quick-find handler uses. The selection locus follows
			/// that split.
			/// </summary>
			private void dopaDocuments_Enter(object sender, EventArgs e)
				{
				if (Options.OrganiseMode == CorpusOrganiseMode.AsList) {
					m_sloc = SelectionLocus.List;
				}
				else {
					m_sloc = SelectionLocus.Tree;
				}
				RefreshUI();
				}

			private void dopaPages_Enter(object sender, EventArgs e)
				{
				m_sloc = SelectionLocus.Page;
				RefreshUI();
				// The bookmark and comment editors are notified so they follow the page panel that
				// now has focus.
				bmkedMain.ActiveChanged();
				comedMain.ActiveChanged();
				}

			/// <summary>
			/// Closing a docked panel with its own close button would otherwise leave the "show"
			/// option and its check item out of step. The next two handlers do the same for their
			/// panels.
			/// </summary>
			private void dopaBookmarks_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
				{
				SetShowBookmarks(false);
				m_chkimanShowBookmarks.RefreshUI();
				}

			private void dopaComments_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
				{
				SetShowComments(false);
				m_chkimanShowComments.RefreshUI();
				}

			private void dopaFilter_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
				{
				SetShowFilter(false);
				m_chkimanShowFilter.RefreshUI();
				}

			private void itpkCollections_EditValueChanged(object sender, EventArgs e)
				{
				// Ignores changes made while the drop-down is being filled, so loading the list
				// does not change the active collection.
				if (m_bIsCollectionsDropDownBeingLoaded) {
					return;
				}

				Collection coll = itpkCollections.SelectedItem as Collection;
				if (coll == null) {
					LoadedCorpus.Corpus.SetNoActiveCollectionOrFilter();
				}
				else {
					// A null selection clears the active collection and filter. A smart collection
					// shows its own filter in the filter editor. Any other collection shows the
					// corpus's active filter as it stands after SetActive.
					coll.SetActive();
				}

				if (coll == null) {
					fedMain.SetFilter(null);
				}
				else if (coll is SmartCollection sc) {
					fedMain.SetFilter(sc.Filter);
				}
				else {
					fedMain.SetFilter(LoadedCorpus.Corpus.ActiveFilter);
				}

				ShowData();
				}

			/// <summary>
			/// Refreshes the views first, then searches the entities the current view shows.
			/// e.Match reports to the search box whether anything matched, and the first match
			/// becomes the selection.
			/// </summary>
			private void txQuickFind_SearchRequested(object sender, SearchResultEventArgs e)
				{
				ShowData();
				CorpusElement firstMatching;
				switch (Options.OrganiseMode) {
					case CorpusOrganiseMode.AsList: {
						// prefer visible documents over invisible ones
						firstMatching = lvDocuments.GetEntities<Document>().FirstOrDefault(doc => doc.MatchesText(txQuickFind.Text, false, false));
						if (firstMatching != null) {
							break;
						}
						// If no listed document matches the text, no document counts as the match,
						// so e.Match is false.
						firstMatching = lvDocuments.GetEntities<Document>().FirstOrDefault(doc => doc.MatchesText(txQuickFind.Text, false, false));
						break;
					}

					case CorpusOrganiseMode.ByFolder:
					case CorpusOrganiseMode.ByLabel:
					case CorpusOrganiseMode.ByTopic:
					case CorpusOrganiseMode.ByAuthor:
					case CorpusOrganiseMode.ByLinkedTheme:
					// Every tree-based mode searches all element types shown in the tree, not just
					// documents. Any organise mode not listed throws.
					case CorpusOrganiseMode.ByLinkedAgent: {
						firstMatching = tvElements.GetEntities<CorpusElement>().FirstOrDefault(core => core.MatchesText(txQuickFind.Text, false, false));
						break;
					}

					default:
						throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("organise mode", Options.OrganiseMode);
				}
				e.Match = firstMatching != null;
				if (firstMatching != null) {
					SetSelectedElement(firstMatching);
				}
				}

			/// <summary>
			/// Clearing the search text redraws the views and the document count.
			/// </summary>
			private void txQuickFind_TextEmpty(object sender, EventArgs e)
				{
				ShowData();
				ShowDocumentCount();
				}

			private void tvElements_AfterSelect(object sender, TreeViewEventArgs e)
				{
				RefreshUI();
				bmkedMain.ActiveChanged();
				comedMain.ActiveChanged();
				}

			/// <summary>
			/// Only right clicks are handled here.
			/// </summary>
			private void tvElements_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
				{
				if (e.Button == MouseButtons.Right) {
					// necessary when user uses smart mouse
					tvElements.SelectedNode = e.Node;
					ShowContextMenu(tvElements, e.Location);
				}
				}

			private void tvElements_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
				{
				// Double-clicking runs the same command as the element-properties ribbon button.
				bbuHomeElementProperties.PerformClick();
				}

			/// <summary>
			/// Unlike the documents panel handler, this does not call RefreshUI. It only records
			/// the locus and notifies the bookmark and comment editors.
			/// </summary>
			private void tvElements_Enter(object sender, EventArgs e)
				{
				m_sloc = SelectionLocus.Tree;
				bmkedMain.ActiveChanged();
				comedMain.ActiveChanged();
				}

			/// <summary>
			/// Sorting by a column header is saved as the ViewBy option, and the matching check
			/// items are refreshed.
			/// </summary>
			private void lvDocuments_ReSorted(object sender, SortListViewEventArgs e)
				{
				Options.ViewBy = GetViewByFromColumn(e.Column);
				m_chkismanViewBy.RefreshUI();
				}

			private void lvDocuments_SelectedIndexChanged(object sender, EventArgs e)
				{
				RefreshUI();
				bmkedMain.ActiveChanged();
				comedMain.ActiveChanged();
				}

			private void lvDocuments_MouseClick(object sender, MouseEventArgs e)
				{
				if (e.Button == MouseButtons.Right) {
					ShowContextMenu(lvDocuments, e.Location);
				}
				}

			/// <summary>
			/// Same behaviour as a double-click in the tree.
			/// </summary>
			private void lvDocuments_MouseDoubleClick(object sender, MouseEventArgs e)
				{
				bbuHomeElementProperties.PerformClick();
				}
			#endregion
			}
}
