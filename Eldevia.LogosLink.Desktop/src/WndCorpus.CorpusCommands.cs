/*
 * Document and corpus menu commands of the corpus window, each built as a pass through a dialog, a
 * long operation and a refresh of the window. The document commands first narrow the selection to
 * the documents the action applies to, then confirm with a message built by the two shared
 * helpers, then process each document while reporting progress. After changes they set
 * LoadedCorpus.IsDirty and call RefreshPageData and RefreshUI, or ShowData. The corpus commands
 * create collections and folders, or open management pages. Each page gets its navigation, sync
 * and delete events wired to this window's handlers before AddPage shows it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.Corpus;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Dialogs.Corpus;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.Basics.Infrastructure;

using DevExpress.XtraPdfViewer;
using DevExpress.XtraRichEdit;
using DevExpress.XtraBars;

namespace Eldevia.LogosLink.Desktop
{
	internal partial class WndCorpus : WndDataset
	{
		#region Docs menu action implementations

		/// <summary>
		/// Only documents without an argumentation model file are processed. Documents that already
		/// have one are left out and are counted in the confirmation message as the difference
		/// between docsRaw and docs.
		/// </summary>
		private void DoDocumentsCreateDependentArgumentationModelImpl(IEnumerable<Document> docsRaw)
		{
			List<Document> docs = docsRaw.Where(doc => doc.ArgumentationModelFile == null).ToList();

			if (docs.Count == 0)
			{
				CommonDialogs.ShowDlgInformation("Create Dependent Argumentation Models", "There are no documents for which dependent argumentation models can be created. Please make sure that there are documents having no associated argumentation model file.");
				return;
			}

			string strConfirm = GetDocumentsOperationConfirmationMessage(docsRaw, docs, "Create Dependent Argumentation Model", "Create Dependent Argumentation Models");

			DlgGetCreateDatasetOfDocumentModeOptions dlg = new DlgGetCreateDatasetOfDocumentModeOptions();

			// With a single document, the document overload of SetUp is used, and both its
			// predicates return false. With several documents, the overload without a document is
			// used.
			if (docs.Count == 1)
			{
				dlg.SetUp(LoadedCorpus, strConfirm, docs[0], DatasetKind.ArgumentationModel, corpus => false, topic => false);
			}
			else
			{
				dlg.SetUp(LoadedCorpus, strConfirm, DatasetKind.ArgumentationModel, corpus => false);
			}

			// Cancelling the options dialog leaves every document unchanged, because nothing has
			// been created yet.
			if (dlg.ShowDialog() != DialogResult.OK)
				return;

			BeginLongOperation("Creating document dependent argumentation models...");

			BeginUiProgress(docs.Count);

			// Pending text edits are committed before the loop starts, so the models are built
			// from the documents as they stand after those edits.
			CommitTextContentChanges();

			// Each pass of the loop overwrites this variable, so afterwards it holds only the last
			// model created. It is read only in the single-document case below, where the last
			// model is the only one.
			DatasetWithInfo<ArgumentationModel>? dwiMaybe = null;

			try
			{
				int nWorkDone = 0;

				foreach (Document doc in docs)
				{
					// The creation call returns a tuple, and only its first element, the new
					// model, is used. The two propagate modes come from the options the user
					// picked in the dialog.
					ArgumentationModel arg = doc.CreateArgumentationModel(dlg.Data_PropagateModeContext, dlg.Data_PropagateModeOntology).Item1;
					// The new model's embedded team is merged with the corpus's embedded team
					// before the model is attached to the document.
					TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, arg.EmbeddedTeam, false);

					doc.SetArgumentationModel(arg);
					dwiMaybe = new DatasetWithInfo<ArgumentationModel>(arg, new DatasetProviderInfo(doc), true);

					nWorkDone++;

					// Progress counts documents done, from 1 up to docs.Count, matching the total
					// given to BeginUiProgress.
					ReportUiProgress(nWorkDone);
				}
			}
			catch (Exception ex)
			{
				// On a failure the loop stops at the failing document and the method returns here.
				// The finally block still ends the progress display and the long operation, but
				// the dirty flag and refresh steps below are skipped.
				CommonDialogs.ShowDlgException(dlg.Text, "Dependent argumentation models could not be created for all documents.", ex);
				return;
			}
			finally
			{
				EndUiProgress();

				EndLongOperation();
			}

			LoadedCorpus.IsDirty = true;

			RefreshPageData();

			RefreshUI();

			// The model is opened in its own window only when exactly one document was processed.
			// By this point SetArgumentationModel has given that document a model file, so the
			// null-forgiving access to its FullPath relies on that call.
			if (docs.Count == 1)
			{
				//show document argumentation model

				ServiceFacade.OpenStandaloneDatasetWindow(dwiMaybe, docs[0].ArgumentationModelFile!.FullPath);
			}
		}

		/// <summary>
		/// The mirror of the create command: only documents that have an argumentation model file
		/// are kept, and no options dialog is shown, just a yes/no confirmation.
		/// </summary>
		private void DoDocumentsDeleteDependentArgumentationModelImpl(IEnumerable<Document> docsRaw)
		{
			List<Document> docs = docsRaw.Where(doc => doc.ArgumentationModelFile != null).ToList();

			if (docs.Count == 0)
			{
				CommonDialogs.ShowDlgInformation("Delete Dependent Argumentation Models", "There are no documents for which dependent argumentation models can be deleted. Please make sure that there are documents having an associated argumentation model file.");
				return;
			}

			// A single document gives the singular title and message, and several give the plural
			// ones, as chosen in GetDocumentsOperationConfirmation.
			if (!GetDocumentsOperationConfirmation(docsRaw, docs, "Delete Dependent Argumentation Model", "Delete Dependent Argumentation Models"))
				return;

			BeginLongOperation("Deleting document dependent argumentation models...");

			BeginUiProgress(docs.Count);

			try
			{
				int nWorkDone = 0;

				foreach (Document doc in docs)
				{
					doc.DeleteArgumentationModel();

					nWorkDone++;

					ReportUiProgress(nWorkDone);
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException("Delete Dependent Argumentation Model", "Dependent argumentation models could not be deleted for all documents.", ex);
				return;
			}
			finally
			{
				EndUiProgress();

				EndLongOperation();
			}

			LoadedCorpus.IsDirty = true;

			RefreshPageData();

			RefreshUI();
		}


		/// <summary>
		/// Follows the same steps as the argumentation model creation above. The differences are
		/// four propagate modes instead of two and two team merges per document.
		/// </summary>
		private void DoDocumentsCreateDependentAgencyModelImpl(IEnumerable<Document> docsRaw)
		{
			List<Document> docs = docsRaw.Where(doc => doc.AgencyModelFile == null).ToList();

			if (docs.Count == 0)
			{
				CommonDialogs.ShowDlgInformation("Create Dependent Agency Models", "There are no documents for which dependent agency models can be created. Please make sure that there are documents having no associated agency model file.");
				return;
			}

			string strConfirm = GetDocumentsOperationConfirmationMessage(docsRaw, docs, "Create Dependent Agency Model", "Create Dependent Agency Models");

			DlgGetCreateDatasetOfDocumentModeOptions dlg = new DlgGetCreateDatasetOfDocumentModeOptions();
			if (docs.Count == 1)
			{
				dlg.SetUp(LoadedCorpus, strConfirm, docs[0], DatasetKind.AgencyModel, corpus => false, topic => false);
			}
			else
			{
				dlg.SetUp(LoadedCorpus, strConfirm, DatasetKind.AgencyModel, corpus => false);
			}

			if (dlg.ShowDialog() != DialogResult.OK)
				return;

			BeginLongOperation("Creating document dependent agency models...");

			BeginUiProgress(docs.Count);

			CommitTextContentChanges();

			DatasetWithInfo<AgencyModel>? dwiMaybe = null;

			try
			{
				int nWorkDone = 0;

				foreach (Document doc in docs)
				{
					AgencyModel agm = doc.CreateAgencyModel(dlg.Data_PropagateModeContext, dlg.Data_PropagateModeOntology, dlg.Data_PropagateModeArgumentationModel, dlg.Data_PropagateModeQuestionSet).Item1;
					TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, agm.EmbeddedTeam, false);
					// The agency model carries a second team inside its embedded question set.
					// That team is merged with the corpus team as well as the model's own team.
					TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, agm.EmbeddedQuestionSet.EmbeddedTeam, false);

					doc.SetAgencyModel(agm);
					dwiMaybe = new DatasetWithInfo<AgencyModel>(agm, new DatasetProviderInfo(doc), true);

					nWorkDone++;

					ReportUiProgress(nWorkDone);
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException(dlg.Text, "Dependent agency models could not be created for all documents.", ex);
				return;
			}
			finally
			{
				EndUiProgress();

				EndLongOperation();
			}

			LoadedCorpus.IsDirty = true;

			RefreshPageData();

			RefreshUI();

			if (docs.Count == 1)
			{
				//show document agency model

				ServiceFacade.OpenStandaloneDatasetWindow(dwiMaybe, docs[0].AgencyModelFile!.FullPath);
			}
		}

		/// <summary>
		/// Deletes the agency model of each document that has an agency model file, after a yes/no
		/// confirmation. The steps match the argumentation model deletion.
		/// </summary>
		private void DoDocumentsDeleteDependentAgencyModelImpl(IEnumerable<Document> docsRaw)
		{
			List<Document> docs = docsRaw.Where(doc => doc.AgencyModelFile != null).ToList();

			if (docs.Count == 0)
			{
				CommonDialogs.ShowDlgInformation("Delete Dependent Agency Models", "There are no documents for which dependent agency models can be deleted. Please make sure that there are documents having an associated agency model file.");
				return;
			}

			if (!GetDocumentsOperationConfirmation(docsRaw, docs, "Delete Dependent Agency Model", "Delete Dependent Agency Models"))
				return;

			BeginLongOperation("Deleting document dependent agency models...");

			BeginUiProgress(docs.Count);

			try
			{
				int nWorkDone = 0;

				foreach (Document doc in docs)
				{
					doc.DeleteAgencyModel();

					nWorkDone++;

					ReportUiProgress(nWorkDone);
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException("Delete Dependent Agency Model", "Dependent agency models could not be deleted for all documents.", ex);
				return;
			}
			finally
			{
				EndUiProgress();

				EndLongOperation();
			}

			LoadedCorpus.IsDirty = true;

			RefreshPageData();

			RefreshUI();
		}


		/// <summary>
		/// Wraps the shared message in a yes/no dialog. The title follows the same singular or
		/// plural choice as the message, and the method returns true only when the user confirms.
		/// </summary>
		private bool GetDocumentsOperationConfirmation(IEnumerable<Document> docsRaw, List<Document> docs, string strOperationSingular, string strOperationPlural = "")
		{
			return CommonDialogs.GetDlgConfirmation(
				(docs.Count == 1) || (strOperationPlural.Length == 0)
					? strOperationSingular
					: strOperationPlural,
				GetDocumentsOperationConfirmationMessage(docsRaw, docs, strOperationSingular, strOperationPlural) + "\nDo you want to continue?");
		}

		/// <summary>
		/// Builds the sentence that opens every document confirmation. The plural operation text is
		/// used only when more than one document is processed and a plural text was given, so an
		/// empty plural always falls back to the singular. For example, 3 processable documents out
		/// of 5 selected take the first branch, with the plural text and both counts. A single
		/// document out of a selection of one takes the second branch and is named by its display
		/// text.
		/// </summary>
		private string GetDocumentsOperationConfirmationMessage(IEnumerable<Document> docsRaw, List<Document> docs, string strOperationSingular, string strOperationPlural = "")
		{
			// docsRaw is enumerated again here to count the whole selection, including documents
			// that the filtering step left out.
			int nTotalCount = docsRaw.Count();

			string strOperationDisplayText = ((docs.Count == 1) || (strOperationPlural.Length == 0))
				? strOperationSingular
				: strOperationPlural;

			// This branch also covers one document out of several: the operation text stays
			// singular, but the message reports the count against the total instead of naming the
			// document.
			if (docs.Count < nTotalCount)
			{
				return $"You are about to {strOperationDisplayText.ToLower()} for {DataConversion.Int32ToTextCount(docs.Count)} out of {DataConversion.Int32ToTextCount(nTotalCount, "document", "documents")}.";
			}

			if (docs.Count == 1)
			{
				return $"You are about to {strOperationDisplayText.ToLower()} for document '{LoadedCorpus.CorpusElementToDisplay(docs[0])}'.";
			}

			return $"You are about to {strOperationDisplayText.ToLower()} for {DataConversion.Int32ToTextCount(docs.Count, "document", "documents")}.";
		}

		#endregion

		#region Corpus menu action implementations

		private void DoCorpusSearchAndReplace()
		{
			PageSearchAndReplace pg = new PageSearchAndReplace();
			pg.SetUp(LoadedCorpus);

			// Search results open the document's property page in the same panel as the search
			// page. The cast in the next handler expects that page to be a PageDocumentProperties,
			// so that ShowTextRange can select the found range.
			pg.NavRequested += (_, e) => OpenElementPropertyPage(e.Element, pg.Panel);
			pg.SearchResultNavRequested += (_, e) => ((PageDocumentProperties)OpenElementPropertyPage(e.Element, pg.Panel)!).ShowTextRange(e.Property, e.Range);
			pg.SyncRequested += (_, e) => SetSelectedElement((CorpusElement)e.Element);

			pg.ProcessDpiScaling(new DpiScaler(0, DeviceDpi));

			AddPage(pg, false);
		}

		/// <summary>
		/// Makes the filter panel visible through SetShowFilter and then shows the filter dock
		/// panel itself.
		/// </summary>
		private void DoCorpusFilterEdit()
		{
			SetShowFilter(true);
			dopaFilter.Show();
		}

		/// <summary>
		/// Clears any active collection or filter on the corpus, then redraws the data and
		/// refreshes the open pages so that they show the whole corpus again.
		/// </summary>
		private void DoCorpusFilterRemove()
		{
			LoadedCorpus.Corpus.SetNoActiveCollectionOrFilter();
			ShowData();
			RefreshPageData();
		}

		/// <summary>
		/// Returns the new collection, or null when the user cancels or creation throws. In both
		/// null cases the corpus is not marked dirty.
		/// </summary>
		internal ManualCollection? DoCorpusCreateManualCollection()
		{
			DlgManualCollection dlg = new DlgManualCollection();
			dlg.SetUp(LoadedCorpus, DialogMode.AddNew, null);

			if (dlg.ShowDialog() != DialogResult.OK)
				return null;

			ManualCollection? maco;

			try
			{
				maco = LoadedCorpus.Corpus.AddNewManualCollection(dlg.Data_Name!);
				maco.Description = dlg.Data_Description;
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException(dlg.Text, "The manual collection could not be created.", ex);
				return null;
			}

			LoadedCorpus.IsDirty = true;

			LoadCollectionsDropDown();

			return maco;
		}

		/// <summary>
		/// When a filter is passed, the new smart collection gets a clone of it, so the collection
		/// does not share that filter instance. After creation, the collection's filter editor is
		/// opened through EditCollectionFilter.
		/// </summary>
		internal SmartCollection? DoCorpusCreateSmartCollection(Filter? fil)
		{
			DlgSmartCollection dlg = new DlgSmartCollection();
			dlg.SetUp(LoadedCorpus, DialogMode.AddNew, null);

			if (dlg.ShowDialog() != DialogResult.OK)
				return null;

			SmartCollection? sco;

			try
			{
				sco = LoadedCorpus.Corpus.AddNewSmartCollection(dlg.Data_Name!);
				if (fil != null)
				{
					sco.Filter = fil.Clone(null);
				}
				sco.Description = dlg.Data_Description;
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException(dlg.Text, "The smart collection could not be created.", ex);
				return null;
			}

			LoadedCorpus.IsDirty = true;

			LoadCollectionsDropDown();

			EditCollectionFilter(sco);

			return sco;
		}

		/// <summary>
		/// The base collection, maximum document count and auto-refresh setting picked in the
		/// dialog go straight into AddNewRandomCollection. The description is set afterwards, as
		/// with the other collection kinds.
		/// </summary>
		internal RandomCollection? DoCorpusCreateRandomCollection()
		{
			DlgRandomCollection dlg = new DlgRandomCollection();
			dlg.SetUp(LoadedCorpus, DialogMode.AddNew, null);

			if (dlg.ShowDialog() != DialogResult.OK)
				return null;

			RandomCollection? rco;

			try
			{
				rco = LoadedCorpus.Corpus.AddNewRandomCollection(dlg.Data_Name!, dlg.Data_BaseCollection!, dlg.Data_MaxDocumentCount, dlg.Data_AutoRefresh);
				rco.Description = dlg.Data_Description;
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException(dlg.Text, "The random collection could not be created.", ex);
				return null;
			}

			LoadedCorpus.IsDirty = true;

			LoadCollectionsDropDown();

			return rco;
		}

		/// <summary>
		/// The management pages are keyed by a fixed name. If SetActivePage finds and activates a
		/// page with that key, the method returns, so each of these pages is opened only once at a
		/// time.
		/// </summary>
		private void DoCorpusManageCollections()
		{
			if (SetActivePage("(ManageCollections)"))
				return;

			PageManageCollections pg = new PageManageCollections();
			pg.SetUp(LoadedCorpus);

			pg.ProcessDpiScaling(new DpiScaler(0, DeviceDpi));

			AddPage(pg, false);
		}

		private void DoCorpusManageFolders()
		{
			if (SetActivePage("(ManageFolders)"))
				return;

			PageManageFolders pg = new PageManageFolders();
			pg.SetUp(LoadedCorpus);

			pg.SyncRequested += (_, e) => SyncElement(e.Element);
			pg.NavRequested += (_, e) => OpenElementPropertyPage(e.Element, BetterTabControl.Panel.First);
			// Folders and topics are deleted one element at a time, while labels and authors go
			// through DeleteElements and accept several elements.
			pg.DeleteElementRequested += (_, e) => DeleteElement((CorpusElement)e.Element, false, null);

			pg.ProcessDpiScaling(new DpiScaler(0, DeviceDpi));

			AddPage(pg, false);
		}

		private void DoCorpusManageLabels()
		{
			if (SetActivePage("(ManageLabels)"))
				return;

			PageManageLabels pg = new PageManageLabels();
			pg.SetUp(LoadedCorpus);

			pg.DataChanged += (_, _) => ShowData();
			pg.SyncRequested += (_, e) => SyncElement(e.Element);
			pg.NavRequested += (_, e) => OpenElementPropertyPage(e.Element, BetterTabControl.Panel.First);
			pg.DeleteElementsRequested += (_, e) => DeleteElements(e.Elements.Cast<CorpusElement>());

			pg.ProcessDpiScaling(new DpiScaler(0, DeviceDpi));

			AddPage(pg, false);
		}

		private void DoCorpusManageTopics()
		{
			if (SetActivePage("(ManageTopics)"))
				return;

			PageManageTopics pg = new PageManageTopics();
			pg.SetUp(LoadedCorpus);

			pg.DataChanged += (_, _) => ShowData();
			pg.SyncRequested += (_, e) => SyncElement(e.Element);
			pg.NavRequested += (_, e) => OpenElementPropertyPage(e.Element, BetterTabControl.Panel.First);
			pg.DeleteElementRequested += (_, e) => DeleteElement((CorpusElement)e.Element, false, null);

			pg.ProcessDpiScaling(new DpiScaler(0, DeviceDpi));

			AddPage(pg, false);
		}

		private void DoCorpusManageAuthors()
		{
			if (SetActivePage("(ManageAuthors)"))
				return;

			PageManageAuthors pg = new PageManageAuthors();
			pg.SetUp(LoadedCorpus);

			pg.DataChanged += (_, _) => ShowData();
			pg.SyncRequested += (_, e) => SyncElement(e.Element);
			pg.NavRequested += (_, e) => OpenElementPropertyPage(e.Element, BetterTabControl.Panel.First);
			pg.DeleteElementsRequested += (_, e) => DeleteElements(e.Elements.Cast<CorpusElement>());

			pg.ProcessDpiScaling(new DpiScaler(0, DeviceDpi));

			AddPage(pg, false);
		}

		/// <summary>
		/// The options chosen in the dialog are passed unchanged to PersistFolderStructure. The
		/// method neither marks the corpus dirty nor refreshes the window.
		/// </summary>
		private void DoCorpusPersistStructure()
		{
			DlgPersistStructure dlg = new DlgPersistStructure();
			if (dlg.ShowDialog() != DialogResult.OK)
				return;

			BeginLongOperation("Persisting folder structure...");

			try
			{
				LoadedCorpus.Corpus.PersistFolderStructure(dlg.Data_PersistFolderStructureOptions);
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException(dlg.Text, "The folder structure could not be persisted.", ex);
				return;
			}
			finally
			{
				EndLongOperation();
			}
		}

		/// <summary>
		/// Asks for confirmation first, because UpdateFileVersions changes every model file in the
		/// corpus.
		/// </summary>
		private void DoCorpusUpdateVersions()
		{
			if (!CommonDialogs.GetDlgConfirmation("Update File Versions", "You are about to update the file version of every model file in the corpus to the latest one.\nAre you sure?"))
				return;

			BeginLongOperation("Updating file versions...");

			try
			{
				LoadedCorpus.Corpus.UpdateFileVersions();
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException("Update File Versions", "The file versions could not be updated.", ex);
				return;
			}
			finally
			{
				EndLongOperation();
			}
		}

		private void DoCorpusManageFiles()
		{
			if (SetActivePage("(FileManagement)"))
				return;

			PageFileManagement pg = new PageFileManagement();
			pg.SetUp(LoadedCorpus);

			pg.NavRequested += (_, e) => OpenElementPropertyPage(e.Element, pg.Panel);

			pg.ProcessDpiScaling(new DpiScaler(0, DeviceDpi));

			AddPage(pg, false);
		}

		private void DoCorpusCustomiseOptionLists()
		{
			DlgManageOptionItemsOfLists dlg = new DlgManageOptionItemsOfLists();
			dlg.SetUp(LoadedCorpus, LoadedCorpus.Corpus.OptionLists);
			dlg.ShowDialog();
		}

		/// <summary>
		/// tyTarget selects the corpus element type whose custom properties are edited, and it also
		/// supplies the plural name in the dialog title. The corpus is marked dirty only when the
		/// dialog reports a change.
		/// </summary>
		private void DoCorpusCustomiseCustomProperties(Type tyTarget)
		{
			DialogManager cpDlgManager = new DialogManager(LoadedCorpus.Corpus.CustomPropertyManager);

			if (cpDlgManager.ShowCustomPropertiesDialog($"Custom Properties for {UiUtils.CorpusElementTypeToDisplay(tyTarget).PluralFull}", tyTarget))
			{
				LoadedCorpus.IsDirty = true;
			}
		}

		#endregion

		/// <summary>
		/// Returns the folders actually created, which can be fewer than the names entered. Returns
		/// null on cancel or on an exception.
		/// </summary>
		internal List<Folder>? DoInsertNewFolders(Folder foParent)
		{
			DlgNewFolders dlg = new DlgNewFolders();
			dlg.SetUp(LoadedCorpus, foParent);

			if (dlg.ShowDialog() != DialogResult.OK)
				return null;

			BeginLongOperation("Creating new folders...");

			List<Folder> asFolders = [];
			try
			{
				// Names whose combined path already exists are skipped silently. For example, a
				// parent with FullPath "Docs" and the name "Drafts" are checked as
				// Path.Combine("Docs", "Drafts"). Directory.CreateDirectory does not fail when the
				// directory already exists on disk.
				foreach (string strName in dlg.Data_Names!)
				{
					if (LoadedCorpus.Corpus.FindFolder(Path.Combine(dlg.Data_ParentFolder!.FullPath, strName)) == null)
					{
						Folder fo = LoadedCorpus.Corpus.AddNewFolder(strName, dlg.Data_ParentFolder!);
						asFolders.Add(fo);

						if (dlg.Data_CreateDirectories)
						{
							Directory.CreateDirectory(fo.FullPath);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CommonDialogs.ShowDlgException(dlg.Text, "The folders could not be created.", ex);
				return null;
			}
			finally
			{
				EndLongOperation();
			}

			ShowData();
			RefreshPageData();

			// When the dialog asks for editing after adding, a property page is opened for each
			// folder created, all in the first panel.
			if (dlg.EditAfterAddNew)
			{
				asFolders.ForEach(fo => OpenElementPropertyPage(fo, BetterTabControl.Panel.First));
			}

			LoadedCorpus.IsDirty = true;

			return asFolders;
		}
	}
}
