/*
 * Reads and writes a corpus database as a single JSON document, and manages the lock file that
 * marks a corpus as opened for writing. LoadCorpus checks and takes the write lock, then loads the
 * file through the base class's LoadStandAlone. SaveCorpus writes through SaveStandAlone, and
 * LoadDataset and SaveDataset are the overrides that read and write the corpus body. Those two
 * methods must visit the same properties in the same order, because the reader consumes names and
 * values one after another. Sections are ordered so that each reference can be resolved against
 * items already read, and lock state lives both in the lock file and in Session.LockInfo.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.CustomProperties.Engine;

using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

using Newtonsoft.Json;

#endregion // Using directives


namespace Eldevia.LogosLink.CorpusEngine 
{

/// <summary>
/// A persister is used in two ways. It can be built for a directory, as LoadCorpus does, with
/// Corpus assigned after loading and Session left null. It can also be bound to an existing Corpus
/// with a session, and SaveCorpus and the lock methods need that second form.
/// </summary>
public class CorpusPersister : DatasetPersister
  {
  private const string km_strCorpusDatabaseFileBase = "CorpusDatabase";

  // Constants defining corpus file and folder names :

  public const string CorpusDatabaseFilename = "CorpusDatabase.llc";
  /// <summary>
  /// EnumerateFiles compares file names against this constant and CorpusDatabaseFilename, so
  /// renaming either changes which files are reported as corpus content.
  /// </summary>
  public const string CorpusLockFilename = "CorpusDatabase.llk";

  /// <summary>
  /// Both extensions are stored without the leading dot.
  /// </summary>
  public const string CorpusDatabaseFileExtension = "llc";
  public const string CorpusLockFileExtension = "llk";


  /// <summary>
  /// Set only by the internal constructors. LoadDataset hands it to the new Corpus as its base
  /// directory.
  /// </summary>
  private readonly string m_strBaseDirectory;
  /// <summary>
  /// Null when the persister was built with only a user name. LoadDataset reads m_acm.Value, so
  /// loading needs a persister built by one of the internal constructors.
  /// </summary>
  private readonly AccessMode? m_acm;


  #region Constructors

  /// <summary>
  /// Leaves the base directory, access mode, Corpus and Session unset. SaveCorpus therefore throws
  /// on such a persister, and lock methods that reach Corpus or Session need the other
  /// constructors.
  /// </summary>
  public CorpusPersister(string strUserName) : base(strUserName)
    {
    }

  /// <summary>
  /// Used by LoadCorpus, which assigns Corpus after the load. Session stays null, which Lock
  /// tolerates only on the path that writes a new lock file.
  /// </summary>
  internal CorpusPersister(string strDirectory, string strUserName, AccessMode acm) : base(strUserName)
    {
    m_strBaseDirectory = strDirectory;
    m_acm = acm;
    }

  /// <summary>
  /// Takes the base directory from the corpus and opens the CorpusSession that SaveCorpus, Lock,
  /// UnLock and IsLockedBySelf rely on for write access and lock identity.
  /// </summary>
  internal CorpusPersister(Corpus cor, string strUserName, AccessMode acm) : base(strUserName)
    {
    Corpus = cor;

    m_strBaseDirectory = cor.BaseDirectory;
    m_acm = acm;

    Session = new CorpusSession(Corpus, UserName, acm);
    }

  #endregion // Constructors


  #region Properties

  public override DatasetKind DatasetKind
    {
    get { return DatasetKind.Corpus; }
    }

  /// <summary>
  /// The format revision written with new files.
  /// </summary>
  public override int DatasetFormatRevisionCurrent { get { return 1; } }

  /// <summary>
  /// An empty collection, so only the current revision is listed here.
  /// </summary>
  public override IEnumerable<int> DatasetFormatRevisionSupported { get { return []; } }


  /// <summary>
  /// Null for persisters built from a directory or a user name alone.
  /// </summary>
  public CorpusSession Session { get; private set; }
  public Corpus Corpus { get; private set; }

  #endregion // Properties


  /// <summary>
  /// Returns the loaded corpus and the Altered flag reported by LoadStandAlone. In ReadWrite mode
  /// the lock is checked before loading and taken after it. In ReadOnly mode no lock file is read
  /// or written.
  /// </summary>
  public static (Corpus Corpus, bool Altered) LoadCorpus(string strBaseDirectory, string strUserName, AccessMode acm)
    {
    // Check if the corpus is locked :

    if (acm == AccessMode.ReadWrite)
      {
      // A lock record means another open session may be writing, so it is examined before anything
      // is loaded.
      LockInfoPersister lip = new LockInfoPersister(strBaseDirectory);

      // Check if the corpus is write-locked nonetheless :

      LockInfo li = lip.LoadLockInfo();

      // A null LockInfo means no lock is recorded and loading goes straight on.
      if (li != null)
        {
        // Both the user name and the machine name must match. For example, the same user on
        // another computer still gets a LockingException.
        if (li.UserName != strUserName || li.ComputerName != Environment.MachineName)
          {
          throw new LockingException($"The corpus in '{strBaseDirectory}' is locked by {li.UserName} on {li.ComputerName}.");
          }
        else
          {
          // A lock left by this same user on this machine is deleted, so the Lock call below
          // writes a fresh record instead of comparing identifiers against a session that does not
          // exist yet.
          CorpusPersister.ForceCorpusUnlock(strBaseDirectory);
          }
        }
      }
    
    // End of check.

    string strFilepath = Path.Combine(strBaseDirectory, CorpusDatabaseFilename);

    // Built from the directory because no Corpus exists yet. Its m_strBaseDirectory and m_acm feed
    // the Corpus constructor in LoadDataset.
    CorpusPersister cop = new CorpusPersister(strBaseDirectory, strUserName, acm);

    var q = cop.LoadStandAlone(strFilepath, false, null);

    // A missing dataset becomes an exception here, so callers never receive a null corpus from
    // this method.
    if (q.Dataset == null)
      {
      throw new PersistenceException("Could not load the corpus at '" + strBaseDirectory + "'.");
      }

    // Lock reads Corpus.BaseDirectory, so Corpus must be set before the lock is taken.
    cop.Corpus = (Corpus)q.Dataset;

    if (acm == AccessMode.ReadWrite)
      {
      // In any case, we write-lock the corpus we load, when we load it writable.

      if (!cop.Lock())
        {
        throw new PersistenceException("Could not lock the corpus at '" + strBaseDirectory + "'.");
        }
      }

    // The persister used for locking is not returned; callers get only the corpus and the Altered
    // flag.
    return ((Corpus)q.Dataset, q.Altered);
    }

  /// <summary>
  /// Writes the whole corpus to CorpusDatabaseFilename in the corpus base directory. This needs a
  /// persister bound to a Corpus, and the session must grant write access.
  /// </summary>
  public void SaveCorpus()
    {
    if (Corpus == null)
      {
      throw new InvalidOperationException("This is an autonomous persister. Please use Corpus.Persister.SaveCorpus() to save a corpus.");
      }

    // We check if we have the right to write :

    Session.EnsureWriteAccess("Saving the corpus");

    // The path is rebuilt from Corpus.BaseDirectory on each save, so it follows the corpus
    // directory rather than the directory the persister was loaded from.
    string strFilepath = Path.Combine(Corpus.BaseDirectory, CorpusDatabaseFilename);

    SaveStandAlone(Corpus, null, strFilepath, false);
    }

  /// <summary>
  /// Reads the lock record from the corpus base directory. A null result means no lock is recorded,
  /// which is how LoadCorpus and IsLockedBySelf treat it.
  /// </summary>
  public LockInfo GetWriteLockInfo()
    {
    LockInfoPersister lip = new LockInfoPersister(Corpus.BaseDirectory);
    return lip.LoadLockInfo();
    }

  /// <summary>
  /// Idempotent: when this session already holds the lock nothing happens. Otherwise a lock held by
  /// anyone else makes Lock return false, and that becomes a PersistenceException.
  /// </summary>
  public void LockForWrite()
    {
    if (IsLockedBySelf())
      {
      return;
      }

    if (!Lock())
      {
      throw new PersistenceException("The corpus at '" + Corpus.BaseDirectory + "' could not be locked for write.");
      }
    }

  /// <summary>
  /// Does nothing when this session does not hold the lock, so calling it twice is harmless. UnLock
  /// repeats the same check before deleting the lock file.
  /// </summary>
  public void ReleaseLock()
    {
    if (!IsLockedBySelf())
      {
      return;
      }

    if (!UnLock())
      {
      throw new PersistenceException("The corpus at '" + Corpus.BaseDirectory + "' cound not be unlocked.");
      }
    }

  /// <summary>
  /// Deletes the lock file whoever wrote it, with no identity check. File.Delete raises no error
  /// when the file is absent, so only I/O or permission failures are wrapped in
  /// PersistenceException.
  /// </summary>
  public static void ForceCorpusUnlock(string strBaseDirectory)
    {
    string strFilepathLock = LockInfoPersister.GetCorpusLockInfoFilename(strBaseDirectory);

    try
      {
      File.Delete(strFilepathLock);
      }
    catch (Exception exc)
      {
      throw new PersistenceException("The lock file '" + strFilepathLock + "' could not be deleted.", exc);
      }
    }

  /// <summary>
  /// Collects the files whose extensions the corpus can import, plus the fixed list of five
  /// stand-alone extensions. One search runs per extension, and the results are gathered eagerly
  /// into a list before returning.
  /// </summary>
  internal static IEnumerable<FileInfo> EnumerateSupportedFiles(DirectoryInfo diBase, bool bRecurse)
    {
    // With bRecurse every subdirectory is searched; otherwise only diBase itself.
    SearchOption so = bRecurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

    List<FileInfo> loFile = new List<FileInfo>();

    foreach (string strExt in CorpusGlobals.SupportedTextFileExtensions)
      {
      // The pattern is built as "*." plus the extension, so the extension lists are expected
      // without a leading dot.
      loFile.AddRange(diBase.EnumerateFiles("*." + strExt, so));
      }

    foreach (string strExt in CorpusGlobals.SupportedSourceFileExtensions)
      {
      loFile.AddRange(diBase.EnumerateFiles("*." + strExt, so));
      }

    // All other supported and stand-alone file extensions are also included :

    loFile.AddRange(diBase.EnumerateFiles("*.llx", so));
    loFile.AddRange(diBase.EnumerateFiles("*.llo", so));
    loFile.AddRange(diBase.EnumerateFiles("*.lla", so));
    loFile.AddRange(diBase.EnumerateFiles("*.llq", so));
    loFile.AddRange(diBase.EnumerateFiles("*.lly", so));

    return loFile;
    }

  /// <summary>
  /// Returns every file except the corpus database and lock files. Names are compared ignoring
  /// case, and when recursing they are excluded in subdirectories as well. The enumeration is lazy,
  /// so the directory is read when the caller iterates.
  /// </summary>
  internal static IEnumerable<FileInfo> EnumerateFiles(DirectoryInfo diBase, bool bRecurse)
    {
    SearchOption so = bRecurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

    return diBase.EnumerateFiles("*", so).Where(fi => !fi.Name.Equals(CorpusDatabaseFilename, StringComparison.OrdinalIgnoreCase) && !fi.Name.Equals(CorpusLockFilename, StringComparison.OrdinalIgnoreCase));
    }

  /// <summary>
  /// Lazy, like EnumerateFiles; with bRecurse it yields nested directories at every depth.
  /// </summary>
  internal static IEnumerable<DirectoryInfo> EnumerateDirectories(DirectoryInfo diBase, bool bRecurse)
    {
    SearchOption so = bRecurse ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

    return diBase.EnumerateDirectories("*", so);
    }

  /// <summary>
  /// Rebuilds a Corpus from the reader, reading properties in exactly the order SaveDataset writes
  /// them. Corpus-level embedded datasets and option lists come first, then custom property
  /// definitions, then folders, labels, topics, authors, documents, document references and
  /// collections. Bookmarks and comments come last. Each later section resolves ids against items
  /// created by earlier ones, so reordering sections here or in SaveDataset breaks loading.
  /// </summary>
  protected override Dataset LoadDataset(EmbeddedDatasetOwnerInfo edsoi)
    {
    TeamPersister teamp = new TeamPersister(UserName);
    ContextPersister contp = new ContextPersister(UserName);
    OntologyPersister op = new OntologyPersister(UserName);
    QuestionSetPersister qsp = new QuestionSetPersister(UserName);
    // Created alongside the other embedded-dataset persisters; nothing in this method reads with
    // it.
    AgencyModelPersister amp = new AgencyModelPersister(UserName); // Experimental.

    // The reader must be positioned at the "Corpus" property written by SaveDataset; each
    // ReadPropertyName call expects the next name in sequence.
    ReadPropertyName("Corpus");
    ReadStartObject();

    DatasetDetails dsd = ReadDatasetDetails();

    IgnoreTextTokens ign = ReadPropertyValueIgnoreTextTokens("IgnoreTextTokens");

    // The Corpus is created before any of its items, because the embedded datasets and every Load*
    // call below attach to it.
    Corpus cor = new Corpus(dsd, m_strBaseDirectory, UserName, m_acm.Value)
      {
      IgnoreTextTokens = ign
      };

    ReadPropertyName("EmbeddedTeam");
    // Each embedded dataset gets an owner info naming the corpus. The Topics loop later passes the
    // topic instead, for datasets embedded in topics.
    cor.EmbeddedTeam = teamp.LoadTeam(Reader, new EmbeddedDatasetOwnerInfo(cor));

    ReadPropertyName("EmbeddedContext");
    cor.EmbeddedContext = contp.LoadContext(Reader, new EmbeddedDatasetOwnerInfo(cor));

    ReadPropertyName("EmbeddedOntology");
    cor.EmbeddedOntology = op.LoadOntology(Reader, new EmbeddedDatasetOwnerInfo(cor));

    ReadPropertyName("EmbeddedQuestionSet");
    cor.EmbeddedQuestionSet = qsp.LoadQuestionSet(Reader, new EmbeddedDatasetOwnerInfo(cor));

    // Option lists are read before authors, documents and references, whose Gender, Country, Kind
    // and Kinds values are looked up in these lists.
    ReadOptionListSet("OptionLists", cor, null);

    ReadPropertyName("CustomProperties");
    ReadStartObject();

    // The three strings must be read in the order Topic, Author, Document, matching SaveDataset.
    string strTopicCustomProperties = ReadPropertyValue<string>("Topic");
    string strAuthorCustomProperties = ReadPropertyValue<string>("Author");
    string strDocumentCustomProperties = ReadPropertyValue<string>("Document");

    ReadEndObject();

    // Property definitions are installed before any element is read, so the later AddObject calls
    // can attach values to known properties.
    cor.CustomPropertyManager.DeserialiseProperties(strTopicCustomProperties);
    cor.CustomPropertyManager.DeserialiseProperties(strAuthorCustomProperties);
    cor.CustomPropertyManager.DeserialiseProperties(strDocumentCustomProperties);

    // ReadStartArray returns the element count written by WriteStartPropertyArray, and the loop
    // reads exactly that many objects.
    int iCount = ReadStartArray("Folders");

    for (int i = 0; i < iCount; i++)
      {
      ReadStartObject();

      int iId = ReadPropertyValue<int>("Id");
      // The parent is looked up among cor.AllFolders as it stands when this entry is read, which
      // is why SaveDataset writes folders ordered by DependencySortKey.
      Folder fParent = ReadPropertyValueItem("Parent", cor.AllFolders);
      string strName = ReadPropertyValue<string>("Name");
      string strDescription = ReadPropertyValue<string>("Description");

      Folder fld;

      // A folder without a parent is taken as the root. The existing RootFolder only receives the
      // stored description, and the stored Id and Name are not applied to it.
      if (fParent == null)
        {
        fld = cor.RootFolder;
        }
      else
        {
        fld = cor.LoadFolder(iId, strName, fParent);
        }

      fld.Description = strDescription;

      ReadEndObject();
      }

    ReadEndArray();

    iCount = ReadStartArray("Labels");
    
    for (int i = 0; i < iCount; i++)
      {
      ReadStartObject();

      int iId = ReadPropertyValue<int>("Id");
      string strName = ReadPropertyValue<string>("Name");
      string strDescription = ReadPropertyValue<string>("Description");

      // Labels are loaded before documents, which resolve their "Labels" ids against
      // cor.AllLabels.
      Label lb = cor.LoadLabel(iId, strName);

      lb.Description = strDescription;

      ReadEndObject();
      }

    ReadEndArray();

    // Custom values are held back per topic and applied after the whole Topics array is read.
    // AddObject is then given cor.CorpusElements, which by that point includes every topic.
    Dictionary<Topic, string> topCWP = new Dictionary<Topic, string>();
    
    iCount = ReadStartArray("Topics");

    for (int i = 0; i < iCount; i++)
      {
      ReadStartObject();

      int iId = ReadPropertyValue<int>("Id");
      // Parent topics are resolved against topics already loaded; the writer orders topics by
      // DependencySortKey for that reason.
      Topic tpPar = ReadPropertyValueItem("Parent", cor.AllTopics);
      string strName = ReadPropertyValue<string>("Name");
      string strDescription = ReadPropertyValue<string>("Description");
      // The theme value is always consumed to keep the reader in step. With no embedded context
      // the lookup runs against an empty collection, and the result is not assigned below.
      Theme thLinked = ReadPropertyValueItem("LinkedTheme", cor.EmbeddedContext?.Themes ?? new ItemCollection<Theme>());
      string strCustomPropertyValues = ReadPropertyValue<string>("CustomValues");

      Topic top = cor.LoadTopic(iId, strName, tpPar);

      top.Description = strDescription;

      if (cor.EmbeddedContext != null)
        {
        top.LinkedTheme = thLinked;
        }

      ReadPropertyName("EmbeddedContext");
      // Each topic carries its own embedded context, ontology and question set, read in the same
      // order SaveDataset writes them.
      top.EmbeddedContext = contp.LoadContext(Reader, new EmbeddedDatasetOwnerInfo(top));

      ReadPropertyName("EmbeddedOntology");
      top.EmbeddedOntology = op.LoadOntology(Reader, new EmbeddedDatasetOwnerInfo(top));

      ReadPropertyName("EmbeddedQuestionSet");
      top.EmbeddedQuestionSet = qsp.LoadQuestionSet(Reader, new EmbeddedDatasetOwnerInfo(top));

      topCWP.Add(top, strCustomPropertyValues);

      ReadEndObject();
      }

    ReadEndArray();

    topCWP.ForEach(kvp => cor.CustomPropertyManager.AddObject(kvp.Key, cor.CorpusElements, kvp.Value));

    Dictionary<Author, string> autCWP = new Dictionary<Author, string>();

    iCount = ReadStartArray("Authors");

    for (int i = 0; i < iCount; i++)
      {
      ReadStartObject();

      int iId = ReadPropertyValue<int>("Id");
      string strGivenName = ReadPropertyValue<string>("GivenName");
      string strFamilyName = ReadPropertyValue<string>("FamilyName");
      string strNickname = ReadPropertyValue<string>("Nickname");
      // Gender and Country are resolved against the option lists read earlier by
      // ReadOptionListSet.
      OptionItem oiGender = ReadPropertyValueOptionItem("Gender", cor.GendersOptionList);
      FuzzyDateTime fdtBirth = ReadPropertyValue<FuzzyDateTime>("DateOfBirth");
      string strOrganisation = ReadPropertyValue<string>("Organisation");
      OptionItem oiCountry = ReadPropertyValueOptionItem("Country", cor.CountriesOptionList);
      string strURL = ReadPropertyValue<string>("URL");
      string strDescription = ReadPropertyValue<string>("Description");
      // Agents come from the corpus embedded context. Without one, the empty fallback lets the
      // value be consumed without resolving anything.
      IEnumerable<Agent> LinkedAgents = ReadPropertyValueItemCollection("LinkedAgents", cor.EmbeddedContext?.Agents ?? new ItemCollection<Agent>());
      string strCustomPropertyValues = ReadPropertyValue<string>("CustomValues");

      Author aut = cor.LoadAuthor(iId, strGivenName, strFamilyName);

      aut.Nickname = strNickname;
      aut.Gender = oiGender;
      aut.DateOfBirth = fdtBirth;
      aut.Organisation = strOrganisation;
      aut.Country = oiCountry;
      aut.URL = strURL;
      aut.Description = strDescription;

      // Linked agents are added only when the corpus has an embedded context and the stored list
      // was present.
      if (cor.EmbeddedContext != null && LinkedAgents != null)
        {
        LinkedAgents.ForEach(aut.AddLinkedAgent);
        }
      
      autCWP.Add(aut, strCustomPropertyValues);

      ReadEndObject();
      }

    ReadEndArray();

    autCWP.ForEach(kvp => cor.CustomPropertyManager.AddObject(kvp.Key, cor.CorpusElements, kvp.Value));

    Dictionary<Document, string> docCWP = new Dictionary<Document, string>();

    iCount = ReadStartArray("Documents");

    for (int i = 0; i < iCount; i++)
      {
      ReadStartObject();

      int iId = ReadPropertyValue<int>("Id");
      // Folders, labels, topics and authors are all loaded before documents, so these lookups find
      // their targets.
      Folder fld = ReadPropertyValueItem("Folder", cor.AllFolders);
      string strTitle = ReadPropertyValue<string>("Title");

      DateTime dtInclusion = ReadPropertyValue<DateTime>("InclusionDate");
      FuzzyDateTime fdtPublication = ReadPropertyValue<FuzzyDateTime>("PublicationDate");
      OptionItem oiKind = ReadPropertyValueOptionItem("Kind", cor.DocumentKindsOptionList);
      string strDescription = ReadPropertyValue<string>("Description");

      string strSourceId = ReadPropertyValue<string>("SourceId");
      string strSourceDetails = ReadPropertyValue<string>("SourceDetails");
      string strSourceURL = ReadPropertyValue<string>("SourceURL");
      string strSourceDOI = ReadPropertyValue<string>("SourceDOI");

      bool bDiscard = ReadPropertyValue<bool>("Discard");
      Language ln = ReadPropertyValue<Language>("Language");

      // Read before the label, topic and author lists because that is where SaveDataset writes
      // "CustomValues" within a document.
      string strCustomPropertyValues = ReadPropertyValue<string>("CustomValues");

      IEnumerable<Label> lbc = ReadPropertyValueItemCollection("Labels", cor.AllLabels);
      IEnumerable<Topic> top = ReadPropertyValueItemCollection("Topics", cor.AllTopics);
      IEnumerable<Author> aut = ReadPropertyValueItemCollection("Authors", cor.AllAuthors);

      // The document is created only after all its scalar fields and references have been read,
      // then filled in.
      Document doc = cor.LoadDocument(iId, strTitle, fld);

      doc.InclusionDate = dtInclusion;
      doc.PublicationDate = fdtPublication;
      doc.Kind = oiKind;
      doc.Description = strDescription;

      doc.SourceId = strSourceId;
      doc.SourceDetails = strSourceDetails;
      doc.SourceDOI = strSourceDOI;
      doc.SourceURL = strSourceURL;

      doc.Discard = bDiscard;
      doc.Language = ln;

      lbc.ForEach(doc.AddLabel);
      top.ForEach(doc.AddTopic);
      aut.ForEach(doc.AddAuthor);

      // Each file name is null when the document has no file of that kind, because SaveDataset
      // writes the name through a null-conditional access.
      string strTextFileName = ReadPropertyValue<string>("TextFileName");
      string strSourceFileName = ReadPropertyValue<string>("SourceFileName");
      string strContextFileName = ReadPropertyValue<string>("ContextFileName");
      string strOntologyFileName = ReadPropertyValue<string>("OntologyFileName");
      string strArgumentationModelFileName = ReadPropertyValue<string>("ArgumentationModelFileName");
      string strAgencyModelFileName = ReadPropertyValue<string>("AgencyModelFileName");

      // A DocumentFile is created only for names that were stored. For example, a document with
      // text but no source gets TextFile set and SourceFile left unassigned.
      if (strTextFileName != null)
        {
        doc.TextFile = new DocumentFile(doc, DocumentFileKind.Text, strTextFileName);
        }

      if (strSourceFileName != null)
        {
        doc.SourceFile = new DocumentFile(doc, DocumentFileKind.Source, strSourceFileName);
        }

      if (strContextFileName != null)
        {
        doc.ContextFile = new DocumentFile(doc, DocumentFileKind.Context, strContextFileName);
        }

      if (strOntologyFileName != null)
        {
        doc.OntologyFile = new DocumentFile(doc, DocumentFileKind.Ontology, strOntologyFileName);
        }

      if (strArgumentationModelFileName != null)
        {
        doc.ArgumentationModelFile = new DocumentFile(doc, DocumentFileKind.ArgumentationModel, strArgumentationModelFileName);
        }

      if (strAgencyModelFileName != null)
        {
        doc.AgencyModelFile = new DocumentFile(doc, DocumentFileKind.AgencyModel, strAgencyModelFileName);
        }

      docCWP.Add(doc, strCustomPropertyValues);

      ReadEndObject();
      }

    ReadEndArray();

    // Document custom values are applied once every document exists, as for topics and authors.
    docCWP.ForEach(kvp => cor.CustomPropertyManager.AddObject(kvp.Key, cor.CorpusElements, kvp.Value));

    iCount = ReadStartArray("DocumentReferences");

    for (int i = 0; i < iCount; i++)
      {
      ReadStartObject();

      int iId = ReadPropertyValue<int>("Id");
      // Owner and target are looked up among documents loaded in the previous section, so
      // references always follow documents in the file.
      Document docOwner = ReadPropertyValueItem("OwnerDocument", cor.AllDocuments);
      Document docTarget = ReadPropertyValueItem("TargetDocument", cor.AllDocuments);
      // Kinds are resolved against the document-reference option list read with the other option
      // lists.
      IEnumerable<OptionItem> ioiKinds = ReadPropertyValueItemCollection<OptionItem>("Kinds", cor.DocumentReferenceKindsOptionList.Items);

      DocumentReference dr = docOwner.LoadDocumentReference(iId, docTarget);

      dr.Kinds.Add(ioiKinds);

      ReadEndObject();
      }

    ReadEndArray();

    iCount = ReadStartArray("Collections");

    for (int i = 0; i < iCount; i++)
      {
      ReadStartObject();

      int iId = ReadPropertyValue<int>("Id");
      // The subtype is the saved runtime class name and is matched with nameof. Renaming a
      // collection class therefore makes existing files fail with the exception in the default
      // branch.
      string strSubType = ReadPropertyValue<string>("SubType");
      string strName = ReadPropertyValue<string>("Name");
      string strDescription = ReadPropertyValue<string>("Description");

      Collection col;

      switch (strSubType)
        {
        case nameof(ManualCollection):
          // The document ids must be consumed before the collection is created, because they
          // follow Description directly in the stream.
          IEnumerable<Document> docc = ReadBlock_CollectionDetails_Manual(cor);
          ManualCollection mcol = cor.LoadManualCollection(iId, strName);
          mcol.AddDocuments(docc);
          col = mcol;
          break;

        case nameof(SmartCollection):
          // The smart collection is created first, so that the filter block can be read into its
          // existing Filter.RootCriterion.
          SmartCollection scol = cor.LoadSmartCollection(iId, strName);
          ReadBlock_CollectionDetails_Smart(scol);
          col = scol;
          break;

        case nameof(RandomCollection):
          (Collection BaseCollection, int MaxDocumentCount, bool AutoRefresh) tup1 = ReadBlock_CollectionDetails_Random(cor);
          Collection colBase = tup1.BaseCollection; int iMaxDocCount = tup1.MaxDocumentCount; bool bAutoRefresh = tup1.AutoRefresh;
          // The base collection must already exist when this entry is read, which SaveDataset
          // ensures by ordering collections by DependencySortKey.
          col = cor.LoadRandomCollection(iId, strName, colBase, iMaxDocCount, bAutoRefresh);
          break;

        default:
          throw new InvalidOperationException($"Unknown subtype of collection '{strSubType}'.");
        }

      col.Description = strDescription;

      ReadEndObject();
      }

    ReadEndArray();

    ReadBookmarkSet("Bookmarks", cor);

    ReadCommentSet("Comments", cor);

    // Closes the "Corpus" object opened at the start, leaving the reader after the whole dataset.
    ReadEndObject();

    return cor;
    }


  /// <summary>
  /// Reads the member document ids of a manual collection and resolves them against all documents
  /// of the corpus.
  /// </summary>
  private IEnumerable<Document> ReadBlock_CollectionDetails_Manual(Corpus cor)
    {
    IEnumerable<Document> docc = ReadPropertyValueItemCollection("Documents", cor.AllDocuments);
    return docc;
    }

  /// <summary>
  /// Reads the filter object of a smart collection. Its single "Compound" property holds the root
  /// criterion, which is filled in place rather than replaced.
  /// </summary>
  private void ReadBlock_CollectionDetails_Smart(SmartCollection scol)
    {
    ReadPropertyName("Filter");
    ReadStartObject();

    ReadPropertyName("Compound");
    ReadBlock_CompoundFilterCriterion(scol.Filter.RootCriterion);

    ReadEndObject();
    }

  /// <summary>
  /// Returns the random collection's settings as a tuple because the collection constructor needs
  /// them all at once.
  /// </summary>
  private (Collection BaseCollection, int MaxDocumentCount, bool AutoRefresh) ReadBlock_CollectionDetails_Random(Corpus cor)
    {
    // Resolved against collections created so far, so the base must appear earlier in the
    // Collections array.
    Collection colBase = ReadPropertyValueItem("BaseCollection", cor.Collections);
    int iMaxDocCount = ReadPropertyValue<int>("MaxDocumentCount");
    bool bAutoRefresh = ReadPropertyValue<bool>("AutoRefresh");

    return (colBase, iMaxDocCount, bAutoRefresh);
    }

  /// <summary>
  /// Fills an existing compound criterion from the reader. The caller has already consumed the
  /// "Compound" name, and this method reads the object that follows. Each part is an object with
  /// one property named after the criterion kind; compound parts recurse, so nesting depth follows
  /// the file.
  /// </summary>
  private void ReadBlock_CompoundFilterCriterion(CompoundFilterCriterion cfc)
    {
    ReadStartObject();

    // These values overwrite whatever the criterion held. Nested compounds created below start
    // with And, and that gets replaced here.
    cfc.IsNegated = ReadPropertyValue<bool>("IsNegated");
    cfc.PartBoolOperator = ReadPropertyValue<CompoundCriterionPartBoolOp>("PartBoolOperator");

    int iCount = ReadStartArray("Parts");

    for (int i = 0; i < iCount; i++)
      {
      ReadStartObject();

      // Reading the kind consumes its name, so each branch goes on with the value, and the
      // recursive call for a Compound part starts at its object.
      string strCriterionKind = PeekPropertyName();

      FilterCriterion fc;

      switch (strCriterionKind)
        {
        case "Boolean":
          ReadStartObject();

          bool bIsNegatedB = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          BooleanCriterionProperty bcp = ReadPropertyValue<BooleanCriterionProperty>("Property");
          BooleanCriterionOp bco = ReadPropertyValue<BooleanCriterionOp>("Operator");
          bool? bTestValue = ReadPropertyValue<bool?>("TestValue");

          ReadEndObject();

          fc = new BooleanFilterCriterion(cfc, bcp, bco, bTestValue) { IsNegated = bIsNegatedB, CollectivePropertyApplicationMode = ccpam };

          break;

        case "Integer":
          ReadStartObject();

          bool bIsNegatedI = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam2 = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          IntegerCriterionProperty icp = ReadPropertyValue<IntegerCriterionProperty>("Property");
          IntegerCriterionOp ico = ReadPropertyValue<IntegerCriterionOp>("Operator");
          int? iTestValue = ReadPropertyValue<int?>("TestValue");

          ReadEndObject();

          fc = new IntegerFilterCriterion(cfc, icp, ico, iTestValue) { IsNegated = bIsNegatedI, CollectivePropertyApplicationMode = ccpam2 };

          break;

        case "DateTime":
          ReadStartObject();

          bool bIsNegatedDT = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam3 = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          DateTimeCriterionProperty dtcp = ReadPropertyValue<DateTimeCriterionProperty>("Property");
          DateTimeCriterionOp dtco = ReadPropertyValue<DateTimeCriterionOp>("Operator");
          FuzzyDateTime dtfTestValue = ReadPropertyValue<FuzzyDateTime>("TestValue");

          ReadEndObject();

          fc = new DateTimeFilterCriterion(cfc, dtcp, dtco, dtfTestValue) { IsNegated = bIsNegatedDT, CollectivePropertyApplicationMode = ccpam3 };

          break;

        case "Enum":
          ReadStartObject();

          bool bIsNegatedE = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam4 = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          EnumCriterionProperty ecp = ReadPropertyValue<EnumCriterionProperty>("Property");
          EnumCriterionOp eco = ReadPropertyValue<EnumCriterionOp>("Operator");
          Enum eTestValue;

          // Language is the only enum property handled; any other value aborts the load with an
          // exception.
          if (ecp == EnumCriterionProperty.Language)
            {
            eTestValue = ReadPropertyValue<Language>("TestValue");
            }
          else
            {
            throw new InvalidOperationException($"Unknown enum property '{ecp}'.");
            }

          ReadEndObject();

          fc = new EnumFilterCriterion(cfc, ecp, eco, eTestValue) { IsNegated = bIsNegatedE, CollectivePropertyApplicationMode = ccpam4 };

          break;

        case "File":
          ReadStartObject();

          bool bIsNegatedF = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam5 = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          FileCriterionProperty fcp1 = ReadPropertyValue<FileCriterionProperty>("Property");
          FileCriterionOp fco1 = ReadPropertyValue<FileCriterionOp>("Operator");

          ReadEndObject();

          fc = new FileFilterCriterion(cfc, fcp1, fco1) { IsNegated = bIsNegatedF, CollectivePropertyApplicationMode = ccpam5 };

          break;

        case "Option":
          ReadStartObject();

          bool bIsNegatedO = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam6 = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          OptionCriterionProperty ocp = ReadPropertyValue<OptionCriterionProperty>("Property");
          OptionCriterionOp oco = ReadPropertyValue<OptionCriterionOp>("Operator");
          OptionList olTest;

          // Only the Kind property is mapped, to the document kinds option list of the corpus that
          // owns the filter.
          if (ocp == OptionCriterionProperty.Kind)
            {
            olTest = cfc.OwnerFilter.OwnerCorpus.DocumentKindsOptionList;
            }
          else
            {
            throw new InvalidOperationException($"Unknown option property '{ocp}'.");
            }

          int? iOptionTestValueIndex = ReadPropertyValue<int?>("TestValue");

          ReadEndObject();

          // The stored test value is used as a position in olTest.Items, and null means no option
          // was chosen.
          fc = new OptionFilterCriterion(cfc, ocp, oco, iOptionTestValueIndex != null ? (OptionItem)olTest.Items[iOptionTestValueIndex.Value] : null) { IsNegated = bIsNegatedO, CollectivePropertyApplicationMode = ccpam6 };

          break;

        case "Reference":
          ReadStartObject();

          bool bIsNegatedR = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam7 = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          ReferenceCriterionProperty rcp = ReadPropertyValue<ReferenceCriterionProperty>("Property");
          ReferenceCriterionOp rco = ReadPropertyValue<ReferenceCriterionOp>("Operator");

          int? iqTestValueId = ReadPropertyValue<int?>("TestValue");

          ReadEndObject();

          FilterCriterion fc2;

          switch (rcp)
            {
            case ReferenceCriterionProperty.Folder:
              // Ids are matched with First, which throws when no folder has that id. This holds
              // for labels, topics and authors below as well.
              fc2 = new ReferenceFilterCriterion<Folder>(cfc, rcp, rco, iqTestValueId != null ? cfc.OwnerFilter.OwnerCorpus.AllFolders.First(fo => fo.Id == iqTestValueId.Value) : null);
              break;

            case ReferenceCriterionProperty.Labels:
              fc2 = new ReferenceFilterCriterion<Label>(cfc, rcp, rco, iqTestValueId != null ? cfc.OwnerFilter.OwnerCorpus.AllLabels.First(la => la.Id == iqTestValueId.Value) : null);
              break;

            case ReferenceCriterionProperty.Topics:
              fc2 = new ReferenceFilterCriterion<Topic>(cfc, rcp, rco, iqTestValueId != null ? cfc.OwnerFilter.OwnerCorpus.AllTopics.First(to => to.Id == iqTestValueId.Value) : null);
              break;

            case ReferenceCriterionProperty.Authors:
              fc2 = new ReferenceFilterCriterion<Author>(cfc, rcp, rco, iqTestValueId != null ? cfc.OwnerFilter.OwnerCorpus.AllAuthors.First(au => au.Id == iqTestValueId.Value) : null);
              break;

            default:
              throw new InvalidOperationException($"Unknown reference property '{rcp}'.");
            }

          fc2.IsNegated = bIsNegatedR;
          fc2.CollectivePropertyApplicationMode = ccpam7;

          fc = fc2;

          break;

        case "Text":
          ReadStartObject();

          bool bIsNegatedT = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam8 = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          TextCriterionProperty tcp = ReadPropertyValue<TextCriterionProperty>("Property");
          TextCriterionOp tco = ReadPropertyValue<TextCriterionOp>("Operator");
          string strTextTestValue = ReadPropertyValue<string>("TestValue");
          bool bCaseSensitive = ReadPropertyValue<bool>("CaseSensitive");
          bool bWholeWord = ReadPropertyValue<bool>("WholeWord");
          bool bIgnoreDiacritics = ReadPropertyValue<bool>("IgnoreDiacritics");

          ReadEndObject();

          fc = new TextFilterCriterion(cfc, tcp, tco, strTextTestValue) { IsNegated = bIsNegatedT, CollectivePropertyApplicationMode = ccpam8, CaseSensitive = bCaseSensitive, WholeWord = bWholeWord, IgnoreDiacritics = bIgnoreDiacritics };

          break;

        case "Collection":
          ReadStartObject();

          bool bIsNegatedC = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam9 = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          CollectionCriterionOp cco = ReadPropertyValue<CollectionCriterionOp>("Operator");

          int? iqTestValueId2 = ReadPropertyValue<int?>("TestValue");

          ReadEndObject();

          // Unlike the reference criteria, FirstOrDefault is used here, so an unknown collection
          // id yields a null test value instead of an exception.
          fc = new CollectionFilterCriterion(cfc, cco, iqTestValueId2 == null ? null : cfc.OwnerFilter.OwnerCorpus.Collections.FirstOrDefault(col => col.Id == iqTestValueId2.Value)) { IsNegated = bIsNegatedC, CollectivePropertyApplicationMode = ccpam9 };

          break;

        case "SimpleCustomProperty":
          ReadStartObject();

          bool bIsNegatedSCP = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam10 = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          string strPropertyNameSCP = ReadPropertyValue<string>("Property");
          SimpleCustomPropertyCriterionOp scop = ReadPropertyValue<SimpleCustomPropertyCriterionOp>("Operator");
          // The test value is stored as text and deserialised by the custom property manager
          // against the corpus elements.
          object objTestValue = cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.DeserialiseContent(ReadPropertyValue<string>("TestValue"), cfc.OwnerFilter.OwnerCorpus.CorpusElements);
          bool bCaseSensitive2 = ReadPropertyValue<bool>("CaseSensitive");

          ReadEndObject();

          // The custom property is found by the stored name among the simple document properties
          // defined earlier in the load.
          fc = new SimpleCustomPropertyFilterCriterion(cfc, cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.GetSimpleProperties<Document>()[strPropertyNameSCP], scop, objTestValue) { IsNegated = bIsNegatedSCP, CollectivePropertyApplicationMode = ccpam10, CaseSensitive = bCaseSensitive2 };

          break;

        case "OptionListCustomProperty":
          ReadStartObject();

          bool bIsNegatedOLCP = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam11 = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          string strPropertyNameOLCP = ReadPropertyValue<string>("Property");
          OptionListCustomPropertyCriterionOp olcpco = ReadPropertyValue<OptionListCustomPropertyCriterionOp>("Operator");
          string? strTestValueOLCP2 = (string)cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.DeserialiseContent(ReadPropertyValue<string>("TestValue"), cfc.OwnerFilter.OwnerCorpus.CorpusElements);

          // An empty string read back is turned into null before it reaches the criterion.
          if (strTestValueOLCP2 == string.Empty)
            {
            strTestValueOLCP2 = null;
            }

          ReadEndObject();

          fc = new OptionListCustomPropertyFilterCriterion(cfc, cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.GetOptionListProperties<Document>()[strPropertyNameOLCP], olcpco, strTestValueOLCP2) { IsNegated = bIsNegatedOLCP, CollectivePropertyApplicationMode = ccpam11 };

          break;

        case "CollectionCustomProperty":
          ReadStartObject();

          bool bIsNegatedCCP = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam12 = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          string strPropertyNameCCP = ReadPropertyValue<string>("Property");
          CollectionCustomPropertyCriterionOp colcpco = ReadPropertyValue<CollectionCustomPropertyCriterionOp>("Operator");
          object objCollectionCustomProperty_TestValue = cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.DeserialiseContent(ReadPropertyValue<string>("TestValue"), cfc.OwnerFilter.OwnerCorpus.CorpusElements);

          ReadEndObject();

          fc = new CollectionCustomPropertyFilterCriterion(cfc, cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.GetCollectionProperties<Document>()[strPropertyNameCCP], colcpco, objCollectionCustomProperty_TestValue) { IsNegated = bIsNegatedCCP, CollectivePropertyApplicationMode = ccpam12 };

          break;

        case "DocumentReference":
          ReadStartObject();

          bool bIsNegatedDRF = ReadPropertyValue<bool>("IsNegated");
          CriterionCollectivePropertyApplicationMode ccpam13 = ReadPropertyValue<CriterionCollectivePropertyApplicationMode>("CollectivePropertyApplicationMode");

          DocumentReferenceCriterionOp drco = ReadPropertyValue<DocumentReferenceCriterionOp>("Operator");

          int? iTestValueDR = ReadPropertyValue<int?>("TestValue");

          ReadEndObject();

          // The stored value is passed to the AllDocuments indexer, and null leaves the criterion
          // without a target document.
          fc = new DocumentReferenceFilterCriterion(cfc, drco, iTestValueDR == null ? null : cfc.OwnerFilter.OwnerCorpus.AllDocuments[iTestValueDR.Value]) { IsNegated = bIsNegatedDRF, CollectivePropertyApplicationMode = ccpam13 };

          break;

        case "Compound":
          // The nested compound starts with And only as a placeholder; the recursive call then
          // reads its stored operator and parts.
          CompoundFilterCriterion cfcc = new CompoundFilterCriterion(cfc.OwnerFilter, cfc, CompoundCriterionPartBoolOp.And);

          ReadBlock_CompoundFilterCriterion(cfcc);

          fc = cfcc;

          break;

        default:
          throw new InvalidOperationException("Unknown criterion type '" + strCriterionKind + "'.");
        }

      // Parts are appended in file order, so the order of parts written by
      // WriteBlock_CompoundFilterCriterion is kept.
      cfc.Parts.Add(fc);

      // Closes the one-property wrapper object opened at the top of the loop.
      ReadEndObject();
      }

    ReadEndArray();

    ReadEndObject();
    }


  /// <summary>
  /// Writes the corpus as a "Corpus" object whose property order LoadDataset reads back one for
  /// one. Folders, topics and persistent collections are sorted by DependencySortKey, so parents
  /// and base collections are written before the items that point at them.
  /// </summary>
  protected override void SaveDataset(Dataset ds)
    {
    Corpus cor = (Corpus)ds;

    TeamPersister teamp = new TeamPersister(UserName);
    ContextPersister contp = new ContextPersister(UserName);
    OntologyPersister op = new OntologyPersister(UserName);
    QuestionSetPersister qsp = new QuestionSetPersister(UserName);
    // Created alongside the other persisters; nothing in this method writes with it.
    AgencyModelPersister amp = new AgencyModelPersister(UserName); // Experimental.

    Writer.WritePropertyName("Corpus");
    Writer.WriteStartObject();

    WriteDatasetDetails(cor);

    WritePropertyValue("IgnoreTextTokens", cor.IgnoreTextTokens);

    Writer.WritePropertyName("EmbeddedTeam");
    teamp.SaveTeam(cor.EmbeddedTeam, Writer);

    Writer.WritePropertyName("EmbeddedContext");
    contp.SaveContext(cor.EmbeddedContext, Writer);

    Writer.WritePropertyName("EmbeddedOntology");
    op.SaveOntology(cor.EmbeddedOntology, Writer);

    Writer.WritePropertyName("EmbeddedQuestionSet");
    qsp.SaveQuestionSet(cor.EmbeddedQuestionSet, Writer);

    WriteOptionListSet("OptionLists", cor.OptionLists);

    Writer.WritePropertyName("CustomProperties");
    Writer.WriteStartObject();

    // SerialiseProperties is called for Topic, Author and Document in the same order LoadDataset
    // reads the three strings.
    WritePropertyValue("Topic", cor.CustomPropertyManager.SerialiseProperties<Topic>(false));
    WritePropertyValue("Author", cor.CustomPropertyManager.SerialiseProperties<Author>(false));
    WritePropertyValue("Document", cor.CustomPropertyManager.SerialiseProperties<Document>(false));

    Writer.WriteEndObject();

    // The count written with the array opener is what LoadDataset's loop uses, so it must equal
    // the number of objects written.
    WriteStartPropertyArray("Folders", cor.AllFolders.Count);

    // Ordering by DependencySortKey keeps a folder ahead of its children, as the reader's parent
    // lookup needs.
    foreach (Folder fld in cor.AllFolders.OrderBy(fo => fo.DependencySortKey))
      {
      Writer.WriteStartObject();

      WritePropertyValue("Id", fld.Id);
      WritePropertyValue("Parent", fld.ParentFolder);
      WritePropertyValue("Name", fld.Name);
      WritePropertyValue("Description", fld.Description);

      Writer.WriteEndObject();
      }

    WriteEndPropertyArray();

    WriteStartPropertyArray("Labels", cor.AllLabels.Count);

    foreach (Label lb in cor.AllLabels)
      {
      Writer.WriteStartObject();

      WritePropertyValue("Id", lb.Id);
      WritePropertyValue("Name", lb.Name);
      WritePropertyValue("Description", lb.Description);

      Writer.WriteEndObject();
      }

    WriteEndPropertyArray();

    WriteStartPropertyArray("Topics", cor.AllTopics.Count);

    foreach (Topic top in cor.AllTopics.OrderBy(to => to.DependencySortKey))
      {
      Writer.WriteStartObject();

      WritePropertyValue("Id", top.Id);
      WritePropertyValue("Parent", top.ParentTopic);
      WritePropertyValue("Name", top.Name);
      WritePropertyValue("Description", top.Description);

      WritePropertyValue("LinkedTheme", top.LinkedTheme);

      // Custom values are written per topic, but the reader applies them only after the whole
      // array is loaded.
      WritePropertyValue("CustomValues", cor.CustomPropertyManager.SerialiseValues(top));

      Writer.WritePropertyName("EmbeddedContext");
      contp.SaveContext(top.EmbeddedContext, Writer);

      Writer.WritePropertyName("EmbeddedOntology");
      op.SaveOntology(top.EmbeddedOntology, Writer);

      Writer.WritePropertyName("EmbeddedQuestionSet");
      qsp.SaveQuestionSet(top.EmbeddedQuestionSet, Writer);

      Writer.WriteEndObject();
      }

    WriteEndPropertyArray();

    WriteStartPropertyArray("Authors", cor.AllAuthors.Count);

    foreach (Author aut in cor.AllAuthors)
      {
      Writer.WriteStartObject();

      WritePropertyValue("Id", aut.Id);
      WritePropertyValue("GivenName", aut.GivenName);
      WritePropertyValue("FamilyName", aut.FamilyName);
      WritePropertyValue("Nickname", aut.Nickname);
      WritePropertyValue("Gender", aut.Gender);
      WritePropertyValue("DateOfBirth", aut.DateOfBirth);
      WritePropertyValue("Organisation", aut.Organisation);
      WritePropertyValue("Country", aut.Country);
      WritePropertyValue("URL", aut.URL);
      WritePropertyValue("Description", aut.Description);

      WritePropertyValue("LinkedAgents", aut.LinkedAgents);

      WritePropertyValue("CustomValues", cor.CustomPropertyManager.SerialiseValues(aut));

      Writer.WriteEndObject();
      }

    WriteEndPropertyArray();

    WriteStartPropertyArray("Documents", cor.AllDocuments.Count);

    foreach (Document doc in cor.AllDocuments)
      {
      Writer.WriteStartObject();

      WritePropertyValue("Id", doc.Id);
      WritePropertyValue("Folder", doc.Folder);
      WritePropertyValue("Title", doc.Title);

      WritePropertyValue("InclusionDate", doc.InclusionDate);
      WritePropertyValue("PublicationDate", doc.PublicationDate);
      WritePropertyValue("Kind", doc.Kind);
      WritePropertyValue("Description", doc.Description);

      WritePropertyValue("SourceId", doc.SourceId);
      WritePropertyValue("SourceDetails", doc.SourceDetails);
      WritePropertyValue("SourceURL", doc.SourceURL);
      WritePropertyValue("SourceDOI", doc.SourceDOI);

      WritePropertyValue("Discard", doc.Discard);
      WritePropertyValue("Language", doc.Language);

      // Written before the label, topic and author lists, matching the read order in LoadDataset.
      WritePropertyValue("CustomValues", cor.CustomPropertyManager.SerialiseValues(doc));

      WritePropertyValue("Labels", doc.AllLabels);
      WritePropertyValue("Topics", doc.AllTopics);
      WritePropertyValue("Authors", doc.AllAuthors);

      // A missing file writes null, which LoadDataset reads as no file of that kind.
      WritePropertyValue("TextFileName", doc.TextFile?.Filename);
      WritePropertyValue("SourceFileName", doc.SourceFile?.Filename);
      WritePropertyValue("ContextFileName", doc.ContextFile?.Filename);
      WritePropertyValue("OntologyFileName", doc.OntologyFile?.Filename);
      WritePropertyValue("ArgumentationModelFileName", doc.ArgumentationModelFile?.Filename);
      WritePropertyValue("AgencyModelFileName", doc.AgencyModelFile?.Filename);

      Writer.WriteEndObject(); // Document.
      }

    WriteEndPropertyArray();

    WriteStartPropertyArray("DocumentReferences", cor.AllDocumentReferences.Count);

    foreach (DocumentReference dr in cor.AllDocumentReferences)
      {
      Writer.WriteStartObject();

      WritePropertyValue("Id", dr.Id);
      WritePropertyValue("OwnerDocument", dr.OwnerDocument);
      WritePropertyValue("TargetDocument", dr.TargetDocument);

      WritePropertyValue("Kinds", dr.Kinds);

      Writer.WriteEndObject();
      }

    WriteEndPropertyArray();

    // Only persistent collections are written; Count() enumerates them once for the array length
    // and the loop enumerates them again.
    WriteStartPropertyArray("Collections", cor.PersistentCollections.Count());

    foreach (Collection col in cor.PersistentCollections.OrderBy(col => col.DependencySortKey))
      {
      Writer.WriteStartObject();

      WritePropertyValue("Id", col.Id);
      // The runtime class name is written, so LoadDataset's nameof cases must match these class
      // names.
      WritePropertyValue("SubType", col.GetType().Name);
      WritePropertyValue("Name", col.Name);
      WritePropertyValue("Description", col.Description);

      // Each subtype writes its own fields after Description. An unrecognised subtype aborts the
      // save with an exception.
      switch (col)
        {
        case ManualCollection mcol:
          WriteBlock_CollectionDetails_Manual(mcol);
          break;

        case SmartCollection scol:
          WriteBlock_CollectionDetails_Smart(scol);
          break;

        case RandomCollection rcol:
          WriteBlock_CollectionDetails_Random(rcol);
          break;

        default:
          throw new InvalidOperationException($"Unknown type of collection '{col.GetType().Name}'.");
        }

      Writer.WriteEndObject(); // Collection.
      }

    WriteEndPropertyArray();

    WriteBookmarkSet("Bookmarks", cor.Bookmarks);

    WriteCommentSet("Comments", cor.Comments);

    Writer.WriteEndObject(); // Corpus.
    }

  /// <summary>
  /// Writes the member documents of a manual collection.
  /// </summary>
  private void WriteBlock_CollectionDetails_Manual(ManualCollection mcol)
    {
    WritePropertyValue("Documents", mcol.Documents);
    }

  /// <summary>
  /// Wraps the root criterion in a "Filter" object; the compound writer adds the "Compound" name
  /// itself.
  /// </summary>
  private void WriteBlock_CollectionDetails_Smart(SmartCollection scol)
    {
    Writer.WritePropertyName("Filter");
    Writer.WriteStartObject();

    WriteBlock_CompoundFilterCriterion(scol.Filter.RootCriterion);

    Writer.WriteEndObject(); // Filter.
    }

  /// <summary>
  /// The base collection is written as a reference, so it must be written earlier, which the
  /// DependencySortKey ordering provides.
  /// </summary>
  private void WriteBlock_CollectionDetails_Random(RandomCollection rcol)
    {
    WritePropertyValue("BaseCollection", rcol.BaseCollection);
    WritePropertyValue("MaxDocumentCount", rcol.MaxDocumentCount);
    WritePropertyValue("AutoRefresh", rcol.AutoRefresh);
    }

  /// <summary>
  /// Writes a compound criterion as a "Compound" property whose object holds IsNegated,
  /// PartBoolOperator and the Parts array. Each part becomes an object with one property named
  /// after its kind, and nested compounds reuse this method. The same shape serves the root under
  /// "Filter" and nested parts.
  /// </summary>
  private void WriteBlock_CompoundFilterCriterion(CompoundFilterCriterion cfc)
    {
    Writer.WritePropertyName("Compound");
    Writer.WriteStartObject();

    WritePropertyValue("IsNegated", cfc.IsNegated);
    WritePropertyValue("PartBoolOperator", cfc.PartBoolOperator);

    WriteStartPropertyArray("Parts", cfc.Parts.Count);

    foreach (FilterCriterion fc in cfc.Parts)
      {
      Writer.WriteStartObject();

      switch (fc)
        {
        case BooleanFilterCriterion b:
          Writer.WritePropertyName("Boolean");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", b.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", b.CollectivePropertyApplicationMode);
          WritePropertyValue("Property", b.Property);
          WritePropertyValue("Operator", b.Operator);
          WritePropertyValue("TestValue", b.TestValue);

          Writer.WriteEndObject();

          break;

        case IntegerFilterCriterion i:
          Writer.WritePropertyName("Integer");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", i.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", i.CollectivePropertyApplicationMode);
          WritePropertyValue("Property", i.Property);
          WritePropertyValue("Operator", i.Operator);
          WritePropertyValue("TestValue", i.TestValue);

          Writer.WriteEndObject();

          break;

        case DateTimeFilterCriterion dt:
          Writer.WritePropertyName("DateTime");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", dt.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", dt.CollectivePropertyApplicationMode);
          WritePropertyValue("Property", dt.Property);
          WritePropertyValue("Operator", dt.Operator);
          WritePropertyValue("TestValue", dt.TestValue);

          Writer.WriteEndObject();

          break;

        case EnumFilterCriterion e:
          Writer.WritePropertyName("Enum");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", e.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", e.CollectivePropertyApplicationMode);
          WritePropertyValue("Property", e.Property);
          WritePropertyValue("Operator", e.Operator);
          WritePropertyValue("TestValue", e.TestValue);

          Writer.WriteEndObject();

          break;

        case FileFilterCriterion f:
          Writer.WritePropertyName("File");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", f.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", f.CollectivePropertyApplicationMode);
          WritePropertyValue("Property", f.Property);
          WritePropertyValue("Operator", f.Operator);

          Writer.WriteEndObject();

          break;

        case OptionFilterCriterion o:
          Writer.WritePropertyName("Option");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", o.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", o.CollectivePropertyApplicationMode);
          WritePropertyValue("Property", o.Property);
          WritePropertyValue("Operator", o.Operator);
          WritePropertyValue("TestValue", o.TestValue);

          Writer.WriteEndObject();

          break;

        // Reference criteria write TestValueAbstract, and the reader turns it back into a folder,
        // label, topic or author by id according to Property.
        case ReferenceFilterCriterion re:
          Writer.WritePropertyName("Reference");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", re.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", re.CollectivePropertyApplicationMode);
          WritePropertyValue("Property", re.Property);
          WritePropertyValue("Operator", re.Operator);

          WritePropertyValue("TestValue", re.TestValueAbstract);

          Writer.WriteEndObject();

          break;

        case TextFilterCriterion t:
          Writer.WritePropertyName("Text");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", t.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", t.CollectivePropertyApplicationMode);
          WritePropertyValue("Property", t.Property);
          WritePropertyValue("Operator", t.Operator);
          WritePropertyValue("TestValue", t.TestValue);
          WritePropertyValue("CaseSensitive", t.CaseSensitive);
          WritePropertyValue("WholeWord", t.WholeWord);
          WritePropertyValue("IgnoreDiacritics", t.IgnoreDiacritics);

          Writer.WriteEndObject();

          break;

        case CollectionFilterCriterion c:
          Writer.WritePropertyName("Collection");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", c.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", c.CollectivePropertyApplicationMode);
          WritePropertyValue("Operator", c.Operator);
          WritePropertyValue("TestValue", c.TestValue);

          Writer.WriteEndObject();

          break;

        case SimpleCustomPropertyFilterCriterion s:
          Writer.WritePropertyName("SimpleCustomProperty");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", s.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", s.CollectivePropertyApplicationMode);
          WritePropertyValue("Property", s.CustomProperty.Name);
          WritePropertyValue("Operator", s.Operator);
          // The test value is turned into text using the custom property's type code, and read
          // back with DeserialiseContent.
          WritePropertyValue("TestValue", cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.SerialiseContent(s.CustomProperty.TypeCode, s.TestValue));
          WritePropertyValue("CaseSensitive", s.CaseSensitive);

          Writer.WriteEndObject();

          break;

        case OptionListCustomPropertyFilterCriterion o:
          Writer.WritePropertyName("OptionListCustomProperty");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", o.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", o.CollectivePropertyApplicationMode);
          WritePropertyValue("Property", o.CustomProperty.Name);
          WritePropertyValue("Operator", o.Operator);
          WritePropertyValue("TestValue", cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.SerialiseContent(o.CustomProperty.TypeCode, o.TestValue));

          Writer.WriteEndObject();

          break;

        case CollectionCustomPropertyFilterCriterion o:
          Writer.WritePropertyName("CollectionCustomProperty");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", o.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", o.CollectivePropertyApplicationMode);
          WritePropertyValue("Property", o.CustomProperty.Name);
          WritePropertyValue("Operator", o.Operator);
          WritePropertyValue("TestValue", cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.SerialiseContent(o.CustomProperty.TypeCode, o.TestValue));

          Writer.WriteEndObject();

          break;

        case DocumentReferenceFilterCriterion dr:
          Writer.WritePropertyName("DocumentReference");
          Writer.WriteStartObject();

          WritePropertyValue("IsNegated", dr.IsNegated);
          WritePropertyValue("CollectivePropertyApplicationMode", dr.CollectivePropertyApplicationMode);
          WritePropertyValue("Operator", dr.Operator);
          WritePropertyValue("TestValue", dr.TestValue);

          Writer.WriteEndObject();

          break;

        // This case follows the more specific cases, and the recursive call writes the "Compound"
        // name and object inside the part wrapper.
        case CompoundFilterCriterion cf:
          WriteBlock_CompoundFilterCriterion(cf);
          break;

        default:
          throw new InvalidOperationException($"Unknown criterion type '{fc.GetType().Name}'.");
        }

      Writer.WriteEndObject();
      }
    
    WriteEndPropertyArray();

    Writer.WriteEndObject();
    }

  /// <summary>
  /// Walks from strInitialDirectory up through each parent directory and returns the first one
  /// holding a corpus database whose Guid equals the provider's dataset Guid. It returns null when
  /// the walk reaches the root without a match.
  /// </summary>
  protected override string FindProviderPath(IDatasetProvider dsp, string strInitialDirectory)
    {
    // Searches for provider corpus.

    string strDir = strInitialDirectory;
    string strProviderPath;

    do
      {
      // Tests if the directory path already is the Logos Link path.

      if (File.Exists(Path.Combine(strDir, CorpusDatabaseFilename)))
        {
        // This first check is made in order to prevent useless loading of a complete corpus if it is the right one.

        Corpus cor = LoadCorpus(strDir, "anonymous", AccessMode.ReadOnly).Corpus;

        // A load failure inside LoadCorpus throws PersistenceException, which leaves this method
        // rather than moving on to the parent directory.
        if (cor != null && cor.Guid == dsp.ProviderDatasetGuid)
          {
          strProviderPath = strDir;

          return strProviderPath;
          }
        }

      // Path.GetDirectoryName returns null once the root is reached, which ends the loop.
      strDir = Path.GetDirectoryName(strDir);
      }
    while (strDir != null);

    return null;
    }

  #region Private

  /// <summary>
  /// Returns true when this session already holds the lock or has just written a new lock file, and
  /// false when the file belongs to another session. Ownership is decided by comparing LockInfo
  /// identifiers, not user names.
  /// </summary>
  private bool Lock()
    {
    // Does the lock file exists? Let's read it :

    if (File.Exists(LockInfoPersister.GetCorpusLockInfoFilename(Corpus.BaseDirectory)))
      {
      // If the lock file exists, it means the corpus is already write-locked.
      // If the .lock file was written by this user on this machine (anonymous write-locking is not supported),
      // then our user has already blocked the corpus (be it us or another instance of our software currently open).

      LockInfo li = GetWriteLockInfo();

      // Differing identifiers mean another session, possibly another instance run by the same
      // user, wrote the lock file.
      if (li.Identifier != Session.LockInfo.Identifier)
        {
        // Someone else beat us to it :

        return false;
        }

      // It was already us :

      return true;
      }

    // Indeed, we can, lock the corpus :

    LockInfoPersister lip = new LockInfoPersister(Corpus.BaseDirectory);
    // The lock record is saved from the corpus and then reloaded, so Session.LockInfo holds the
    // same Identifier that later IsLockedBySelf checks compare against.
    lip.SaveLockInfo(Corpus);

    if (Session != null)
      {
      Session.LockInfo = lip.LoadLockInfo();
      }

    return true;
    }

  /// <summary>
  /// Deletes the lock file only when this session owns it and returns false otherwise. Afterwards
  /// the session keeps its lock identity but is switched to read-only.
  /// </summary>
  private bool UnLock()
    {
    // Let's check if the corpus is locked at all :

    string strFilepathLock = LockInfoPersister.GetCorpusLockInfoFilename(Corpus.BaseDirectory);

    if (!IsLockedBySelf())
      {
      // Returning false here lets ReleaseLock turn a lost lock into a PersistenceException.
      return false;
      }

    // If this session did not lock the corpus, we will not unlock it !

    try
      {
      File.Delete(strFilepathLock);
      }
    catch (Exception exc)
      {
      throw new PersistenceException("The lock file '" + strFilepathLock + "' could not be deleted.", exc);
      }

    // We now change the write lock :

    Session.LockInfo = new LockInfo(Session.LockInfo, AccessMode.ReadOnly);

    return true;
    }

  /// <summary>
  /// True only when a lock record exists and its Identifier equals the one this session saved when
  /// it locked.
  /// </summary>
  private bool IsLockedBySelf()
    {
    LockInfo li = GetWriteLockInfo();

    if (li == null)
      {
      return false;
      }

    return li.Identifier == Session.LockInfo.Identifier;
    }

  #endregion // Private
  }

}
