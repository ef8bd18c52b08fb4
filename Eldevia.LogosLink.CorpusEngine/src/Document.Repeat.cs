/*
 * Models one corpus document: validated metadata, its membership in labels, topics and authors,
 * references to and from other documents, and up to six files (text, source, context, ontology,
 * argumentation model, agency model) that sit in the document's folder. The file slots are plain
 * properties. The Assign methods fill them after checking the name, kind and ownership of the
 * file, and the Create methods build a dataset, save it under a name derived from Key, then assign
 * it. Datasets are not cached: each Get call loads a fresh copy from disk and each Set call writes
 * it back, so every Propagate method loads, merges and saves one file at a time. Several write
 * paths first call Owner.Session.EnsureWriteAccess, which throws when the session may not write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
#pragma warning disable CA1416

namespace Eldevia.LogosLink.CorpusEngine
{
    /// <summary>
    /// Identity (Owner, Id, Key) and deletion come from CorpusElement. The explicit interface
    /// members at the end serve each provider interface by loading from the same file slots the
    /// public Get methods use.
    /// </summary>
    public class Document: CorpusElement, IContainsText, IContextProvider, IDatasetProvider, IOntologyProvider, IArgumentationModelProvider, IAgencyModelProvider
    {
        /// <summary>
        /// A reference is owned by the document it starts from. AddNewDocumentReference and
        /// LoadDocumentReference also add it to the target's incoming collection, so each reference
        /// lives in two collections at once.
        /// </summary>
        public CorpusElementCollection<DocumentReference> AllOutgoingDocumentReferences { get; } = new();
        public CorpusElementCollection<DocumentReference> AllIncomingDocumentReferences { get; } = new();
        private string m_strTitle;
        private OptionItem m_opiKind;
        private DateTime m_dtInclusionDate;
        private FuzzyDateTime m_fdtPublicationDate;
        private Language m_lang;
        private string m_strDescription;
        private string m_strSourceId;              // E.g., Harvard or IEEE
        private string m_strSourceDetails;
        private string m_strSourceURL;
        private string m_strSourceDOI;
        private Folder m_fo;
        /// <summary>
        /// Assigning through the properties runs their validation. A title that is empty or longer
        /// than 128 characters throws here, and Folder must be one of Owner.AllFolders.
        /// InclusionDate is taken in UTC at construction. Kind and Language are not set, so they
        /// keep their default values until a caller assigns them.
        /// </summary>
        internal Document(Corpus corOwner, int iId, string strTitle, Folder fo)
            : base(corOwner, iId)
        {
            Title = strTitle;
            Description = string.Empty;
            InclusionDate = DateTime.UtcNow;
            PublicationDate = FuzzyDateTime.Empty;
            SourceId = string.Empty;
            SourceDetails = string.Empty;
            SourceURL = string.Empty;
            SourceDOI = string.Empty;
            Folder = fo;
        }
        /// <summary>
        /// TextChanged is raised by the Content setter and by AssignTextFile. LanguageChanged is
        /// raised by the Language setter and also by AssignTextFile, because a new text file can
        /// change what automatic language detection would return.
        /// </summary>
        public event EventHandler TextContentChanged;
        public event EventHandler TextReadOnlyChanged;
        public event EventHandler TextChanged;
        public event EventHandler LanguageChanged;
        public string Title
        {
            get => m_strTitle;
            set
            {
                // Titles must be 1 to 128 characters long. The automatic title methods below cut
                // longer candidates to 128 characters so that this check passes.
                PropertyValidator.ValidatePropertyString(nameof(Title), value, 1, 128);
                m_strTitle = value;
            }
        }
        public OptionItem Kind
        {
            get => m_opiKind;
            set
            {
                // The value is checked against the corpus's DocumentKindsOptionList. MatchesText
                // tests Kind for null before reading its name.
                Validation.ValidatePropertyOptionItem(nameof(Kind), value, true, Owner.DocumentKindsOptionList);
                m_opiKind = value;
            }
        }
        public DateTime InclusionDate
        {
            get => m_dtInclusionDate;
            set => m_dtInclusionDate = value;
        }
        public FuzzyDateTime PublicationDate
        {
            get => m_fdtPublicationDate;
            set => m_fdtPublicationDate = value;
        }
        public Language Language
        {
            get => m_lang;
            set
            {
                // LanguageChanged fires on every successful assignment, including one that stores
                // the value it already had.
                PropertyValidator.ValidatePropertyEnum(nameof(Language), value, true);
                m_lang = value;
                LanguageChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public string Description
        {
            get => m_strDescription;
            set
            {
                // The minimum length of 0 allows the empty string that the constructor assigns.
                PropertyValidator.ValidatePropertyString(nameof(Description), value, 0, 4000);
                m_strDescription = value;
            }
        }
        public string SourceId
        {
            get => m_strSourceId;
            set
            {
                // SourceId, SourceURL and SourceDOI accept 0 to 1024 characters. SourceDetails and
                // Description accept up to 4000.
                PropertyValidator.ValidatePropertyString(nameof(SourceId), value, 0, 1024);
                m_strSourceId = value;
            }
        }
        public string SourceDetails
        {
            get => m_strSourceDetails;
            set
            {
                PropertyValidator.ValidatePropertyString(nameof(SourceDetails), value, 0, 4000);
                m_strSourceDetails = value;
            }
        }
        public string SourceURL
        {
            get => m_strSourceURL;
            set
            {
                PropertyValidator.ValidatePropertyString(nameof(SourceURL), value, 0, 1024);
                m_strSourceURL = value;
            }
        }
        public string SourceDOI
        {
            get => m_strSourceDOI;
            set
            {
                PropertyValidator.ValidatePropertyString(nameof(SourceDOI), value, 0, 1024);
                m_strSourceDOI = value;
            }
        }
        public bool Discard { get; set; }
        public string LabelList
        {
            get
            {
                // The names are joined with ", ". MatchesText searches this joined string, so a
                // term such as "a, b" can match across two label names.
                IEnumerable<string> ie = AllLabels.Select(la => la.Name);
                return DataConversion.MakeList(ie, ", ");
            }
        }
        public string TopicList
        {
            get
            {
                IEnumerable<string> ie = AllTopics.Select(to => to.Name);
                return DataConversion.MakeList(ie, ", ");
            }
        }
        public string AuthorList
        {
            get
            {
                // Authors are shown by VisibleName rather than Name, unlike labels and topics.
                IEnumerable<string> ie = AllAuthors.Select(au => au.VisibleName);
                return DataConversion.MakeList(ie, ", ", false);
            }
        }
        public string Content
        {
            // Returns null when no text file is assigned, because TextContent is then null.
            get => TextContent?.Text;
            set
            {
                // The steps run in this order: validate the value, check write access, require a
                // text file. Only then is the file touched, so a failed check leaves the disk
                // unchanged.
                PropertyValidator.ValidatePropertyString(nameof(Content), value);
                Owner.Session.EnsureWriteAccess("Writing content");
                EnsureTextFileExists();
                try
                {
                    // Text is normalised before it is written. The getter normalises again on
                    // read, so the text that callers see is always in normalised form.
                    string str = LanguageUtils.NormaliseText(value);
                    File.WriteAllText(TextFile.FullPath, str);
                }
                catch (Exception excpt)
                {
                    // Any IO failure is rewrapped as a SemanticsException. TextChanged is then not
                    // raised, because the throw skips the line below.
                    throw new SemanticsException("The content could not be written.", excpt);
                }
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public TextContent TextContent
        {
            // A new TextContent is built on every access by reading and normalising the whole
            // file. That cost is why MatchesText does not search the text.
            get
            {
                if (TextFile is null) return null;
                string str;
                try
                {
                    str = File.ReadAllText(TextFile.FullPath);
                    str = LanguageUtils.NormaliseText(str);
                }
                catch (Exception excpt)
                {
                    throw new SemanticsException("The content could not be read.", excpt);
                }
                // The read-only flag follows the session's current write access at the moment of
                // the call, not a stored setting.
                bool bReadOnly = !Owner.Session.IsWriteAccess();
                return new TextContent(str, Language, bReadOnly, true);
            }
        }
        public override CorpusElementKind ElementKind => CorpusElementKind.Document;
        public override string TypePrefix => "DO";
        public override string SimpleText => Title;
        public Folder Folder
        {
            get => m_fo;
            // Only the constructor and Move assign this, and both go through the AllFolders
            // validation.
            private set
            {
                Validation.ValidatePropertyItem(nameof(Folder), value, false, Owner.AllFolders);
                m_fo = value;
            }
        }
        /// <summary>
        /// Membership is stored on the Label side, in its AllDocuments collection. This property
        /// therefore scans every label of the corpus and builds a new collection on each call.
        /// </summary>
        public CorpusElementCollection<Label> AllLabels => new(Owner.AllLabels.Where(la => la.AllDocuments.Contains(this)));
        public CorpusElementCollection<Label> ActiveLabels
        {
            get
            {
                // When a filter or collection is active, a label stays in the result if any of its
                // documents is active, not only this one. Otherwise every label of this document
                // is returned.
                if (Owner.IsFilterOrCollectionActive)
                    return new CorpusElementCollection<Label>(AllLabels.Where(la => la.AllDocuments.Any(doc => Owner.ActiveDocuments.Contains(doc))));
                else
                    return AllLabels;
            }
        }
        public CorpusElementCollection<Topic> AllTopics => new(Owner.AllTopics.Where(to => to.AllDocuments.Contains(this)));
        public CorpusElementCollection<Topic> ActiveTopics
        {
            get
            {
                // Uses the same rule as ActiveLabels: a topic of this document is kept if at least
                // one of the topic's documents is in Owner.ActiveDocuments.
                if (Owner.IsFilterOrCollectionActive)
                    return new CorpusElementCollection<Topic>(AllTopics.Where(to => to.AllDocuments.Any(doc => Owner.ActiveDocuments.Contains(doc))));
                else
                    return AllTopics;
            }
        }
        public CorpusElementCollection<Author> AllAuthors => new(Owner.AllAuthors.Where(au => au.AllDocuments.Contains(this)));
        public CorpusElementCollection<Author> ActiveAuthors
        {
            get
            {
                // Uses the same rule as ActiveLabels, applied to the authors linked to this
                // document.
                if (Owner.IsFilterOrCollectionActive)
                    return new CorpusElementCollection<Author>(AllAuthors.Where(au => au.AllDocuments.Any(doc => Owner.ActiveDocuments.Contains(doc))));
                else
                    return AllAuthors;
            }
        }
        /// <summary>
        /// The setters are internal, so a loader can fill the slots directly without the name, kind
        /// and ownership checks that the Assign methods run. A null slot means no file of that
        /// kind.
        /// </summary>
        public DocumentFile TextFile { get; internal set; }
        public DocumentFile SourceFile { get; internal set; }
        public DocumentFile ContextFile { get; internal set; }
        public DocumentFile OntologyFile { get; internal set; }
        public DocumentFile ArgumentationModelFile { get; internal set; }
        public DocumentFile AgencyModelFile { get; internal set; }
        /// <summary>
        /// Yields only the dataset slots that are filled, in the order context, ontology,
        /// argumentation model, agency model.
        /// </summary>
        public IEnumerable<DocumentFile> ModelFiles
        {
            get
            {
                if (ContextFile is not null) yield return ContextFile;
                if (OntologyFile is not null) yield return OntologyFile;
                if (ArgumentationModelFile is not null) yield return ArgumentationModelFile;
                if (AgencyModelFile is not null) yield return AgencyModelFile;
            }
        }
        /// <summary>
        /// The order matters to callers. GetAutoSourceIdFromFile takes the first match in this
        /// order, and GenerateFilename falls back to the last element.
        /// </summary>
        public IEnumerable<DocumentFile> Files
        {
            get
            {
                if (TextFile is not null) yield return TextFile;
                if (SourceFile is not null) yield return SourceFile;
                if (ContextFile is not null) yield return ContextFile;
                if (OntologyFile is not null) yield return OntologyFile;
                if (ArgumentationModelFile is not null) yield return ArgumentationModelFile;
                if (AgencyModelFile is not null) yield return AgencyModelFile;
            }
        }
        /// <summary>
        /// Gives SourceFileKind.None when there is no source file, because GetSourceFileKind maps a
        /// null name to None.
        /// </summary>
        public SourceFileKind SourceFileKind => GetSourceFileKind(SourceFile?.Filename);
        public CorpusElementCollection<DocumentReference> AllDocumentReferences
            => new() { AllOutgoingDocumentReferences, AllIncomingDocumentReferences };
        public CorpusElementCollection<DocumentReference> ActiveOutgoingDocumentReferences
            => Owner.IsFilterOrCollectionActive ?
                new(AllOutgoingDocumentReferences.Where(dref => Owner.ActiveDocuments.Contains(dref.TargetDocument))) :
                AllOutgoingDocumentReferences;
        public CorpusElementCollection<DocumentReference> ActiveIncomingDocumentReferences
            => Owner.IsFilterOrCollectionActive ?
                new(AllIncomingDocumentReferences.Where(dref => Owner.ActiveDocuments.Contains(dref.OwnerDocument))) :
                AllIncomingDocumentReferences;
        public CorpusElementCollection<DocumentReference> ActiveDocumentReferences
            => new() { ActiveOutgoingDocumentReferences, ActiveIncomingDocumentReferences };
        /// <summary>
        /// The base match is tried first, and the title is always searched. All other fields are
        /// searched only when bIncludeAllProperties is set. Every comparison is case-insensitive,
        /// and the first hit returns true.
        /// </summary>
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            if (base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)) return true;
            if (Title.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            // Kind is optional, so it is only searched when it is set.
            if (bIncludeAllProperties && (Kind is not null) && Kind.Name.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            if (bIncludeAllProperties && LabelList.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            if (bIncludeAllProperties && TopicList.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            if (bIncludeAllProperties && AuthorList.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            if (bIncludeAllProperties && SourceId.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            if (bIncludeAllProperties && SourceDetails.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            if (bIncludeAllProperties && SourceDOI.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            if (bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase)) return true;
            // Don't search in the text, it may be very big!
            return false;
        }
        //
        // Document transactions...
        public void Move(Folder foDestination, bool bMoveFiles)
        {
            // The destination must belong to this corpus. A move to the current folder returns at
            // once, before any write access check and without touching files.
            Validation.ValidatePropertyItem(nameof(foDestination), foDestination, false, Owner.AllFolders);
            if (Folder == foDestination) return;
            if (bMoveFiles) Owner.Session.EnsureWriteAccess("Moving files");
            if (bMoveFiles)
            {
                string strDestinationFolderName = foDestination.FullPath;
                // Only files that exist on disk are moved. Slots whose file is missing are skipped
                // here but still follow the document to the new folder.
                IEnumerable<DocumentFile> ieDocumentFiles = Files.Where(docfi => docfi.FileInfo.Exists);
                foreach (DocumentFile docfi in ieDocumentFiles)
                {
                    // Each file keeps its name in the destination folder. File.Move throws if a
                    // file of that name already exists there.
                    string strDestinationFilename = Path.Combine(strDestinationFolderName, docfi.Filename);
                    try
                    {
                        File.Move(docfi.FullPath, strDestinationFilename);
                    }
                    catch (Exception excpt)
                    {
                        // If one move fails, files moved earlier stay in the destination and
                        // Folder still points to the old folder, because the bookkeeping below
                        // runs only after the loop finishes.
                        throw new FileSystemException($"Could not move file '{docfi.FullPath}' to '{strDestinationFolderName}'.", excpt);
                    }
                }
            }
            // The document is removed from the old folder's list before the Folder setter
            // validates and switches, then it is added to the new folder's list.
            Folder.AllDocuments.Remove(this);
            Folder = foDestination;
            Folder.AllDocuments.Add(this);
        }
        public void Delete(bool bDeleteFiles)
        {
            if (bDeleteFiles) Owner.Session.EnsureWriteAccess("Deleting files");
            if (bDeleteFiles)
            {
                try
                {
                    // FileInfo.Delete does not throw for a missing file. If any deletion throws,
                    // the exception stops the method before the element itself is deleted.
                    Files.ForEach(docfi => docfi.FileInfo.Delete());
                }
                catch (Exception excpt)
                {
                    throw new FileSystemException($"Could not delete files for document {Key}.", excpt);
                }
            }
            Delete();
        }
        public DocumentFile AssignFile(string strFilename)
        {
            // The first name test that matches decides the slot. A name that matches none of them
            // throws ArgumentException.
            if (Corpus.IsTextFileName(strFilename)) return AssignTextFile(strFilename);
            if (Corpus.IsSourceFileName(strFilename)) return AssignSourceFile(strFilename);
            if (Corpus.IsContextFileName(strFilename)) return AssignContextFile(strFilename);
            if (Corpus.IsOntologyFileName(strFilename)) return AssignOntologyFile(strFilename);
            if (Corpus.IsArgumentationModelFileName(strFilename)) return AssignArgumentationModelFile(strFilename);
            if (Corpus.IsAgencyModelFileName(strFilename)) return AssignAgencyModelFile(strFilename);
            throw new ArgumentException($"The provided filename '{strFilename}' is not recognised as of any type.");
        }
        public void UnAssignFile(string strFilename)
        {
            // Names are compared case-insensitively. Only the first slot whose name matches is
            // cleared, and the file on disk is left in place.
            if (TextFile?.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase) ?? false) { UnAssignTextFile(); return; }
            if (SourceFile?.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase) ?? false) { UnAssignSourceFile(); return; }
            if (ContextFile?.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase) ?? false) { UnAssignContextFile(); return; }
            if (OntologyFile?.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase) ?? false) { UnAssignOntologyFile(); return; }
            if (ArgumentationModelFile?.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase) ?? false) { UnAssignArgumentationModelFile(); return; }
            if (AgencyModelFile?.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase) ?? false) { UnAssignAgencyModelFile(); return; }
            throw new ArgumentException($"The provided filename '{strFilename}' is not assigned to this document.");
        }
        public DocumentFile AssignTextFile(string strFilename)
        {
            EnsureFilenameWithoutFolder(strFilename);
            EnsureFileOfKind(strFilename, DocumentFileKind.Text);
            // Ownership is checked by the full path inside the current folder. The check passes
            // when the file is already assigned to this same document, which NormaliseTextFile
            // depends on.
            EnsureFileNotAssignedToAnother(Path.Combine(Folder.FullPath, strFilename));
            // Assigning a text file also normalises its contents!
            string strFullTextPath = Path.Combine(Folder.FullPath, strFilename);
            // A missing file is still assigned without an error. Only an existing file is read,
            // normalised and written back in place.
            if (File.Exists(strFullTextPath))
            {
                try
                {
                    string strText = File.ReadAllText(strFullTextPath);
                    strText = LanguageUtils.NormaliseText(strText);
                    File.WriteAllText(strFullTextPath, strText);
                }
                catch (Exception excpt)
                {
                    throw new FileSystemException($"Could not normalise text in file '{strFullTextPath}'.", excpt);
                }
            }
            // The slot is replaced only after normalisation has succeeded. A failure inside the
            // try leaves the previous TextFile assigned.
            TextFile = new DocumentFile(this, DocumentFileKind.Text, strFilename);
            TextChanged?.Invoke(this, EventArgs.Empty);
            LanguageChanged?.Invoke(this, EventArgs.Empty);
            return TextFile;
        }
        public void UnAssignTextFile()
        {
            // Only the slot is cleared. No events are raised and the file stays on disk.
            TextFile = null;
        }
        public DocumentFile AssignSourceFile(string strFilename)
        {
            // Uses the same three checks as AssignTextFile (no directory part, right kind for the
            // slot, not owned by another document), but leaves the file content as it is.
            EnsureFilenameWithoutFolder(strFilename);
            EnsureFileOfKind(strFilename, DocumentFileKind.Source);
            EnsureFileNotAssignedToAnother(Path.Combine(Folder.FullPath, strFilename));
            SourceFile = new DocumentFile(this, DocumentFileKind.Source, strFilename);
            return SourceFile;
        }
        public void UnAssignSourceFile()
        {
            SourceFile = null;
        }
        public DocumentFile AssignContextFile(string strFilename)
        {
            EnsureFilenameWithoutFolder(strFilename);
            EnsureFileOfKind(strFilename, DocumentFileKind.Context);
            EnsureFileNotAssignedToAnother(Path.Combine(Folder.FullPath, strFilename));
            ContextFile = new DocumentFile(this, DocumentFileKind.Context, strFilename);
            return ContextFile;
        }
        public void UnAssignContextFile()
        {
            ContextFile = null;
        }
        public DocumentFile AssignOntologyFile(string strFilename)
        {
            EnsureFilenameWithoutFolder(strFilename);
            EnsureFileOfKind(strFilename, DocumentFileKind.Ontology);
            EnsureFileNotAssignedToAnother(Path.Combine(Folder.FullPath, strFilename));
            OntologyFile = new DocumentFile(this, DocumentFileKind.Ontology, strFilename);
            return OntologyFile;
        }
        public void UnAssignOntologyFile()
        {
            OntologyFile = null;
        }
        public DocumentFile AssignArgumentationModelFile(string strFilename)
        {
            EnsureFilenameWithoutFolder(strFilename);
            EnsureFileOfKind(strFilename, DocumentFileKind.ArgumentationModel);
            EnsureFileNotAssignedToAnother(Path.Combine(Folder.FullPath, strFilename));
            ArgumentationModelFile = new DocumentFile(this, DocumentFileKind.ArgumentationModel, strFilename);
            return ArgumentationModelFile;
        }
        public void UnAssignArgumentationModelFile()
        {
            ArgumentationModelFile = null;
        }
        public DocumentFile AssignAgencyModelFile(string strFilename)
        {
            EnsureFilenameWithoutFolder(strFilename);
            EnsureFileOfKind(strFilename, DocumentFileKind.AgencyModel);
            EnsureFileNotAssignedToAnother(Path.Combine(Folder.FullPath, strFilename));
            AgencyModelFile = new DocumentFile(this, DocumentFileKind.AgencyModel, strFilename);
            return AgencyModelFile;
        }
        public void UnAssignAgencyModelFile()
        {
            AgencyModelFile = null;
        }
        public void SetAutoLanguage()
        {
            // Replaces Language with the detected value, which raises LanguageChanged through the
            // setter.
            Language = GetAutoLanguageFromTextFile();
        }
        public Language GetAutoLanguageFromTextFile()
        {
            EnsureTextFileExists();
            // An empty text returns Language.not_set without running detection. Content reads the
            // whole file to make this test.
            if (Content == string.Empty) return Language.not_set;
            Language lang = GetAutoLanguageFromFile(TextFile.FullPath);
            return lang;
        }
        public static Language GetAutoLanguageFromFile(string strFilename)
        {
            // Detection gives a supported-language string, which is then mapped to the Language
            // enum.
            string? strSupportedLanguage = LanguageUtils.LanguageProfileUtils.DetermineLanguageFromFile(strFilename).Language;
            Language lang = LanguageUtils.SupportedLanguageToLanguage(strSupportedLanguage);
            return lang;
        }
        public void SetAutoTitleFromFile()
        {
            // GetAutoTitleFromFile can return null, so it is turned into an empty string. An empty
            // result leaves the current Title unchanged.
            string? strTitle = GetAutoTitleFromFile() ?? string.Empty;
            if (strTitle != string.Empty)
            {
                // Cuts the title to its first 128 characters, which the Title setter accepts. For
                // example, a 200-character candidate keeps only its first 128 characters.
                if (strTitle.Length > 128) strTitle = strTitle.Substring(0, 128);
                Title = strTitle;
            }
        }
        public void SetAutoTitleFromTextFile(int? iqLineNumber = null)
        {
            // A given line number selects that line, counted from 1. Without one, the heuristic on
            // the first lines of the text file is used.
            string strTitle = GetAutoTitleFromTextFile(iqLineNumber);
            if (strTitle != string.Empty)
            {
                if (strTitle.Length > 128) strTitle = strTitle.Substring(0, 128);
                Title = strTitle;
            }
        }
        public void SetAutoTitleFromSourceFile()
        {
            string strTitle = GetAutoTitleFromSourceFile();
            if (strTitle != string.Empty)
            {
                if (strTitle.Length > 128) strTitle = strTitle.Substring(0, 128);
                Title = strTitle;
            }
        }
        public string GetAutoTitleFromFile()
        {
            string? strTitle;
            // The source file is tried before the text file. Both static title paths fall back to
            // the file name, so a text file is mostly consulted when there is no source file. Null
            // means neither slot is filled.
            if (SourceFile is not null)
            {
                strTitle = GetAutoTitleFromSourceFile();
                if (strTitle != string.Empty) return strTitle;
            }
            if (TextFile is not null)
            {
                strTitle = GetAutoTitleFromTextFile();
                if (strTitle != string.Empty) return strTitle;
            }
            return null;
        }
        public string GetAutoTitleFromTextFile(int? iqLineNumber = null)
        {
            EnsureTextFileExists();
            string strTitle;
            // The static overloads are chosen by argument count. A line number picks the one that
            // reads a single line, and otherwise the kind-dispatching GetAutoTitleFromFile is
            // called.
            if (iqLineNumber.HasValue) strTitle = GetAutoTitleFromTextFile(TextFile.FullPath, iqLineNumber.Value);
            else strTitle = GetAutoTitleFromFile(TextFile.FullPath);
            return strTitle;
        }
        public string GetAutoTitleFromSourceFile()
        {
            EnsureSourceFileExists();
            // Throws InvalidOperationException before any IO when no source file is assigned.
            string strTitle = GetAutoTitleFromFile(SourceFile.FullPath);
            return strTitle;
        }
        public static string GetAutoTitleFromTextFile(string strFilename, int iLineNumber)
        {
            // The name check happens outside the try, so this ArgumentException reaches the caller
            // unwrapped.
            if (!Corpus.IsTextFileName(strFilename))
                throw new ArgumentException($"File '{strFilename}' is not a text file.");
            try
            {
                string strTitle = File.ReadAllLines(strFilename)[iLineNumber - 1];
                if (strTitle.Length > 128) strTitle = strTitle.Substring(0, 128);
                return strTitle;
            }
            catch (Exception excpt)
            {
                throw new SemanticsException("A title could not be obtained.", excpt);
            }
        }
        public static string GetAutoTitleFromFile(string strFilename)
        {
            // Text names are tried before source names. A name that is neither throws
            // ArgumentException.
            if (Corpus.IsTextFileName(strFilename))
                return GetAutoTitleFromFile_Text(strFilename);
            else if (Corpus.IsSourceFileName(strFilename))
                return GetAutoTitleFromFile_Source(strFilename);
            else
                throw new ArgumentException($"File '{strFilename}' is of an unsupported type.");
        }
        private static string GetAutoTitleFromFile_Text(string strFilename)
        {
            // Note. This method will only work for files imported from text file sources.
            // There are countless examples of word documents, PDF files, ... without adequate meta-data to do the job...
            try
            {
                string[] straText = File.ReadAllLines(strFilename);
                // Only the first ten lines are examined. Empty lines are skipped but still count
                // toward the ten.
                for (int i = 0; i < Math.Min(10, straText.Length); i++)
                {
                    string strLine = straText[i];
                    if (strLine.Length == 0) continue;
                    int iLetters = strLine.Count(c => char.IsLetter(c));
                    int iNumbers = strLine.Count(c => char.IsNumber(c));
                    int iPunctuation = strLine.Count(c => char.IsPunctuation(c));
                    int iWhitespace = strLine.Count(c => char.IsWhiteSpace(c));
                    // Each ratio is a character count divided by the line length. For
                    // "Introduction to Logic" (21 characters) that gives 19 letters and 2 spaces:
                    // letters about 0.905, whitespace about 0.095, numbers and punctuation 0.
                    double dLettersRatio = (double)iLetters / (double)strLine.Length;
                    double dNumbersRatio = (double)iNumbers / (double)strLine.Length;
                    double dPunctuationRatio = (double)iPunctuation / (double)strLine.Length;
                    double dWhitespaceRatio = (double)iWhitespace / (double)strLine.Length;
                    // A line is taken as a title when it has at most 128 characters, at least half
                    // of them letters, at most 20% digits, at most 10% punctuation and at most 25%
                    // whitespace. "Introduction to Logic" passes. "1.2.3" fails, because its digit
                    // ratio is 0.6 and its letter ratio is 0.
                    if (strLine.Length <= 128 &&
                        0.5 <= dLettersRatio && dLettersRatio <= 1.0 &&
                        0.0 <= dNumbersRatio && dNumbersRatio <= 0.2 &&
                        0.0 <= dPunctuationRatio && dPunctuationRatio <= 0.1 &&
                        0.0 <= dWhitespaceRatio && dWhitespaceRatio <= 0.25)
                    {
                        return strLine;
                    }
                }
                // When no line in the first ten passes, the file name without its extension
                // becomes the title.
                return Path.GetFileNameWithoutExtension(strFilename);
            }
            catch (Exception excpt)
            {
                throw new SemanticsException("A title could not be obtained.", excpt);
            }
        }
        private static string GetAutoTitleFromFile_Source(string strFilename)
        {
            // An extension found in none of the supported lists gives SourceFileKind.None, which
            // reaches the default branch and throws.
            SourceFileKind sfk = GetSourceFileKind(strFilename);
            string? strTitle;
            switch (sfk)
            {
                case SourceFileKind.PDF:
                    strTitle = GetAutoTitleFromFile_Source_PDF(strFilename);
                    break;
                case SourceFileKind.Document:
                case SourceFileKind.Image:
                case SourceFileKind.Audio:
                case SourceFileKind.Video:
                    strTitle = GetAutoTitleFromFile_Source_Generic(strFilename);
                    break;
                default:
                    throw new InvalidOperationException($"Unknown source file kind '{sfk}'.");
            }
            // A null or empty extracted title falls back to the file name without its extension,
            // so this method does not return an empty title for a normal file name.
            if (string.IsNullOrEmpty(strTitle)) strTitle = Path.GetFileNameWithoutExtension(strFilename);
            return strTitle;
        }
        private static string GetAutoTitleFromFile_Source_PDF(string strFilename)
        {
            TextExtractor te = new(strFilename);
            string? strTitle = te.ExtractTitle();
            return strTitle;
        }
        private static string GetAutoTitleFromFile_Source_Generic(string strFilename)
        {
            // Uses the same extraction as the PDF path. The two are kept apart only by the switch
            // in GetAutoTitleFromFile_Source.
            TextExtractor te = new(strFilename);
            string? strTitle = te.ExtractTitle();
            return strTitle;
        }
        public void SetAutoSourceIdFromFile()
        {
            string? strSourceId = GetAutoSourceIdFromFile();
            // Null means no file's base name passed the code-word test, and SourceId is then left
            // unchanged. A longer match is cut to its first 128 characters.
            if (strSourceId is not null)
            {
                if (strSourceId.Length > 128) strSourceId = strSourceId.Substring(0, 128);
                SourceId = strSourceId;
            }
        }
        public string GetAutoSourceIdFromFile()
        {
            // Throws when no slot is filled. Otherwise the base names are checked in Files order
            // and the first one that TextParser.IsCodeWord accepts is returned, or null if none
            // does.
            if (!Files.Any()) throw new InvalidOperationException("This document has no associated files.");
            string? strSourceId = Files.Select(docfi => Path.GetFileNameWithoutExtension(docfi.Filename)).Where(str => TextParser.IsCodeWord(str)).FirstOrDefault();
            return strSourceId;
        }
        public IReadOnlyList<Message> PropagateTeam(Team tmSource, bool bRecurseDatasets)
        {
            // The logger is optional, so each log call is null-conditional. The nesting level
            // raised here is lowered again before the success entry.
            int? iqLogTaggedMessageId = Globals.Logger?.MayLogTaggedMessageRequest(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateTeam),
                Owner.Session.Identifier, $"tmSource = {tmSource}, bRecurseDatasets = {bRecurseDatasets}");
            Globals.Logger?.IncreaseNestingLevel();
            List<Message> lm = new();
            if (ContextFile is not null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateTeam),
                    Owner.Session.Identifier, "Propagating team to context");
                // Every dataset goes through load, merge, save: the merge changes only the copy in
                // memory, and SetContext writes it back to the same file.
                Context cx = GetContext();
                lm.AddRange(TeamCopier.Merge(tmSource, cx.EmbeddedTeam));
                SetContext(cx);
            }
            if (OntologyFile is not null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateTeam),
                    Owner.Session.Identifier, "Propagating team to ontology");
                Ontology on = GetOntology();
                lm.AddRange(TeamCopier.Merge(tmSource, on.EmbeddedTeam));
                // The team is first merged into the ontology's embedded team, then optionally
                // pushed further down from there. The nested datasets therefore receive the merged
                // team, not only tmSource.
                if (bRecurseDatasets) lm.AddRange(on.PropagateEmbeddedTeam());
                SetOntology(on);
            }
            if (ArgumentationModelFile is not null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateTeam),
                    Owner.Session.Identifier, "Propagating team to argumentation model");
                ArgumentationModel arm = GetArgumentationModel();
                lm.AddRange(TeamCopier.Merge(tmSource, arm.EmbeddedTeam));
                // The argumentation and agency models pass bRecurseDatasets on to their own
                // propagation. The ontology call takes no flag, and the context is not recursed at
                // all.
                if (bRecurseDatasets) lm.AddRange(arm.PropagateEmbeddedTeam(bRecurseDatasets));
                SetArgumentationModel(arm);
            }
            if (AgencyModelFile is not null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateTeam),
                    Owner.Session.Identifier, "Propagating team to agency model");
                AgencyModel aym = GetAgencyModel();
                lm.AddRange(TeamCopier.Merge(tmSource, aym.EmbeddedTeam));
                if (bRecurseDatasets) lm.AddRange(aym.PropagateEmbeddedTeam(bRecurseDatasets));
                SetAgencyModel(aym);
            }
            Globals.Logger?.DecreaseNestingLevel();
            Globals.Logger?.MayLogTaggedMessageSuccess(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateTeam),
                Owner.Session.Identifier);
            // Messages from every merge and recursion are gathered in file order: context,
            // ontology, argumentation model, agency model.
            return lm;
        }
        public (Context cx, DocumentFile docfi) CreateContext(CreateDatasetOfDocumentMode cddm)
        {
            // Write access is checked and an existing context file is rejected before anything is
            // built or saved.
            Owner.Session.EnsureWriteAccess("Creating a context");
            if (ContextFile is not null) throw new InvalidOperationException("This document already has a context file.");
            // The name "Context for" plus the title is cut to 128 characters, so a long title
            // still gives a valid dataset name.
            Context cx = new(DataConversion.TruncateText($"Context for {Title}", 128, true), Owner.Session.UserName, new EmbeddedDatasetOwnerInfo(this));
            switch (cddm)
            {
                case CreateDatasetOfDocumentMode.CopyFromCorpus:
                    if (Owner.EmbeddedContext is not null) ContextCopier.Merge(Owner.EmbeddedContext, cx);
                    break;
                case CreateDatasetOfDocumentMode.MergeFromTopics:
                    // Topic contexts are merged one after another in AllTopics order, each on top
                    // of what earlier topics added. Topics without an embedded context are
                    // skipped.
                    IEnumerable<Topic> ie_to_HasEmbeddedContext = AllTopics.Where((Topic to) => to.EmbeddedContext is not null);
                    foreach (Topic to_HasEmbeddedContext in ie_to_HasEmbeddedContext)
                        ContextCopier.Merge(to_HasEmbeddedContext.EmbeddedContext, cx);
                    break;
                case CreateDatasetOfDocumentMode.Blank:
                    break;
                default:
                    throw new InvalidOperationException($"Unknown create dataset of document mode '{cddm}'.");
            }
            // Save the context file...
            string strFilename = Path.ChangeExtension(Path.Combine(Folder.FullPath, Key), "llx");
            // The name is the document Key with the extension "llx" in the document's folder,
            // passed through MakeFilenameNonExistent before saving.
            strFilename = Eldevia.Basics.Infrastructure.FileSystemUtils.MakeFilenameNonExistent(strFilename);
            ContextPersister ctxp = new(Owner.Session.UserName);
            ctxp.SaveContext(cx, this, strFilename);
            // The file is saved first and then assigned by its bare name. AssignContextFile checks
            // the name against the context kind, so the "llx" extension must be one that Corpus
            // recognises for that slot.
            DocumentFile docfi = AssignContextFile(Path.GetFileName(strFilename));
            return (cx, docfi);
        }
        public Context GetContext()
        {
            if (ContextFile is null) return null;
            ContextPersister ctxp = new(Owner.Session.UserName);
            // Each call loads a new copy, so callers must pass changes back through SetContext to
            // keep them. Only the first item of the loader's result is used.
            return ctxp.LoadContext(ContextFile.FullPath, new EmbeddedDatasetOwnerInfo(this)).Item1;
        }
        public void SetContext(Context cx)
        {
            // Without a context file, a blank one is created first, which needs write access and
            // saves and assigns an empty context. cx then overwrites it.
            if (ContextFile is null) CreateContext(CreateDatasetOfDocumentMode.Blank);
            ContextPersister ctxp = new(Owner.Session.UserName);
            ctxp.SaveContext(cx, this, ContextFile.FullPath);
        }
        public IReadOnlyList<Message> PropagateContext(bool bRecurseDatasets)
        {
            int? iqLogTaggedMessageId = Globals.Logger?.MayLogTaggedMessageRequest(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateContext),
                Owner.Session.Identifier, $"bRecurseDatasets = {bRecurseDatasets}");
            Globals.Logger?.IncreaseNestingLevel();
            List<Message> lm = new();
            // Without a context file there is nothing to propagate. The method logs success,
            // restores the nesting level and returns an empty list.
            if (ContextFile is null)
            {
                Globals.Logger?.MayLogTaggedMessageSuccess(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateContext),
                    Owner.Session.Identifier, "No associated context file");
                Globals.Logger?.DecreaseNestingLevel();
                return lm;
            }
            Context cx = GetContext();
            if (OntologyFile is not null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateContext),
                    Owner.Session.Identifier, "Propagating context to associated ontology file");
                Ontology on = GetOntology();
                // A model that has no embedded context gets one first, so the merge always has a
                // target.
                if (on.EmbeddedContext is null) on.CreateEmbeddedContext();
                lm.AddRange(ContextCopier.Merge(cx, on.EmbeddedContext));
                SetOntology(on);
            }
            if (ArgumentationModelFile is not null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateContext),
                    Owner.Session.Identifier, "Propagating context to associated argumentation model file");
                ArgumentationModel arm = GetArgumentationModel();
                if (arm.EmbeddedContext is null) arm.CreateEmbeddedContext();
                lm.AddRange(ContextCopier.Merge(cx, arm.EmbeddedContext));
                SetArgumentationModel(arm);
            }
            if (AgencyModelFile is not null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateContext),
                    Owner.Session.Identifier, "Propagating context to associated agency model file");
                AgencyModel aym = GetAgencyModel();
                // Agency models create their missing embedded context in
                // CopyFromDocumentArgumentationModel mode before the document context is merged
                // in.
                if (aym.EmbeddedContext is null) aym.CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.CopyFromDocumentArgumentationModel);
                lm.AddRange(ContextCopier.Merge(cx, aym.EmbeddedContext));
                // Only the agency model propagates further when bRecurseDatasets is set. The
                // ontology and argumentation model only receive the merge.
                if (bRecurseDatasets) lm.AddRange(aym.PropagateEmbeddedContext(true));
                SetAgencyModel(aym);
            }
            Globals.Logger?.DecreaseNestingLevel();
            Globals.Logger?.MayLogTaggedMessageSuccess(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateContext),
                Owner.Session.Identifier);
            return lm;
        }
        public void DeleteContext()
        {
            if (ContextFile is null) throw new InvalidOperationException("This document has no context file.");
            string strFilename = ContextFile.FullPath;
            UnAssignContextFile();
            // The slot is cleared before the file is deleted. File.Delete does not throw when the
            // file is already gone, but other IO errors propagate with the slot already cleared.
            File.Delete(strFilename);
        }
        public (Ontology on, DocumentFile docfi) CreateOntology(CreateDatasetOfDocumentMode cddm)
        {
            Owner.Session.EnsureWriteAccess("Creating an ontology");
            if (OntologyFile is not null) throw new InvalidOperationException("This document already has an ontology file.");
            Ontology on = new(DataConversion.TruncateText($"Ontology for {Title}", 128, true), Owner.Session.UserName, new EmbeddedDatasetOwnerInfo(this));
            // When a text file is assigned, its current normalised content is copied into the new
            // ontology, which reads the whole file.
            if (TextContent is not null) on.TextContent.CopyFrom(TextContent);
            switch (cddm)
            {
                case CreateDatasetOfDocumentMode.CopyFromCorpus:
                    // The corpus-level ontology is merged in only if the corpus has one. Otherwise
                    // CopyFromCorpus gives a blank ontology.
                    if (Owner.EmbeddedOntology is not null) OntologyCopier.Merge(Owner.EmbeddedOntology, on, false);
                    break;
                case CreateDatasetOfDocumentMode.MergeFromTopics:
                    IEnumerable<Topic> ie_HasEmbeddedOntology = AllTopics.Where((Topic to) => to.EmbeddedOntology is not null);
                    foreach (Topic to_HasEmbeddedOntology in ie_HasEmbeddedOntology)
                        OntologyCopier.Merge(to_HasEmbeddedOntology.EmbeddedOntology, on, false);
                    break;
                case CreateDatasetOfDocumentMode.Blank:
                    break;
                default:
                    throw new InvalidOperationException($"Unknown create dataset of document mode '{cddm}'.");
            }
            // Save the ontology file...
            string strFilename = Path.ChangeExtension(Path.Combine(Folder.FullPath, Key), "llo");
            // Uses the same naming scheme as CreateContext, with the extension "llo" in place of
            // "llx".
            strFilename = Eldevia.Basics.Infrastructure.FileSystemUtils.MakeFilenameNonExistent(strFilename);
            OntologyPersister ontp = new(Owner.Session.UserName);
            ontp.SaveOntology(on, this, strFilename);
            DocumentFile docfi = AssignOntologyFile(Path.GetFileName(strFilename));
            return (on, docfi);
        }
        public Ontology GetOntology()
        {
            if (OntologyFile is null) return null;
            OntologyPersister ontp = new(Owner.Session.UserName);
            return ontp.LoadOntology(OntologyFile.FullPath, new EmbeddedDatasetOwnerInfo(this)).Item1;
        }
        public void SetOntology(Ontology on)
        {
            // A missing ontology file is created blank first, so SetOntology always writes to an
            // assigned file.
            if (OntologyFile is null) CreateOntology(CreateDatasetOfDocumentMode.Blank);
            OntologyPersister ontp = new(Owner.Session.UserName);
            ontp.SaveOntology(on, this, OntologyFile.FullPath);
        }
        public IReadOnlyList<Message> PropagateOntology(bool bRecurseDatasets)
        {
            int? iqLogTaggedMessageId = Globals.Logger?.MayLogTaggedMessageRequest(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateOntology),
                Owner.Session.Identifier, $"bRecurseDatasets = {bRecurseDatasets}");
            Globals.Logger?.IncreaseNestingLevel();
            List<Message> lm = new();
            // Returns an empty list when there is no ontology file to propagate.
            if (OntologyFile is null)
            {
                Globals.Logger?.MayLogTaggedMessageSuccess(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateOntology),
                    Owner.Session.Identifier, "No associated ontology file");
                Globals.Logger?.DecreaseNestingLevel();
                return lm;
            }
            Ontology on = GetOntology();
            if (ArgumentationModelFile is not null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateOntology),
                    Owner.Session.Identifier, "Propagating ontology to associated argumentation model file");
                ArgumentationModel arm = GetArgumentationModel();
                // An argumentation model that has no embedded ontology gets one before the merge.
                // The same is done for the agency model below.
                if (arm.EmbeddedOntology is null) arm.CreateEmbeddedOntology();
                lm.AddRange(OntologyCopier.Merge(on, arm.EmbeddedOntology, false));
                SetArgumentationModel(arm);
            }
            if (AgencyModelFile is not null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateOntology),
                    Owner.Session.Identifier, "Propagating ontology to associated agency model file");
                AgencyModel aym = GetAgencyModel();
                if (aym.EmbeddedOntology is null) aym.CreateEmbeddedOntology();
                lm.AddRange(OntologyCopier.Merge(on, aym.EmbeddedOntology, false));
                // Only the agency model recurses further. The argumentation model receives the
                // merge without propagating it on.
                if (bRecurseDatasets) lm.AddRange(aym.PropagateEmbeddedOntology());
                SetAgencyModel(aym);
            }
            Globals.Logger?.DecreaseNestingLevel();
            Globals.Logger?.MayLogTaggedMessageSuccess(CorpusGlobals.LogCategoryDatasetReports, "Document", nameof(PropagateOntology),
                Owner.Session.Identifier);
            return lm;
        }
        public void DeleteOntology()
        {
            if (OntologyFile is null) throw new InvalidOperationException("This document has no ontology file.");
            string strFilename = OntologyFile.FullPath;
            UnAssignOntologyFile();
            File.Delete(strFilename);
        }
        /// <summary>
        /// Takes no creation mode, unlike CreateContext and CreateOntology. The model starts empty
        /// apart from the copied text content.
        /// </summary>
        public (ArgumentationModel arm, DocumentFile docfi) CreateArgumentationModel()
        {
            Owner.Session.EnsureWriteAccess("Creating an argumentation model");
            if (ArgumentationModelFile is not null) throw new InvalidOperationException("This document already has an argumentation model file.");
            ArgumentationModel arm = new(DataConversion.TruncateText($"Argumentation model for {Title}", 128, true), Owner.Session.UserName, new EmbeddedDatasetOwnerInfo(this));
            if (TextContent is not null) arm.TextContent.CopyFrom(TextContent);
            // Save the argumentation model file...
            string strFilename = Path.ChangeExtension(Path.Combine(Folder.FullPath, Key), "lla");
            // The file name uses the extension "lla" and the same Key-based scheme as the other
            // Create methods.
            strFilename = Eldevia.Basics.Infrastructure.FileSystemUtils.MakeFilenameNonExistent(strFilename);
            ArgumentationModelPersister armp = new(Owner.Session.UserName);
            armp.SaveArgumentationModel(arm, this, strFilename);
            DocumentFile docfi = AssignArgumentationModelFile(Path.GetFileName(strFilename));
            return (arm, docfi);
        }
        public ArgumentationModel GetArgumentationModel()
        {
            if (ArgumentationModelFile is null) return null;
            ArgumentationModelPersister armp = new(Owner.Session.UserName);
            return armp.LoadArgumentationModel(ArgumentationModelFile.FullPath, new EmbeddedDatasetOwnerInfo(this)).Item1;
        }
        public void SetArgumentationModel(ArgumentationModel arm)
        {
            // CreateArgumentationModel first saves an empty model, which the following save then
            // overwrites with arm.
            if (ArgumentationModelFile is null) CreateArgumentationModel();
            ArgumentationModelPersister armp = new(Owner.Session.UserName);
            armp.SaveArgumentationModel(arm, this, ArgumentationModelFile.FullPath);
        }
        public void DeleteArgumentationModel()
        {
            if (ArgumentationModelFile is null) throw new InvalidOperationException("This document has no argumentation model file.");
            string strFilename = ArgumentationModelFile.FullPath;
            UnAssignArgumentationModelFile();
            File.Delete(strFilename);
        }
        public (AgencyModel aym, DocumentFile docfi) CreateAgencyModel()
        {
            Owner.Session.EnsureWriteAccess("Creating an agency model");
            if (AgencyModelFile is not null) throw new InvalidOperationException("This document already has an agency model file.");
            AgencyModel aym = new(DataConversion.TruncateText($"Agency model for {Title}", 128, true), Owner.Session.UserName, new EmbeddedDatasetOwnerInfo(this));
            // As with the other models, text is copied only when a text file is assigned.
            if (TextContent is not null) aym.TextContent.CopyFrom(TextContent);
            // Save the agency model file...
            string strFilename = Path.ChangeExtension(Path.Combine(Folder.FullPath, Key), "lly");
            // The file name uses the extension "lly", built the same way as for the other
            // datasets.
            strFilename = Eldevia.Basics.Infrastructure.FileSystemUtils.MakeFilenameNonExistent(strFilename);
            AgencyModelPersister aymp = new(Owner.Session.UserName);
            aymp.SaveAgencyModel(aym, this, strFilename);
            DocumentFile docfi = AssignAgencyModelFile(Path.GetFileName(strFilename));
            return (aym, docfi);
        }
        public AgencyModel GetAgencyModel()
        {
            if (AgencyModelFile is null) return null;
            AgencyModelPersister aymp = new(Owner.Session.UserName);
            return aymp.LoadAgencyModel(AgencyModelFile.FullPath, new EmbeddedDatasetOwnerInfo(this)).Item1;
        }
        public void SetAgencyModel(AgencyModel aym)
        {
            // Works like SetArgumentationModel: an empty agency model file is created and assigned
            // first if none exists.
            if (AgencyModelFile is null) CreateAgencyModel();
            AgencyModelPersister aymp = new(Owner.Session.UserName);
            aymp.SaveAgencyModel(aym, this, AgencyModelFile.FullPath);
        }
        public void DeleteAgencyModel()
        {
            if (AgencyModelFile is null) throw new InvalidOperationException("This document has no agency model file.");
            string strFilename = AgencyModelFile.FullPath;
            UnAssignAgencyModelFile();
            File.Delete(strFilename);
        }
        /// <summary>
        /// The extension is checked against the supported lists in a fixed order (PDF, document,
        /// image, audio, video), and the first list that contains it wins. A null name or an
        /// unlisted extension gives SourceFileKind.None.
        /// </summary>
        public static SourceFileKind GetSourceFileKind(string strSourceFilename)
        {
            if (strSourceFilename is null) return SourceFileKind.None;
            string strExtension = FileSystemUtils.GetFileNameExtension(strSourceFilename);
            if (CorpusGlobals.SupportedSourceFileExtensions_PDF.Contains(strExtension)) return SourceFileKind.PDF;
            if (CorpusGlobals.SupportedSourceFileExtensions_Document.Contains(strExtension)) return SourceFileKind.Document;
            if (CorpusGlobals.SupportedSourceFileExtensions_Image.Contains(strExtension)) return SourceFileKind.Image;
            if (CorpusGlobals.SupportedSourceFileExtensions_Audio.Contains(strExtension)) return SourceFileKind.Audio;
            if (CorpusGlobals.SupportedSourceFileExtensions_Video.Contains(strExtension)) return SourceFileKind.Video;
            return SourceFileKind.None;
        }
        public DocumentFile CreateTextFile(string strText = "")
        {
            // The text is validated before write access is checked and before the slot is
            // inspected, so an invalid argument throws before anything else.
            PropertyValidator.ValidatePropertyString(nameof(strText), strText);
            Owner.Session.EnsureWriteAccess("Creating a file");
            if (TextFile is not null) throw new InvalidOperationException("This document already has a text file.");
            // The name is the document Key with the first entry of SupportedTextFileExtensions,
            // placed in the document's folder.
            string strFullFilename = Path.Combine(Folder.FullPath, Path.ChangeExtension(Key, CorpusGlobals.SupportedTextFileExtensions[0]));
            // The empty using block creates the file and closes its handle at once, so the assign
            // and write steps that follow can open it again.
            using (File.CreateText(strFullFilename)) ;
            DocumentFile docfi = AssignTextFile(Path.GetFileName(strFullFilename));
            // The Content setter normalises strText, writes it and raises TextChanged, after
            // AssignTextFile has already raised its own events.
            Content = strText;
            return docfi;
        }
        public bool CanExtractText()
        {
            // All four conditions must hold: write access, a source file, no text file yet, and a
            // source that is a word-processing document or a PDF.
            if (!Owner.Session.IsWriteAccess()) return false;
            if (SourceFile is null) return false;
            if (TextFile is not null) return false;
            return SourceFileKind == SourceFileKind.Document || SourceFileKind == SourceFileKind.PDF;
        }
        public bool ExtractText()
        {
            Owner.Session.EnsureWriteAccess("Extracting text");
            EnsureSourceFileExists();
            if (TextFile is not null) throw new InvalidOperationException("This document already has a text file.");
            // Unlike CanExtractText, a missing source file or an existing text file throws. Only
            // an unsupported source kind, such as image, audio or video, gives false.
            if (!CanExtractText()) return false;
            // Perform the actual text extraction...
            TextExtractor te = new(SourceFile.FullPath);
            string strText = te.ExtractText();
            // Write the resulting text to a .TXT file.
            string strFullFilename = Path.ChangeExtension(SourceFile.FullPath, CorpusGlobals.SupportedTextFileExtensions[0]);
            // The text file takes the source file's path with the text extension swapped in, and
            // File.WriteAllText overwrites any file already at that path.
            File.WriteAllText(strFullFilename, strText);
            // Assign the newly created text file...
            AssignTextFile(Path.GetFileName(strFullFilename));
            return true;
        }
        public void CleanUpText(TextCleaningOptions txcop = null)
        {
            Owner.Session.EnsureWriteAccess("Text cleanup");
            // The text file is required before any options are built or text is read.
            EnsureTextFileExists();
            // Create a default text cleaning options if none were specified...
            if (txcop is null) txcop = new TextCleaningOptions(Language);
            // Execute the content text cleaning and store the result...
            string strText = Content;
            // Default options are built from the current Language, so set the language before
            // cleaning when it matters.
            TextCleaner txcld = new(strText, txcop);
            strText = txcld.CleanUp();
            // The cleaned text goes back through the Content setter, which normalises it again and
            // raises TextChanged.
            Content = strText;
        }
        public void NormaliseTextFile()
        {
            EnsureTextFileExists();
            // The name is captured before the unassign call so that the same file can be assigned
            // again. That assignment reruns normalisation and raises TextChanged and
            // LanguageChanged.
            string strFilename = TextFile.Filename;
            TextFile.UnAssign();
            AssignTextFile(strFilename);
        }
        public void AddLabel(Label la)
        {
            // The label must belong to this corpus. Adding a label that already holds the document
            // does nothing, so repeated calls are harmless.
            Validation.ValidatePropertyItem(nameof(la), la, false, Owner.AllLabels);
            if (la.AllDocuments.Contains(this)) return;
            la.AllDocuments.Add(this);
        }
        public void RemoveLabel(Label la)
        {
            // No corpus check is made here. Removing a label that does not hold the document does
            // nothing.
            if (!la.AllDocuments.Contains(this)) return;
            la.AllDocuments.Remove(this);
        }
        public void RemoveAllLabels()
        {
            // ToList takes a fixed snapshot, because each RemoveLabel changes the collections that
            // AllLabels is computed from.
            AllLabels.ToList().ForEach(RemoveLabel);
        }
        public void AddTopic(Topic to)
        {
            // Uses the same pattern as AddLabel: the topic must belong to the corpus, and
            // membership is stored in the topic's AllDocuments.
            Validation.ValidatePropertyItem(nameof(to), to, false, Owner.AllTopics);
            if (to.AllDocuments.Contains(this)) return;
            to.AllDocuments.Add(this);
        }
        public void RemoveTopic(Topic to)
        {
            if (!to.AllDocuments.Contains(this)) return;
            to.AllDocuments.Remove(this);
        }
        public void RemoveAllTopics()
        {
            AllTopics.ToList().ForEach(RemoveTopic);
        }
        public void AddAuthor(Author au)
        {
            // Uses the same pattern as AddLabel: the author must belong to the corpus, and
            // membership is stored in the author's AllDocuments.
            Validation.ValidatePropertyItem(nameof(au), au, false, Owner.AllAuthors);
            if (au.AllDocuments.Contains(this)) return;
            au.AllDocuments.Add(this);
        }
        public void RemoveAuthor(Author au)
        {
            if (!au.AllDocuments.Contains(this)) return;
            au.AllDocuments.Remove(this);
        }
        public void RemoveAllAuthors()
        {
            AllAuthors.ToList().ForEach(RemoveAuthor);
        }
        public DocumentReference AddNewDocumentReference(Document docTarget)
        {
            // Throws for a deleted document. A second reference to the same target is refused, so
            // each target appears at most once among the outgoing references.
            EnsureIsNotDeleted();
            if (AllOutgoingDocumentReferences.Any(dref => dref.TargetDocument == docTarget))
                throw new SemanticsException($"Document {Key} already references document {docTarget.Key}.");
            // A new Id is drawn from the corpus, then the reference is added on both sides so the
            // target can find it in its incoming collection.
            DocumentReference dref = new(this, Owner.GetNewId(), docTarget);
            AllOutgoingDocumentReferences.Add(dref);
            docTarget.AllIncomingDocumentReferences.Add(dref);
            return dref;
        }
        internal DocumentReference LoadDocumentReference(int iId, Document docTarget)
        {
            // Used while loading. The stored Id is kept, and the duplicate-target and deletion
            // checks of AddNewDocumentReference are not run.
            DocumentReference dref = new(this, iId, docTarget);
            AllOutgoingDocumentReferences.Add(dref);
            docTarget.AllIncomingDocumentReferences.Add(dref);
            return dref;
        }
        public void DeleteDocumentReference(int iId)
        {
            // Only outgoing references can be deleted by Id. An Id missing from that collection
            // throws before the indexer is used.
            Dataset.EnsureIdExists(iId, AllOutgoingDocumentReferences);
            AllOutgoingDocumentReferences[iId].Delete();
        }
        public void DeleteAllDocumentReferences()
        {
            EnsureIsNotDeleted();
            // Covers both directions. The ToList snapshot is needed because each Delete can change
            // the collections being iterated.
            AllDocumentReferences.ToList().ForEach(dref => { dref.Delete(); });
        }
        public int CountDocumentReferenceHopsTo(Document docTarget)
        {
            // Returns 1 for a direct reference, the shortest number of hops found otherwise, and 0
            // when the target cannot be reached. Asking about this document itself throws.
            if (docTarget == this) throw new InvalidOperationException("Can't count hops from a document to itself.");
            List<DocumentReference> lDocReferences = AllOutgoingDocumentReferences.ToList();
            if (lDocReferences.Any(dref => dref.TargetDocument == docTarget)) return 1;
            int iMinHops = 0;
            // Each neighbour starts a search whose path already holds this document. For A→B→C,
            // A.CountDocumentReferenceHopsTo(C) gets 1 from B and returns 2. For A→B→A with C
            // unreachable, B's search meets A on the path, finds nothing, and A returns 0.
            IEnumerable<int> ie = lDocReferences.Select(dref => dref.TargetDocument.CountDocumentReferenceHopsTo(docTarget, new HashSet<Document> { this })).Where(i => i > 0).ToList();
            if (ie.Any())
                iMinHops = ie.Min() + 1;
            return iMinHops;
        }
        private int CountDocumentReferenceHopsTo(Document docTarget, HashSet<Document> hsPath)
        {
            // Documents already on the current path are skipped, so cycles end the search.
            if (hsPath.Contains(this)) return 0;
            List<DocumentReference> lDocReferences = AllOutgoingDocumentReferences.ToList();
            if (lDocReferences.Any(dref => dref.TargetDocument == docTarget)) return 1;
            // Every simple path is explored depth-first, so the work grows with the number of
            // distinct paths, not only with the number of documents.
            hsPath.Add(this);
            List<int> li = lDocReferences.Select(dref => dref.TargetDocument.CountDocumentReferenceHopsTo(docTarget, hsPath)).Where(i => i > 0).ToList();
            // This document is taken off the path after its branches finish, so a sibling branch
            // may still pass through it on a different route.
            hsPath.Remove(this);
            return li.Any() ? li.Min() + 1 : 0;
        }
        public TextStatistics CreateTextStatistics()
        {
            EnsureTextFileExists();
            // Requires a text file, then builds statistics from a freshly read TextContent,
            // ignoring the corpus's IgnoreTextTokens.
            return new TextStatistics(TextContent, Owner.IgnoreTextTokens);
        }
        internal void UnAssignFile(DocumentFile docfi)
        {
            // Chooses the slot to clear from the file's Kind, not its name. An unknown kind
            // throws.
            switch (docfi.Kind)
            {
                case DocumentFileKind.Text:
                    UnAssignTextFile();
                    break;
                case DocumentFileKind.Source:
                    UnAssignSourceFile();
                    break;
                case DocumentFileKind.Context:
                    UnAssignContextFile();
                    break;
                case DocumentFileKind.Ontology:
                    UnAssignOntologyFile();
                    break;
                case DocumentFileKind.ArgumentationModel:
                    UnAssignArgumentationModelFile();
                    break;
                case DocumentFileKind.AgencyModel:
                    UnAssignAgencyModelFile();
                    break;
                default:
                    throw new InvalidOperationException($"Unknown document file kind '{docfi.Kind}'.");
            }
        }
        internal string GenerateFilename(DocumentFileKind dfk)
       {
            string strBase;
            // The base name is chosen in order: the source file, then the text file, then the last
            // filled slot in Files order (that is, the last dataset file), then the Key. For
            // example, a source named "paper.pdf" with DocumentFileKind.Context gives "paper.llx".
            if (SourceFile is not null)
                strBase = SourceFile.Filename;
            else if (TextFile is not null)
                strBase = TextFile.Filename;
            else if (Files.Any())
                strBase = Files.Last().Filename;
            else
                strBase = Key;
            // Source names cannot be generated, and that case throws here even when a base name
            // was found.
            string strRes = dfk switch
            {
                DocumentFileKind.Source => throw new InvalidOperationException("Source file names cannot be generated."),
                DocumentFileKind.Text => CorpusGlobals.SupportedTextFileExtensions[0],
                DocumentFileKind.Context => "llx",
                DocumentFileKind.Ontology => "llo",
                DocumentFileKind.ArgumentationModel => "lla",
                DocumentFileKind.AgencyModel => "lly",
                _ => throw new InvalidOperationException($"Unknown document file kind '{dfk}'."),
            };
            // Path.ChangeExtension replaces the base's extension, or appends one when the base has
            // none, such as a bare Key.
            string strFilename = Path.ChangeExtension(strBase, strRes);
            return strFilename;
        }
        protected override void DeleteImpl()
        {
            // Delete document references...
            DeleteAllDocumentReferences();
            // Delete memberships of document in labels, topics and authors...
            RemoveAllLabels();
            RemoveAllTopics();
            RemoveAllAuthors();
            // Detach document from everything...
            Folder.AllDocuments.Remove(this);
            // After this the document is no longer listed anywhere in the corpus, although its
            // files on disk are only removed by Delete(true).
            Owner.AllDocuments.Remove(this);
        }
        private static void EnsureFilenameWithoutFolder(string strFilename)
        {
            // Path.GetDirectoryName returns "" for a bare name such as "a.txt" and "sub" for
            // "sub/a.txt". It returns null for a null name, which also differs from "" and throws.
            if (Path.GetDirectoryName(strFilename) != string.Empty)
                throw new SemanticsException("The file name cannot include directory information.");
        }
        private static void EnsureFileOfKind(string strFilename, DocumentFileKind dfk)
        {
            // The kind test is left to Corpus.IsFileNameOfKind, which is based on the file name.
            if (!Corpus.IsFileNameOfKind(strFilename, dfk))
                throw new SemanticsException($"The provided file is not of the right kind.");
        }
        private void EnsureFileNotAssignedToAnother(string strFilename)
        {
            // The file is looked up by full path across the corpus. A file owned by this same
            // document passes, which lets a file be assigned again in place.
            Document doc = Owner.GetDocumentFromFile(strFilename);
            if (doc is not null && doc != this)
                throw new SemanticsException("The provided file is already assigned to a document.");
        }
        private void EnsureTextFileExists()
        {
            if (TextFile is null)
                throw new InvalidOperationException("This document has no associated text file.");
        }
        private void EnsureSourceFileExists()
        {
            if (SourceFile is null)
                throw new InvalidOperationException("This document has no associated source file.");
        }
        #region Explicit IDatasetProvider, IContextProvider, IOntologyProvider, IArgumentationModelProvider and IAgencyModelProvider interface implementation
        TextContent IContainsText.TextContent => TextContent;
        DatasetKind IDatasetProvider.ProviderDatasetKind => DatasetKind.CorpusDocument;
        /// <summary>
        /// The Guid and name identify the corpus, while ProviderElementKind, ProviderElementId and
        /// ProviderElementName identify the document inside it.
        /// </summary>
        Guid IDatasetProvider.ProviderDatasetGuid => Owner.Guid;
        string IDatasetProvider.ProviderDatasetName => Owner.Name;
        string? IDatasetProvider.ProviderElementKind => "Document";
        int? IDatasetProvider.ProviderElementId => Id;
        string? IDatasetProvider.ProviderElementName => Title;
        /// <summary>
        /// A document can hold several dataset kinds, so this generic member always throws and
        /// callers must use the typed provider properties below.
        /// </summary>
        Dataset IDatasetProvider.ProvidedDataset => throw new InvalidOperationException("This provider provides multiple types of datasets. Please use a type-specific property.");
        Context IContextProvider.ProvidedContext
        {
            get
            {
                // Behaves like GetContext: null without a file, and otherwise a fresh copy loaded
                // on each access.
                if (ContextFile is null) return null;
                ContextPersister? ctxp = new(Owner.Session.UserName);
                return ctxp.LoadContext(ContextFile.FullPath, new EmbeddedDatasetOwnerInfo(this)).Item1;
            }
        }
        Ontology IOntologyProvider.ProvidedOntology
        {
            get
            {
                // Behaves like GetOntology: null without a file, and otherwise a fresh copy loaded
                // on each access.
                if (OntologyFile is null) return null;
                OntologyPersister? ontp = new(Owner.Session.UserName);
                return ontp.LoadOntology(OntologyFile.FullPath, new EmbeddedDatasetOwnerInfo(this)).Item1;
            }
        }
        ArgumentationModel IArgumentationModelProvider.ProvidedArgumentationModel
        {
            get
            {
                // Behaves like GetArgumentationModel: null without a file, and otherwise a fresh
                // copy loaded on each access.
                if (ArgumentationModelFile is null) return null;
                ArgumentationModelPersister? armp = new(Owner.Session.UserName);
                return armp.LoadArgumentationModel(ArgumentationModelFile.FullPath, new EmbeddedDatasetOwnerInfo(this)).Item1;
            }
        }
        AgencyModel IAgencyModelProvider.ProvidedAgencyModel
        {
            get
            {
                // Behaves like GetAgencyModel: null without a file, and otherwise a fresh copy
                // loaded on each access.
                if (AgencyModelFile is null) return null;
                AgencyModelPersister? aymp = new(Owner.Session.UserName);
                return aymp.LoadAgencyModel(AgencyModelFile.FullPath, new EmbeddedDatasetOwnerInfo(this)).Item1;
            }
        }
        #endregion
    }
}
