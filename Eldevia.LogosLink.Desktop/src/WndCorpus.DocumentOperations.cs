/*
 * Runs bulk operations from the corpus window on a set of documents: it sets or clears the discard
 * flag, adds documents to or removes them from a manual collection, extracts or rewrites their
 * text, and creates or deletes their dependent contexts and ontologies. The DoActiveDocuments
 * methods pass the corpus's ActiveDocuments to a DoDocuments...Impl method that accepts any
 * sequence of documents. Each Impl method keeps only the documents the step applies to and stops
 * with a notice if none are left. It then asks for confirmation or options and runs the step
 * inside a busy state and a progress bar, both closed in a finally block. After a successful run
 * it marks LoadedCorpus dirty and refreshes the page. The field m_txcop holds the text-cleaning
 * options between calls.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Dialogs.Corpus;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop
{
  internal partial class WndCorpus : WndDataset
  {
    private void DoActiveDocumentsDiscard()
    {
      // ToList takes a snapshot before any flag changes, so docs.Count and the loop see the same
      // set. For example, with 10 active documents of which 4 are already discarded, the prompt
      // and the progress bar both count 6.
      var docs = LoadedCorpus.Corpus.ActiveDocuments.Where(doc => !doc.Discard).ToList();
      if (docs.Count == 0)
      {
        CommonDialogs.ShowDlgInformation("Discard",
          "There are no documents for which the discard flag can be set.");
        return;
      }
      // Int32ToTextCount chooses between the singular and plural label from the count. Cancelling
      // here returns before the busy state begins, so nothing changes.
      if (!CommonDialogs.GetDlgConfirmation("Discard",
        "You are about to set the discard flag for " +
        DataConversion.Int32ToTextCount(docs.Count, "document", "documents") + ".\nAre you sure?")) 
        return;

      BeginLongOperation("Setting the discard flag...");
      // The maximum is the snapshot count, and the loop reports 1, 2, … up to that count, so the
      // bar ends full only when every document was processed.
      BeginUiProgress(docs.Count);
      try
      {
        int i = 0;
        foreach (Document doc in docs)
        {
          doc.Discard = true;
          ++i; ReportUiProgress(i);
        }
      }
      catch (Exception ex)
      {
        // The return skips the dirty flag and the refresh below. Documents already set before the
        // exception keep their new flag.
        CommonDialogs.ShowDlgException("Discard",
        "The discard flag could not be set for all documents.", ex);
        return;
      }
      finally
      {
        // Runs on success, on failure and on the early return in catch, so the progress bar and
        // busy state never stay open.
        EndUiProgress();
        EndLongOperation();
      }
      // Set only after the whole loop succeeded. RefreshPageData runs before ShowData, so the
      // display uses the updated page data.
      LoadedCorpus.IsDirty = true;
      RefreshPageData();
      ShowData();
    }

    private void DoActiveDocumentsDoNotDiscard()
    {
      // Mirror of DoActiveDocumentsDiscard: it keeps only documents whose flag is currently set,
      // so the count shown is the number that will actually change.
      var docs = LoadedCorpus.Corpus.ActiveDocuments.Where(doc => doc.Discard).ToList();
      if (docs.Count == 0)
      {
        CommonDialogs.ShowDlgInformation("Do Not Discard", "There are no documents for which the discard flag can be reset.");
        return;
      }
      if (!CommonDialogs.GetDlgConfirmation("Do Not Discard",
        "You are about to reset the discard flag for " +
        DataConversion.Int32ToTextCount(docs.Count, "document", "documents") + ".\nAre you sure?")) 
        return;

      BeginLongOperation("Resetting the discard flag...");
      BeginUiProgress(docs.Count);
      try
      {
        int i = 0;
        foreach (Document doc in docs)
        {
          doc.Discard = false;
          ++i; ReportUiProgress(i);
        }
      }
      catch (Exception ex)
      {
        CommonDialogs.ShowDlgException("Do Not Discard",
          "The discard flag could not be reset for all documents.", ex);
        return;
      }
      finally
      {
        EndUiProgress();
        EndLongOperation();
      }
      LoadedCorpus.IsDirty = true;
      RefreshPageData();
      ShowData();
    }

    /// <summary>
    /// The collection operations take the whole active set without filtering. Which documents are
    /// already members is left to the collection methods.
    /// </summary>
    private void DoActiveDocumentsAddToCollection(ManualCollection mcol)
    {
      DoDocumentsAddToCollectionImpl(mcol, LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsRemoveFromCollection(ManualCollection mcol)
    {
      DoDocumentsRemoveFromCollectionImpl(mcol, LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsExtractText()
    {
      DoDocumentsExtractTextImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsCreateTextFiles()
    {
      DoDocumentsCreateTextFilesImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsAddTitlesToText()
    {
      DoDocumentsAddTitlesToTextImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsNormaliseText()
    {
      DoDocumentsNormaliseTextImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsCleanUpText()
    {
      DoDocumentsCleanUpTextImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsCreateDependentContext()
    {
      DoDocumentsCreateDependentContextImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsDeleteDependentContext()
    {
      DoDocumentsDeleteDependentContextImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsCreateEmbeddedOntology()
    {
      DoDocumentsCreateDependentOntologyImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsDeleteEmbeddedOntology()
    {
      DoDocumentsDeleteDependentOntologyImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsCreateEmbeddedArgumentationModel()
    {
      DoDocumentsCreateDependentArgumentationModelImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsDeleteEmbeddedArgumentationModel()
    {
      DoDocumentsDeleteDependentArgumentationModelImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsCreateEmbeddedAgencyModel()
    {
      DoDocumentsCreateDependentAgencyModelImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    private void DoActiveDocumentsDeleteEmbeddedAgencyModel()
    {
      DoDocumentsDeleteDependentAgencyModelImpl(LoadedCorpus.Corpus.ActiveDocuments);
    }

    /// <summary>
    /// There is no confirmation and no progress bar here, because the whole sequence goes to the
    /// collection in a single AddDocuments call.
    /// </summary>
    private void DoDocumentsAddToCollectionImpl(ManualCollection mcol,
      IEnumerable<Document> docs)
    {
      // Any() enumerates the sequence once. An empty input shows a notice and changes nothing.
      if (!docs.Any())
      {
        CommonDialogs.ShowDlgInformation("Add to Collection", "There are no documents to add to the collection.");
        return;
      }

      BeginLongOperation("Adding to collection...");
      try
      {
        mcol.AddDocuments(docs);
      }
      catch (Exception ex)
      {
        CommonDialogs.ShowDlgException("Add to Collection",
          "Some documents could not be added to the collection.", ex);
        return;
      }
      finally
      {
        EndLongOperation();
      }
      LoadedCorpus.IsDirty = true;
      // The list is redrawn only when the changed collection is the active one. Page data and UI
      // state are refreshed in every case.
      if (mcol.IsActive) ShowData();
      RefreshPageData();
      RefreshUI();
    }

    private void DoDocumentsRemoveFromCollectionImpl(ManualCollection mcol,
      IEnumerable<Document> docs)
    {
      if (!docs.Any())
      {
        CommonDialogs.ShowDlgInformation("Remove from Collection", "There are no documents to remove from the collection.");
        return;
      }

      BeginLongOperation("Removing from collection...");
      try
      {
        // Removes documents one at a time. If one throws, the documents removed before it stay
        // removed, and the catch skips the dirty flag.
        docs.ForEach(doc => mcol.RemoveDocument(doc));
      }
      catch (Exception ex)
      {
        CommonDialogs.ShowDlgException("Remove from Collection",
          "Some documents could not be removed from the collection.", ex);
        return;
      }
      finally
      {
        EndLongOperation();
      }
      LoadedCorpus.IsDirty = true;
      if (mcol.IsActive) ShowData();
      RefreshPageData();
      RefreshUI();
    }

    /// <summary>
    /// docsRaw is kept alongside the filtered list because the confirmation receives both
    /// sequences.
    /// </summary>
    private void DoDocumentsExtractTextImpl(IEnumerable<Document> docsRaw)
    {
      // CanExtractText decides eligibility. The notice below describes the requirement as a source
      // file with text and no text file yet.
      var docs = docsRaw.Where(doc => doc.CanExtractText()).ToList();
      if (docs.Count == 0)
      {
        CommonDialogs.ShowDlgInformation("Extract Text",
          "There are no documents for which text can be extracted. " +
          "Please make sure that there are documents having an associated source file " +
          "containing text, and no associated text file.");
        return;
      }
      // Passes the unfiltered and the filtered sequences plus a singular and a plural title. This
      // call and some others pass an empty plural.
      if (!GetDocumentsOperationConfirmation(docsRaw, docs,
        "Extract Text", "")) 
        return;

      BeginLongOperation("Extracting text...");
      BeginUiProgress(docs.Count);
      try
      {
        int i = 0;
        foreach (Document doc in docs)
        {
          doc.ExtractText();
          ++i; ReportUiProgress(i);
        }
      }
      catch (Exception ex)
      {
        CommonDialogs.ShowDlgException("Extract Text",
          "The text could not be extracted from all documents.", ex);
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

    private void DoDocumentsCreateTextFilesImpl(IEnumerable<Document> docsRaw)
    {
      // Only documents with no text file are eligible, so running the command twice does not touch
      // documents handled the first time.
      var docs = docsRaw.Where(doc => doc.TextFile == null).ToList();
      if (docs.Count == 0)
      {
        CommonDialogs.ShowDlgInformation("Create Text Files",
          "There are no documents for which text files can be created. " +
          "Please make sure that there are documents having no associated text file.");
        return;
      }
      if (!GetDocumentsOperationConfirmation(docsRaw, docs,
        "Create Text File", "Create Text Files")) 
        return;

      BeginLongOperation("Creating text files...");
      BeginUiProgress(docs.Count);
      try
      {
        int i = 0;
        foreach (Document doc in docs)
        {
          doc.CreateTextFile("");
          ++i; ReportUiProgress(i);
        }
      }
      catch (Exception ex)
      {
        CommonDialogs.ShowDlgException("Create Text Files",
          "Text files could not be created from all documents.", ex);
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

    private void DoDocumentsAddTitlesToTextImpl(IEnumerable<Document> docsRaw)
    {
      // Only documents that already have a text file qualify, because the loop reads and rewrites
      // doc.Content.
      var docs = docsRaw.Where(doc => doc.TextFile != null).ToList();
      if (docs.Count == 0)
      {
        CommonDialogs.ShowDlgInformation("Add Titles to Text",
        "There are no documents for which text files can be created. " +
        "Please make sure that there are documents having an associated text file.");
        return;
      }
      if (!GetDocumentsOperationConfirmation(docsRaw, docs,
        "Add Title to Text", "Add Titles to Text")) 
        return;

      BeginLongOperation("Adding titles to text...");
      BeginUiProgress(docs.Count);
      // Runs once, after the progress bar starts and before any Content is read. It sits outside
      // the try block.
      CommitTextContentChanges();
      try
      {
        int i = 0;
        foreach (Document doc in docs)
        {
          string txt = doc.Content;
          // An existing title counts only when Content equals the title or starts with the title
          // followed by a carriage return. With Title "Intro", Content "Intro\r\nBody" is left
          // alone, while "Body" becomes "Intro", two Environment.NewLine sequences, then "Body".
          if (!txt.StartsWith(doc.Title + "\r") && txt != doc.Title)
          {
            doc.Content = doc.Title + Environment.NewLine +
              Environment.NewLine + txt;
          }
          // Progress is reported for skipped documents too, so the bar still reaches docs.Count.
          ++i; ReportUiProgress(i);
        }
      }
      catch (Exception ex)
      {
        CommonDialogs.ShowDlgException("Add Titles to Text",
          "Titles could not be added to the text of all documents.", ex);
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

    private void DoDocumentsNormaliseTextImpl(IEnumerable<Document> docsRaw)
    {
      var docs = docsRaw.Where(doc => doc.TextFile != null).ToList();
      if (docs.Count == 0)
      {
        CommonDialogs.ShowDlgInformation("Normalise Text",
          "There are no documents for which text can be normalised. " +
          "Please make sure that there are documents having an associated text file.");
        return;
      }
      if (!GetDocumentsOperationConfirmation(docsRaw, docs,
        "Normalise Text", ""))
        return;

      BeginLongOperation("Normalising text...");
      BeginUiProgress(docs.Count);
      // Flushed before NormaliseTextFile runs on each document's text file.
      CommitTextContentChanges();
      try
      {
        int i = 0;
        foreach (Document doc in docs)
        {
          doc.NormaliseTextFile();
          ++i; ReportUiProgress(i);
        }
      }
      catch (Exception ex)
      {
        CommonDialogs.ShowDlgException("Normalise Text",
          "Text could not be normalised for all documents.", ex);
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

    private void DoDocumentsCleanUpTextImpl(IEnumerable<Document> docsRaw)
    {
      var docs = docsRaw.Where(doc => doc.TextFile != null).ToList();
      if (docs.Count == 0)
      {
        CommonDialogs.ShowDlgInformation("Clean Up Text",
          "There are no documents for which text can be cleaned up. " +
          "Please make sure that there are documents having an associated text file.");
        return;
      }
      // Builds the confirmation text without asking. That text is shown inside the options dialog,
      // which here takes the place of a separate confirmation.
      string operation = GetDocumentsOperationConfirmationMessage(docsRaw, docs,
        "Clean Up Text", "");
      var dlg = new DlgTextCleaningOptions();
      // The dialog starts from the options chosen last time, as held in m_txcop.
      dlg.SetUp(operation, m_txcop);
      if (dlg.ShowDialog() != DialogResult.OK) return;

      // Saved before the run and regardless of its outcome, so the next clean-up opens with these
      // options even if this one fails.
      m_txcop = dlg.Data_TextCleaningOptions;

      BeginLongOperation("Cleaning text up...");
      BeginUiProgress(docs.Count);
      CommitTextContentChanges();
      try
      {
        int i = 0;
        foreach (Document doc in docs)
        {
          // Every document is cleaned with the same options object.
          doc.CleanUpText(m_txcop);
          ++i; ReportUiProgress(i);
        }
      }
      catch (Exception ex)
      {
        CommonDialogs.ShowDlgException("Clean Up Text",
          "Text could not be cleaned up for all documents.", ex);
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

    private void DoDocumentsCreateDependentContextImpl(IEnumerable<Document> docsRaw)
    {
      // Only documents without a context file are eligible, so no document gets a second dependent
      // context.
      var docs = docsRaw.Where(doc => doc.ContextFile == null).ToList();
      if (docs.Count == 0)
      {
        CommonDialogs.ShowDlgInformation("Create Dependent Contexts",
          "There are no documents for which dependent contexts can be created. " +
          "Please make sure that there are documents having no associated context file.");
        return;
      }

      // The message is passed to the mode dialog below, which acts as both the confirmation and
      // the choice of creation mode.
      string operation = GetDocumentsOperationConfirmationMessage(docsRaw, docs,
        "Create Dependent Context", "Create Dependent Contexts");
      var dlg = new DlgGetCreateDatasetOfDocumentModeOptions();
      // With exactly one document, the overload also receives that document and a second
      // predicate. With several, only the corpus-level predicate is passed.
      if (docs.Count == 1)
      {
        dlg.SetUp(LoadedCorpus, operation, docs[0], DatasetKind.Context,
          cor => cor.EmbeddedContext != null,
          to => to.EmbeddedContext != null);
      }
      else
      {
        dlg.SetUp(LoadedCorpus, operation, DatasetKind.Context,
          cor => cor.EmbeddedContext != null);
      }

      if (dlg.ShowDialog() != DialogResult.OK) return;

      BeginLongOperation("Creating document dependent contexts...");
      BeginUiProgress(docs.Count);

      // Reassigned on every pass, so after the loop it holds the last created context. It is used
      // only in the single-document case, where that is the only one.
      DatasetWithInfo<Context> dsi = null;
      try
      {
        int i = 0;
        foreach (Document doc in docs)
        {
          // CreateContext returns a tuple, and only its first item, the new context, is used. The
          // mode comes from the dialog.
          Context ctxt = doc.CreateContext(dlg.Data_CreateMode).Item1;
          // The corpus's embedded team and the new context's embedded team are merged before
          // SetContext attaches the context to the document.
          TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, ctxt.EmbeddedTeam, false);
          doc.SetContext(ctxt);
          dsi = new DatasetWithInfo<Context>(ctxt,
            new DatasetProviderInfo(doc), true);
          ++i; ReportUiProgress(i);
        }
      }
      catch (Exception ex)
      {
        // The error dialog reuses the mode dialog's caption as its title.
        CommonDialogs.ShowDlgException(dlg.Text,
          "Dependent contexts could not be created for all documents.", ex);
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
      // With one document, the new context opens at once in its own window. ContextFile was null
      // when the document was selected and is read after SetContext ran in the loop.
      if (docs.Count == 1)
      {
        ServiceFacade.OpenStandaloneDatasetWindow(dsi,
          docs[0].ContextFile.FullPath);
      }
    }

    private void DoDocumentsDeleteDependentContextImpl(IEnumerable<Document> docsRaw)
    {
      // Only documents that have a context file are eligible, so DeleteContext is never called on
      // a document without one.
      var docs = docsRaw.Where(doc => doc.ContextFile != null).ToList();
      if (docs.Count == 0)
      {
        CommonDialogs.ShowDlgInformation("Delete Dependent Contexts",
          "There are no documents for which dependent contexts can be deleted. " +
          "Please make sure that there are documents having an associated context file.");
        return;
      }
      if (!GetDocumentsOperationConfirmation(docsRaw, docs,
        "Delete Dependent Context", "Delete Dependent Contexts")) 
        return;

      BeginLongOperation("Deleting document dependent contexts...");
      BeginUiProgress(docs.Count);
      try
      {
        int i = 0;
        foreach (Document doc in docs)
        {
          doc.DeleteContext();
          ++i; ReportUiProgress(i);
        }
      }
      catch (Exception ex)
      {
        CommonDialogs.ShowDlgException("Delete Dependent Contexts",
          "Dependent contexts could not be deleted for all documents.", ex);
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

    private void DoDocumentsCreateDependentOntologyImpl(IEnumerable<Document> docsRaw)
    {
      // Follows the context-creation flow: filter to documents without an ontology file, get the
      // mode from the dialog, create, merge teams, attach, and open the window when there is a
      // single document.
      var docs = docsRaw.Where(doc => doc.OntologyFile == null).ToList();
      if (docs.Count == 0)
      {
        CommonDialogs.ShowDlgInformation("Create Dependent Ontologies",
          "There are no documents for which dependent ontologies can be created. " +
          "Please make sure that there are documents having no associated ontology file.");
        return;
      }

      string operation = GetDocumentsOperationConfirmationMessage(docsRaw, docs,
        "Create Dependent Ontology", "Create Dependent Ontologies");
      var dlg = new DlgGetCreateDatasetOfDocumentModeOptions();
      if (docs.Count == 1)
      {
        dlg.SetUp(LoadedCorpus, operation, docs[0], DatasetKind.Ontology,
          cor => cor.EmbeddedOntology != null,
          to => to.EmbeddedOntology != null);
      }
      else
      {
        dlg.SetUp(LoadedCorpus, operation, DatasetKind.Ontology,
          cor => cor.EmbeddedOntology != null);
      }

      if (dlg.ShowDialog() != DialogResult.OK) return;

      BeginLongOperation("Creating document dependent ontologies...");
      BeginUiProgress(docs.Count);
      // Unlike context creation, this flushes text changes before the loop, so CreateOntology
      // works on the current text.
      CommitTextContentChanges();

      DatasetWithInfo<Ontology> dsi = null;
      try
      {
        int i = 0;
        foreach (Document doc in docs)
        {
          // Besides the create mode, the dialog's Data_PropagateModeContext setting is passed, and
          // only Item1 of the returned tuple is kept.
          Ontology onto = doc.CreateOntology(
            dlg.Data_CreateMode, dlg.Data_PropagateModeContext).Item1;
          TeamCopier.Merge(LoadedCorpus.Corpus.EmbeddedTeam, onto.EmbeddedTeam, false);
          doc.SetOntology(onto);
          dsi = new DatasetWithInfo<Ontology>(onto,
            new DatasetProviderInfo(doc), true);
          ++i; ReportUiProgress(i);
        }
      }
      catch (Exception ex)
      {
        CommonDialogs.ShowDlgException(dlg.Text,
          "Dependent ontologies could not be created for all documents.", ex);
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
        // OntologyFile is read after the loop, so the path reflects the state that SetOntology
        // left on the document.
        ServiceFacade.OpenStandaloneDatasetWindow(dsi,
          docs[0].OntologyFile.FullPath);
      }
    }

    private void DoDocumentsDeleteDependentOntologyImpl(IEnumerable<Document> docsRaw)
    {
      // Only documents with an ontology file are eligible. A failure partway leaves the earlier
      // deletions in place and skips the dirty flag.
      var docs = docsRaw.Where(doc => doc.OntologyFile != null).ToList();
      if (docs.Count == 0)
      {
        CommonDialogs.ShowDlgInformation("Delete Dependent Ontologies",
          "There are no documents for which dependent ontologies can be deleted. " +
          "Please make sure that there are documents having an associated ontology file.");
        return;
      }
      if (!GetDocumentsOperationConfirmation(docsRaw, docs,
        "Delete Dependent Ontology", "Delete Dependent Ontologies")) 
        return;

      BeginLongOperation("Deleting document dependent ontologies...");
      BeginUiProgress(docs.Count);
      try
      {
        int i = 0;
        foreach (Document doc in docs)
        {
          doc.DeleteOntology();
          ++i; ReportUiProgress(i);
        }
      }
      catch (Exception ex)
      {
        CommonDialogs.ShowDlgException("Delete Dependent Ontology",
          "Dependent ontologies could not be deleted for all documents.", ex);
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
  }
}
