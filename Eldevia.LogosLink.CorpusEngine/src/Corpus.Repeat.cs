using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;

using Eldevia.CustomProperties.Engine;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>Contains and manages a set of documents in directory structure on disk.</summary>
public class Corpus : Dataset,
                      ITeamProvider, IDatasetProvider, IContextProvider, IOntologyProvider, IQuestionSetProvider
{
    // Private fields:
    private string m_strBaseDirectory;
    private Context m_cxEmbedded;

    private Folder m_foRoot;

    private CorpusElementCollection<Document> m_docsActive;
    private IgnoreTextTokens m_itt = new();

    /// <summary>Gets the custom property manager for corpus elements.</summary>
    public CustomPropertyManager CustomPropertyManager { get; } = new();


    // ------------ Properties, lists and dictionaries:

    /// <summary>Gets all folders (actual, assigned, unique, and not null).</summary>
    public CorpusElementCollection<Folder> AllFolders { get; } = new();
    /// <summary>Gets all labels (actual, assigned, unique, and not null).</summary>
    public CorpusElementCollection<Label> AllLabels { get; } = new();
    /// <summary>Gets all topics (actual, assigned, unique, and not null).</summary>
    public CorpusElementCollection<Topic> AllTopics { get; } = new();
    /// <summary>Gets all authors (actual, assigned, unique, and not null).</summary>
    public CorpusElementCollection<Author> AllAuthors { get; } = new();
    /// <summary>Gets all documents (actual, assigned, unique, and not null).</summary>
    public CorpusElementCollection<Document> AllDocuments { get; } = new();

    /// <summary>Gets all manual collections (actual, assigned, unique, and not null).</summary>
    public CorpusItemCollection<ManualCollection> ManualCollections { get; } = new();
    /// <summary>Gets all smart collections (actual, assigned, unique, and not null).</summary>
    public CorpusItemCollection<SmartCollection> SmartCollections { get; } = new();
    /// <summary>Gets all random collections (actual, assigned, unique, and not null).</summary>
    public CorpusItemCollection<RandomCollection> RandomCollections { get; } = new();
    /// <summary>Gets all volatile collections (actual, assigned, unique, and not null).</summary>
    public CorpusItemCollection<VolatileCollection> VolatileCollections { get; } = new();

    // ------------ Constructors specific to this class:

    /// <summary>Initialises a new instance.</summary>
    /// <exception cref="FileSystemException">
    /// <paramref name="strBaseDirectory"/> does not identify an existing folder.</exception>
    public Corpus(string strName, string strBaseDirectory, string strUserName) 
                                                               : base(strName, null)
    {
        // While IsInitialising is true, members that consult it can tell setup apart from user
        // edits.
        IsInitialising = true;
        // Option lists must exist before the defaults are reset below. They are bound to
        // properties of authors, documents and references through the collection getters, which
        // are evaluated later.
        InitialiseOptionsLists();
        InitialiseRootFolder();
        // Defaults are applied only to a new corpus. The deserialising constructor leaves option
        // lists empty for the loaded data to fill.
        ResetAllOptionListsToDefault();
        // For a new corpus this writes to disk: it checks the directory, then unlocks, locks for
        // writing and saves.
        InitialisePersister(strBaseDirectory, strUserName, AccessMode.ReadWrite, true);
        IsInitialising = false;
        // The team is created after initialisation ends and saved again, because the first save
        // happens before a team exists.
        InitialiseEmbeddedTeam();
        // Important: NEVER EVER load any datasets (contexts, etc.) here.
    }

    /// <summary>Initialises a new instance. Use only for deserialisation.</summary>
    /// <exception cref="FileSystemException">
    /// <paramref name="strBaseDirectory"/> does not identify an existing folder.</exception>
    internal Corpus(DatasetDetails dsd, string strBaseDirectory, string strUserName, AccessMode acm) 
                                                                                    : base(dsd, null)
    {
        IsInitialising = true;
        // The counter is set to zero so the root folder takes the first identifier. The stored
        // value is then restored so new identifiers continue after the loaded ones.
        LastAssignedId = 0;

        InitialiseOptionsLists();
        InitialiseRootFolder();

        // Must follow root-folder creation, or GetNewId would advance the restored counter past
        // the stored value.
        LastAssignedId = dsd.LastAssignedId;
        InitialisePersister(strBaseDirectory, strUserName, acm, false);
        IsInitialising = false;
    }

    private void InitialisePersister(string strBaseDirectory, string strUserName, AccessMode acm, bool bIsForNew)
    {
        // bIsForNew: true = called from constructor; false = called from deserialise.
        BaseDirectory = strBaseDirectory;
        Persister = new CorpusPersister(this, strUserName, acm);

        // Only a new corpus is locked and saved here. A deserialised corpus is returned without
        // locking.
        if (!bIsForNew) return;
        RecordCreationDetails();
        // A stale lock in the directory is cleared first, so a new corpus can always take the
        // write lock.
        CorpusPersister.ForceCorpusUnlock(BaseDirectory);
        Persister.LockForWrite();
        Persister.SaveCorpus();
    }

    private void InitialiseOptionsLists()
    {
        CountriesOptionList = AddNewOptionList("Countries");
        RegisterOptionListReferringProperty(CountriesOptionList, 
                                            () => AllAuthors, 
                                            typeof(Author).GetProperty(nameof(Author.Country))!, 
                                            false);

        DocumentKindsOptionList = AddNewOptionList("Document Kinds");
        RegisterOptionListReferringProperty(DocumentKindsOptionList, 
                                            () => AllDocuments, 
                                            typeof(Document).GetProperty(nameof(Document.Kind))!, 
                                            false);

        DocumentReferenceKindsOptionList = AddNewOptionList("Document Reference Kinds");
        RegisterOptionListReferringProperty(DocumentReferenceKindsOptionList, 
                                            () => AllDocumentReferences,
                                            typeof(DocumentReference).GetProperty(nameof(DocumentReference.Kinds))!, 
                                            true);

        GendersOptionList = AddNewOptionList("Genders");
        RegisterOptionListReferringProperty(GendersOptionList, 
                                            () => AllAuthors,
                                            typeof(Author).GetProperty(nameof(Author.Gender))!, 
                                            false);
    }

    private void InitialiseRootFolder()
    {
        // The root folder takes an identifier and joins AllFolders before becoming RootFolder,
        // because the setter rejects folders not in AllFolders.
        Folder foRoot = new(this, GetNewId());
        AllFolders.Add(foRoot);
        RootFolder = foRoot;
    }

    private void InitialiseEmbeddedTeam()
    {
        // Dataset names are truncated to 128 characters.
        EmbeddedTeam = new Team
            ($"Team for {Name}".TruncateText(128, true), Session.UserName, 
             new EmbeddedDatasetOwnerInfo(this));
        Persister.SaveCorpus();
    }

    // ------------ Implementation of Dataset members:

    /// <summary>Gets the kind of dataset.</summary>
    public override DatasetKind Kind => DatasetKind.Corpus;

    // ------------ Properties specific to this class:

    /// <summary>Gets the base directory of the corpus. This is the folder of its root folder.
    /// </summary>
    /// <remarks>Getting.
    /// Returns an empty item if the property is 'null'.</remarks>
    /// <exception cref="FileSystemException">
    /// Setting BaseDirectory to a path that does not refer to an existing directory.</exception>
    public string BaseDirectory
    {
        get => m_strBaseDirectory;
        private set
        {
            // Throws if the path is invalid or the directory does not exist, so BaseDirectory
            // always refers to an existing directory when set.
            PropertyValidator.ValidatePropertyPath(nameof(BaseDirectory), value, false);
            if (!Directory.Exists(value))
                throw new FileSystemException($"The base directory '{value}' does not exist.");
            m_strBaseDirectory = value;
        }
    }

    /// <summary>Determines if there is an active collection or filter.</summary>
    public bool IsFilterOrCollectionActive => ActiveFilter != null
                                              || ActiveCollection != null;

    /// <summary>Gets or sets the ignore text tokens used while analysing context.</summary>
    /// <remarks>Getting:
    /// Returns the current ignore text tokens.</remarks>
    public IgnoreTextTokens IgnoreTextTokens
    {
        get => m_itt;
        set
        {
            PropertyValidator.ValidatePropertyObject(nameof(IgnoreTextTokens), value, false);
            m_itt = value;
        }
    }

    /// <summary>Returns the total worked time on the corpus.</summary>
    public TimeSpan TotalWorkedTime => EmbeddedTeam.TotalWorkedTime;

    internal bool IsInitialising { get; private set; }

    /// <summary>Returns a directory info for <see cref="BaseDirectory"/>.</summary>
    public DirectoryInfo BaseDirectoryInfo => new(BaseDirectory);

    /// <summary>Gets the persister of the corpus.</summary>
    public CorpusPersister Persister { get; private set; }

    /// <summary>Gets who or what accesses the dataset (<see cref="Session.Nobody"/> for no one).
    /// </summary>
    /// <remarks>This should not be confused with the user names of the team.</remarks>
    public override CorpusSession Session => Persister.Session;

    /// <summary>Gets the team of the corpus.</summary>
    public Team EmbeddedTeam { get; internal set; }

    /// <summary>Gets the context of the corpus.</summary>
    public Context EmbeddedContext
    {
        get => m_cxEmbedded;
        internal set
        {
            m_cxEmbedded = value;
            // Setting null keeps the field null and attaches no handlers.
            if (m_cxEmbedded == null) return;
            // These handlers clear topic and author links to themes and agents as they are deleted
            // from the context.
            m_cxEmbedded.ItemDeleting += EmbeddedContext_ItemDeleting;
            m_cxEmbedded.ItemsMerging += EmbeddedContext_ItemsMerging;
        }
    }

    /// <summary>Gets the ontology of the corpus.</summary>
    public Ontology EmbeddedOntology { get; internal set; }

    /// <summary>Gets the question set of the corpus.</summary>
    public QuestionSet EmbeddedQuestionSet { get; internal set; }

    /// <summary>Gets the country option list of the corpus (actual, assigned, not necessarily
    /// unique or non-null).</summary>
    public OptionList CountriesOptionList { get; private set; }

    /// <summary>Gets the document kind option list of the corpus (actual, assigned, not
    /// necessarily unique or non-null).</summary>
    public OptionList DocumentKindsOptionList { get; private set; }

    /// <summary>Gets the document reference kind option list of the corpus (actual, assigned, not
    /// necessarily unique or non-null).</summary>
    public OptionList DocumentReferenceKindsOptionList { get; private set; }

    /// <summary>Gets the genders option list of the corpus (actual, assigned, not necessarily
    /// unique or non-null).
    /// </summary>
    public OptionList GendersOptionList { get; private set; }

    // ------------ "Static" properties:

    /// <summary>Gets all corpus elements (actual, assigned, unique, and not null).</summary>
    public CorpusElementCollection<CorpusElement> CorpusElements =>
        new()
        {
            AllFolders, AllLabels, AllTopics, AllAuthors, AllDocuments, AllDocumentReferences
        };

    /// <summary>Gets all corpus elements (actual, assigned, unique, and not null) that are
    /// active.</summary>
    public CorpusElementCollection<CorpusElement> ActiveCorpusElements =>
        new()
        {
            ActiveFolders, ActiveLabels, ActiveTopics, ActiveAuthors, ActiveDocuments,
            ActiveDocumentReferences
        };

    /// <inheritdoc/>
    /// <remarks>Getting.
    /// Enumerates the corpus elements of the corpus.</remarks>
    public override ElementCollection<Element> Elements =>
        new (CorpusElements.Cast<Element>());

    /// <summary>Gets the identifiers of the corpus (all empty strings for a corpus, which does not
    /// have an identifier).</summary>
    protected override IEnumerable<string> AllIdentifiers => Array.Empty<string>();

    // ------------ "Static" elements:
    /// <summary>Gets the root folder of the corpus(actual, assigned, and not null).</summary>
    /// <remarks>Getting.
    /// Returns an empty item if the property is 'null'.</remarks>
    /// <exception cref="DataValidationException">
    /// Setting the property to a value which is not listed in <see cref="AllFolders"/>.</exception>
    public Folder RootFolder
    {
        get => m_foRoot;
        private set
        {
            Validation.ValidatePropertyItem(nameof(RootFolder), value, false, AllFolders);
            m_foRoot = value;
        }
    }

    // ------------ "Static" lists:
    /// <summary>Gets all folders in <see cref="AllFolders"/> that are active.</summary>
    public CorpusElementCollection<Folder> ActiveFolders
    {
        get
        {
            // With no filter or collection, the live AllFolders collection is returned, not a
            // copy.
            if (!IsFilterOrCollectionActive) return AllFolders;

            // Descendants are computed once per folder here, not once per document. The check
            // below would otherwise walk the folder tree for every pair.
            Dictionary<Folder, IEnumerable<Folder>> dicDesc = 
                AllFolders.ToDictionary(fo => fo, fo => fo.GetDescendants());

            CorpusElementCollection<Document> docsActive = ActiveDocuments;

            // A folder is active if an active document lies in it or in any of its descendants.
            // Ancestors of active folders therefore stay active, which keeps the tree connected.
            return new CorpusElementCollection<Folder>
                (AllFolders.Where(fo => docsActive.Any(doc => doc.Folder == fo
                                                              || dicDesc[fo].Any(foDesc => doc.Folder
                                                                                           == foDesc))));
        }
    }

    /// <summary>Gets all labels in <see cref="AllLabels"/> that are active.</summary>
    public CorpusElementCollection<Label> ActiveLabels
    {
        get
        {
            if (!IsFilterOrCollectionActive) return AllLabels;
            CorpusElementCollection<Document> docsActive = ActiveDocuments;
            return new CorpusElementCollection<Label>
                (AllLabels.Where(la => la.AllDocuments.Any(doc => docsActive.Contains(doc))));
        }
    }

    /// <summary>Gets all topics in <see cref="AllTopics"/> that are active.</summary>
    public CorpusElementCollection<Topic> ActiveTopics
    {
        get
        {
            if (!IsFilterOrCollectionActive) return AllTopics;

            Dictionary<Topic, IEnumerable<Topic>> dicDesc = 
                AllTopics.ToDictionary(to => to, to => to.GetDescendants());
            CorpusElementCollection<Document> docsActive = ActiveDocuments;

            // Topics follow the same rule as folders: active if they or any descendant topic has
            // an active document.
            return new CorpusElementCollection<Topic>
                (AllTopics.Where(to => to.AllDocuments.Any(doc => docsActive.Contains(doc))
                                       || dicDesc[to].Any(toDesc => toDesc.AllDocuments.Any
                                                                       (doc => docsActive.Contains(doc)))));
        }
    }

    /// <summary>Gets all root topics in <see cref="AllTopics"/>.</summary>
    public CorpusElementCollection<Topic> AllRootTopics =>
        new CorpusElementCollection<Topic>(AllTopics.Where(to => to.IsRoot));

    /// <summary>Gets all topics in <see cref="AllRootTopics"/> that are active.</summary>
    public CorpusElementCollection<Topic> ActiveRootTopics =>
        new CorpusElementCollection<Topic>(ActiveTopics.Where(to => to.IsRoot));


    /// <summary>Gets all authors in <see cref="AllAuthors"/> that are active.</summary>
    public CorpusElementCollection<Author> ActiveAuthors
    {
        get
        {
            if (!IsFilterOrCollectionActive) return AllAuthors;
            CorpusElementCollection<Document> docsActive = ActiveDocuments;
            return new CorpusElementCollection<Author>(AllAuthors.Where
                                                           (au => au.AllDocuments.Any(doc => docsActive.Contains(doc))));
        }
    }

    /// <summary>Gets all documents in <see cref="AllDocuments"/> that are active.</summary>
    public CorpusElementCollection<Document> ActiveDocuments
    {
        get
        {
            // The active document set is cached. Every change to the filter, the collection or the
            // document list must reset m_docsActive to null, or stale documents are returned.
            if (m_docsActive != null) return m_docsActive;
            // An active collection takes precedence over an active filter. For a smart collection,
            // ActiveFilter holds a clone of its filter, but documents still come from the
            // collection.
            if (ActiveCollection != null)
            {
                m_docsActive = ActiveCollection.Documents;
            }
            else if (ActiveFilter != null)
            {
                m_docsActive = new CorpusElementCollection<Document>();
                foreach (Document doc in AllDocuments)
                    if (ActiveFilter.Check(doc)) m_docsActive.Add(doc);
            }
            else
                m_docsActive = AllDocuments;
            return m_docsActive;
        }
    }

    /// <summary>Gets all files of the documents in <see cref="AllDocuments"/>.</summary>
    public IEnumerable<DocumentFile> AllFiles => AllDocuments.SelectMany(doc => doc.Files);
    /// <summary>Gets all files of the documents in <see cref="ActiveDocuments"/>.</summary>
    public IEnumerable<DocumentFile> ActiveFiles => ActiveDocuments.SelectMany(doc => doc.Files);

    /// <summary>Gets all assigned source files of the documents in <see cref="AllDocuments"/>.
    /// </summary>
    public IEnumerable<DocumentFile> AllSourceFiles => 
        AllDocuments.Select(doc => doc.SourceFile).Where(docfi => docfi != null)!;

    /// <summary>Gets all assigned source files of the documents in <see cref="ActiveDocuments"/>.
    /// </summary>
    public IEnumerable<DocumentFile> ActiveSourceFiles =>
        ActiveDocuments.Select(doc => doc.SourceFile).Where(docfi => docfi != null)!;

    /// <summary>Gets all assigned text files of the documents in <see cref="AllDocuments"/>.
    /// </summary>
    public IEnumerable<DocumentFile> AllTextFiles => 
        AllDocuments.Select(doc => doc.TextFile).Where(docfi => docfi != null)!;

    /// <summary>Gets all assigned text files of the documents in <see cref="ActiveDocuments"/>.
    /// </summary>
    public IEnumerable<DocumentFile> ActiveTextFiles =>
        ActiveDocuments.Select(doc => doc.TextFile).Where(docfi => docfi != null)!;

    /// <summary>Gets all assigned context files of the documents in <see cref="AllDocuments"/>.
    /// </summary>
    public IEnumerable<DocumentFile> AllContextFiles =>
        AllDocuments.Select(doc => doc.ContextFile).Where(docfi => docfi != null)!;

    /// <summary>Gets all assigned context files of the documents in <see cref="ActiveDocuments"/>.
    /// </summary>
    public IEnumerable<DocumentFile> ActiveContextFiles =>
        ActiveDocuments.Select(doc => doc.ContextFile).Where(docfi => docfi != null)!;

    /// <summary>Gets all assigned ontology files of the documents in <see cref="AllDocuments"/>.
    /// </summary>
    public IEnumerable<DocumentFile> AllOntologyFiles =>
        AllDocuments.Select(doc => doc.OntologyFile).Where(docfi => docfi != null)!;

    /// <summary>Gets all assigned ontology files of the documents in
    /// <see cref="ActiveDocuments"/>.</summary>
    public IEnumerable<DocumentFile> ActiveOntologyFiles =>
        ActiveDocuments.Select(doc => doc.OntologyFile).Where(docfi => docfi != null)!;

    /// <summary>Gets all assigned argumentation model files of the documents in
    /// <see cref="AllDocuments"/>.</summary>
    public IEnumerable<DocumentFile> AllArgumentationModelFiles =>
        AllDocuments.Select(doc => doc.ArgumentationModelFile).Where(docfi => docfi != null)!;

    /// <summary>Gets all assigned argumentation model files of the documents in
    /// <see cref="ActiveDocuments"/>.</summary>
    public IEnumerable<DocumentFile> ActiveArgumentationModelFiles =>
        ActiveDocuments.Select(doc => doc.ArgumentationModelFile).Where(docfi => docfi != null)!;

    /// <summary>Gets all assigned agency model files of the documents in
    /// <see cref="ActiveDocuments"/>.</summary>
    public IEnumerable<DocumentFile> ActiveAgencyModelFiles =>
        ActiveDocuments.Select(doc => doc.AgencyModelFile).Where(docfi => docfi != null)!;


    /// <summary>Gets all document references of the documents in <see cref="AllDocuments"/>.
    /// </summary>
    public CorpusElementCollection<DocumentReference> AllDocumentReferences =>
        new(AllDocuments.SelectMany(doc => doc.AllOutgoingDocumentReferences));

    /// <summary>Gets all document references of the documents in <see cref="ActiveDocuments"/>.
    /// </summary>
    public CorpusElementCollection<DocumentReference> ActiveDocumentReferences
    {
        get
        {
            if (!IsFilterOrCollectionActive) return AllDocumentReferences;
            CorpusElementCollection<Document> docsActive = ActiveDocuments;
            return new CorpusElementCollection<DocumentReference>
                (AllDocumentReferences.Where(dref => docsActive.Contains(dref.OwnerDocument)
                                                     && docsActive.Contains(dref.TargetDocument)));
        }
    }

    /// <summary>Gets the filter which determines the subset of documents that is currently active.
    /// </summary>
    public Filter? ActiveFilter { get; private set; }

    /// <summary>Gets the collection which determines the subset of documents that is currently
    /// active.</summary>
    public Collection? ActiveCollection { get; private set; }

    /// <summary>Gets all persistent collections (actual, assigned, unique, and not null).</summary>
    public IEnumerable<Collection> PersistentCollections =>
        new List<Collection>(ManualCollections).Concat(SmartCollections).Concat(RandomCollections);

    /// <summary>Gets all collections (actual, assigned, unique, and not null).</summary>
    public CorpusItemCollection<Collection> Collections =>
        new()
        {
            ManualCollections, SmartCollections, RandomCollections, VolatileCollections
        };

    // ------------ Methods specific to this class:

    /// <summary>Returns all sub directories of the corpus base directory.</summary>
    public IEnumerable<string> EnumerateSubDirectories() =>
        BaseDirectoryInfo.EnumerateDirectories("*", SearchOption.AllDirectories)
                         .Select(di => GetRelativeSubFolderPath(di.FullName));

    /// <summary>Propagates the embedded team of the corpus to the managed elements of the corpus.
    /// </summary>
    /// <param name="bIncludeDatasets">Determines if embedded semantic datasets are to be included.
    /// </param>
    /// <param name="bRecurseDatasets">
    /// Determines if elemens in embedded semantic datasets are to be included.</param>
    /// <param name="bIncludeTopics">Determines if topics are to be included.</param>
    /// <param name="bRecurseSubTopics">Determines if subtopics are to be included.</param>
    /// <param name="bIncludeDocuments">Determines if documents are to be included.</param>
    /// <returns>The generated messages.</returns>
    public IReadOnlyList<Message> PropagateEmbeddedTeam(bool bIncludeDatasets,
                                                        bool bRecurseDatasets,
                                                        bool bIncludeTopics,
                                                        bool bRecurseSubTopics,
                                                        bool bIncludeDocuments)
    {
        int? iLogRequestID =
            Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportPropagate", nameof(Corpus),
                                                       nameof(PropagateEmbeddedTeam), Session.Identifier,
                                                       $"{nameof(bIncludeDatasets)} = {bIncludeDatasets}, {nameof(bRecurseDatasets)} = {bRecurseDatasets}, {nameof(bIncludeTopics)} = {bIncludeTopics}, {nameof(bRecurseSubTopics)} = {bRecurseSubTopics}, {nameof(bIncludeDocuments)} = {bIncludeDocuments}");
        Globals.Logger?.IncreaseNestingLevel();

        List<Message> msgs = new();

        // Only datasets that exist receive the team. Each is merged into rather than replaced.
        if (bIncludeDatasets)
        {
            if (EmbeddedContext != null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation
                    ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam),
                     Session.Identifier, "Propagating team to context", iLogRequestID);
                msgs.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedContext.EmbeddedTeam));
            }

            if (EmbeddedOntology != null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation
                    ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam),
                     Session.Identifier, "Propagating team to ontology", iLogRequestID);
                msgs.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedOntology.EmbeddedTeam));
                if (bRecurseDatasets) msgs.AddRange(EmbeddedOntology.PropagateEmbeddedTeam());
            }

            if (EmbeddedQuestionSet != null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation
                    ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam),
                     Session.Identifier, "Propagating team to question set", iLogRequestID);
                msgs.AddRange
                    (TeamCopier.Merge(EmbeddedTeam, EmbeddedQuestionSet.EmbeddedTeam));
                if (bRecurseDatasets) msgs.AddRange(EmbeddedQuestionSet.PropagateEmbeddedTeam());
            }

            // No embedded team for argumentation models and agency models, because documents belong
            // to the corpus.
        }

        if (bIncludeTopics)
        {
            Globals.Logger?.MayLogTaggedMessageInformation
                ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam),
                 Session.Identifier, "Propagating team to active root topics", iLogRequestID);
            // Root topics are processed in parallel. The message list is shared, so every AddRange
            // is locked, and the message order varies from run to run.
            Parallel.ForEach(ActiveRootTopics, to =>
            {
                IReadOnlyList<Message> msgsToDesc =
                                   to.PropagateTeam
                                       (EmbeddedTeam, bIncludeDatasets, bRecurseDatasets, true,
                                        bRecurseSubTopics, bIncludeDocuments);
                lock (msgs) msgs.AddRange(msgsToDesc);
            });
        }

        if (bIncludeDocuments)
        {
            Globals.Logger?.MayLogTaggedMessageInformation
                ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam),
                 Session.Identifier, "Propagating team to active documents", iLogRequestID);
            // Documents run in parallel with the same locking. Message order is not deterministic.
            Parallel.ForEach(ActiveDocuments, doc =>
            {
                IReadOnlyList<Message> msgsDoc = doc.PropagateTeam(EmbeddedTeam, bRecurseDatasets);
                lock (msgs) msgs.AddRange(msgsDoc);
            });
        }

        Globals.Logger?.DecreaseNestingLevel();
        Globals.Logger?.MayLogTaggedMessageSuccess
            ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedTeam),
             Session.Identifier, string.Empty, iLogRequestID);

        return msgs;
    }

    /// <summary>Creates an embedded context which is owned by the corpus.</summary>
    /// <param name="cdcm">Determines how context items should be handled.</param>
    /// <returns>The created context.</returns>
    /// <exception cref="InvalidOperationException">
    /// An unknown value was used for <paramref name="cdcm"/>.
    /// </exception>
    public Context CreateEmbeddedContext(CreateDatasetOfCorpusMode cdcm)
    {
        Context cx = 
            new($"Context for {Name}".TruncateText(128, true), Session.UserName, 
                new EmbeddedDatasetOwnerInfo(this));

        switch (cdcm)
        {
            // After merging, control jumps to the Blank case so that every mode assigns and
            // returns the same new context.
            case CreateDatasetOfCorpusMode.MergeFromRootTopics:
                // Only active root topics with a context contribute.
                foreach (Topic topic in ActiveRootTopics.Where(to => to.EmbeddedContext != null))
                    ContextCopier.Merge(topic.EmbeddedContext!, cx);
                goto case CreateDatasetOfCorpusMode.Blank;
            case CreateDatasetOfCorpusMode.MergeFromDocuments:
                // Only active documents with a context file contribute. Each context is loaded
                // from its file.
                foreach (Document doc in ActiveDocuments.Where(doc => doc.ContextFile is not null))
                    ContextCopier.Merge(doc.GetContext()!, cx);
                goto case CreateDatasetOfCorpusMode.Blank;
            case CreateDatasetOfCorpusMode.Blank:
                EmbeddedContext = cx;
                return cx;
            default:
                throw new InvalidOperationException
                    ($"Unknown create dataset of corpus mode '{cdcm}'.");
        }
    }

    /// <summary>Propagates the embedded context of the corpus to the managed elements of the
    /// corpus.</summary>
    /// <param name="bIncludeDatasets">Determines if embedded semantic datasets of the corpus are to
    /// be included.</param>
    /// <param name="bIncludeDocumentDatasets">
    /// Determines if embedded semantic datasets of documents are to be updated.</param>
    /// <param name="bRecurseDatasets">
    /// Determines if elements in embedded semantic datasets are to be included.</param>
    /// <param name="bIncludeTopics">Determines if topics are to be included.</param>
    /// <param name="bRecurseSubTopics">Determines if topics are to be included.</param>
    /// <param name="bIncludeDocuments">Determines if documents are to be included.</param>
    /// <returns>The generated messages.</returns>
    /// <remarks>Subtopic and document updates will always use the item themselves.
    /// Hence we cannot avoid the embedded context.</remarks>
    public IReadOnlyList<Message> PropagateEmbeddedContext(bool bIncludeDatasets,
                                                           bool bIncludeDocumentDatasets,
                                                           bool bRecurseDatasets,
                                                           bool bIncludeTopics,
                                                           bool bRecurseSubTopics,
                                                           bool bIncludeDocuments)
    {
        int? iLogRequestID =
            Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportPropagate", nameof(Corpus),
                                                       nameof(PropagateEmbeddedContext), Session.Identifier,
                                                       $"{nameof(bIncludeDatasets)} = {bIncludeDatasets}, {nameof(bRecurseDatasets)} = {bRecurseDatasets}, {nameof(bIncludeTopics)} = {bIncludeTopics}, {nameof(bRecurseSubTopics)} = {bRecurseSubTopics}, {nameof(bIncludeDocuments)} = {bIncludeDocuments}");
        Globals.Logger?.IncreaseNestingLevel();

        List<Message> msgs = new();

        // Without an embedded context there is nothing to propagate. The logger nesting is closed
        // here because the normal end is skipped.
        if (EmbeddedContext == null)
        {
            Globals.Logger?.MayLogTaggedMessageSuccess
                ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext),
                 Session.Identifier, "No embedded context", iLogRequestID);
            Globals.Logger?.DecreaseNestingLevel();
            return msgs;
        }

        if (bIncludeDatasets)
        {
            if (EmbeddedOntology != null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation
                    ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext),
                     Session.Identifier, "Propagating context to ontology", iLogRequestID);
                // A missing ontology context is created first so the merge always has a target.
                if (EmbeddedOntology.EmbeddedContext == null)
                    EmbeddedOntology.CreateEmbeddedContext();
                msgs.AddRange(ContextCopier.Merge
                                  (EmbeddedContext, EmbeddedOntology.EmbeddedContext));
            }

            if (EmbeddedQuestionSet != null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation
                    ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext),
                     Session.Identifier, "Propagating context to question set", iLogRequestID);
                if (EmbeddedQuestionSet.EmbeddedContext == null)
                    EmbeddedQuestionSet.CreateEmbeddedContext();
                msgs.AddRange(ContextCopier.Merge
                                  (EmbeddedContext,
                                   EmbeddedQuestionSet.EmbeddedContext));
            }

            if (bIncludeDocumentDatasets)
            {
                Globals.Logger?.MayLogTaggedMessageInformation
                    ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext), 
                     Session.Identifier,
                     "Propagating context to datasets of active documents", 
                     iLogRequestID);
                Parallel.ForEach(ActiveDocuments, doc =>
                {
                    if (doc.OntologyFile != null)
                    {
                        // Each document dataset is loaded, updated and written back with its
                        // setter. The changes do not persist without that setter.
                        Ontology on = doc.GetOntology();
                        if (on.EmbeddedContext == null) on.CreateEmbeddedContext();
                        IReadOnlyList<Message> onMsgs = 
                            ContextCopier.Merge(EmbeddedContext, on.EmbeddedContext);
                        lock (msgs)
                            msgs.AddRange(onMsgs);
                        doc.SetOntology(on);
                    }
                    if (doc.ArgumentationModelFile != null)
                    {
                        ArgumentationModel am = doc.GetArgumentationModel();
                        if (am.EmbeddedContext == null) am.CreateEmbeddedContext();
                        IReadOnlyList<Message> amMsgs = 
                            ContextCopier.Merge(EmbeddedContext, am.EmbeddedContext);
                        lock (msgs)
                            msgs.AddRange(amMsgs);
                        if (bRecurseDatasets) am.PropagateEmbeddedContext();
                        doc.SetArgumentationModel(am);
                    }
                    if (doc.AgencyModelFile != null)
                    {
                        AgencyModel ag = doc.GetAgencyModel();
                        if (ag.EmbeddedContext == null)
                            ag.CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.CopyFromCorpus);
                        IReadOnlyList<Message> agMsgs =
                                               ContextCopier.Merge(EmbeddedContext,
                                                                    ag.EmbeddedContext);
                        lock (msgs)
                            msgs.AddRange(agMsgs);
                        if (bRecurseDatasets) ag.PropagateEmbeddedContext(bRecurseDatasets);
                        doc.SetAgencyModel(ag);
                    }
                });
            }
        }

        if (bIncludeTopics)
        {
            Globals.Logger?.MayLogTaggedMessageInformation
                ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext), 
                 Session.Identifier,
                 "Propagating context to active root topics", 
                 iLogRequestID);
            Parallel.ForEach(ActiveRootTopics, to =>
            {
                if (to.EmbeddedContext is null)
                    to.CreateEmbeddedContext(CreateDatasetOfTopicMode.CopyFromCorpus);
                // Root topics pass bRecurseSubTopics both as their topic flag and as their
                // recursion flag, and never include their documents here.
                IReadOnlyList<Message> msgsToDesc =
                    to.PropagateEmbeddedContext(bIncludeDatasets, false, false, bRecurseSubTopics,
                                                bRecurseSubTopics, false);
                lock (msgs) msgs.AddRange(msgsToDesc);
            });
        }

        if (bIncludeDocuments)
        {
            Globals.Logger?.MayLogTaggedMessageInformation
                ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext), 
                 Session.Identifier,
                 "Propagating context to active documents", 
                 iLogRequestID);
            Parallel.ForEach(ActiveDocuments, doc =>
            {
                // A document without a context file gets a copy of the corpus context. One with a
                // context file has the corpus context merged into it.
                if (doc.ContextFile == null)
                    // No embedded context; simply copy the embedded context of the corpus.
                    doc.CreateContext(CreateDatasetOfDocumentMode.CopyFromCorpus);
                else
                {   // Merge the embedded context of the corpus to the context of the document.
                    Context cx = doc.GetContext();
                    IReadOnlyList<Message> msgsCx = ContextCopier.Merge(EmbeddedContext, cx);
                    lock (msgs)
                        msgs.AddRange(msgsCx);
                    doc.SetContext(cx);
                }
                // Recursion passes the document context on to the document's own datasets.
                if (bRecurseDatasets)
                {
                    IReadOnlyList<Message> msgsDoc = doc.PropagateContext(true);
                    lock (msgs)
                        msgs.AddRange(msgsDoc);
                }
            });
        }

        Globals.Logger?.DecreaseNestingLevel();
        Globals.Logger?.MayLogTaggedMessageSuccess
            ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedContext),
             Session.Identifier, string.Empty, iLogRequestID);

        return msgs;
    }

    /// <summary>Deletes the embedded context of the corpus and disconnects subtopics and
    /// documents.</summary>
    public void DeleteEmbeddedContext()
    {
        // All topic theme links and author agent links are cleared first, because they refer into
        // the context being dropped.
        AllTopics.ForEach(to => to.LinkedTheme = null);
        AllAuthors.ForEach(au => au.ClearLinkedAgents());
        EmbeddedContext = null;
    }

    /// <summary>Creates an embedded ontology which is owned by the corpus.</summary>
    /// <returns>The created ontology.</returns>
    /// <remarks>An embedded team for the ontology is already created by its constructor.</remarks>
    public Ontology CreateEmbeddedOntology(CreateDatasetOfCorpusMode cdcm)
    {
        Ontology on = 
            new($"Ontology for {Name}".TruncateText(128, true), Session.UserName, 
                new EmbeddedDatasetOwnerInfo(this));
        switch (cdcm)
        {
            case CreateDatasetOfCorpusMode.MergeFromRootTopics:
                foreach (Topic topic in
                         ActiveRootTopics.Where(to => to.EmbeddedOntology is not null))
                    OntologyCopier.Merge(topic.EmbeddedOntology!, on, false);
                goto case CreateDatasetOfCorpusMode.Blank;
            case CreateDatasetOfCorpusMode.MergeFromDocuments:
                foreach (Document doc in 
                         ActiveDocuments.Where(doc => doc.OntologyFile is not null))
                    OntologyCopier.Merge(doc.GetOntology(), on, false);
                goto case CreateDatasetOfCorpusMode.Blank;
            case CreateDatasetOfCorpusMode.Blank:
                EmbeddedOntology = on;
                return on;
            default:
                throw new InvalidOperationException
                    ($"Unknown create dataset of corpus mode '{cdcm}'.");
        }
    }

    /// <summary>Propagates the embedded ontology of the corpus to the managed elements of the
    /// corpus.</summary>
    /// <param name="bIncludeDocumentDatasets">
    /// Determines if embedded argumentation models and agency models of documents are to be
    /// updated.</param>
    /// <param name="bRecurseDatasets">
    /// Determines if elemens in argumentation models and agency models of documents are to be
    /// included.</param>
    /// <param name="bIncludeTopics">Determines if topics are to be included.</param>
    /// <param name="bRecurseSubTopics">Determines if topics are to be included.</param>
    /// <param name="bIncludeDocuments">Determines if documents are to be included.</param>
    /// <returns>The generated messages.</returns>
    public IReadOnlyList<Message> PropagateEmbeddedOntology(bool bIncludeDocumentDatasets, 
                                                            bool bRecurseDatasets, 
                                                            bool bIncludeTopics, 
                                                            bool bRecurseSubTopics, 
                                                            bool bIncludeDocuments)
    {
        int? iLogRequestID =
            Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportPropagate", nameof(Corpus),
                                                       nameof(PropagateEmbeddedOntology), Session.Identifier,
                                                       $"{nameof(bRecurseDatasets)} = {bRecurseDatasets}, {nameof(bIncludeTopics)} = {bIncludeTopics}, {nameof(bRecurseSubTopics)} = {bRecurseSubTopics}, {nameof(bIncludeDocuments)} = {bIncludeDocuments}");
        Globals.Logger?.IncreaseNestingLevel();

        List<Message> msgs = new();

        // Nothing is propagated without an embedded ontology. The logger nesting is closed before
        // the early return.
        if (EmbeddedOntology == null)
        {
            Globals.Logger?.MayLogTaggedMessageSuccess
                ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedOntology),
                 Session.Identifier, "No embedded ontology", iLogRequestID);
            Globals.Logger?.DecreaseNestingLevel();
            return msgs;
        }

        if (bIncludeDocumentDatasets)
        {
            Globals.Logger?.MayLogTaggedMessageInformation
                ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedOntology),
                 Session.Identifier, "Propagating ontology to datasets of active documents",
                 iLogRequestID);
            Parallel.ForEach(ActiveDocuments, doc =>
            {
                if (doc.ArgumentationModelFile != null)
                {
                    ArgumentationModel arg = doc.GetArgumentationModel();
                    // A missing embedded ontology is created so the merge has a target. The merge
                    // uses true here, while topic and document ontologies use false.
                    if (arg.EmbeddedOntology == null) arg.CreateEmbeddedOntology();
                    IReadOnlyList<Message> argMsgs = 
                        OntologyCopier.Merge(EmbeddedOntology, arg.EmbeddedOntology, true);
                    lock (msgs)
                        msgs.AddRange(argMsgs);
                    doc.SetArgumentationModel(arg);
                }
                if (doc.AgencyModelFile != null)
                {
                    AgencyModel arg = doc.GetAgencyModel();
                    if (arg.EmbeddedOntology == null) arg.CreateEmbeddedOntology();
                    IReadOnlyList<Message> argMsgs = 
                        OntologyCopier.Merge(EmbeddedOntology, arg.EmbeddedOntology, true);
                    lock (msgs)
                        msgs.AddRange(argMsgs);
                    if (bRecurseDatasets) arg.PropagateEmbeddedOntology();
                    doc.SetAgencyModel(arg);
                }
            });
        }

        if (bIncludeTopics)
        {
            Globals.Logger?.MayLogTaggedMessageInformation
                ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedOntology),
                 Session.Identifier, "Propagating ontology to active root topics", iLogRequestID);
            Parallel.ForEach(ActiveRootTopics, to =>
            {
                if (to.EmbeddedOntology is null)
                    to.CreateEmbeddedOntology(CreateDatasetOfTopicMode.CopyFromCorpus, false);
                IReadOnlyList<Message> msgsToDesc = 
                    to.PropagateEmbeddedOntology(false, false, bRecurseSubTopics, bRecurseSubTopics, false);
                lock (msgs) msgs.AddRange(msgsToDesc);
            });
        }

        if (bIncludeDocuments)
        {
            Globals.Logger?.MayLogTaggedMessageInformation
                ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedOntology),
                 Session.Identifier, "Propagating ontology to active documents", iLogRequestID);
            Parallel.ForEach(ActiveDocuments, doc =>
            {
                // A document without an ontology file gets a copy of the corpus ontology. One with
                // a file has the corpus ontology merged in.
                if (doc.OntologyFile == null)
                    doc.CreateOntology(CreateDatasetOfDocumentMode.CopyFromCorpus);
                else
                {   
                    Ontology on = doc.GetOntology();
                    IReadOnlyList<Message> onMsgs = OntologyCopier.Merge(EmbeddedOntology, on, false);
                    lock (msgs)
                        msgs.AddRange(onMsgs);
                    doc.SetOntology(on);
                }
                if (bRecurseDatasets)
                {
                    IReadOnlyList<Message> msgsDoc = doc.PropagateOntology(true);
                    lock (msgs)
                        msgs.AddRange(msgsDoc);
                }
            });
        }

        Globals.Logger?.DecreaseNestingLevel();
        Globals.Logger?.MayLogTaggedMessageSuccess
            ("Dataset_ReportPropagate", nameof(Corpus), nameof(PropagateEmbeddedOntology),
             Session.Identifier, string.Empty, iLogRequestID);

        return msgs;
    }

    /// <summary>Deletes the embedded ontology of the corpus and disconnects subtopics and
    /// documents.</summary>
    public void DeleteEmbeddedOntology() => EmbeddedOntology = null;

    /// <summary>Creates an embedded question set which is owned by the corpus.</summary>
    /// <returns>The created question set.</returns>
    /// <remarks>An embedded team for the question set is already created by its constructor.
    /// </remarks>
    public QuestionSet CreateEmbeddedQuestionSet(CreateDatasetOfCorpusMode cdcm)
    {
        QuestionSet qs = new($"Question set for {Name}".TruncateText(128, true), Session.UserName, 
                             new EmbeddedDatasetOwnerInfo(this));

        switch (cdcm)
        {
            case CreateDatasetOfCorpusMode.MergeFromRootTopics:
                foreach (Topic topic in 
                         ActiveRootTopics.Where(to => to.EmbeddedQuestionSet is not null))
                    QuestionSetCopier.Merge(topic.EmbeddedQuestionSet!, qs);
                goto case CreateDatasetOfCorpusMode.Blank;
            case CreateDatasetOfCorpusMode.MergeFromDocuments:
                // Question sets are merged from the agency models of active documents, since
                // documents hold question sets only inside those models.
                foreach (Document doc in 
                         ActiveDocuments.Where(doc => doc.AgencyModelFile is not null))
                    QuestionSetCopier.Merge(doc.GetAgencyModel().EmbeddedQuestionSet!, qs);
                goto case CreateDatasetOfCorpusMode.Blank;
            case CreateDatasetOfCorpusMode.Blank:
                EmbeddedQuestionSet = qs;
                return qs;
            default:
                throw new InvalidOperationException
                    ($"Unknown create dataset of corpus mode '{cdcm}'.");
        }
    }

    /// <summary>Propagates the embedded question set of the corpus to the managed elements of the
    /// corpus.</summary>
    /// <param name="bIncludeDocumentDatasets">Determines if embedded agency models are to be
    /// included.</param>
    /// <param name="bRecurseDatasets">Determines if elements of domain datasetsf are to be
    /// included.</param>
    /// <param name="bIncludeTopics">Determines if topics are to be included.</param>
    /// <param name="bRecurseSubTopics">Determines if topics are to be included.</param>
    /// <param name="bIncludeDocuments">Determines if documents are to be included.</param>
    /// <returns>The generated messages.</returns>
    public IReadOnlyList<Message> PropagateEmbeddedQuestionSet(bool bIncludeDocumentDatasets, 
                                                            bool bRecurseDatasets, 
                                                            bool bIncludeTopics, 
                                                            bool bRecurseSubTopics, 
                                                            bool bIncludeDocuments)
    {
        int? iLogRequestID =
            Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportPropagate", nameof(Corpus),
                                                       nameof(PropagateEmbeddedQuestionSet), 
                                                       Session.Identifier,
                                                       $"{nameof(bRecurseDatasets)} = {bRecurseDatasets}, {nameof(bIncludeTopics)} = {bIncludeTopics}, {nameof(bRecurseSubTopics)} = {bRecurseSubTopics}, {nameof(bIncludeDocuments)} = {bIncludeDocuments}");
        Globals.Logger?.IncreaseNestingLevel();

        List<Message> msgs = new();

        // Nothing is propagated without an embedded question set. The logger nesting is closed
        // before the early return.
        if (EmbeddedQuestionSet == null)
        {
            Globals.Logger?.MayLogTaggedMessageSuccess
                ("Dataset_ReportPropagate", nameof(Corpus), 
                 nameof(PropagateEmbeddedQuestionSet), Session.Identifier, "No embedded question set", 
                 iLogRequestID);
            Globals.Logger?.DecreaseNestingLevel();
            return msgs;
        }

        if (bIncludeDocumentDatasets)
        {
            Globals.Logger?.MayLogTaggedMessageInformation
                ("Dataset_ReportPropagate", nameof(Corpus), 
                 nameof(PropagateEmbeddedQuestionSet), Session.Identifier, 
                 "Propagating question set to datasets of active documents", iLogRequestID);
            Parallel.ForEach(ActiveDocuments, doc =>
            {
                if (doc.AgencyModelFile != null)
                {
                    AgencyModel arg = doc.GetAgencyModel();
                    IReadOnlyList<Message> argMsgs = 
                        QuestionSetCopier.Merge(EmbeddedQuestionSet,
                                                arg.EmbeddedQuestionSet);
                    lock (msgs)
                        msgs.AddRange(argMsgs);
                    doc.SetAgencyModel(arg);
                }
            });
        }

        if (bIncludeTopics)
        {
            Globals.Logger?.MayLogTaggedMessageInformation
                ("Dataset_ReportPropagate", nameof(Corpus), 
                 nameof(PropagateEmbeddedQuestionSet), Session.Identifier, 
                 "Propagating question set to active root topics", iLogRequestID);
            Parallel.ForEach(ActiveRootTopics, to =>
            {
                if (to.EmbeddedQuestionSet is null)
                    to.CreateEmbeddedQuestionSet(CreateDatasetOfTopicMode.CopyFromCorpus);
                IReadOnlyList<Message> msgsToDesc = 
                    to.PropagateEmbeddedQuestionSet(false, false, bRecurseSubTopics, bRecurseSubTopics, false);
                lock (msgs) msgs.AddRange(msgsToDesc);
            });
        }

        if (bIncludeDocuments)
        {
            Globals.Logger?.MayLogTaggedMessageInformation
                ("Dataset_ReportPropagate", nameof(Corpus), 
                 nameof(PropagateEmbeddedQuestionSet), Session.Identifier, 
                 "Propagating question set to active documents", iLogRequestID);
            Parallel.ForEach(ActiveDocuments, doc =>
            {
                // Every active document gets an agency model if it lacks one, so each ends up
                // holding the corpus question set.
                if (doc.AgencyModelFile == null) doc.CreateAgencyModel();
                AgencyModel ag = doc.GetAgencyModel();
                IReadOnlyList<Message> agMsgs = 
                    QuestionSetCopier.Merge(EmbeddedQuestionSet, ag.EmbeddedQuestionSet);
                lock (msgs)
                    msgs.AddRange(agMsgs);
                doc.SetAgencyModel(ag);
            });
        }

        Globals.Logger?.DecreaseNestingLevel();
        Globals.Logger?.MayLogTaggedMessageSuccess
            ("Dataset_ReportPropagate", nameof(Corpus), 
             nameof(PropagateEmbeddedQuestionSet), Session.Identifier, 
             string.Empty, iLogRequestID);

        return msgs;
    }

    /// <summary>Deletes the embedded question set of the corpus and disconnects subtopics and
    /// documents.</summary>
    public void DeleteEmbeddedQuestionSet() => EmbeddedQuestionSet = null;

    /// <summary>Finds an option list.</summary>
    /// <param name="strName">A name.</param>
    /// <returns>The found option list, or null if 'strName' is empty or no option list was found.
    /// </returns>
    public OptionList? FindOptionList(string strName) => base.FindOptionList(strName);

    /// <summary>Sets all option lists to their default definition.</summary>
    public void ResetAllOptionListsToDefault()
    {
        ResetCountriesOptionListToDefault();
        ResetDocumentKindsOptionListToDefault();
        ResetDocumentReferenceKindsOptionListToDefault();
        ResetGendersOptionListToDefault();
    }

    /// <summary>Sets the countries option list to its default definition.</summary>
    public void ResetCountriesOptionListToDefault()
    {
        // Each reset empties the list first, so calling it twice leaves the same items.
        CountriesOptionList.DeleteAllItems();
        CountriesOptionList.AddNewItem("Spain");
    }

    /// <summary>Sets the document kinds option list to its default definition.</summary>
    public void ResetDocumentKindsOptionListToDefault()
    {
        DocumentKindsOptionList.DeleteAllItems();
    }

    /// <summary>Sets the document references kind option list to its default definition.</summary>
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

    /// <summary>Sets the genders option list to its default definition.</summary>
    public void ResetGendersOptionListToDefault()
    {
        GendersOptionList.DeleteAllItems();
        GendersOptionList.AddNewItem("Female");
        GendersOptionList.AddNewItem("Male");
    }

    /// <summary>Finds a corpus element which should be of a known type.</summary>
    /// <param name="strName">A name (not necessarily unique).</param>
    /// <returns>The folder, label, topic, author, or document if this is unique,
    /// or else null.</returns>
    public CorpusElement? FindCorpusElement(string strName)
    {
        // A null name returns null before any search.
        if (strName == null) return null;
        CorpusElement? ceFound = null;
        // Kinds are tried in a fixed order and the first hit wins. A folder and a label with the
        // same name always resolve to the folder.
        ceFound ??= FindFolder(strName);
        ceFound ??= FindLabel(strName);
        ceFound ??= FindTopic(strName);
        ceFound ??= FindAuthor(strName);
        ceFound ??= FindDocument(strName);
        return ceFound;
    }

    /// <summary>
    /// Finds a folder (actual, assigned, and not null) given its path or name in it.</summary>
    /// <param name="strPathOrName">The path or name in the parent to be found.</param>
    /// <returns>The found folder or 'null' if 'strPathOrName' is empty or no folder was found.
    /// </returns>
    public Folder? FindFolder(string strPathOrName)
    {
        CorpusElementCollection<Folder> foldersActive = ActiveFolders;
        // Matching tries the full path, then the relative path, then the bare name, all
        // case-insensitively and only among active folders. With duplicate names the first folder
        // in collection order is returned.
        Folder? foFnd = 
            foldersActive.FirstOrDefault(fo => fo.FullPath.Equals(strPathOrName, 
                                                               StringComparison.OrdinalIgnoreCase));
        foFnd ??=
            foldersActive.FirstOrDefault(fo => fo.RelativePath.Equals(strPathOrName, 
                                                                        StringComparison.OrdinalIgnoreCase));
        foFnd ??= foldersActive.FirstOrDefault(fo => fo.Name.Equals(strPathOrName, 
                                                                    StringComparison.OrdinalIgnoreCase));
        return foFnd;
    }

    /// <summary>Adds a new folder with a given name at a given parent folder (or the root folder
    /// if this is null).</summary>
    /// <param name="strName">A name for the folder (\not necessarily unique).</param>
    /// <param name="foParent">A parent folder. Null values are automatically replaced by the root
    /// folder.</param>
    /// <returns>The created folder.</returns>
    /// <exception cref="DataValidationException">
    /// If the folder name is not valid (null, empty string, or invalid characters).
    /// </exception>
    /// <remarks>No checks are done whether the name is already in use or not.</remarks>
    public Folder AddNewFolder(string strName, Folder foParent)
    {
        // A null parent means the root folder. The parent must belong to AllFolders.
        foParent ??= RootFolder;
        Validation.ValidatePropertyItem
            (nameof(foParent), foParent, true, AllFolders);
        // The new folder is added both to AllFolders and to its parent's subfolders. The Load
        // variant does the same without validating the parent or using GetNewId.
        Folder foNew = new(this, GetNewId(), strName, foParent);
        AllFolders.Add(foNew);
        foParent.SubFolders.Add(foNew);
        return foNew;
    }

    /// <summary>Adds a new folder with a given name to the root folder.</summary>
    /// <param name="strName">A name for the folder (not necessarily unique).</param>
    /// <returns>The created folder.</returns>
    /// <exception cref="DataValidationException">
    /// If the folder name is not valid (null, empty string, or invalid characters).
    /// </exception>
    /// <remarks>No checks are done whether the name is already in use or not.</remarks>
    public Folder AddNewFolder(string strName) => AddNewFolder(strName, RootFolder);

    /// <summary>Definitively loads a new folder with a given name at a given parent folder.
    /// </summary>
    /// <param name="iId">The identifier.</param>
    /// <param name="strName">A name for the folder (not necessarily unique).</param>
    /// <param name="foParent">A parent folder.</param>
    /// <returns>The created folder.</returns>
    /// <exception cref="DataValidationException">
    /// If the folder name is not valid (null, empty string, or invalid characters).
    /// </exception>
    /// <remarks>No checks are done whether the name is already in use or not.</remarks>
    internal Folder LoadFolder(int iId, string strName, Folder foParent)
    {
        // Loading takes the stored identifier and trusts the parent, so the parent must already be
        // loaded.
        Folder foNew = new(this, iId, strName, foParent);
        AllFolders.Add(foNew);
        foParent.SubFolders.Add(foNew);
        return foNew;
    }


    /// <summary>Deletes an item in <see cref="AllFolders"/> identified by its identifier.</summary>
    /// <param name="iId">The identifier.</param>
    /// <exception cref="DataValidationException">
    /// <paramref name="iId"/> is invalid.</exception>
    public void DeleteFolder(int iId)
    {
        EnsureIdExists(iId, AllFolders);
        AllFolders[iId].Delete();
    }

    /// <summary>Deletes all folders except the root folder.</summary>
    public void DeleteAllFoldersExceptRoot()
    {
        // The subfolder list is copied first, because deleting a folder changes its parent's
        // collection.
        RootFolder.SubFolders.ToList().ForEach(fo => fo.Delete());
    }

    /// <summary>Persists the folder structure of the corpus, using the current DirectoryPath of
    /// each folder.</summary>
    /// <param name="pfsop">Determines how to persist the folder structure.</param>
    public void PersistFolderStructure(PersistFolderStructureOptions pfsop = null)
    {
        pfsop ??= new PersistFolderStructureOptions();

        // Throws before anything on disk is touched if the session has no write access.
        Session.EnsureWriteAccess("Persisting the folder structure");

        // Persist the directories of the folders:
        if (pfsop.CreateNewDirectories)
            foreach (Folder fo in AllFolders)
            {
                try
                {
                    // Only missing directories are created. Existing ones are left as they are.
                    if (!fo.DirectoryInfo.Exists) fo.DirectoryInfo.Create();
                }
                catch (Exception ex)
                {
                    throw new FileSystemException
                        ($"Could not create directory '{fo.DirectoryInfo.FullName}' for folder {fo.Key}.", 
                         ex);
                }
            }

        if (pfsop.DeleteEmptyDirectories) // Delete any directories which are not mapped to folders.
        {   // Do this until no more empty folders were found and deleted in the last pass. This is
            // so that deeply nested subfolders are iteratively recognised as empty and deleted.
            bool bDeletedLast;
            // Empty directories are deleted in repeated passes until a pass deletes nothing.
            // Example: with empty nested a\b\c, the first pass deletes c, which makes b empty. A
            // later pass removes b, then a.
            do
            {
                bDeletedLast = false;
                foreach (string strPath in EnumerateSubDirectories())
                {
                    DirectoryInfo diSub = new(Path.Combine(BaseDirectory, strPath));
                    try
                    {
                        // Only directories with no files and no subdirectories are deleted, and
                        // only when no active folder matches the relative path.
                        if (!diSub.EnumerateFileSystemInfos().Any() && FindFolder(strPath) == null)
                        {
                            diSub.Delete();
                            bDeletedLast = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new FileSystemException
                            ($"Could not delete directory '{diSub.FullName}'.", ex);
                    }
                }
            }
            while (bDeletedLast);
        }
    }

    /// <summary>Finds an active corpus label given its name.</summary>
    /// <param name="strName">A name.</param>
    /// <returns>The found corpus label, or null if 'strName' is empty or the item was not found.
    /// </returns>
    public Label? FindLabel(string strName) =>
        ActiveLabels.FirstOrDefault(to => to.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));

    /// <summary>Adds a new label with a given name.</summary>
    /// <param name="strName">A name for the label (not necessarily unique).</param>
    /// <returns>The created label.</returns>
    /// <exception cref="DataValidationException">
    /// If the label name is not valid (null, empty string, or invalid characters).
    /// </exception>
    /// <remarks>No checks are done whether the name is already in use or not.</remarks>
    public Label AddNewLabel(string strName)
    {
        Label la = new Label(this, GetNewId(), strName);
        AllLabels.Add(la);
        return la;
    }

    /// <summary>Definitively loads a new label with a given name.</summary>
    /// <param name="iId">The identifier.</param>
    /// <param name="strName">A name for the label (not necessarily unique).</param>
    /// <returns>The created label.</returns>
    /// <exception cref="DataValidationException">
    /// If the label name is not valid (null, empty string, or invalid characters).
    /// </exception>
    /// <remarks>No checks are done whether the name is already in use or not.</remarks>
    internal Label LoadLabel(int iId, string strName)
    {
        Label la = new Label(this, iId, strName);
        AllLabels.Add(la);
        return la;
    }

    /// <summary>Deletes an item in <see cref="AllLabels"/> identified by its identifier.</summary>
    /// <param name="iId">The identifier.</param>
    /// <exception cref="DataValidationException">
    /// <paramref name="iId"/> is invalid.</exception>
    public void DeleteLabel(int iId)
    {
        EnsureIdExists(iId, AllLabels);
        AllLabels[iId].Delete();
    }

    /// <summary>Deletes all labels.</summary>
    public void DeleteAllLabels() => AllLabels.ToList().ForEach(la => la.Delete());

    /// <summary>
    /// Finds a topic (actual, assigned, and not null) given its full name or simple name.
    /// </summary>
    /// <param name="strNameOrFullName">A full or simple name.</param>
    /// <returns>A topic or null if 'strNameOrFullName' is empty or no topic was found.</returns>
    public Topic? FindTopic(string strNameOrFullName)
    {
        CorpusElementCollection<Topic> topActive = ActiveTopics;
        // A simple-name match is preferred over a full-name match, even if another topic's full
        // name matches exactly.
        Topic? topFnd = topActive.FirstOrDefault(
            to => to.Name.Equals(strNameOrFullName, StringComparison.OrdinalIgnoreCase));
        topFnd ??= topActive.FirstOrDefault(
                    to => to.FullName.Equals(strNameOrFullName, 
                                                    StringComparison.OrdinalIgnoreCase));
        return topFnd;
    }

    /// <summary>Determines which themes are linked to some topics.</summary>
    /// <returns>A dictionary with each theme (not null) linked to some topics, and identifiers of
    /// the topics batched by theme (themes which are not linked to a topic do not appear in the
    /// dictionary).</returns>
    public IReadOnlyDictionary<Theme, IReadOnlyList<Topic>> GetTopicsByLinkedTheme() =>
        AllTopics.Where(to => to.LinkedTheme != null)
                 .GroupBy(to => to.LinkedTheme!)
                 .ToDictionary(grp => grp.Key, 
                               grp => (IReadOnlyList<Topic>)new List<Topic>(grp));

    /// <summary>Adds a new topic with a given name.</summary>
    /// <param name="strName">A name for the topic (not necessarily unique).</param>
    /// <returns>The created topic.</returns>
    public Topic AddNewTopic(string strName) => AddNewTopic(strName, null);

    /// <summary>Adds a new topic with a given name and at a given parent topic.</summary>
    /// <param name="strName">A name for the topic (not necessarily unique).</param>
    /// <param name="toParent">A parent topic or null.</param>
    /// <returns>The created topic.</returns>
    public Topic AddNewTopic(string strName, Topic? toParent)
    {
        // A null parent makes a root topic. A parent that is not null must belong to AllTopics.
        Validation.ValidatePropertyItem(nameof(toParent), toParent, true, 
                                        AllTopics);
        Topic to = new Topic(this, GetNewId(), strName);
        AllTopics.Add(to);

        to.ParentTopic = toParent;
        // Only newly added topics, authors and documents are registered for custom properties.
        // Loaded ones are not registered here.
        CustomPropertyManager.AddObject(to);
        return to;
    }

    /// <summary>Definitively loads a new topic with a given name and at a given parent topic.
    /// </summary>
    /// <param name="iId">The identifier.</param>
    /// <param name="strName">A name for the topic (not necessarily unique).</param>
    /// <param name="toParent">A parent topic or null.</param>
    /// <returns>The created topic.</returns>
    internal Topic LoadTopic(int iId, string strName, Topic? toParent)
    {
        Topic to = new Topic(this, iId, strName);
        AllTopics.Add(to);

        to.ParentTopic = toParent;
        return to;
    }

    /// <summary>Deletes an item in <see cref="AllTopics"/> identified by its identifier.</summary>
    /// <param name="iId">The identifier.</param>
    /// <exception cref="DataValidationException">
    /// <paramref name="iId"/> is invalid.</exception>
    public void DeleteTopic(int iId)
    {
        EnsureIdExists(iId, AllTopics);
        // The custom property registration is removed before the element is deleted.
        CustomPropertyManager.RemoveObject(AllTopics[iId]);
        AllTopics[iId].Delete();
    }

    /// <summary>Deletes all topics.</summary>
    public void DeleteAllTopics() => AllTopics.ToList().ForEach(to => to.Delete());


    /// <summary>
    /// Finds an author given his given name, family name, nick name, or full name.</summary>
    /// <param name="strGivenOrFamilyOrNickOrFullName">A given name, family name, nick name, or full name.</param>
    /// <remarks>Searches initially given names in <see cref="AllAuthors"/>. If 'strName' is not
    /// found then it searches family names in <see cref="AllAuthors"/>. If 'strName' is not found
    /// then it searches nicknames in <see cref="AllAuthors"/>. If 'strName' is not found then
    /// searches full names in <see cref="AllAuthors"/>. If 'strName' is not found then returns
    /// null. If the given names, family names, or nick names are ambiguous then this uses the
    /// first found.</remarks>
    /// <returns>An author or null if 'strName' is empty or no match was found.</returns>
    public Author? FindAuthor(string strGivenOrFamilyOrNickOrFullName)
    {
        CorpusElementCollection<Author> authActive = ActiveAuthors;
        // Given names are checked before family names, nicknames and full names. A given name
        // equal to another author's family name resolves to the first author.
        Author? auFnd = authActive.FirstOrDefault
            (au => au.GivenName.Equals(strGivenOrFamilyOrNickOrFullName, 
                                       StringComparison.OrdinalIgnoreCase));
        auFnd ??= authActive.FirstOrDefault
            (au => au.FamilyName.Equals(strGivenOrFamilyOrNickOrFullName, 
                                        StringComparison.OrdinalIgnoreCase));
        auFnd ??= authActive.FirstOrDefault
            (au => au.Nickname.Equals(strGivenOrFamilyOrNickOrFullName, 
                                                StringComparison.OrdinalIgnoreCase));
        auFnd ??= authActive.FirstOrDefault
            (au => au.FullName.Equals(strGivenOrFamilyOrNickOrFullName, 
                                               StringComparison.OrdinalIgnoreCase));
        return auFnd;
    }

    /// <summary>Finds an author given his given and family names.</summary>
    /// <returns>An author or null if not found.</returns>
    public Author? FindAuthor(string strGivenName, string strFamilyName) =>
        ActiveAuthors.FirstOrDefault(au => au.GivenName.Equals(strGivenName, 
                                                               StringComparison.OrdinalIgnoreCase)
                                           && au.FamilyName.Equals(strFamilyName, 
                                                                   StringComparison.OrdinalIgnoreCase));

    /// <summary>Determines which agents are linked to some authors.</summary>
    /// <returns>A dictionary with each agent (not null) linked to some authors, and identifiers of
    /// the authors batched by agent (agents which are not linked to an author do not appear in 
    /// the dictionary).</returns>
    public IReadOnlyDictionary<Agent, IReadOnlyList<Author>> GetAuthorsByLinkedAgent() =>
            AllAuthors.SelectMany(au => au.LinkedAgents.Select(ag => (ag, au)))
                      .GroupBy(tu => tu.ag!, tu => tu.au!)
                      .ToDictionary(grp => grp.Key, 
                                    grp => (IReadOnlyList<Author>)new List<Author>(grp));

    /// <summary>Adds a new author with a given full name.</summary>
    /// <param name="strFullName">
    /// A full name (using last name first, and comma separated, if necessary).</param>
    /// <returns>The created author or null if 'strFullName' is not valid.</returns>
    public Author? AddNewAuthor(string strFullName)
    {
        var tu = Author.ParseFullName(strFullName, FullNameParseMode.Default);
        // Null is returned only when parsing yields neither name. If just one part is missing, the
        // null is passed on as it is.
        if (tu.GivenName == null && tu.FamilyName == null) return null;
        return AddNewAuthor(tu.GivenName!, tu.FamilyName!);
    }

    /// <summary>Adds a new author from given and family name.</summary>
    /// <param name="strGivenName">A given name for the author.</param>
    /// <param name="strFamilyName">A family name for the author.</param>
    /// <returns>The created author.</returns>
    /// <exception cref="DataValidationException">
    /// If the name is not valid (null, empty string, or invalid characters).
    /// </exception>
    /// <remarks>No checks are done whether the name is already in use or not.</remarks>
    public Author AddNewAuthor(string strGivenName, string strFamilyName)
    {
        Author auNew = new Author(this, GetNewId(), strGivenName, strFamilyName);
        AllAuthors.Add(auNew);
        CustomPropertyManager.AddObject(auNew);
        return auNew;
    }

    /// <summary>Definitively loads a new author with a given full name.</summary>
    /// <param name="iId">The identifier.</param>
    /// <param name="strGivenName">A given name for the author.</param>
    /// <param name="strFamilyName">A family name for the author.</param>
    /// <returns>The loaded author.</returns>
    internal Author LoadAuthor(int iId, string strGivenName, string strFamilyName)
    {
        Author auNew = new Author(this, iId, strGivenName, strFamilyName);
        AllAuthors.Add(auNew);
        return auNew;
    }


    /// <summary>Deletes an item in <see cref="AllAuthors"/> identified by its identifier.
    /// </summary>
    /// <param name="iId">The identifier.</param>
    /// <exception cref="DataValidationException">
    /// <paramref name="iId"/> is invalid.</exception>
    public void DeleteAuthor(int iId)
    {
        EnsureIdExists(iId, AllAuthors);
        CustomPropertyManager.RemoveObject(AllAuthors[iId]);
        AllAuthors[iId].Delete();
    }

    /// <summary>Deletes all authors.</summary>
    public void DeleteAllAuthors() => AllAuthors.ToList().ForEach(au => au.Delete());


    /// <summary>Finds a document (that can be added to the corpus) given its title.</summary>
    /// <param name="strTitle">A title (string may be empty).</param>
    /// <returns>The first found document (or null if no document was found).</returns>
    public Document? FindDocument(string strTitle) =>
        ActiveDocuments.FirstOrDefault
            (doc => doc.Title.Equals(strTitle, StringComparison.OrdinalIgnoreCase));

    /// <summary>Gets the unique document that contains a file with a given filename, if one
    /// exists.</summary>
    /// <param name="strFilename">A filename (this is only the filename, not a path).</param>
    /// <returns>The document or null if this filename is not used by any document.</returns>
    public Document? GetDocumentFromFile(string strFilename)
    {
        // Only the base directory is prepended. A file in a subfolder matches only if its path
        // relative to the base is passed, and only among active documents.
        string strFullFilename = Path.Combine(BaseDirectory, strFilename);
        return ActiveDocuments.FirstOrDefault
            (doc => doc.Files.Select(docfi => docfi.FullPath)
                             .Contains(strFullFilename, StringComparer.OrdinalIgnoreCase));
    }

    /// <summary>Synchronises the contents of the corpus directory with the documents that are
    /// managed.</summary>
    /// <param name="csop">Determines the corpus synchronisation options.</param>
    /// <returns>A list of exception messages (all messages are prefixed with the full path to the 
    /// file to which it refers.</returns>
    public IEnumerable<string> SyncDocuments(CorpusSyncOptions csop = null)
    {
        List<string> lstMsgs = new();

        csop ??= new CorpusSyncOptions();

        try
        {
            // LabelWith may be null. If it is set, it must be a label of this corpus. On failure
            // only the validation message is returned and nothing is synchronised.
            Validation.ValidatePropertyItem
                (nameof(CorpusSyncOptions.LabelWith), csop.LabelWith, true, AllLabels);
        }
        catch (Exception ex)
        {
            lstMsgs.Add(ex.Message);
            return lstMsgs;
        }

        // The synchronisation base is relative to the corpus base directory. A null value means
        // the whole corpus.
        DirectoryInfo diBase = 
            new DirectoryInfo(Path.Combine(BaseDirectory, csop.BaseDirectory ?? string.Empty));
        
        IEnumerable<FileInfo> lstFIs = 
            CorpusPersister.EnumerateSupportedFiles(diBase, csop.RecurseDirectories);

        // Delete documents whose files do not exist anymore:
        if (csop.DeleteNonExistentDocuments)
        {   // NOTE: The document list must be computed before deleting.
            // The list is materialised before deleting, so deleting documents cannot change the
            // sequence being enumerated. A document stays only if at least one of its files is
            // among the supported files found on disk.
            List<Document> lstDocsToDelete = AllDocuments
                .Where(doc => !lstFIs.Any(fi => doc.Files.Any(docfi => fi.FullName == docfi.FullPath)))
                .ToList();
            StartProgressReporting(lstDocsToDelete.Count);
            int iProcessed = 0;
            foreach (Document doc in lstDocsToDelete)
            {
                doc.Delete(true);
                ReportProgress(++iProcessed);
            }

            // Delete all resulting empty folders except the root folder, which may be empty:
            foreach (Folder fo in AllFolders.Where(fo => !fo.IsRoot)
                                            .OrderByDescending(fo => fo.DependencySortKey)
                                            .ToList())
                if (fo.SubFolders.Count == 0 && fo.AllDocuments.Count == 0) fo.Delete();

            EndProgressReporting();
        }
        
        if (csop.AddEmptyFolders)
        {
            foreach (DirectoryInfo di in CorpusPersister.EnumerateDirectories
                                             (diBase, csop.RecurseDirectories))
            {
                Folder foParent = FindOrCreateFolder(di.Parent!);
                // Existing subfolders are matched case-insensitively, so a directory differing
                // only in case does not create a second folder.
                if (foParent.SubFolders.Any
                        (fo => fo.Name.Equals(di.Name, StringComparison.CurrentCultureIgnoreCase)))
                    continue;
                AddNewFolder(di.Name, foParent);
            }
        }
        
        if (csop.AddNewDocuments)
        {   // NOTE: The file list must be computed before creating new documents.
            // Files already assigned to any document (exact full-path match) are excluded. The
            // list is fixed before documents are created, so files assigned during this loop are
            // not reconsidered.
            List<FileInfo> lstFisWithoutDoc = lstFIs
                                              .Where(fi => !AllDocuments.Any
                                                               (doc => doc.Files.Any
                                                                   (docfi => docfi.FullPath == fi.FullName)))
                                              .ToList();
            StartProgressReporting(lstFisWithoutDoc.Count);
            int iProcessed = 0;
            foreach (FileInfo fi in lstFisWithoutDoc)
            {
                Folder fo = FindOrCreateFolder(fi.Directory!);

                string strFileNameWithoutExtension =
                       Path.GetFileNameWithoutExtension(fi.Name);
                // Check if there is any document that refers to a file in the corpus with the same file
                // name without extension:
                Document? doc = 
                    fo.AllDocuments.FirstOrDefault
                        (docFind => docFind.Files.Any
                                        (docfi => Path.GetFileNameWithoutExtension
                                                     (docfi.Filename) == strFileNameWithoutExtension));
                if (doc == null)
                {   // No document exists which has the same file name without extension,
                    // So create a new document for this file in this folder:
                    string strTitle = strFileNameWithoutExtension;
                    // The title is made unique among active documents by appending a counter
                    // starting at 2. If "Essay" exists, the next is "Essay 2", then "Essay 3".
                    int iIndex = 1;
                    // Uniqueness is checked against active documents only, because FindDocument
                    // searches ActiveDocuments.
                    while (FindDocument(strTitle) != null)
                    {
                        iIndex++;
                        strTitle = $"{strFileNameWithoutExtension} {iIndex}";
                    }
                    doc = AddNewDocument(strTitle, fo);
                }
                
                // Assignment is unconditional. The steps after it each catch their own failure, so
                // one failing step does not stop the others.
                doc.AssignFile(fi.Name);

                try
                {
                    if (csop.AutoTitle)
                    {
                        // An auto-title needs a source or text file. Documents holding only
                        // dataset files keep their generated title.
                        if (doc.SourceFile != null || doc.TextFile != null)
                        {
                            if (csop.TitleLineNumber.HasValue)
                                 doc.SetAutoTitleFromTextFile(csop.TitleLineNumber.Value);
                            else
                                doc.SetAutoTitleFromFile();
                        }
                    }
                }
                catch (Exception ex)
                {
                    lstMsgs.Add($"{fi.FullName}: Can't set auto-title: {ex.Message}");
                }

                try
                {
                    if (csop.AutoSourceId && doc.Files.Any()) doc.SetAutoSourceIdFromFile();
                }
                catch (Exception ex)
                {
                    lstMsgs.Add($"{fi.FullName}: Can't set auto-source id: {ex.Message}");
                }

                try
                {
                    if (csop.ExtractText && doc.SourceFile != null && doc.TextFile == null)
                        doc.ExtractText();
                }
                catch (Exception ex)
                {
                    lstMsgs.Add($"{fi.FullName}: Can't extract text: {ex.Message}");
                    // A failed text extraction skips language detection, text cleaning, labelling
                    // and the progress report for this file. The loop then moves to the next file.
                    continue;
                }

                try
                {
                    if (csop.DetermineLanguage && doc.TextFile != null) doc.SetAutoLanguage();
                }
                catch (Exception ex)
                {
                    lstMsgs.Add($"{fi.FullName}: Can't set auto-language: {ex.Message}");
                }

                try
                {
                    if (csop.CleanUpText && doc.TextFile != null)
                    {
                        // The shared cleaning options are overwritten with each document's
                        // language before use, so they carry the last document's language
                        // afterwards.
                        csop.TextCleaningOptions.Language = doc.Language;
                        doc.CleanUpText(csop.TextCleaningOptions);
                    }
                }
                catch (Exception ex)
                {
                    lstMsgs.Add($"{fi.FullName}: Can't clean up text: {ex.Message}");
                }
                if (csop.LabelWith != null)
                {
                    doc.AddLabel(csop.LabelWith);
                }
                ReportProgress(++iProcessed);
            }
            EndProgressReporting();
        }
        // Invalidate active documents:
        m_docsActive = null;

        return lstMsgs;
    }

    private Folder FindOrCreateFolder(DirectoryInfo di)
    {
        // Folders are matched by exact, case-sensitive relative path. Recursion up through the
        // parents stops only when an existing folder matches.
        Folder? foFound = AllFolders.FirstOrDefault
            (fo => fo.RelativePath == GetRelativeSubFolderPath(di.FullName));
        
        if (foFound == null)
        {
            // Recurse to parent folders if necessary:
            Folder foParent = FindOrCreateFolder(di.Parent!);
            // Missing folders are created from the top down, because the parent is found or
            // created before its child is added.
            foFound = AddNewFolder(di.Name, foParent);
        }
        return foFound;
    }

    /// <summary>Adds a document with given title at the root folder of the corpus.</summary>
    public Document AddNewDocument(string strTitle) => AddNewDocument(strTitle, RootFolder);

    /// <summary>Adds a document with given title and at a given folder.</summary>
    /// <param name="strTitle">A title.</param>
    /// <param name="fo">A folder.</param>
    /// <returns>The created document.</returns>
    /// <exception cref="DataValidationException">
    /// If the value in <paramref name="strTitle"/> is not valid (null, empty string or accessible).
    /// </exception>
    public Document AddNewDocument(string strTitle, Folder fo)
    {
        Document docNew = new(this, GetNewId(), strTitle, fo);
        // The document is added to both the corpus list and the folder list. The cache is reset so
        // that filters are applied to it.
        AllDocuments.Add(docNew);
        fo.AllDocuments.Add(docNew);
        CustomPropertyManager.AddObject(docNew);
        // Invalidate active documents:
        m_docsActive = null;
        return docNew;
    }

    /// <summary>Definitively loads a document with given title and at a given folder.</summary>
    /// <param name="iId">The identifier.</param>
    /// <param name="strTitle">A title.</param>
    /// <param name="fo">A folder.</param>
    /// <returns>The created document.</returns>
    /// <exception cref="DataValidationException">
    /// If the value in <paramref name="strTitle"/> is not valid (null, empty string or accessible).
    /// </exception>
    internal Document LoadDocument(int iId, string strTitle, Folder fo)
    {
        Document docNew = new Document(this, iId, strTitle, fo);
        AllDocuments.Add(docNew);
        fo.AllDocuments.Add(docNew);
        // Invalidate active documents:
        m_docsActive = null;
        return docNew;
    }

    /// <summary>Deletes an item in <see cref="AllDocuments"/> identified by its identifier.
    /// </summary>
    /// <param name="iId">The identifier.</param>
    /// <exception cref="DataValidationException">
    /// <paramref name="iId"/> is invalid.</exception>
    public void DeleteDocument(int iId)
    {
        EnsureIdExists(iId, AllDocuments);
        CustomPropertyManager.RemoveObject(AllDocuments[iId]);
        AllDocuments[iId].Delete();
        // Invalidate active documents:
        m_docsActive = null;
    }

    /// <summary>Deletes all active documents that are to be discarded.</summary>
    public void DeleteActiveDocumentsForDiscard()
    {
        // NOTE: The document list must be computed before deleting:
        ActiveDocuments.Where(doc => doc.Discard).ToList().ForEach(doc => doc.Delete());
        // Invalidate active documents:
        m_docsActive = null;
    }

    /// <summary>Deletes all documents.</summary>
    public void DeleteAllDocuments()
    {
        AllDocuments.ToList().ForEach(doc => doc.Delete());
        // Invalidate active documents:
        m_docsActive = null;
    }


    // ------------ Methods specific to loosely associated document files:

    /// <summary>Gets all files in the corpus folder, which is useful for building trees of files
    /// and folders.</summary>
    /// <returns>All text, source, context, ontology, argumentation model and agency model
    /// files in the corpus folder or else a file information. (For source files several
    /// file extensions are supported.)</returns>
    public IReadOnlyList<FileDescription> GetFiles() =>
        CorpusPersister.EnumerateFiles(BaseDirectoryInfo, true)
            .Select(fi => new FileDescription(this, GetRelativeSubFolderPath(fi.DirectoryName!), 
                                              fi.Name, GetDocumentFileKind(fi.Name)))
            .ToList();

    /// <summary>Gets all files in the corpus folder that are not associated with any document,
    /// which is useful for building file selectors.</summary>
    /// <returns>All text, source, context, ontology, argumentation model and agency model files 
    /// that are not assigned to any document of the corpus folder or else a file information.
    /// (For source files several file extensions are supported.)</returns>
    public IReadOnlyList<FileDescription> GetUnAssignedFiles() =>
        CorpusPersister.EnumerateFiles(BaseDirectoryInfo, true)
                       .Where(fi => !IsFileAssigned(fi.FullName))
                       .Select(fi => new FileDescription
                                         (this, GetRelativeSubFolderPath(fi.DirectoryName!), 
                                          fi.Name, GetDocumentFileKind(fi.Name)))
                       .ToList();

    /// <summary>Determines if a file is assigned to a document.</summary>
    /// <param name="strFilename">A filename without path.</param>
    /// <returns>True if any document was found.</returns>
    public bool IsFileAssigned(string strFilename) => GetDocumentFromFile(strFilename) != null;

    /// <summary>Gets all assigned files.</summary>
    /// <param name="bRequireExists">
    /// Determines if only existing files are to be returned.</param>
    /// <returns>All text, source, context, ontology, argumentation model and agency model 
    /// files assigned, or else a file information. (For source files several file 
    /// extensions are supported.)</returns>
    public IReadOnlyList<DocumentFile> GetAssignedFiles(bool bRequireExists)
    {
        IEnumerable<DocumentFile> fis = 
            AllDocuments.SelectMany(doc => doc.Files);
        // Files are checked for existence on disk only when asked.
        if (bRequireExists) fis = fis.Where(docfi => docfi.FileInfo.Exists);
        return fis.ToList();
    }

    /// <summary>Determines if a filename has a known file extension of a given kind.</summary>
    /// <param name="strFilename">A file name (this method determines the kind of file by the 
    /// extension).</param>
    /// <param name="dfk">A dataset file kind.</param>
    /// <returns>True/false.</returns>
    public static bool IsFileNameOfKind(string strFilename, DocumentFileKind dfk) =>
        dfk switch
        {
            DocumentFileKind.Text => IsTextFileName(strFilename),
            DocumentFileKind.Source => IsSourceFileName(strFilename),
            DocumentFileKind.Context => IsContextFileName(strFilename),
            DocumentFileKind.Ontology => IsOntologyFileName(strFilename),
            DocumentFileKind.ArgumentationModel => IsArgumentationModelFileName(strFilename),
            DocumentFileKind.QuestionSet => IsQuestionSetFileName(strFilename),
            DocumentFileKind.AgencyModel => IsAgencyModelFileName(strFilename),
            _ => false
        };

    /// <summary>Gets the kind of document file using a file path <paramref name="strFilename"/>.
    /// </summary>
    /// <param name="strFilename">A file path (this method determines the kind of file by the
    /// extension).</param>
    /// <returns>The kind of document file.</returns>
    public static DocumentFileKind GetDocumentFileKind(string strFilename)
    {
        string strExtension = FileSystemUtils.GetFileNameExtension(strFilename);
        // Extensions are compared exactly as FileSystemUtils returns them. Text extensions win
        // over source extensions if a value appears in both lists.
        if (CorpusGlobals.SupportedTextFileExtensions.Any(str => str.Equals(strExtension)))
            return DocumentFileKind.Text;
        if (CorpusGlobals.SupportedSourceFileExtensions.Any(str => str.Equals(strExtension)))
            return DocumentFileKind.Source;
        if (strExtension == "llx")
            return DocumentFileKind.Context;
        if (strExtension == "llo")
            return DocumentFileKind.Ontology;
        if (strExtension == "lla")
            return DocumentFileKind.ArgumentationModel;
        if (strExtension == "llq")
            return DocumentFileKind.QuestionSet;
        if (strExtension == "lly")
            return DocumentFileKind.AgencyModel;
        else
            return DocumentFileKind.Unknown;
    }

    /// <summary>Determines if a filename has a known file extension compatible with
    /// <see cref="DocumentFileKind.Text"/>.</summary>
    /// <param name="strFilename">A file name (this method determines the kind of file by the 
    /// extension).</param>
    /// <returns>True/false.</returns>
    public static bool IsTextFileName(string strFilename) =>
        GetDocumentFileKind(strFilename) == DocumentFileKind.Text;

    /// <summary>Determines if a filename has a known file extension compatible with
    /// <see cref="DocumentFileKind.Source"/>.</summary>
    /// <param name="strFilename">A file name (this method determines the kind of file by the 
    /// extension).</param>
    /// <returns>True/false.</returns>
    public static bool IsSourceFileName(string strFilename) =>
        GetDocumentFileKind(strFilename) == DocumentFileKind.Source;

    /// <summary>Determines if a filename has a known file extension compatible with
    /// <see cref="DocumentFileKind.Context"/>.</summary>
    /// <param name="strFilename">A file name (this method determines the kind of file by the 
    /// extension).</param>
    /// <returns>True/false.</returns>
    public static bool IsContextFileName(string strFilename) =>
        GetDocumentFileKind(strFilename) == DocumentFileKind.Context;

    /// <summary>Determines if a filename has a known file extension compatible with
    /// <see cref="DocumentFileKind.Ontology"/>.</summary>
    /// <param name="strFilename">A file name (this method determines the kind of file by the 
    /// extension).</param>
    /// <returns>True/false.</returns>
    public static bool IsOntologyFileName(string strFilename) =>
        GetDocumentFileKind(strFilename) == DocumentFileKind.Ontology;

    /// <summary>Determines if a filename has a known file extension compatible with
    /// <see cref="DocumentFileKind.ArgumentationModel"/>.</summary>
    /// <param name="strFilename">A file name (this method determines the kind of file by the 
    /// extension).</param>
    /// <returns>True/false.</returns>
    public static bool IsArgumentationModelFileName(string strFilename) =>
        GetDocumentFileKind(strFilename) == DocumentFileKind.ArgumentationModel;

    /// <summary>Determines if a filename has a known file extension compatible with
    /// <see cref="DocumentFileKind.QuestionSet"/>.</summary>
    /// <param name="strFilename">A file name (this method determines the kind of file by the 
    /// extension).</param>
    /// <returns>True/false.</returns>
    public static bool IsQuestionSetFileName(string strFilename) =>
        GetDocumentFileKind(strFilename) == DocumentFileKind.QuestionSet;

    /// <summary>Determines if a filename has a known file extension compatible with
    /// <see cref="DocumentFileKind.AgencyModel"/>.</summary>
    /// <param name="strFilename">A file name (this method determines the kind of file by the 
    /// extension).</param>
    /// <returns>True/false.</returns>
    public static bool IsAgencyModelFileName(string strFilename) =>
        GetDocumentFileKind(strFilename) == DocumentFileKind.AgencyModel;

    /// <summary>Gets all context, ontology, argumentation model and agency model files in
    /// <see cref="BaseDirectory"/>, and all sub directories, which are used/managed by the corpus,
    /// and updates their versions.</summary>
    public void UpdateFileVersions()
    {
        // Throws without write access, before any file is rewritten.
        Session.EnsureWriteAccess("Updating file versions");

        StartProgressReporting(AllDocuments.Count);
        int iCount = 0;
        foreach (Document doc in AllDocuments)
        {
            // Each dataset is loaded and saved again unchanged. The write-back is what updates the
            // stored version.
            if (doc.ContextFile != null) doc.SetContext(doc.GetContext());
            if (doc.OntologyFile != null) doc.SetOntology(doc.GetOntology());
            if (doc.ArgumentationModelFile != null) 
                doc.SetArgumentationModel(doc.GetArgumentationModel());
            if (doc.AgencyModelFile != null) doc.SetAgencyModel(doc.GetAgencyModel());
            ReportProgress(++iCount);
        }
        EndProgressReporting();
    }


    // ------------ Methods specific to document references:

    /// <summary>Finds an document reference given its owner and target.</summary>
    /// <param name="docOwner">The owner of a possible document reference.</param>
    /// <param name="docTarget">The target of a possible document reference.</param>
    /// <returns>The document reference or null if not found.</returns>
    public DocumentReference? FindDocumentReference(Document docOwner, Document docTarget) =>
        ActiveDocumentReferences.FirstOrDefault
            (dref => dref.OwnerDocument == docOwner && dref.TargetDocument == docTarget);

    /// <summary>Definitively loads a new document reference from a given source and target
    /// document.</summary>
    /// <param name="iId">The identifier.</param>
    /// <param name="docSource">A source document.</param>
    /// <param name="docTarget">A target document.</param>
    /// <returns>The created document reference.</returns>
    internal DocumentReference LoadDocumentReference
        (int iId, Document docSource, Document docTarget) =>
        docSource.LoadDocumentReference(iId, docTarget);

    /// <summary>Adds a new document reference from a given source and target document.</summary>
    /// <param name="docSource">A source document.</param>
    /// <param name="docTarget">A target document.</param>
    /// <returns>The created document reference.</returns>
    public DocumentReference AddNewDocumentReference(Document docSource, Document docTarget) =>
        docSource.AddNewDocumentReference(docTarget);

    /// <summary>Deletes an item in <see cref="AllDocumentReferences"/> identified by its 
    /// identifier.</summary>
    /// <param name="iId">The identifier.</param>
    /// <exception cref="DataValidationException">
    /// <paramref name="iId"/> is invalid.</exception>
    public void DeleteDocumentReference(int iId)
    {
        // The reference list is rebuilt from all documents' outgoing references each time it is
        // read.
        EnsureIdExists(iId, AllDocumentReferences);
        AllDocumentReferences[iId].Delete();
    }


    // ------------ Methods specific to filters:

    /// <summary>Creates a new filter for the corpus.</summary>
    public Filter CreateFilter() => new Filter(this, null);

    /// <summary>Sets an active filter.</summary>
    /// <param name="fil">A filter, which will remain active until another filter is set.
    /// This argument can be null to remove the active filter and thereby make all documents
    /// active again. In such a case this is equivalent to calling RemoveActiveFilter.</param>
    /// <exception cref="DataValidationException">
    /// The filter isn't associated with the <see cref="Corpus"/>.
    /// </exception>
    public void SetActiveFilter(Filter fil)
    {
        // A null filter clears both filter and collection.
        if (fil == null)
        {
            RemoveActiveFilter();
            return;
        }
        // Only filters owned by this corpus are accepted.
        if (fil.OwnerCorpus != this)
            throw new DataValidationException("The provided filter cannot be used here.");
        ActiveFilter = fil;
        // Setting a filter clears any active collection.
        ActiveCollection = null;
        m_docsActive = null;
    }

    /// <summary>Recalculates the active filter.</summary>
    /// <remarks>This method is useful, when the active filter depends on properties of the corpus.
    /// Please note that when only the active filter is recalculated, any active collection will
    /// be lost.</remarks>
    public void RefreshActiveFilter()
    {
        // Only the cache is cleared, so the filter is re-evaluated on next access. The active
        // collection is unchanged.
        if (ActiveFilter == null) return;
        m_docsActive = null;
    }

    /// <summary>Removes the active filter and thereby makes all documents active again.
    /// This method is equivalent to setting the argument of SetActiveFilter to null.</summary>
    public void RemoveActiveFilter()
    {
        ActiveFilter = null;
        ActiveCollection = null;
        m_docsActive = null;
    }


    // ------------ Methods specific to collections:

    /// <summary>Finds a collection by its (relatively unique) name.</summary>
    public Collection? FindCollection(string strName) =>
        Collections.FirstOrDefault(col =>
                                       col.Name.Equals(strName, StringComparison.CurrentCultureIgnoreCase));

    /// <summary>Adds a new manual collection.</summary>
    public ManualCollection AddNewManualCollection(string strName)
    {
        ManualCollection col = new(this, GetNewId(), strName);
        ManualCollections.Add(col);
        // Only newly added collections raise ItemCreated. Loaded and cloned collections do not.
        RaiseItemCreated(col);
        return col;
    }

    /// <summary>Definitively loads a manual new collection.</summary>
    /// <param name="iId">The identifier.</param>
    /// <param name="strName">A name.</param>
    /// <returns>The created new collection.</returns>
    internal ManualCollection LoadManualCollection(int iId, string strName)
    {
        ManualCollection col = new(this, iId, strName);
        ManualCollections.Add(col);
        return col;
    }

    /// <summary>Adds a new smart collection.</summary>
    public SmartCollection AddNewSmartCollection(string strName)
    {
        SmartCollection col = new(this, GetNewId(), strName);
        SmartCollections.Add(col);
        RaiseItemCreated(col);
        return col;
    }

    /// <summary>Definitively loads a smart collection.</summary>
    /// <param name="iId">The identifier.</param>
    /// <param name="strName">A name.</param>
    /// <returns>The created new collection.</returns>
    internal SmartCollection LoadSmartCollection(int iId, string strName)
    {
        SmartCollection col = new(this, iId, strName);
        SmartCollections.Add(col);
        return col;
    }

    /// <summary>Adds a new random collection.</summary>
    public RandomCollection AddNewRandomCollection(string strName, Collection colBase, 
                                                   int iMaxDocumentCount, bool bAutoRefresh)
    {
        RandomCollection col = new(this, GetNewId(), strName, colBase, iMaxDocumentCount, 
                                   bAutoRefresh);
        RandomCollections.Add(col);
        RaiseItemCreated(col);
        return col;
    }

    /// <summary>Definitively loads a random collection.</summary>
    /// <param name="iId">The identifier.</param>
    /// <param name="strName">A name.</param>
    /// <param name="colBase">The base collection.</param>
    /// <param name="iMaxDocumentCount">The maximum number of documents in the collection.</param>
    /// <param name="bAutoRefresh">Determines if this collection will be automatically refreshed.
    ///</param>
    /// <returns>The created new collection.</returns>
    internal RandomCollection LoadRandomCollection(int iId, string strName, 
                                                          Collection colBase, int iMaxDocumentCount, 
                                                          bool bAutoRefresh)
    {
        RandomCollection col = new(this, iId, strName, colBase, iMaxDocumentCount, 
                                   bAutoRefresh);
        RandomCollections.Add(col);
        return col;
    }

    /// <summary>Adds a new volatile collection.</summary>
    public VolatileCollection AddNewVolatileCollection(string strName)
    {
        VolatileCollection col = new(this, GetNewId(), strName);
        VolatileCollections.Add(col);
        RaiseItemCreated(col);
        return col;
    }

    /// <summary>Adds a clone of a given collection.</summary>
    /// <param name="colSource">The source collection.</param>
    /// <param name="strNewName">The name of the newly created collection.</param>
    /// <returns>The new collection.</returns>
    public Collection CloneCollection(Collection colSource, string strNewName)
    {
        // The clone goes into the list matching its runtime type. Unknown types throw after
        // cloning, and the clone is then not kept.
        Collection col = colSource.Clone(strNewName);
        switch (col)
        {
            case ManualCollection colMa:
                ManualCollections.Add(colMa);
                break;
            case SmartCollection colSm:
                SmartCollections.Add(colSm);
                break;
            case RandomCollection colRa:
                RandomCollections.Add(colRa);
                break;
            case VolatileCollection colVo:
                VolatileCollections.Add(colVo);
                break;

            default:
                throw new InvalidOperationException
                    ($"Unknown collection type '{col.GetType().Name}'.");
        }

        return col;
    }

    /// <summary>Deletes an item in <see cref="Collections"/> identified by its identifier.</summary>
    /// <param name="iId">The identifier.</param>
    /// <exception cref="DataValidationException">
    /// <paramref name="iId"/> is invalid.</exception>
    public void DeleteCollection(int iId)
    {
        // The combined collection is built once, so validation and deletion use the same snapshot.
        var cols = Collections;
        EnsureIdExists(iId, cols);
        cols[iId].Delete();
    }

    /// <summary>Deletes all collections.</summary>
    public void DeleteAllCollections() =>
        Collections.OrderBy(col => col.DependencySortKey).ToList().ForEach(col => col.Delete());

    /// <summary>Sets an active collection.</summary>
    /// <param name="col">A collection, which will becoome active. It remains active until
    /// another collection or filter is set.
    /// This argument can be null to remove the active collection and thereby make all documents
    /// active again. In such a case this is equivalent to calling
    /// <see cref="SetNoActiveCollectionOrFilter"/>.</param>
    /// <exception cref="DataValidationException">
    /// The collection is not listed in <see cref="Collections"/>.
    /// </exception>
    public void SetActiveCollection(Collection? col)
    {
        if (col == null)
        {
            SetNoActiveCollectionOrFilter();
            return;
        }

        // The collection must be listed in Collections.
        Validation.ValidatePropertyItem(nameof(col), col, false, Collections);
        ActiveCollection = col;
        SmartCollection? colSm = col as SmartCollection;
        // A smart collection's filter is cloned into ActiveFilter. Other collections leave
        // ActiveFilter null.
        ActiveFilter = colSm?.Filter?.Clone(null);
        m_docsActive = null;
    }

    /// <summary>
    /// Recalculated the active collection.</summary>
    /// <remarks>This method is useful, when the active collection depends on properties of the
    /// corpus or if the corresponding folder(s) have been changed without specifically
    /// reassigning the documents to that folder.</remarks>
    public void RefreshActiveCollection()
    {
        if (ActiveCollection == null) return;
        m_docsActive = null;
    }


    /// <summary>
    /// Removes the active filter or collection, and thereby makes all documents
    /// active again.</summary>
    public void SetNoActiveCollectionOrFilter()
    {
        ActiveCollection = null;
        ActiveFilter = null;
        m_docsActive = null;
    }

    /// <summary>Deletes all volatile collections.</summary>
    public void DeleteVolatileCollections()
    {
        // If a volatile collection is active, the active state is cleared first, so the cache
        // never holds documents of a removed collection.
        if (ActiveCollection is VolatileCollection)
            // Force to all documents active:
            SetNoActiveCollectionOrFilter();
        VolatileCollections.Clear();
    }

    // ------------ Methods specific to search:

    /// <summary>Searches documents for text.</summary>
    /// <param name="strSearchText">The search string (must be non-empty).</param>
    /// <param name="dsop">The search options.</param>
    /// <returns>The search results.</returns>
    public IEnumerable<ElementSearchResult<Document, DocumentSearchProperties>> SearchDocuments
        (string strSearchText, DocumentSearchOptions dsop = null)
    {
        dsop ??= new DocumentSearchOptions();

        StringComparison sc = dsop.CaseSensitive
                                ? StringComparison.CurrentCulture
                                : StringComparison.CurrentCultureIgnoreCase;
        // The search text is filtered the same way as each target text, so both sides are compared
        // without diacritics.
        if (dsop.IgnoreDiacritics) strSearchText = strSearchText.RemoveDiacritics();
        CorpusElementCollection<Document> docs = ActiveDocuments;
        StartProgressReporting(docs.Count);
        List<ElementSearchResult<Document, DocumentSearchProperties>> lstResults = new();
        int iProcessed = 0;
        foreach (Document doc in docs)
        {
            if (dsop.Properties.HasFlag(DocumentSearchProperties.Title))
                SearchDocumentProperty(strSearchText, doc, doc.Title, dsop, 
                                       DocumentSearchProperties.Title, sc, lstResults);
            if (dsop.Properties.HasFlag(DocumentSearchProperties.SourceId))
                SearchDocumentProperty(strSearchText, doc, doc.SourceId, dsop, 
                                       DocumentSearchProperties.SourceId, sc, lstResults);
            if (dsop.Properties.HasFlag(DocumentSearchProperties.SourceDetails))
                SearchDocumentProperty(strSearchText, doc, doc.SourceDetails, dsop, 
                                       DocumentSearchProperties.SourceDetails, sc, lstResults);
            if (dsop.Properties.HasFlag(DocumentSearchProperties.Description))
                SearchDocumentProperty(strSearchText, doc, doc.Description, dsop, 
                                       DocumentSearchProperties.Description, sc, lstResults);
            // Content is searched only for documents that have a text file. A null Content is
            // searched as an empty string and so yields no results.
            if (dsop.Properties.HasFlag(DocumentSearchProperties.Content) && doc.TextFile != null)
                SearchDocumentProperty(strSearchText, doc, doc.Content ?? string.Empty, dsop,
                                       DocumentSearchProperties.Content, sc, lstResults);
            ReportProgress(++iProcessed);
        }
        EndProgressReporting();
        
        return lstResults;
    }

    private static void SearchDocumentProperty(
        string strSearchText,
        Document doc, string strTargetText, 
        DocumentSearchOptions dsop, DocumentSearchProperties dsp, 
        StringComparison sc, List<ElementSearchResult<Document, DocumentSearchProperties>> srs)
    {
        // Null or empty properties produce no results and are never searched.
        if (string.IsNullOrEmpty(strTargetText)) return;
        string strTargetTextFiltered = strTargetText;
        if (dsop.IgnoreDiacritics) strTargetTextFiltered = strTargetTextFiltered.RemoveDiacritics();
                
        int iStart = 0;
        do
        {
            // Positions refer to the filtered text. When diacritics are ignored, that is the text
            // with diacritics removed, and the reported range is taken from that string.
            int iPos = strTargetTextFiltered.IndexOf(strSearchText, iStart, sc);
            if (iPos == -1) break;
            // A rejected match resumes the search one character later. A reported match resumes
            // it after its end, so searching "aa" in "aaa" reports only position 0.
            iStart = iPos + 1;
            if (dsop.WholeWord)
            {
                // A hyphen counts as part of a word. With whole-word matching, "well" is not found
                // inside "well-known" because of the hyphen that follows it.
                if (iPos > 0)
                {
                    char chBefore = strTargetTextFiltered[iPos - 1];
                    // Inside this do/while(true), continue jumps to the always-true condition and
                    // runs the next IndexOf from the updated iStart. It does not leave the loop;
                    // only a miss at IndexOf does.
                    if (char.IsLetterOrDigit(chBefore) || chBefore == '-') continue;
                }
                // No character after the match means it ends at the end of the text, which counts
                // as a word boundary.
                if (iPos + strSearchText.Length < strTargetTextFiltered.Length)
                {
                    char chAfter = strTargetTextFiltered[iPos + strSearchText.Length];
                    if (char.IsLetterOrDigit(chAfter) || chAfter == '-') continue;
                }
            }

            // The excerpt is built from the unfiltered target text, using the position found in
            // the filtered text.
            string strExcerpt = strSearchText.GetExcerpt(strTargetText, iPos);

            srs.Add(new ElementSearchResult<Document, DocumentSearchProperties>
                        (doc, dsp, TextRange.FromStartAndLength(iPos, strSearchText.Length), 
                         strExcerpt));
            iStart = Math.Max(iPos + strSearchText.Length, iPos + 1);
        }
        while (true);
    }

    /// <summary>Replaces text in the documents of the search results.</summary>
    /// <param name="srs">The search results.</param>
    /// <param name="strReplace">The replacement string (not null, may be empty).</param>
    public void ReplaceInDocuments(
        IEnumerable<ElementSearchResult<Document, DocumentSearchProperties>> srs, string strReplace)
    {
        // We are assuming that all character ranges are non-overlapping so that we can process them
        // from back to front, which guarantees that no range remains invalid.
        var lstSrs = srs.OrderBy(sr => sr.Element.Id)
                               .ThenBy(sr => sr.Property)
                               .ThenByDescending(sr => sr.Range.Start)
                               .ToList();
        StartProgressReporting(lstSrs.Count);
        int iProcessed = 0;

        foreach (ElementSearchResult<Document, DocumentSearchProperties> sr in lstSrs)
        {
            switch (sr.Property)
            {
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
                    // Content replacements are skipped silently for documents that no longer have
                    // a text file. Progress is still reported for them.
                    if (sr.Element.TextFile != null)
                        sr.Element.Content = ReplaceInDocumentText(sr.Element.Content, sr.Range, strReplace);
                    break;
                default:
                    throw new InvalidOperationException
                        ($"Unknown search property '{sr.Property}'.");
            }
            ReportProgress(++iProcessed);
        }
        EndProgressReporting();
    }

    /// <summary>
    /// Slices around an inclusive range, so End is taken as the last replaced index. For "Hello
    /// world" with Start 6 and End 10, replacing with "there" gives "Hello " + "there" + "", which
    /// is "Hello there".
    /// </summary>
    private static string ReplaceInDocumentText(string strText, TextRange tr, string strReplace) =>
        strText[..tr.Start] + strReplace + strText[(tr.End + 1)..];


    // ------------ Methods specific to data recovery.
    /// <summary>Recovery method that sets <see cref="Element.Guid"/> to the specified parameter
    /// without any further checks or actions.</summary>
    internal void SetNewGuid(Guid guidNew) => ChangeGuid(guidNew);

    /// <summary>Recovery method that sets <see cref="Dataset.LastAssignedId"/> to the specified
    /// parameter without any further checks or actions.</summary>
    internal void SetNewLastAssignedId(int iNewLastAssignedId)
        => ChangeLastAssignedId(iNewLastAssignedId);

    /// <summary>Recovery method that sets creation and last save information to the specified
    /// parameters without any further checks or actions.</summary>
    internal void SetCreationAndLastSaveData
        (string strCreatorName, DateTime dtCreationTime, 
         string strLastSavedByName, DateTime dtLastSaveTime) =>
        ChangeCreationAndLastSaveData
            (strCreatorName, dtCreationTime, strLastSavedByName, dtLastSaveTime);

    // ------------ Private methods:

    private string RootFolderPathNormalized => NormalisePath(BaseDirectory);

    /// <summary>
    /// Only a trailing backslash is recognised as a separator. Any other path gets one appended
    /// before its length is used to cut relative paths.
    /// </summary>
    private static string NormalisePath(string strPath) =>
        strPath.EndsWith('\\') ? strPath : strPath + '\\';

    /// <summary>
    /// The base directory maps to the empty path. Example: base "C:\Corpus" normalises to
    /// "C:\Corpus\" (10 characters), so "C:\Corpus\A\B" becomes "A\B".
    /// </summary>
    private string GetRelativeSubFolderPath(string strPath) =>
        strPath == BaseDirectory
            ? string.Empty
            : strPath[(RootFolderPathNormalized.Length)..^0];

    // Implementation of IDatasetProvider:
    DatasetKind IDatasetProvider.ProviderDatasetKind => Kind;
    Guid IDatasetProvider.ProviderDatasetGuid => Guid;
    string IDatasetProvider.ProviderDatasetName => Name;
    string? IDatasetProvider.ProviderElementKind => null;

    int? IDatasetProvider.ProviderElementId => null;

    string? IDatasetProvider.ProviderElementName => null;

    /// <summary>
    /// The corpus provides several dataset kinds, so callers must use the type-specific provider
    /// properties.
    /// </summary>
    Dataset IDatasetProvider.ProvidedDataset
        => throw new InvalidOperationException("This provider provides multiple types of datasets. Please use a type-specific property.");

    // Implementation of ITeamProvider:
    Team ITeamProvider.ProvidedTeam => EmbeddedTeam;

    // Implementation of IContextProvider:
    Context IContextProvider.ProvidedContext => EmbeddedContext;

    // Implementation of IOntologyProvider:
    Ontology IOntologyProvider.ProvidedOntology => EmbeddedOntology;

    // Implementation of IQuestionSetProvider:
    QuestionSet IQuestionSetProvider.ProvidedQuestionSet => EmbeddedQuestionSet;

    // Private event handlers for the embedded context:
    private void EmbeddedContext_ItemDeleting(object sender, CancelItemEventArgs e)
    {
        switch (e.Item)
        {
            case Theme th:
                // Topics linked to the deleted theme lose their link, so no topic refers to a
                // theme outside the context.
                AllTopics.Where(to => to.LinkedTheme == th)
                                       .ForEach(to => to.LinkedTheme = null);
                break;
            case Agent ag:
                // Each author linked to the deleted agent has only that agent removed. Other links
                // are kept.
                AllAuthors.Where(au => au.LinkedAgents.Contains(ag))
                    .ForEach(au => au.RemoveLinkedAgent(ag));
                break;
            // Deleting other kinds of context items needs no change to corpus elements.
            default: return;
        }
    }

    private void EmbeddedContext_ItemsMerging(object sender, CancelItemMergeEventArgs e)
    {
        // Nothing to do.
    }
}
