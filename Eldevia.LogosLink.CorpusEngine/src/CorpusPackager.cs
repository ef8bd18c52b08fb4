using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Eldevia.LogosLink.CorpusEngine
{
    /// <summary>
    /// <para>Provides a service for packaging and unpackaging documents, contexts and ontologies.</para>
    /// <para>The packaging process generates a corpus package file, which by convention has the extension <c>llp</c>. The file is actually a ZIP archive containing the following:</para>
    /// <list type="bullet">
    ///   <item>
    ///     <description>A file with the name <c>_Metadata</c> with these contents:</description>
    ///     <list type="bullet">
    ///       <item>
    ///         <description>Revision number of the package file format</description>
    ///       </item>
    ///       <item>
    ///         <description>Either the string <c>ALL</c> if all documents in the corpus are to be packaged, or a list of serial numbers of all documents presently in the corpus</description>
    ///       </item>
    ///     </list>
    ///   </item>
    ///   <item>
    ///     <description>A file with the name <c>_Database</c> containing the database of the corpus as it currently is in memory</description>
    ///   </item>
    ///   <item>
    ///     <description>A file for each file associated with the documents in the corpus (using file entry names as described above)</description>
    ///   </item>
    /// </list>
    /// </summary>
    public class CorpusPackager : ProgressReportingBase
    {
        /// <summary>
        /// Default extension of a corpus package file.
        /// </summary>
        public const string CorpusPackageFileExtension = "llp";

        /// <summary>
        /// Revision numbers of the package format that are older than the current revision but are compatible with it.
        /// </summary>
        private static readonly int[] ks_isPackageFormatRevisionOld = [];

        /// <summary>
        /// Revision number of the package format that corresponds to the present version of the program.
        /// </summary>
        private const int    ks_iPackageFormatRevision_1       = 1;
        /// <summary>
        /// Revision written into every new package by GenerateMetadata. Both import methods accept
        /// revision 1 or any value listed in ks_isPackageFormatRevisionOld; that array is empty, so
        /// at present a package is accepted only when its first metadata line parses to 1.
        /// </summary>
        private const int    ks_iPackageFormatRevision_Current = 1;

        /// <summary>
        /// Name of the entry in the corpus package file that stores metadata.
        /// </summary>
        private const string km_strZipEntryMetadata = "_Metadata";

        /// <summary>
        /// Name of the entry in the corpus package file that stores the database.
        /// </summary>
        private const string km_strZipEntryDatabase = "_Database";

        /// <summary>
        /// Separator of serial numbers of documents in the metadata stored in the corpus package file.
        /// </summary>
        private const string km_strMetadataSep = ";";

        /// <summary>
        /// String that serves as an indicator in the metadata that all documents have been packaged.
        /// </summary>
        private const string km_strMetadataAllDocuments = "ALL";

        /// <summary>
        /// Prefix of the subfolder in the user's temporary directory that is created for unpackaging a corpus packager file.
        /// </summary>
        private const string km_strTempDirectoryPrefix = "LL_Import_";

        /// <summary>
        /// Initializes a new instance of the <see cref="CorpusPackager"/> class.
        /// </summary>
        public CorpusPackager()
        {}

        /// <summary>
        /// Creates a new corpus package file at the given filename with metadata storing the present content of the given corpus.
        /// </summary>
        /// <param name="cor">Corpus to package.</param>
        /// <param name="strPackageFilename">Filename of the package file. Any file already existing at this location will be overwritten.</param>
        /// <exception cref="PersistenceException">Thrown in the case of a disk I/O error.</exception>
        public void ExportPackage(Corpus cor, string strPackageFilename)
        {
            // Opens a logged operation whose id is passed to every later log call of this export
            // so the messages are grouped; the id is nullable because the logger itself may be
            // absent. The message text is handed over as a delegate rather than a built string.
            int? iOID = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ExportPackage), string.Empty, cor.Session.Identifier,
                                                                   () => "strPackageFilename = '" + strPackageFilename + "'");

            // The metadata is generated before the package file is touched, so it records which
            // documents were active at the moment of the call. It is logged with line breaks
            // replaced by a marker so the two metadata lines fit into one log message.
            string strMetadata = GenerateMetadata(cor);
            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ExportPackage), string.Empty, cor.Session.Identifier,
                                                           () => "strMetadata = " + strMetadata.Replace(Environment.NewLine, "<NL>"), iOID);

            try
            {
                // An existing file is removed first because the stream below is opened with
                // FileMode.CreateNew, which throws if the file exists; this pair is what gives the
                // method its overwrite behaviour.
                if (File.Exists(strPackageFilename))
                {
                    File.Delete(strPackageFilename);
                }

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ExportPackage), string.Empty, cor.Session.Identifier, () => "Starting archive stream", iOID);

                // The archive is disposed before the file stream because the usings are nested,
                // and disposing the archive is what writes the ZIP directory; the package is only
                // complete after both blocks have been left.
                using (FileStream fsPackageFile = new(strPackageFilename, FileMode.CreateNew, FileAccess.Write))
                {
                    using (ZipArchive zaArchive = new(fsPackageFile, ZipArchiveMode.Create))
                    {
                        Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ExportPackage), string.Empty, cor.Session.Identifier,
                                                                       () => "Packaging metadata", iOID);

                        // In ZipArchiveMode.Create only one entry stream may be open at a time, so
                        // the writer is disposed, closing the metadata entry, before the database
                        // entry is created. WriteLine adds a trailing line break, which
                        // ParseMetadata ignores because it drops empty entries when splitting.
                        using (StreamWriter wrMetadata = new(zaArchive.CreateEntry(km_strZipEntryMetadata, CompressionLevel.Optimal).Open()))
                        {
                            wrMetadata.WriteLine(strMetadata);
                        }

                        Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ExportPackage), string.Empty, cor.Session.Identifier,
                                                                       () => "Packaging database", iOID);

                        // The database entry is copied from the database file in the corpus base
                        // directory, so it holds that file's content on disk, and it is stored
                        // under the fixed name _Database. The whole database is packaged even when
                        // only some documents are active; the id list in the metadata is what
                        // narrows the import later.
                        string strEntryNameDatabaseFilename = Path.Combine(cor.BaseDirectory, CorpusPersister.CorpusDatabaseFilename);
                        zaArchive.CreateEntryFromFile(strEntryNameDatabaseFilename, km_strZipEntryDatabase, CompressionLevel.Optimal);

                        // Only the files of active documents are packaged, and progress is counted
                        // in documents, not in files, so a document with several files advances
                        // the progress by one.
                        CorpusElementCollection<Document> colActiveDocuments = cor.ActiveDocuments;
                        {
                            StartProgressReporting(colActiveDocuments.Count);
                            int iTotal = colActiveDocuments.Count;
                            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ExportPackage), string.Empty, cor.Session.Identifier,
                                                                           () => $"Packaging {iTotal} files", iOID);
                            Globals.Logger?.IncreaseNestingLevel();

                            int iCount = 0;
                            foreach (Document doc in colActiveDocuments)
                            {
                                foreach (DocumentFile docfi in doc.Files)
                                {
                                    // The entry name is built from the owning document key and the
                                    // file kind, e.g. a document with key K and a file of kind X
                                    // gives the entry K_X. Both imports recompute the same name
                                    // from the documents of the loaded database to find the
                                    // extracted file, so export and import must keep using this
                                    // one helper.
                                    string strEntryName = MakeEntryName(docfi);
                                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ExportPackage), strEntryName, cor.Session.Identifier,
                                                                                   () => $"Packaging file '{docfi.FullPath}' as entry '{strEntryName}'", iOID);

                                    // Document files use the fastest compression level, while the
                                    // metadata and database entries use the optimal level.
                                    zaArchive.CreateEntryFromFile(docfi.FullPath, strEntryName, CompressionLevel.Fastest);
                                }

                                // Progress is reported after all files of a document have been
                                // added, so the values run from 1 to the number of active
                                // documents.
                                ReportProgress(++iCount);
                            }

                            Globals.Logger?.DecreaseNestingLevel();
                            EndProgressReporting();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception, including from deleting the old file or reading a document file,
                // is logged and wrapped; the partly written package file is not removed here.
                Globals.Logger?.MayLogTaggedMessageException("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ExportPackage), exc, string.Empty, cor.Session.Identifier, null, iOID);
                throw new PersistenceException("The package file could not be created.", exc);
            }

            // Success is logged only when the try block completed without an exception, since the
            // catch always rethrows.
            Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ExportPackage), string.Empty, cor.Session.Identifier, null, iOID);
        }

        /// <summary>
        /// Imports the contents of the given corpus package file with metadata into the destination corpus using an optional options object.
        /// </summary>
        /// <param name="strPackageFilename">Filename of the package file. It must exist and its metadata must contain a well-formatted list of serial numbers.</param>
        /// <param name="corDestination">Destination corpus.</param>
        /// <param name="ipkop">
        ///   <para>Options object that can be used to customise the import process. It can be <c>null</c>, which is equivalent to an object created with the default values:</para>
        ///   <list type="bullet">
        ///     <item>
        ///       <description><see cref="ImportPackageOptions.DestinationRootFolder"/>: If not <c>null</c>, a destination folder in the given corpus into which all packaged folders are to be imported. If <c>null</c>, imported documents are placed into their original folders, which are created if necessary.</description>
        ///     </item>
        ///     <item>
        ///       <description><see cref="ImportPackageOptions.LabelWith"/>: If not <c>null</c>, a label that is assigned to all imported documents.</description>
        ///     </item>
        ///   </list>
        /// </param>
        /// <returns>A collection of messages regarding the import, involving e.g. contextual elements.</returns>
        /// <exception cref="PersistenceException">Thrown in the case of a disk I/O error.</exception>
        public IReadOnlyList<Message> ImportPackage(string strPackageFilename, Corpus corDestination, ImportPackageOptions ipkop = null)
        {
            // Write access to the destination session is checked before any temporary directory is
            // created; because this call is outside the try block, its exception reaches the
            // caller unwrapped.
            corDestination.Persister.Session.EnsureWriteAccess("Importing a package");

            // Null options become a default instance so the rest of the method can read
            // DestinationRootFolder and LabelWith without null checks.
            ipkop ??= new ImportPackageOptions();

            int? iOID = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                   () => $"strPackageFilename = '{strPackageFilename}', corDestination = {corDestination.Guid}, ipkop.DestinationRootFolder = {ipkop.DestinationRootFolder?.Key}, ipkop.LabelWith = {ipkop.LabelWith?.Key}");

            // Collects the messages produced by the context and ontology merges below; this list
            // is the method's return value.
            List<Message> lstMessages = new();

            // The temporary directory is created before the try block so that the finally block
            // can always delete it, whether the import succeeds or fails.
            string strTempPath = Directory.CreateTempSubdirectory(km_strTempDirectoryPrefix).FullName;
            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                           () => "strTempPath = '" + strTempPath + "'", iOID);

            try
            {
                // A random 12-character string makes the name of the temporary volatile collection
                // unique for this import run.
                string strImportID = new RandomStringGenerator(12).GetNewString();

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                               () => "Unpacking archive into temp directory", iOID);
                // The whole archive, including metadata, database and every document file entry,
                // is extracted into the temporary directory before anything else is read.
                using (FileStream fsPackageFile = new(strPackageFilename, FileMode.Open, FileAccess.Read))
                {
                    using (ZipArchive zaArchive = new(fsPackageFile, ZipArchiveMode.Read))
                    {
                        zaArchive.ExtractToDirectory(strTempPath);
                    }
                }

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                               () => "Opening source corpus", iOID);
                // The _Database entry is renamed to the corpus database filename so that
                // LoadCorpus can open the temporary directory as a corpus of its own; the source
                // corpus therefore lives entirely in the temporary directory. It is opened
                // read-write under the destination session's user name, since a volatile
                // collection is added to it below.
                File.Move(Path.Combine(strTempPath, km_strZipEntryDatabase), Path.Combine(strTempPath, CorpusPersister.CorpusDatabaseFilename));
                Corpus corSource = CorpusPersister.LoadCorpus(strTempPath, corDestination.Persister.Session.LockInfo.UserName, AccessMode.ReadWrite).Dataset;

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                () => "Getting metadata", iOID);

                // ParseMetadata throws a PersistenceException for malformed text; the catch below
                // wraps that exception once more.
                string strMetadata = File.ReadAllText(Path.Combine(strTempPath, km_strZipEntryMetadata));
                var vaMetadata = ParseMetadata(strMetadata);
                int iPackageFormatRevision = vaMetadata.iPackageFormatRevision;
                IEnumerable<int> isPackagedDocuments = vaMetadata.isPackagedDocuments;

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                               () => $"strMetadata = {strMetadata.Replace(Environment.NewLine, "<NL>")}, iPackageFormatRevision = {iPackageFormatRevision}, isPackagedDocuments = {(isPackagedDocuments is null ? "NULL" : DataConversion.MakeList(isPackagedDocuments.Select(i => i.ToString()), ", "))}", iOID);

                // Accepts revision 1 or a listed older revision; any other value, such as a
                // package declaring revision 2, is logged as a failure and rejected before
                // anything has been written into the destination corpus.
                if (iPackageFormatRevision != ks_iPackageFormatRevision_1 && !ks_isPackageFormatRevisionOld.Contains(iPackageFormatRevision))
                {
                    Globals.Logger?.MayLogTaggedMessageFailure("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), "Unsupported format revision", string.Empty, corDestination.Persister.Session.Identifier,
                                                               () => $"ks_iPackageFormatRevision_Current = {ks_iPackageFormatRevision_Current}, ks_isPackageFormatRevisionOld = {DataConversion.MakeList(ks_isPackageFormatRevisionOld.Select(i => i.ToString()), ", ")}", iOID);
                    throw new PersistenceException($"The packaged metadata uses format revision {iPackageFormatRevision}, which is not supported.");
                }

                // Stays null when the package holds all documents; otherwise it is the volatile
                // collection that restricts the source corpus and is deleted again once documents
                // are handled.
                VolatileCollection volaMailSlot = null;

                // A non-null list means a filter or collection was active at export. The listed
                // documents are gathered into a volatile collection that is made active, so the
                // source's active element collections read below are meant to reflect only them;
                // e.g. metadata ids 3 and 7 give a collection of those two documents. Contains is
                // a linear search of the id list for each document.
                if (isPackagedDocuments is not null)
                {
                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                   () => "Filtering documents for import", iOID);
                    volaMailSlot = corSource.AddNewVolatileCollection("<Importing " + strImportID + ">");
                    volaMailSlot.AddDocuments(corSource.AllDocuments.Where(doc => isPackagedDocuments.Contains(doc.Id)));
                    volaMailSlot.SetActive();
                }

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                               () => "Importing option items", iOID);
                // Option items are merged before authors, documents and references because those
                // later look up genders, countries and kinds by name in the destination lists; an
                // item missing there would make FindItem return null.
                ImportAddNewOptionItems(corSource.GendersOptionList, corDestination.GendersOptionList);
                ImportAddNewOptionItems(corSource.CountriesOptionList, corDestination.CountriesOptionList);
                ImportAddNewOptionItems(corSource.DocumentKindsOptionList, corDestination.DocumentKindsOptionList);
                ImportAddNewOptionItems(corSource.DocumentReferenceKindsOptionList, corDestination.DocumentReferenceKindsOptionList);

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                               () => "Importing custom properties", iOID);

                // Custom property definitions for topics, authors and documents are copied by
                // serialising them from the source manager and deserialising them into the
                // destination manager; the values themselves are copied only after the
                // corresponding elements exist.
                corDestination.CustomPropertyManager.DeserialiseProperties(corSource.CustomPropertyManager.SerialiseProperties<Topic>(false));
                corDestination.CustomPropertyManager.DeserialiseProperties(corSource.CustomPropertyManager.SerialiseProperties<Author>(false));
                corDestination.CustomPropertyManager.DeserialiseProperties(corSource.CustomPropertyManager.SerialiseProperties<Document>(false));

                // The corpus context is merged before topics and authors, because topic themes and
                // author agents are looked up below by identifier in the destination context. A
                // blank destination context is created when none exists so that the merge has a
                // target.
                if (corSource.EmbeddedContext is not null)
                {
                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                   () => "Importing corpus context", iOID);
                    if (corDestination.EmbeddedContext is null)
                    {
                        corDestination.CreateEmbeddedContext(CreateDatasetOfCorpusMode.Blank);
                    }
                    lstMessages.AddRange(ContextCopier.Merge(corSource.EmbeddedContext, corDestination.EmbeddedContext));
                }

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                               () => "Importing labels", iOID);
                // These collections are read once and used both for the progress total and for the
                // loops below.
                CorpusElementCollection<Label>    colActiveLabels    = corSource.ActiveLabels;
                CorpusElementCollection<Topic>    colActiveTopics    = corSource.ActiveTopics;
                CorpusElementCollection<Author>   colActiveAuthors   = corSource.ActiveAuthors;
                CorpusElementCollection<Document> colActiveDocuments = corSource.ActiveDocuments;
                {
                    // The progress total sums every source element kind handled below, including
                    // document references and the three collection kinds. Each loop reports after
                    // handling one source element, whether it was imported or skipped as already
                    // present.
                    StartProgressReporting(colActiveLabels.Count + colActiveTopics.Count + colActiveAuthors.Count + colActiveDocuments.Count +
                                           corSource.ActiveDocumentReferences.Count + corSource.ManualCollections.Count + corSource.SmartCollections.Count + corSource.RandomCollections.Count);
                    int iCount = 0;

                    foreach (Label lblSource in colActiveLabels)
                    {
                        // Labels are matched by name; when a label of that name already exists, it
                        // is left unchanged and the source label's description, bookmarks and
                        // comments are not copied.
                        if (corDestination.FindLabel(lblSource.Name) is null)
                        {
                            Label lblDestination = corDestination.AddNewLabel(lblSource.Name);
                            lblDestination.Description = lblSource.Description;

                            AddElementReferences(corSource, corDestination, lblSource, lblDestination);
                        }
                        ReportProgress(++iCount);
                    }

                    // Maps source topics to the destination topics created in this loop; topics
                    // that already existed are not entered, so their custom property values are
                    // not copied later.
                    Dictionary<Topic, Topic> dicCorrespondingTopics = new();

                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                   () => "Importing topics", iOID);
                    Globals.Logger?.IncreaseNestingLevel();

                    // Topics are taken in DependencySortKey order. A parent created early through
                    // FindOrCreateTopic is found by FindTopic when its own turn comes and is then
                    // skipped, so it receives only name and description and no entry in the
                    // mapping.
                    foreach (Topic toSource in colActiveTopics.OrderBy(to => to.DependencySortKey))
                    {
                        // Topics are matched by full name, so a topic with the same name under a
                        // different parent counts as a new topic.
                        if (corDestination.FindTopic(toSource.FullName) is null)
                        {
                            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), toSource.ToString(), corDestination.Persister.Session.Identifier,
                                                                           () => "Importing source topic " + toSource.Key, iOID);
                            Globals.Logger?.IncreaseNestingLevel();

                            // The parent chain is found or created recursively in the destination;
                            // a root topic has a null parent and yields null here.
                            Topic toDestinationParent = FindOrCreateTopic(corDestination, toSource.ParentTopic);
                            // The theme is looked up by identifier in the destination context; the
                            // null-conditional chain gives null when the destination has no
                            // context or the source topic has no linked theme.
                            Theme themeDestination = corDestination.EmbeddedContext?.FindTheme(toSource.LinkedTheme?.Identifier);

                            Topic toDestination = corDestination.AddNewTopic(toSource.Name, toDestinationParent);
                            toDestination.Description = toSource.Description;
                            // LinkedTheme is assigned only when the destination has a context;
                            // otherwise the new topic keeps its default theme link.
                            if (corDestination.EmbeddedContext is not null)
                            {
                                toDestination.LinkedTheme = themeDestination;
                            }

                            AddElementReferences(corSource, corDestination, toSource, toDestination);

                            // A topic context is copied by creating a blank destination context,
                            // copying its name and description, and then merging the source
                            // content into it, with the merge messages kept for the caller.
                            if (toSource.EmbeddedContext is not null)
                            {
                                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                               () => "Copying topic context", iOID);
                                Context ctxtTopic = toSource.EmbeddedContext;
                                Context ctxtTopicDestination = toDestination.CreateEmbeddedContext(CreateDatasetOfTopicMode.Blank);
                                ctxtTopicDestination.Name = ctxtTopic.Name;
                                ctxtTopicDestination.Description = ctxtTopic.Description;

                                lstMessages.AddRange(ContextCopier.Merge(toSource.EmbeddedContext, toDestination.EmbeddedContext));
                            }

                            if (toSource.EmbeddedOntology is not null)
                            {
                                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                               () => "Copying topic ontology", iOID);
                                Ontology ontTopic = toSource.EmbeddedOntology;
                                // The topic ontology follows the same pattern as the context: it
                                // is created blank without propagation, given the source name and
                                // description, and then filled by OntologyCopier.Merge.
                                Ontology ontTopicDestination = toDestination.CreateEmbeddedOntology(CreateDatasetOfTopicMode.Blank, false, PropagateDatasetOnCreationForTopicMode.DoNotPropagate);
                                ontTopicDestination.Name = ontTopic.Name;
                                ontTopicDestination.Description = ontTopic.Description;

                                lstMessages.AddRange(OntologyCopier.Merge(toSource.EmbeddedOntology, toDestination.EmbeddedOntology, true, false));
                            }

                            // Add throws on a duplicate key, but each source topic is visited
                            // once, so each one is entered at most once.
                            dicCorrespondingTopics.Add(toSource, toDestination);
                            Globals.Logger?.DecreaseNestingLevel();
                        }

                        ReportProgress(++iCount);
                    }

                    Globals.Logger?.DecreaseNestingLevel();

                    Dictionary<Author, Author> dicCorrespondingAuthors = new();

                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                   () => "Importing authors", iOID);
                    foreach (Author authSource in colActiveAuthors)
                    {
                        if (corDestination.FindAuthor(authSource.FullName) is null)
                        {
                            // Linked agents are mapped to destination context agents by
                            // identifier, and agents that cannot be found are dropped; if the
                            // destination has no context, every lookup yields null and the list
                            // ends up empty. The query is evaluated only when ForEach runs after
                            // the author is created.
                            IReadOnlyList<Agent> lnkagsSource = authSource.LinkedAgents;
                            IEnumerable<Agent> lnkagsDestination = lnkagsSource?.Select(agSourceLinked => corDestination.EmbeddedContext?.FindAgent(agSourceLinked.Identifier))
                                                                                .Where(agTargetLinked => agTargetLinked is not null)
                                                                                .Cast<Agent>();

                            Author authDestination = corDestination.AddNewAuthor(authSource.GivenName, authSource.FamilyName);
                            authDestination.Nickname = authSource.Nickname;
                            // Gender and country are looked up by name in the destination option
                            // lists filled earlier; a source author without a gender or country
                            // passes a null name to FindItem.
                            authDestination.Gender = corDestination.GendersOptionList.FindItem(authSource.Gender?.Name);
                            authDestination.DateOfBirth = authSource.DateOfBirth;
                            authDestination.Organisation = authSource.Organisation;
                            authDestination.Country = corDestination.CountriesOptionList.FindItem(authSource.Country?.Name);
                            authDestination.URL = authSource.URL;
                            authDestination.Description = authSource.Description;
                            // The null-conditional call skips linking when the source author's
                            // LinkedAgents is null, since lnkagsDestination is then null as well.
                            lnkagsDestination?.ForEach(authDestination.AddLinkedAgent);

                            // Bookmarks and comments of the source author are copied to the new
                            // author.
                            AddElementReferences(corSource, corDestination, authSource, authDestination);

                            dicCorrespondingAuthors.Add(authSource, authDestination);
                        }

                        ReportProgress(++iCount);
                    }

                    // Unlike labels, topics and authors, documents are never matched against
                    // existing ones: every active source document becomes a new destination
                    // document, so importing the same package twice yields two copies of each
                    // document.
                    Dictionary<Document, Document> dicCorrespondingDocuments = [];

                    // Import documents and document files.
                    {
                        int iTotal = colActiveDocuments.Count;
                        Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                       () => $"Importing {iTotal} documents", iOID);
                        Globals.Logger?.IncreaseNestingLevel();

                        foreach (Document docSource in colActiveDocuments)
                        {
                            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), docSource.ToString(), corDestination.Persister.Session.Identifier,
                                                                           () => "Importing source document " + docSource.Key, iOID);
                            Globals.Logger?.IncreaseNestingLevel();

                            // The folder path is the source folder's relative path, placed under
                            // the chosen destination root folder when one is given; e.g. a root
                            // folder with relative path Imports and a source path A/B give
                            // Imports/A/B, joined with the platform separator by Path.Combine.
                            string strFolderPath = docSource.Folder.RelativePath;
                            if (ipkop.DestinationRootFolder is not null)
                            {
                                strFolderPath = Path.Combine(ipkop.DestinationRootFolder.RelativePath, strFolderPath);
                            }
                            // Every missing folder along that path is created, and the source
                            // folder's description and element references are carried over.
                            Folder foDestination = FindOrCreateFolderWithRelativePath(corSource, corDestination, docSource.Folder, strFolderPath);

                            Document docDestination = corDestination.AddNewDocument(docSource.Title, foDestination);
                            docDestination.Language = docSource.Language;
                            docDestination.PublicationDate = docSource.PublicationDate;
                            docDestination.Kind = corDestination.DocumentKindsOptionList.FindItem(docSource.Kind?.Name);
                            docDestination.Description = docSource.Description;
                            docDestination.SourceId = docSource.SourceId;
                            docDestination.SourceDetails = docSource.SourceDetails;
                            docDestination.SourceURL = docSource.SourceURL;
                            docDestination.SourceDOI = docSource.SourceDOI;
                            docDestination.Discard = docSource.Discard;

                            // Only file names are assigned to the new document here; the files
                            // themselves are moved out of the temporary directory further down,
                            // after the destination folder exists.
                            if (docSource.SourceFile is not null)
                            {
                                docDestination.AssignSourceFile(docSource.SourceFile.Filename);
                            }
                            if (docSource.TextFile is not null)
                            {
                                docDestination.AssignTextFile(docSource.TextFile.Filename);
                            }
                            if (docSource.ContextFile is not null)
                            {
                                docDestination.AssignContextFile(docSource.ContextFile.Filename);
                            }
                            if (docSource.OntologyFile is not null)
                            {
                                docDestination.AssignOntologyFile(docSource.OntologyFile.Filename);
                            }
                            if (docSource.ArgumentationModelFile is not null)
                            {
                                docDestination.AssignArgumentationModelFile(docSource.ArgumentationModelFile.Filename);
                            }
                            if (docSource.AgencyModelFile is not null)
                            {
                                docDestination.AssignAgencyModelFile(docSource.AgencyModelFile.Filename);
                            }

                            // Bookmarks and comments of the source document are copied to the new
                            // document.
                            AddElementReferences(corSource, corDestination, docSource, docDestination);

                            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), docDestination.ToString(), corDestination.Persister.Session.Identifier,
                                                                           () => "Created destination document " + docDestination.Key, iOID);

                            // The mapping is used later for custom property values, document
                            // references and manual collections.
                            dicCorrespondingDocuments.Add(docSource, docDestination);

                            // Labels, topics and authors of the document are looked up by name in
                            // the destination, where the earlier loops created any missing active
                            // ones before any document is imported.
                            foreach (Label lblSource in docSource.AllLabels)
                            {
                                docDestination.AddLabel(corDestination.FindLabel(lblSource.Name));
                            }
                            foreach (Topic toSource in docSource.AllTopics)
                            {
                                docDestination.AddTopic(corDestination.FindTopic(toSource.FullName));
                            }
                            foreach (Author authSource in docSource.AllAuthors)
                            {
                                docDestination.AddAuthor(corDestination.FindAuthor(authSource.FullName));
                            }
                            // The optional label from the options is added to every imported
                            // document in addition to its own labels.
                            if (ipkop.LabelWith is not null)
                            {
                                docDestination.AddLabel(ipkop.LabelWith);
                            }

                            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), foDestination.ToString(), corDestination.Persister.Session.Identifier,
                                                                           () => "Moving document files to destination directory '" + foDestination.FullPath + "'", iOID);
                            // The destination folder directory is created on disk if needed, then
                            // each document file is moved from its extracted entry name to its
                            // original file name in that directory, replacing any existing file of
                            // the same name.
                            Directory.CreateDirectory(foDestination.FullPath);
                            foreach (DocumentFile docfi in docSource.Files)
                            {
                                string strTempFilePath = Path.Combine(strTempPath, MakeEntryName(docfi));
                                string strDestFilePath = Path.Combine(foDestination.FullPath, docfi.Filename);
                                File.Move(strTempFilePath, strDestFilePath, true);
                            }

                            Globals.Logger?.DecreaseNestingLevel();

                            ReportProgress(++iCount);
                        }

                        Globals.Logger?.DecreaseNestingLevel();
                    }

                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                   () => "Registering objects for custom values", iOID);
                    // Custom property values are copied only for elements created in this import,
                    // looked up through the mappings; this runs after all documents exist, and the
                    // destination's corpus elements are passed along to the copy.
                    foreach (Topic toSource in corSource.ActiveTopics)
                    {
                        Topic toDestination = dicCorrespondingTopics.GetOrDefault(toSource);
                        if (toDestination is not null)
                        {
                            corDestination.CustomPropertyManager.CopyValues(corSource.CustomPropertyManager, toSource, toDestination, corDestination.CorpusElements);
                        }
                    }
                    foreach (Author authSource in corSource.ActiveAuthors)
                    {
                        Author authDestination = dicCorrespondingAuthors.GetOrDefault(authSource);
                        if (authDestination is not null)
                        {
                            corDestination.CustomPropertyManager.CopyValues(corSource.CustomPropertyManager, authSource, authDestination, corDestination.CorpusElements);
                        }
                    }
                    foreach (Document docSource in colActiveDocuments)
                    {
                        Document docDestination = dicCorrespondingDocuments.GetOrDefault(docSource);
                        if (docDestination is not null)
                        {
                            corDestination.CustomPropertyManager.CopyValues(corSource.CustomPropertyManager, docSource, docDestination, corDestination.CorpusElements);
                        }
                    }

                    // The volatile collection is removed from the source corpus once the documents
                    // have been handled; the source corpus itself is discarded with the temporary
                    // directory in the finally block.
                    if (volaMailSlot is not null)
                    {
                        volaMailSlot.Delete();
                    }

                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                   () => "Importing document references", iOID);
                    // A document reference is imported only when both its owner and target
                    // documents have counterparts created in this import and no such reference
                    // exists yet; since documents are always newly created, the mapping holds only
                    // documents from this package.
                    foreach (DocumentReference drefSource in corSource.ActiveDocumentReferences)
                    {
                        if (corDestination.FindDocumentReference(dicCorrespondingDocuments.GetOrDefault(drefSource.OwnerDocument), dicCorrespondingDocuments.GetOrDefault(drefSource.TargetDocument)) is null)
                        {
                            Document docRefOwnerDestination = dicCorrespondingDocuments.GetOrDefault(drefSource.OwnerDocument);
                            Document docRefTargetDestination = dicCorrespondingDocuments.GetOrDefault(drefSource.TargetDocument);
                            // The kinds are mapped by name into the destination reference-kind
                            // list; the query is lazy and runs when ForEach adds the kinds to the
                            // new reference.
                            IEnumerable<OptionItem> opisKindDestination = drefSource.Kinds.Select(opiSource => corDestination.DocumentReferenceKindsOptionList.FindItem(opiSource.Name));

                            if (docRefOwnerDestination is null || docRefTargetDestination is null)
                            {
                                continue;
                            }

                            DocumentReference drefDestination = corDestination.AddNewDocumentReference(docRefOwnerDestination, docRefTargetDestination);
                            opisKindDestination.ForEach(drefDestination.AddKind);

                            AddElementReferences(corSource, corDestination, drefSource, drefDestination);
                        }

                        ReportProgress(++iCount);
                    }

                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                   () => "Importing manual collections", iOID);
                    // Manual collections are matched by name; a new collection receives only those
                    // of its documents that were imported here, so documents outside the package
                    // are left out.
                    foreach (ManualCollection colSource in corSource.ManualCollections)
                    {
                        if (corDestination.FindCollection(colSource.Name) is null)
                        {
                            ManualCollection colDestination = corDestination.AddNewManualCollection(colSource.Name);
                            colDestination.Description = colSource.Description;

                            foreach (Document docSource in colSource.Documents)
                            {
                                if (dicCorrespondingDocuments.TryGetValue(docSource, out Document docDestination))
                                {
                                    colDestination.AddDocument(docDestination);
                                }
                            }
                        }

                        ReportProgress(++iCount);
                    }

                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                   () => "Importing smart collections", iOID);
                    // A smart collection is imported only when every item its filter references
                    // already exists in the destination under its natural key. Each case
                    // overwrites bCanImport, but the loop stops at the first missing item, so the
                    // result is true only if all checked items were found; item types not listed
                    // leave it unchanged.
                    foreach (SmartCollection colSource in corSource.SmartCollections)
                    {
                        if (corDestination.FindCollection(colSource.Name) is null)
                        {
                            bool bCanImport = true;
                            foreach (Item itmReferenced in colSource.Filter.GetReferencedItems())
                            {
                                switch (itmReferenced)
                                {
                                    case Folder fo:
                                        bCanImport = corDestination.FindFolder(fo.RelativePath) is not null;
                                        break;
                                    case Label lbl:
                                        bCanImport = corDestination.FindLabel(lbl.Name) is not null;
                                        break;
                                    case Topic to:
                                        bCanImport = corDestination.FindTopic(to.FullName) is not null;
                                        break;
                                    case Author auth:
                                        bCanImport = corDestination.FindAuthor(auth.FullName) is not null;
                                        break;
                                    case Document doc:
                                        // Documents in filter references are looked up by title
                                        // here, not through the mapping used for manual
                                        // collections and references.
                                        bCanImport = corDestination.FindDocument(doc.Title) is not null;
                                        break;
                                    case DocumentReference dref:
                                        Document docRefOwnerDestination = corDestination.FindDocument(dref.OwnerDocument.Title);
                                        Document docRefTargetDestination = corDestination.FindDocument(dref.TargetDocument.Title);
                                        bCanImport = docRefOwnerDestination is not null && docRefTargetDestination is not null && corDestination.FindDocumentReference(docRefOwnerDestination, docRefTargetDestination) is not null;
                                        break;
                                    case OptionItem opi:
                                        bCanImport = corDestination.FindOptionList(opi.OwnerOptionList.Name)?.FindItem(opi.Name) is not null;
                                        break;
                                    case SmartCollection scol:
                                        bCanImport = corDestination.FindCollection(scol.Name) is not null;
                                        break;
                                }
                                if (!bCanImport)
                                {
                                    break;
                                }
                            }

                            if (!bCanImport)
                            {
                                continue;
                            }

                            SmartCollection colDestination = corDestination.AddNewSmartCollection(colSource.Name);
                            colDestination.Description = colSource.Description;

                            // The filter criteria are rebuilt recursively into the root criterion
                            // of the new collection's filter.
                            ImportAddNewFilterCriteria(colSource.Filter.RootCriterion, colDestination.Filter.RootCriterion);
                        }

                        ReportProgress(++iCount);
                    }

                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier,
                                                                   () => "Importing random collections", iOID);
                    foreach (RandomCollection colSource in corSource.RandomCollections)
                    {
                        if (corDestination.FindCollection(colSource.Name) is null)
                        {
                            // The base collection is looked up by name in the destination; manual
                            // and smart collections have already been imported at this point, but
                            // a base that is another random collection later in this loop is not
                            // yet present and gives null.
                            Collection colBase = colSource.BaseCollection is null ? null : corDestination.FindCollection(colSource.BaseCollection.Name);

                            RandomCollection colDestination = corDestination.AddNewRandomCollection(colSource.Name, colBase, colSource.MaxDocumentCount, colSource.AutoRefresh);
                            colDestination.Description = colSource.Description;
                        }

                        ReportProgress(++iCount);
                    }

                    EndProgressReporting();
                }
            }
            catch (Exception exc)
            {
                // The destination corpus may already contain elements added before the failure,
                // since every step writes into it directly.
                Globals.Logger?.MayLogTaggedMessageException("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), exc, string.Empty, corDestination.Persister.Session.Identifier, null, iOID);
                throw new PersistenceException("Contents could not be imported from the package file.", exc);
            }
            finally
            {
                // The temporary directory, including the source corpus and any document files not
                // moved, is removed whether the import succeeded or failed.
                Directory.Delete(strTempPath, true);
            }

            Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackage), string.Empty, corDestination.Persister.Session.Identifier, null, iOID);

            return lstMessages;
        }

        /// <summary>
        /// Imports the contents of the given corpus package file with metadata replacing the destination directory, which must be void.
        /// </summary>
        /// <param name="strPackageFilename">Filename of the package file. It must exist and its metadata must contain a well-formatted list of serial numbers.</param>
        /// <param name="strDestinationDirectory">Destination directory for the import process. It must exist but being empty (i.e. must be renewed).</param>
        /// <returns>A collection of messages regarding the import, involving e.g. corrupted precautionary backup.</returns>
        /// <exception cref="PersistenceException">Thrown in the case of a disk I/O error.</exception>
        public IReadOnlyList<Message> ImportPackageForNew(string strPackageFilename, string strDestinationDirectory)
        {
            // No session identifier exists yet, because the corpus is only created from the
            // package further down, so empty strings are logged in its place.
            int? iOID = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty,
                                                                   () => $"strPackageFilename = '{strPackageFilename}', strDestinationDirectory = '{strDestinationDirectory}'");

            List<Message> lstMessages = new();

            string strTempPath = Directory.CreateTempSubdirectory(km_strTempDirectoryPrefix).FullName;
            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty,
                                                           () => "strTempPath = '" + strTempPath + "'", iOID);

            try
            {
                // The random string names the volatile collection created in the new corpus below.
                string strImportID = new RandomStringGenerator(12).GetNewString();

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty,
                                                               () => "Unpacking archive into temp directory", iOID);
                using (FileStream fsPackageFile = new(strPackageFilename, FileMode.Open, FileAccess.Read))
                {
                    using (ZipArchive zaArchive = new(fsPackageFile, ZipArchiveMode.Read))
                    {
                        zaArchive.ExtractToDirectory(strTempPath);
                    }
                }

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty,
                                                               () => "Moving corpus database", iOID);
                // The destination directory is created if missing, and an existing database file
                // is deleted because File.Move without the overwrite flag throws when the target
                // already exists.
                Directory.CreateDirectory(strDestinationDirectory);
                string strDestinationDatabasePath = Path.Combine(strDestinationDirectory, CorpusPersister.CorpusDatabaseFilename);
                if (File.Exists(strDestinationDatabasePath))
                {
                    File.Delete(strDestinationDatabasePath);
                }
                File.Move(Path.Combine(strTempPath, km_strZipEntryDatabase), strDestinationDatabasePath);

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty,
                                                                () => "Opening corpus", iOID);
                // The packaged database is opened in place as the new corpus under the current
                // user name, so document folders resolve under the destination directory.
                Corpus corDestination = CorpusPersister.LoadCorpus(strDestinationDirectory, Environment.UserName, AccessMode.ReadWrite).Dataset;

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty,
                                                                () => "Getting metadata", iOID);

                string strMetadata = File.ReadAllText(Path.Combine(strTempPath, km_strZipEntryMetadata));
                var vaMetadata = ParseMetadata(strMetadata);
                int iPackageFormatRevision = vaMetadata.iPackageFormatRevision;
                IEnumerable<int> isPackagedDocuments = vaMetadata.isPackagedDocuments;

                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty,
                                                               () => $"strMetadata = {strMetadata.Replace(Environment.NewLine, "<NL>")}, iPackageFormatRevision = {iPackageFormatRevision}, isPackagedDocuments = {(isPackagedDocuments is null ? "NULL" : DataConversion.MakeList(isPackagedDocuments.Select(i => i.ToString()), ", "))}", iOID);

                if (iPackageFormatRevision != ks_iPackageFormatRevision_1 && !ks_isPackageFormatRevisionOld.Contains(iPackageFormatRevision))
                {
                    Globals.Logger?.MayLogTaggedMessageFailure("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), "Unsupported format revision", string.Empty, string.Empty,
                                                               () => $"ks_iPackageFormatRevision_Current = {ks_iPackageFormatRevision_Current}, ks_isPackageFormatRevisionOld = {DataConversion.MakeList(ks_isPackageFormatRevisionOld.Select(i => i.ToString()), ", ")}", iOID);
                    throw new PersistenceException($"The packaged metadata uses format revision {iPackageFormatRevision}, which is not supported.");
                }

                // Here the restriction is applied to the new corpus itself: the listed documents
                // are gathered into an active volatile collection, which defines which documents
                // remain.
                if (isPackagedDocuments is not null)
                {
                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty, () => "Filtering documents to import", iOID);
                    VolatileCollection volaMailSlot = corDestination.AddNewVolatileCollection("<Importing " + strImportID + ">");
                    volaMailSlot.AddDocuments(corDestination.AllDocuments.Where(doc => isPackagedDocuments.Contains(doc.Id)));
                    volaMailSlot.SetActive();
                }

                // The active documents are copied into a hash set so that membership tests below
                // are constant-time and the set stays fixed while documents are deleted.
                HashSet<Document> hshActiveDocuments = [.. corDestination.ActiveDocuments];
                {
                    StartProgressReporting(hshActiveDocuments.Count);
                    int iCount = 0;

                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty,
                                                                   () => $"Importing {hshActiveDocuments.Count} document files", iOID);
                    Globals.Logger?.IncreaseNestingLevel();

                    foreach (Document docSource in hshActiveDocuments)
                    {
                        // The folder is looked up by the same relative path, which exists because
                        // the destination corpus was loaded from the packaged database itself.
                        Folder foDestination = corDestination.FindFolder(docSource.Folder.RelativePath);

                        Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty,
                                                                       () => $"Importing files for document {docSource.Key} to destination directory '{foDestination.FullPath}'", iOID);
                        // The folder directory is created on disk, then each extracted file is
                        // moved from its entry name to its original file name, replacing any file
                        // of that name.
                        Directory.CreateDirectory(foDestination.FullPath);
                        foreach (DocumentFile docfi in docSource.Files)
                        {
                            string strTempFilePath = Path.Combine(strTempPath, MakeEntryName(docfi));
                            string strDestFilePath = Path.Combine(foDestination.FullPath, docfi.Filename);
                            File.Move(strTempFilePath, strDestFilePath, true);
                        }

                        ReportProgress(++iCount);
                    }

                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty,
                                                                   () => "Deleting non-active documents from the corpus", iOID);
                    // Every document outside the snapshot is deleted together with every smart
                    // collection whose filter references it, leaving the new corpus with only the
                    // packaged documents.
                    foreach (Document doc in corDestination.AllDocuments)
                    {
                        if (!hshActiveDocuments.Contains(doc))
                        {
                            corDestination.SmartCollections.Where(scol => scol.Filter.ReferencesItem(doc)).ForEach(scol => scol.Delete());
                            doc.Delete();
                        }
                    }

                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty,
                                                                   () => "Saving and releasing the corpus", iOID);
                    // The corpus is saved and its lock released before returning; only the message
                    // list is returned, so a caller must load the corpus again to work with it. No
                    // messages are added in this method.
                    corDestination.Persister.SaveCorpus();
                    corDestination.Persister.ReleaseLock();

                    Globals.Logger?.DecreaseNestingLevel();
                    EndProgressReporting();
                }
            }
            catch (Exception exc)
            {
                Globals.Logger?.MayLogTaggedMessageException("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), exc, string.Empty, string.Empty, null, iOID);
                throw new PersistenceException("Contents could not be imported from the package file.", exc);
            }
            finally
            {
                Directory.Delete(strTempPath, true);
            }

            Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportCorpusPackaging", nameof(CorpusPackager), nameof(ImportPackageForNew), string.Empty, string.Empty, null, iOID);

            return lstMessages;
        }

        /// <summary>
        /// Generates metadata for the given source corpus.
        /// </summary>
        /// <param name="corSource">Source corpus.</param>
        /// <returns>Representation of the metadata as a string.</returns>
        private static string GenerateMetadata(Corpus corSource)
        {
            // The first line is the current format revision. Example: with a filter or collection
            // active and active document ids 4 and 9, the text is 1, a line break, then 4;9; with
            // nothing active, the second line is ALL.
            string strMetadata = ks_iPackageFormatRevision_Current.ToString();
            strMetadata += Environment.NewLine;

            if (corSource.IsFilterOrCollectionActive)
            {
                strMetadata += DataConversion.MakeList(corSource.ActiveDocuments.Select(doc => doc.Id.ToString()), km_strMetadataSep);
            }
            else
            {
                strMetadata += km_strMetadataAllDocuments;
            }

            return strMetadata;
        }

        /// <summary>
        /// Parses the given metadata into its components.
        /// </summary>
        /// <param name="strMetadata">Representation of the metadata as a string.</param>
        /// <returns>Defragmented metadata.</returns>
        /// <exception cref="PersistenceException">Thrown in the case of incorrect metadata format.</exception>
        private static (int iPackageFormatRevision, IEnumerable<int> isPackagedDocuments) ParseMetadata(string strMetadata)
        {
            // The text is split on the current platform's line break and empty entries are
            // dropped, so the trailing break written by the export is ignored; exactly two
            // remaining lines are required.
            string[] strs = strMetadata.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            if (strs.Length != 2)
            {
                throw new PersistenceException("Incorrect metadata format.");
            }

            // A first line that is not an integer is rejected here, before the version check done
            // by the callers.
            if (!int.TryParse(strs[0], out int iPackageFormatRevision))
            {
                throw new PersistenceException("Incorrect metadata format: cannot parse package format revision.");
            }

            IEnumerable<int> isPackagedDocuments;
            // The all-documents marker becomes null, which callers read as meaning no restriction
            // of the packaged documents.
            if (strs[1] == km_strMetadataAllDocuments)
            {
                isPackagedDocuments = null;
            }
            else
            {
                string[] strsSerialNumbers = strs[1].Split(km_strMetadataSep);
                try
                {
                    // int.Parse runs for each part, and any non-numeric part throws inside the try
                    // and is reported as a PersistenceException. The collection expression builds
                    // the list at once, so parse errors surface here rather than later while the
                    // caller enumerates the ids.
                    isPackagedDocuments = [.. strsSerialNumbers.Select(int.Parse)];
                }
                catch
                {
                    throw new PersistenceException("Incorrect metadata format: cannot parse document list.");
                }
            }

            return (iPackageFormatRevision, isPackagedDocuments);
        }

        /// <summary>
        /// Generates the file name of a document file that is in a corpus package file at a given position.
        /// </summary>
        /// <param name="docfi">Document file to be packaged.</param>
        /// <returns>File name of the document file with all necessary information prepended.</returns>
        private static string MakeEntryName(DocumentFile docfi) => docfi.OwnerDocument.Key + "_" + docfi.Kind.ToString();

        /// <summary>
        /// Imports missing option items from one option list into another.
        /// </summary>
        /// <param name="oplSource">Source option list.</param>
        /// <param name="oplDestination">Destination option list.</param>
        private static void ImportAddNewOptionItems(OptionList oplSource, OptionList oplDestination)
        {
            // Items are matched by name; a new item receives the source description, while an
            // existing item keeps its own.
            foreach (OptionItem opiSource in oplSource.Items)
            {
                if (oplDestination.FindItem(opiSource.Name) is null)
                {
                    OptionItem opiDestination = oplDestination.AddNewItem(opiSource.Name);
                    opiDestination.Description = opiSource.Description;
                }
            }
        }

        /// <summary>
        /// Finds or creates a folder with the given relative path in the given destination corpus.
        /// </summary>
        /// <param name="corSource">Source corpus.</param>
        /// <param name="corDestination">Destination corpus.</param>
        /// <param name="foSource">Source folder.</param>
        /// <param name="strRelativePath">Relative path of the folder to be found or created.</param>
        /// <returns>Folder with the specified relative path in the destination corpus.</returns>
        private static Folder FindOrCreateFolderWithRelativePath(Corpus corSource, Corpus corDestination, Folder foSource, string strRelativePath)
        {
            // Existence is checked before the path is created so that element references are
            // copied only for a newly created folder; the description, however, is overwritten on
            // the found folder even when it already existed.
            bool bExisted = corDestination.FindFolder(strRelativePath) is not null;
            Folder foDestination = FindOrCreateFolderWithRelativePathImpl(corDestination, strRelativePath);
            foDestination.Description = foSource.Description;

            if (!bExisted)
            {
                AddElementReferences(corSource, corDestination, foSource, foDestination);
            }

            return foDestination;
        }

        /// <summary>
        /// Recursive worker method for creating a folder with the given relative path in the given destination corpus.
        /// </summary>
        /// <param name="corDestination">Destination corpus.</param>
        /// <param name="strRelativePath">Relative path of the folder to be found or created.</param>
        /// <returns>Folder with the specified relative path in the destination corpus.</returns>
        private static Folder FindOrCreateFolderWithRelativePathImpl(Corpus corDestination, string strRelativePath)
        {
            // Walks up the path with GetDirectoryName until an ancestor path that FindFolder
            // resolves, then creates the missing folders on the way back down; e.g. for A/B/C with
            // only A present, B is created under A and then C under B.
            Folder foFound = corDestination.FindFolder(strRelativePath);

            if (foFound is null)
            {
                Folder foParent = FindOrCreateFolderWithRelativePathImpl(corDestination, Path.GetDirectoryName(strRelativePath));

                foFound = corDestination.AddNewFolder(Path.GetFileName(strRelativePath), foParent);
            }

            return foFound;
        }

        /// <summary>
        /// Finds or creates a topic corresponding to the given source topic in the given destination corpus.
        /// </summary>
        /// <param name="corDestination">Destination corpus.</param>
        /// <param name="toSource">Source topic; may be <c>null</c>.</param>
        /// <returns>Topic corresponding to the given source topic in the destination corpus; may be <c>null</c> if and only if <paramref name="toSource"/> is <c>null</c>.</returns>
        private static Topic FindOrCreateTopic(Corpus corDestination, Topic toSource)
        {
            // A null source ends the recursion at the root; otherwise the topic is matched by full
            // name and missing ancestors are created first, each with name and description only.
            if (toSource is null)
            {
                return null;
            }

            Topic toFound = corDestination.FindTopic(toSource.FullName);

            if (toFound is null)
            {
                Topic toParent = FindOrCreateTopic(corDestination, toSource.ParentTopic);

                toFound = corDestination.AddNewTopic(toSource.Name, toParent);
                toFound.Description = toSource.Description;
            }

            return toFound;
        }

        /// <summary>
        /// Adds copies of all element reference attached to the corresponding corpus to the copy of a corpus element.
        /// </summary>
        /// <param name="corSource">Source corpus.</param>
        /// <param name="corDestination">Destination corpus.</param>
        /// <param name="coreSource">Source corpus element.</param>
        /// <param name="coreDestination">Destination corpus element.</param>
        private static void AddElementReferences(Corpus corSource, Corpus corDestination, CorpusElement coreSource, CorpusElement coreDestination)
        {
            // Each bookmark and comment is recreated on the destination element with its creator
            // name and timestamps kept; comments also keep their last editor, last edit time and
            // text.
            corSource.GetBookmarksFor(coreSource).ForEach(bmk => corDestination.AddNewBookmark(bmk.CreatorName, bmk.CreationTime, coreDestination));
            corSource.GetCommentsFor(coreSource).ForEach(cmt => corDestination.AddNewComment(cmt.CreatorName, cmt.CreationTime, cmt.LastEditedByName, cmt.LastEditTime, coreDestination, cmt.Text, null));
        }

        /// <summary>
        /// Imports copies of all criteria from a source compound filter criterion into the copy of a destination filter.
        /// </summary>
        /// <param name="cfcSource">Source compound filter criterion.</param>
        /// <param name="cfcDestination">Destination compound filter criterion.</param>
        private static void ImportAddNewFilterCriteria(CompoundFilterCriterion cfcSource, CompoundFilterCriterion cfcDestination)
        {
            // The boolean operator is copied first, then each part is rebuilt by type. The switch
            // takes the first matching case, so a case for a base type must stay after the cases
            // for types derived from it.
            cfcDestination.PartBoolOperator = cfcSource.PartBoolOperator;

            foreach (FilterCriterion crit in cfcSource.Parts)
            {
                FilterCriterion critDestination;
                switch (crit)
                {
                    case BooleanFilterCriterion mcBoolean:
                        critDestination = new BooleanFilterCriterion(cfcDestination, mcBoolean.Property, mcBoolean.Operator, mcBoolean.TestValue);
                        break;
                    case IntegerFilterCriterion mcInteger:
                        critDestination = new IntegerFilterCriterion(cfcDestination, mcInteger.Property, mcInteger.Operator, mcInteger.TestValue);
                        break;
                    case DateTimeFilterCriterion mcDateTime:
                        critDestination = new DateTimeFilterCriterion(cfcDestination, mcDateTime.Property, mcDateTime.Operator, mcDateTime.TestValue);
                        break;
                    case EnumFilterCriterion mcEnum:
                        critDestination = new EnumFilterCriterion(cfcDestination, mcEnum.Property, mcEnum.Operator, mcEnum.TestValue);
                        break;
                    case FileFilterCriterion mcFile:
                        critDestination = new FileFilterCriterion(cfcDestination, mcFile.Property, mcFile.Operator);
                        break;
                    case TextFilterCriterion mcText:
                        critDestination = new TextFilterCriterion(cfcDestination, mcText.Property, mcText.Operator, mcText.TestValue)
                        {
                            CaseSensitive = mcText.CaseSensitive,
                            WholeWord = mcText.WholeWord,
                            IgnoreDiacritics = mcText.IgnoreDiacritics
                        };
                        break;
                    case OptionFilterCriterion mcOption:
                        // An option test value is resolved through the destination option list and
                        // item of the same names; if either is missing, the criterion is created
                        // with a null test value.
                        OptionItem opiDestination = null;
                        if (mcOption.TestValue is not null)
                        {
                            OptionList oplDestination = cfcDestination.OwnerFilter.OwnerCorpus.FindOptionList(mcOption.TestValue.OwnerOptionList.Name);
                            if (oplDestination is not null)
                            {
                                opiDestination = oplDestination.FindItem(mcOption.TestValue.Name);
                            }
                        }
                        critDestination = new OptionFilterCriterion(cfcDestination, mcOption.Property, mcOption.Operator, opiDestination);
                        break;
                    case ReferenceFilterCriterion<Folder> mcFolder:
                        // Reference criteria resolve their test values in the destination by
                        // relative path, name or full name; a null source value passes null to the
                        // lookup.
                        Folder foDestination = cfcDestination.OwnerFilter.OwnerCorpus.FindFolder(mcFolder.TestValue?.RelativePath);
                        critDestination = new ReferenceFilterCriterion<Folder>(cfcDestination, mcFolder.Property, mcFolder.Operator, foDestination);
                        break;
                    case ReferenceFilterCriterion<Label> mcLabel:
                        Label lblDestination = cfcDestination.OwnerFilter.OwnerCorpus.FindLabel(mcLabel.TestValue?.Name);
                        critDestination = new ReferenceFilterCriterion<Label>(cfcDestination, mcLabel.Property, mcLabel.Operator, lblDestination);
                        break;
                    case ReferenceFilterCriterion<Topic> mcTopic:
                        Topic toDestination = cfcDestination.OwnerFilter.OwnerCorpus.FindTopic(mcTopic.TestValue?.FullName);
                        critDestination = new ReferenceFilterCriterion<Topic>(cfcDestination, mcTopic.Property, mcTopic.Operator, toDestination);
                        break;
                    case ReferenceFilterCriterion<Author> mcAuthor:
                        Author authDestination = cfcDestination.OwnerFilter.OwnerCorpus.FindAuthor(mcAuthor.TestValue?.FullName);
                        critDestination = new ReferenceFilterCriterion<Author>(cfcDestination, mcAuthor.Property, mcAuthor.Operator, authDestination);
                        break;
                    case DocumentReferenceFilterCriterion mcDocumentReference:
                        // Document reference and collection test values are passed over as they
                        // are, without being looked up in the destination corpus.
                        critDestination = new DocumentReferenceFilterCriterion(cfcDestination, mcDocumentReference.Operator, mcDocumentReference.TestValue);
                        break;
                    case CollectionFilterCriterion mcCollection:
                        critDestination = new CollectionFilterCriterion(cfcDestination, mcCollection.Operator, mcCollection.TestValue);
                        break;
                    case CompoundFilterCriterion mcCompound:
                        // A nested compound criterion is created with the destination's owner
                        // filter and parent, then filled recursively in the same way.
                        CompoundFilterCriterion cfcNestedDestination = new(cfcDestination.OwnerFilter, cfcDestination, mcCompound.PartBoolOperator);
                        ImportAddNewFilterCriteria(mcCompound, cfcNestedDestination);
                        critDestination = cfcNestedDestination;
                        break;
                    default:
                        // An unknown criterion type stops the copy; within ImportPackage this
                        // exception ends up wrapped in a PersistenceException.
                        throw new InvalidOperationException($"Unknown type of filter criterion: '{crit.GetType().Name}'.");
                }
                // Negation is copied for every criterion; the collective application mode is
                // copied only for simple criteria, and the cast works because each destination
                // criterion is built as the same type as its source.
                critDestination.IsNegated = crit.IsNegated;
                if (critDestination is SimpleFilterCriterion mcSimpleDestination)
                {
                    mcSimpleDestination.CollectivePropertyApplicationMode = ((SimpleFilterCriterion)crit).CollectivePropertyApplicationMode;
                }

                // Parts are appended in source order, so the destination filter evaluates its
                // parts in the same sequence.
                cfcDestination.Parts.Add(critDestination);
            }
        }
    }
}
