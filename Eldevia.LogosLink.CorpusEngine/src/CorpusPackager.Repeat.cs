/*
 * Moves a corpus and its document files into and out of one zip package. ExportPackage writes
 * three kinds of entry: a metadata entry (the format revision, then either the ids of the active
 * documents or ALL), the corpus database file, and one entry for each file of each active
 * document. ImportPackage unpacks a package into a temporary directory and opens it as a second
 * corpus. It then merges option items, custom properties, context, labels, topics, authors,
 * documents, references and collections into an existing corpus, matching them by name.
 * ImportPackageForNew instead turns the unpacked database into a new corpus in a given directory
 * and deletes the documents that were not selected. Both imports depend on the metadata layout
 * from GenerateMetadata and the entry names from MakeEntryName, and each deletes its temporary
 * directory on success and on failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine.Filters;


namespace Eldevia.LogosLink.CorpusEngine
{
/// <summary>
/// Each public operation starts progress reporting with a total, reports a running count, and ends
/// it, through the members inherited from ProgressReportingBase.
/// </summary>
public class CorpusPackager : ProgressReportingBase
{
/// <summary>
/// Package file extension, given without a leading dot.
/// </summary>
public const string CorpusPackageFileExtension = "llp";
/// <summary>
/// The only revision that imports accept directly; the import check compares against this constant
/// rather than against the current revision.
/// </summary>
private const int ks_iPackageFormatRevision_1 = 1;
/// <summary>
/// Revision written into every new package by GenerateMetadata; it also appears in the failure log
/// when an import rejects a revision.
/// </summary>
private const int ks_iPackageFormatRevision_Current = 1;
/// <summary>
/// Further revisions that imports also accept; a revision passes the check if it equals revision 1
/// or appears in this array.
/// </summary>
private static readonly int[] ks_isPackageFormatRevisionOld = [];
/// <summary>
/// Zip entry names for the metadata text and the corpus database. They start with an underscore,
/// whereas document file entries start with the document key (see MakeEntryName).
/// </summary>
private const string km_strZipEntryMetadata = "_Metadata";
private const string km_strZipEntryDatabase = "_Database";
/// <summary>
/// Separator between document ids on the second metadata line.
/// </summary>
private const string km_strMetadataSep = ";";
/// <summary>
/// Second-line value meaning that no filter or collection was active, so the package holds every
/// document and imports apply no filter.
/// </summary>
private const string km_strMetadataAllDocuments = "ALL";
/// <summary>
/// Prefix for the temporary subdirectories that both imports extract into and delete at the end.
/// </summary>
private const string km_strTempDirectoryPrefix = "LL_Import_";

public CorpusPackager()
{
}


/// <summary>
/// Writes the package in three stages: metadata entry, then database entry, then each file of each
/// active document. Any failure is logged and rethrown as a PersistenceException that wraps the
/// original, so callers see a single exception type. The success message is logged only when the
/// whole archive has been written and disposed.
/// </summary>
public void ExportPackage(Corpus cor, string strPackageFilename)
{
   // The returned block id is passed to every later log call in this method, so all of its
   // messages are grouped under one request.
   int? iTaggedMessageBlockId    = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ExportPackage), cor.Session.Identifier, $"strPackageFilename = '{strPackageFilename}'");
   // Metadata is built before the file is opened, so the active document set it lists is the same
   // set packaged below.
   string strMetadata = GenerateMetadata(cor);
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ExportPackage), cor.Session.Identifier,
                                                     $"strMetadata = {strMetadata.Replace(Environment.NewLine, "<NL>")}", iTaggedMessageBlockId);

try
  {
      // The stream below is opened with FileMode.CreateNew, which throws if the file exists, so an
      // existing package is deleted first and then overwritten.
      if (File.Exists(strPackageFilename))
      {
         File.Delete(strPackageFilename);
      }
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ExportPackage), cor.Session.Identifier,
                                                     "Starting archive stream", iTaggedMessageBlockId);
      using (FileStream fs = new(strPackageFilename, FileMode.CreateNew, FileAccess.Write))
      {
         using (ZipArchive za = new(fs, ZipArchiveMode.Create))
         {
            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ExportPackage), cor.Session.Identifier,
                                                           "Packaging metadata", iTaggedMessageBlockId);
            // The writer is disposed before the next entry is created, because a ZipArchive in
            // Create mode allows only one open entry stream at a time.
            using (StreamWriter sw = new(za.CreateEntry(km_strZipEntryMetadata, CompressionLevel.Optimal).Open()))
            {
               sw.WriteLine(strMetadata);
            }
            
            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ExportPackage), cor.Session.Identifier,
                                                           "Packaging database", iTaggedMessageBlockId);
            // The database is read from the fixed file name CorpusDatabase.llc in the corpus base
            // directory. Both imports rename the extracted database entry back to this name before
            // loading it.
            string strDatabasePath = Path.Combine(cor.BaseDirectory, "CorpusDatabase.llc");
            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ExportPackage), cor.Session.Identifier,
                                                           $"strDatabasePath = '{strDatabasePath}'", iTaggedMessageBlockId);
            // The database is stored under the neutral entry name _Database, not under its own
            // file name.
            za.CreateEntryFromFile(strDatabasePath, km_strZipEntryDatabase, CompressionLevel.Optimal);
            
            // Only documents in the current active set are packaged, which is the same set
            // GenerateMetadata lists by id when a filter or collection is active.
            CorpusElementCollection<Document>       cecDocsActive      = cor.ActiveDocuments;
            int                                     iDocsActiveCount   = cecDocsActive.Count;
            
            base.StartProgressReporting(iDocsActiveCount);
            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ExportPackage), cor.Session.Identifier,
                                                           $"Packaging {iDocsActiveCount} files", iTaggedMessageBlockId);
            Globals.Logger?.IncreaseNestingLevel();
            
            int iDocsActiveJustPackaged = 0;
            
            // Progress counts documents, not files. A document with three files advances the
            // counter once.
            foreach (Document doc in cecDocsActive)
            {
               foreach (DocumentFile fi in doc.Files)
               {
                   // Entry names come from the owning document key and the file kind, so the
                   // import methods can rebuild each name from the loaded corpus without a
                   // separate file list.
                   string strFileEntryName = MakeEntryName(fi);
                  Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ExportPackage), cor.Session.Identifier,
                                                                 $"Packaging file '{fi.FullPath}' as entry '{strFileEntryName}'", iTaggedMessageBlockId);
                  // Document files use the fastest compression level; the metadata and database
                  // entries use the optimal level.
                  za.CreateEntryFromFile(fi.FullPath, strFileEntryName, CompressionLevel.Fastest);
               }
               
               base.ReportProgress(++iDocsActiveJustPackaged);
            }
            
            Globals.Logger?.DecreaseNestingLevel();
            base.EndProgressReporting();
         }
      }
   }
   catch (Exception ex)
   {
      Globals.Logger?.MayLogTaggedMessageException("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ExportPackage), ex, cor.Session.Identifier,
                                                   string.Empty, iTaggedMessageBlockId);
      // The ZipArchive and FileStream are disposed before this point, so any partly written
      // package file stays on disk after the exception.
      throw new PersistenceException("The package file could not be created.", ex);
   }
   
   Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ExportPackage), cor.Session.Identifier,
                                              string.Empty, iTaggedMessageBlockId);
}


/// <summary>
/// Merges a package into corDestination and returns the messages produced by the context and
/// ontology merges. The steps run in dependency order: option items, custom property definitions
/// and the corpus context come first, so that later name lookups for genders, countries, kinds,
/// themes and agents can succeed. Labels, topics and authors follow, then documents that link to
/// them, then custom values, references and collections. Most elements are skipped when an element
/// with the same name or full name already exists in the destination, but documents are always
/// added as new ones.
/// </summary>
public IReadOnlyList<Message> ImportPackage(string strPackageFilename, Corpus corDestination, ImportPackageOptions? ipkop = null)
{
   // With no options there is no destination root folder prefix and no extra label.
   if (ipkop is null)
   {
      ipkop = new();
   }
   
   int? iTaggedMessageBlockId          = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                                                    $"strPackageFilename = '{strPackageFilename}', corDestination = {corDestination.Guid}, ipkop.DestinationRootFolder = {ipkop.DestinationRootFolder?.Key}, ipkop.LabelWith = {ipkop.LabelWith?.Key}");
   List<Message> iMsgs     = new();
   
   // The temporary directory is created before the try block, so the finally clause can always
   // delete it, whether the import succeeds or fails.
   string strTempPath      = Directory.CreateTempSubdirectory(km_strTempDirectoryPrefix).FullName;
   Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                  $"strTempPath = '{strTempPath}'", iTaggedMessageBlockId);
   
try
   {
      // The random string is used only to name the temporary volatile collection created below.
      RandomStringGenerator rsg            = new(12);
      string                strTempCorpus  = rsg.GetNewString();
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Unpacking archive into temp directory", iTaggedMessageBlockId);
      using (FileStream fs = new(strPackageFilename, FileMode.Open, FileAccess.Read))
      {
         using (ZipArchive za = new(fs, ZipArchiveMode.Read))
         {
            // Everything in the package is extracted, including the metadata, the database and
            // every document file entry, each under its entry name.
            za.ExtractToDirectory(strTempPath);
         }
      }
      
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Opening source corpus", iTaggedMessageBlockId);
      // LoadCorpus expects the database under the name that ExportPackage read it from, so the
      // extracted _Database entry is renamed first.
      File.Move(Path.Combine(strTempPath, km_strZipEntryDatabase), Path.Combine(strTempPath, "CorpusDatabase.llc"));
      
   // The package is opened as a separate source corpus in the temporary directory, using the user
   // name from the destination session lock. Item1 of the returned tuple is the corpus.
   Corpus corSource = CorpusPersister.LoadCorpus(strTempPath, corDestination.Session.LockInfo.UserName, AccessMode.ReadWrite).Item1;
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Getting metadata", iTaggedMessageBlockId);
      string strMetadata   = File.ReadAllText(Path.Combine(strTempPath, km_strZipEntryMetadata));

#pragma warning disable IDE0042 // Deconstruct variable declaration
       (int iPackageFormatRevision, IEnumerable<int>? isPackagedDocuments) = ParseMetadata(strMetadata);
#pragma warning restore IDE0042 // Deconstruct variable declaration

       Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                      $"strMetadata = {strMetadata.Replace(Environment.NewLine, "<NL>")}, iPackageFormatRevision = {iPackageFormatRevision}, " +
                                                      $"isPackagedDocuments = {(isPackagedDocuments is null ? "NULL" : DataConversion.MakeList(isPackagedDocuments.Select( i => i.ToString() )))}", iTaggedMessageBlockId);
      
      // Revision 1 or any revision listed in ks_isPackageFormatRevisionOld passes; any other
      // revision stops the import before the destination is changed.
      if ((iPackageFormatRevision != ks_iPackageFormatRevision_1) && !ks_isPackageFormatRevisionOld.Contains(iPackageFormatRevision))
      {
         Globals.Logger?.MayLogTaggedMessageFailure("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage),
                                                    "Unsupported format revision", corDestination.Session.Identifier, $"{nameof(ks_iPackageFormatRevision_Current)} = {ks_iPackageFormatRevision_Current}, "  +
                                                                                                                      $"{nameof(ks_isPackageFormatRevisionOld)} = {DataConversion.MakeList(ks_isPackageFormatRevisionOld.Select( i => i.ToString() ))}", iTaggedMessageBlockId);
         throw new PersistenceException($"The packaged metadata uses format revision {iPackageFormatRevision}, which is not supported.");
      }
      
      
   // Stays null when the package holds all documents. Then the source active set is left as the
   // loaded corpus presents it.
   VolatileCollection? col = null;
      
      if (isPackagedDocuments is not null)
      {
         Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                        "Filtering documents for import", iTaggedMessageBlockId);
         // The volatile collection holds exactly the packaged document ids. Making it active
         // narrows the ActiveDocuments, ActiveLabels and similar reads below to the packaged
         // selection.
         col = corSource.AddNewVolatileCollection($"<Importing {strTempCorpus}>");
         col.AddDocuments(corSource.AllDocuments.Where(doc => isPackagedDocuments.Contains(doc.Id)));
         col.SetActive();
      }
      
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Importing option items", iTaggedMessageBlockId);
      // Option items are copied by name before authors, documents and references look them up with
      // FindItem. Existing items keep their descriptions.
      ImportAddNewOptionItems(corSource.GendersOptionList, corDestination.GendersOptionList);
      ImportAddNewOptionItems(corSource.CountriesOptionList, corDestination.CountriesOptionList);
      ImportAddNewOptionItems(corSource.DocumentKindsOptionList, corDestination.DocumentKindsOptionList);
      ImportAddNewOptionItems(corSource.DocumentReferenceKindsOptionList, corDestination.DocumentReferenceKindsOptionList);
      
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Importing custom properties", iTaggedMessageBlockId);
      // Property definitions for topics, authors and documents are brought over first. The values
      // themselves are copied per element only after the matching destination elements exist.
      corDestination.CustomPropertyManager.DeserialiseProperties(corSource.CustomPropertyManager.SerialiseProperties<Topic>(false));
      corDestination.CustomPropertyManager.DeserialiseProperties(corSource.CustomPropertyManager.SerialiseProperties<Author>(false));
      corDestination.CustomPropertyManager.DeserialiseProperties(corSource.CustomPropertyManager.SerialiseProperties<Document>(false));
      
      
      if (corSource.EmbeddedContext is not null)
      {
         Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                        "Importing corpus context", iTaggedMessageBlockId);
         
         // A blank destination context is created when there is none, so the source context can be
         // merged into it. The null-forgiving operator below depends on this step.
         if (corDestination.EmbeddedContext is null)
         {
            corDestination.CreateEmbeddedContext(CreateDatasetOfCorpusMode.Blank);
         }
         
         iMsgs.AddRange(ContextCopier.Merge(corSource.EmbeddedContext, corDestination.EmbeddedContext!));
      }
      
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Importing labels", iTaggedMessageBlockId);
      CorpusElementCollection<Label>       leto      = corSource.ActiveLabels;
      CorpusElementCollection<Topic>         tos       = corSource.ActiveTopics;
      CorpusElementCollection<Author>        aus       = corSource.ActiveAuthors;
      CorpusElementCollection<Document>      dos       = corSource.ActiveDocuments;
      
      // The total sums every element kind that the loops below step through, including ones they
      // skip, so each loop iteration advances the counter exactly once.
      base.StartProgressReporting(leto.Count + tos.Count + aus.Count + dos.Count +
                                  corSource.ActiveDocumentReferences.Count + corSource.ManualCollections.Count + corSource.SmartCollections.Count + corSource.RandomCollections.Count);
      int iProgressCount = 0;
      
      // Labels match by name. A label that already exists keeps its own description.
      foreach (Label lab in leto)
      {
         if (corDestination.FindLabel(lab.Name) is null)
         {
            corDestination.AddNewLabel(lab.Name).Description = lab.Description;
         }
         
         base.ReportProgress(++iProgressCount);
      }


      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Importing topics", iTaggedMessageBlockId);
      // Maps each topic created here to its source topic. Only these pairs get their custom values
      // copied later.
      Dictionary<Topic, Topic> dtoSourceToDestLookup  = new();
      
      Globals.Logger?.IncreaseNestingLevel();
      // Topics are taken in DependencySortKey order. FindOrCreateTopic also creates any missing
      // parent chain, so a child never lacks its parent.
      foreach (Topic toSource in tos.OrderBy(to => to.DependencySortKey))
      {
         // Topics match by full name, and one that already exists in the destination is left
         // unchanged.
         if (corDestination.FindTopic(toSource.FullName) is null)
         {
            Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                           $"Importing source topic {toSource.Key}", iTaggedMessageBlockId);
            Globals.Logger?.IncreaseNestingLevel();
            
            Topic?       toDestParent  = FindOrCreateTopic(corDestination, toSource.ParentTopic);
            // The linked theme is looked up by identifier in the destination context, which now
            // holds the merged source context. It is assigned only when the destination has a
            // context.
            Theme?       thLinked      = corDestination.EmbeddedContext?.FindTheme(toSource.LinkedTheme?.Identifier);
            
            Topic toDest = corDestination.AddNewTopic(toSource.Name, toDestParent);
            toDest.Description = toSource.Description;
            
            if (corDestination.EmbeddedContext is not null)
            {
               toDest.LinkedTheme = thLinked;
            }
            
            if (toSource.EmbeddedContext is not null)
            {
               Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                              "Copying topic context", iTaggedMessageBlockId);
               Context ctxSource              = toSource.EmbeddedContext;
               // A blank context is created and given the source name and description, then the
               // source content is merged into it. Messages from the merge join the returned list.
               Context ctxDestinationBlank    = toDest.CreateEmbeddedContext(CreateDatasetOfTopicMode.Blank);
               
               ctxDestinationBlank.Name        = ctxSource.Name;
               ctxDestinationBlank.Description = ctxSource.Description;
               
               iMsgs.AddRange(ContextCopier.Merge(toSource.EmbeddedContext, toDest.EmbeddedContext!));
            }
            
            if (toSource.EmbeddedOntology is not null)
            {
               Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                              "Copying topic ontology", iTaggedMessageBlockId);
               Ontology  oreSource              = toSource.EmbeddedOntology;
               Ontology  oreDestinationBlank    = toDest.CreateEmbeddedOntology(CreateDatasetOfTopicMode.Blank, false);
               
               oreDestinationBlank.Name        = oreSource.Name;
               oreDestinationBlank.Description = oreSource.Description;
               
               // The ontology follows the same pattern as the context: a blank destination
               // ontology is created, named, and filled by merging.
               iMsgs.AddRange(OntologyCopier.Merge(toSource.EmbeddedOntology, toDest.EmbeddedOntology!, true));
            }
            
            dtoSourceToDestLookup.Add(toSource, toDest);
            
            Globals.Logger?.DecreaseNestingLevel();
         }
         
         base.ReportProgress(++iProgressCount);
      }
      Globals.Logger?.DecreaseNestingLevel();
      
      
      Dictionary<Author, Author> aueSourceToDestLookup  = new();
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Importing authors", iTaggedMessageBlockId);
      foreach (Author aue in aus)
      {
         if (corDestination.FindAuthor(aue.FullName) is null)
         {
            // This is a lazy query and runs only at the ForEach below. Source agents that the
            // destination context cannot find by identifier are dropped, and if the destination
            // has no context, no agents are linked.
            IEnumerable<Agent>? agsSourceLinked    = aue.LinkedAgents?.Select(agSourceLinked => corDestination.EmbeddedContext?.FindAgent(agSourceLinked.Identifier))
                                                                     .Where(agTargetLinked => agTargetLinked is not null).Cast<Agent>();
            
            // Authors match by full name. Gender and country are looked up again by option name in
            // the destination lists, which the option-item import has already filled.
            Author aueDest = corDestination.AddNewAuthor(aue.GivenName, aue.FamilyName);
            aueDest.Nickname      = aue.Nickname;
            aueDest.Gender        = corDestination.GendersOptionList.FindItem(aue.Gender?.Name);
            aueDest.DateOfBirth   = aue.DateOfBirth;
            aueDest.Organisation  = aue.Organisation;
            aueDest.Country       = corDestination.CountriesOptionList.FindItem(aue.Country?.Name);
            aueDest.URL           = aue.URL;
            aueDest.Description   = aue.Description;
            
            agsSourceLinked?.ForEach(aueDest.AddLinkedAgent);
            
            aueSourceToDestLookup.Add(aue, aueDest);
         }
         
         base.ReportProgress(++iProgressCount);
      }
      
      
      Dictionary<Document, Document> docSourceToDestLookup  = new();
      
      int iNumOfDocsToCreate = dos.Count;
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     $"Importing {iNumOfDocsToCreate} documents", iTaggedMessageBlockId);
      Globals.Logger?.IncreaseNestingLevel();
      // Every active source document becomes a new destination document. Unlike labels, topics and
      // authors, documents are not checked for an existing match.
      foreach (Document docSource in dos)
      {
         Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                        $"Importing source document {docSource.Key}", iTaggedMessageBlockId);
         Globals.Logger?.IncreaseNestingLevel();
         
         // The folder layout is kept relative to the corpus. Example: a source document in folder
         // "Papers/Old", imported with destination root "Imports", lands in "Imports/Papers/Old".
         string strFolderPath = docSource.Folder.RelativePath;
         
         if (ipkop.DestinationRootFolder is not null)
         {
            strFolderPath = Path.Combine(ipkop.DestinationRootFolder.RelativePath, strFolderPath);
         }
         
         // Creates any missing folders along the path and gives the final folder the description
         // of the source folder.
         Folder  foDest    = FindOrCreateFolderWithRelativePath(corDestination, docSource.Folder, strFolderPath);
         
         Document docDest  = corDestination.AddNewDocument(docSource.Title, foDest);
         
         docDest.Language          = docSource.Language;
         docDest.PublicationDate   = docSource.PublicationDate;
         docDest.Kind              = corDestination.DocumentKindsOptionList.FindItem(docSource.Kind?.Name);
         docDest.Description       = docSource.Description;
         docDest.SourceId          = docSource.SourceId;
         docDest.SourceDetails     = docSource.SourceDetails;
         docDest.SourceURL         = docSource.SourceURL;
         docDest.SourceDOI         = docSource.SourceDOI;
         docDest.Discard           = docSource.Discard;
         
         // Each file is assigned by its file name only. The files themselves are moved further
         // down, from the extracted entries into the folder of the new document.
         if (docSource.SourceFile is not null)
         {
            docDest.AssignSourceFile(docSource.SourceFile.Filename);
         }
         
         if (docSource.TextFile is not null)
         {
            docDest.AssignTextFile(docSource.TextFile.Filename);
         }
         
         if (docSource.ContextFile is not null)
         {
            docDest.AssignContextFile(docSource.ContextFile.Filename);
         }
         
         if (docSource.OntologyFile is not null)
         {
            docDest.AssignOntologyFile(docSource.OntologyFile.Filename);
         }
         
         if (docSource.ArgumentationModelFile is not null)
         {
            docDest.AssignArgumentationModelFile(docSource.ArgumentationModelFile.Filename);
         }
         
         if (docSource.AgencyModelFile is not null)
         {
            docDest.AssignAgencyModelFile(docSource.AgencyModelFile.Filename);
         }
         
         Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                        $"Created destination document {docDest.Key}", iTaggedMessageBlockId);
         
         // The pair is recorded before labels, topics and authors are attached, because the lookup
         // later drives custom values, references and manual collections.
         docSourceToDestLookup.Add(docSource, docDest);
         
         foreach (Label lab in docSource.AllLabels)
         {
            // Labels, topics and authors are resolved by name in the destination, so the new
            // document links to the destination's own elements, whether they existed before or
            // were just imported.
            docDest.AddLabel(corDestination.FindLabel(lab.Name));
         }
         
         foreach (Topic toDoc in docSource.AllTopics)
         {
            docDest.AddTopic(corDestination.FindTopic(toDoc.FullName));
         }
         
         foreach (Author auDoc in docSource.AllAuthors)
         {
            docDest.AddAuthor(corDestination.FindAuthor(auDoc.FullName));
         }
         
         if (ipkop.LabelWith is not null)
         {
            // The optional import label is added on top of the labels the document carried in the
            // source.
            docDest.AddLabel(ipkop.LabelWith);
         }
         
         
         Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                        $"Moving document files to destination directory '{foDest.FullPath}'", iTaggedMessageBlockId);
         // The return value is not needed; the call throws if the folder path lies outside the
         // corpus base directory, before any directory is created.
         GetPathInsideDirectory(corDestination.BaseDirectory, foDest.FullPath);

        
        Directory.CreateDirectory(foDest.FullPath);
         
         foreach (DocumentFile docfi in docSource.Files)
         {
            // The extracted file is found by rebuilding its entry name from the source document,
            // exactly as ExportPackage named it.
            string strFilenameTemp  = Path.Combine(strTempPath, MakeEntryName(docfi));
            // The destination file name must resolve inside the document folder; a name that
            // climbs out of it makes the import fail. An existing file there is overwritten.
            string strFilenameDest  = GetPathInsideDirectory(foDest.FullPath, Path.Combine(foDest.FullPath, docfi.Filename));
            
            File.Move(strFilenameTemp, strFilenameDest, true);
         }
         
         Globals.Logger?.DecreaseNestingLevel();
         base.ReportProgress(++iProgressCount);
      }
      Globals.Logger?.DecreaseNestingLevel();
      

      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Registering objects for custom values", iTaggedMessageBlockId);
      // Only topics created in this import have a lookup entry, so the pattern match skips topics
      // that already existed in the destination.
      foreach (Topic toSource in corSource.ActiveTopics)
      {
         if (dtoSourceToDestLookup.GetOrDefault(toSource) is Topic toDest)
         {
            // Values are copied from the source property manager onto the matching destination
            // element, using the destination corpus elements as context.
            corDestination.CustomPropertyManager.CopyValues(corSource.CustomPropertyManager, toSource, toDest, corDestination.CorpusElements);
         }
      }

      foreach (Author auSource in corSource.ActiveAuthors)
      {
         if (aueSourceToDestLookup.GetOrDefault(auSource) is Author auDest)
         {
            corDestination.CustomPropertyManager.CopyValues(corSource.CustomPropertyManager, auSource, auDest, corDestination.CorpusElements);
         }
      }

      foreach (Document docSource in dos)
      {
         if (docSourceToDestLookup.GetOrDefault(docSource) is Document docDest)
         {
            corDestination.CustomPropertyManager.CopyValues(corSource.CustomPropertyManager, docSource, docDest, corDestination.CorpusElements);
         }
      }
      

      // The temporary filtering collection is removed from the source corpus once documents and
      // custom values are done.
      col?.Delete();

      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Importing document references", iTaggedMessageBlockId);
      foreach (DocumentReference docref in corSource.ActiveDocumentReferences)
      {
         // Owner and target map to null when their documents were not imported. Such a reference
         // is skipped; it is not in the progress total, which counted only references among the
         // packaged documents.
         if (corDestination.FindDocumentReference(docSourceToDestLookup.GetOrDefault(docref.OwnerDocument), docSourceToDestLookup.GetOrDefault(docref.TargetDocument)) is null)
         {
          // Both ends are looked up again so they can be checked and used. A reference is
          // recreated only when both of its documents were imported.
          var docOwner = docSourceToDestLookup.GetOrDefault(docref.OwnerDocument);
          var docTarget = docSourceToDestLookup.GetOrDefault(docref.TargetDocument);

          if (docOwner is null || docTarget is null)
          {
             continue;
          }

          // Reference kinds are matched by option name in the destination list and added to the
          // new reference.
          var seqKinds = docref.Kinds.Select(opiSource => corDestination.DocumentReferenceKindsOptionList.FindItem(opiSource.Name));
          var docrefDest = corDestination.AddNewDocumentReference(docOwner, docTarget);
          seqKinds.ForEach(docrefDest.AddKind);
         }
         
         base.ReportProgress(++iProgressCount);
      }
      
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Importing manual collections", iTaggedMessageBlockId);
      // Collections match by name across all collection kinds. A manual collection keeps only
      // those members that were imported as documents.
      foreach (ManualCollection mc in corSource.ManualCollections)
      {
         if (corDestination.FindCollection(mc.Name) is null)
         {
            ManualCollection mcDest = corDestination.AddNewManualCollection(mc.Name);
            mcDest.Description = mc.Description;
            foreach (Document doc in mc.Documents)
            {
               if (docSourceToDestLookup.TryGetValue(doc, out Document? docDest))
               {
                  mcDest.AddDocument(docDest);
               }
            }
         }

         base.ReportProgress(++iProgressCount);
      }
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Importing smart collections", iTaggedMessageBlockId);
      foreach (SmartCollection sc in corSource.SmartCollections)
      {
         if (corDestination.FindCollection(sc.Name) is null)
         {
            SmartCollection  scDest  = corDestination.AddNewSmartCollection(sc.Name);
            scDest.Description = sc.Description;
            // The filter tree is rebuilt criterion by criterion, and references inside it are
            // resolved against the destination corpus.
            ImportAddNewFilterCriteria(sc.Filter.RootCriterion, scDest.Filter.RootCriterion);
         }
         
         base.ReportProgress(++iProgressCount);
      }
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                                     "Importing random collections", iTaggedMessageBlockId);
      foreach (RandomCollection rand in corSource.RandomCollections)
      {
         if (corDestination.FindCollection(rand.Name) is null)
         {
            // The base collection is found by name among the collections the destination holds at
            // this point, and stays null if there is none.
            var baseDest = rand.BaseCollection is null ? null : corDestination.FindCollection(rand.BaseCollection.Name);
            // The size limit and auto-refresh setting are copied, and the base collection is given
            // as resolved above.
            var randDest = corDestination.AddNewRandomCollection(rand.Name, baseDest, rand.MaxDocumentCount, rand.AutoRefresh);
            randDest.Description = rand.Description;
         }
         
         base.ReportProgress(++iProgressCount);
      }
      
      base.EndProgressReporting();
   }
   catch (Exception ex)
   {
      Globals.Logger?.MayLogTaggedMessageException("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage),
                                                   ex, corDestination.Session.Identifier, string.Empty, iTaggedMessageBlockId);
      throw new PersistenceException("Contents could not be imported from the package file.", ex);
   }
   finally
   {
      // The temporary directory is deleted after success and after failure. Files moved out of it
      // are already in the destination folders.
      Directory.Delete(strTempPath, true);
   }
   
   Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackage), corDestination.Session.Identifier,
                                              string.Empty, iTaggedMessageBlockId);
   // Holds only messages from the context and ontology merges.
   return iMsgs;
}


/// <summary>
/// Creates a new corpus in strDestinationDirectory from a package. The packaged database becomes
/// the new corpus directly, so no name matching takes place. If the package lists specific
/// documents, only those keep their files and every other document is deleted. The corpus is then
/// saved and its lock released, and the returned list is always empty.
/// </summary>
public IReadOnlyList<Message> ImportPackageForNew(string strPackageFilename, string strDestinationDirectory)
{
   int? iTaggedMessageBlockId          = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                                                                    $"strPackageFilename = '{strPackageFilename}', strDestinationDirectory = '{strDestinationDirectory}'");
   List<Message> iMsgs     = new();
   
   string strTempPath      = Directory.CreateTempSubdirectory(km_strTempDirectoryPrefix).FullName;
   Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                                  $"strTempPath = '{strTempPath}'", iTaggedMessageBlockId);
   
   try
   {
      RandomStringGenerator rsg            = new(12);
      string                strTempCorpus  = rsg.GetNewString();
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                                     "Unpacking archive into temp directory", iTaggedMessageBlockId);
      using (FileStream fs = new(strPackageFilename, FileMode.Open, FileAccess.Read))
      {
         using (ZipArchive za = new(fs, ZipArchiveMode.Read))
         {
            za.ExtractToDirectory(strTempPath);
         }
      }
      
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                                     "Moving corpus database", iTaggedMessageBlockId);
      // Creates the destination directory if it does not exist.
      Directory.CreateDirectory(strDestinationDirectory);
      string strDestinationDatabasePath = Path.Combine(strDestinationDirectory, "CorpusDatabase.llc");
      
      // File.Move without the overwrite flag throws if the target exists, so an existing database
      // in the destination is deleted first.
      if (File.Exists(strDestinationDatabasePath))
      {
         File.Delete(strDestinationDatabasePath);
      }
      
      File.Move(Path.Combine(strTempPath, km_strZipEntryDatabase), strDestinationDatabasePath);
      
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                                     "Opening corpus", iTaggedMessageBlockId);
   // The moved database is opened in place as the new corpus, locked for the current operating
   // system user.
   Corpus corDestination = CorpusPersister.LoadCorpus(strDestinationDirectory, Environment.UserName, AccessMode.ReadWrite).Item1;
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                                     "Getting metadata", iTaggedMessageBlockId);
      string strMetadata   = File.ReadAllText(Path.Combine(strTempPath, km_strZipEntryMetadata));

#pragma warning disable IDE0042 // Deconstruct variable declaration
       (int iPackageFormatRevision, IEnumerable<int>? isPackagedDocuments) = ParseMetadata(strMetadata);
#pragma warning restore IDE0042 // Deconstruct variable declaration

       Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                                      $"strMetadata = {strMetadata.Replace(Environment.NewLine, "<NL>")}, iPackageFormatRevision = {iPackageFormatRevision}, " +
                                                      $"isPackagedDocuments = {(isPackagedDocuments is null ? "NULL" : DataConversion.MakeList(isPackagedDocuments.Select( i => i.ToString() )))}", iTaggedMessageBlockId);
      
      if ((iPackageFormatRevision != ks_iPackageFormatRevision_1) && !ks_isPackageFormatRevisionOld.Contains(iPackageFormatRevision))
      {
         Globals.Logger?.MayLogTaggedMessageFailure("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew),
                                                    "Unsupported format revision", string.Empty, $"{nameof(ks_iPackageFormatRevision_Current)} = {ks_iPackageFormatRevision_Current}, "  +
                                                                                                 $"{nameof(ks_isPackageFormatRevisionOld)} = {DataConversion.MakeList(ks_isPackageFormatRevisionOld.Select( i => i.ToString() ))}", iTaggedMessageBlockId);
         throw new PersistenceException($"The packaged metadata uses format revision {iPackageFormatRevision}, which is not supported.");
      }
      
      
      // When the package lists specific ids, a volatile collection holding them is made active, so
      // ActiveDocuments below yields only the packaged documents.
      if (isPackagedDocuments is not null)
      {
         Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                                        "Filtering documents to import", iTaggedMessageBlockId);
      VolatileCollection col = corDestination.AddNewVolatileCollection($"<Importing {strTempCorpus}>");
         col.AddDocuments(corDestination.AllDocuments.Where(doc => isPackagedDocuments.Contains(doc.Id)));
         col.SetActive();
      }
      

      // The set is taken before any deletion, so it fixes which documents keep their files and
      // which are deleted below.
      HashSet<Document>  docsToImport  = corDestination.ActiveDocuments.ToHashSet();
      
      base.StartProgressReporting(docsToImport.Count);
      int  iDocsActiveJustCopied  = 0;
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                                     $"Importing {docsToImport.Count} document files", iTaggedMessageBlockId);
      Globals.Logger?.IncreaseNestingLevel();
      foreach (Document docToImport in docsToImport)
      {
         // Every document comes from this same corpus, so its own folder path resolves here; the
         // result is taken as non-null.
         Folder foDest = corDestination.FindFolder(docToImport.Folder.RelativePath)!;
         
         Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                                        $"Importing files for document {docToImport.Key} to destination directory '{foDest.FullPath}'", iTaggedMessageBlockId);
         // The return value is not needed; the call throws if the folder lies outside the corpus
         // base directory.
         GetPathInsideDirectory(corDestination.BaseDirectory, foDest.FullPath);
         Directory.CreateDirectory(foDest.FullPath);
         
         foreach (DocumentFile docfi in docToImport.Files)
         {
            string strFilenameTemp  = Path.Combine(strTempPath, MakeEntryName(docfi));
            string strFilenameDest  = GetPathInsideDirectory(foDest!.FullPath, Path.Combine(foDest!.FullPath, docfi.Filename));
            
            // Each file moves from its extracted entry into the document folder, overwriting any
            // file of that name.
            File.Move(strFilenameTemp, strFilenameDest, true);
         }
         
         base.ReportProgress(++iDocsActiveJustCopied);
      }
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                                     "Deleting non-active documents from the corpus", iTaggedMessageBlockId);
      // Documents outside the selection are deleted from the corpus. With an ALL package the set
      // holds the whole active set, so only documents outside it are removed.
      foreach (Document doc in corDestination.AllDocuments)
      {
         if (!docsToImport.Contains(doc))
         {
            doc.Delete();
         }
      }
      
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                                     "Saving and releasing the corpus", iTaggedMessageBlockId);
      // Saving comes before releasing the lock, so the corpus is written while this process still
      // holds it.
      corDestination.Persister.SaveCorpus();
      corDestination.Persister.ReleaseLock();
      
      Globals.Logger?.DecreaseNestingLevel();
      base.EndProgressReporting();
   }
   catch (Exception ex)
   {
      Globals.Logger?.MayLogTaggedMessageException("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew),
                                                   ex, string.Empty, string.Empty, iTaggedMessageBlockId);
      throw new PersistenceException("Contents could not be imported from the package file.", ex);
   }
   finally
   {
      Directory.Delete(strTempPath, true);
   }
   
   Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportCorpusPackaging", "CorpusPackager", nameof(ImportPackageForNew), string.Empty,
                                              string.Empty, iTaggedMessageBlockId);
   return iMsgs;
}


/// <summary>
/// Builds the two-line metadata text. Example: revision 1 with an active filter over documents 3, 5
/// and 8 gives "1", a newline, then "3;5;8". Without a filter or collection the second line is
/// "ALL".
/// </summary>
private static string GenerateMetadata(Corpus corSource)
{
   string strMetadata  = ks_iPackageFormatRevision_Current.ToString();
   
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
/// Reverses GenerateMetadata. The text must split into exactly two non-empty lines, or
/// PersistenceException is thrown. "1" newline "ALL" returns (1, null), and "1" newline "3;5;8"
/// returns (1, [3, 5, 8]).
/// </summary>
private static (int, IEnumerable<int>?) ParseMetadata(string strMetadata)
{
   // Empty entries are removed, so the trailing newline that WriteLine adds in ExportPackage does
   // not count as a third line.
   string[] straMetadata = strMetadata.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
   
   if (straMetadata.Length != 2)
   {
      throw new PersistenceException("Incorrect metadata format.");
   }
   
   if (!int.TryParse(straMetadata[0], out var iPackageFormatRevision))
   {
      throw new PersistenceException("Incorrect metadata format: cannot parse package format revision.");
   }
   
   IEnumerable<int>? isPackagedDocuments;
   if (straMetadata[1] == km_strMetadataAllDocuments)
   {
      isPackagedDocuments = null;
   }
   else
   {
      string[] straDocIds = straMetadata[1].Split(km_strMetadataSep);
      try
      {
         // ToList forces every id to parse here, inside the try, so one non-numeric id is reported
         // as a format error.
         isPackagedDocuments = straDocIds.Select(str => int.Parse(str)).ToList();
      }
      catch
      {
         throw new PersistenceException("Incorrect metadata format: cannot parse document list.");
      }
   }
   
   return (iPackageFormatRevision, isPackagedDocuments);
}


/// <summary>
/// Entry name for a document file: the owning document key and the file kind, joined by an
/// underscore. Export and both imports must build it the same way for extraction to find the files.
/// </summary>
private static string MakeEntryName(DocumentFile docfi)
{
   return $"{docfi.OwnerDocument.Key}_{docfi.Kind}";
}


/// <summary>
/// Returns the full form of strPath, or throws when it resolves outside strBaseDirectory. An empty
/// base means the current directory. Example: base "/corp" with "/corp/docs/a.txt" gives relative
/// "docs/a.txt" and returns the full path; "/corp/../x" gives "../x" and throws.
/// </summary>
private static string GetPathInsideDirectory(string strBaseDirectory, string strPath)
{
   string strBaseFull   = Path.GetFullPath(string.IsNullOrEmpty(strBaseDirectory) ? "." : strBaseDirectory);
   string strFull       = Path.GetFullPath(strPath);
   string strRelative   = Path.GetRelativePath(strBaseFull, strFull);
   
   // Both separator forms are tested after "..". A rooted relative result is also rejected, since
   // GetRelativePath returns an absolute path when the two paths share no root, for instance on
   // different drives.
   if ((strRelative == "..") || strRelative.StartsWith(".." + Path.DirectorySeparatorChar) ||
       strRelative.StartsWith(".." + Path.AltDirectorySeparatorChar) || Path.IsPathRooted(strRelative))
   {
      throw new PersistenceException($"The path '{strPath}' lies outside the directory '{strBaseDirectory}'.");
   }
   
   return strFull;
}


/// <summary>
/// Finds or creates the folder at the given path, then copies the template folder description onto
/// that final folder only. Intermediate folders created on the way get no description.
/// </summary>
private static Folder FindOrCreateFolderWithRelativePath(Corpus cor, Folder foTemplate, string strRelativePath)
{
   Folder fo = FindOrCreateFolderWithRelativePathImpl(cor, strRelativePath);
   fo.Description = foTemplate.Description;
   return fo;
}

/// <summary>
/// Walks up the path with GetDirectoryName until FindFolder resolves an ancestor, then creates the
/// missing folders on the way back down. Example: for "A/B/C" with only "A" present, "B" is created
/// under "A", then "C" under "B".
/// </summary>
private static Folder FindOrCreateFolderWithRelativePathImpl(Corpus cor, string strRelativePath)
{
   Folder? fo = cor.FindFolder(strRelativePath);
   if (fo is null)
   {
      Folder? foDestParentDestination = FindOrCreateFolderWithRelativePathImpl(cor, Path.GetDirectoryName(strRelativePath)!);
      fo = cor.AddNewFolder(Path.GetFileName(strRelativePath), foDestParentDestination);
   }
   return fo;
}


private static Folder FindOrLoadFolder(Corpus cor, Folder foTemplate)
{
   if (foTemplate is null)
   {
      return cor.RootFolder;
   }
   
   Folder? fo = cor.FindFolder(foTemplate.RelativePath);
   if (fo is null)
   {
      Folder? foDestParentDestination = FindOrLoadFolder(cor, foTemplate.ParentFolder!);
      fo = cor.LoadFolder(foTemplate.Id, foTemplate.Name, foDestParentDestination);
      fo.Description = foTemplate.Description;
   }
   return fo;
}


/// <summary>
/// Returns the destination topic with the template's full name, creating it, and recursively any
/// missing ancestors, when absent. A null template means no parent and yields null, which places
/// the new topic at the top level.
/// </summary>
private static Topic? FindOrCreateTopic(Corpus cor, Topic toTemplate)
{
   if (toTemplate is null)
   {
      return null;
   }
   
   Topic? to = cor.FindTopic(toTemplate.FullName);
   if (to is null)
   {
      Topic?  toDestParentDestination  = FindOrCreateTopic(cor, toTemplate.ParentTopic!);
      to = cor.AddNewTopic(toTemplate.Name, toDestParentDestination);
      to.Description = toTemplate.Description;
   }
   return to;
}

private static Topic? FindOrLoadTopic(Corpus cor, Topic toTemplate)
{
   if (toTemplate is null)
   {
      return null;
   }
   
   Topic? to = cor.FindTopic(toTemplate.FullName);
   if (to is null)
   {
      Topic?  toDestParentDestination  = FindOrLoadTopic(cor, toTemplate.ParentTopic!);
      to = cor.LoadTopic(toTemplate.Id, toTemplate.Name, toDestParentDestination);
      to.Description = toTemplate.Description;
   }
   return to;
}


/// <summary>
/// Adds each source item that the destination lacks by name, with its description. Existing
/// destination items are left as they are.
/// </summary>
private static void ImportAddNewOptionItems(OptionList oplSource, OptionList oplDestination)
{
   foreach (OptionItem opi in oplSource.Items)
   {
      if (oplDestination.FindItem(opi.Name) is null)
      {
         oplDestination.AddNewItem(opi.Name).Description = opi.Description;
      }
   }
}


private static void ImportLoadOptionItems(OptionList oplSource, OptionList oplDestination)
{
   oplDestination.DeleteAllItems();
   
   foreach (OptionItem opi in oplSource.Items)
   {
      oplDestination.LoadItem(opi.Id, opi.Name).Description = opi.Description;
   }
}


/// <summary>
/// Rebuilds the parts of cfcSource under cfcDestination, in order, after copying the boolean
/// operator that joins them. Plain values are copied as they are. Option, folder, label, topic and
/// author test values are resolved in the destination corpus by name, full name or relative path,
/// and become null when not found. Nested compound criteria recurse. An unknown criterion type
/// throws, and ImportPackage reports that as a PersistenceException.
/// </summary>
private static void ImportAddNewFilterCriteria(CompoundFilterCriterion cfcSource, CompoundFilterCriterion cfcDestination)
{
   cfcDestination.PartBoolOperator = cfcSource.PartBoolOperator;
   
   foreach (FilterCriterion fic in cfcSource.Parts)
   {
      FilterCriterion ficDest;
      
      switch (fic)
      {
      case BooleanFilterCriterion bfc:
         ficDest = new BooleanFilterCriterion(cfcDestination, bfc.Property, bfc.Operator, bfc.TestValue);
         break;
      
      case IntegerFilterCriterion ifc:
         ficDest = new IntegerFilterCriterion(cfcDestination, ifc.Property, ifc.Operator, ifc.TestValue);
         break;
      
      case DateTimeFilterCriterion dfc:
         ficDest = new DateTimeFilterCriterion(cfcDestination, dfc.Property, dfc.Operator, dfc.TestValue);
         break;
      
      case EnumFilterCriterion enfc:
         ficDest = new EnumFilterCriterion(cfcDestination, enfc.Property, enfc.Operator, enfc.TestValue);
         break;
      
      case FileFilterCriterion ffc:
         ficDest = new FileFilterCriterion(cfcDestination, ffc.Property, ffc.Operator);
         break;
      
      case TextFilterCriterion tfc:
         ficDest = new TextFilterCriterion(cfcDestination, tfc.Property, tfc.Operator, tfc.TestValue)
         {
            CaseSensitive     = tfc.CaseSensitive,
            WholeWord         = tfc.WholeWord,
            IgnoreDiacritics  = tfc.IgnoreDiacritics,
         };
         break;
      
      case OptionFilterCriterion ofc:
      {
         OptionItem? opi = null;
         if (ofc.TestValue is not null)
         {
            // The option list and item are both found by name in the destination corpus, so the
            // rebuilt criterion refers to destination items.
            OptionList? opl = cfcDestination.OwnerFilter.OwnerCorpus.FindOptionList(ofc.TestValue.OwnerOptionList.Name);
            if (opl is not null)
            {
               opi = opl.FindItem(ofc.TestValue.Name);
            }
         }
         ficDest = new OptionFilterCriterion(cfcDestination, ofc.Property, ofc.Operator, opi); // Note that this could create some problems, when #TestValue is null and fic is meant to test emptiness.
         break;
      }
      
      case ReferenceFilterCriterion<Folder> rfc:
         var foTest  = cfcDestination.OwnerFilter.OwnerCorpus.FindFolder(rfc.TestValue?.RelativePath);
         ficDest = new ReferenceFilterCriterion<Folder>(cfcDestination, rfc.Property, rfc.Operator, foTest);
         break;
      
      case ReferenceFilterCriterion<Label> rfc:
         var labTest  = cfcDestination.OwnerFilter.OwnerCorpus.FindLabel(rfc.TestValue?.Name);
         ficDest = new ReferenceFilterCriterion<Label>(cfcDestination, rfc.Property, rfc.Operator, labTest);
         break;
      
      case ReferenceFilterCriterion<Topic> rfc:
         var toTest  = cfcDestination.OwnerFilter.OwnerCorpus.FindTopic(rfc.TestValue?.FullName);
         ficDest = new ReferenceFilterCriterion<Topic>(cfcDestination, rfc.Property, rfc.Operator, toTest);
         break;
      
      case ReferenceFilterCriterion<Author> rfc:
         var auTest  = cfcDestination.OwnerFilter.OwnerCorpus.FindAuthor(rfc.TestValue?.FullName);
         ficDest = new ReferenceFilterCriterion<Author>(cfcDestination, rfc.Property, rfc.Operator, auTest);
         break;
      
      case DocumentReferenceFilterCriterion drfc:
         // Document reference and collection criteria keep their source test values unchanged.
         ficDest = new DocumentReferenceFilterCriterion(cfcDestination, drfc.Operator, drfc.TestValue);
         break;
      
      case CollectionFilterCriterion colfc:
         ficDest = new CollectionFilterCriterion(cfcDestination, colfc.Operator, colfc.TestValue);
         break;
      
      case CompoundFilterCriterion filc:
         // The nested compound gets the same owning filter and this destination compound as its
         // parent, and is then filled recursively.
         CompoundFilterCriterion filcDest = new(cfcDestination.OwnerFilter, cfcDestination, filc.PartBoolOperator);
         ImportAddNewFilterCriteria(filc, filcDest);
         ficDest = filcDest;
         break;
      
      default:
         throw new InvalidOperationException($"Unknown type of filter criterion: '{fic.GetType().Name}'.");
      }
      
      // Negation is copied for every kind of criterion, compound ones included.
      ficDest.IsNegated = fic.IsNegated;
      
      // Each case except the compound one builds a criterion of the same type as its source, so
      // when the destination is a SimpleFilterCriterion, the cast of the source to that type
      // holds.
      if (ficDest is SimpleFilterCriterion sfcDest)
      {
         sfcDest.CollectivePropertyApplicationMode = ((SimpleFilterCriterion)fic).CollectivePropertyApplicationMode;
      }
      
      // Parts are appended in source order, which keeps the sequence of the original criteria.
      cfcDestination.Parts.Add(ficDest);
   }
}
}
}
