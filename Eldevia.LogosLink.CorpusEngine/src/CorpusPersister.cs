/*
 * Reads and writes a corpus database file as nested JSON properties, building on DatasetPersister,
 * and manages a lock file that grants write access. LoadCorpus checks or clears an existing lock,
 * runs the base load that calls back into LoadDataset, and then writes a new lock; SaveCorpus runs
 * the base save that calls SaveDataset. LoadDataset and SaveDataset go through the same property
 * names in the same order, and later sections look up items by id in collections filled by earlier
 * ones. Lock state lives in two places, the lock file in the base directory and Session.LockInfo,
 * and the two are compared by Identifier. Static helpers list files and directories inside a
 * corpus directory.
 */
using System.IO;
using System.IO.Compression;
using Newtonsoft.Json;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.TeamEngine;

#nullable enable

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Persister for one corpus. Instances made by LoadCorpus or by the Corpus-bound constructor carry
/// a base directory and an access mode, and the Corpus-bound one also has a session. The public
/// constructor gives an instance with neither, so SaveCorpus throws on it and LoadDataset cannot
/// run because m_acm stays null.
/// </summary>
public class CorpusPersister
   : DatasetPersister
{
   private const string                   km_strCorpusDatabaseFileBase              = "CorpusDatabase";
   /// <summary>
   /// Database file name inside a corpus base directory; LoadCorpus, SaveCorpus and
   /// FindProviderPath combine it with the directory, and EnumerateFiles leaves it out of listings.
   /// </summary>
   public  const string                   CorpusDatabaseFilename                    = "CorpusDatabase.llc";
   /// <summary>
   /// Only EnumerateFiles uses this name, to leave the lock file out of listings; the lock path
   /// itself always comes from LockInfoPersister.GetCorpusLockInfoFilename.
   /// </summary>
   public  const string                   CorpusLockFilename                        = "CorpusDatabase.llk";
   public  const string                   CorpusDatabaseFileExtension               = "llc";
   public  const string                   CorpusLockFileExtension                   = "llk";

   /// <summary>
   /// LoadDataset compares the revision of the file being read against these values to decide which
   /// properties the file holds; files below revision 2 have no NameFilesAfterProperty entry.
   /// </summary>
   private const int                      km_iDatasetFormatRevisionCurrent_1        = 1;
   private const int                      km_iDatasetFormatRevisionCurrent_2        = 2;
   private const int                      km_iDatasetFormatRevisionCurrent_3        = 3;  // Persisting “Ignore text tokens” for documents

   /// <summary>
   /// Directory the corpus lives in, handed to the Corpus that LoadDataset builds; the public
   /// constructor leaves it unset.
   /// </summary>
   private readonly string                m_strBaseDirectory;
   /// <summary>
   /// Access mode handed to the loaded Corpus. It is nullable because the public constructor never
   /// sets it, and LoadDataset reads it through .Value, so loading needs one of the internal
   /// constructors.
   /// </summary>
   private readonly AccessMode?           m_acm;

   /// <summary>
   /// Builds a persister that has only a user name: no directory, access mode, corpus or session.
   /// </summary>
   public CorpusPersister(string strUserName)
      : base(strUserName)
   {
   }

   /// <summary>
   /// Used by LoadCorpus before any corpus exists; Corpus and Session stay unset here, and
   /// LoadCorpus assigns Corpus once the load succeeds.
   /// </summary>
   internal CorpusPersister(string    strDirectory,
                            string    strUserName,
                            AccessMode acm)
      : base(strUserName)
   {
      m_strBaseDirectory = strDirectory;
      m_acm              = acm;
   }

   /// <summary>
   /// Binds the persister to an existing corpus and opens a CorpusSession for it; Lock, UnLock and
   /// IsLockedBySelf compare lock identifiers against that session.
   /// </summary>
   internal CorpusPersister(Corpus    cor,
                            string    strUserName,
                            AccessMode acm)
       : base(strUserName)
    {
        this.Corpus        = cor;
        m_strBaseDirectory = cor.BaseDirectory;
        m_acm              = acm;
        // The session gets the same access mode as the persister, and the lock methods read and
        // replace its LockInfo.
        this.Session       = new CorpusSession(this.Corpus, this.UserName, acm);
    }

   public override DatasetKind DatasetKind
      => DatasetKind.Corpus;

   /// <summary>
   /// Revision reported as current; when reading, LoadDataset gets the revision of the file
   /// actually loaded and branches on that value, not on this one.
   /// </summary>
   public override int DatasetFormatRevisionCurrent
      => km_iDatasetFormatRevisionCurrent_3;

   public override IEnumerable<int> DatasetFormatRevisionSupported
      => new[] { km_iDatasetFormatRevisionCurrent_1, km_iDatasetFormatRevisionCurrent_2 };

   /// <summary>
   /// Holds the LockInfo of the lock this persister created; only the Corpus-bound constructor sets
   /// it.
   /// </summary>
   public CorpusSession Session
   { get; private set; }

   /// <summary>
   /// Null for a persister not bound to a corpus; LoadCorpus sets it after a successful load so
   /// that Lock can reach the base directory.
   /// </summary>
   public Corpus? Corpus
   { get; private set; }

   /// <summary>
   /// Opens the corpus in strBaseDirectory. With ReadWrite, a lock held by another user or on
   /// another machine aborts with LockingException, while a lock by the same user on the same
   /// machine is taken as left over and deleted before loading; after the load a fresh lock is
   /// written. ReadOnly skips all lock handling. Example: user A on machine M finds a lock naming A
   /// and M, deletes it and locks anew, but a lock naming B on M throws.
   /// </summary>
   public static DatasetWithInfo<Corpus>? LoadCorpus(string     strBaseDirectory,
                                                     string     strUserName,
                                                     AccessMode acm)
   {
      if (acm == AccessMode.ReadWrite)
      {
         // LoadLockInfo gives null when no lock is present, and in that case nothing is checked.
         LockInfoPersister liper  = new LockInfoPersister(strBaseDirectory);
         LockInfo          liInfo = liper.LoadLockInfo();

         if (liInfo is not null)
         {
            // Ownership needs user name and machine name to match together, so the same user on a
            // different machine is refused just like another user.
            if (liInfo.UserName != strUserName || liInfo.ComputerName != Environment.MachineName)
            {
               throw new LockingException($"The corpus in '{strBaseDirectory}' is locked by {liInfo.UserName} on {liInfo.ComputerName}.");
            }
            else
            {
               ForceCorpusUnlock(strBaseDirectory);
            }
         }
      }

      // The database is always looked for under its fixed name directly in the base directory; no
      // subdirectory is searched.
      string strFilepath = Path.Combine(strBaseDirectory, CorpusDatabaseFilename);

      // A separate persister carries the directory and access mode that LoadDataset needs when the
      // base load calls back into it.
      CorpusPersister corper = new CorpusPersister(strBaseDirectory, strUserName, acm);

      (Dataset? ds, DatasetProviderInfo? dsp, bool migrationSubmissionNeeded) = corper.LoadStandAlone(strFilepath, false, null);

      // A null dataset from the base load becomes a PersistenceException, so callers never get a
      // result without a corpus.
      if (ds is null)
      {
         throw new PersistenceException("Could not load the corpus at '" + strBaseDirectory + "'.");
      }

      // Corpus has to be assigned before Lock, which reads its base directory.
      corper.Corpus = (Corpus) ds;

      if (acm == AccessMode.ReadWrite)
      {
         // Any own left-over lock was deleted above, so Lock takes its create branch here and
         // writes a new lock file.
         if ( ! corper.Lock())
         {
            throw new PersistenceException("Could not lock the corpus at '" + strBaseDirectory + "'.");
         }
      }

      // Provider info is passed as null, and the migration flag from the base load is handed on
      // unchanged.
      return new DatasetWithInfo<Corpus>((Corpus) ds, null, migrationSubmissionNeeded);
   }

   /// <summary>
   /// Writes the bound corpus to its database file. A persister without a corpus throws before
   /// anything else, and the session's write access is checked before anything is written. If
   /// SaveStandAlone throws, RaiseSaved is not reached, so a Saved event follows only a completed
   /// write.
   /// </summary>
   public void SaveCorpus()
   {
      if (this.Corpus is null)
      {
         throw new InvalidOperationException("This is an autonomous persister. Please use Corpus.Persister.SaveCorpus() to save a corpus.");
      }

      this.Session.EnsureWriteAccess("Saving the corpus");

      string strFilepath = Path.Combine(this.Corpus.BaseDirectory, CorpusDatabaseFilename);

      this.SaveStandAlone(this.Corpus,
                          null,
                          strFilepath,
                          false);

      this.Corpus.RaiseSaved();
   }

   /// <summary>
   /// Reads the lock file of the bound corpus on every call, so the result reflects the file as it
   /// is now rather than a cached value; it is null when no lock exists. Corpus must be set.
   /// </summary>
   public LockInfo? GetWriteLockInfo()
   {
      LockInfoPersister liper = new LockInfoPersister(this.Corpus!.BaseDirectory);

      return liper.LoadLockInfo();
   }

   /// <summary>
   /// Idempotent: it returns at once when the lock file already carries this session's identifier,
   /// otherwise it tries to create a lock and throws when a lock with another identifier is in
   /// place.
   /// </summary>
   public void LockForWrite()
   {
      if (this.IsLockedBySelf())
      {
         return;
      }

      if ( ! this.Lock())
      {
         throw new PersistenceException("The corpus at '" + this.Corpus!.BaseDirectory + "' could not be locked for write.");
      }
   }

   /// <summary>
   /// Counterpart of LockForWrite: a lock that is missing or belongs to another session is left
   /// alone without error.
   /// </summary>
   public void ReleaseLock()
   {
      if ( ! this.IsLockedBySelf())
      {
         return;
      }

      if ( ! this.UnLock())
      {
         throw new PersistenceException("The corpus at '" + this.Corpus!.BaseDirectory + "' cound not be unlocked.");
      }
   }

   /// <summary>
   /// Deletes the lock file without checking who owns it. File.Delete reports no error for an
   /// absent file, and any I/O or permission failure is wrapped in PersistenceException along with
   /// the path.
   /// </summary>
   public static void ForceCorpusUnlock(string strBaseDirectory)
   {
      string strFilepath = LockInfoPersister.GetCorpusLockInfoFilename(strBaseDirectory);

      try
      {
         File.Delete(strFilepath);
      }
      catch (Exception exc)
      {
         throw new PersistenceException("The lock file '" + strFilepath + "' could not be deleted.", exc);
      }
   }

   /// <summary>
   /// Lists files whose extension is in the text or source extension sets of CorpusGlobals, plus
   /// five fixed extensions, and descends into subdirectories only when bRecurse is set. Results
   /// are grouped by pattern in that order and are not sorted. Each pattern is searched separately,
   /// so a file matched by two patterns is listed twice. The list is built eagerly, so directory
   /// errors surface during this call.
   /// </summary>
   internal static IEnumerable<FileInfo> EnumerateSupportedFiles(DirectoryInfo diBase, bool bRecurse)
   {
      SearchOption                 so = bRecurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
      List<System.IO.FileInfo> lfi = new();

      foreach (string strExt in CorpusGlobals.SupportedTextFileExtensions)
      {
         lfi.AddRange(diBase.EnumerateFiles("*." + strExt, so));
      }

      foreach (string strExt in CorpusGlobals.SupportedSourceFileExtensions)
      {
         lfi.AddRange(diBase.EnumerateFiles("*." + strExt, so));
      }

      // These five extensions are included in every call, whatever the CorpusGlobals sets contain.
      lfi.AddRange(diBase.EnumerateFiles("*.llx", so));
      lfi.AddRange(diBase.EnumerateFiles("*.llo", so));
      lfi.AddRange(diBase.EnumerateFiles("*.lla", so));
      lfi.AddRange(diBase.EnumerateFiles("*.llq", so));
      lfi.AddRange(diBase.EnumerateFiles("*.lly", so));

      return lfi;
   }

   /// <summary>
   /// Lists every file except the corpus database and lock files. Names are compared without regard
   /// to case, so corpusdatabase.LLC is excluded too. Unlike EnumerateSupportedFiles the sequence
   /// is lazy, and filesystem errors appear only while the caller iterates.
   /// </summary>
   internal static IEnumerable<FileInfo> EnumerateFiles(DirectoryInfo diBase, bool bRecurse)
   {
      SearchOption so = bRecurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

      return diBase.EnumerateFiles("*", so).Where(fi => ! (fi.Name.Equals(CorpusDatabaseFilename, StringComparison.OrdinalIgnoreCase)
                                                           ||
                                                           fi.Name.Equals(CorpusLockFilename, StringComparison.OrdinalIgnoreCase)));
   }

   /// <summary>
   /// Lists subdirectories of diBase, only direct children unless bRecurse is set; the sequence is
   /// lazy, like EnumerateFiles.
   /// </summary>
   internal static IEnumerable<DirectoryInfo> EnumerateDirectories(DirectoryInfo diBase,
                                                                   bool          bRecurse)
   {
      SearchOption so = bRecurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

      return diBase.EnumerateDirectories("*", so);
   }

   /// <summary>
   /// Called by the base load with the revision found in the file. Reads the Corpus object in the
   /// order SaveDataset writes it: details, embedded datasets, option lists, custom property
   /// definitions, folders, labels, topics, authors, documents, document references, collections,
   /// bookmarks and comments. Later sections resolve ids against collections filled by earlier
   /// ones, so the order cannot change on one side only.
   /// </summary>
   protected override Dataset LoadDataset(int iDatasetRevision, EmbeddedDatasetOwnerInfo? edsoi)
   {
      // There is one persister per embedded dataset kind, and the same instances serve the corpus
      // and every topic.
      TeamPersister            teamp = new TeamPersister(this.UserName);
      ContextPersister         contp = new ContextPersister(this.UserName);
      OntologyPersister        ontop = new OntologyPersister(this.UserName);
      QuestionSetPersister     qsp   = new QuestionSetPersister(this.UserName);
      AgencyModelPersister     amp   = new AgencyModelPersister(this.UserName);

      // Each read advances the shared reader, so every call must match what SaveDataset wrote at
      // the same position.
      this.ReadPropertyName("Corpus");
      this.ReadStartObject();

      DatasetDetails dsd = this.ReadDatasetDetails();

      if (iDatasetRevision < 3) // 3  (Persisting “Ignore text tokens” for documents)
      {
         // For files below revision 3, a stored IgnoreTextTokens value is consumed by
         // SkipPropertyValueIgnoreTextTokens and not applied to the corpus; from revision 3 on, no
         // such entry is read here.
         this.SkipPropertyValueIgnoreTextTokens("IgnoreTextTokens");
      }

      // Files before revision 2 have no NameFilesAfterProperty entry, and reading one anyway would
      // consume the next property, so Key is assumed. Example: revision 1 gives Key, while
      // revisions 2 and 3 read the stored value.
      NameFilesAfterProperty nfap = (iDatasetRevision < km_iDatasetFormatRevisionCurrent_2)
                                    ? NameFilesAfterProperty.Key
                                    : this.ReadPropertyValue<NameFilesAfterProperty>("NameFilesAfterProperty");

      // The corpus is created with the directory and access mode captured by the constructor, and
      // everything read after this point is attached to it.
      Corpus cor = new Corpus(dsd, m_strBaseDirectory, this.UserName, m_acm!.Value)
      { NameFilesAfterProperty = nfap };

      this.ReadPropertyName("EmbeddedTeam");
      // Each embedded dataset is read from the same reader, positioned just after its property
      // name, and gets the corpus as its owner.
      cor.EmbeddedTeam = teamp.LoadTeam(this.Reader!, new EmbeddedDatasetOwnerInfo(cor));

      this.ReadPropertyName("EmbeddedContext");
      cor.EmbeddedContext = contp.LoadContext(this.Reader!, new EmbeddedDatasetOwnerInfo(cor));

      this.ReadPropertyName("EmbeddedOntology");
      cor.EmbeddedOntology = ontop.LoadOntology(this.Reader, new EmbeddedDatasetOwnerInfo(cor));

      this.ReadPropertyName("EmbeddedQuestionSet");
      cor.EmbeddedQuestionSet = qsp.LoadQuestionSet(this.Reader, new EmbeddedDatasetOwnerInfo(cor));

      // Option lists must come before authors and documents, because Gender, Country, Kind and
      // reference kinds are resolved against them.
      this.ReadOptionListSet("OptionLists", cor, null);

      // Custom property definitions must exist before any CustomValues string or custom-property
      // filter criterion is read. The three strings are read first and deserialised only once the
      // object is closed.
      this.ReadPropertyName("CustomProperties");
      this.ReadStartObject();
      string strTopicCustomProperties    = this.ReadPropertyValue<string>("Topic");
      string strAuthorCustomProperties   = this.ReadPropertyValue<string>("Author");
      string strDocumentCustomProperties = this.ReadPropertyValue<string>("Document");
      this.ReadEndObject();

      cor.CustomPropertyManager.DeserialiseProperties(strTopicCustomProperties);
      cor.CustomPropertyManager.DeserialiseProperties(strAuthorCustomProperties);
      cor.CustomPropertyManager.DeserialiseProperties(strDocumentCustomProperties);

      // The count written by WriteStartPropertyArray comes back here and drives the loop, so the
      // array must hold exactly that many objects.
      int iCount = this.ReadStartArray("Folders");

      for (int i = 0; i < iCount; ++i)
      {
         this.ReadStartObject();
         int                                 iId              = this.ReadPropertyValue<int>("Id");
         // Parent is resolved against the folders loaded so far, so a parent must appear earlier
         // in the array than its children.
         Eldevia.LogosLink.CorpusEngine.Folder? fldParent         = this.ReadPropertyValueItem<Folder>("Parent", cor.AllFolders);
         string                              strName          = this.ReadPropertyValue<string>("Name");
         string?                             strDescription   = this.ReadPropertyValue<string?>("Description");
         // A record without a parent maps onto the corpus's existing RootFolder instead of
         // creating a folder, so only its description is taken and its stored id and name are not
         // used.
         Folder                              fld              = (fldParent is null)
                                                                ? cor.RootFolder
                                                                : cor.LoadFolder(iId, strName, fldParent);
         fld.Description = strDescription;
         this.ReadEndObject();
      }

      this.ReadEndArray();

      // Labels come straight after folders; they are flat, so their order within the array does
      // not matter.
      iCount = this.ReadStartArray("Labels");

      for (int i = 0; i < iCount; ++i)
      {
         this.ReadStartObject();
         int    iId            = this.ReadPropertyValue<int>("Id");
         string strName        = this.ReadPropertyValue<string>("Name");
         string? strDescription = this.ReadPropertyValue<string?>("Description");
         // LoadLabel registers the label under its stored id, and documents later refer to it by
         // that id.
         Label  la             = cor.LoadLabel(iId, strName);
         la.Description = strDescription;
         this.ReadEndObject();
      }

      this.ReadEndArray();

      // Custom values are collected per topic and handed to the custom property manager only after
      // the whole array is read, when every topic exists in the corpus.
      Dictionary<Topic, string>                  dtopAndCustomProperties    = new Dictionary<Topic, string>();
      iCount = this.ReadStartArray("Topics");

      for (int i = 0; i < iCount; ++i)
      {
         this.ReadStartObject();
         int                                 iId                 = this.ReadPropertyValue<int>("Id");
         // As with folders, a topic's parent must already have been loaded.
         Topic?                              topParent            = this.ReadPropertyValueItem<Topic>("Parent", cor.AllTopics);
         string                              strName             = this.ReadPropertyValue<string>("Name");
         string?                             strDescription       = this.ReadPropertyValue<string?>("Description");
         Eldevia.LogosLink.ContextEngine.Theme? theLinkedTheme      = this.ReadPropertyValueItem<Theme>("LinkedTheme", cor.EmbeddedContext?.Themes??new ItemCollection<Theme>()); // ?? new ItemCollection<Theme>() enables loading corpora with topics that are linked to context elements while the corpus has no context.
         string                              strCustomValues     = this.ReadPropertyValue<string>("CustomValues");
         Topic                               top                 = cor.LoadTopic(iId, strName, topParent);

         top.Description = strDescription;

         if (cor.EmbeddedContext is not null)  // If there is no context, cor.EmbeddedContext is null and since there are then no references to context elements, that is no problem.
         {
            top.LinkedTheme = theLinkedTheme;
         }

         this.ReadPropertyName("EmbeddedContext");
         // Each topic has its own embedded context, ontology and question set, read in the same
         // order as the corpus-level ones and owned by the topic.
         top.EmbeddedContext = contp.LoadContext(this.Reader!, new EmbeddedDatasetOwnerInfo(top));

         this.ReadPropertyName("EmbeddedOntology");
         top.EmbeddedOntology = ontop.LoadOntology(this.Reader, new EmbeddedDatasetOwnerInfo(top));

         this.ReadPropertyName("EmbeddedQuestionSet");
         top.EmbeddedQuestionSet = qsp.LoadQuestionSet(this.Reader, new EmbeddedDatasetOwnerInfo(top));

         dtopAndCustomProperties.Add(top, strCustomValues);
         this.ReadEndObject();
      }

      this.ReadEndArray();
      dtopAndCustomProperties.ForEach(kvp => cor.CustomPropertyManager.AddObject(kvp.Key, cor.CorpusElements, kvp.Value));

      Dictionary<Author, string>      daueAndCustomProperties   = new Dictionary<Author, string>();
      iCount = this.ReadStartArray("Authors");

      for (int i = 0; i < iCount; ++i)
      {
         this.ReadStartObject();
         int                                 iId              = this.ReadPropertyValue<int>("Id");
         string                              strGivenName    = this.ReadPropertyValue<string>("GivenName");
         string                              strFamilyName   = this.ReadPropertyValue<string>("FamilyName");
         string                              strNickname     = this.ReadPropertyValue<string>("Nickname");
         // Gender and Country are option items looked up in the corpus option lists read earlier.
         OptionItem                          gender          = this.ReadPropertyValueOptionItem<OptionItem>("Gender", cor.GendersOptionList);
         FuzzyDateTime                       dobirth         = this.ReadPropertyValue<FuzzyDateTime>("DateOfBirth");
         string                              orga            = this.ReadPropertyValue<string>("Organisation");
         OptionItem                          country         = this.ReadPropertyValueOptionItem<OptionItem>("Country", cor.CountriesOptionList);
         string                              strURL          = this.ReadPropertyValue<string>("URL");
         string                              strDescription  = this.ReadPropertyValue<string>("Description");
         List<Eldevia.LogosLink.ContextEngine.Agent>? lagLinkedAgents = this.ReadPropertyValueItemCollection<Agent>("LinkedAgents", cor.EmbeddedContext?.Agents??new ItemCollection<Agent>()); // ?? new ItemCollection<Agent>() enables loading corpora with authors that are linked to context elements while the corpus has no context.
         string                              strCustomValues = this.ReadPropertyValue<string>("CustomValues");
         // Only the names go into LoadAuthor; the other fields are set on the created author
         // afterwards.
         Author                              aut             = cor.LoadAuthor(iId, strGivenName, strFamilyName);

         aut.Nickname     = strNickname;
         aut.Gender       = gender;
         aut.DateOfBirth  = dobirth;
         aut.Organisation = orga;
         aut.Country      = country;
         aut.URL          = strURL;
         aut.Description  = strDescription;

         if (cor.EmbeddedContext is not null)  // If there is no context, cor.EmbeddedContext is null and since there are then no references to context elements, that is no problem.
         {
            // A null list of linked agents is skipped, and each agent is added one by one.
            lagLinkedAgents?.ForEach(aut.AddLinkedAgent);
         }

         daueAndCustomProperties.Add(aut, strCustomValues);
         this.ReadEndObject();
      }

      // As with topics, author custom values are applied only once every author exists.
      this.ReadEndArray();
      daueAndCustomProperties.ForEach(kvp => cor.CustomPropertyManager.AddObject(kvp.Key, cor.CorpusElements, kvp.Value));

      Dictionary<Document, string> ddocAndCustomProperties  = new Dictionary<Document, string>();
      iCount = this.ReadStartArray("Documents");

      for (int i = 0; i < iCount; ++i)
      {
         this.ReadStartObject();
         int                        iId                     = this.ReadPropertyValue<int>("Id");
         // Folder goes into LoadDocument with the null-forgiving operator, so each document record
         // is expected to name a loaded folder.
         Folder?                    fld                     = this.ReadPropertyValueItem<Folder>("Folder", cor.AllFolders);
         string                     strTitle                = this.ReadPropertyValue<string>("Title");
         DateTime                   dtCreation              = this.ReadPropertyValue<DateTime>("InclusionDate");
         FuzzyDateTime              fdtPublicationDate      = this.ReadPropertyValue<FuzzyDateTime>("PublicationDate");
         OptionItem                 oitKind                 = this.ReadPropertyValueOptionItem<OptionItem>("Kind", cor.DocumentKindsOptionList);
         string                     strDescription          = this.ReadPropertyValue<string>("Description");
         string                     strMetadataId           = this.ReadPropertyValue<string>("SourceId");
         string                     strMetadataDetails      = this.ReadPropertyValue<string>("SourceDetails");
         string                     strSourceURL            = this.ReadPropertyValue<string>("SourceURL");
         string                     strMetadataDOI          = this.ReadPropertyValue<string>("SourceDOI");
         bool                       bDiscard                = this.ReadPropertyValue<bool>("Discard");
         Language                   lanLanguage             = this.ReadPropertyValue<Language>("Language");
         string                     strCustomValues         = this.ReadPropertyValue<string>("CustomValues");
         // Labels, topics and authors are resolved by id against the arrays read above, which is
         // why documents come after them.
         List<Label>?               lstLabels               = this.ReadPropertyValueItemCollection<Label>("Labels", cor.AllLabels);
         List<Topic>?               lstTopics               = this.ReadPropertyValueItemCollection<Topic>("Topics", cor.AllTopics);
         List<Author>?              lstAuthors              = this.ReadPropertyValueItemCollection<Author>("Authors", cor.AllAuthors);
         // LoadDocument registers the document under its stored id with title and folder; all
         // other fields are assigned to it afterwards.
         Document                   doc                     = cor.LoadDocument(iId, strTitle, fld!);

         doc.InclusionDate    = dtCreation;
         doc.PublicationDate  = fdtPublicationDate;
         doc.Kind             = oitKind;
         doc.Description      = strDescription;
         doc.SourceId         = strMetadataId;
         doc.SourceDetails    = strMetadataDetails;
         doc.SourceDOI        = strMetadataDOI;
         doc.SourceURL        = strSourceURL;
         doc.Discard          = bDiscard;
         doc.Language         = lanLanguage;
         // The three lists are used without a null check, so each document record must contain
         // them.
         lstLabels!.ForEach(doc.AddLabel);
         lstTopics!.ForEach(doc.AddTopic);
         lstAuthors!.ForEach(doc.AddAuthor);

         // The file name properties follow the custom values and lists in this fixed order, the
         // same order SaveDataset writes them in.
         string? strTextFileName            = this.ReadPropertyValue<string>("TextFileName");
         string? strSourceFileName          = this.ReadPropertyValue<string>("SourceFileName");
         string? strContextFileName         = this.ReadPropertyValue<string>("ContextFileName");
         string? strOntologyFileName        = this.ReadPropertyValue<string>("OntologyFileName");
         string? strArgModelFileName        = this.ReadPropertyValue<string>("ArgumentationModelFileName");
         string? strAgencyModelFileName     = this.ReadPropertyValue<string>("AgencyModelFileName");

         // A null name means the document has no file of that kind, so the matching DocumentFile
         // property stays unset.
         if (strTextFileName is not null)
         {
            doc.TextFile = new DocumentFile(doc, DocumentFileKind.Text, strTextFileName);
         }

         if (strSourceFileName is not null)
         {
            doc.SourceFile = new DocumentFile(doc, DocumentFileKind.Source, strSourceFileName);
         }

         if (strContextFileName is not null)
         {
            doc.ContextFile = new DocumentFile(doc, DocumentFileKind.Context, strContextFileName);
         }

         if (strOntologyFileName is not null)
         {
            doc.OntologyFile = new DocumentFile(doc, DocumentFileKind.Ontology, strOntologyFileName);
         }

         if (strArgModelFileName is not null)
         {
            doc.ArgumentationModelFile = new DocumentFile(doc, DocumentFileKind.ArgumentationModel, strArgModelFileName);
         }

         if (strAgencyModelFileName is not null)
         {
            doc.AgencyModelFile = new DocumentFile(doc, DocumentFileKind.AgencyModel, strAgencyModelFileName);
         }

         ddocAndCustomProperties.Add(doc, strCustomValues);
         this.ReadEndObject();
      }

      this.ReadEndArray();
      ddocAndCustomProperties.ForEach(kvp => cor.CustomPropertyManager.AddObject(kvp.Key, cor.CorpusElements, kvp.Value));

      // References come after all documents because both owner and target are resolved against
      // AllDocuments; the owner document creates the reference.
      iCount = this.ReadStartArray("DocumentReferences");

      for (int i = 0; i < iCount; ++i)
      {
         this.ReadStartObject();
         int                        iId              = this.ReadPropertyValue<int>("Id");
         Document?                  docOwner         = this.ReadPropertyValueItem<Document>("OwnerDocument", cor.AllDocuments);
         Document?                  docTarget        = this.ReadPropertyValueItem<Document>("TargetDocument", cor.AllDocuments);
         // Kinds are resolved against the items of the document reference kinds option list.
         List<OptionItem>?          loitKinds        = this.ReadPropertyValueItemCollection<OptionItem>("Kinds", cor.DocumentReferenceKindsOptionList.Items);

         // docOwner is used without a check, so the owner id must name a loaded document, while
         // the target is passed on as it was resolved, null included.
         DocumentReference dref = docOwner!.LoadDocumentReference(iId, docTarget);
         dref.Kinds.Add(loitKinds!);

         this.ReadEndObject();
      }

      this.ReadEndArray();

      // Collections arrive in the dependency order SaveDataset writes, so a random collection's
      // base collection already exists when it is looked up.
      iCount = this.ReadStartArray("Collections");

      for (int i = 0; i < iCount; ++i)
      {
         this.ReadStartObject();
         int                        iId              = this.ReadPropertyValue<int>("Id");
         string                     strSubType       = this.ReadPropertyValue<string>("SubType");
         string                     strName          = this.ReadPropertyValue<string>("Name");
         string?                    strDescription   = this.ReadPropertyValue<string?>("Description");

         Collection col;

         // The subtype string is the class name SaveDataset writes through GetType().Name, matched
         // here with nameof; renaming a collection class would leave existing files unreadable,
         // and an unknown name throws.
         switch (strSubType)
         {
            case nameof(ManualCollection):
            {
               // A manual collection's documents are read before the collection is created and are
               // then added in a single call.
               List<Document>? ledDocuments = this.ReadBlock_CollectionDetails_Manual(cor);
               ManualCollection mcol = cor.LoadManualCollection(iId, strName);
               mcol.AddDocuments(ledDocuments!);
               col = mcol;
               break;
            }

            case nameof(SmartCollection):
            {
               // The smart collection is created first so that its filter's root criterion exists
               // and can be filled in place.
               SmartCollection scol = cor.LoadSmartCollection(iId, strName);
               this.ReadBlock_CollectionDetails_Smart(scol);
               col = scol;
               break;
            }

            case nameof(RandomCollection):
            {
               (Collection? colBase, int iMaxDocuments, bool bAutoRefresh) = this.ReadBlock_CollectionDetails_Random(cor);
               // colBase is passed with the null-forgiving operator, so a random collection's base
               // id must name a collection loaded earlier.
               col = cor.LoadRandomCollection(iId, strName, colBase!, iMaxDocuments, bAutoRefresh);
               break;
            }

            default:
            {
               throw new InvalidOperationException("Unknown subtype of collection '" + strSubType + "'.");
            }
         }

         // Description is set the same way for every subtype, after the subtype-specific block.
         col.Description = strDescription;
         this.ReadEndObject();
      }

      this.ReadEndArray();

      // Bookmarks and comments close the Corpus object; base class helpers read them.
      this.ReadBookmarkSet("Bookmarks", cor);

      this.ReadCommentSet("Comments", cor);

      this.ReadEndObject();

      return cor;
   }

   /// <summary>
   /// Reads a manual collection's Documents id list against all documents of the corpus.
   /// </summary>
   private List<Document>? ReadBlock_CollectionDetails_Manual(Corpus cor)
   {
      List<Document>? ledDocuments = this.ReadPropertyValueItemCollection<Document>("Documents", cor.AllDocuments);

      return ledDocuments;
   }

   /// <summary>
   /// Reads the Filter object and fills the existing RootCriterion of the collection's filter
   /// rather than replacing it.
   /// </summary>
   private void ReadBlock_CollectionDetails_Smart(SmartCollection scol)
   {
      this.ReadPropertyName("Filter");

      this.ReadStartObject();
      this.ReadPropertyName("Compound");
      // The Compound property name is consumed here, so the recursive reader starts at the
      // compound's object, the same position it has for nested parts.
      this.ReadBlock_CompoundFilterCriterion(scol.Filter.RootCriterion);
      this.ReadEndObject();
   }

   /// <summary>
   /// Reads the three random-collection fields in the order WriteBlock_CollectionDetails_Random
   /// writes them; BaseCollection is looked up in cor.Collections, which holds only the collections
   /// loaded so far.
   /// </summary>
   private (Collection? colBase, int iMaxDocuments, bool bAutoRefresh) ReadBlock_CollectionDetails_Random(Corpus cor)
   {
      Collection? colBase        = this.ReadPropertyValueItem<Collection>("BaseCollection", cor.Collections);
      int         iMaxDocuments  = this.ReadPropertyValue<int>("MaxDocumentCount");
      bool        bAutoRefresh   = this.ReadPropertyValue<bool>("AutoRefresh");

      return (colBase, iMaxDocuments, bAutoRefresh);
   }

   /// <summary>
   /// Reads one compound criterion: its negation flag, the operator joining its parts, then the
   /// Parts array. Each part is an object with a single property whose name is the criterion kind
   /// and whose value holds that kind's fields; a nested compound recurses into this method. Every
   /// new criterion gets cfc as its parent and is appended to cfc.Parts in file order.
   /// </summary>
   private void ReadBlock_CompoundFilterCriterion(CompoundFilterCriterion cfc)
   {
      this.ReadStartObject();
      cfc.IsNegated        = this.ReadPropertyValue<bool>("IsNegated");
      cfc.PartBoolOperator = this.ReadPropertyValue<CompoundCriterionPartBoolOp>("PartBoolOperator");

      int iCount = this.ReadStartArray("Parts");

      for (int i = 0; i < iCount; ++i)
      {
         this.ReadStartObject();
         // Reading the type name consumes it, so the recursive call for a Compound part starts at its object.
         string filterCriterionType = this.PeekPropertyName();
         FilterCriterion fc;

         switch (filterCriterionType)
         {
            case "Boolean":
            {
               // Every simple kind follows the same steps: open the kind's object, read IsNegated
               // and CollectivePropertyApplicationMode, read the kind's own fields, close the
               // object and build the criterion. The field order mirrors
               // WriteBlock_CompoundFilterCriterion.
               this.ReadStartObject();
               bool                          bIsNegated                      = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode ccsAppMode         = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               BooleanCriterionProperty      bcp                             = this.ReadPropertyValue<BooleanCriterionProperty>("Property");
               BooleanCriterionOp            bop                             = this.ReadPropertyValue<BooleanCriterionOp>("Operator");
               // TestValue is nullable, so a criterion saved without a test value loads with null.
               bool?                         bValue                          = this.ReadPropertyValue<bool?>("TestValue");
               this.ReadEndObject();

               fc = new BooleanFilterCriterion(cfc, bcp, bop, bValue)
               {
                  IsNegated                     = bIsNegated,
                  CollectivePropertyApplicationMode = ccsAppMode
               };

               break;
            }

            case "Integer":
            {
               this.ReadStartObject();
               bool                                bIsNegated                = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode ccsAppMode         = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               IntegerCriterionProperty            icp                       = this.ReadPropertyValue<IntegerCriterionProperty>("Property");
               IntegerCriterionOp                  iop                       = this.ReadPropertyValue<IntegerCriterionOp>("Operator");
               int?                                iValue                    = this.ReadPropertyValue<int?>("TestValue");
               this.ReadEndObject();

               fc = new IntegerFilterCriterion(cfc, icp, iop, iValue)
               {
                  IsNegated                     = bIsNegated,
                  CollectivePropertyApplicationMode = ccsAppMode
               };

               break;
            }

            case "DateTime":
            {
               this.ReadStartObject();
               bool                                   bIsNegated            = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode   ccsAppMode      = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               DateTimeCriterionProperty              dtcp                  = this.ReadPropertyValue<DateTimeCriterionProperty>("Property");
               DateTimeCriterionOp                    dtop                  = this.ReadPropertyValue<DateTimeCriterionOp>("Operator");
               FuzzyDateTime                          fdtValue              = this.ReadPropertyValue<FuzzyDateTime>("TestValue");
               this.ReadEndObject();

               fc = new DateTimeFilterCriterion(cfc, dtcp, dtop, fdtValue)
               {
                  IsNegated                     = bIsNegated,
                  CollectivePropertyApplicationMode = ccsAppMode
               };

               break;
            }

            case "Enum":
            {
               this.ReadStartObject();
               bool                               bIsNegated                 = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode  ccsAppMode        = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               EnumCriterionProperty                  eunp                   = this.ReadPropertyValue<EnumCriterionProperty>("Property");
               EnumCriterionOp                        euno                   = this.ReadPropertyValue<EnumCriterionOp>("Operator");
               // Only the Language property has a known enum type, so the test value is read as
               // Language; any other property throws.
               Enum euwValue = eunp switch
                               {
                                  EnumCriterionProperty.Language => this.ReadPropertyValue<Language>("TestValue"),
                                  
                                  _   => throw new InvalidOperationException($"Unknown enum property '{eunp}'.")
                               };
               this.ReadEndObject();

               fc = new EnumFilterCriterion(cfc, eunp, euno, euwValue)
               {
                  IsNegated                     = bIsNegated,
                  CollectivePropertyApplicationMode = ccsAppMode
               };

               break;
            }

            case "File":
            {
               this.ReadStartObject();
               bool                               bIsNegated              = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode  ccsAppMode     = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               FileCriterionProperty                  fnp                 = this.ReadPropertyValue<FileCriterionProperty>("Property");
               FileCriterionOp                        fno                 = this.ReadPropertyValue<FileCriterionOp>("Operator");
               this.ReadEndObject();
               
               // File criteria carry no test value, only property and operator.
               fc = new FileFilterCriterion(cfc, fnp, fno)
               {
                  IsNegated = bIsNegated,
                  CollectivePropertyApplicationMode = ccsAppMode
               };

               break;
            }

            case "Option":
            {
               this.ReadStartObject();
               bool                               bIsNegated              = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode  ccsAppMode     = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               OptionCriterionProperty                olp                 = this.ReadPropertyValue<OptionCriterionProperty>("Property");
               OptionCriterionOp                      olo                 = this.ReadPropertyValue<OptionCriterionOp>("Operator");
               int?                                   iOptionId           = this.ReadPropertyValue<int?>("TestValue");
               this.ReadEndObject();

               // Only the Kind property maps to an option list, the document kinds list; any other
               // property throws.
               OptionList? olsOptions          = olp switch
                                                 {
                                                    OptionCriterionProperty.Kind => cfc.OwnerFilter.OwnerCorpus.DocumentKindsOptionList,
                                                    
                                                    _   => throw new InvalidOperationException($"Unknown option property '{olp}'.")
                                                 };

               // The stored number is used directly as the index into the option list's Items, and
               // null gives no option. Example: a TestValue of 2 yields Items[2].
               OptionItem? oitOption        = iOptionId is null ? null : olsOptions.Items[(int) iOptionId];
               fc = new OptionFilterCriterion(cfc, olp, olo, oitOption)
               {
                  IsNegated = bIsNegated,
                  CollectivePropertyApplicationMode = ccsAppMode
               };

               break;
            }

            case "Reference":
            {
               this.ReadStartObject();
               bool                              bIsNegated                = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode   ccsAppMode     = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               ReferenceCriterionProperty          refp                    = this.ReadPropertyValue<ReferenceCriterionProperty>("Property");
               ReferenceCriterionOp                refo                    = this.ReadPropertyValue<ReferenceCriterionOp>("Operator");
               int?                                iqTestValueId           = this.ReadPropertyValue<int?>("TestValue");
               this.ReadEndObject();

               // The property selects both the list searched and the generic type, so Topics gives
               // a ReferenceFilterCriterion of Topic searched in AllTopics. The stored id is
               // matched with First, which throws when no item has that id, and null leaves the
               // test value empty.
               ReferenceFilterCriterion rfc = refp switch
                                              {
                                                 ReferenceCriterionProperty.Folder =>
                                                    new ReferenceFilterCriterion<Folder>(cfc, refp, refo,
                                                                                         iqTestValueId is null ? null : cfc.OwnerFilter.OwnerCorpus.AllFolders.First(fo => fo.Id == iqTestValueId.Value)),

                                                 ReferenceCriterionProperty.Labels =>
                                                    new ReferenceFilterCriterion<Label>(cfc, refp, refo,
                                                                                        iqTestValueId is null ? null : cfc.OwnerFilter.OwnerCorpus.AllLabels.First(la => la.Id == iqTestValueId.Value)),

                                                 ReferenceCriterionProperty.Topics =>
                                                    new ReferenceFilterCriterion<Topic>(cfc, refp, refo,
                                                                                        iqTestValueId is null ? null : cfc.OwnerFilter.OwnerCorpus.AllTopics.First(to => to.Id == iqTestValueId.Value)),

                                                 ReferenceCriterionProperty.Authors =>
                                                    new ReferenceFilterCriterion<Author>(cfc, refp, refo,
                                                                                         iqTestValueId is null ? null : cfc.OwnerFilter.OwnerCorpus.AllAuthors.First(au => au.Id == iqTestValueId.Value)),

                                                 _   => throw new InvalidOperationException($"Unknown reference property '{refp}'.")
                                              };

               rfc.IsNegated = bIsNegated;
               rfc.CollectivePropertyApplicationMode = ccsAppMode;
               fc = rfc;

               break;
            }

            case "Text":
            {
               this.ReadStartObject();
               bool                                 bIsNegated              = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode   ccsAppMode      = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               TextCriterionProperty                txtp                    = this.ReadPropertyValue<TextCriterionProperty>("Property");
               TextCriterionOp                      txto                    = this.ReadPropertyValue<TextCriterionOp>("Operator");
               string                               strValue                = this.ReadPropertyValue<string>("TestValue");
               bool                                 bCaseSensitive          = this.ReadPropertyValue<bool>("CaseSensitive");
               bool                                 bWholeWord              = this.ReadPropertyValue<bool>("WholeWord");
               bool                                 bIgnoreDiacritics       = this.ReadPropertyValue<bool>("IgnoreDiacritics");
               this.ReadEndObject();

               fc = new TextFilterCriterion(cfc, txtp, txto, strValue)
               {
                  IsNegated                     = bIsNegated,
                  CollectivePropertyApplicationMode = ccsAppMode,
                  CaseSensitive                 = bCaseSensitive,
                  WholeWord                     = bWholeWord,
                  IgnoreDiacritics              = bIgnoreDiacritics,
               }; 

               break;
            }

            case "Collection":
            {
               this.ReadStartObject();
               bool                              bIsNegated              = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode ccsAppMode      = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               CollectionCriterionOp              colo                    = this.ReadPropertyValue<CollectionCriterionOp>("Operator");
               int?                               iqTestValueId           = this.ReadPropertyValue<int?>("TestValue");
               this.ReadEndObject();

               // Here FirstOrDefault is used, so an id that matches no loaded collection gives a
               // null test value rather than an exception; only collections earlier in the
               // Collections array are loaded at this point.
               fc = new CollectionFilterCriterion(cfc, colo, iqTestValueId is null ? null : cfc.OwnerFilter.OwnerCorpus.Collections.FirstOrDefault(col => col.Id == iqTestValueId.Value))
               {
                  IsNegated                     = bIsNegated,
                  CollectivePropertyApplicationMode = ccsAppMode
               };

               break;
            }

            case "SimpleCustomProperty":
            {
               this.ReadStartObject();
               bool                                 bIsNegated              = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode   ccsAppMode      = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               string                               strPropertyName         = this.ReadPropertyValue<string>("Property");
               SimpleCustomPropertyCriterionOp      scpCriterionOp          = this.ReadPropertyValue<SimpleCustomPropertyCriterionOp>("Operator");
               // The test value string is decoded by the custom property manager against the
               // corpus elements, and the property is looked up by its stored name among the
               // Document simple properties.
               object                               objTestValue            = cfc.OwnerFilter.OwnerCorpus
                                                                                 .CustomPropertyManager.DeserialiseContent(this.ReadPropertyValue<string>("TestValue"),
                                                                                                                           cfc.OwnerFilter.OwnerCorpus.CorpusElements);
               bool                                 bCaseSensitive          = this.ReadPropertyValue<bool>("CaseSensitive");
               this.ReadEndObject();

               fc = new SimpleCustomPropertyFilterCriterion(cfc, cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.GetSimpleProperties<Document>()[strPropertyName],
                                                            scpCriterionOp, objTestValue)
               {
                  IsNegated                     = bIsNegated,
                  CollectivePropertyApplicationMode = ccsAppMode,
                  CaseSensitive                 = bCaseSensitive
               };

               break;
            }

            case "OptionListCustomProperty":
            {

               this.ReadStartObject();
               bool                                 bIsNegated              = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode   ccsAppMode      = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               string                               strPropertyName         = this.ReadPropertyValue<string>("Property");
               OptionListCustomPropertyCriterionOp  olcpCriterionOp         = this.ReadPropertyValue<OptionListCustomPropertyCriterionOp>("Operator");
               string?                              strTestValue            = (string?) cfc.OwnerFilter.OwnerCorpus
                                                                                           .CustomPropertyManager
                                                                                           .DeserialiseContent(this.ReadPropertyValue<string>("TestValue"),
                                                                                                               cfc.OwnerFilter.OwnerCorpus.CorpusElements);
               // An empty decoded string is turned into null, so an empty saved value and a null
               // one load the same way.
               if (strTestValue == string.Empty)
               {
                  strTestValue = null;
               }

               this.ReadEndObject();

               fc = new OptionListCustomPropertyFilterCriterion(cfc, cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.GetOptionListProperties<Document>()[strPropertyName],
                                                                olcpCriterionOp, strTestValue)
               {
                  IsNegated                     = bIsNegated,
                  CollectivePropertyApplicationMode = ccsAppMode
               };

               break;
            }

            case "CollectionCustomProperty":
            {
               this.ReadStartObject();
               bool                                 bIsNegated              = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode   ccsAppMode      = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               string                               strPropertyName         = this.ReadPropertyValue<string>("Property");
               CollectionCustomPropertyCriterionOp  ccpCriterionOp          = this.ReadPropertyValue<CollectionCustomPropertyCriterionOp>("Operator");
               object                               objTestValue            = cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager
                                                                                 .DeserialiseContent(this.ReadPropertyValue<string>("TestValue"),
                                                                                                     cfc.OwnerFilter.OwnerCorpus.CorpusElements);
               this.ReadEndObject();

               fc = new CollectionCustomPropertyFilterCriterion(cfc, cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.GetCollectionProperties<Document>()[strPropertyName],
                                                                ccpCriterionOp, objTestValue)
               {
                  IsNegated                     = bIsNegated,
                  CollectivePropertyApplicationMode = ccsAppMode
               };

               break;
            }

            case "DocumentReference":
            {
               this.ReadStartObject();
               bool                              bIsNegated                = this.ReadPropertyValue<bool>("IsNegated");
               CriterionCollectivePropertyApplicationMode   ccsAppMode     = this.ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");
               DocumentReferenceCriterionOp        drefOp                  = this.ReadPropertyValue<DocumentReferenceCriterionOp>("Operator");
               int?                                iqTestValueId           = this.ReadPropertyValue<int?>("TestValue");
               this.ReadEndObject();

               // The stored number is passed directly to the AllDocuments indexer.
               fc = new DocumentReferenceFilterCriterion(cfc, drefOp, iqTestValueId is null ? null : cfc.OwnerFilter.OwnerCorpus.AllDocuments[iqTestValueId.Value])
               {
                  IsNegated                     = bIsNegated,
                  CollectivePropertyApplicationMode = ccsAppMode
               };

               break;
            }

            case "Compound":
            {
               // And is only a starting value: the recursive read overwrites PartBoolOperator and
               // IsNegated from the file.
               CompoundFilterCriterion cfc2 = new CompoundFilterCriterion(cfc.OwnerFilter, cfc, CompoundCriterionPartBoolOp.And);
               this.ReadBlock_CompoundFilterCriterion(cfc2);
               fc = cfc2;
               break;
            }

            default:
            {
               throw new InvalidOperationException("Unknown criterion type '" + filterCriterionType + "'.");
            }
         }

         // The criterion is added only after all its fields are read; the wrapper object around
         // the kind name is closed next.
         cfc.Parts.Add(fc);
         this.ReadEndObject();
      }

      this.ReadEndArray();
      // Closes the compound's own object, opened at the start of this method.
      this.ReadEndObject();
   }

   /// <summary>
   /// Mirror of LoadDataset that writes the Corpus object in the same property order. The embedded
   /// datasets are passed with the null-forgiving operator, so the corpus and each topic are
   /// expected to have all of them. Handling that depends on the revision exists only when reading;
   /// writing always produces the current layout, with no IgnoreTextTokens entry.
   /// </summary>
   protected override void SaveDataset(Dataset ds)
   {
      Corpus cor = (Corpus) ds;

      TeamPersister            teamp = new TeamPersister(this.UserName);
      ContextPersister         contp = new ContextPersister(this.UserName);
      OntologyPersister        ontop = new OntologyPersister(this.UserName);
      QuestionSetPersister     qsp   = new QuestionSetPersister(this.UserName);
      AgencyModelPersister     amp   = new AgencyModelPersister(this.UserName);

      // This is the first property name LoadDataset expects.
      this.Writer!.WritePropertyName("Corpus");

      this.Writer.WriteStartObject();

      this.WriteDatasetDetails(cor);

      this.WritePropertyValue("NameFilesAfterProperty", cor.NameFilesAfterProperty);

      this.Writer.WritePropertyName("EmbeddedTeam");
      teamp.SaveTeam(cor.EmbeddedTeam!, this.Writer);

      this.Writer.WritePropertyName("EmbeddedContext");
      contp.SaveContext(cor.EmbeddedContext!, this.Writer);

      this.Writer.WritePropertyName("EmbeddedOntology");
      ontop.SaveOntology(cor.EmbeddedOntology!, this.Writer);

      this.Writer.WritePropertyName("EmbeddedQuestionSet");
      qsp.SaveQuestionSet(cor.EmbeddedQuestionSet!, this.Writer);

      this.WriteOptionListSet("OptionLists", cor.OptionLists);

      this.Writer.WritePropertyName("CustomProperties");
      this.Writer.WriteStartObject();
      // Definitions are serialised per element type with false passed to SerialiseProperties;
      // LoadDataset deserialises the three strings in the same Topic, Author, Document order.
      this.WritePropertyValue("Topic", cor.CustomPropertyManager.SerialiseProperties<Topic>(false));
      this.WritePropertyValue("Author", cor.CustomPropertyManager.SerialiseProperties<Author>(false));
      this.WritePropertyValue("Document", cor.CustomPropertyManager.SerialiseProperties<Document>(false));
      this.Writer.WriteEndObject();

      // The count is written before the items, and folders are written in DependencySortKey order
      // because the loader resolves each Parent against folders it has already read.
      this.WriteStartPropertyArray("Folders", cor.AllFolders.Count);

      foreach (Folder fld in cor.AllFolders.OrderBy(fo => fo.DependencySortKey))
      {
         this.Writer.WriteStartObject();
         this.WritePropertyValue("Id", fld.Id);
         this.WritePropertyValue("Parent", fld.ParentFolder);
         this.WritePropertyValue("Name", fld.Name);
         this.WritePropertyValue("Description", fld.Description);
         this.Writer.WriteEndObject();
      }

      this.WriteEndPropertyArray();

      this.WriteStartPropertyArray("Labels", cor.AllLabels.Count);

      foreach (Label la in cor.AllLabels)
      {
         this.Writer.WriteStartObject();
         this.WritePropertyValue("Id",   la.Id);
         this.WritePropertyValue("Name", la.Name);
         this.WritePropertyValue("Description", la.Description);
         this.Writer.WriteEndObject();
      }

      this.WriteEndPropertyArray();

      this.WriteStartPropertyArray("Topics", cor.AllTopics.Count);
      // Topics follow the same ordering rule as folders, for the same Parent lookup.
      foreach (Topic top in cor.AllTopics.OrderBy(to => to.DependencySortKey))
      {
         this.Writer.WriteStartObject();
         this.WritePropertyValue("Id",                 top.Id);
         this.WritePropertyValue("Parent",             top.ParentTopic);
         this.WritePropertyValue("Name",               top.Name);
         this.WritePropertyValue("Description",        top.Description);
         this.WritePropertyValue("LinkedTheme",        top.LinkedTheme);
         // Each element's custom values are stored as one string; the loader applies them only
         // after the whole array is read.
         this.WritePropertyValue("CustomValues",       cor.CustomPropertyManager.SerialiseValues(top));

         this.Writer.WritePropertyName("EmbeddedContext");
         contp.SaveContext(top.EmbeddedContext!, this.Writer);

         this.Writer.WritePropertyName("EmbeddedOntology");
         ontop.SaveOntology(top.EmbeddedOntology!, this.Writer);

         this.Writer.WritePropertyName("EmbeddedQuestionSet");
         qsp.SaveQuestionSet(top.EmbeddedQuestionSet!, this.Writer);

         this.Writer.WriteEndObject();
      }

      this.WriteEndPropertyArray();

      this.WriteStartPropertyArray("Authors", cor.AllAuthors.Count);
      foreach (Author aut in cor.AllAuthors)
      {
         this.Writer.WriteStartObject();
         this.WritePropertyValue("Id",              aut.Id);
         this.WritePropertyValue("GivenName",       aut.GivenName);
         this.WritePropertyValue("FamilyName",      aut.FamilyName);
         this.WritePropertyValue("Nickname",        aut.Nickname);
         this.WritePropertyValue("Gender",          aut.Gender);
         this.WritePropertyValue("DateOfBirth",     aut.DateOfBirth);
         this.WritePropertyValue("Organisation",    aut.Organisation);
         this.WritePropertyValue("Country",         aut.Country);
         this.WritePropertyValue("URL",             aut.URL);
         this.WritePropertyValue("Description",     aut.Description);
         // LinkedAgents is written even when the corpus has no embedded context, and the loader
         // then resolves it against an empty collection.
         this.WritePropertyValue("LinkedAgents",    aut.LinkedAgents);
         this.WritePropertyValue("CustomValues",    cor.CustomPropertyManager.SerialiseValues(aut));
         this.Writer.WriteEndObject();
      }

      this.WriteEndPropertyArray();

      this.WriteStartPropertyArray("Documents", cor.AllDocuments.Count);
      // Documents are written after folders, labels, topics and authors because the loader
      // resolves their references to those by id.
      foreach (Document doc in cor.AllDocuments)
      {
         this.Writer.WriteStartObject();
         this.WritePropertyValue("Id",                 doc.Id);
         this.WritePropertyValue("Folder",             doc.Folder);
         this.WritePropertyValue("Title",              doc.Title);
         this.WritePropertyValue("InclusionDate",      doc.InclusionDate);
         this.WritePropertyValue("PublicationDate",    doc.PublicationDate);
         this.WritePropertyValue("Kind",               doc.Kind);
         this.WritePropertyValue("Description",        doc.Description);
         this.WritePropertyValue("SourceId",           doc.SourceId);
         this.WritePropertyValue("SourceDetails",      doc.SourceDetails);
         this.WritePropertyValue("SourceURL",          doc.SourceURL);
         this.WritePropertyValue("SourceDOI",          doc.SourceDOI);
         this.WritePropertyValue("Discard",            doc.Discard);
         this.WritePropertyValue("Language",           doc.Language);
         this.WritePropertyValue("CustomValues",       cor.CustomPropertyManager.SerialiseValues(doc));
         this.WritePropertyValue("Labels",             doc.AllLabels);
         this.WritePropertyValue("Topics",             doc.AllTopics);
         this.WritePropertyValue("Authors",            doc.AllAuthors);
         // A missing file is written as a null name, which the loader reads back as no file of
         // that kind.
         this.WritePropertyValue("TextFileName",       doc.TextFile?.Filename);
         this.WritePropertyValue("SourceFileName",     doc.SourceFile?.Filename);
         this.WritePropertyValue("ContextFileName",    doc.ContextFile?.Filename);
         this.WritePropertyValue("OntologyFileName",   doc.OntologyFile?.Filename);
         this.WritePropertyValue("ArgumentationModelFileName", doc.ArgumentationModelFile?.Filename);
         this.WritePropertyValue("AgencyModelFileName", doc.AgencyModelFile?.Filename);
         this.Writer.WriteEndObject();
      }

      this.WriteEndPropertyArray();

      this.WriteStartPropertyArray("DocumentReferences", cor.AllDocumentReferences.Count);

      foreach (DocumentReference dref in cor.AllDocumentReferences)
      {
         this.Writer.WriteStartObject();
         this.WritePropertyValue("Id",              dref.Id);
         this.WritePropertyValue("OwnerDocument",   dref.OwnerDocument);
         this.WritePropertyValue("TargetDocument",  dref.TargetDocument);
         this.WritePropertyValue("Kinds",           dref.Kinds);
         this.Writer.WriteEndObject();
      }

      this.WriteEndPropertyArray();

      // Only PersistentCollections are written, in DependencySortKey order, and the count is taken
      // from the same sequence.
      this.WriteStartPropertyArray("Collections", cor.PersistentCollections.Count());
      foreach (Collection col in cor.PersistentCollections.OrderBy(col => col.DependencySortKey))
      {
         this.Writer.WriteStartObject();
         this.WritePropertyValue("Id",             col.Id);
         // The runtime class name is the tag LoadDataset switches on with nameof.
         this.WritePropertyValue("SubType",        col.GetType().Name);
         this.WritePropertyValue("Name",           col.Name);
         this.WritePropertyValue("Description",    col.Description);

         // Type patterns are tested in order, and a collection of any other type aborts the save
         // with an exception.
         switch (col)
         {
            case ManualCollection mcol:
            {
               this.WriteBlock_CollectionDetails_Manual(mcol);
               break;
            }

            case SmartCollection scol:
            {
               this.WriteBlock_CollectionDetails_Smart(scol);
               break;
            }

            case RandomCollection rcol:
            {
               this.WriteBlock_CollectionDetails_Random(rcol);
               break;
            }

            default:
            {
               throw new InvalidOperationException("Unknown type of collection '" + col.GetType().Name + "'.");
            }
         }

         this.Writer.WriteEndObject();
      }

      this.WriteEndPropertyArray();

      this.WriteBookmarkSet("Bookmarks", cor.Bookmarks);

      this.WriteCommentSet("Comments", cor.Comments);

      this.Writer.WriteEndObject();
   }

   private void WriteBlock_CollectionDetails_Manual(ManualCollection mcol)
   {
      this.WritePropertyValue("Documents", mcol.Documents);
   }

   /// <summary>
   /// Writes Filter as an object holding only the root compound; WriteBlock_CompoundFilterCriterion
   /// writes the Compound name itself.
   /// </summary>
   private void WriteBlock_CollectionDetails_Smart(SmartCollection scol)
   {
      this.Writer!.WritePropertyName("Filter");

      this.Writer.WriteStartObject();
      this.WriteBlock_CompoundFilterCriterion(scol.Filter.RootCriterion);
      this.Writer.WriteEndObject();
   }

   private void WriteBlock_CollectionDetails_Random(RandomCollection rcol)
   {
      this.WritePropertyValue("BaseCollection",       rcol.BaseCollection);
      this.WritePropertyValue("MaxDocumentCount",     rcol.MaxDocumentCount);
      this.WritePropertyValue("AutoRefresh",          rcol.AutoRefresh);
   }

   /// <summary>
   /// Recursive writer for a compound criterion. Each part is wrapped in its own object whose
   /// single property name tags the kind, matching the switch in ReadBlock_CompoundFilterCriterion.
   /// A nested compound is written by a recursive call inside its wrapper, so its Compound tag
   /// lands where the reader peeks for it. Cases are type patterns tested from top to bottom, so a
   /// type derived from one listed earlier would be written under the earlier tag.
   /// </summary>
   private void WriteBlock_CompoundFilterCriterion(CompoundFilterCriterion cfc)
   {
      this.Writer!.WritePropertyName("Compound");

      this.Writer!.WriteStartObject();
      this.WritePropertyValue("IsNegated", cfc.IsNegated);
      this.WritePropertyValue("PartBoolOperator", cfc.PartBoolOperator);

      // The part count goes first, and the reader loops that many times.
      this.WriteStartPropertyArray("Parts", cfc.Parts.Count);

      foreach (FilterCriterion fc in cfc.Parts)
      {
         this.Writer.WriteStartObject();
         switch (fc)
         {
            case BooleanFilterCriterion bfc:
            {
               // This property name is the tag the reader switches on, and the fields follow in
               // the order the reader expects them.
               this.Writer.WritePropertyName("Boolean");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   bfc.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", bfc.CollectivePropertyApplicationMode);
               this.WritePropertyValue("Property",                    bfc.Property);
               this.WritePropertyValue("Operator",                    bfc.Operator);
               this.WritePropertyValue("TestValue",                   bfc.TestValue);
               this.Writer.WriteEndObject();

               break;
            }

            case IntegerFilterCriterion ifc:
            {
               this.Writer.WritePropertyName("Integer");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   ifc.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", ifc.CollectivePropertyApplicationMode);
               this.WritePropertyValue("Property",                    ifc.Property);
               this.WritePropertyValue("Operator",                    ifc.Operator);
               this.WritePropertyValue("TestValue",                   ifc.TestValue);
               this.Writer.WriteEndObject();

               break;
            }

            case DateTimeFilterCriterion dtfc:
            {
               this.Writer.WritePropertyName("DateTime");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   dtfc.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", dtfc.CollectivePropertyApplicationMode);
               this.WritePropertyValue("Property",                    dtfc.Property);
               this.WritePropertyValue("Operator",                    dtfc.Operator);
               this.WritePropertyValue("TestValue",                   dtfc.TestValue);
               this.Writer.WriteEndObject();

               break;
            }

            case EnumFilterCriterion unfc:
            {
               this.Writer.WritePropertyName("Enum");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   unfc.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", unfc.CollectivePropertyApplicationMode);
               this.WritePropertyValue("Property",                    unfc.Property);
               this.WritePropertyValue("Operator",                    unfc.Operator);
               this.WritePropertyValue("TestValue",                   unfc.TestValue);
               this.Writer.WriteEndObject();

               break;
            }

            case FileFilterCriterion fnfc:
            {
               this.Writer.WritePropertyName("File");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   fnfc.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", fnfc.CollectivePropertyApplicationMode);
               this.WritePropertyValue("Property",                    fnfc.Property);
               this.WritePropertyValue("Operator",                    fnfc.Operator);
               this.Writer.WriteEndObject();

               break;
            }

            case OptionFilterCriterion ofc:
            {
               this.Writer.WritePropertyName("Option");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   ofc.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", ofc.CollectivePropertyApplicationMode);
               this.WritePropertyValue("Property",                    ofc.Property);
               this.WritePropertyValue("Operator",                    ofc.Operator);
               this.WritePropertyValue("TestValue",                   ofc.TestValue);
               this.Writer.WriteEndObject();

               break;
            }

            case ReferenceFilterCriterion rfc:
            {
               this.Writer.WritePropertyName("Reference");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   rfc.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", rfc.CollectivePropertyApplicationMode);
               this.WritePropertyValue("Property",                    rfc.Property);
               this.WritePropertyValue("Operator",                    rfc.Operator);
               // TestValueAbstract is written for every reference kind; the loader finds the item
               // by id in the list that Property names.
               this.WritePropertyValue("TestValue",                   rfc.TestValueAbstract);
               this.Writer.WriteEndObject();

               break;
            }

            case TextFilterCriterion tfc:
            {
               this.Writer.WritePropertyName("Text");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   tfc.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", tfc.CollectivePropertyApplicationMode);
               this.WritePropertyValue("Property",                    tfc.Property);
               this.WritePropertyValue("Operator",                    tfc.Operator);
               this.WritePropertyValue("TestValue",                   tfc.TestValue);
               this.WritePropertyValue("CaseSensitive",               tfc.CaseSensitive);
               this.WritePropertyValue("WholeWord",                   tfc.WholeWord);
               this.WritePropertyValue("IgnoreDiacritics",            tfc.IgnoreDiacritics);
               this.Writer.WriteEndObject();

               break;
            }

            case CollectionFilterCriterion cfc2:
            {
               this.Writer.WritePropertyName("Collection");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   cfc2.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", cfc2.CollectivePropertyApplicationMode);
               this.WritePropertyValue("Operator",                    cfc2.Operator);
               this.WritePropertyValue("TestValue",                   cfc2.TestValue);
               this.Writer.WriteEndObject();

               break;
            }

            case SimpleCustomPropertyFilterCriterion scpfc:
            {
               this.Writer.WritePropertyName("SimpleCustomProperty");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   scpfc.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", scpfc.CollectivePropertyApplicationMode);
               // Custom property criteria store the property's name, not the property object, and
               // a test value serialised by the property's type code; the loader looks the
               // property up again by that name.
               this.WritePropertyValue("Property",                    scpfc.CustomProperty.Name);
               this.WritePropertyValue("Operator",                    scpfc.Operator);
               this.WritePropertyValue("TestValue",                   cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.SerialiseContent(scpfc.CustomProperty.TypeCode, scpfc.TestValue));
               this.WritePropertyValue("CaseSensitive",               scpfc.CaseSensitive);
               this.Writer.WriteEndObject();

               break;
            }

            case OptionListCustomPropertyFilterCriterion olcpfc:
            {
               this.Writer.WritePropertyName("OptionListCustomProperty");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   olcpfc.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", olcpfc.CollectivePropertyApplicationMode);
               this.WritePropertyValue("Property",                    olcpfc.CustomProperty.Name);
               this.WritePropertyValue("Operator",                    olcpfc.Operator);
               this.WritePropertyValue("TestValue",                   cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.SerialiseContent(olcpfc.CustomProperty.TypeCode, olcpfc.TestValue));
               this.Writer.WriteEndObject();

               break;
            }

            case CollectionCustomPropertyFilterCriterion ccpfc:
            {
               this.Writer.WritePropertyName("CollectionCustomProperty");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   ccpfc.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", ccpfc.CollectivePropertyApplicationMode);
               this.WritePropertyValue("Property",                    ccpfc.CustomProperty.Name);
               this.WritePropertyValue("Operator",                    ccpfc.Operator);
               this.WritePropertyValue("TestValue",                   cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.SerialiseContent(ccpfc.CustomProperty.TypeCode, ccpfc.TestValue));
               this.Writer.WriteEndObject();

               break;
            }

            case DocumentReferenceFilterCriterion drfc:
            {
               this.Writer.WritePropertyName("DocumentReference");
               this.Writer.WriteStartObject();
               this.WritePropertyValue("IsNegated",                   drfc.IsNegated);
               this.WritePropertyValue("CollectivePropertyApplicationMode", drfc.CollectivePropertyApplicationMode);
               this.WritePropertyValue("Operator",                    drfc.Operator);
               this.WritePropertyValue("TestValue",                   drfc.TestValue);
               this.Writer.WriteEndObject();

               break;
            }

            case CompoundFilterCriterion cfc2:
            {
               this.WriteBlock_CompoundFilterCriterion(cfc2);
               break;
            }

            default:
            {
               throw new InvalidOperationException("Unknown criterion type '" + fc.GetType().Name + "'.");
            }
         }

         // Closes the wrapper object of this part.
         this.Writer!.WriteEndObject();
      }

      this.WriteEndPropertyArray();

      this.Writer!.WriteEndObject();
   }

   /// <summary>
   /// Returns the first directory, from strInitialDirectory upward, whose corpus has a Guid equal
   /// to dsp.ProviderDatasetGuid. Every candidate is fully loaded to read that Guid. Example:
   /// starting in /a/b/c with the matching corpus in /a, the loop tests /a/b/c, then /a/b, then /a,
   /// and returns /a.
   /// </summary>
   protected override string? FindProviderPath(IDatasetProvider dsp, string strInitialDirectory)
   {
      // Walk upward until we find the corpus.
      // Starting from the given directory, we repeatedly test for the corpus database file and, if the test fails,
      // we proceed to the parent directory. When none remain, we return null.

      string strSearchedDirectory = strInitialDirectory;

      do
      {
         if (File.Exists(Path.Combine(strSearchedDirectory, CorpusDatabaseFilename)))
         {
            // A read-only load under a fixed user name skips all lock handling, so a corpus locked
            // by someone else can still be identified.
            Corpus? cor = LoadCorpus(strSearchedDirectory, "anonymous", AccessMode.ReadOnly)?.Dataset;

            if (cor is not null && cor.Guid == dsp.ProviderDatasetGuid)
            {
               return strSearchedDirectory;
            }
         }

         strSearchedDirectory = Path.GetDirectoryName(strSearchedDirectory)!;
      }
      
      while (strSearchedDirectory is not null);

      return null;
   }

   /// <summary>
   /// Creates or confirms the write lock; Corpus must be set. When a lock file exists, the result
   /// is true only if its identifier equals the one in Session.LockInfo, meaning this session
   /// already holds it, and false otherwise. When no file exists, lock info for the corpus is
   /// written and true is returned.
   /// </summary>
   private bool Lock()
   {
      string strFilepath = LockInfoPersister.GetCorpusLockInfoFilename(this.Corpus!.BaseDirectory);

      if (File.Exists(strFilepath))
      {
         if (this.GetWriteLockInfo()!.Identifier != this.Session.LockInfo!.Identifier)
         {
            return false;
         }

         return true;
      }
      else
      {
         LockInfoPersister liper = new LockInfoPersister(this.Corpus.BaseDirectory);
         liper.SaveLockInfo(this.Corpus);

         if (this.Session is not null)
         {
            // Reading the lock info back stores the identifier actually written to disk, which is
            // what later identifier comparisons use.
            this.Session.LockInfo = liper.LoadLockInfo();
         }

         return true;
      }
   }

   /// <summary>
   /// Deletes the lock file only when it belongs to this session, and returns false otherwise
   /// without touching the file.
   /// </summary>
   private bool UnLock()
   {

      string strFilepath = LockInfoPersister.GetCorpusLockInfoFilename(this.Corpus!.BaseDirectory);

      if ( ! this.IsLockedBySelf())
      {
         return false;
      }

      try
      {
         File.Delete(strFilepath);
      }
      catch (Exception exc)
      {
         throw new PersistenceException("The lock file '" + strFilepath + "' could not be deleted.", exc);
      }

      // The session keeps its lock info, replaced by a copy made with AccessMode.ReadOnly.
      this.Session!.LockInfo = new LockInfo(this.Session.LockInfo!, AccessMode.ReadOnly);

      return true;
   }

   /// <summary>
   /// True only when a lock file exists and its identifier equals the session's. The file is read
   /// on every call, so a lock removed by ForceCorpusUnlock shows up at once.
   /// </summary>
   private bool IsLockedBySelf()
   {
      LockInfo? liCurrent = this.GetWriteLockInfo();

      if (liCurrent is null)
      {
         return false;
      }

      if (liCurrent.Identifier != this.Session!.LockInfo!.Identifier)
      {
         return false;
      }

      return true;
   }
}
