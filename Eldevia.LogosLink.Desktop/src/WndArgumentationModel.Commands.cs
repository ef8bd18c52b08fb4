/*
 * Runs the argumentation model window's commands: deleting elements with their dependents,
 * statistics and validation reports, discourse parsing, embedded context and ontology handling,
 * team propagation and adding speakers. Most handlers follow one pattern: optionally confirm or
 * collect input through a dialog, call the model inside a try whose catch shows an exception
 * dialog and returns, then set IsDirty and refresh the UI. Long operations pair BeginLongOperation
 * with EndLongOperation in a finally, so the busy state ends even when the call throws. Deletion
 * keeps the tree map m_tvim, the diagram, bookmark and comment view managers, and open property
 * pages in step with the model.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Denotation = Eldevia.LogosLink.ArgumentationEngine.Denotation;

namespace Eldevia.LogosLink.Desktop;

internal partial class WndArgumentationModel : WndDataset
{
	//--------------
	// About Deleted
	//--------------

	private bool DeleteElement(ArgumentationModelElement arme, bool bIsBatch)
	{
		// An element already deleted counts as success, so a batch that reaches the same element
		// twice, for example once as a dependent, does not report a failure.
		if (arme.IsDeleted) return true;

		// Dependents are collected before Delete runs, so the links are read as they stood before
		// deletion; their tree nodes and property pages are removed along with the element. A
		// locution takes its denotations, its incoming transition only when this locution is that
		// transition's single final locution (plus that transition's forces), every outgoing
		// transition with its forces, and its own outgoing forces. A proposition takes outgoing
		// inferences only when it is their single premise. Speakers, denotations and forces yield
		// null, and any other type throws.
		IEnumerable<ArgumentationModelElement> armesDependent = arme switch
		{
			Speaker => null,

			Locution loc => [..loc.Denotations,
				..loc.IncomingTransition.ToSingletonList().Where(tra => tra.FinalLocutions.Count == 1),
				..loc.IncomingTransition.ToSingletonList().Where(tra => tra.FinalLocutions.Count == 1).SelectMany(tra => tra.OutgoingIllocutionaryForces),
				..loc.OutgoingTransitions, ..loc.OutgoingTransitions.SelectMany(tra => tra.OutgoingIllocutionaryForces),
				..loc.OutgoingIllocutionaryForces],

			Denotation => null,

			Transition tra => tra.OutgoingIllocutionaryForces.ToList(),

			Proposition pro => [..pro.IncomingIllocutionaryForce.ToSingletonList().Cast<ArgumentationModelElement>(),
				..pro.IncomingArgumentationRelations,
				..pro.IncomingArgumentationRelations.Where(arel => arel.IncomingIllocutionaryForce != null).Select(arel => arel.IncomingIllocutionaryForce),
				..pro.OutgoingInferences.Where(inf => inf.Premises.Count == 1),
				..pro.OutgoingInferences.Where(inf => inf.Premises.Count == 1 && inf.IncomingIllocutionaryForce != null).Select(inf => inf.IncomingIllocutionaryForce),
				..pro.OutgoingConflicts, ..pro.OutgoingConflicts.Where(cfl => cfl.IncomingIllocutionaryForce != null).Select(cfl => cfl.IncomingIllocutionaryForce),
				..pro.OutgoingRephrases, ..pro.OutgoingRephrases.Where(rph => rph.IncomingIllocutionaryForce != null).Select(rph => rph.IncomingIllocutionaryForce)],

			ArgumentationRelation arel => [..arel.IncomingArgumentationRelations,
				..arel.IncomingArgumentationRelations.Where(arelIn => arelIn.IncomingIllocutionaryForce != null).Select(arelIn => arelIn.IncomingIllocutionaryForce),
				..arel.IncomingIllocutionaryForce.ToSingletonList()],

			IllocutionaryForce => null,

			_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("argumentation model element", arme)
		};

		// Supplies the singular type name used in the confirmation and error dialog titles and
		// texts.
		var tne = UiUtils.ArgumentationModelElementTypeToDisplay(arme);

		// Batch callers skip the confirmation; declining returns false before anything has been
		// changed.
		if (!bIsBatch)
			if (!CommonDialogs.GetDlgConfirmation($"Delete {tne.SingularFull}", $"You are about to delete {tne.SingularFull.ToLower()} '{LoadedArgumentationModel.ArgumentationModelElementToDisplay(arme)}' plus the associated information.\nAre you sure?")) return false;

		// The diagram view manager drops the element before the model deletion is attempted.
		m_diagvman.DeleteElement(arme);

		// If Delete throws, the exception dialog is shown and false is returned, leaving the tree,
		// views and property pages as they were.
		try { arme.Delete(); }

		catch (Exception x)
		{
			CommonDialogs.ShowDlgException($"Delete {tne.SingularFull}", $"The {tne.SingularFull.ToLower()} could not be deleted.", x);
			return false;
		}

		// Removes the tree nodes of the element and of every collected dependent.
		RemoveElementFromTree(arme, armesDependent);

		// Redisplays the diagram, bookmark and comment views after the change.
		m_diagvman.Show();
		m_bmkvman.Show();
		m_comvman.Show();

		// Dependent pages close before the element's own page; a null dependent list is skipped by
		// the null-conditional call.
		armesDependent?.ForEach(CloseElementPropertyPage);
		CloseElementPropertyPage(arme);

		// Marks the model as changed before refreshing, so the refreshed UI reflects the unsaved
		// state.
		LoadedArgumentationModel.IsDirty = true;
		RefreshUI();

		return true;
	}

	/// <summary>
	/// m_tvim maps an element to a pair: Item1 is a single node, possibly null, and Item2 a
	/// collection of further nodes, also possibly null. Dependents are removed with null as their
	/// own dependents, so the walk is one level deep and relies on the caller having collected
	/// every affected element.
	/// </summary>
	private void RemoveElementFromTree(ArgumentationModelElement arme, IEnumerable<ArgumentationModelElement> armesDependent)
	{
		// An element hidden by quick-find has no nodes.
		m_tvim[arme].Item1?.Remove();
		m_tvim[arme].Item2?.ForEach(tno => tno.Remove());
		armesDependent?.ForEach(armeFind => RemoveElementFromTree(armeFind, null));
		// The map entry is dropped last, after all of its nodes have been removed from the tree.
		m_tvim.RemoveItem(arme);
	}

	private void DoShowStatsReport()
	{
		// Pending text edits are committed first so that the report counts them.
		CommitTextContentChanges();

		var rcom = new StatsReportComposer(LoadedArgumentationModel);

		string strStats = rcom.ComposeArgumentationModelStatsReport(LoadedArgumentationModel.ArgumentationModel);

		// A null report means there is nothing to show, and no page is opened.
		if (strStats == null) return;

		DoShowReportPage("Statistics", "Stats", strStats);
	}

	private void DoValidateArgumentationModel()
	{
		// The finally below ends the long operation whether validation succeeds or throws.
		BeginLongOperation("Validating argumentation model...");

		ArgumentationModelValidator rval;

		try
		{
			rval = new ArgumentationModelValidator(LoadedArgumentationModel.ArgumentationModel);

			rval.Validate();
		}

		catch (Exception x)
		{
			CommonDialogs.ShowDlgException("Validate Argumentation Model", "The argumentation model could not be validated.", x);
			return;
		}

		finally { EndLongOperation(); }

		// rval is always assigned here, because any exception returns from the catch; the results
		// page opens only when validation finds issues.
		if (rval.IsValidatedOk)
		{
			CommonDialogs.ShowDlgInformation("Validate Argumentation Model", "The argumentation model validates OK.");
			return;
		}

		DoShowValidationResultsPage(rval.Results);
	}

	//-------------------
	// About Parsing
	//-------------------

	private void DoParseDiscourse()
	{
		// The dialog collects the range, format and options passed to the parser; cancelling
		// leaves the model untouched.
		var dlg = new DlgParseDiscourse();
		dlg.SetUp(LoadedArgumentationModel);
		if (dlg.ShowDialog() != DialogResult.OK) return;

		BeginLongOperation("Parsing discourse...");

		try { LoadedArgumentationModel.ArgumentationModel.ParseDiscourse(dlg.Data_Range, dlg.Data_Format, dlg.Data_Options); }
		catch (Exception x) { CommonDialogs.ShowDlgException(dlg.Text, "The discourse could not be parsed.", x); return; }
		finally { EndLongOperation(); }

		// ShowData rebuilds the displayed data so that elements produced by parsing appear.
		ShowData();

		LoadedDataset.IsDirty = true;
	}

	//-----------------
	// About Embedding
	//-----------------

	private void DoCreateEmbeddedContext()
	{
		try
		{
			// The new context's embedded team is merged into the model's embedded team as part of
			// the same guarded step, so a failure in either reports one error.
			Context ctx = LoadedArgumentationModel.ArgumentationModel.CreateEmbeddedContext();
			TeamCopier.Merge(LoadedArgumentationModel.ArgumentationModel.EmbeddedTeam, ctx.EmbeddedTeam, false);
		}

		catch (Exception x) { CommonDialogs.ShowDlgException("Create Embedded Context", "The embedded context could not be created.", x); return; }

		LoadedArgumentationModel.IsDirty = true;
		RefreshUI();
		RefreshPageData();

		// Opens a window on the newly created embedded context.
		ServiceFacade.OpenEmbeddedDatasetWindow(LoadedArgumentationModel.ArgumentationModel.EmbeddedContext);
	}

	private void DoInsertEmbeddedContext()
	{
		string strFilename = GetContextFilenameForInsert();
		// An empty filename ends the command without any change.
		if (strFilename == string.Empty) return;

		try
		{
			Context ctx = LoadedArgumentationModel.ArgumentationModel.InsertEmbeddedContext(strFilename);
			TeamCopier.Merge(LoadedArgumentationModel.ArgumentationModel.EmbeddedTeam, ctx.EmbeddedTeam, false);
		}

		catch (Exception x) { CommonDialogs.ShowDlgException("Insert Embedded Context", "The embedded context could not be inserted.", x); return; }

		LoadedArgumentationModel.IsDirty = true;
		RefreshUI();
		RefreshPageData();

		ServiceFacade.OpenEmbeddedDatasetWindow(LoadedArgumentationModel.ArgumentationModel.EmbeddedContext);
	}

	private void DoPropagateEmbeddedContext()
	{
		if (!CommonDialogs.GetDlgConfirmation("Propagate Embedded Context", "You are about to propagate the context embedded in this argumentation model to other embedded datasets.\nAre you sure?")) return;

		IReadOnlyList<CopyMessage> lcmsg;

		// Returns the copy messages gathered during propagation, which are shown after the
		// refresh.
		try { lcmsg = LoadedArgumentationModel.ArgumentationModel.PropagateEmbeddedContext(false); }
		catch (Exception x) { CommonDialogs.ShowDlgException("Propagate Embedded Context", "The embedded context could not be propagated.", x); return; }

		LoadedArgumentationModel.IsDirty = true;
		RefreshUI();
		RefreshPageData();

		// Hands the propagation messages to MayShowCopyMessages under this title and introduction.
		MayShowCopyMessages("Propagate Embedded Context", "The following issues were found during propagation.", lcmsg);
	}

	private void DoDeleteEmbeddedContext()
	{
		if (!CommonDialogs.GetDlgConfirmation("Delete Embedded Context", "You are about to delete the context embedded in this argumentation model.\nAre you sure?")) return;

		// Any open window on the embedded context is closed before the context itself is deleted.
		UiUtils.GetDatasetWindow(LoadedArgumentationModel.ArgumentationModel.EmbeddedContext)?.Close();

		try { LoadedArgumentationModel.ArgumentationModel.DeleteEmbeddedContext(); }
		catch (Exception x) { CommonDialogs.ShowDlgException("Delete Embedded Context", "The embedded context could not be deleted.", x); return; }

		LoadedArgumentationModel.IsDirty = true;
		RefreshUI();
		RefreshPageData();
	}

	private void DoCreateEmbeddedOntology()
	{
		try
		{
			// Same sequence as creating the embedded context: create, merge teams, mark dirty,
			// refresh, then open the new dataset window.
			Ontology ont = LoadedArgumentationModel.ArgumentationModel.CreateEmbeddedOntology();
			TeamCopier.Merge(LoadedArgumentationModel.ArgumentationModel.EmbeddedTeam, ont.EmbeddedTeam, false);
		}

		catch (Exception x) { CommonDialogs.ShowDlgException("Create Embedded Ontology", "The embedded ontology could not be created.", x); return; }

		LoadedArgumentationModel.IsDirty = true;
		RefreshUI();
		RefreshPageData();

		ServiceFacade.OpenEmbeddedDatasetWindow(LoadedArgumentationModel.ArgumentationModel.EmbeddedOntology);
	}

	private void DoInsertEmbeddedOntology()
	{
		// An empty filename ends the command without any change.
		string strFilename = GetOntologyFilenameForInsert();
		if (strFilename == string.Empty) return;

		try
		{
			Ontology ont = LoadedArgumentationModel.ArgumentationModel.InsertEmbeddedOntology(strFilename);
			TeamCopier.Merge(LoadedArgumentationModel.ArgumentationModel.EmbeddedTeam, ont.EmbeddedTeam, false);
		}

		catch (Exception x) { CommonDialogs.ShowDlgException("Insert Embedded Ontology", "The embedded ontology could not be inserted.", x); return; }

		LoadedArgumentationModel.IsDirty = true;
		RefreshUI();
		RefreshPageData();

		ServiceFacade.OpenEmbeddedDatasetWindow(LoadedArgumentationModel.ArgumentationModel.EmbeddedOntology);
	}

	private void DoDeleteEmbeddedOntology()
	{
		if (!CommonDialogs.GetDlgConfirmation("Delete Embedded Ontology", "You are about to delete the ontology embedded in this argumentation model.\nAre you sure?")) return;

		// Any open window on the embedded ontology is closed before the ontology is deleted.
		UiUtils.GetDatasetWindow(LoadedArgumentationModel.ArgumentationModel.EmbeddedOntology)?.Close();

		try { LoadedArgumentationModel.ArgumentationModel.DeleteEmbeddedOntology(); }
		catch (Exception x) { CommonDialogs.ShowDlgException("Delete Embedded Ontology", "The embedded ontology could not be deleted.", x); return; }

		LoadedArgumentationModel.IsDirty = true;
		RefreshUI();
		RefreshPageData();
	}

	//-------
	// Others
	//-------

	protected override void DoPropagateTeam()
	{
		// No is the default button; Cancel aborts, Yes recurses into embedded datasets and No
		// propagates without recursing.
		var dr = CommonDialogs.GetDlgYesNoCancel("Propagate Embedded Team", "Do you want to recurse embedded datasets?", MessageBoxDefaultButton.Button2);
		if (dr == DialogResult.Cancel) return;
		bool bIncludeEmbedded = dr == DialogResult.Yes;

		BeginLongOperation("Propagating embedded team...");

		IReadOnlyList<CopyMessage> lcmsg;

		try { lcmsg = LoadedArgumentationModel.ArgumentationModel.PropagateEmbeddedTeam(bIncludeEmbedded); }
		catch (Exception x) { CommonDialogs.ShowDlgException("Propagate Embedded Team", "The embedded team could not be propagated.", x); return; }
		finally { EndLongOperation(); }

		LoadedArgumentationModel.IsDirty = true;
		RefreshUI();

		MayShowCopyMessages("Propagate Embedded Team", "The following issues were found during propagation.", lcmsg);
	}

	/// <summary>
	/// Returns the new speaker, or null if the dialog is cancelled or creation throws; strName is
	/// passed to the dialog's SetUp.
	/// </summary>
	internal Speaker DoInsertNewSpeaker(string strName)
	{
		var dlg = new DlgNewSpeaker();
		dlg.SetUp(LoadedArgumentationModel, strName);

		if (dlg.ShowDialog() != DialogResult.OK) return null;

		BeginLongOperation("Creating new speaker...");

		Speaker spe;

		try { spe = LoadedArgumentationModel.ArgumentationModel.AddNewSpeaker(dlg.Data_Name); }
		catch (Exception x) { CommonDialogs.ShowDlgException(dlg.Text, "The speaker could not be created.", x); return null; }
		finally { EndLongOperation(); }

		ShowData();
		// Selection happens after ShowData has rebuilt the tree, so the new speaker already has a
		// node.
		SetSelectedElement_Tree(spe);

		// When the dialog asked for it, opens the speaker's property page in the first panel.
		if (dlg.EditAfterAddNew) OpenElementPropertyPage(spe, BetterTabControl.Panel.First);

		LoadedArgumentationModel.IsDirty = true;

		return spe;
	}
}
