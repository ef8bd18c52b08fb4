/*
 * Implements the ontology window's commands and event handlers: validation, statistics, pruning,
 * merging, extraction, the term management page, the embedded context and team commands, and
 * dialog-driven creation of categories, atoms, properties, associations, values, links and
 * denotations. Most commands that change the ontology follow one sequence: show a dialog, wrap the
 * change in BeginLongOperation/EndLongOperation, report any exception and return early, then call
 * ShowData, select the result and mark the dataset dirty. The focus handlers write the shared
 * m_sloc and m_slocLast fields, which record where the current selection lives and the last
 * selectable panel used. The keyboard, quick find and tree view handlers route user input into
 * these commands and into the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraTreeList.Nodes;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Dialogs;
using Eldevia.LogosLink.Desktop.Dialogs.Ontology;
using Eldevia.LogosLink.Desktop.Pages.Ontology;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.Desktop;

/// <summary>Window for handling ontologies.</summary>
internal partial class WndOntology: WndDataset
{
   /// <summary>Perform a validation.</summary>
   private void DoValidateOntology ()
   {
      // The long operation starts before the try, so EndLongOperation in the finally block runs on
      // success and on failure, including the early return from the catch.
      BeginLongOperation("Validating ontology...");

      // v is definitely assigned after the try because the catch always returns, so the results
      // below only come from a completed Validate call.
      OntologyValidator v;
      try
      {
         v=new(LoadedOntology.Ontology);
         v.Validate();
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException("Validate Ontology", "The ontology could not be validated.", ex);
         return;
      }
      finally
      {
         EndLongOperation();
      }

      // A clean result only shows a message box; any findings open a results page instead, so
      // nothing is shown twice.
      if (v.IsValidatedOk)
         CommonDialogs.ShowDlgInformation("Validate Ontology", "The ontology validates OK.");
      else
         DoShowValidationResultsPage(v.Results);
   }
   /// <summary>Show a stats report.</summary>
   private void DoShowStatsReport ()
   {
      // Pending text content edits are committed before the report is composed, so the statistics
      // are built after that commit has run.
      CommitTextContentChanges();
      StatsReportComposer comp=new(LoadedOntology);
      String? strReport=comp.ComposeOntologyStatsReport(LoadedOntology.Ontology);
      // A null report ends the command silently and no page is opened.
      if (strReport==null) return;
      DoShowReportPage("Statistics",
         "Stats",
         strReport);
   }
   /// <summary>Prune the ontology.</summary>
   private void DoPruneOntology ()
   {
      DlgPruneOntologyOptions dlg=new();
      // Cancelling the options dialog leaves the ontology untouched and skips the long operation.
      if (dlg.ShowDialog()!=DialogResult.OK) return;

      BeginLongOperation("Pruning...");
      try
      {
         LoadedOntology.Ontology.Prune(dlg.Data_Options);
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException(dlg.Text, "The ontology could not be pruned.", ex);
         return;
      }
      finally
      {
         EndLongOperation();
      }

      // This point is reached only after a successful prune; the view is rebuilt and the dataset
      // marked dirty, while a failed prune leaves the dirty flag as it was.
      ShowData();
      LoadedDataset.IsDirty=true;
   }
   /// <summary>Merge with another ontology.</summary>
   private void DoMergeOntology ()
   {
      DlgPickDataset dlg=new();
      // The candidate list holds every other open ontology window's dataset, with this window
      // removed, so an ontology cannot be merged into itself.
      dlg.SetUp("Merge Ontology",
         "Please select the ontology to merge into this one:",
         UiUtils.DatasetWindows.OfType<WndOntology>().Where(wnd => wnd!=this).Select(wnd => wnd.LoadedOntology),
         false);
      if (dlg.ShowDialog()!=DialogResult.OK) return;
      Ontology ono=((LoadedOntology)dlg.Data_LoadedDataset).Ontology;

      Boolean bCopyText=false;
      // The copy-text question is asked only when the source has text content and this ontology
      // has none; in every other case bCopyText stays false and no text is copied.
      if (!ono.TextContent.IsEmpty && LoadedOntology.Ontology.TextContent.IsEmpty)
      {
         DialogResult dr=CommonDialogs.GetDlgYesNoCancel("Merge Ontology",
            "The selected ontology has some text content.\nWould you like to copy it over?",
            MessageBoxDefaultButton.Button1);
         // Cancel aborts the whole merge, while No still merges but without the text content.
         if (dr==DialogResult.Cancel) return;
         bCopyText=dr==DialogResult.Yes;
      }

      IReadOnlyList<CopyMessage> lsMessages;

      BeginLongOperation("Merging...");
      try
      {
         // The selected ontology is passed first and this window's ontology second, matching the
         // prompt's wording of merging the selection into this one; the returned messages are kept
         // for display after the view is refreshed.
         lsMessages=OntologyCopier.Merge(ono, LoadedOntology.Ontology, bCopyText, false);
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException(dlg.Text, "The ontology could not be merged.", ex);
         return;
      }
      finally
      {
         EndLongOperation();
      }

      ShowData();
      LoadedDataset.IsDirty=true;

      // Copy messages are shown only after the refreshed data is visible, so the user can compare
      // the issues with the merged result.
      MayShowCopyMessages(dlg.Text, "The following issues were found while merging.", lsMessages);
   }
   /// <summary>Extract a new ontology.</summary>
   private void DoExtractOntology ()
   {
      BeginLongOperation("Extracting...");

      Ontology onoExtracted;
      try
      {
         // The clone is a new ontology; this window's ontology is neither changed nor marked dirty
         // by the extraction.
         onoExtracted=OntologyCopier.Clone(LoadedOntology.Ontology, false, false);
         // The suffix makes the new window distinguishable, for example a source named Vehicles
         // gives Vehicles (extracted).
         onoExtracted.Name+=" (extracted)";
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException("Extract Ontology", "The ontology could not be extracted.", ex);
         return;
      }
      finally
      {
         EndLongOperation();
      }

      // The extracted ontology is wrapped as a new loaded dataset and opened in its own window,
      // outside the long operation.
      ServiceFacade.OpenOntologyWindow(LoadedOntology.FromNew(onoExtracted));
   }
   /// <summary>Show the page for term management.</summary>
   private void DoShowTermManagement ()
   {
      // In case we already have a page, bring that to the front
      if (SetActivePage("(Terms)"))
         return;

      // Otherwise, create a new one
      PageTermManagement pg=new();
      // The page receives a callback rather than a fixed range, so each time it asks it gets the
      // text selection current at that moment.
      pg.SetUp(LoadedOntology,
         () => GetSelectedTextContentRange(true));
      // Highlight requests from the page are forwarded to the main text content editor.
      pg.TextHighlightRequested+=((_,e) => txconedMain.HighlightSimple(e.Ranges));
      // Navigation requests assume the element is an OntologyElement and open its property page in
      // this window.
      pg.NavRequested+=((_,e) => OpenElementPropertyPage((OntologyElement)e.Element));
      // DPI scaling is applied before the page is added, so it is laid out for this window's
      // current DPI.
      pg.ProcessDpiScaling(new(0, DeviceDpi));
      AddPage(pg, false);
   }
   /// <summary>Create an embedded context.</summary>
   private void DoCreateEmbeddedContext ()
   {
      try
      {
         // No long operation wraps the embedded context commands, so no progress indicator is
         // shown for them.
         Eldevia.LogosLink.ContextEngine.Context ctx=LoadedOntology.Ontology.CreateEmbeddedContext();
         // The ontology's embedded team is merged into the new context's embedded team, so the
         // context starts with the same team members.
         TeamCopier.Merge(LoadedOntology.Ontology.EmbeddedTeam, ctx.EmbeddedTeam, false);
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException("Create Embedded Context", "The embedded context could not be created.", ex);
         return;
      }

      // Only a successful creation and team merge reaches this point; both the UI state and the
      // open pages are refreshed because the embedded context changes what commands apply.
      LoadedOntology.IsDirty=true;
      RefreshUI();
      RefreshPageData();

      // The null-forgiving operator relies on the creation above having set EmbeddedContext.
      ServiceFacade.OpenEmbeddedDatasetWindow(LoadedOntology.Ontology.EmbeddedContext!);
   }
   /// <summary>Insert an embedded context.</summary>
   private void DoInsertEmbeddedContext ()
   {
      // The user needs to select the file first, so we won't show any progress indicator
      String strContextFilename=GetContextFilenameForInsert();
      // An empty filename means no file was chosen, so the command ends without changes.
      if (strContextFilename==String.Empty) return;

      try
      {
         Eldevia.LogosLink.ContextEngine.Context ctx=LoadedOntology.Ontology.InsertEmbeddedContext(strContextFilename);
         // As with a created context, the ontology's team is merged into the inserted context's
         // team.
         TeamCopier.Merge(LoadedOntology.Ontology.EmbeddedTeam, ctx.EmbeddedTeam, false);
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException("Insert Embedded Context", "The embedded context could not be inserted.", ex);
         return;
      }

      LoadedOntology.IsDirty=true;
      RefreshUI();
      RefreshPageData();

      // EmbeddedContext is expected to be set after a successful insert, so its window is opened
      // straight away.
      ServiceFacade.OpenEmbeddedDatasetWindow(LoadedOntology.Ontology.EmbeddedContext!);
   }
   /// <summary>Delete an embedded context.</summary>
   private void DoDeleteEmbeddedContext ()
   {
      // The deletion is confirmed first because it removes the whole embedded context.
      if (!CommonDialogs.GetDlgConfirmation("Delete Embedded Context", "You are about to delete the context embedded in this ontology.\nAre you sure?",
         MessageBoxDefaultButton.Button1)) return;

      // Try to close the embedded dataset
      UiUtils.GetDatasetWindow(LoadedOntology.Ontology.EmbeddedContext!)?.Close();

      try
      {
         // The window for the embedded context is closed above before the context itself is
         // deleted; the null-conditional call covers the case where no such window is open.
         LoadedOntology.Ontology.DeleteEmbeddedContext();
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException("Delete Embedded Context", "The embedded context could not be deleted.", ex);
         return;
      }

      // Unlike the create and insert commands, no window is opened afterwards because nothing
      // embedded remains.
      LoadedOntology.IsDirty=true;
      RefreshUI();
      RefreshPageData();
   }
   /// <summary>Override needed because ontologies can have embedded contexts</summary>
   protected override void DoPropagateTeam ()
   {
      // The base command is replaced entirely; confirmation is asked before anything is
      // propagated.
      if (!CommonDialogs.GetDlgConfirmation("Propagate Embedded Team", "You are about to propagate the team to any embedded datasets.\nAre you sure?",
         MessageBoxDefaultButton.Button1)) return;

      BeginLongOperation("Propagating embedded team...");

      IReadOnlyList<CopyMessage> lsMessages;
      try
      {
         // PropagateEmbeddedTeam returns copy messages describing issues, shown after the dirty
         // flag and UI are updated.
         lsMessages=LoadedOntology.Ontology.PropagateEmbeddedTeam();
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException("Propagate Embedded Team", "The embedded context could not be propagated.", ex);
         return;
      }
      finally
      {
         EndLongOperation();
      }

      // Only the UI state is refreshed here, not the page data, unlike the embedded context
      // commands.
      LoadedOntology.IsDirty=true;
      RefreshUI();

      MayShowCopyMessages("Propagate Embedded Team", "The following issues were found during propagation.", lsMessages);
   }
   /// <summary>Insert a new category with a dialog.</summary>
   /// <returns>The category; otherwise <c>null</c>.</returns>
   internal Category? DoInsertNewCategory (Category? caType=null, Category? caSuperType=null, String? strName=null, Term? teAnchor=null)
   {
      // Get the settings from a dialog
      DlgNewCategory dlg=new();
      // The optional arguments prefill the dialog, for example a type chosen in the tree or a name
      // taken from selected text.
      dlg.SetUp(LoadedOntology, caType, caSuperType, strName);
      if (dlg.ShowDialog()!=DialogResult.OK) return null;

      // Add it
      BeginLongOperation("Creating new category...");
      Category caNew;
      try
      {
         caNew=LoadedOntology.Ontology.AddNewCategory(dlg.Data_Identifier, dlg.Data_Type, dlg.Data_Name);
         // A supertype is added only when the dialog returned one; the anchor is then set to
         // teAnchor, which may be null.
         if (dlg.Data_SuperType is not null) caNew.AddSuperType(dlg.Data_SuperType);
         caNew.Anchor=teAnchor;
      }
      catch (Exception ex)
      {
         // Any exception from creation, supertype assignment or anchoring ends the command with a
         // null result.
         CommonDialogs.ShowDlgException(dlg.Text, "The category could not be created.", ex);
         return null;
      }
      finally
      {
         EndLongOperation();
      }

      // ShowData runs before SetSelectedElement so the new category already exists in the rebuilt
      // view when it is selected.
      ShowData();
      SetSelectedElement(caNew);
      // The property page is opened only when the user asked for it in the dialog.
      if (dlg.EditAfterAddNew)
         OpenElementPropertyPage(caNew);

      // The dirty flag is set only on success; every cancelled or failed path above returns null
      // before this line.
      LoadedOntology.IsDirty=true;
      return caNew;
   }
   /// <summary>Insert a new atom with a dialog.</summary>
   /// <returns>The atom; otherwise <c>null</c>.</returns>
   internal Atom? DoInsertNewAtom (Category caType, String? strName=null, Term? teAnchor=null)
   {
      // Get the settings from a dialog
      DlgNewAtom dlg=new();
      // The category passed in becomes the dialog's proposed type for the atom.
      dlg.SetUp(LoadedOntology, caType, strName);
      if (dlg.ShowDialog()!=DialogResult.OK) return null;

      // Add it
      BeginLongOperation("Creating new atom...");
      Atom atNew;
      try
      {
         // The dialog's chosen type is used for the atom, which may differ from the caType passed
         // in.
         atNew=LoadedOntology.Ontology.AddNewAtom(dlg.Data_Identifier, dlg.Data_Type, dlg.Data_Name);
         atNew.Anchor=teAnchor;
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException(dlg.Text, "The atom could not be created.", ex);
         return null;
      }
      finally
      {
         EndLongOperation();
      }

      // Same refresh, select and optional edit order as the other insert commands.
      ShowData();
      SetSelectedElement(atNew);
      if (dlg.EditAfterAddNew)
         OpenElementPropertyPage(atNew);

      LoadedOntology.IsDirty=true;
      return atNew;
   }
   /// <summary>Insert a new property with a dialog.</summary>
   /// <returns>The property; otherwise <c>null</c>.</returns>
   internal Property? DoInsertNewProperty (Category caOwner, String? strName=null, Term? teAnchor=null)
   {
      // Get the settings from a dialog
      DlgNewProperty dlg=new();
      // The owner passed in only prefills the dialog; the property is created on the dialog's
      // Data_Owner.
      dlg.SetUp(LoadedOntology, caOwner, strName);
      if (dlg.ShowDialog()!=DialogResult.OK) return null;

      // Add it
      BeginLongOperation("Creating new property...");
      Property prNew;
      try
      {
         // The property is added through the owning category rather than the ontology.
         prNew=dlg.Data_Owner.AddNewProperty(dlg.Data_Identifier, dlg.Data_Name);
         prNew.Anchor=teAnchor;
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException(dlg.Text, "The property could not be created.", ex);
         return null;
      }
      finally
      {
         EndLongOperation();
      }

      // After the view is rebuilt, the new property is selected and optionally opened for editing.
      ShowData();
      SetSelectedElement(prNew);
      if (dlg.EditAfterAddNew)
         OpenElementPropertyPage(prNew);

      LoadedOntology.IsDirty=true;
      return prNew;
   }
   /// <summary>Insert a new association with a dialog.</summary>
   /// <returns>The association; otherwise <c>null</c>.</returns>
   internal Association? DoInsertNewAssociation (Category caPrimaryOwner, String? strPrimaryName=null, Term? teAnchor=null)
   {
      // Get the settings from a dialog
      DlgNewAssociation dlg=new();
      // The primary owner and name prefill the primary side; the secondary side comes entirely
      // from the dialog.
      dlg.SetUp(LoadedOntology, caPrimaryOwner, strPrimaryName);
      if (dlg.ShowDialog()!=DialogResult.OK) return null;

      // Add it
      BeginLongOperation("Creating new association...");
      Association asNew;
      try
      {
         // Both ends of the association are created together, each with its own identifier, owner
         // and name, plus an identifier for the association itself.
         asNew=LoadedOntology.Ontology.AddNewAssociation(
            dlg.Data_Identifier,
            dlg.Data_PrimaryIdentifier, dlg.Data_PrimaryOwner, dlg.Data_PrimaryName,
            dlg.Data_SecondaryIdentifier, dlg.Data_SecondaryOwner, dlg.Data_SecondaryName);
         asNew.Anchor=teAnchor;
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException(dlg.Text, "The association could not be created.", ex);
         return null;
      }
      finally
      {
         EndLongOperation();
      }

      // The association is selected after the rebuild and marked dirty only on success.
      ShowData();
      SetSelectedElement(asNew);
      if (dlg.EditAfterAddNew)
         OpenElementPropertyPage(asNew);

      LoadedOntology.IsDirty=true;
      return asNew;
   }
   /// <summary>Insert a new value with a dialog.</summary>
   /// <returns>The value; otherwise <c>null</c>.</returns>
   internal Value? DoInsertNewValue (Entity enOwner, String? strContent=null, Term? teAnchor=null)
   {
      // Get the settings from a dialog
      DlgNewValue dlg=new();
      // The owner entity and optional content prefill the dialog; strContent may come from
      // selected text.
      dlg.SetUp(LoadedOntology, enOwner, strContent);
      if (dlg.ShowDialog()!=DialogResult.OK) return null;

      // Add it
      BeginLongOperation("Creating new value...");
      Value vaNew;
      try
      {
         // The value is added through the dialog's owner entity, with the type and content chosen
         // there.
         vaNew=dlg.Data_Owner.AddNewValue(dlg.Data_Identifier, dlg.Data_Type, dlg.Data_Content);
         vaNew.Anchor=teAnchor;
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException(dlg.Text, "The value could not be created.", ex);
         return null;
      }
      finally
      {
         EndLongOperation();
      }

      // Same refresh and selection order as the other insert commands.
      ShowData();
      SetSelectedElement(vaNew);
      if (dlg.EditAfterAddNew)
         OpenElementPropertyPage(vaNew);

      LoadedOntology.IsDirty=true;
      return vaNew;
   }
   /// <summary>Insert a new link with a dialog.</summary>
   /// <returns>The link; otherwise <c>null</c>.</returns>
   internal Link? DoInsertNewLink (Association anType, Entity enOwner, Term? teAnchor=null)
   {
      // Get the settings from a dialog
      DlgNewLink dlg=new();
      // The association passed in prefills the link type and enOwner one end of the link.
      dlg.SetUp(LoadedOntology, anType, enOwner);
      if (dlg.ShowDialog()!=DialogResult.OK) return null;

      // Add it
      BeginLongOperation("Creating new link...");
      Link liNew;
      try
      {
         // The link is created with its type and identifiers plus an owner for each of its primary
         // and secondary ends.
         liNew=LoadedOntology.Ontology.AddNewLink(
            dlg.Data_Identifier,
            dlg.Data_Type,
            dlg.Data_PrimaryIdentifier, dlg.Data_PrimaryOwner,
            dlg.Data_SecondaryIdentifier, dlg.Data_SecondaryOwner);
         liNew.Anchor=teAnchor;
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException(dlg.Text, "The link could not be created.", ex);
         return null;
      }
      finally
      {
         EndLongOperation();
      }

      // The new link is shown, selected and optionally opened for editing.
      ShowData();
      SetSelectedElement(liNew);
      if (dlg.EditAfterAddNew)
         OpenElementPropertyPage(liNew);

      LoadedOntology.IsDirty=true;
      return liNew;
   }
   /// <summary>Insert a new denotation with a dialog.</summary>
   /// <returns>The denotation; otherwise <c>null</c>.</returns>
   internal Denotation? DoInsertNewDenotation (TextRange? tr=null, Concept? conTarget=null)
   {
      // Get the settings from a dialog
      DlgNewDenotation dlg=new();
      // Both the text range and the target concept are optional and only prefill the dialog.
      dlg.SetUp(LoadedOntology, tr, conTarget);
      if (dlg.ShowDialog()!=DialogResult.OK) return null;

      // Add it
      BeginLongOperation("Creating new denotation...");
      Denotation dnNew;
      try
      {
         // Denotations carry no anchor; they are defined by a range of the text content and a
         // target.
         dnNew=LoadedOntology.Ontology.AddNewDenotation(dlg.Data_Range, dlg.Data_Target);
      }
      catch (Exception ex)
      {
         CommonDialogs.ShowDlgException(dlg.Text, "The denotation could not be created.", ex);
         return null;
      }
      finally
      {
         EndLongOperation();
      }

      ShowData();
      // Denotations are selected through the tree-specific selection call rather than
      // SetSelectedElement.
      SetSelectedElement_Tree(dnNew);
      if (dlg.EditAfterAddNew)
         OpenElementPropertyPage(dnNew);

      LoadedOntology.IsDirty=true;
      return dnNew;
   }
   /// <summary>Insert new denotations with a batch dialog.</summary>
   private List<Denotation>? DoInsertNewDenotationsBatch (TextRange trSource, Concept? conTarget=null)
   {
      // The source range is turned into its text so the batch dialog can search that text for
      // occurrences to denote.
      String strFocus=LoadedOntology.Ontology.TextContent.GetTextFromRange(trSource);
      DlgNewDenotationsBatch dlg=new();
      dlg.SetUp(LoadedOntology, strFocus, conTarget);
      if (dlg.ShowDialog()!=DialogResult.OK) return null;

      // Add them
      BeginLongOperation("Creating new denotations...");
      List<Denotation> lsNew=[];
      try
      {
         // Each text range returned by the dialog becomes one denotation, all pointing at the same
         // target.
         foreach(TextRange tr in dlg.Data_DenotationSpecs)
         {
            Denotation dnNew=LoadedOntology.Ontology.AddNewDenotation(tr, dlg.Data_Target);
            lsNew.Add(dnNew);
         }
      }
      catch (Exception ex)
      {
         // A failure on any range stops the loop and returns null; denotations added before it are
         // not removed here.
         CommonDialogs.ShowDlgException(dlg.Text, "The denotations could not be created.", ex);
         return null;
      }
      finally
      {
         EndLongOperation();
      }

      // No element is selected after a batch; if requested, one property page is opened per new
      // denotation.
      ShowData();
      if (dlg.EditAfterAddNew)
         lsNew.ForEach(den => OpenElementPropertyPage(den));

      LoadedOntology.IsDirty=true;
      return lsNew;
   }

   // Events

   /// <summary>Called when the window is loaded.</summary>
   private void WndOntology_Load (Object sender, EventArgs e)
   {
      // Keyboard focus starts in the quick find box when the window loads.
      ActiveControl=txQuickFind;
   }
   /// <summary>Called when a key is pressed inside the window (and some other contents).</summary>
   private void WndOntology_KeyDown (Object sender, KeyEventArgs e)
   {
      // Each shortcut sets Handled and SuppressKeyPress only when its modifiers match, so
      // unmatched keys keep their normal behaviour.
      switch (e.KeyCode)
      {
         // Ctrl+B opens the application menu content on its current tab.
         case Keys.B:
            if (!e.Control) break;
            ribMain.ShowApplicationButtonContentControl();
            e.Handled=true;
            e.SuppressKeyPress=true;
            break;
         case Keys.N:
            // Ctrl+Shift+N is required; Ctrl+N alone falls through unhandled.
            if (!e.Shift || !e.Control) break;
            bvcMain.SelectedTab=bvtNew;
            ribMain.ShowApplicationButtonContentControl();
            e.Handled=true;
            e.SuppressKeyPress=true;
            break;
         case Keys.O:
            if (!e.Control) break;
            // Ctrl+Shift+O shows the Open tab in the application menu, while plain Ctrl+O runs the
            // direct open command.
            if (e.Shift)
            {
               bvcMain.SelectedTab=bvtOpen;
               ribMain.ShowApplicationButtonContentControl();
            }
            else ServiceFacade.DoOpen();
            e.Handled=true;
            e.SuppressKeyPress=true;
            break;
         case Keys.Q:
            if (!e.Control) break;
            // Ctrl+Q moves focus to quick find.
            txQuickFind.Focus();
            e.Handled=true;
            e.SuppressKeyPress=true;
            break;
         case Keys.W:
            if (!e.Control) break;
            // Ctrl+W closes the active page; with no active page the key is still consumed.
            if (tabMain.ActivePage!=null)
            {
               // Element property pages are closed through CloseElementPropertyPage keyed by their
               // element; other pages are removed by their page key.
               if (tabMain.ActivePage is PageOntologyElementProperties pgoep)
                  CloseElementPropertyPage(pgoep.OntologyElement);
               else tabMain.RemovePage(tabMain.ActivePage.Key);
            }
            e.Handled=true;
            e.SuppressKeyPress=true;
            break;
         case Keys.F4:
            // Ctrl+F4 closes the window through CloseSoft.
            if (!e.Control) break;
            CloseSoft();
            e.Handled=true;
            e.SuppressKeyPress=true;
            break;
      }
   }
   /// <summary>Called when the element panel becomes the active one.</summary>
   private void dopaElements_Enter (Object? sender, EventArgs e)
   {
      // The current locus follows the organise mode: list mode means the list view holds the
      // selection, every other mode means the tree view.
      if (Options.OrganiseMode==OntologyOrganiseMode.AsList)
      {
         // m_slocLast is also updated, so later commands remember that the element panel was the
         // last place an element was selected.
         m_sloc=SelectionLocus.List;
         m_slocLast=SelectionLocus.List;
      }
      else
      {
         m_sloc=SelectionLocus.Tree;
         m_slocLast=SelectionLocus.Tree;
      }
      // Entering the element panel syncs both diagrams with the element selected there.
      ShowSelectedElementInTypeDiagram();
      ShowSelectedElementInInstanceDiagram();
      RefreshUI();
   }
   /// <summary>Called when the page panel becomes the active one.</summary>
   private void dopaPages_Enter (Object? sender, EventArgs e)
   {
      // Only m_sloc changes; m_slocLast keeps the previous element panel, so commands can still
      // refer to the last real selection while a page has focus.
      m_sloc=SelectionLocus.Page;
      ShowSelectedElementInTypeDiagram();
      ShowSelectedElementInInstanceDiagram();
      RefreshUI();
      // The bookmark and comment editors are told the active context changed so they show entries
      // for it.
      bmkedMain.ActiveChanged();
      comedMain.ActiveChanged();
   }
   /// <summary>Called when the content panel becomes the active one.</summary>
   private void dopaContent_Enter (Object? sender, EventArgs e)
   {
      // The content panel holds no element selection, so the locus becomes Unknown and m_slocLast
      // is left unchanged.
      m_sloc=SelectionLocus.Unknown;
      RefreshUI();
   }
   /// <summary>Called when the type diagram panel becomes the active one.</summary>
   private void dopaTypeDiagram_Enter (Object? sender, EventArgs e)
   {
      // The type diagram becomes both the current and the last selection locus.
      m_sloc=SelectionLocus.TypeDiagram;
      m_slocLast=SelectionLocus.TypeDiagram;
      RefreshUI();
      bmkedMain.ActiveChanged();
      comedMain.ActiveChanged();
   }
   /// <summary>Called when the instance diagram panel becomes the active one.</summary>
   private void dopaInstanceDiagram_Enter (Object? sender, EventArgs e)
   {
      // The instance diagram becomes both the current and the last selection locus.
      m_sloc=SelectionLocus.InstanceDiagram;
      m_slocLast=SelectionLocus.InstanceDiagram;
      RefreshUI();
      bmkedMain.ActiveChanged();
      comedMain.ActiveChanged();
   }
   /// <summary>Called when the type diagram panel becomes hidden.</summary>
   private void dopaTypeDiagram_ClosedPanel (Object? sender, DockPanelEventArgs e)
   {
      // Closing a panel clears its show setting and refreshes the matching check item, so the
      // ribbon reflects that the panel is hidden.
      SetShowTypeDiagram(false);
      m_chkimanShowTypeDiagram.RefreshUI();
   }
   /// <summary>Called when the instance diagram panel becomes hidden.</summary>
   private void dopaInstanceDiagram_ClosedPanel (Object? sender, DockPanelEventArgs e)
   {
      SetShowInstanceDiagram(false);
      m_chkimanShowInstanceDiagram.RefreshUI();
   }
   /// <summary>Called when the bookmarks panel becomes hidden.</summary>
   private void dopaBookmarks_ClosedPanel (Object? sender, DockPanelEventArgs e)
   {
      SetShowBookmarks(false);
      m_chkimanShowBookmarks.RefreshUI();
   }
   /// <summary>Called when the comments panel becomes hidden.</summary>
   private void dopaComments_ClosedPanel (Object? sender, DockPanelEventArgs e)
   {
      SetShowComments(false);
      m_chkimanShowComments.RefreshUI();
   }
   /// <summary>Called when the content panel becomes hidden.</summary>
   private void dopaContent_ClosedPanel (Object? sender, DockPanelEventArgs e)
   {
      SetShowContent(false);
      m_chkimanShowContent.RefreshUI();
   }
   /// <summary>Called when the quick find is executed.</summary>
   private void txQuickFind_SearchRequested (Object sender, SearchResultEventArgs e)
   {
      // The view is rebuilt before searching, and the match is looked up in the rebuilt list or
      // tree.
      ShowData();

      OntologyElement? oneChosen;
      switch (Options.OrganiseMode)
      {
         // In list mode only concepts are searched; if none matches, the first listed concept is
         // chosen, so Match is true whenever the list holds any concept.
         case OntologyOrganiseMode.AsList:
            oneChosen=lvElements.GetEntities<Concept>()
               .FirstOrDefault(con => con.MatchesText(txQuickFind.Text, false, false));
            if (oneChosen==null)
               oneChosen=lvElements.GetEntities<Concept>().FirstOrDefault();
            break;
         // By-kind mode searches all tree entities and uses the same fallback to the first entity.
         case OntologyOrganiseMode.ByKind:
            oneChosen=tvElements.GetEntities<OntologyElement>()
               .FirstOrDefault(one => one.MatchesText(txQuickFind.Text, false, false));
            if (oneChosen==null)
               oneChosen=tvElements.GetEntities<OntologyElement>().FirstOrDefault();
            break;
         // Hierarchy mode has no fallback, so a search that matches nothing reports no match and
         // leaves the selection unchanged.
         case OntologyOrganiseMode.AsHierarchy:
            oneChosen=tvElements.GetEntities<OntologyElement>()
               .FirstOrDefault(one => one.MatchesText(txQuickFind.Text, false, false));
            break;
         // Any organise mode not handled above throws rather than leaving oneChosen unassigned.
         default: throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("organise mode", Options.OrganiseMode);
      }
      // For example, in list mode with three concepts shown and text matching none of them, the
      // first concept is selected and Match is still true.
      e.Match=oneChosen!=null;
      if (oneChosen!=null)
         SetSelectedElement(oneChosen);
   }
   /// <summary>Called when the quick find text is empty.</summary>
   private void txQuickFind_TextEmpty (Object sender, EventArgs e)
   {
      // When the quick find text is cleared, the view is rebuilt.
      ShowData();
   }
   /// <summary>Called when the element selection in the tree view changes.</summary>
   private void tvElements_AfterSelect (Object sender, TreeViewEventArgs e)
   {
      // Both diagrams are synced to the tree's current selection, which may be null.
      OntologyElement? one=GetSelectedElement();
      ShowElementInTypeDiagram(one);
      ShowElementInInstanceDiagram(one);
      RefreshUI();
      bmkedMain.ActiveChanged();
      comedMain.ActiveChanged();
   }
   /// <summary>Called when a node in the tree view is clicked.</summary>
   private void tvElements_NodeMouseClick (Object? sender, TreeNodeMouseClickEventArgs e)
   {
      // A click in the tree makes it both the current and the last selection locus, whichever
      // button was used.
      m_sloc=SelectionLocus.Tree;
      m_slocLast=SelectionLocus.Tree;
      // This might not be the most elegant way to show the context menu,but still it shows it
      if (e.Button==MouseButtons.Right)
      {
         // On a right click the clicked node is selected first, so the context menu commands act
         // on that node rather than the previous selection.
         tvElements.SelectedNode=e.Node;
         ShowContextMenu(tvElements, e.Location);
      }
   }
}
