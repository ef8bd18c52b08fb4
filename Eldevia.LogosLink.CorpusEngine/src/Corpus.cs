using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// A corpus, the collection of all persistent root data of a scientific project.
/// </summary>
public class Corpus : Dataset, ITeamProvider, IDatasetProvider, IContextProvider, IOntologyProvider, IQuestionSetProvider
{
	#region Creation of instances

	/// <summary>
	/// Creates a corpus. The creation details are set to the given arguments.
	/// </summary>
	/// <exception cref="ArgumentException">An argument was invalid.</exception>
	/// <exception cref="FileSystemException">The directory could not be found or accessed.</exception>
	public Corpus(string strName, string strBaseDirectory, string strUserName) : base(strName)
	{
		IsInitialising = true;
		NameFilesAfterProperty = CorpusEngine.NameFilesAfterProperty.Key;
		InitialiseOptionsLists();
		InitialiseRootFolder();
		// Default items are set only for a new corpus. The load constructor leaves the option
		// lists empty for the persisted data.
		ResetAllOptionListsToDefault();
		// The persister comes last in this constructor, because saving a new corpus needs the
		// option lists and the root folder to be in place.
		InitialisePersister(strBaseDirectory, strUserName, AccessMode.ReadWrite, true);
		IsInitialising = false;
		// The team is created after IsInitialising is cleared and after the persister exists. Its
		// creation reads Session.UserName, which comes from the persister, and then saves the
		// corpus again.
		InitialiseEmbeddedTeam();
	}

	/// <summary>
	/// A loaded corpus gets neither default option items nor a new embedded team. Its persisted
	/// data supplies them.
	/// </summary>
	internal Corpus(DatasetDetails dsd, string strBaseDirectory, string strUserName, AccessMode acm) : base(dsd)
	{
		IsInitialising = true;
		NameFilesAfterProperty = CorpusEngine.NameFilesAfterProperty.Key;
		// Starting from zero gives the root folder the same id on every load, whatever counter
		// value was stored.
		LastAssignedId = 0; // Required by the initialisation of the root folder
		InitialiseOptionsLists();
		InitialiseRootFolder();
		// The stored counter must be restored before any loaded element or new element takes an
		// id. Otherwise new ids could collide with loaded ones.
		LastAssignedId = dsd.LastAssignedId; // Reset last assigned id after initialisation of the root folder
		InitialisePersister(strBaseDirectory, strUserName, acm, false);
		IsInitialising = false;
	}

	private void InitialisePersister(string strBaseDirectory, string strUserName, AccessMode acm, bool bIsForNew)
	{
		// BaseDirectory is assigned before the persister is built, so an invalid or missing
		// directory throws before any lock or save happens.
		BaseDirectory = strBaseDirectory;
		Persister = new CorpusPersister(this, strUserName, acm);
		if (bIsForNew) {
			RecordCreationDetails();
			// Any lock already present in the base directory is cleared first, so the write lock
			// for the new corpus can be taken.
			CorpusPersister.ForceCorpusUnlock(BaseDirectory);
			Persister.LockForWrite();
			Persister.SaveCorpus();
		}
	}

	/// <summary>
	/// Initialises the option lists of the corpus.
	/// </summary>
	private void InitialiseOptionsLists()
	{
		CountriesOptionList = AddNewOptionList("Countries");
		// The final argument is true only for DocumentReference.Kinds, the one plural property of
		// the four.
		RegisterOptionListReferringProperty(CountriesOptionList, () => AllAuthors, typeof(Author).GetProperty(nameof(Author.Country))!, false);
		DocumentKindsOptionList = AddNewOptionList("Document Kinds");
		RegisterOptionListReferringProperty(DocumentKindsOptionList, () => AllDocuments, typeof(Document).GetProperty(nameof(Document.Kind))!, false);
		DocumentReferenceKindsOptionList = AddNewOptionList("Document Reference Kinds");
		RegisterOptionListReferringProperty(DocumentReferenceKindsOptionList, () => AllDocumentReferences, typeof(DocumentReference).GetProperty(nameof(DocumentReference.Kinds))!, true);
		GendersOptionList = AddNewOptionList("Genders");
		RegisterOptionListReferringProperty(GendersOptionList, () => AllAuthors, typeof(Author).GetProperty(nameof(Author.Gender))!, false);
	}

	/// <summary>
	/// Initialises the root folder of the corpus.
	/// </summary>
	private void InitialiseRootFolder()
	{
		Folder foRoot = new Folder(this, GetNewId());
		AllFolders.Add(foRoot);
		RootFolder = foRoot;
	}

	/// <summary>
	/// Initialises the embedded team of the corpus.
	/// </summary>
	private void InitialiseEmbeddedTeam()
	{
		// The name is cut to 128 characters, the same limit used for the embedded context,
		// ontology and question set.
		EmbeddedTeam = new Team
		(
			DataConversion.TruncateText($"Team for {Name}", 128, true),
			Session.UserName,
			new EmbeddedDatasetOwnerInfo(this)
		);
		// This second save stores the team. The save in InitialisePersister ran before the team
		// existed.
		Persister.SaveCorpus();
	}

	/// <summary>
	/// <inheritdoc cref="Dataset.Kind"/>
	/// </summary>
	/// <returns><see cref="DatasetKind.Corpus"/></returns>
	public override DatasetKind Kind => DatasetKind.Corpus;

	#endregion
	#region Corpus properties

	private string? m_strBaseDirectory;
	/// <summary>
	/// The base directory used to store the corpus.
	/// </summary>
	/// <exception cref="ArgumentException">The directory is null or empty, contains an invalid path character, or is not an absolute path.</exception>
	/// <exception cref="FileSystemException">The directory does not exist or cannot be accessed.</exception>
	public string BaseDirectory
	{
		// The backing field is set by InitialisePersister in both constructors before any other
		// access.
		get => m_strBaseDirectory!;
		private set {
			// The value is validated and checked for existence before it is stored, so a failed
			// assignment keeps the old directory.
			PropertyValidator.ValidatePropertyPath(nameof(BaseDirectory), value, false);
			if (!Directory.Exists(value)) {
				throw new FileSystemException($"The base directory '{value}' does not exist.");
			}
			m_strBaseDirectory = value;
		}
	}

	/// <summary>
	/// The manager of the custom properties of the corpus elements.
	/// </summary>
	public CustomPropertyManager CustomPropertyManager { get; } = new CustomPropertyManager();

	/// <summary>
	/// Indicates whether there is an active filter or collection.
	/// </summary>
	public bool IsFilterOrCollectionActive => ActiveFilter is not null || ActiveCollection is not null;

	private NameFilesAfterProperty m_nfapNameFilesAfter;
	/// <summary>
	/// The property after which files are to be named, when renaming documents.
	/// </summary>
	public NameFilesAfterProperty NameFilesAfterProperty
	{
		get => m_nfapNameFilesAfter;
		set {
			PropertyValidator.ValidatePropertyEnum(nameof(NameFilesAfterProperty), value, false);
			m_nfapNameFilesAfter = value;
		}
	}

	/// <summary>
	/// The (summed-up) worked times of all team sessions.
	/// </summary>
	public TimeSpan TotalWorkedTime => EmbeddedTeam.TotalWorkedTime;

	/// <summary>
	/// Indicates whether initialisation is underway.
	/// </summary>
	internal bool IsInitialising { get; private set; }

	#endregion
	#region Access to persistent data

	/// <summary>
	/// Provides information about the corpus directory.
	/// </summary>
	public DirectoryInfo BaseDirectoryInfo => new(BaseDirectory);

	/// <summary>
	/// The persister of the corpus.
	/// </summary>
	public CorpusPersister Persister { get; private set; }

	/// <summary>
	/// The session for the corpus.
	/// </summary>
	public override Session Session => Persister.Session;

	/// <summary>
	/// The embedded team of the corpus.
	/// </summary>
	public Team EmbeddedTeam { get; internal set; }

	private Context? m_cxEmbedded;

	/// <summary>
	/// The embedded context of the corpus, or <c>null</c> if the corpus has no embedded context.
	/// </summary>
	public Context? EmbeddedContext
	{
		get => m_cxEmbedded;
		internal set {
			m_cxEmbedded = value;
			// The handlers keep topic theme links and author agent links consistent with deletions
			// in this context.
			if (m_cxEmbedded is not null) {
				m_cxEmbedded.ItemDeleting += EmbeddedContext_ItemDeleting;
				m_cxEmbedded.ItemsMerging += EmbeddedContext_ItemsMerging;
			}
		}
	}

	/// <summary>
	/// The embedded ontology of the corpus, or <c>null</c> if the corpus has no embedded ontology.
	/// </summary>
	public Ontology? EmbeddedOntology { get; internal set; }

	/// <summary>
	/// The embedded question set of the corpus, or <c>null</c> if the corpus has no embedded question set.
	/// </summary>
	public QuestionSet? EmbeddedQuestionSet { get; internal set; }

	/// <summary>
	/// The option list of countries.
	/// </summary>
	public OptionList CountriesOptionList { get; private set; }

	/// <summary>
	/// The option list of document kinds.
	/// </summary>
	public OptionList DocumentKindsOptionList { get; private set; }

	/// <summary>
	/// The option list of document-reference kinds.
	/// </summary>
	public OptionList DocumentReferenceKindsOptionList { get; private set; }

	/// <summary>
	/// The option list of genders.
	/// </summary>
	public OptionList GendersOptionList { get; private set; }

	#endregion
	#region Embedded datasets

	/// <summary>
	/// Propagates the embedded team of the corpus to the dependent datasets.
	/// </summary>
	/// <param name="pddop">The propagation options.</param>
	/// <returns>A list of copy messages.</returns>
	public IReadOnlyList<CopyMessage> PropagateEmbeddedTeam(PropagateDependentDatasetOptions pddop)
	{
		// The returned log id ties the information and success messages of this run to its
		// request.
		int? iLogId = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier, () => pddop.GetLoggingString(), null);
		Globals.Logger?.IncreaseNestingLevel();
		List<CopyMessage> msgs = [];
		if (pddop.IncludeCorpusDatasets) {
			if (EmbeddedContext is not null) {
				Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier, () => "Propagating team to context", iLogId);
				// The team merge passes false in the position where the context and question-set
				// merges pass pddop.DeleteElements.
				msgs.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedContext.EmbeddedTeam, false));
			}
			if (EmbeddedOntology is not null) {
				Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier, () => "Propagating team to ontology", iLogId);
				msgs.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedOntology.EmbeddedTeam, false));
				if (pddop.RecurseDatasets) {
					msgs.AddRange(EmbeddedOntology.PropagateEmbeddedTeam());
				}
			}
			if (EmbeddedQuestionSet is not null) {
				Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier, () => "Propagating team to question set", iLogId);
				msgs.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedQuestionSet.EmbeddedTeam, false));
				if (pddop.RecurseDatasets) {
					msgs.AddRange(EmbeddedQuestionSet.PropagateEmbeddedTeam());
				}
			}
		}
		if (pddop.IncludeTopicDatasets) {
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier, () => "Propagating team to active root topics", iLogId);
			// ActiveRootTopics builds a new collection on each access. It is evaluated once here,
			// before the parallel loop starts.
			Parallel.ForEach(ActiveRootTopics, to => {
				// Sub-topics receive the team only when RecurseTopics is set. Topic documents are
				// left to the document branch below.
				IReadOnlyList<CopyMessage> msgsTopic = to.PropagateTeam(EmbeddedTeam, new PropagateDependentDatasetOptions(pddop) { IncludeTopicDatasets = pddop.RecurseTopics });
				// The message list is a plain List shared by parallel iterations, so every
				// AddRange must run under this lock.
				lock (msgs) {
					msgs.AddRange(msgsTopic);
				}
			});
		}
		if (pddop.IncludeDocumentDatasets) {
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier, () => "Propagating team to active documents", iLogId);
			Parallel.ForEach(ActiveDocuments, doc => {
				IReadOnlyList<CopyMessage> msgsDoc = doc.PropagateTeam(EmbeddedTeam, pddop.RecurseDatasets);
				lock (msgs) {
					msgs.AddRange(msgsDoc);
				}
			});
		}
		Globals.Logger?.DecreaseNestingLevel();
		Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier, null, iLogId);
		return msgs;
	}

	/// <summary>
	/// Creates the embedded context of the corpus.
	/// </summary>
	/// <param name="cdcm">The mode of creation.</param>
	/// <returns>The new embedded context.</returns>
	/// <exception cref="InvalidOperationException">The mode is unknown.</exception>
	public Context CreateEmbeddedContext(CreateDatasetOfCorpusMode cdcm)
	{
		Context cxNew = new Context(DataConversion.TruncateText($"Context for {Name}", 128, true), Session.UserName, new EmbeddedDatasetOwnerInfo(this));
		switch (cdcm) {
			case CreateDatasetOfCorpusMode.Blank:
				break;
			case CreateDatasetOfCorpusMode.MergeFromRootTopics:
				foreach (Topic to in ActiveRootTopics.Where(to => to.EmbeddedContext is not null)) {
					ContextCopier.Merge(to.EmbeddedContext!, cxNew, false);
				}
				break;
			case CreateDatasetOfCorpusMode.MergeFromDocuments:
				foreach (Document doc in ActiveDocuments.Where(doc => doc.ContextFile is not null)) {
					ContextCopier.Merge(doc.GetContext().Dataset, cxNew, false);
				}
				break;
			default:
				throw new InvalidOperationException($"Unknown create dataset of corpus mode '{cdcm}'.");
		}
		// The new context is assigned only after merging succeeds. An unknown mode throws before
		// the existing embedded context is replaced.
		EmbeddedContext = cxNew;
		return cxNew;
	}

	/// <summary>
	/// Creates a blank embedded context and merges the context of the given file into it.
	/// </summary>
	/// <param name="strFilename">The filename of the context to insert.</param>
	/// <returns>The new embedded context.</returns>
	public Context InsertEmbeddedContext(string strFilename)
	{
		ContextPersister cxp = new ContextPersister(Session.UserName);
		// The file is loaded before the blank context is created, so a failed load leaves the
		// current embedded context in place.
		Context cxLoaded = cxp.LoadContext(strFilename, null).Dataset;
		// This replaces any existing embedded context.
		Context cxNew = CreateEmbeddedContext(CreateDatasetOfCorpusMode.Blank);
		ContextCopier.Merge(cxLoaded, cxNew, false);
		return cxNew;
	}

	/// <summary>
	/// Propagates the embedded context of the corpus to the dependent datasets.
	/// </summary>
	/// <param name="pddop">The propagation options.</param>
	/// <returns>A list of copy messages.</returns>
	public IReadOnlyList<CopyMessage> PropagateEmbeddedContext(PropagateDependentDatasetOptions pddop)
	{
		int? iLogId = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier, () => pddop.GetLoggingString(), null);
		Globals.Logger?.IncreaseNestingLevel();
		List<CopyMessage> msgs = [];
		// The early return must lower the nesting level it raised, just as the normal exit does.
		if (EmbeddedContext is null) {
			Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier, () => "No embedded context", iLogId);
			Globals.Logger?.DecreaseNestingLevel();
			return msgs;
		}
		if (pddop.IncludeCorpusDatasets) {
			if (EmbeddedOntology is not null) {
				Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier, () => "Propagating context to ontology", iLogId);
				// With CreateDatasets off, a corpus dataset that lacks an embedded context is
				// skipped rather than given one.
				if (pddop.CreateDatasets && EmbeddedOntology.EmbeddedContext is null) {
					EmbeddedOntology.CreateEmbeddedContext();
				}
				if (EmbeddedOntology.EmbeddedContext is not null) {
					msgs.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedOntology.EmbeddedContext, pddop.DeleteElements));
				}
			}
			if (EmbeddedQuestionSet is not null) {
				Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier, () => "Propagating context to question set", iLogId);
				if (pddop.CreateDatasets && EmbeddedQuestionSet.EmbeddedContext is null) {
					EmbeddedQuestionSet.CreateEmbeddedContext();
				}
				if (EmbeddedQuestionSet.EmbeddedContext is not null) {
					msgs.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedQuestionSet.EmbeddedContext, pddop.DeleteElements));
				}
			}
		}
		if (pddop.IncludeTopicDatasets) {
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier, () => "Propagating context to active root topics", iLogId);
			Parallel.ForEach(ActiveRootTopics, to => {
				if (pddop.CreateDatasets && to.EmbeddedContext is null) {
					// A context created from the corpus is still merged below, so the merge's
					// messages are reported for it as well.
					to.CreateEmbeddedContext(CreateDatasetOfTopicMode.CopyFromCorpus);
				}
				if (to.EmbeddedContext is not null) {
					IReadOnlyList<CopyMessage> msgsMerge = ContextCopier.Merge(EmbeddedContext, to.EmbeddedContext, pddop.DeleteElements);
					lock (msgs) {
						msgs.AddRange(msgsMerge);
					}
				}
				// IncludeDocumentDatasets is turned off for topics because the corpus handles
				// every active document itself below. Sub-topics are included only when
				// RecurseTopics is set.
				IReadOnlyList<CopyMessage> msgsTopic = to.PropagateEmbeddedContext(new PropagateDependentDatasetOptions(pddop) { IncludeDocumentDatasets = false, IncludeTopicDatasets = pddop.RecurseTopics });
				lock (msgs) {
					msgs.AddRange(msgsTopic);
				}
			});
		}
		if (pddop.IncludeDocumentDatasets) {
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier, () => "Propagating context to active documents", iLogId);
			Parallel.ForEach(ActiveDocuments, doc => {
				if (pddop.CreateDatasets && doc.ContextFile is null) {
					doc.CreateContext(CreateDatasetOfDocumentMode.CopyFromCorpus);
				}
				if (doc.ContextFile is not null) {
					// Each document's context is loaded from its file, merged and set back, so a
					// document without a context file is skipped unless CreateDatasets made one.
					Context cxDoc = doc.GetContext().Dataset;
					IReadOnlyList<CopyMessage> msgsMerge = ContextCopier.Merge(EmbeddedContext, cxDoc, pddop.DeleteElements);
					lock (msgs) {
						msgs.AddRange(msgsMerge);
					}
					// SetContext writes the merged context back to the document's context file
					// after the merge.
					doc.SetContext(cxDoc);
				}
				if (pddop.RecurseDatasets) {
					IReadOnlyList<CopyMessage> msgsDoc = doc.PropagateContext(EmbeddedContext, true, pddop.DeleteElements);
					lock (msgs) {
						msgs.AddRange(msgsDoc);
					}
				}
				// The document's ontology, argumentation model and agency model receive the corpus
				// context as well, each written back only if it holds a context.
				if (doc.OntologyFile is not null) {
					Ontology onto = doc.GetOntology().Dataset;
					if (pddop.CreateDatasets && onto.EmbeddedContext is null) {
						onto.CreateEmbeddedContext();
					}
					if (onto.EmbeddedContext is not null) {
						IReadOnlyList<CopyMessage> msgsOnto = ContextCopier.Merge(EmbeddedContext, onto.EmbeddedContext, pddop.DeleteElements);
						lock (msgs) {
							msgs.AddRange(msgsOnto);
						}
						doc.SetOntology(onto);
					}
				}
				if (doc.ArgumentationModelFile is not null) {
					ArgumentationModel am = doc.GetArgumentationModel().Dataset;
					if (pddop.CreateDatasets && am.EmbeddedContext is null) {
						am.CreateEmbeddedContext();
					}
					if (am.EmbeddedContext is not null) {
						IReadOnlyList<CopyMessage> msgsAm = ContextCopier.Merge(EmbeddedContext, am.EmbeddedContext, pddop.DeleteElements);
						lock (msgs) {
							msgs.AddRange(msgsAm);
						}
						if (pddop.RecurseDatasets) {
							am.PropagateEmbeddedContext(pddop.DeleteElements);
						}
						doc.SetArgumentationModel(am);
					}
				}
				if (doc.AgencyModelFile is not null) {
					AgencyModel agm = doc.GetAgencyModel().Dataset;
					if (pddop.CreateDatasets && agm.EmbeddedContext is null) {
						agm.CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.Blank);
					}
					if (agm.EmbeddedContext is not null) {
						IReadOnlyList<CopyMessage> msgsAgm = ContextCopier.Merge(EmbeddedContext, agm.EmbeddedContext, pddop.DeleteElements);
						lock (msgs) {
							msgs.AddRange(msgsAgm);
						}
						if (pddop.RecurseDatasets) {
							agm.PropagateEmbeddedContext(pddop.RecurseDatasets, pddop.DeleteElements);
						}
						doc.SetAgencyModel(agm);
					}
				}
			});
		}
		Globals.Logger?.DecreaseNestingLevel();
		Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier, null, iLogId);
		return msgs;
	}

	/// <summary>
	/// Deletes the embedded context of the corpus and removes all links to its themes and agents.
	/// </summary>
	public void DeleteEmbeddedContext()
	{
		// Links to themes and agents are cleared on all topics and authors, not just active ones,
		// before the context is dropped. No element is left pointing into a context the corpus no
		// longer holds.
		AllTopics.ForEach(to => to.LinkedTheme = null);
		AllAuthors.ForEach(au => au.ClearLinkedAgents());
		EmbeddedContext = null;
	}

	/// <summary>
	/// Creates the embedded ontology of the corpus.
	/// </summary>
	/// <param name="cdcm">The mode of creation.</param>
	/// <param name="pdccmContext">Whether the embedded context of the corpus is to be propagated to the new ontology.</param>
	/// <returns>The new embedded ontology.</returns>
	/// <exception cref="InvalidOperationException">A mode is unknown.</exception>
	public Ontology CreateEmbeddedOntology(CreateDatasetOfCorpusMode cdcm, PropagateDatasetOnCreationForCorpusMode pdccmContext)
	{
		Ontology ontoNew = new Ontology(DataConversion.TruncateText($"Ontology for {Name}", 128, true), Session.UserName, new EmbeddedDatasetOwnerInfo(this));
		switch (cdcm) {
			case CreateDatasetOfCorpusMode.Blank:
				break;
			case CreateDatasetOfCorpusMode.MergeFromRootTopics:
				foreach (Topic to in ActiveRootTopics.Where(to => to.EmbeddedOntology is not null)) {
					OntologyCopier.Merge(to.EmbeddedOntology!, ontoNew, false, false);
				}
				break;
			case CreateDatasetOfCorpusMode.MergeFromDocuments:
				foreach (Document doc in ActiveDocuments.Where(doc => doc.OntologyFile is not null)) {
					OntologyCopier.Merge(doc.GetOntology().Dataset, ontoNew, false, false);
				}
				break;
			default:
				throw new InvalidOperationException($"Unknown create dataset of corpus mode '{cdcm}'.");
		}
		switch (pdccmContext) {
			case PropagateDatasetOnCreationForCorpusMode.DoNotPropagate:
				break;
			case PropagateDatasetOnCreationForCorpusMode.PropagateFromCorpus:
				// With no corpus context, propagation on creation does nothing, and the new
				// ontology gets no embedded context.
				if (EmbeddedContext is not null) {
					ontoNew.CreateEmbeddedContext();
					ContextCopier.Merge(EmbeddedContext, ontoNew.EmbeddedContext!, false);
				}
				break;
			default:
				throw new InvalidOperationException($"Unknown propagate dataset on creation for corpus mode for context '{pdccmContext}'.");
		}
		// The ontology is assigned only after both switches have succeeded. An unknown mode leaves
		// the previous ontology in place.
		EmbeddedOntology = ontoNew;
		return ontoNew;
	}

	/// <summary>
	/// Creates a blank embedded ontology and merges the ontology of the given file into it.
	/// </summary>
	/// <param name="strFilename">The filename of the ontology to insert.</param>
	/// <returns>The new embedded ontology.</returns>
	public Ontology InsertEmbeddedOntology(string strFilename)
	{
		OntologyPersister ontop = new OntologyPersister(Session.UserName);
		// Loading first means a failed load leaves the current embedded ontology untouched.
		Ontology ontoLoaded = ontop.LoadOntology(strFilename, null).Dataset;
		Ontology ontoNew = CreateEmbeddedOntology(CreateDatasetOfCorpusMode.Blank, PropagateDatasetOnCreationForCorpusMode.DoNotPropagate);
		OntologyCopier.Merge(ontoLoaded, ontoNew, false, false);
		return ontoNew;
	}

	/// <summary>
	/// Propagates the embedded ontology of the corpus to the dependent datasets.
	/// </summary>
	/// <param name="pddop">The propagation options.</param>
	/// <returns>A list of copy messages.</returns>
	public IReadOnlyList<CopyMessage> PropagateEmbeddedOntology(PropagateDependentDatasetOptions pddop)
	{
		int? iLogId = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier, () => pddop.GetLoggingString(), null);
		Globals.Logger?.IncreaseNestingLevel();
		List<CopyMessage> msgs = [];
		if (EmbeddedOntology is null) {
			Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier, () => "No embedded ontology", iLogId);
			Globals.Logger?.DecreaseNestingLevel();
			return msgs;
		}
		// Ontology propagation reaches only topics and documents. IncludeCorpusDatasets is not
		// consulted.
		if (pddop.IncludeTopicDatasets) {
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier, () => "Propagating ontology to active root topics", iLogId);
			Parallel.ForEach(ActiveRootTopics, to => {
				if (pddop.CreateDatasets && to.EmbeddedOntology is null) {
					to.CreateEmbeddedOntology(CreateDatasetOfTopicMode.CopyFromCorpus, false, PropagateDatasetOnCreationForTopicMode.DoNotPropagate);
				}
				if (to.EmbeddedOntology is not null) {
					IReadOnlyList<CopyMessage> msgsMerge = OntologyCopier.Merge(EmbeddedOntology, to.EmbeddedOntology, false, pddop.DeleteElements);
					lock (msgs) {
						msgs.AddRange(msgsMerge);
					}
				}
				// IncludeDocumentDatasets is turned off for topics because the document branch
				// below covers every active document.
				IReadOnlyList<CopyMessage> msgsTopic = to.PropagateEmbeddedOntology(new PropagateDependentDatasetOptions(pddop) { IncludeDocumentDatasets = false, IncludeTopicDatasets = pddop.RecurseTopics });
				lock (msgs) {
					msgs.AddRange(msgsTopic);
				}
			});
		}
		if (pddop.IncludeDocumentDatasets) {
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier, () => "Propagating ontology to datasets of active documents", iLogId);
			Parallel.ForEach(ActiveDocuments, doc => {
				if (pddop.CreateDatasets && doc.OntologyFile is null) {
					// A document ontology created here does not take the corpus context. The merge
					// below then fills it from the corpus ontology.
					doc.CreateOntology(CreateDatasetOfDocumentMode.CopyFromCorpus, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate);
				}
				if (doc.OntologyFile is not null) {
					Ontology ontoDoc = doc.GetOntology().Dataset;
					IReadOnlyList<CopyMessage> msgsMerge = OntologyCopier.Merge(EmbeddedOntology, ontoDoc, false, pddop.DeleteElements);
					lock (msgs) {
						msgs.AddRange(msgsMerge);
					}
					doc.SetOntology(ontoDoc);
				}
				if (pddop.RecurseDatasets) {
					IReadOnlyList<CopyMessage> msgsDoc = doc.PropagateOntology(EmbeddedOntology, true, pddop.DeleteElements);
					lock (msgs) {
						msgs.AddRange(msgsDoc);
					}
				}
				if (doc.ArgumentationModelFile is not null) {
					ArgumentationModel am = doc.GetArgumentationModel().Dataset;
					if (pddop.CreateDatasets && am.EmbeddedOntology is null) {
						am.CreateEmbeddedOntology();
					}
					if (am.EmbeddedOntology is not null) {
						// Argumentation and agency models are merged with true as the third
						// argument, whereas topics and documents get false.
						IReadOnlyList<CopyMessage> msgsAm = OntologyCopier.Merge(EmbeddedOntology, am.EmbeddedOntology, true, pddop.DeleteElements);
						lock (msgs) {
							msgs.AddRange(msgsAm);
						}
						doc.SetArgumentationModel(am);
					}
				}
				if (doc.AgencyModelFile is not null) {
					AgencyModel agm = doc.GetAgencyModel().Dataset;
					if (pddop.CreateDatasets && agm.EmbeddedOntology is null) {
						agm.CreateEmbeddedOntology();
					}
					if (agm.EmbeddedOntology is not null) {
						IReadOnlyList<CopyMessage> msgsAgm = OntologyCopier.Merge(EmbeddedOntology, agm.EmbeddedOntology, true, pddop.DeleteElements);
						lock (msgs) {
							msgs.AddRange(msgsAgm);
						}
						if (pddop.RecurseDatasets) {
							agm.PropagateEmbeddedOntology(pddop.DeleteElements);
						}
						doc.SetAgencyModel(agm);
					}
				}
			});
		}
		Globals.Logger?.DecreaseNestingLevel();
		Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier, null, iLogId);
		return msgs;
	}

	/// <summary>
	/// Deletes the embedded ontology of the corpus.
	/// </summary>
	public void DeleteEmbeddedOntology()
	{
		EmbeddedOntology = null;
	}

	/// <summary>
	/// Creates the embedded question set of the corpus.
	/// </summary>
	/// <param name="cdcm">The mode of creation.</param>
	/// <param name="pdccmContext">Whether the embedded context of the corpus is to be propagated to the new question set.</param>
	/// <returns>The new embedded question set.</returns>
	/// <exception cref="InvalidOperationException">A mode is unknown.</exception>
	public QuestionSet CreateEmbeddedQuestionSet(CreateDatasetOfCorpusMode cdcm, PropagateDatasetOnCreationForCorpusMode pdccmContext)
	{
		QuestionSet qsNew = new QuestionSet(DataConversion.TruncateText($"Question set for {Name}", 128, true), Session.UserName, new EmbeddedDatasetOwnerInfo(this));
		switch (cdcm) {
			case CreateDatasetOfCorpusMode.Blank:
				break;
			case CreateDatasetOfCorpusMode.MergeFromRootTopics:
				foreach (Topic to in ActiveRootTopics.Where(to => to.EmbeddedQuestionSet is not null)) {
					QuestionSetCopier.Merge(to.EmbeddedQuestionSet!, qsNew, false);
				}
				break;
			case CreateDatasetOfCorpusMode.MergeFromDocuments:
				// In this mode, question sets are gathered from each document's agency model, so
				// only documents with an agency model file contribute.
				foreach (Document doc in ActiveDocuments.Where(doc => doc.AgencyModelFile is not null)) {
					QuestionSetCopier.Merge(doc.GetAgencyModel().Dataset.EmbeddedQuestionSet, qsNew, false);
				}
				break;
			default:
				throw new InvalidOperationException($"Unknown create dataset of corpus mode '{cdcm}'.");
		}
		switch (pdccmContext) {
			case PropagateDatasetOnCreationForCorpusMode.DoNotPropagate:
				break;
			case PropagateDatasetOnCreationForCorpusMode.PropagateFromCorpus:
				if (EmbeddedContext is not null) {
					qsNew.CreateEmbeddedContext();
					ContextCopier.Merge(EmbeddedContext, qsNew.EmbeddedContext!, false);
				}
				break;
			default:
				throw new InvalidOperationException($"Unknown propagate dataset on creation for corpus mode for context '{pdccmContext}'.");
		}
		// The question set is assigned only after both switches have succeeded.
		EmbeddedQuestionSet = qsNew;
		return qsNew;
	}

	/// <summary>
	/// Creates a blank embedded question set and merges the question set of the given file into it.
	/// </summary>
	/// <param name="strFilename">The filename of the question set to insert.</param>
	/// <returns>The new embedded question set.</returns>
	public QuestionSet InsertEmbeddedQuestionSet(string strFilename)
	{
		// Loading first means a failed load leaves the current embedded question set untouched.
		QuestionSet qsLoaded = new QuestionSetPersister(Session.UserName).LoadQuestionSet(strFilename, null).Dataset;
		QuestionSet qsNew = CreateEmbeddedQuestionSet(CreateDatasetOfCorpusMode.Blank, PropagateDatasetOnCreationForCorpusMode.DoNotPropagate);
		QuestionSetCopier.Merge(qsLoaded, qsNew, false);
		return qsNew;
	}

	/// <summary>
	/// Propagates the embedded question set of the corpus to the dependent datasets.
	/// </summary>
	/// <param name="pddop">The propagation options.</param>
	/// <returns>A list of copy messages.</returns>
	public IReadOnlyList<CopyMessage> PropagateEmbeddedQuestionSet(PropagateDependentDatasetOptions pddop)
	{
		int? iLogId = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedQuestionSet), string.Empty, Session.Identifier, () => pddop.GetLoggingString(), null);
		Globals.Logger?.IncreaseNestingLevel();
		List<CopyMessage> msgs = [];
		if (EmbeddedQuestionSet is null) {
			Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedQuestionSet), string.Empty, Session.Identifier, () => "No embedded question set", iLogId);
			Globals.Logger?.DecreaseNestingLevel();
			return msgs;
		}
		if (pddop.IncludeTopicDatasets) {
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedQuestionSet), string.Empty, Session.Identifier, () => "Propagating question set to active root topics", iLogId);
			Parallel.ForEach(ActiveRootTopics, to => {
				if (pddop.CreateDatasets && to.EmbeddedQuestionSet is null) {
					to.CreateEmbeddedQuestionSet(CreateDatasetOfTopicMode.CopyFromCorpus, PropagateDatasetOnCreationForTopicMode.DoNotPropagate);
				}
				if (to.EmbeddedQuestionSet is not null) {
					IReadOnlyList<CopyMessage> msgsMerge = QuestionSetCopier.Merge(EmbeddedQuestionSet, to.EmbeddedQuestionSet, pddop.DeleteElements);
					lock (msgs) {
						msgs.AddRange(msgsMerge);
					}
				}
				// As for context and ontology, topic documents are left to the document branch
				// below.
				IReadOnlyList<CopyMessage> msgsTopic = to.PropagateEmbeddedQuestionSet(new PropagateDependentDatasetOptions(pddop) { IncludeDocumentDatasets = false, IncludeTopicDatasets = pddop.RecurseTopics });
				lock (msgs) {
					msgs.AddRange(msgsTopic);
				}
			});
		}
		if (pddop.IncludeDocumentDatasets) {
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedQuestionSet), string.Empty, Session.Identifier, () => "Propagating question set to datasets of active documents", iLogId);
			Parallel.ForEach(ActiveDocuments, doc => {
				// Question sets reach documents only through agency models, so CreateDatasets
				// creates a whole agency model, with all propagation on creation turned off.
				if (pddop.CreateDatasets && doc.AgencyModelFile is null) {
					doc.CreateAgencyModel(PropagateDatasetOnCreationForDocumentMode.DoNotPropagate, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate);
				}
				if (doc.AgencyModelFile is not null) {
					AgencyModel agm = doc.GetAgencyModel().Dataset;
					IReadOnlyList<CopyMessage> msgsMerge = QuestionSetCopier.Merge(EmbeddedQuestionSet, agm.EmbeddedQuestionSet, pddop.DeleteElements);
					lock (msgs) {
						msgs.AddRange(msgsMerge);
					}
					doc.SetAgencyModel(agm);
				}
			});
		}
		Globals.Logger?.DecreaseNestingLevel();
		Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedQuestionSet), string.Empty, Session.Identifier, null, iLogId);
		return msgs;
	}

	/// <summary>
	/// Deletes the embedded question set of the corpus.
	/// </summary>
	public void DeleteEmbeddedQuestionSet()
	{
		EmbeddedQuestionSet = null;
	}

	#endregion
	#region Option lists

	/// <summary>
	/// Finds the option list with the given name.
	/// </summary>
	/// <param name="strName">The name of the option list.</param>
	/// <returns>The option list, or <c>null</c> if no such option list was found.</returns>
	public new OptionList? FindOptionList(string strName)
	{
		return base.FindOptionList(strName);
	}

	/// <summary>
	/// Resets all option lists to their default items.
	/// </summary>
	public void ResetAllOptionListsToDefault()
	{
		ResetCountriesOptionListToDefault();
		ResetDocumentKindsOptionListToDefault();
		ResetDocumentReferenceKindsOptionListToDefault();
		ResetGendersOptionListToDefault();
	}

	/// <summary>
	/// Resets the option list of countries to its default items.
	/// </summary>
	public void ResetCountriesOptionListToDefault()
	{
		CountriesOptionList.DeleteAllItems();
		// A single country is the default. DeleteAllItems runs first, so repeated resets do not
		// duplicate it.
		CountriesOptionList.AddNewItem("Spain");
	}

	/// <summary>
	/// Resets the option list of document kinds to its default items.
	/// </summary>
	public void ResetDocumentKindsOptionListToDefault()
	{
		// Document kinds have no default items, so a reset leaves this list empty.
		DocumentKindsOptionList.DeleteAllItems();
	}

	/// <summary>
	/// Resets the option list of document-reference kinds to its default items.
	/// </summary>
	public void ResetDocumentReferenceKindsOptionListToDefault()
	{
		DocumentReferenceKindsOptionList.DeleteAllItems();
		DocumentReferenceKindsOptionList.AddNewItem("Allusion");
		DocumentReferenceKindsOptionList.AddNewItem("Parody");
		DocumentReferenceKindsOptionList.AddNewItem("Pastiche");
		DocumentReferenceKindsOptionList.AddNewItem("Plagiarism");
		DocumentReferenceKindsOptionList.AddNewItem("Quotation");
		DocumentReferenceKindsOptionList.AddNewItem("Reference");
		DocumentReferenceKindsOptionList.AddNewItem("Translation");
	}

	/// <summary>
	/// Resets the option list of genders to its default items.
	/// </summary>
	public void ResetGendersOptionListToDefault()
	{
		GendersOptionList.DeleteAllItems();
		GendersOptionList.AddNewItem("Female");
		GendersOptionList.AddNewItem("Male");
	}

	#endregion
	#region Corpus elements

	/// <summary>
	/// All corpus elements.
	/// </summary>
	public CorpusElementCollection<CorpusElement> CorpusElements
	{
		get {
			CorpusElementCollection<CorpusElement> col = [];
			foreach (Folder fo in AllFolders) {
				col.Add(fo);
			}
			foreach (Label la in AllLabels) {
				col.Add(la);
			}
			foreach (Topic to in AllTopics) {
				col.Add(to);
			}
			foreach (Author au in AllAuthors) {
				col.Add(au);
			}
			foreach (Document doc in AllDocuments) {
				col.Add(doc);
			}
			foreach (DocumentReference dref in AllDocumentReferences) {
				col.Add(dref);
			}
			return col;
		}
	}

	/// <summary>
	/// The corpus elements active in the current filter or collection.
	/// </summary>
	public CorpusElementCollection<CorpusElement> ActiveCorpusElements
	{
		get {
			CorpusElementCollection<CorpusElement> col = [];
			foreach (Folder fo in ActiveFolders) {
				col.Add(fo);
			}
			foreach (Label la in ActiveLabels) {
				col.Add(la);
			}
			foreach (Topic to in ActiveTopics) {
				col.Add(to);
			}
			foreach (Author au in ActiveAuthors) {
				col.Add(au);
			}
			foreach (Document doc in ActiveDocuments) {
				col.Add(doc);
			}
			foreach (DocumentReference dref in ActiveDocumentReferences) {
				col.Add(dref);
			}
			return col;
		}
	}

	/// <summary>
	/// All elements of the corpus.
	/// </summary>
	public override ElementCollection<Common.Element> Elements => new(CorpusElements);

	/// <summary>
	/// Not used.
	/// </summary>
	protected override IEnumerable<string> AllIdentifiers => [];

	/// <summary>
	/// Finds the corpus element with the given name, searching folders, labels, topics, authors and documents in
	/// this order.
	/// </summary>
	/// <param name="strName">The name of the element to find.</param>
	/// <returns>The element found, or <c>null</c> if no such element was found.</returns>
	public CorpusElement? FindCorpusElement(string? strName)
	{
		if (strName is null) {
			return null;
		}
		// The first kind with a match wins, so a folder shadows a label, topic, author or document
		// of the same name. Document references are not searched.
		CorpusElement? ce = FindFolder(strName);
		ce ??= FindLabel(strName);
		ce ??= FindTopic(strName);
		ce ??= FindAuthor(strName);
		ce ??= FindDocument(strName);
		return ce;
	}

	#endregion
	#region Folders

	/// <summary>
	/// The corpus-document folder. A folder in the file system identified by a full path.
	/// The absolute path of a folder corresponds to the combination of BaseDirectory and folder path.
	/// Each non-empty file in the directory and its subdirectories is organised as a document and is assigned to the
	/// corpus-document folder with the respective path. If a document is to be split, it is organised in a sub-corpus-
	/// document folder containing all split files. The corpus-document folder of the corpus has an empty path and relative path.
	/// </summary>
	public CorpusElementCollection<Folder> AllFolders { get; } = [];

	private Folder m_foRoot;
	/// <summary>
	/// The root folder of the corpus. Its path is empty and is also the parent of all top-level folders.
	/// </summary>
	public Folder RootFolder
	{
		get => m_foRoot;
		private set {
			Validation.ValidatePropertyItem(nameof(RootFolder), value, false, AllFolders);
			m_foRoot = value;
		}
	}

	/// <summary>
	/// The folders in the active corpus.
	/// </summary>
	public CorpusElementCollection<Folder> ActiveFolders
	{
		get {
			// While a filter or collection is active, the cached list is rebuilt only after
			// ResetCachedActiveElements.
			if (m_fosActive is not null) {
				return m_fosActive;
			}
			if (IsFilterOrCollectionActive) {
				// Descendants are computed once per folder, not once per document test.
				Dictionary<Folder, IEnumerable<Folder>> dicDesc = AllFolders.ToDictionary(fo => fo, fo => fo.GetDescendants());
				CorpusElementCollection<Document> docsActive = ActiveDocuments;
				CorpusElementCollection<Folder> col = [];
				foreach (Folder fo in AllFolders.Where(fo =>
					docsActive.Any(doc => doc.Folder == fo || dicDesc[fo].Any(foDesc => doc.Folder == foDesc))
				)) {
					col.Add(fo);
				}
				m_fosActive = col;
			} else {
				// Without a filter or collection, the cache is the AllFolders instance itself.
				m_fosActive = AllFolders;
			}
			return m_fosActive;
		}
	}

	private CorpusElementCollection<Folder>? m_fosActive;

	/// <summary>
	/// Finds the folder with the given full path, relative path or name, in this order.
	/// </summary>
	/// <param name="strPathOrName">The full path, relative path or name of the folder to find.</param>
	/// <returns>The folder found, or <c>null</c> if no such folder was found.</returns>
	public Folder? FindFolder(string strPathOrName)
	{
		CorpusElementCollection<Folder> fosActive = ActiveFolders;
		// The full path wins over the relative path, which wins over the name.
		return fosActive.FirstOrDefault(fo => fo.FullPath.Equals(strPathOrName, StringComparison.OrdinalIgnoreCase)) ??
			fosActive.FirstOrDefault(fo => fo.RelativePath.Equals(strPathOrName, StringComparison.OrdinalIgnoreCase)) ??
			fosActive.FirstOrDefault(fo => fo.Name.Equals(strPathOrName, StringComparison.OrdinalIgnoreCase));
	}

	/// <summary>
	/// Adds a new folder to the corpus. The folders new id is the next unused id.
	/// </summary>
	/// <param name="strName">The name of the folder.</param>
	/// <param name="foParent">The parent folder.</param>
	/// <returns>The newly created folder.</returns>
	/// <exception cref="ArgumentException">An argument was invalid.</exception>
	public Folder AddNewFolder(string strName, Folder foParent)
	{
		Validation.ValidatePropertyItem(nameof(foParent), foParent, true, AllFolders);
		Folder foNew = new Folder(this, GetNewId(), strName, foParent);
		AllFolders.Add(foNew);
		foParent.SubFolders.Add(foNew);
		return foNew;
	}

	/// <summary>
	/// Adds a new folder to the corpus. The folders new id is the next unused id.
	/// The folders parent is the root folder.
	/// </summary>
	/// <param name="strName">The name of the folder.</param>
	/// <returns>the newly created folder.</returns>
	/// <exception cref="ArgumentException">An argument was invalid.</exception>
	public Folder AddNewFolder(string strName)
	{
		return AddNewFolder(strName, RootFolder);
	}

	/// <summary>
	/// Loads the folder with the specified id.
	/// </summary>
	/// <param name="iId">The folder id.</param>
	/// <param name="strName">The folder name.</param>
	/// <param name="foParent">The parent of the folder.</param>
	/// <returns>The loaded folder.</returns>
	internal Folder LoadFolder(int iId, string strName, Folder foParent)
	{
		// A loaded folder keeps its stored id, and its parent is not validated.
		Folder foNew = new Folder(this, iId, strName, foParent);
		AllFolders.Add(foNew);
		foParent.SubFolders.Add(foNew);
		return foNew;
	}

	/// <summary>
	/// Deletes the folder with the given id.
	/// </summary>
	/// <param name="iId">The id of the folder to delete.</param>
	/// <exception cref="ArgumentException">No folder with the given id was found.</exception>
	/// <remarks>
	/// If the folder is not empty, all the folders documents and subfolders will ne deleted, too. The file system is not
	/// touched, only the internal data structures.
	/// </remarks>
	public void DeleteFolder(int iId)
	{
		// Ids index the collection directly, so existence is checked first to fail with an
		// ArgumentException instead of an indexer error.
		EnsureIdExists(iId, AllFolders);
		AllFolders[iId].Delete();
	}

	/// <summary>
	/// Deletes all folders except the corpus folder.
	/// </summary>
	/// <remarks>
	/// The file system is not touched, only the internal data structures.
	/// </remarks>
	public void DeleteAllFoldersExceptRoot()
	{
		// A snapshot is iterated, since each Delete may change SubFolders.
		RootFolder.SubFolders.ToList().ForEach(fo => fo.Delete());
	}

	/// <summary>
	/// Persists the folder structure of the corpus to the file system (folder structure and if required document files).
	/// </summary>
	/// <remarks>
	/// <para>
	/// Warning: If Option 'DeleteEmptyDirectories' is selected: File system elements inside the corpus directory
	/// that do not correspond to any file will be deleted, even if they are opened in another process.
	/// </para>
	/// <para><b>Important:</b> Session must have write access.</para>
	/// </remarks>
	/// <param name="pfsop">The persist folder structure options.</param>
	/// <exception cref="CorpusAccessException">The session does not have write access.</exception>
	/// <exception cref="FileSystemException">A directory operation failed.</exception>
	public void PersistFolderStructure(PersistFolderStructureOptions? pfsop = null)
	{
		pfsop ??= new PersistFolderStructureOptions();
		Persister.Session.EnsureWriteAccess("Persisting the folder structure");
		if (pfsop.CreateNewDirectories) {
			foreach (Folder fo in AllFolders) {
				try {
					if (!fo.DirectoryInfo.Exists) {
						fo.DirectoryInfo.Create();
					}
				} catch (Exception e) {
					throw new FileSystemException($"Could not create directory '{fo.DirectoryInfo.FullName}' for folder {fo.Key}.", e);
				}
			}
		}
		if (pfsop.DeleteEmptyDirectories) {
			bool bAnyDirectoryDeleted;
			// Passes repeat until one deletes nothing, because removing an empty child can leave
			// its parent empty. With empty directories "a" and "a\b", one pass removes "a\b", a
			// later pass removes "a", and a final pass finds nothing more to delete.
			do {
				bAnyDirectoryDeleted = false;
				foreach (string strPath in EnumerateSubDirectories()) {
					DirectoryInfo di = new(Path.Combine(BaseDirectory, strPath));
					try {
						// A directory is kept when it has any entry, or when FindFolder matches
						// it. FindFolder searches only active folders and also matches by name, so
						// an empty directory whose name equals an active folder's name survives.
						if (!di.EnumerateFileSystemInfos().Any() && FindFolder(strPath) == null) {
							di.Delete();
							bAnyDirectoryDeleted = true;
						}
					} catch (Exception e) {
						throw new FileSystemException($"Could not delete directory '{di.FullName}'.", e);
					}
				}
			} while (bAnyDirectoryDeleted);
		}
	}

	#endregion
	#region Labels

	/// <summary>
	/// The labels of the corpus.
	/// </summary>
	public CorpusElementCollection<Label> AllLabels { get; } = [];

	/// <summary>
	/// Finds the label with the given name.
	/// </summary>
	/// <param name="strName">The name of the label to find.</param>
	/// <returns>
	/// The label with the given name or <c>null</c> if no label was found.
	/// </returns>
	public Label? FindLabel(string strName)
	{
		return ActiveLabels.FirstOrDefault(to => to.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
	}

	/// <summary>
	/// The active labels of the corpus.
	/// </summary>
	public CorpusElementCollection<Label> ActiveLabels
	{
		get {
			if (m_lasActive is not null) {
				return m_lasActive;
			}
			if (IsFilterOrCollectionActive) {
				CorpusElementCollection<Document> docsActive = ActiveDocuments;
				CorpusElementCollection<Label> col = [];
				// A label is active when at least one of its documents is active.
				foreach (Label la in AllLabels.Where(la => la.AllDocuments.Any(doc => docsActive.Contains(doc)))) {
					col.Add(la);
				}
				m_lasActive = col;
			} else {
				m_lasActive = AllLabels;
			}
			return m_lasActive;
		}
	}

	private CorpusElementCollection<Label>? m_lasActive;

	/// <summary>
	/// Adds a new label to the corpus. The labels new id is the next unused id.
	/// </summary>
	/// <param name="strName">The name of the label.</param>
	/// <returns>The newly created label.</returns>
	/// <exception cref="ArgumentException">An argument was invalid.</exception>
	public Label AddNewLabel(string strName)
	{
		Label laNew = new Label(this, GetNewId(), strName);
		AllLabels.Add(laNew);
		return laNew;
	}

	/// <summary>
	/// Loads the label with the specified id.
	/// </summary>
	/// <param name="iId">The label id.</param>
	/// <param name="strName">The label name.</param>
	/// <returns>The loaded label.</returns>
	internal Label LoadLabel(int iId, string strName)
	{
		Label laNew = new Label(this, iId, strName);
		AllLabels.Add(laNew);
		return laNew;
	}

	/// <summary>
	/// Deletes the label with the given id.
	/// </summary>
	/// <param name="iId">The id of the label to delete.</param>
	/// <exception cref="ArgumentException">No label with the given id was found.</exception>
	public void DeleteLabel(int iId)
	{
		EnsureIdExists(iId, AllLabels);
		AllLabels[iId].Delete();
	}

	/// <summary>
	/// Deletes all labels.
	/// </summary>
	public void DeleteAllLabels()
	{
		// A snapshot is iterated, since each Delete may change AllLabels.
		AllLabels.ToList().ForEach(la => la.Delete());
	}

	#endregion
	#region Topics

	/// <summary>
	/// The topics of the corpus.
	/// </summary>
	public CorpusElementCollection<Topic> AllTopics { get; } = [];

	/// <summary>
	/// <para>
	/// Finds the topic with the given name or <u>simple</u> name. If the given value is a simple name and there are
	/// more than one topic with that simple name, it will be undetermined which of them is returned, since this is just
	/// an auxiliary function.
	/// </para>
	/// <para>
	/// Use the other overload of FindTopic to determine which of the topics to be found is required.
	/// </para>
	/// </summary>
	/// <param name="strNameOrFullName">The name of the topic to find.</param>
	/// <returns>The topic with the given name or null if no such topic was found.</returns>
	public Topic? FindTopic(string strNameOrFullName)
	{
		CorpusElementCollection<Topic> tosActive = ActiveTopics;
		// The simple name is tried before the full name, so a topic whose name equals another
		// topic's full name is found first.
		return tosActive.FirstOrDefault(to => to.Name.Equals(strNameOrFullName, StringComparison.OrdinalIgnoreCase)) ??
			tosActive.FirstOrDefault(to => to.FullName.Equals(strNameOrFullName, StringComparison.OrdinalIgnoreCase));
	}

	/// <summary>
	/// The active topics of the corpus.
	/// </summary>
	public CorpusElementCollection<Topic> ActiveTopics
	{
		get {
			if (m_tosActive is not null) {
				return m_tosActive;
			}
			if (IsFilterOrCollectionActive) {
				Dictionary<Topic, IEnumerable<Topic>> dicDesc = AllTopics.ToDictionary(to => to, to => to.GetDescendants());
				CorpusElementCollection<Document> docsActive = ActiveDocuments;
				CorpusElementCollection<Topic> col = [];
				foreach (Topic to in AllTopics.Where(to =>
					to.AllDocuments.Any(doc => docsActive.Contains(doc)) ||
					dicDesc[to].Any(toDesc => toDesc.AllDocuments.Any(doc => docsActive.Contains(doc)))
				)) {
					col.Add(to);
				}
				m_tosActive = col;
			} else {
				m_tosActive = AllTopics;
			}
			return m_tosActive;
		}
	}

	private CorpusElementCollection<Topic>? m_tosActive;

	/// <summary>
	/// The root topics of the corpus. These are the topics of the corpus that do not
	/// have a parent topic.
	/// </summary>
	public CorpusElementCollection<Topic> AllRootTopics
	{
		get {
			CorpusElementCollection<Topic> col = [];
			foreach (Topic to in AllTopics.Where(to => to.IsRoot)) {
				col.Add(to);
			}
			return col;
		}
	}

	/// <summary>
	/// The active root topics of the corpus. These are the active topics of the corpus that do not
	/// have a parent topic.
	/// </summary>
	public CorpusElementCollection<Topic> ActiveRootTopics
	{
		get {
			CorpusElementCollection<Topic> col = [];
			foreach (Topic to in ActiveTopics.Where(to => to.IsRoot)) {
				col.Add(to);
			}
			return col;
		}
	}

	/// <summary>
	/// Adds a new topic to the corptus. The new topic has a root topic; the topics new id is the next unused id.
	/// </summary>
	/// <param name="strName">The name of the topic.</param>
	/// <returns>The newly created topic.</returns>
	/// <exception cref="ArgumentException">An argument was invalid.</exception>
	public Topic AddNewTopic(string strName)
	{
		return AddNewTopic(strName, null);
	}

	/// <summary>
	/// Adds a new topic to the corpus. The topics new id is the next unused id.
	/// </summary>
	/// <param name="strName">The name of the topic.</param>
	/// <param name="toParent">The parent topic; may be null.</param>
	/// <returns>The newly created topic.</returns>
	/// <exception cref="ArgumentException">An argument was invalid.</exception>
	public Topic AddNewTopic(string strName, Topic? toParent)
	{
		Validation.ValidatePropertyItem(nameof(toParent), toParent, true, AllTopics);
		Topic toNew = new Topic(this, GetNewId(), strName);
		// The topic is in AllTopics before its parent is set.
		AllTopics.Add(toNew);
		toNew.ParentTopic = toParent;
		CustomPropertyManager.AddObject(toNew);
		return toNew;
	}

	/// <summary>
	/// Loads the topic with the specified id.
	/// </summary>
	/// <param name="iId">The topic id.</param>
	/// <param name="strName">The topic name.</param>
	/// <param name="toParent">The parent of the topic, or <c>null</c> to have no parent.</param>
	/// <returns>The loaded topic.</returns>
	internal Topic LoadTopic(int iId, string strName, Topic? toParent)
	{
		// Loaded topics keep their stored id and, unlike AddNewTopic, are not registered with
		// CustomPropertyManager.
		Topic toNew = new Topic(this, iId, strName);
		AllTopics.Add(toNew);
		toNew.ParentTopic = toParent;
		return toNew;
	}

	/// <summary>
	/// Deletes the topic with the given id.
	/// </summary>
	/// <param name="iId">The id of the topic to delete.</param>
	/// <exception cref="ArgumentException">No topic with the given id was found.</exception>
	public void DeleteTopic(int iId)
	{
		EnsureIdExists(iId, AllTopics);
		// The topic is removed from CustomPropertyManager before Delete runs.
		CustomPropertyManager.RemoveObject(AllTopics[iId]);
		AllTopics[iId].Delete();
	}

	/// <summary>
	/// Deletes all topics.
	/// </summary>
	/// <remarks>This does not have an effect on documents.</remarks>
	public void DeleteAllTopics()
	{
		// A snapshot is iterated. Unlike DeleteTopic, this does not remove the topics from
		// CustomPropertyManager.
		AllTopics.ToList().ForEach(to => to.Delete());
	}

	/// <summary>
	/// Gets a dictionary with topics by linked theme.
	/// </summary>
	/// <returns>The topics grouped by their linked theme.</returns>
	public IReadOnlyDictionary<Theme, IReadOnlyList<Topic>> GetTopicsByLinkedTheme()
	{
		return AllTopics
			.Where(to => to.LinkedTheme is not null)
			.GroupBy(to => to.LinkedTheme!)
			.ToDictionary(grp => grp.Key, IReadOnlyList<Topic> (grp) => {
				List<Topic> list = [];
				list.AddRange(grp);
				return list.AsReadOnly();
			});
	}

	#endregion
	#region Authors

	/// <summary>
	/// The authors of the corpus.
	/// </summary>
	public CorpusElementCollection<Author> AllAuthors { get; } = [];

	/// <summary>
	/// <para>
	/// Finds the author with the given particular name or full name. If the given value is a particular name and there
	/// are more than one author with that particular name, it will be undetermined which of them is returned, since
	/// this is just an auxiliary function.
	/// </para>
	/// <para>
	/// Use the <see cref="FindAuthor(string,string)"/> overload to either search with given name and family name.
	/// </para>
	/// </summary>
	/// <param name="strGivenOrFamilyOrNickOrFullName">The given, family, nick or full name of the author to find.</param>
	/// <returns>The author with the given name or parts or <c>null</c> if no such author was found.</returns>
	public Author? FindAuthor(string strGivenOrFamilyOrNickOrFullName)
	{
		CorpusElementCollection<Author> ausActive = ActiveAuthors;
		// Matching tries given name, then family name, then nickname, then full name. The first
		// list with a hit wins, case-insensitively.
		return ausActive.FirstOrDefault(au => au.GivenName.Equals(strGivenOrFamilyOrNickOrFullName, StringComparison.OrdinalIgnoreCase)) ??
			ausActive.FirstOrDefault(au => au.FamilyName.Equals(strGivenOrFamilyOrNickOrFullName, StringComparison.OrdinalIgnoreCase)) ??
			ausActive.FirstOrDefault(au => au.Nickname.Equals(strGivenOrFamilyOrNickOrFullName, StringComparison.OrdinalIgnoreCase)) ??
			ausActive.FirstOrDefault(au => au.FullName.Equals(strGivenOrFamilyOrNickOrFullName, StringComparison.OrdinalIgnoreCase));
	}

	/// <inheritdoc cref="FindAuthor(string)" />
	public Author? FindAuthor(string strGivenName, string strFamilyName)
	{
		return ActiveAuthors.FirstOrDefault(au =>
			au.GivenName.Equals(strGivenName, StringComparison.OrdinalIgnoreCase) &&
			au.FamilyName.Equals(strFamilyName, StringComparison.OrdinalIgnoreCase)
		);
	}

	/// <summary>
	/// The active authors of the corpus.
	/// </summary>
	public CorpusElementCollection<Author> ActiveAuthors
	{
		get {
			if (m_ausActive is not null) {
				return m_ausActive;
			}
			if (IsFilterOrCollectionActive) {
				CorpusElementCollection<Document> docsActive = ActiveDocuments;
				CorpusElementCollection<Author> col = [];
				// An author is active when at least one of the author's documents is active.
				foreach (Author au in AllAuthors.Where(au => au.AllDocuments.Any(doc => docsActive.Contains(doc)))) {
					col.Add(au);
				}
				m_ausActive = col;
			} else {
				m_ausActive = AllAuthors;
			}
			return m_ausActive;
		}
	}

	private CorpusElementCollection<Author>? m_ausActive;

	/// <summary>
	/// Gets a dictionary with authors by linked agent.
	/// </summary>
	/// <returns>The authors grouped by their linked agents.</returns>
	public IReadOnlyDictionary<Agent, IReadOnlyList<Author>> GetAuthorsByLinkedAgent()
	{
		return AllAuthors
			.SelectMany(au => au.LinkedAgents.Select(ag => (ag, au)))
			.GroupBy(tu => tu.ag, tu => tu.au)
			.ToDictionary(grp => grp.Key, IReadOnlyList<Author> (grp) => {
				List<Author> list = [];
				list.AddRange(grp);
				return list.AsReadOnly();
			});
	}

	/// <summary>
	/// Adds a new author to the corpus. The authors new id is the next unused id.
	/// </summary>
	/// <param name="strFullName">The full name of the author with comma-separated given second and comma-separated family name first.</param>
	/// <exception cref="ArgumentException">An argument was invalid.</exception>
	public Author? AddNewAuthor(string strFullName)
	{
		var (strGivenName, strFamilyName) = Author.ParseFullName(strFullName, FullNameParseMode.Default);
		// Null is returned only when neither name part could be parsed. If only a family name was
		// found, the given name passed on is still null.
		if (strGivenName is null && strFamilyName is null) {
			return null;
		}
		return AddNewAuthor(strGivenName!, strFamilyName);
	}

	/// <summary>
	/// Adds a new author to the corpus. The authors new id is the next unused id.
	/// </summary>
	/// <param name="strGivenName">The authors given name.</param>
	/// <param name="strFamilyName">The authors family name.</param>
	/// <exception cref="ArgumentException">An argument was invalid.</exception>
	public Author AddNewAuthor(string strGivenName, string strFamilyName)
	{
		Author auNew = new Author(this, GetNewId(), strGivenName, strFamilyName);
		AllAuthors.Add(auNew);
		CustomPropertyManager.AddObject(auNew);
		return auNew;
	}

	/// <summary>
	/// Loads the author with the specified id.
	/// </summary>
	/// <param name="iId">The author id.</param>
	/// <param name="strGivenName">The given name of the author, or <c>null</c>.</param>
	/// <param name="strFamilyName">The family name of the author, or <c>null</c>.</param>
	/// <returns>The loaded author.</returns>
	internal Author LoadAuthor(int iId, string? strGivenName, string? strFamilyName)
	{
		// A loaded author keeps its stored id and may have null name parts. It is not registered
		// with CustomPropertyManager.
		Author auNew = new Author(this, iId, strGivenName, strFamilyName);
		AllAuthors.Add(auNew);
		return auNew;
	}

	/// <summary>
	/// Deletes the author with the given id.
	/// </summary>
	/// <param name="iId">The id of the author to delete.</param>
	/// <exception cref="ArgumentException">No author with the given id was found.</exception>
	public void DeleteAuthor(int iId)
	{
		EnsureIdExists(iId, AllAuthors);
		CustomPropertyManager.RemoveObject(AllAuthors[iId]);
		AllAuthors[iId].Delete();
	}

	/// <summary>
	/// Deletes all authors.
	/// </summary>
	/// <remarks>This does not have an effect on documents.</remarks>
	public void DeleteAllAuthors()
	{
		// A snapshot is iterated. Unlike DeleteAuthor, this does not remove the authors from
		// CustomPropertyManager.
		AllAuthors.ToList().ForEach(au => au.Delete());
	}

	#endregion
	#region Documents

	/// <summary>
	/// The documents of the corpus.
	/// </summary>
	public CorpusElementCollection<Document> AllDocuments { get; } = [];

	/// <summary>
	/// Finds the document with the given title. If there are more than one documents with that title, it will be undetermined which of them is returned, since this is just an auxiliary function.
	/// </summary>
	/// <param name="strTitle">The case-insensitive document title.</param>
	/// <returns>The document with the given qualified name or <c>null</c> if no such document was found.</returns>
	public Document? FindDocument(string strTitle)
	{
		return ActiveDocuments.FirstOrDefault(doc => doc.Title.Equals(strTitle, StringComparison.OrdinalIgnoreCase));
	}

	/// <summary>
	/// Finds the document with of a particular file path. If more than one document has a file with that path, it is
	/// undetermined which document is returned.
	/// </summary>
	/// <param name="strFilename">The filename of the document to find.</param>
	/// <returns>The document with that filename or <c>null</c>.</returns>
	public Document? GetDocumentFromFile(string strFilename)
	{
		// When strFilename is already absolute, Path.Combine returns it unchanged. This is what
		// lets IsFileAssigned pass full paths here.
		string strFullFilename = Path.Combine(BaseDirectory, strFilename);
		// Only active documents are searched. While a filter or collection is active, a file
		// belonging to a hidden document counts as unassigned.
		return ActiveDocuments.FirstOrDefault(
			doc => doc.Files.Select(docfi => docfi.FullPath).Contains(strFullFilename, StringComparer.OrdinalIgnoreCase)
		);
	}

	/// <summary>
	/// The active documents of the corpus. If a filter or collection is active, these are the documents meeting the
	/// filter conditions or belonging to the collection. Otherwise, these are all documents of the corpus.
	/// </summary>
	public CorpusElementCollection<Document> ActiveDocuments
	{
		get {
			if (m_docsActive is not null) {
				return m_docsActive;
			}
			// A collection takes precedence over a filter. The filter cloned from a smart
			// collection is not applied again here.
			if (ActiveCollection is not null) {
				m_docsActive = ActiveCollection.Documents;
			} else if (ActiveFilter is not null) {
				// Each filtered document is checked once per cache rebuild. The result stays
				// cached until ResetCachedActiveElements runs.
				m_docsActive = [];
				foreach (Document doc in AllDocuments) {
					if (ActiveFilter.Check(doc)) {
						m_docsActive.Add(doc);
					}
				}
			} else {
				// Without a filter or collection, the cache is the AllDocuments instance itself,
				// so later additions show up without a reset.
				m_docsActive = AllDocuments;
			}
			return m_docsActive;
		}
	}

	private CorpusElementCollection<Document>? m_docsActive;

	/// <summary>
	/// Syncs the documents (and their folders) of the corpus with the corpus directory in the file system.
	/// <list type="bullet">
	/// <item>
	/// <term>DeleteNonExistentDocuments:</term>
	/// <description>
	/// Documents refering to files that do not exist in the file system are deleted, and so are eventually their
	/// folders. Here, <em>deleted</em> is meant internally and does not have an effect on the file system.
	/// </description>
	/// </item>
	/// <item>
	/// <term>AddEmptyFolders:</term>
	/// <description>
	/// Creates folders in lack of corresponding documents in the chosen folder and all of its subfolders.
	/// </description>
	/// </item>
	/// <item>
	/// <term>AddNewDocuments:</term>
	/// <description>
	/// Creates documents and folders for of the files and folders in the chosen folder and all of its subfolders.
	/// </description>
	/// </item>
	/// </list>
	/// </summary>
	/// <param name="csop">The corpus sync options; may be <c>null</c>.</param>
	/// <exception cref="CorpusAccessException">The session does not have write access.</exception>
	/// <exception cref="FileSystemException">An error occurred when reading from the file system.</exception>
	/// <returns>A list of messages of any errors that occurred when applying any of the new-documents options.</returns>
	public IReadOnlyList<string> SyncDocuments(CorpusSyncOptions? csop = null)
	{
		Persister.Session.EnsureWriteAccess("Syncing documents");
		List<string> msgs = [];
		csop ??= new CorpusSyncOptions();
		try {
			// An invalid label is returned as a message instead of being thrown, and nothing is
			// synced.
			Validation.ValidatePropertyItem(nameof(CorpusSyncOptions.NewDocumentsOptions.LabelWith), csop.NewDocumentsOptions.LabelWith, true, AllLabels);
		} catch (Exception e) {
			msgs.Add(e.Message);
			return msgs;
		}
		DirectoryInfo diBase = new DirectoryInfo(Path.Combine(BaseDirectory, csop.BaseDirectory ?? string.Empty));
		IEnumerable<FileInfo> fis = CorpusPersister.EnumerateSupportedFiles(diBase, csop.RecurseDirectories);
		if (csop.DeleteNonExistentDocuments) {
			List<Document> docsForDiscard = AllDocuments
				.Where(doc => !fis.Any(fi => doc.Files.Any(docfi => fi.FullName == docfi.FullPath)))
				.ToList();
			StartProgressReporting(docsForDiscard.Count);
			int i = 0;
			foreach (Document docFi in docsForDiscard) {
				docFi.Delete(true);
				ReportProgress(++i);
			}
			// Only non-root folders with no subfolders and no documents are pruned. The list is a
			// snapshot, so deleting does not disturb the enumeration.
			foreach (Folder fo in AllFolders.Where(fo => !fo.IsRoot).OrderByDescending(fo => fo.DependencySortKey).ToList()) {
				if (fo.SubFolders.Count == 0 && fo.AllDocuments.Count == 0) {
					fo.Delete();
				}
			}
			EndProgressReporting();
		}
		if (csop.AddEmptyFolders) {
			foreach (DirectoryInfo di in CorpusPersister.EnumerateDirectories(diBase, csop.RecurseDirectories)) {
				// The parent folder is found or created first, so a directory is attached at its
				// correct depth even when its ancestors are not yet folders.
				Folder fo = FindOrCreateFolder(di.Parent!);
				// The name check prevents a second folder for a directory that FindOrCreateFolder
				// has already added as a parent.
				if (!fo.SubFolders.Any(fo => fo.Name.Equals(di.Name, StringComparison.CurrentCultureIgnoreCase))) {
					AddNewFolder(di.Name, fo);
				}
			}
		}
		if (csop.AddNewDocuments) {
			List<FileInfo> fisNew = fis
				.Where(fi => !AllDocuments.Any(doc => doc.Files.Any(docfi => docfi.FullPath == fi.FullName)))
				.ToList();
			StartProgressReporting(fisNew.Count);
			int i = 0;
			foreach (FileInfo fi in fisNew) {
				Folder fo = FindOrCreateFolder(fi.Directory!);
				string strFileNameWithoutExtension = Path.GetFileNameWithoutExtension(fi.Name);
				// Files in the same folder whose names share a stem join one document. For
				// example, "essay.pdf" and "essay.txt" become two files of a single document
				// titled "essay".
				Document? doc = fo.AllDocuments.FirstOrDefault(docFind => docFind.Files.Any(docfi => Path.GetFileNameWithoutExtension(docfi.Filename) == strFileNameWithoutExtension));
				if (doc is null) {
					string strNewDocumentTitle = strFileNameWithoutExtension;
					int iEnum = 1;
					// Title clashes are resolved by numbering from 2. A second "essay" becomes
					// "essay 2" and a third becomes "essay 3". Only active documents are checked,
					// because FindDocument searches ActiveDocuments.
					while (FindDocument(strNewDocumentTitle) is not null) {
						iEnum++;
						strNewDocumentTitle = strFileNameWithoutExtension + " " + iEnum;
					}
					// AddNewDocument resets the cached active elements, so the next clash check in
					// this loop already sees the new title.
					doc = AddNewDocument(strNewDocumentTitle, fo);
				}
				// Only the file name is assigned. The file's directory is given by the document's
				// folder.
				doc.AssignFile(fi.Name);
				msgs.AddRange(ApplyOptionsToNewDocument(doc, csop.NewDocumentsOptions));
				ReportProgress(++i);
			}
			EndProgressReporting();
		}
		// The active caches are rebuilt on the next access, so they include documents and folders
		// added or removed by this sync.
		ResetCachedActiveElements();
		return msgs;
	}

	/// <summary>
	/// Applies the specified options to a document, exepcted to be new.
	/// </summary>
	/// <param name="doc">The document to be processed.</param>
	/// <param name="ndop">The new-documents options.</param>
	/// <returns>A list of messages of any errors that occurred.</returns>
	/// <exception cref="SessionException">The session does not allow this operation.</exception>
	public IReadOnlyList<string> ApplyOptionsToNewDocument(Document doc, NewDocumentsOptions ndop)
	{
		Persister.Session.EnsureWriteAccess("Syncing documents");
		List<string> msgs = [];
		// Each step has its own try block, so one failure is reported as a message and the
		// following steps still run.
		try {
			if (ndop.AutoTitle && (doc.SourceFile is not null || doc.TextFile is not null)) {
				if (ndop.TitleLineNumber.HasValue) {
					doc.SetAutoTitleFromTextFile(ndop.TitleLineNumber.Value);
				} else {
					doc.SetAutoTitleFromFile();
				}
			}
		} catch (Exception e) {
			msgs.Add($"{doc.Title}: Can't set auto-title: {e.Message}");
		}
		try {
			if (ndop.AutoSourceId && doc.Files.Any()) {
				doc.SetAutoSourceIdFromFile();
			}
		} catch (Exception e) {
			msgs.Add($"{doc.Title}: Can't set auto-source id: {e.Message}");
		}
		try {
			if (ndop.ExtractText && doc.SourceFile is not null && doc.TextFile is null) {
				doc.ExtractText();
			}
		} catch (Exception e) {
			msgs.Add($"{doc.Title}: Can't extract text: {e.Message}");
			// A failed text extraction ends processing of this document. Language detection, text
			// cleaning and labelling are skipped, and only the messages collected so far are
			// returned.
			return msgs;
		}
		try {
			// Language detection runs before cleaning, because cleaning takes its language from
			// doc.Language.
			if (ndop.DetermineLanguage && doc.TextFile is not null) {
				doc.SetAutoLanguage();
			}
		} catch (Exception e) {
			msgs.Add($"{doc.Title}: Can't set auto-language: {e.Message}");
		}
		try {
			if (ndop.CleanUpText && doc.TextFile is not null) {
				// This writes the document's language into the caller's options object, so after a
				// run those options hold the language of the last cleaned document.
				ndop.TextCleaningOptions.Language = doc.Language;
				doc.CleanUpText(ndop.TextCleaningOptions);
			}
		} catch (Exception e) {
			msgs.Add($"{doc.Title}: Can't clean up text: {e.Message}");
		}
		// Labelling is outside any try block, so an exception here reaches the caller.
		if (ndop.LabelWith is not null) {
			doc.AddLabel(ndop.LabelWith);
		}
		return msgs;
	}

	private Folder FindOrCreateFolder(DirectoryInfo di)
	{
		// Recursion climbs parent directories until one matches an existing folder. The base
		// directory maps to the empty path of the root folder, which ends the climb.
		Folder? fo = AllFolders.FirstOrDefault(fo => fo.RelativePath == GetRelativeSubFolderPath(di.FullName));
		if (fo is null) {
			Folder foParent = FindOrCreateFolder(di.Parent!);
			fo = AddNewFolder(di.Name, foParent);
		}
		return fo;
	}

	/// <summary>
	/// Adds a new document to the corpus. The documents new id is the next unused id.
	/// </summary>
	/// <param name="strTitle">The title of the document.</param>
	/// <returns>The newly created document.</returns>
	/// <exception cref="ArgumentException">An argument was invalid.</exception>
	public Document AddNewDocument(string strTitle)
	{
		return AddNewDocument(strTitle, RootFolder);
	}

	/// <summary>
	/// Adds a new document to the corpus. The documents new id is the next unused id.
	/// </summary>
	/// <param name="strTitle">The title of the document.</param>
	/// <param name="fo">The folder containing the document.</param>
	/// <returns>The newly created document.</returns>
	/// <exception cref="ArgumentException">An argument was invalid.</exception>
	public Document AddNewDocument(string strTitle, Folder fo)
	{
		Document docNew = new Document(this, GetNewId(), strTitle, fo);
		AllDocuments.Add(docNew);
		fo.AllDocuments.Add(docNew);
		CustomPropertyManager.AddObject(docNew);
		// The document caches are reset because the active folders, labels, topics, authors and
		// references all derive from documents.
		ResetCachedActiveElements();
		return docNew;
	}

	/// <summary>
	/// Loads the document with the specified id.
	/// </summary>
	/// <param name="iId">The document id.</param>
	/// <param name="strTitle">The title of the document.</param>
	/// <param name="fo">The folder containing the document.</param>
	/// <returns>The newly loaded document.</returns>
	/// <exception cref="ArgumentException">An argument was invalid.</exception>
	internal Document LoadDocument(int iId, string strTitle, Folder fo)
	{
		// A loaded document keeps its stored id and is not registered with CustomPropertyManager.
		Document docNew = new Document(this, iId, strTitle, fo);
		AllDocuments.Add(docNew);
		fo.AllDocuments.Add(docNew);
		ResetCachedActiveElements();
		return docNew;
	}

	/// <summary>
	/// Deletes the document with the given id.
	/// </summary>
	/// <param name="iId">The id of the document to delete.</param>
	/// <exception cref="ArgumentException">No document with the given id was found.</exception>
	public void DeleteDocument(int iId)
	{
		EnsureIdExists(iId, AllDocuments);
		CustomPropertyManager.RemoveObject(AllDocuments[iId]);
		AllDocuments[iId].Delete();
		ResetCachedActiveElements();
	}

	/// <summary>
	/// Deletes all active document marked for discard.
	/// </summary>
	public void DeleteActiveDocumentsForDiscard()
	{
		// Only active documents marked Discard are deleted. A snapshot is taken because each
		// Delete changes the document collection.
		ActiveDocuments.Where(doc => doc.Discard).ToList().ForEach(doc => doc.Delete());
		ResetCachedActiveElements();
	}

	/// <summary>
	/// Deletes all documents.
	/// </summary>
	public void DeleteAllDocuments()
	{
		AllDocuments.ToList().ForEach(doc => doc.Delete());
		ResetCachedActiveElements();
	}

	#endregion
	#region Files

	/// <summary>
	/// The files of all documents.
	/// </summary>
	public IEnumerable<DocumentFile> AllFiles => AllDocuments.SelectMany(doc => doc.Files);

	/// <summary>
	/// The files of the active documents.
	/// </summary>
	public IEnumerable<DocumentFile> ActiveFiles => ActiveDocuments.SelectMany(doc => doc.Files);

	/// <summary>
	/// The source files of all documents.
	/// </summary>
	public IEnumerable<DocumentFile> AllSourceFiles => AllDocuments.Select(doc => doc.SourceFile).Where(docfi => docfi is not null)!;

	/// <summary>
	/// The source files of the active documents.
	/// </summary>
	public IEnumerable<DocumentFile> ActiveSourceFiles => ActiveDocuments.Select(doc => doc.SourceFile).Where(docfi => docfi is not null)!;

	/// <summary>
	/// The text files of all documents.
	/// </summary>
	public IEnumerable<DocumentFile> AllTextFiles => AllDocuments.Select(doc => doc.TextFile).Where(docfi => docfi is not null)!;

	/// <summary>
	/// The text files of the active documents.
	/// </summary>
	public IEnumerable<DocumentFile> ActiveTextFiles => ActiveDocuments.Select(doc => doc.TextFile).Where(docfi => docfi is not null)!;

	/// <summary>
	/// The context files of all documents.
	/// </summary>
	public IEnumerable<DocumentFile> AllContextFiles => AllDocuments.Select(doc => doc.ContextFile).Where(docfi => docfi is not null)!;

	/// <summary>
	/// The context files of the active documents.
	/// </summary>
	public IEnumerable<DocumentFile> ActiveContextFiles => ActiveDocuments.Select(doc => doc.ContextFile).Where(docfi => docfi is not null)!;

	/// <summary>
	/// The ontology files of all documents.
	/// </summary>
	public IEnumerable<DocumentFile> AllOntologyFiles => AllDocuments.Select(doc => doc.OntologyFile).Where(docfi => docfi is not null)!;

	/// <summary>
	/// The ontology files of the active documents.
	/// </summary>
	public IEnumerable<DocumentFile> ActiveOntologyFiles => ActiveDocuments.Select(doc => doc.OntologyFile).Where(docfi => docfi is not null)!;

	/// <summary>
	/// The argumentation model files of all documents.
	/// </summary>
	public IEnumerable<DocumentFile> AllArgumentationModelFiles => AllDocuments.Select(doc => doc.ArgumentationModelFile).Where(docfi => docfi is not null)!;

	/// <summary>
	/// The argumentation model files of the active documents.
	/// </summary>
	public IEnumerable<DocumentFile> ActiveArgumentationModelFiles => ActiveDocuments.Select(doc => doc.ArgumentationModelFile).Where(docfi => docfi is not null)!;

	/// <summary>
	/// The agency model files of the active documents.
	/// </summary>
	public IEnumerable<DocumentFile> ActiveAgencyModelFiles => ActiveDocuments.Select(doc => doc.AgencyModelFile).Where(docfi => docfi is not null)!;

	/// <summary>
	/// Returns a list of the files in the corpus directory and all of its subdirectories,
	/// assigned and non-assigned. These file descriptions indicate the relative path, filename, and a possible role
	/// (text, source, context, ontology, argumentation model, question set, agency model).
	/// </summary>
	/// <returns>A list of file descriptions.</returns>
	public IReadOnlyList<FileDescription> GetFiles()
	{
		List<FileDescription> fils = [];
		fils.AddRange(
			CorpusPersister.EnumerateFiles(BaseDirectoryInfo, true)
				.Select(fi => new FileDescription(this, GetRelativeSubFolderPath(fi.DirectoryName!), fi.Name, GetDocumentFileKind(fi.Name)))
		);
		return fils.AsReadOnly();
	}

	/// <summary>
	/// Returns a list of the files of supported types in the corpus directory and all of its subdirectories,
	/// not assigned to any document. These file descriptions indicate the relative path, filename, and a possible role
	/// (text, source, context, ontology, argumentation model).
	/// </summary>
	/// <returns>A list of file descriptions.</returns>
	/// <remarks>
	/// Notes:
	/// <list type="bullet">
	/// <item>
	/// <description>A same file is considered assigned and unassigned if it is supported in multiple roles; see the
	/// comments to <see cref="IsFileAssigned(string)"/>.</description>
	/// </item>
	/// <item>
	/// <description>The corpus also retains file descriptions for no-more-existent files if a task wants documents
	/// of discontinued file types.</description>
	/// </item>
	/// </list>
	/// </remarks>
	public IReadOnlyList<FileDescription> GetUnAssignedFiles()
	{
		List<FileDescription> fils = [];
		fils.AddRange(
			CorpusPersister.EnumerateFiles(BaseDirectoryInfo, true)
				.Where(fi => !IsFileAssigned(fi.FullName))
				.Select(fi => new FileDescription(this, GetRelativeSubFolderPath(fi.DirectoryName!), fi.Name, GetDocumentFileKind(fi.Name)))
		);
		return fils.AsReadOnly();
	}

	/// <summary>
	/// Returns whether a file is assigned to any document. A file is considered <em>assigned</em> and <em>unassigned</em>
	/// at the same time if it is assigned in different roles (e.g. assigned as text in one document and as source in
	/// another). To work this out, use <see cref="GetAssignedFiles(bool)"/> and accordingly compare filenames and roles
	/// but not full path.
	/// </summary>
	/// <param name="strFilename">The filename of the file, including its full path.</param>
	/// <returns><c>true</c> if the file is assigned, else <c>false</c>.</returns>
	public bool IsFileAssigned(string strFilename)
	{
		return GetDocumentFromFile(strFilename) is not null;
	}

	/// <summary>
	/// Returns a list of files that are assigned to a document in form of document file references.
	/// </summary>
	/// <param name="bRequireExists">if set to <c>true</c> all returned document file references refer to existing files.</param>
	/// <returns>A list of document file references.</returns>
	public IReadOnlyList<DocumentFile> GetAssignedFiles(bool bRequireExists)
	{
		// All documents are used here, not only active ones.
		IEnumerable<DocumentFile> docfis = AllDocuments.SelectMany(doc => doc.Files);
		if (bRequireExists) {
			// Existence is checked for every file, so filtering by existence touches the file
			// system.
			docfis = docfis.Where(docfi => docfi.FileInfo.Exists);
		}
		List<DocumentFile> fils = [];
		fils.AddRange(docfis);
		return fils.AsReadOnly();
	}

	/// <summary>
	/// Gets the document file kind of a file.
	/// </summary>
	/// <param name="strFilename">The filename of the file to check, including its full path.</param>
	/// <returns>The document file kind according to the filename extension.</returns>
	public static DocumentFileKind GetDocumentFileKind(string strFilename)
	{
		string strExtension = Common.FileSystemUtils.GetFileNameExtension(strFilename);
		// Text extensions are tested before source extensions, so an extension listed in both
		// counts as text.
		if (CorpusGlobals.SupportedTextFileExtensions.Any(str => str.Equals(strExtension))) {
			return DocumentFileKind.Text;
		}
		if (CorpusGlobals.SupportedSourceFileExtensions.Any(str => str.Equals(strExtension))) {
			return DocumentFileKind.Source;
		}
		// Comparisons are ordinal and case-sensitive, so the result depends on the form that
		// GetFileNameExtension returns.
		if (strExtension == "llx") {
			return DocumentFileKind.Context;
		}
		if (strExtension == "llo") {
			return DocumentFileKind.Ontology;
		}
		if (strExtension == "lla") {
			return DocumentFileKind.ArgumentationModel;
		}
		if (strExtension == "llq") {
			return DocumentFileKind.QuestionSet;
		}
		if (strExtension == "lly") {
			return DocumentFileKind.AgencyModel;
		}
		// Unsupported extensions yield Unknown, and IsFileNameOfKind then returns false for every
		// kind.
		return DocumentFileKind.Unknown;
	}

	/// <summary>
	/// Indicates whether the filename belongs to a file kind.
	/// </summary>
	/// <param name="strFilename">The filename of the file, including its full path.</param>
	/// <param name="dfk">The document file kind to check.</param>
	/// <returns><c>true</c> if the filename belongs to the document file kind, else <c>false</c>.</returns>
	public static bool IsFileNameOfKind(string strFilename, DocumentFileKind dfk)
	{
		return dfk switch {
			DocumentFileKind.Text => IsTextFileName(strFilename),
			DocumentFileKind.Source => IsSourceFileName(strFilename),
			DocumentFileKind.Context => IsContextFileName(strFilename),
			DocumentFileKind.Ontology => IsOntologyFileName(strFilename),
			DocumentFileKind.ArgumentationModel => IsArgumentationModelFileName(strFilename),
			DocumentFileKind.QuestionSet => IsQuestionSetFileName(strFilename),
			DocumentFileKind.AgencyModel => IsAgencyModelFileName(strFilename),
			_ => false
		};
	}

	/// <summary>
	/// Indicates whether a filename has a supported text file extension.
	/// </summary>
	/// <param name="strFilename">The filename of the file to check, including its full path.</param>
	/// <returns><c>true</c> if the file is a supported text file, otherwise <c>false</c>.</returns>
	public static bool IsTextFileName(string strFilename)
	{
		return GetDocumentFileKind(strFilename) == DocumentFileKind.Text;
	}

	/// <summary>
	/// Indicates whether a filename has a supported source file extension.
	/// </summary>
	/// <param name="strFilename">The filename of the file to check, including its full path.</param>
	/// <returns><c>true</c> if the file is a supported source file, otherwise <c>false</c>.</returns>
	public static bool IsSourceFileName(string strFilename)
	{
		return GetDocumentFileKind(strFilename) == DocumentFileKind.Source;
	}

	/// <summary>
	/// Indicates whether a filename has a supported context file extension.
	/// </summary>
	/// <param name="strFilename">The filename of the file to check, including its full path.</param>
	/// <returns><c>true</c> if the file is a supported context file, otherwise <c>false</c>.</returns>
	public static bool IsContextFileName(string strFilename)
	{
		return GetDocumentFileKind(strFilename) == DocumentFileKind.Context;
	}

	/// <summary>
	/// Indicates whether a filename has a supported ontology file extension.
	/// </summary>
	/// <param name="strFilename">The filename of the file to check, including its full path.</param>
	/// <returns><c>true</c> if the file is a supported ontology file, otherwise <c>false</c>.</returns>
	public static bool IsOntologyFileName(string strFilename)
	{
		return GetDocumentFileKind(strFilename) == DocumentFileKind.Ontology;
	}

	/// <summary>
	/// Indicates whether a filename has a supported argumentation model file extension.
	/// </summary>
	/// <param name="strFilename">The filename of the file to check, including its full path.</param>
	/// <returns><c>true</c> if the file is a supported argumentation model file, otherwise <c>false</c>.</returns>
	public static bool IsArgumentationModelFileName(string strFilename)
	{
		return GetDocumentFileKind(strFilename) == DocumentFileKind.ArgumentationModel;
	}

	/// <summary>
	/// Indicates whether a filename has a supported question set file extension.
	/// </summary>
	/// <param name="strFilename">The filename of the file to check, including its full path.</param>
	/// <returns><c>true</c> if the file is a supported question set file, otherwise <c>false</c>.</returns>
	public static bool IsQuestionSetFileName(string strFilename)
	{
		return GetDocumentFileKind(strFilename) == DocumentFileKind.QuestionSet;
	}

	/// <summary>
	/// Indicates whether a filename has a supported agency model file extension.
	/// </summary>
	/// <param name="strFilename">The filename of the file to check, including its full path.</param>
	/// <returns><c>true</c> if the file is a supported agency model file, otherwise <c>false</c>.</returns>
	public static bool IsAgencyModelFileName(string strFilename)
	{
		return GetDocumentFileKind(strFilename) == DocumentFileKind.AgencyModel;
	}

	/// <summary>
	/// Brings the file versions of the embedded datasets of the documents in the corpus up to date.
	/// </summary>
	/// <exception cref="CorpusAccessException">The session does not have write access.</exception>
	/// <exception cref="FileSystemException">An error occurred when reading from the file system.</exception>
	/// <exception cref="DataValidationException">The embedded dataset of a document is invalid.</exception>
	/// <exception cref="DataProcessingException">A data processing error has occurred.</exception>
	/// <exception cref="InvalidOperationException">An internal operation is not valid in the current state.</exception>
	public void UpdateFileVersions()
	{
		Persister.Session.EnsureWriteAccess("Updating file versions");
		StartProgressReporting(AllDocuments.Count);
		int i = 0;
		foreach (Document doc in AllDocuments) {
			if (doc.ContextFile is not null) {
				// Each embedded dataset is loaded and set back unchanged, which writes it again in
				// the form the current code produces.
				doc.SetContext(doc.GetContext().Dataset);
			}
			if (doc.OntologyFile is not null) {
				doc.SetOntology(doc.GetOntology().Dataset);
			}
			if (doc.ArgumentationModelFile is not null) {
				doc.SetArgumentationModel(doc.GetArgumentationModel().Dataset);
			}
			if (doc.AgencyModelFile is not null) {
				doc.SetAgencyModel(doc.GetAgencyModel().Dataset);
			}
			ReportProgress(++i);
		}
		EndProgressReporting();
	}

	#endregion
	#region Document references

	/// <summary>
	/// The document references of corpus.
	/// </summary>
	public CorpusElementCollection<DocumentReference> AllDocumentReferences
	{
		get {
			CorpusElementCollection<DocumentReference> col = [];
			// A new collection is built on each access from the outgoing references of all
			// documents. Iterating it repeatedly in a loop rebuilds it every time.
			foreach (DocumentReference dref in AllDocuments.SelectMany(doc => doc.AllOutgoingDocumentReferences)) {
				col.Add(dref);
			}
			return col;
		}
	}

	/// <summary>
	/// The active document references of the corpus.
	/// </summary>
	public CorpusElementCollection<DocumentReference> ActiveDocumentReferences
	{
		get {
			if (m_drefActive is not null) {
				return m_drefActive;
			}
			if (IsFilterOrCollectionActive) {
				CorpusElementCollection<Document> docsActive = ActiveDocuments;
				CorpusElementCollection<DocumentReference> col = [];
				foreach (DocumentReference dref in AllDocumentReferences.Where(dref =>
					docsActive.Contains(dref.OwnerDocument) && docsActive.Contains(dref.TargetDocument)
				)) {
					col.Add(dref);
				}
				m_drefActive = col;
			} else {
				m_drefActive = AllDocumentReferences;
			}
			return m_drefActive;
		}
	}

	private CorpusElementCollection<DocumentReference>? m_drefActive;

	/// <summary>
	/// Finds the document reference with the given owner and target document to be found.
	/// </summary>
	/// <param name="docOwner">The owner document of the document reference to be found.</param>
	/// <param name="docTarget">The targe document of document reference to be found.</param>
	/// <returns>The document reference with the given owner and target document to be found, or <c>null</c> if no such
	/// document reference was found.</returns>
	public DocumentReference? FindDocumentReference(Document docOwner, Document docTarget)
	{
		return ActiveDocumentReferences.FirstOrDefault(dref => dref.OwnerDocument == docOwner && dref.TargetDocument == docTarget);
	}

	/// <summary>
	/// Loads the document reference with the specified id.
	/// </summary>
	/// <param name="iId">The document reference id.</param>
	/// <param name="docSource">The source document.</param>
	/// <param name="docTarget">The target document.</param>
	/// <returns>The specified document.</returns>
	/// <exception cref="DataProcessingException">The given document reference id is already in use.</exception>
	/// <exception cref="DataValidationException">Another validation error has occurred.</exception>
	internal DocumentReference LoadDocumentReference(int iId, Document docSource, Document docTarget)
	{
		return docSource.LoadDocumentReference(iId, docTarget);
	}

	/// <summary>
	/// Adds a new document reference to the corpus.
	/// The corpus document references new id is the next unused id.
	/// </summary>
	/// <param name="docSource">The source document.</param>
	/// <param name="docTarget">The target document.</param>
	/// <returns>The new document reference.</returns>
	/// <exception cref="DataValidationException">An argument is invalid.</exception>
	public DocumentReference AddNewDocumentReference(Document docSource, Document docTarget)
	{
		return docSource.AddNewDocumentReference(docTarget);
	}

	/// <summary>
	/// Deletes the document reference with the given id.
	/// </summary>
	/// <param name="iId">The id of the document reference to delete.</param>
	/// <exception cref="ArgumentException">No document reference with the given id was found.</exception>
	public void DeleteDocumentReference(int iId)
	{
		EnsureIdExists(iId, AllDocumentReferences);
		AllDocumentReferences[iId].Delete();
	}

	#endregion
	#region Filters

	/// <summary>
	/// The currently active filter in this corpus. May be <c>null</c> if there is no active filter.
	/// </summary>
	public Filter? ActiveFilter { get; private set; }

	/// <summary>
	/// Creates a blank filter used to access this corpus. The filter must be initialised before being used to access
	/// documents; see the filter documentation.
	/// </summary>
	/// <returns>A blank corpus filter.</returns>
	public Filter CreateFilter()
	{
		return new Filter(this, null);
	}

	/// <summary>
	/// Sets the active filter.
	/// </summary>
	/// <param name="fil">Filter contains the filter that should become the new active filter.</param>
	/// <exception cref="ArgumentException">Filter belongs to a different corpus.</exception>
	public void SetActiveFilter(Filter? fil)
	{
		if (fil is null) {
			SetNoActiveCollectionOrFilter();
			return;
		}
		// A filter from another corpus is rejected before any state changes.
		if (fil.OwnerCorpus != this) {
			throw new DataValidationException("The provided filter cannot be used here.");
		}
		ActiveFilter = fil;
		// Setting a filter clears the active collection, since only one of the two governs
		// ActiveDocuments.
		ActiveCollection = null;
		ResetCachedActiveElements();
	}

	/// <summary>
	/// Refreshes the active filter.
	/// </summary>
	public void RefreshActiveFilter()
	{
		if (ActiveFilter is null) {
			return;
		}
		// The filter is re-evaluated on the next access to the active lists.
		ResetCachedActiveElements();
	}

	#endregion
	#region Collections

	/// <summary>
	/// The currently active collection in this corpus. May be <c>null</c> if there is no active collection.
	/// </summary>
	public Collection? ActiveCollection { get; private set; }

	/// <summary>
	/// <para>
	/// The persistent collections of this corpus: manual collections, smart collections, and random collections.
	/// </para>
	/// <para>
	/// To iterate through individually all manual, smart, and random collections, use the appropriately typed collection
	/// properties of this corpus, <see cref="ManualCollections"/>, <see cref="SmartCollections"/>, and
	/// <see cref="RandomCollections"/>.
	/// </para>
	/// </summary>
	public IEnumerable<Collection> PersistentCollections
	{
		get {
			CorpusItemCollection<ManualCollection> manCols = ManualCollections;
			CorpusItemCollection<SmartCollection> smaCols = SmartCollections;
			CorpusItemCollection<RandomCollection> rndCols = RandomCollections;
			int i = 0;
			// The array is sized by the three persistent kinds. Volatile collections are left out
			// here but included in Collections.
			Collection[] cols = new Collection[manCols.Count + smaCols.Count + rndCols.Count];
			foreach (ManualCollection manCol in manCols) {
				cols[i] = manCol;
				i++;
			}
			foreach (SmartCollection smaCol in smaCols) {
				cols[i] = smaCol;
				i++;
			}
			foreach (RandomCollection rndCol in rndCols) {
				cols[i] = rndCol;
				i++;
			}
			return Array.AsReadOnly(cols);
		}
	}

	/// <summary>
	/// All collections of the corpus. Use typed collection properties like
	/// <see cref="ManualCollections"/>, <see cref="SmartCollections"/>, or <see cref="RandomCollections"/> to access
	/// a type-specific collection.
	/// </summary>
	public CorpusItemCollection<Collection> Collections
	{
		get {
			CorpusItemCollection<Collection> col = [];
			foreach (ManualCollection manCol in ManualCollections) {
				col.Add(manCol);
			}
			foreach (SmartCollection smaCol in SmartCollections) {
				col.Add(smaCol);
			}
			foreach (RandomCollection rndCol in RandomCollections) {
				col.Add(rndCol);
			}
			foreach (VolatileCollection volCol in VolatileCollections) {
				col.Add(volCol);
			}
			return col;
		}
	}

	/// <summary>
	/// The manual collections of the corpus (visitor collections).
	/// </summary>
	public CorpusItemCollection<ManualCollection> ManualCollections { get; } = [];

	/// <summary>
	/// The smart collections of the corpus.
	/// </summary>
	public CorpusItemCollection<SmartCollection> SmartCollections { get; } = [];

	/// <summary>
	/// The random collections of the corpus.
	/// </summary>
	public CorpusItemCollection<RandomCollection> RandomCollections { get; } = [];

	/// <summary>
	/// The volatile collections of the corpus.
	/// </summary>
	public CorpusItemCollection<VolatileCollection> VolatileCollections { get; } = [];

	/// <summary>
	/// Finds the collection with the given name. If there is more than one collection with that name,
	/// it will be undetermined which of them is returned, since this is just an auxiliary function.
	/// </summary>
	/// <param name="strName">The name of the collection to be found.</param>
	/// <returns>The collection with the given name or <c>null</c> if no such collection was found.</returns>
	public Collection? FindCollection(string strName)
	{
		return Collections.FirstOrDefault(col => col.Name.Equals(strName, StringComparison.CurrentCultureIgnoreCase));
	}

	/// <summary>
	/// Adds a manual (visitor) collection to the corpus. The collection's new id is the next unused id.
	/// </summary>
	/// <param name="strName">The name for the new collection.</param>
	/// <returns>The new collection.</returns>
	/// <exception cref="ArgumentException">A value was invalid.</exception>
	public ManualCollection AddNewManualCollection(string strName)
	{
		ManualCollection manCol = new ManualCollection(this, GetNewId(), strName);
		ManualCollections.Add(manCol);
		// ItemCreated is raised only for new collections. The Load methods and CloneCollection do
		// not raise it.
		RaiseItemCreated(manCol);
		return manCol;
	}

	/// <summary>
	/// Loads the manual collection with the specified id.
	/// </summary>
	/// <param name="iId">The collection id.</param>
	/// <param name="strName">The name for the new collection.</param>
	/// <returns>The loaded collection.</returns>
	/// <exception cref="ArgumentException">A value was invalid.</exception>
	internal ManualCollection LoadManualCollection(int iId, string strName)
	{
		ManualCollection manCol = new ManualCollection(this, iId, strName);
		ManualCollections.Add(manCol);
		return manCol;
	}

	/// <summary>
	/// Adds a smart collection to the corpus. The collection's new id is the next unused id.
	/// </summary>
	/// <param name="strName">The name for the new collection.</param>
	/// <returns>The new collection.</returns>
	/// <exception cref="ArgumentException">A value was invalid.</exception>
	public SmartCollection AddNewSmartCollection(string strName)
	{
		SmartCollection smaCol = new SmartCollection(this, GetNewId(), strName);
		SmartCollections.Add(smaCol);
		RaiseItemCreated(smaCol);
		return smaCol;
	}

	/// <summary>
	/// Loads the smart collection with the specified id.
	/// </summary>
	/// <param name="iId">The collection id.</param>
	/// <param name="strName">The name for the new collection.</param>
	/// <returns>The loaded collection.</returns>
	/// <exception cref="ArgumentException">A value was invalid.</exception>
	internal SmartCollection LoadSmartCollection(int iId, string strName)
	{
		SmartCollection smaCol = new SmartCollection(this, iId, strName);
		SmartCollections.Add(smaCol);
		return smaCol;
	}

	/// <summary>
	/// Adds a random collection to the corpus. The collection's new id is the next unused id.
	/// </summary>
	/// <param name="strName">The name for the new collection.</param>
	/// <param name="colBase">The base collection for document selection.</param>
	/// <param name="iMaxDocumentCount">How many documents are to be selected at most.</param>
	/// <param name="bAutoRefresh">Indicates whether the collection is to be automatically refreshed when accessed.</param>
	/// <returns>The new collection.</returns>
	/// <exception cref="ArgumentException">A value was invalid.</exception>
	public RandomCollection AddNewRandomCollection(string strName, Collection colBase, int iMaxDocumentCount, bool bAutoRefresh)
	{
		RandomCollection rndCol = new RandomCollection(this, GetNewId(), strName, colBase, iMaxDocumentCount, bAutoRefresh);
		RandomCollections.Add(rndCol);
		RaiseItemCreated(rndCol);
		return rndCol;
	}

	/// <summary>
	/// Loads the random collection with the specified id.
	/// </summary>
	/// <param name="iId">The collection id.</param>
	/// <param name="strName">The name for the new collection.</param>
	/// <param name="colBase">The base collection for document selection.</param>
	/// <param name="iMaxDocumentCount">How many documents are to be selected at most.</param>
	/// <param name="bAutoRefresh">Indicates whether the collection is to be automatically refreshed when accessed.</param>
	/// <returns>The loaded collection.</returns>
	/// <exception cref="ArgumentException">A value was invalid.</exception>
	internal RandomCollection LoadRandomCollection(int iId, string strName, Collection colBase, int iMaxDocumentCount, bool bAutoRefresh)
	{
		RandomCollection rndCol = new RandomCollection(this, iId, strName, colBase, iMaxDocumentCount, bAutoRefresh);
		RandomCollections.Add(rndCol);
		return rndCol;
	}

	/// <summary>
	/// Adds a volatile collection to the corpus. The collection's new id is the next unused id.
	/// </summary>
	/// <param name="strName">The name for the new collection.</param>
	/// <returns>The new collection.</returns>
	/// <exception cref="ArgumentException">A value was invalid.</exception>
	public VolatileCollection AddNewVolatileCollection(string strName)
	{
		VolatileCollection volCol = new VolatileCollection(this, GetNewId(), strName);
		VolatileCollections.Add(volCol);
		RaiseItemCreated(volCol);
		return volCol;
	}

	/// <summary>
	/// Duplicates any type of collection with a given new name.
	/// </summary>
	/// <param name="colSource">The collection to be cloned.</param>
	/// <param name="strNewName">The new name of the clone.</param>
	/// <returns>The created clone.</returns>
	/// <exception cref="ArgumentException">An argument was invalid.</exception>
	public Collection CloneCollection(Collection colSource, string strNewName)
	{
		// Each kind of collection adds its clone to the corpus list matching its type.
		return colSource.Clone(strNewName);
	}

	/// <summary>
	/// Deletes the collection with the given id.
	/// </summary>
	/// <param name="iId">The id of the collection to delete.</param>
	/// <exception cref="ArgumentException">No collection with the given id was found.</exception>
	public void DeleteCollection(int iId)
	{
		CorpusItemCollection<Collection> cols = Collections;
		// Collections is built once and reused, so the id check and the deletion use the same
		// snapshot.
		EnsureIdExists(iId, cols);
		cols[iId].Delete();
	}

	/// <summary>
	/// Deletes all collections.
	/// </summary>
	public void DeleteAllCollections()
	{
		// Collections are deleted in ascending DependencySortKey order.
		Collections.OrderBy(col => col.DependencySortKey).ToList().ForEach(col => col.Delete());
	}

	/// <summary>
	/// Set an existent collection to be the active collection and as base the filter
	/// of that collection (can be <c>null</c>).
	/// </summary>
	/// <remarks>
	/// Remark: Before implementing the collection architecture, a corpus had an active filter of type
	/// <see cref="Filter"/>, which never needed a special class but is its own. In the new architecture, the
	/// base class of collections cannot, therefore, have a set or getter for Filter. Instead, setting a manual collection
	/// in the old architecture clears the active filter, while in the new architecture, setting a smart collection implants
	/// a clone of its filter as new active filter of the corpus. Another implant option would be to set a shared
	/// instance, but cloning it avoids bad surprises and eases transition from old to new architecture.
	/// </remarks>
	/// <param name="col">The collection to be set as the corpus's active collection.</param>
	/// <exception cref="ArgumentException">Collection does not exist in the corpus.</exception>
	public void SetActiveCollection(Collection? col)
	{
		if (col is null) {
			SetNoActiveCollectionOrFilter();
			return;
		}
		// The collection must belong to Collections, which include volatile collections.
		Validation.ValidatePropertyItem(nameof(col), col, false, Collections);
		ActiveCollection = col;
		// Only a smart collection brings a filter. Any other collection leaves ActiveFilter null.
		ActiveFilter = (col as SmartCollection)?.Filter?.Clone(null);
		ResetCachedActiveElements();
	}

	/// <summary>
	/// Refreshes the active collection.
	/// </summary>
	public void RefreshActiveCollection()
	{
		if (ActiveCollection is null) {
			return;
		}
		// The active collection is re-read on the next access to the active lists.
		ResetCachedActiveElements();
	}

	/// <summary>
	/// Deletes all volatile collections from the corpus.
	/// </summary>
	public void DeleteVolatileCollections()
	{
		// The active collection is cleared first, so it never refers to a volatile collection that
		// has been removed.
		if (ActiveCollection is VolatileCollection) {
			SetNoActiveCollectionOrFilter();
		}
		// The volatile collections are removed from the list without calling Delete on each one.
		VolatileCollections.Clear();
	}

	/// <summary>
	/// Resets the active collection and filter to <c>null</c>.
	/// </summary>
	public void SetNoActiveCollectionOrFilter()
	{
		ActiveCollection = null;
		ActiveFilter = null;
		ResetCachedActiveElements();
	}

	#endregion
	#region Search and replace

	/// <summary>
	/// Searches the active documents for a text.
	/// </summary>
	/// <param name="strSearchText">The text to search for.</param>
	/// <param name="dsop">Document search options.</param>
	/// <returns>A list of search replacement documents.</returns>
	public IEnumerable<ElementSearchResult<Document, DocumentSearchProperties>> SearchDocuments(string strSearchText, DocumentSearchOptions? dsop = null)
	{
		dsop ??= new DocumentSearchOptions();
		StringComparison sc = dsop.CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
		if (dsop.IgnoreDiacritics) {
			strSearchText = LanguageUtils.RemoveDiacritics(strSearchText);
		}
		CorpusElementCollection<Document> docs = ActiveDocuments;
		StartProgressReporting(docs.Count);
		List<ElementSearchResult<Document, DocumentSearchProperties>> srs = [];
		int i = 0;
		foreach (Document doc in docs) {
			if (dsop.Properties.HasFlag(DocumentSearchProperties.Title)) {
				SearchDocumentProperty(strSearchText, doc, doc.Title, dsop, DocumentSearchProperties.Title, sc, srs);
			}
			if (dsop.Properties.HasFlag(DocumentSearchProperties.SourceId)) {
				SearchDocumentProperty(strSearchText, doc, doc.SourceId, dsop, DocumentSearchProperties.SourceId, sc, srs);
			}
			if (dsop.Properties.HasFlag(DocumentSearchProperties.SourceDetails)) {
				SearchDocumentProperty(strSearchText, doc, doc.SourceDetails, dsop, DocumentSearchProperties.SourceDetails, sc, srs);
			}
			if (dsop.Properties.HasFlag(DocumentSearchProperties.Description)) {
				SearchDocumentProperty(strSearchText, doc, doc.Description, dsop, DocumentSearchProperties.Description, sc, srs);
			}
			if (dsop.Properties.HasFlag(DocumentSearchProperties.Content) && doc.TextFile is not null) {
				// A document with a text file but null content is searched as empty text and gives
				// no hits.
				SearchDocumentProperty(strSearchText, doc, doc.Content ?? string.Empty, dsop, DocumentSearchProperties.Content, sc, srs);
			}
			ReportProgress(++i);
		}
		EndProgressReporting();
		return srs;
	}

	private static void SearchDocumentProperty(string strSearchText, Document doc, string strTargetText,
		DocumentSearchOptions dsop, DocumentSearchProperties dsp, StringComparison sc, List<ElementSearchResult<Document, DocumentSearchProperties>> srs)
	{
		// Empty or null target text yields no results.
		if (String.IsNullOrEmpty(strTargetText)) {
			return;
		}
		string strCoTarget = strTargetText;
		if (dsop.IgnoreDiacritics) {
			strCoTarget = LanguageUtils.RemoveDiacritics(strCoTarget);
		}
		int i = 0;
		while (true) {
			// Offsets are found in the text with diacritics removed, while the excerpt is taken
			// from the unmodified target text.
			int iFind = strCoTarget.IndexOf(strSearchText, i, sc);
			if (iFind == -1) {
				break;
			}
			// A hyphen counts as part of a word on both sides. Searching "art" as a whole word in
			// "state-of-the-art" finds nothing, because the match is preceded by '-'.
			if (dsop.WholeWord) {
				if (iFind > 0) {
					char chBefore = strCoTarget[iFind - 1];
					if (Char.IsLetterOrDigit(chBefore) || chBefore == '-') {
						// A rejected match moves the search on by one character, so a later
						// whole-word occurrence in the same text can still be found.
						i = iFind + 1;
						continue;
					}
				}
				if (iFind + strSearchText.Length < strCoTarget.Length) {
					char chAfter = strCoTarget[iFind + strSearchText.Length];
					if (Char.IsLetterOrDigit(chAfter) || chAfter == '-') {
						i = iFind + 1;
						continue;
					}
				}
			}
			// The excerpt is built from the original text, not from the text with diacritics
			// removed.
			string strExcerpt = LanguageUtils.GetExcerpt(strSearchText, strTargetText, iFind);
			srs.Add(new ElementSearchResult<Document, DocumentSearchProperties>(doc, dsp, TextRange.FromStartAndLength(iFind, strSearchText.Length), strExcerpt));
			// A reported match resumes the search after its end, so matches never overlap and
			// ReplaceInDocuments can replace them back to front. Searching "aa" in "aaa" reports
			// only the hit at 0.
			i = Math.Max(iFind + strSearchText.Length, iFind + 1);
		}
	}

	/// <summary>
	/// Replaces a list of search results in the corpus documents.
	/// </summary>
	/// <param name="srs">The list of search results.</param>
	/// <param name="strReplace">The replacement text.</param>
	public void ReplaceInDocuments(IEnumerable<ElementSearchResult<Document, DocumentSearchProperties>> srs, string strReplace)
	{
		// Sorting by document, then property, then descending start means each replacement lies
		// behind the ones still to come, so their offsets stay valid. For a title "cat cat" with
		// hits at 0 and 4, the hit at 4 is replaced first, and the hit at 0 is unaffected even if
		// the replacement is longer or shorter than "cat".
		var srsSorted = srs.OrderBy(sr => sr.Element.Id).ThenBy(sr => sr.Property).ThenByDescending(sr => sr.Range.Start); // Order to facilitate replacing from the back
		// srs is enumerated twice, once for the count and once through the sorted sequence.
		StartProgressReporting(srs.Count());
		int i = 0;
		foreach (var sr in srsSorted) {
			switch (sr.Property) {
				case DocumentSearchProperties.Title:
					sr.Element.Title = ReplaceInDocumentText(sr.Element.Title, sr.Range, strReplace);
					break;
				case DocumentSearchProperties.SourceId:
					sr.Element.SourceId = ReplaceInDocumentText(sr.Element.SourceId, sr.Range, strReplace);
					break;
				case DocumentSearchProperties.SourceDetails:
					sr.Element.SourceDetails = ReplaceInDocumentText(sr.Element.SourceDetails, sr.Range, strReplace);
					break;
				case DocumentSearchProperties.Description:
					sr.Element.Description = ReplaceInDocumentText(sr.Element.Description, sr.Range, strReplace);
					break;
				case DocumentSearchProperties.Content:
					// Content hits are replaced only while the document still has a text file.
					if (sr.Element.TextFile is not null) {
						sr.Element.Content = ReplaceInDocumentText(sr.Element.Content!, sr.Range, strReplace);
					}
					break;
				default:
					throw new InvalidOperationException($"Unknown search property '{sr.Property}'.");
			}
			ReportProgress(++i);
		}
		EndProgressReporting();
	}

	private static string ReplaceInDocumentText(string strText, TextRange tr, string strReplace)
	{
		// The code treats TextRange.End as the index of the last replaced character, which is why
		// the tail starts at End + 1. For "abcde" with a range from 1 to 3, the result is "a" +
		// replacement + "e".
		return string.Concat(strText.Substring(0, tr.Start), strReplace, strText.Substring(tr.End + 1));
	}

	#endregion
	#region Miscellanea

	/// <summary>
	/// Gets the reference context of the corpus: the embedded context of the first topic shared by all active
	/// documents or, if there is no such context, the embedded context of the corpus.
	/// </summary>
	/// <returns>The reference context.</returns>
	public Context? GetReferenceContext()
	{
		// If there are no active documents, All returns true for every topic, so the first topic
		// in AllTopics is chosen.
		Topic? to = AllTopics.FirstOrDefault(to => ActiveDocuments.All(doc => doc.AllTopics.Contains(to)));
		var cx = to?.EmbeddedContext;
		// The corpus context is used only when the chosen topic has none. Other shared topics are
		// not tried.
		cx ??= EmbeddedContext;
		return cx;
	}

	/// <summary>
	/// Gets the reference ontology of the corpus: the embedded ontology of the first topic shared by all active
	/// documents or, if there is no such ontology, the embedded ontology of the corpus.
	/// </summary>
	/// <returns>The reference ontology.</returns>
	public Ontology? GetReferenceOntology()
	{
		Topic? to = AllTopics.FirstOrDefault(to => ActiveDocuments.All(doc => doc.AllTopics.Contains(to)));
		var onto = to?.EmbeddedOntology;
		// As for the context, the fallback applies only when the first shared topic has no
		// ontology.
		onto ??= EmbeddedOntology;
		return onto;
	}

	/// <summary>
	/// Changes the guid for internal (copy) operations.
	/// </summary>
	/// <param name="guidNew">The new GUID.</param>
	internal void SetNewGuid(Guid guidNew)
	{
		ChangeGuid(guidNew);
	}

	/// <summary>
	/// Sets a new LastAssignedId for internal (merge) operations.
	/// </summary>
	/// <param name="iNewLastAssignedId">The new value.</param>
	internal void SetNewLastAssignedId(int iNewLastAssignedId)
	{
		ChangeLastAssignedId(iNewLastAssignedId);
	}

	/// <summary>
	/// Changes the creation and last-save data for internal operations.
	/// </summary>
	internal void SetCreationAndLastSaveData(string strCreatorName, DateTime dtCreationTime, string strLastSavedByName, DateTime dtLastSaveTime)
	{
		ChangeCreationAndLastSaveData(strCreatorName, dtCreationTime, strLastSavedByName, dtLastSaveTime);
	}

	/// <summary>
	/// Resets cached active elements.
	/// </summary>
	private void ResetCachedActiveElements()
	{
		// This must run after any change to documents, the filter or the collection, since every
		// active list is derived from ActiveDocuments.
		m_fosActive = null;
		m_lasActive = null;
		m_tosActive = null;
		m_ausActive = null;
		m_docsActive = null;
		m_drefActive = null;
	}

	#endregion
	#region Directory and file support

	/// <summary>
	/// Enumerates all subdirectories of the corpus directory, as paths relative to the corpus directory.
	/// </summary>
	/// <returns>The relative paths of the subdirectories.</returns>
	public IEnumerable<string> EnumerateSubDirectories()
	{
		return BaseDirectoryInfo.EnumerateDirectories("*", SearchOption.AllDirectories).Select(di => GetRelativeSubFolderPath(di.FullName));
	}

	/// <summary>
	/// Returns the root folder path with a guaranteed trailing '\'.
	/// </summary>
	private string RootFolderPathNormalized => NormalisePath(BaseDirectory);

	/// <summary>
	/// Normalises the specified path (adds trailing '\' if required.
	/// </summary>
	/// <param name="strPath">The path to normalise.</param>
	/// <returns>The normalised path.</returns>
	private static string NormalisePath(string strPath)
	{
		// Only a backslash counts as the trailing separator.
		if (strPath.EndsWith('\\')) {
			return strPath;
		}
		return strPath + "\\";
	}

	/// <summary>
	/// Returns the path of the directory relative to the corpus directory.
	/// </summary>
	/// <param name="strPath">The absolute path to be converted.</param>
	/// <returns>The relative path.</returns>
	private string GetRelativeSubFolderPath(string strPath)
	{
		// Only an exact string match with BaseDirectory yields the empty relative path of the root
		// folder. A variant with a trailing backslash goes through the slice instead.
		if (strPath == BaseDirectory) {
			return string.Empty;
		}
		// strPath must lie below BaseDirectory. For a base "C:\Corpus" and a path "C:\Corpus\A\B",
		// this returns "A\B". A path shorter than the normalised base makes the range throw.
		return strPath[RootFolderPathNormalized.Length..];
	}

	#endregion
	#region ITeamProvider

	DatasetKind IDatasetProvider.ProviderDatasetKind => DatasetKind.Corpus;

	Guid IDatasetProvider.ProviderDatasetGuid => Guid;

	string IDatasetProvider.ProviderDatasetName => Name;

	/// <summary>
	/// The corpus provides its datasets itself, not through an element, so the element properties
	/// are null.
	/// </summary>
	string? IDatasetProvider.ProviderElementKind => null;

	int? IDatasetProvider.ProviderElementId => null;

	string? IDatasetProvider.ProviderElementName => null;

	/// <summary>
	/// A corpus provides a team, context, ontology and question set, so no single dataset can be
	/// returned.
	/// </summary>
	Dataset IDatasetProvider.ProvidedDataset => throw new InvalidOperationException("This provider provides multiple types of datasets. Please use a type-specific property.");

	Team ITeamProvider.ProvidedTeam => EmbeddedTeam;

	#endregion
	#region IContextProvider

	Context? IContextProvider.ProvidedContext => EmbeddedContext;

	#endregion
	#region IOntologyProvider

	Ontology? IOntologyProvider.ProvidedOntology => EmbeddedOntology;

	#endregion
	#region IQuestionSetProvider

	QuestionSet? IQuestionSetProvider.ProvidedQuestionSet => EmbeddedQuestionSet;

	#endregion
	#region Event handlers

	/// <summary>
	/// Handles the deletion of an item from the embedded context.
	/// </summary>
	/// <param name="sender">The sender of this event.</param>
	/// <param name="e">The event arguments containing information about the deleted item.</param>
	private void EmbeddedContext_ItemDeleting(object? sender, CancelItemEventArgs e)
	{
		switch (e.Item) {
			case Theme th:
				// Topics linked to a theme being deleted lose the link, so no topic refers to a
				// missing theme.
				AllTopics.Where(to => to.LinkedTheme == th).ForEach(to => to.LinkedTheme = null);
				break;
			case Agent ag:
				// Authors linked to an agent being deleted lose that agent. Their other agent
				// links are kept.
				AllAuthors.Where(au => au.LinkedAgents.Contains(ag)).ForEach(au => au.RemoveLinkedAgent(ag));
				break;
		}
	}

	/// <summary>
	/// Handles the merging of items in the embedded context.
	/// </summary>
	/// <remarks>Not used yet.</remarks>
	/// <param name="sender">The sender of the event.</param>
	/// <param name="e">The event arguments containing information about the items being merged.</param>
	private void EmbeddedContext_ItemsMerging(object? sender, CancelItemMergeEventArgs e)
	{ }

	#endregion
}
