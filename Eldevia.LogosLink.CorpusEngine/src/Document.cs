using System.IO;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a document in a corpus.
/// </summary>
public class Document : CorpusElement, IContainsText, IContextProvider, IDatasetProvider, IOntologyProvider, IArgumentationModelProvider, IAgencyModelProvider
{
	/// <summary>
	/// Every string property starts empty, so the Contains and Length checks elsewhere never see
	/// null. The inclusion time is the current UTC time. Title must be 1 to 128 characters, or
	/// construction throws. Kind and Language keep their defaults.
	/// </summary>
	internal Document(Corpus corOwner, int iId, string strTitle, Folder fo) : base(corOwner, iId)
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

	private string m_strTitle;
	/// <summary>
	/// Represents a title for the document.
	/// </summary>
	public string Title
	{
		get => m_strTitle;

		set
		{
			PropertyValidator.ValidatePropertyString("Title", value, 1, 128);
			m_strTitle = value;
		}
	}

	private OptionItem m_opiKind;
	/// <summary>
	/// Represents an option specifying the kind of the document.
	/// </summary>
	public OptionItem Kind
	{
		get => m_opiKind;

		set
		{
			// Kind may be null. A non-null option must belong to the corpus's list of document
			// kinds.
			Validation.ValidatePropertyOptionItem("Kind", value, true, Owner.DocumentKindsOptionList);
			m_opiKind = value;
		}
	}

	/// <summary>
	/// Represents the date when the document was included in the corpus.
	/// </summary>
	public DateTime InclusionDate { get; set; }

	/// <summary>
	/// Represents the date when the document was publicated.
	/// </summary>
	public FuzzyDateTime PublicationDate { get; set; }

	private Language m_lang;
	/// <summary>
	/// Represents a language for the document.
	/// </summary>
	public Language Language
	{
		get => m_lang;

		set
		{
			PropertyValidator.ValidatePropertyEnum("Language", value, true);
			m_lang = value;
			// Raised on every assignment, even when the value is unchanged.
			LanguageChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	private string m_strDescription;
	/// <summary>
	/// Represents a backstory for the document.
	/// </summary>
	public string Description
	{
		get => m_strDescription;

		set
		{
			PropertyValidator.ValidatePropertyString("Description", value, 0, 4000);
			m_strDescription = value;
		}
	}

	private string m_strSourceId;
	/// <summary>
	/// Represents an id assigned by the source where the document was acquired.
	/// </summary>
	public string SourceId
	{
		get => m_strSourceId;

		set
		{
			PropertyValidator.ValidatePropertyString("SourceId", value, 0, 1024);
			m_strSourceId = value;
		}
	}

	private string m_strSourceDetails;
	/// <summary>
	/// Represents details of the source where the document was acquired.
	/// </summary>
	public string SourceDetails
	{
		get => m_strSourceDetails;

		set
		{
			PropertyValidator.ValidatePropertyString("SourceDetails", value, 0, 4000);
			m_strSourceDetails = value;
		}
	}

	private string m_strSourceURL;
	/// <summary>
	/// Represents a URL of the source where the document was acquired.
	/// </summary>
	public string SourceURL
	{
		get => m_strSourceURL;

		set
		{
			PropertyValidator.ValidatePropertyString("SourceURL", value, 0, 1024);
			m_strSourceURL = value;
		}
	}

	private string m_strSourceDOI;
	/// <summary>
	/// Represents a DOI (Digital Object Identifier) for the document.
	/// </summary>
	public string SourceDOI
	{
		get => m_strSourceDOI;

		set
		{
			PropertyValidator.ValidatePropertyString("SourceDOI", value, 0, 1024);
			m_strSourceDOI = value;
		}
	}

	/// <summary>
	/// Represents a flag indicating whether the document is to be discarded.
	/// </summary>
	public bool Discard { get; set; }

	/// <summary>
	/// Represents the list of names of labels assigned to this document (as all labels).
	/// </summary>
	public string LabelList => DataConversion.MakeList(AllLabels.Select(la => la.Name), ", ", true);

	/// <summary>
	/// Represents the list of names of topics assigned to this document (as all topics).
	/// </summary>
	public string TopicList => DataConversion.MakeList(AllTopics.Select(to => to.Name), ", ", true);

	/// <summary>
	/// Represents the list of visible names of authors assigned to this document (as all authors).
	/// </summary>
	public string AuthorList => DataConversion.MakeList(AllAuthors.Select(au => au.VisibleName), ", ", false);

	/// <summary>
	/// Represents the content of the document.
	/// </summary>
	public string Content
	{
		// Null when no text file is assigned. Otherwise the whole file is read and normalised on
		// each access.
		get => TextContent?.Text;

		set
		{
			PropertyValidator.ValidatePropertyString("Content", value, 0, int.MaxValue);

			Owner.Persister.Session.EnsureWriteAccess("Writing content");

			// Content can only be written through an assigned text file; without one this throws.
			EnsureTextFileExists();

			try
			{
				// Normalising before the write keeps the file in the same form that TextContent
				// and AssignTextFile produce.
				value = LanguageUtils.NormaliseText(value, true);
				File.WriteAllText(TextFile.FullPath, value);
			}
			catch (Exception ex)
			{
				throw new SemanticsException("The content could not be written.", ex);
			}

			// Raised only after a successful write. A failed write surfaces as SemanticsException,
			// and no event is raised.
			TextChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Represents a TextContent object which gives access to the content of the document.
	/// </summary>
	public TextContent TextContent
	{
		get
		{
			if (TextFile == null)
				return null;

			string strText;
			try
			{
				strText = File.ReadAllText(TextFile.FullPath);
				strText = LanguageUtils.NormaliseText(strText, true);
			}
			catch (Exception ex)
			{
				throw new SemanticsException("The content could not be read.", ex);
			}

			// The read-only flag reflects the session's write access at the moment of reading. It
			// does not follow later changes of access.
			bool bTextReadOnly = !Owner.Persister.Session.IsWriteAccess();
			var txcon = new TextContent(this, strText, Language, bTextReadOnly, true);

			// Each read builds a new TextContent from the file, so this handler ties only that
			// instance to the document. A language change made through it is written back to
			// Language, which in turn raises LanguageChanged.
			txcon.LanguageChanged += (_, _) => Language = txcon.Language;

			return txcon;
		}
	}

	#region IContainsText Members
	TextContent IContainsText.TextContent => TextContent;

	IReadOnlyList<StoredTextRangeInfoAbstract> IContainsText.GetOwnerStoredTextRangeInfos() => [];

	/// <summary>
	/// Represents an event fired when the content of the document is changed.
	/// </summary>
	public event EventHandler TextContentChanged;

	/// <summary>
	/// Represents an event fired when the read-only status of the document is changed.
	/// </summary>
	public event EventHandler TextReadOnlyChanged;

	/// <summary>
	/// Represents an event fired when the text of the in-memory document is changed.
	/// </summary>
	public event EventHandler TextChanged;

	/// <summary>
	/// Represents an event fired when the language of the document is changed.
	/// </summary>
	public event EventHandler LanguageChanged;
	#endregion

	#region IDatasetProvider Members
	/// <summary>
	/// Datasets are reported under the corpus, with its Guid and name, and this document as the
	/// element.
	/// </summary>
	DatasetKind IDatasetProvider.ProviderDatasetKind => DatasetKind.Corpus;

	Guid IDatasetProvider.ProviderDatasetGuid => Owner.Guid;

	string IDatasetProvider.ProviderDatasetName => Owner.Name;

	string IDatasetProvider.ProviderElementKind => "Document";

	int? IDatasetProvider.ProviderElementId => Id;

	string IDatasetProvider.ProviderElementName => Title;

	/// <summary>
	/// Callers must use the type-specific provider properties.
	/// </summary>
	Dataset IDatasetProvider.ProvidedDataset => throw new InvalidOperationException("This provider provides multiple types of datasets. Please use a type-specific property.");

	Context IContextProvider.ProvidedContext
	{
		get
		{
			if (ContextFile is null)
				return null;

			// Loads a fresh instance from the file on each access, bypassing the cache used by
			// GetContext. The ontology and model providers below do the same.
			return new ContextPersister(Owner.Session.UserName).LoadContext(ContextFile.FullPath, new EmbeddedDatasetOwnerInfo(this)).Dataset;
		}
	}

	Ontology IOntologyProvider.ProvidedOntology
	{
		get
		{
			if (OntologyFile is null)
				return null;

			return new OntologyPersister(Owner.Session.UserName).LoadOntology(OntologyFile.FullPath, new EmbeddedDatasetOwnerInfo(this)).Dataset;
		}
	}

	ArgumentationModel IArgumentationModelProvider.ProvidedArgumentationModel
	{
		get
		{
			if (ArgumentationModelFile is null)
				return null;

			return new ArgumentationModelPersister(Owner.Session.UserName).LoadArgumentationModel(ArgumentationModelFile.FullPath, new EmbeddedDatasetOwnerInfo(this)).Dataset;
		}
	}

	AgencyModel IAgencyModelProvider.ProvidedAgencyModel
	{
		get
		{
			if (AgencyModelFile is null)
				return null;

			return new AgencyModelPersister(Owner.Session.UserName).LoadAgencyModel(AgencyModelFile.FullPath, new EmbeddedDatasetOwnerInfo(this)).Dataset;
		}
	}
	#endregion

	#region CorpusElement Members
	/// <summary>
	/// Represents the kind of an element of the corpus.
	/// </summary>
	public override CorpusElementKind ElementKind => CorpusElementKind.Document;

	/// <summary>
	/// Represents a value indicating whether the document is active.
	/// </summary>
	/// <remarks>
	/// Primarily, to be used in the implementation only.
	/// </remarks>
	public override bool IsActive => Owner.ActiveDocuments.Contains(this);

	/// <summary>
	/// Represents a prefix used for a type of the corpus element.
	/// </summary>
	public override string TypePrefix => "DO";

	/// <summary>
	/// Represents a simple text of this element that is to be displayed in the GUI.
	/// </summary>
	/// <remarks>
	/// If something like a chain of corpus element representations is to be displayed in the GUI, then SimpleText should display the part of that text this element contributes to the result.
	/// </remarks>
	public override string SimpleText => Title;

	/// <summary>
	/// Checks whether the value of a specified string (typically a filter or a search string) can be found in properties of this element.
	/// This method is called during filtering and is to be overridden by derived types so as to take their properties into account.
	/// </summary>
	public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
	{
		// The nested conditions form an OR. The base match and the title always count; the other
		// fields count only with bIncludeAllProperties. SourceURL and PublicationDate are not
		// searched.
		if (!base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems))
			if (!Title.Contains(strText, StringComparison.OrdinalIgnoreCase))
				if (!bIncludeAllProperties || Kind is null || !Kind.Name.Contains(strText, StringComparison.OrdinalIgnoreCase))
					if (!bIncludeAllProperties || !LabelList.Contains(strText, StringComparison.OrdinalIgnoreCase))
						if (!bIncludeAllProperties || !TopicList.Contains(strText, StringComparison.OrdinalIgnoreCase))
							if (!bIncludeAllProperties || !AuthorList.Contains(strText, StringComparison.OrdinalIgnoreCase))
								if (!bIncludeAllProperties || !SourceId.Contains(strText, StringComparison.OrdinalIgnoreCase))
									if (!bIncludeAllProperties || !SourceDetails.Contains(strText, StringComparison.OrdinalIgnoreCase))
										if (!bIncludeAllProperties || !SourceDOI.Contains(strText, StringComparison.OrdinalIgnoreCase))
											if (!bIncludeAllProperties || !Description.Contains(strText, StringComparison.OrdinalIgnoreCase))
												return false;

		return true;
	}
	#endregion

	private Folder m_fo = null;
	/// <summary>
	/// Represents a folder containing the files of the document.
	/// </summary>
	public Folder Folder
	{
		get => m_fo;
		private set
		{
			Validation.ValidatePropertyItem("Folder", value, false, Owner.AllFolders);
			m_fo = value;
		}
	}

	/// <summary>
	/// Represents all labels assigned to this document.
	/// </summary>
	public CorpusElementCollection<Label> AllLabels
	{
		get
		{
			var cela = new CorpusElementCollection<Label>();

			// Assignment is stored on the label's side, so every label of the corpus is scanned on
			// each access.
			foreach (Label la in Owner.AllLabels.Where(la => la.AllDocuments.Contains(this)))
				cela.Add(la);

			return cela;
		}
	}

	/// <summary>
	/// Represents all active labels assigned to this document.
	/// </summary>
	public CorpusElementCollection<Label> ActiveLabels
	{
		get
		{
			if (Owner.IsFilterOrCollectionActive)
			{
				// Under an active filter or collection, a label is kept when any of its documents
				// is active, not only when this one is.
				var cela = new CorpusElementCollection<Label>();

				foreach (Label la in AllLabels.Where(la => la.AllDocuments.Any(doc => Owner.ActiveDocuments.Contains(doc))))
					cela.Add(la);

				return cela;
			}

			return AllLabels;
		}
	}

	/// <summary>
	/// Represents all topics assigned to this document.
	/// </summary>
	public CorpusElementCollection<Topic> AllTopics
	{
		get
		{
			var cela = new CorpusElementCollection<Topic>();

			foreach (Topic to in Owner.AllTopics.Where(to => to.AllDocuments.Contains(this)))
				cela.Add(to);

			return cela;
		}
	}

	/// <summary>
	/// Represents all active topics assigned to this document.
	/// </summary>
	public CorpusElementCollection<Topic> ActiveTopics
	{
		get
		{
			if (Owner.IsFilterOrCollectionActive)
			{
				var cela = new CorpusElementCollection<Topic>();

				foreach (Topic to in AllTopics.Where(to => to.AllDocuments.Any(doc => Owner.ActiveDocuments.Contains(doc))))
					cela.Add(to);

				return cela;
			}

			return AllTopics;
		}
	}

	/// <summary>
	/// Represents all authors assigned to this document.
	/// </summary>
	public CorpusElementCollection<Author> AllAuthors
	{
		get
		{
			var cela = new CorpusElementCollection<Author>();

			foreach (Author au in Owner.AllAuthors.Where(au => au.AllDocuments.Contains(this)))
				cela.Add(au);

			return cela;
		}
	}

	/// <summary>
	/// Represents all active authors assigned to this document.
	/// </summary>
	public CorpusElementCollection<Author> ActiveAuthors
	{
		get
		{
			if (Owner.IsFilterOrCollectionActive)
			{
				var cela = new CorpusElementCollection<Author>();

				foreach (Author au in AllAuthors.Where(au => au.AllDocuments.Any(doc => Owner.ActiveDocuments.Contains(doc))))
					cela.Add(au);

				return cela;
			}

			return AllAuthors;
		}
	}

	/// <summary>
	/// Represents the text file of the document, or null if there is none.
	/// </summary>
	public DocumentFile TextFile { get; internal set; } = null;

	/// <summary>
	/// Represents the source file of the document, or null if there is none.
	/// </summary>
	public DocumentFile SourceFile { get; internal set; } = null;

	/// <summary>
	/// Represents the context file of the document, or null if there is none.
	/// </summary>
	public DocumentFile ContextFile { get; internal set; } = null;

	/// <summary>
	/// Represents the ontology file of the document, or null if there is none.
	/// </summary>
	public DocumentFile OntologyFile { get; internal set; } = null;

	/// <summary>
	/// Represents the argumentation model file of the document, or null if there is none.
	/// </summary>
	public DocumentFile ArgumentationModelFile { get; internal set; } = null;

	/// <summary>
	/// Represents the agency model file of the document, or null if there is none.
	/// </summary>
	public DocumentFile AgencyModelFile { get; internal set; } = null;

	/// <summary>
	/// Represents an iterator over all model files of this document.
	/// </summary>
	public IEnumerable<DocumentFile> ModelFiles
	{
		get
		{
			if (ContextFile is not null)
				yield return ContextFile;

			if (OntologyFile is not null)
				yield return OntologyFile;

			if (ArgumentationModelFile is not null)
				yield return ArgumentationModelFile;

			if (AgencyModelFile is not null)
				yield return AgencyModelFile;
		}
	}

	/// <summary>
	/// Represents an iterator over all files of this document.
	/// </summary>
	public IEnumerable<DocumentFile> Files
	{
		get
		{
			// This order is relied on: GetAutoSourceIdFromFile takes the first match and
			// GenerateFilename may take the last entry.
			if (TextFile is not null)
				yield return TextFile;

			if (SourceFile is not null)
				yield return SourceFile;

			if (ContextFile is not null)
				yield return ContextFile;

			if (OntologyFile is not null)
				yield return OntologyFile;

			if (ArgumentationModelFile is not null)
				yield return ArgumentationModelFile;

			if (AgencyModelFile is not null)
				yield return AgencyModelFile;
		}
	}

	/// <summary>
	/// Represents the kind of the file assigned as source of this document.
	/// </summary>
	public SourceFileKind SourceFileKind => GetSourceFileKind(SourceFile?.Filename);

	/// <summary>
	/// Represents all document references from and to this document.
	/// </summary>
	public CorpusElementCollection<DocumentReference> AllDocumentReferences
	{
		get
		{
			var cela = new CorpusElementCollection<DocumentReference>();

			foreach (DocumentReference dref in AllIncomingDocumentReferences)
				cela.Add(dref);

			foreach (DocumentReference dref in AllOutgoingDocumentReferences)
				cela.Add(dref);

			return cela;
		}
	}

	/// <summary>
	/// Represents all active outgoing document references from this document.
	/// </summary>
	public CorpusElementCollection<DocumentReference> ActiveOutgoingDocumentReferences
	{
		get
		{
			if (Owner.IsFilterOrCollectionActive)
			{
				var cela = new CorpusElementCollection<DocumentReference>();

				// Only references whose target is active are kept.
				// ActiveIncomingDocumentReferences filters by the referencing document instead.
				foreach (DocumentReference dref in AllOutgoingDocumentReferences.Where(dref => Owner.ActiveDocuments.Contains(dref.TargetDocument)))
					cela.Add(dref);

				return cela;
			}

			return AllOutgoingDocumentReferences;
		}
	}

	/// <summary>
	/// Represents all active incoming document references to this document.
	/// </summary>
	public CorpusElementCollection<DocumentReference> ActiveIncomingDocumentReferences
	{
		get
		{
			if (Owner.IsFilterOrCollectionActive)
			{
				var cela = new CorpusElementCollection<DocumentReference>();

				foreach (DocumentReference dref in AllIncomingDocumentReferences.Where(dref => Owner.ActiveDocuments.Contains(dref.OwnerDocument)))
					cela.Add(dref);

				return cela;
			}

			return AllIncomingDocumentReferences;
		}
	}

	/// <summary>
	/// Represents all active document references from and to this document.
	/// </summary>
	public CorpusElementCollection<DocumentReference> ActiveDocumentReferences
	{
		get
		{
			var cela = new CorpusElementCollection<DocumentReference>();

			foreach (DocumentReference dref in ActiveIncomingDocumentReferences)
				cela.Add(dref);

			foreach (DocumentReference dref in ActiveOutgoingDocumentReferences)
				cela.Add(dref);

			return cela;
		}
	}

	/// <summary>
	/// Represents all outgoing document references from this document.
	/// </summary>
	public CorpusElementCollection<DocumentReference> AllOutgoingDocumentReferences { get; } = [];

	/// <summary>
	/// Represents all incoming document references to this document.
	/// </summary>
	public CorpusElementCollection<DocumentReference> AllIncomingDocumentReferences { get; } = [];

	/// <summary>
	/// Moves this document into a specified folder.
	/// </summary>
	/// <param name="foDestination">A folder to move this document into.</param>
	/// <param name="bMoveFiles">A flag indicating whether to move the files of this document, too.</param>
	public void Move(Folder foDestination, bool bMoveFiles)
	{
		Validation.ValidatePropertyItem("foDestination", foDestination, false, Owner.AllFolders);

		// Moving to the current folder does nothing, even when bMoveFiles is set.
		if (Folder == foDestination)
			return;

		if (bMoveFiles)
			Owner.Persister.Session.EnsureWriteAccess("Moving files");

		if (bMoveFiles)
		{
			string strFolderFullPath = foDestination.FullPath;

			// Files missing on disk are skipped. They stay assigned under their names and are then
			// looked for in the new folder.
			foreach (DocumentFile docfi in Files.Where(docfi => docfi.FileInfo.Exists))
			{
				string strDestFullPath = Path.Combine(strFolderFullPath, docfi.Filename);

				try
				{
					// File.Move does not overwrite, so an existing file of the same name in the
					// destination stops the move. Files moved before the failure stay moved, while
					// Folder still points to the old folder.
					File.Move(docfi.FullPath, strDestFullPath);
				}
				catch (Exception ex)
				{
					throw new FileSystemException($"Could not move file '{docfi.FullPath}' to '{strFolderFullPath}'.", ex);
				}
			}
		}

		// The document is removed from the old folder's list before Folder changes, because after
		// that the old folder is no longer reachable from here.
		Folder.AllDocuments.Remove(this);
		Folder = foDestination;
		Folder.AllDocuments.Add(this);
	}

	/// <summary>
	/// Deletes this object and the specified type of its dependent elements, and removes all references to it by other elements.
	/// </summary>
	/// <param name="bDeleteFiles">A value indicating whether to delete the files of this document, too.</param>
	public void Delete(bool bDeleteFiles)
	{
		if (bDeleteFiles)
			Owner.Persister.Session.EnsureWriteAccess("Deleting files");

		if (bDeleteFiles)
		{
			try
			{
				// FileInfo.Delete ignores files that are already gone. A failure stops the loop,
				// leaves the remaining files in place and skips the element deletion below.
				Files.ForEach(docfi => docfi.FileInfo.Delete());
			}
			catch (Exception ex)
			{
				throw new FileSystemException("Could not delete files for document " + Key + ".", ex);
			}
		}

		// Reached only after all files are deleted, or at once when bDeleteFiles is false.
		Delete();
	}

	/// <summary>
	/// Assigns a file to this document.
	/// </summary>
	/// <remarks>
	/// The file is expected to exist in the root folder of this document.
	/// </remarks>
	public DocumentFile AssignFile(string strFilename)
	{
		// The first predicate that accepts the name decides the kind.
		if (Corpus.IsTextFileName(strFilename))
			return AssignTextFile(strFilename);
		if (Corpus.IsSourceFileName(strFilename))
			return AssignSourceFile(strFilename);
		if (Corpus.IsContextFileName(strFilename))
			return AssignContextFile(strFilename);
		if (Corpus.IsOntologyFileName(strFilename))
			return AssignOntologyFile(strFilename);
		if (Corpus.IsArgumentationModelFileName(strFilename))
			return AssignArgumentationModelFile(strFilename);
		if (Corpus.IsAgencyModelFileName(strFilename))
			return AssignAgencyModelFile(strFilename);

		throw new ArgumentException("The provided filename '" + strFilename + "' is not recognised as of any type.");
	}

	/// <summary>
	/// Removes a file assigned to this document.
	/// </summary>
	/// <remarks>
	/// This does not delete the file. The file is thereafter not assigned to any document.
	/// </remarks>
	public void UnAssignFile(string strFilename)
	{
		// Names are compared case-insensitively, and the first slot with a matching name is
		// cleared.
		if (TextFile?.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase) ?? false)
		{
			UnAssignTextFile();
			return;
		}
		if (SourceFile?.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase) ?? false)
		{
			UnAssignSourceFile();
			return;
		}
		if (ContextFile?.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase) ?? false)
		{
			UnAssignContextFile();
			return;
		}
		if (OntologyFile?.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase) ?? false)
		{
			UnAssignOntologyFile();
			return;
		}
		if (ArgumentationModelFile?.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase) ?? false)
		{
			UnAssignArgumentationModelFile();
			return;
		}
		if (AgencyModelFile?.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase) ?? false)
		{
			UnAssignAgencyModelFile();
			return;
		}

		throw new ArgumentException("The provided filename '" + strFilename + "' is not assigned to this document.");
	}

	#region Handling TextFile
	/// <summary>
	/// Assigns a text file to this document.
	/// </summary>
	/// <remarks>
	/// The file is expected to exist in the root folder of this document.
	/// </remarks>
	public DocumentFile AssignTextFile(string strFilename)
	{
		EnsureFilenameWithoutFolder(strFilename);

		EnsureFileOfKind(strFilename, DocumentFileKind.Text);

		EnsureFileNotAssignedToAnother(Path.Combine(Folder.FullPath, strFilename));

		string strFileFullPath = Path.Combine(Folder.FullPath, strFilename);

		// A missing file is still assigned; normalisation only runs on a file that exists.
		if (File.Exists(strFileFullPath))
		{
			try
			{
				string strText = File.ReadAllText(strFileFullPath);
				strText = LanguageUtils.NormaliseText(strText, true);
				File.WriteAllText(strFileFullPath, strText);
			}
			catch (Exception ex)
			{
				throw new FileSystemException("Could not normalise text in file '" + strFileFullPath + "'.", ex);
			}
		}

		TextFile = new DocumentFile(this, DocumentFileKind.Text, strFilename);

		// Listeners are told to re-read text and language after every assignment, whether or not
		// the content changed.
		TextChanged?.Invoke(this, EventArgs.Empty);
		LanguageChanged?.Invoke(this, EventArgs.Empty);

		return TextFile;
	}

	/// <summary>
	/// Removes a text file assigned to this document.
	/// </summary>
	/// <remarks>
	/// This does not delete the file. The file is thereafter not assigned to any document.
	/// </remarks>
	public void UnAssignTextFile()
	{
		TextFile = null;
	}
	#endregion

	#region Handling SourceFile
	/// <summary>
	/// Assigns a source file to this document.
	/// </summary>
	/// <remarks>
	/// The file is expected to exist in the root folder of this document.
	/// </remarks>
	public DocumentFile AssignSourceFile(string strFilename)
	{
		EnsureFilenameWithoutFolder(strFilename);

		EnsureFileOfKind(strFilename, DocumentFileKind.Source);

		EnsureFileNotAssignedToAnother(Path.Combine(Folder.FullPath, strFilename));

		SourceFile = new DocumentFile(this, DocumentFileKind.Source, strFilename);

		return SourceFile;
	}

	/// <summary>
	/// Removes a source file assigned to this document.
	/// </summary>
	/// <remarks>
	/// This does not delete the file. The file is thereafter not assigned to any document.
	/// </remarks>
	public void UnAssignSourceFile() => SourceFile = null;
	#endregion

	#region Handling ContextFile
	/// <summary>
	/// Assigns a context file to this document.
	/// </summary>
	/// <remarks>
	/// The file is expected to exist in the root folder of this document.
	/// </remarks>
	public DocumentFile AssignContextFile(string strFilename)
	{
		EnsureFilenameWithoutFolder(strFilename);

		EnsureFileOfKind(strFilename, DocumentFileKind.Context);

		EnsureFileNotAssignedToAnother(Path.Combine(Folder.FullPath, strFilename));

		ContextFile = new DocumentFile(this, DocumentFileKind.Context, strFilename);

		return ContextFile;
	}

	/// <summary>
	/// Removes a context file assigned to this document.
	/// </summary>
	/// <remarks>
	/// This does not delete the file. The file is thereafter not assigned to any document.
	/// </remarks>
	public void UnAssignContextFile() => ContextFile = null;
	#endregion

	#region Handling OntologyFile
	/// <summary>
	/// Assigns an ontology file to this document.
	/// </summary>
	/// <remarks>
	/// The file is expected to exist in the root folder of this document.
	/// </remarks>
	public DocumentFile AssignOntologyFile(string strFilename)
	{
		EnsureFilenameWithoutFolder(strFilename);

		EnsureFileOfKind(strFilename, DocumentFileKind.Ontology);

		EnsureFileNotAssignedToAnother(Path.Combine(Folder.FullPath, strFilename));

		OntologyFile = new DocumentFile(this, DocumentFileKind.Ontology, strFilename);

		return OntologyFile;
	}

	/// <summary>
	/// Removes an ontology file assigned to this document.
	/// </summary>
	/// <remarks>
	/// This does not delete the file. The file is thereafter not assigned to any document.
	/// </remarks>
	public void UnAssignOntologyFile() => OntologyFile = null;
	#endregion

	#region Handling ArgumentationModelFile
	/// <summary>
	/// Assigns an argumentation model file to this document.
	/// </summary>
	/// <remarks>
	/// The file is expected to exist in the root folder of this document.
	/// </remarks>
	public DocumentFile AssignArgumentationModelFile(string strFilename)
	{
		EnsureFilenameWithoutFolder(strFilename);

		EnsureFileOfKind(strFilename, DocumentFileKind.ArgumentationModel);

		EnsureFileNotAssignedToAnother(Path.Combine(Folder.FullPath, strFilename));

		ArgumentationModelFile = new DocumentFile(this, DocumentFileKind.ArgumentationModel, strFilename);

		return ArgumentationModelFile;
	}

	/// <summary>
	/// Removes an argumentation model file assigned to this document.
	/// </summary>
	/// <remarks>
	/// This does not delete the file. The file is thereafter not assigned to any document.
	/// </remarks>
	public void UnAssignArgumentationModelFile() => ArgumentationModelFile = null;
	#endregion

	#region Handling AgencyModelFile
	/// <summary>
	/// Assigns an agency model file to this document.
	/// </summary>
	/// <remarks>
	/// The file is expected to exist in the root folder of this document.
	/// </remarks>
	public DocumentFile AssignAgencyModelFile(string strFilename)
	{
		EnsureFilenameWithoutFolder(strFilename);

		EnsureFileOfKind(strFilename, DocumentFileKind.AgencyModel);

		EnsureFileNotAssignedToAnother(Path.Combine(Folder.FullPath, strFilename));

		AgencyModelFile = new DocumentFile(this, DocumentFileKind.AgencyModel, strFilename);

		return AgencyModelFile;
	}

	/// <summary>
	/// Removes an agency model file assigned to this document.
	/// </summary>
	/// <remarks>
	/// This does not delete the file. The file is thereafter not assigned to any document.
	/// </remarks>
	public void UnAssignAgencyModelFile() => AgencyModelFile = null;
	#endregion

	/// <summary>
	/// Sets the language of this document from the content of the text file, or if not possible, it sets Unknown.
	/// </summary>
	public void SetAutoLanguage() => Language = GetAutoLanguageFromTextFile();

	/// <summary>
	/// Determines a language for the text file of this document.
	/// </summary>
	public Language GetAutoLanguageFromTextFile()
	{
		EnsureTextFileExists();

		// An empty text skips detection and yields Unknown. Content reads and normalises the
		// whole file for this check.
		if (Content == string.Empty)
			return Language.Unknown;

		return GetAutoLanguageFromFile(TextFile.FullPath);
	}

	/// <summary>
	/// Determines a language for a specified file.
	/// </summary>
	/// <param name="strFilename">The file to use.</param>
	public static Language GetAutoLanguageFromFile(string strFilename)
	{
		// Static, so it works on any file path, not only on assigned files.
		return LanguageUtils.SupportedLanguageToLanguage(LanguageUtils.LanguageProfileUtils.DetermineLanguageFromFile(strFilename).Language);
	}

	/// <summary>
	/// Sets the title of this document from the content of the file.
	/// </summary>
	/// <remarks>
	/// If the title cannot be determined, nothing is done.
	/// </remarks>
	public void SetAutoTitleFromFile()
	{
		string strTitle = GetAutoTitleFromFile() ?? string.Empty;

		if (strTitle != string.Empty)
		{
			// 128 is the upper bound of the Title validator, so truncating first keeps the setter
			// from throwing. An empty title is skipped, because the setter requires at least one
			// character.
			if (strTitle.Length > 128)
				strTitle = strTitle[..128];

			Title = strTitle;
		}
	}

	/// <summary>
	/// Sets the title of this document from the content of its text file.
	/// </summary>
	/// <remarks>
	/// If the title cannot be determined, nothing is done.
	/// </remarks>
	public void SetAutoTitleFromTextFile(int? iqLineNumber = null)
	{
		string strTitle = GetAutoTitleFromTextFile(iqLineNumber);

		if (strTitle != string.Empty)
		{
			if (strTitle.Length > 128)
				strTitle = strTitle[..128];

			Title = strTitle;
		}
	}

	/// <summary>
	/// Sets the title of this document from the content of its source file.
	/// </summary>
	/// <remarks>
	/// If the title cannot be determined, nothing is done.
	/// </remarks>
	public void SetAutoTitleFromSourceFile()
	{
		string strTitle = GetAutoTitleFromSourceFile();

		if (strTitle != string.Empty)
		{
			if (strTitle.Length > 128)
				strTitle = strTitle[..128];

			Title = strTitle;
		}
	}

	/// <summary>
	/// Gets a title of this document from the content of the file.
	/// </summary>
	public string GetAutoTitleFromFile()
	{
		// The source file is preferred over the text file. Null is returned only when neither
		// yields a non-empty title, and SetAutoTitleFromFile then does nothing.
		if (SourceFile != null)
		{
			string strTitle = GetAutoTitleFromSourceFile();
			if (strTitle != string.Empty)
				return strTitle;
		}

		if (TextFile != null)
		{
			string strTitle = GetAutoTitleFromTextFile();
			if (strTitle != string.Empty)
				return strTitle;
		}

		return null;
	}

	/// <summary>
	/// Gets a title of this document from the content of its text file.
	/// </summary>
	public string GetAutoTitleFromTextFile(int? iqLineNumber = null)
	{
		EnsureTextFileExists();

		string strTitle;

		if (iqLineNumber.HasValue)
			strTitle = GetAutoTitleFromTextFile(TextFile.FullPath, iqLineNumber.Value);
		else
			strTitle = GetAutoTitleFromFile(TextFile.FullPath);

		return strTitle;
	}

	/// <summary>
	/// Gets a title of this document from the content of its source file.
	/// </summary>
	public string GetAutoTitleFromSourceFile()
	{
		EnsureSourceFileExists();

		return GetAutoTitleFromFile(SourceFile.FullPath);
	}

	/// <summary>
	/// Obtains a chosen text line from a specified text file.
	/// </summary>
	/// <param name="strFilename">The text file to use.</param>
	/// <param name="iLineNumber">The line number to take; its index starts with 1.</param>
	public static string GetAutoTitleFromTextFile(string strFilename, int iLineNumber)
	{
		if (!Corpus.IsTextFileName(strFilename))
			throw new ArgumentException("File '" + strFilename + "' is not a text file.");

		try
		{
			// iLineNumber is 1-based: 1 takes the first line. A number outside 1 to the line count
			// causes an index error, which is wrapped into SemanticsException like any read
			// failure.
			string strTitle = File.ReadAllLines(strFilename)[iLineNumber - 1];
			if (strTitle.Length > 128)
				strTitle = strTitle[..128];

			return strTitle;
		}
		catch (Exception ex)
		{
			throw new SemanticsException("A title could not be obtained.", ex);
		}
	}

	/// <summary>
	/// Obtains a title from a specified file.
	/// </summary>
	public static string GetAutoTitleFromFile(string strFilename)
	{
		if (Corpus.IsTextFileName(strFilename))
			return GetAutoTitleFromFile_Text(strFilename);
		if (Corpus.IsSourceFileName(strFilename))
			return GetAutoTitleFromFile_Source(strFilename);

		throw new ArgumentException("File '" + strFilename + "' is of an unsupported type.");
	}

	/// <summary>
	/// Obtains a title from a specified text file.
	/// </summary>
	private static string GetAutoTitleFromFile_Text(string strFilename)
	{
		try
		{
			string[] arrstrLines = File.ReadAllLines(strFilename);

			// Only the first ten lines are considered. The first non-empty line that passes the
			// character-share test below becomes the title.
			for (int i = 0; i < Math.Min(10, arrstrLines.Length); ++i)
			{
				string strLine = arrstrLines[i];

				if (strLine.Length > 0)
				{
					int iNofLetters = strLine.Count(char.IsLetter);
					int iNofDigits = strLine.Count(char.IsNumber);
					int iNofPunctuations = strLine.Count(char.IsPunctuation);
					int iNofSpaces = strLine.Count(char.IsWhiteSpace);

					double dLetterPart = (double) iNofLetters / strLine.Length;
					double dDigitPart = (double) iNofDigits / strLine.Length;
					double dPunctuationPart = (double) iNofPunctuations / strLine.Length;
					double dSpacePart = (double) iNofSpaces / strLine.Length;

					// Shares are measured against the line's total length. Example: "Annual Report
					// on Trade" has 22 characters, 19 letters (0.86) and 3 spaces (0.14), so it is
					// accepted. "a b c" has a letter share of 0.6 but a space share of 0.4, so it
					// is rejected. Lines over 128 characters are never taken, which matches the
					// limit on Title.
					if (strLine.Length <= 128
						&& 0.5 <= dLetterPart && dLetterPart <= 1.0
						&& 0.0 <= dDigitPart && dDigitPart <= 0.2
						&& 0.0 <= dPunctuationPart && dPunctuationPart <= 0.1
						&& 0.0 <= dSpacePart && dSpacePart <= 0.25
						)
					{
						return strLine;
					}
				}
			}

			// When no line qualifies, or the file has no lines at all, the file name without
			// extension is used instead.
			return Path.GetFileNameWithoutExtension(strFilename);
		}
		catch (Exception ex)
		{
			throw new SemanticsException("A title could not be obtained.", ex);
		}
	}

	/// <summary>
	/// Obtains a title from a specified source file.
	/// </summary>
	private static string GetAutoTitleFromFile_Source(string strFilename)
	{
		// Kinds not listed, including None for an unknown extension, throw here.
		string strResult = GetSourceFileKind(strFilename) switch
		{
			SourceFileKind.PDF => GetAutoTitleFromFile_Source_PDF(strFilename),
			SourceFileKind.Document or SourceFileKind.XML or SourceFileKind.JSON or SourceFileKind.Image or SourceFileKind.Audio or SourceFileKind.Video => GetAutoTitleFromFile_Source_Generic(strFilename),
			_ => throw new InvalidOperationException($"Unknown source file kind '{GetSourceFileKind(strFilename)}'."),
		};

		// An extractor may return null or empty. Both fall back to the file name.
		if (string.IsNullOrEmpty(strResult))
		{
			// Default to the filename
			strResult = Path.GetFileNameWithoutExtension(strFilename);
		}

		return strResult;
	}

	private static string GetAutoTitleFromFile_Source_PDF(string strFilename)
	{
		var txex = new TextExtractor(strFilename);
		return txex.ExtractTitle();
	}

	private static string GetAutoTitleFromFile_Source_Generic(string strFilename)
	{
		var txex = new TextExtractor(strFilename);
		return txex.ExtractTitle();
	}

	/// <summary>
	/// Sets the SourceId of this document from the content of the file.
	/// </summary>
	public void SetAutoSourceIdFromFile()
	{
		string strSourceId = GetAutoSourceIdFromFile();

		if (strSourceId is not null)
		{
			// Truncated to 128 characters, although SourceId accepts up to 1024.
			if (strSourceId.Length > 128)
				strSourceId = strSourceId[..128];

			SourceId = strSourceId;
		}
	}

	/// <summary>
	/// Gets a SourceId of this document from the file names.
	/// </summary>
	public string GetAutoSourceIdFromFile()
	{
		// Having no files at all is an error, unlike finding no code word, which returns null.
		if (!Files.Any())
			throw new InvalidOperationException("This document has no associated files.");

		// Files yields the text file first, then the source file, then the model files, so the
		// text file's base name is tried first. The result is null when no base name is a code
		// word, and SetAutoSourceIdFromFile then leaves SourceId unchanged.
		return
			Files.
				Select(docfi => Path.GetFileNameWithoutExtension(docfi.Filename)).
				Where(TextParser.IsCodeWord).
				FirstOrDefault();
	}

	/// <summary>
	/// Propagates a team to all datasets associated with this document.
	/// </summary>
	/// <param name="bRecurseDatasets">A flag indicating if this is also to be propagated recursivelty from this dataset to embedded datasets.</param>
	public IReadOnlyList<CopyMessage> PropagateTeam(Team tmSource, bool bRecurseDatasets)
	{
		int? iTaskId = Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(PropagateTeam), SimpleText, Owner.Session.Identifier, () => $"tmSource = {tmSource}, bRecurseDatasets = {bRecurseDatasets}");
		Globals.Logger?.IncreaseNestingLevel();

		var cms = new List<CopyMessage>();

		if (ContextFile is not null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(PropagateTeam), Key, Owner.Session.Identifier, () => "Propagating team to context", iTaskId);
			// Each dataset is loaded through its cache, merged and saved back. The Set call then
			// caches the changed instance.
			Context cx = GetContext().Dataset;

			cms.AddRange(TeamCopier.Merge(tmSource, cx.EmbeddedTeam, false));

			SetContext(cx);
		}

		if (OntologyFile is not null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(PropagateTeam), Key, Owner.Session.Identifier, () => "Propagating ontology to context", iTaskId);
			Ontology on = GetOntology().Dataset;

			cms.AddRange(TeamCopier.Merge(tmSource, on.EmbeddedTeam, false));

			// The ontology's own propagation takes no recursion flag.
			if (bRecurseDatasets)
				cms.AddRange(on.PropagateEmbeddedTeam());

			SetOntology(on);
		}

		if (ArgumentationModelFile is not null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(PropagateTeam), Key, Owner.Session.Identifier, () => "Propagating team to argumentation model", iTaskId);
			ArgumentationModel arm = GetArgumentationModel().Dataset;

			cms.AddRange(TeamCopier.Merge(tmSource, arm.EmbeddedTeam, false));

			if (bRecurseDatasets)
				cms.AddRange(arm.PropagateEmbeddedTeam(bRecurseDatasets));

			SetArgumentationModel(arm);
		}

		if (AgencyModelFile is not null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(PropagateTeam), Key, Owner.Session.Identifier, () => "Propagating team to agency model", iTaskId);
			AgencyModel aym = GetAgencyModel().Dataset;

			cms.AddRange(TeamCopier.Merge(tmSource, aym.EmbeddedTeam, false));

			if (bRecurseDatasets)
				cms.AddRange(aym.PropagateEmbeddedTeam(bRecurseDatasets));

			SetAgencyModel(aym);
		}

		Globals.Logger?.DecreaseNestingLevel();
		Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportCaching", nameof(Document), nameof(PropagateTeam), Key, Owner.Session.Identifier, iRefersTo: iTaskId);

		return cms;
	}

	#region Handling Context
	/// <summary>
	/// Creates a context for this document.
	/// </summary>
	public (Context, DocumentFile) CreateContext(CreateDatasetOfDocumentMode cddm)
	{
		// Fails before anything is built when the session lacks write access.
		Owner.Persister.Session.EnsureWriteAccess("Creating a context");

		// One context file per document; DeleteContext or UnAssignContextFile frees the slot.
		if (ContextFile is not null)
			throw new InvalidOperationException("This document already has a context file.");

		var cx = new Context(DataConversion.TruncateText("Context for " + Title, 128, true), Owner.Session.UserName);

		switch (cddm)
		{
			case CreateDatasetOfDocumentMode.CopyFromCorpus:
				if (Owner.EmbeddedContext is not null)
					ContextCopier.Merge(Owner.EmbeddedContext, cx, false);
				break;
			case CreateDatasetOfDocumentMode.MergeFromTopics:
				// All topics count here, whereas the propagation steps in the other Create methods
				// use ActiveTopics, which follows the current filter.
				foreach (Topic to in AllTopics.Where(to => to.EmbeddedContext is not null))
					ContextCopier.Merge(to.EmbeddedContext, cx, false);
				break;
			case CreateDatasetOfDocumentMode.Blank:
				break;
			default:
				throw new InvalidOperationException($"Unknown create dataset of document mode '{cddm}'.");
		}

		// The new context is cached before it is written, so GetContext returns this very instance
		// once the file is assigned, without reloading it.
		CacheDataset(new DatasetWithInfo<Context>(cx, new(this), true));

		string strFilename = Path.Combine(Folder.FullPath, GetDependentBaseFilename());
		strFilename = Path.ChangeExtension(strFilename, "llx");
		// The name is adjusted until no file of that name exists, so creating a dataset never
		// overwrites a file already in the folder. The ontology, argumentation model and agency
		// model files are named the same way.
		strFilename = Eldevia.Basics.Infrastructure.FileSystemUtils.MakeFilenameNonExistent(strFilename);

		new ContextPersister(Owner.Session.UserName).SaveContext(cx, this, strFilename);

		// Only the bare file name is passed, because EnsureFilenameWithoutFolder rejects any
		// directory part. The full path is combined with Folder again on assignment.
		DocumentFile docfiResult = AssignContextFile(Path.GetFileName(strFilename));

		return (cx, docfiResult);
	}

	private DatasetWithInfo<Context> m_tuCachedContext;
	/// <summary>
	/// Gets a copy of the embedded context of this document.
	/// </summary>
	/// <returns>The copy, or <see langword="null"/> if there is no embedded context.</returns>
	/// <remarks>
	/// This implements some internal caching.
	/// </remarks>
	public DatasetWithInfo<Context> GetContext()
	{
		if (ContextFile is null)
			return null;

		if (m_tuCachedContext is null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(GetContext), Key, Owner.Session.Identifier, () => "Cache miss; loading.");

			var cop = new ContextPersister(Owner.Session.UserName);

			DatasetWithInfo<Context> cxwi = cop.LoadContext(ContextFile.FullPath);

			CacheDataset(cxwi);
		}
		else
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(GetContext), Key, Owner.Session.Identifier, () => "Cache hit.");
		}

		return m_tuCachedContext;
	}

	/// <summary>
	/// Sets or replaces the context dataset of this document.
	/// </summary>
	public void SetContext(Context cx)
	{
		// Without a context file, a blank context is created and saved first and then overwritten
		// with cx below. This path needs write access, because CreateContext demands it.
		if (ContextFile is null)
			_ = CreateContext(CreateDatasetOfDocumentMode.Blank);

		var cop = new ContextPersister(Owner.Session.UserName);
		cop.SaveContext(cx, this, ContextFile.FullPath);
		// Cached after saving, so the cache holds cx and not the blank dataset from CreateContext.
		CacheDataset(new DatasetWithInfo<Context>(cx, new(this), true));
	}

	/// <summary>
	/// Propagates the context of this document to all datasets associated with it.
	/// </summary>
	/// <param name="bRecurseDatasets">A flag indicating if this is also to be propagated recursivelty from this dataset to embedded datasets.</param>
	/// <param name="bDeleteElements">A flag indicating whether to delete elements in target datasets that are not found in the source dataset.</param>
	public IReadOnlyList<CopyMessage> PropagateStandAloneContext(bool bRecurseDatasets, bool bDeleteElements)
	{
		var cms = new List<CopyMessage>();

		if (ContextFile is null)
			return cms;

		// Not null, because ContextFile was checked above.
		var cx = GetContext().Dataset;
		cms.AddRange(PropagateContext(cx, bRecurseDatasets, bDeleteElements));

		return cms;
	}

	/// <summary>
	/// Propagates a specified context of this document to all datasets associated with it.
	/// </summary>
	/// <param name="bRecurseDatasets">A flag indicating if this is also to be propagated recursivelty from this dataset to embedded datasets.</param>
	/// <param name="bDeleteElements">A flag indicating whether to delete elements in target datasets that are not found in the source dataset.</param>
	internal IReadOnlyList<CopyMessage> PropagateContext(Context cxSource, bool bRecurseDatasets, bool bDeleteElements)
	{
		int? iTaskId = Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(PropagateContext), Key, Owner.Session.Identifier, () => $"bRecurseDatasets = {bRecurseDatasets}");
		Globals.Logger?.IncreaseNestingLevel();

		var cms = new List<CopyMessage>();

		// The context goes into the ontology, the argumentation model and the agency model, and an
		// embedded context is created where none exists. bRecurseDatasets only affects the agency
		// model. Each target is saved back through its Set method.
		if (OntologyFile is not null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(PropagateContext), Key, Owner.Session.Identifier, () => "Propagating context to associated ontology file", iTaskId);
			Ontology on = GetOntology().Dataset;

			if (on.EmbeddedContext == null)
				on.CreateEmbeddedContext();

			cms.AddRange(ContextCopier.Merge(cxSource, on.EmbeddedContext, bDeleteElements));

			SetOntology(on);
		}

		if (ArgumentationModelFile is not null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(PropagateContext), Key, Owner.Session.Identifier, () => "Propagating context to associated argumentation model file", iTaskId);
			ArgumentationModel arm = GetArgumentationModel().Dataset;

			if (arm.EmbeddedContext == null)
				arm.CreateEmbeddedContext();

			cms.AddRange(ContextCopier.Merge(cxSource, arm.EmbeddedContext, bDeleteElements));

			SetArgumentationModel(arm);
		}

		if (AgencyModelFile is not null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(PropagateContext), Key, Owner.Session.Identifier, () => "Propagating context to associated agency model file", iTaskId);
			AgencyModel aym = GetAgencyModel().Dataset;

			// The agency model's embedded context is created blank, as in CreateAgencyModel, and
			// the source context is merged into it below.
			if (aym.EmbeddedContext == null)
				aym.CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.Blank);

			cms.AddRange(ContextCopier.Merge(cxSource, aym.EmbeddedContext, bDeleteElements));

			if (bRecurseDatasets)
				cms.AddRange(aym.PropagateEmbeddedContext(true, bDeleteElements));

			SetAgencyModel(aym);
		}

		Globals.Logger?.DecreaseNestingLevel();
		Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportCaching", nameof(Document), nameof(PropagateContext), Key, Owner.Session.Identifier, iRefersTo: iTaskId);

		return cms;
	}

	/// <summary>
	/// Deletes the context of this document.
	/// </summary>
	public void DeleteContext()
	{
		if (ContextFile == null)
			throw new InvalidOperationException("This document has no context file.");

		string strFilename = ContextFile.FullPath;

		// The file is unassigned before it is deleted, and File.Delete does not throw for a
		// missing file. If the delete fails, the file is already unassigned but the cache still
		// holds the dataset.
		UnAssignContextFile();
		File.Delete(strFilename);
		UnCacheContext();
	}
	#endregion

	#region Handling Ontology
	/// <summary>
	/// Creates an ontology for this document.
	/// </summary>
	public (Ontology, DocumentFile) CreateOntology(CreateDatasetOfDocumentMode cddm, PropagateDatasetOnCreationForDocumentMode pdcdmContext)
	{
		Owner.Persister.Session.EnsureWriteAccess("Creating an ontology");

		if (OntologyFile is not null)
			throw new InvalidOperationException("This document already has an ontology file.");

		var on = new Ontology(DataConversion.TruncateText("Ontology for " + Title, 128, true), Owner.Session.UserName);

		// TextContent reads and normalises the text file, and the dataset gets a copy of that
		// text.
		if (TextContent is not null)
			on.TextContent.CopyFrom(TextContent);

		switch (cddm)
		{
			case CreateDatasetOfDocumentMode.CopyFromCorpus:
				if (Owner.EmbeddedOntology is not null)
					OntologyCopier.Merge(Owner.EmbeddedOntology, on, false, false);
				break;
			case CreateDatasetOfDocumentMode.MergeFromTopics:
				foreach (Topic to in AllTopics.Where(to => to.EmbeddedOntology is not null))
					OntologyCopier.Merge(to.EmbeddedOntology, on, false, false);
				break;
			case CreateDatasetOfDocumentMode.Blank:
				break;
			default:
				throw new InvalidOperationException($"Unknown create dataset of document mode '{cddm}'.");
		}

		// Handle context propagation
		switch (pdcdmContext)
		{
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromDocument:
				if (ContextFile is not null)
				{
					on.CreateEmbeddedContext();
					ContextCopier.Merge(GetContext().Dataset, on.EmbeddedContext, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromTopics:
				var celoT = ActiveTopics;
				// An embedded context is created as soon as there is one active topic, even if
				// none of them carries a context.
				if (celoT.Count > 0)
				{
					on.CreateEmbeddedContext();
					foreach (Topic to in celoT.Where(to => to.EmbeddedContext is not null))
						ContextCopier.Merge(to.EmbeddedContext, on.EmbeddedContext, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus:
				if (Owner.EmbeddedContext is not null)
				{
					on.CreateEmbeddedContext();
					ContextCopier.Merge(Owner.EmbeddedContext, on.EmbeddedContext, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.DoNotPropagate:
				break;
			default:
				throw new InvalidOperationException($"Unknown propagate dataset on creation for document mode for context '{pdcdmContext}'.");
		}

		CacheDataset(new DatasetWithInfo<Ontology>(on, new(this), true));

		string strFilename = Path.Combine(Folder.FullPath, GetDependentBaseFilename());
		strFilename = Path.ChangeExtension(strFilename, "llo");
		strFilename = Eldevia.Basics.Infrastructure.FileSystemUtils.MakeFilenameNonExistent(strFilename);

		new OntologyPersister(Owner.Session.UserName).SaveOntology(on, this, strFilename);

		DocumentFile docfiResult = AssignOntologyFile(Path.GetFileName(strFilename));

		return (on, docfiResult);
	}

	private DatasetWithInfo<Ontology> m_tuCachedOntology;
	/// <summary>
	/// Gets a copy of the embedded ontology of this document.
	/// </summary>
	/// <returns>The copy, or <see langword="null"/> if there is no embedded ontology.</returns>
	/// <remarks>
	/// This implements some internal caching.
	/// </remarks>
	public DatasetWithInfo<Ontology> GetOntology()
	{
		if (OntologyFile is null)
			return null;

		if (m_tuCachedOntology is null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(GetOntology), Key, Owner.Session.Identifier, () => "Cache miss; loading.");

			var op = new OntologyPersister(Owner.Session.UserName);

			var tup = op.LoadOntology(OntologyFile.FullPath);

			CacheDataset(tup);
		}
		else
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(GetOntology), Key, Owner.Session.Identifier, () => "Cache hit.");
		}

		return m_tuCachedOntology;
	}

	/// <summary>
	/// Sets or replaces the ontology dataset of this document.
	/// </summary>
	public void SetOntology(Ontology on)
	{
		// As in SetContext, a blank ontology is created first without propagation and then
		// overwritten.
		if (OntologyFile is null)
			_ = CreateOntology(CreateDatasetOfDocumentMode.Blank, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate);

		var op = new OntologyPersister(Owner.Session.UserName);
		op.SaveOntology(on, this, OntologyFile.FullPath);
		CacheDataset(new DatasetWithInfo<Ontology>(on, new(this), true));
	}

	/// <summary>
	/// Propagates the ontology of this document to all datasets associated with it.
	/// </summary>
	/// <param name="bRecurseDatasets">A flag indicating if this is also to be propagated recursively from this dataset to embedded datasets.</param>
	/// <param name="bDeleteElements">A flag indicating whether to delete elements in target datasets that are not found in the source dataset.</param>
	public IReadOnlyList<CopyMessage> PropagateStandAloneOntology(bool bRecurseDatasets, bool bDeleteElements)
	{
		var cms = new List<CopyMessage>();

		if (OntologyFile is null)
			return cms;

		DatasetWithInfo<Ontology> onwi = GetOntology();
		Ontology on = onwi.Dataset;

		cms.AddRange(PropagateOntology(on , bRecurseDatasets, bDeleteElements));
		return cms;
	}

	/// <summary>
	/// Propagates a specified ontology of this document to all datasets associated with it.
	/// </summary>
	/// <param name="bRecurseDatasets">A flag indicating if this is also to be propagated recursively from this dataset to embedded datasets.</param>
	/// <param name="bDeleteElements">A flag indicating whether to delete elements in target datasets that are not found in the source dataset.</param>
	internal IReadOnlyList<CopyMessage> PropagateOntology(Ontology onSource, bool bRecurseDatasets, bool bDeleteElements)
	{
		int? iTaskId = Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(PropagateOntology), Key, Owner.Session.Identifier, () => $"bRecurseDatasets = {bRecurseDatasets}");
		Globals.Logger?.IncreaseNestingLevel();

		var cms = new List<CopyMessage>();

		if (ArgumentationModelFile is not null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(PropagateOntology), Key, Owner.Session.Identifier, () => "Propagating ontology to associated argumentation model file", iTaskId);
			ArgumentationModel arm = GetArgumentationModel().Dataset;

			if (arm.EmbeddedOntology == null)
				arm.CreateEmbeddedOntology();

			cms.AddRange(OntologyCopier.Merge(onSource, arm.EmbeddedOntology, false, bDeleteElements));

			SetArgumentationModel(arm);
		}

		if (AgencyModelFile is not null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(PropagateOntology), Key, Owner.Session.Identifier, () => "Propagating ontology to associated agency model file", iTaskId);
			AgencyModel aym = GetAgencyModel().Dataset;

			if (aym.EmbeddedOntology == null)
				aym.CreateEmbeddedOntology();

			cms.AddRange(OntologyCopier.Merge(onSource, aym.EmbeddedOntology, false, bDeleteElements));

			if (bRecurseDatasets)
				cms.AddRange(aym.PropagateEmbeddedOntology(bDeleteElements));

			SetAgencyModel(aym);
		}

		Globals.Logger?.DecreaseNestingLevel();
		Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportCaching", nameof(Document), nameof(PropagateOntology), Key, Owner.Session.Identifier, iRefersTo: iTaskId);

		return cms;
	}

	/// <summary>
	/// Deletes the ontology of this document.
	/// </summary>
	public void DeleteOntology()
	{
		if (OntologyFile == null)
			throw new InvalidOperationException("This document has no ontology file.");

		string strFilename = OntologyFile.FullPath;

		UnAssignOntologyFile();
		File.Delete(strFilename);
		UnCacheOntology();
	}
	#endregion

	#region Handling ArgumentationModel
	/// <summary>
	/// Creates an argumentation model for this document.
	/// </summary>
	public (ArgumentationModel, DocumentFile) CreateArgumentationModel(PropagateDatasetOnCreationForDocumentMode pdcdmContext, PropagateDatasetOnCreationForDocumentMode pdcdmOntology)
	{
		Owner.Persister.Session.EnsureWriteAccess("Creating an argumentation model");

		if (ArgumentationModelFile is not null)
			throw new InvalidOperationException("This document already has an argumentation model file.");

		var arm = new ArgumentationModel(DataConversion.TruncateText("Argumentation model for " + Title, 128, true), Owner.Session.UserName);

		if (TextContent is not null)
			arm.TextContent.CopyFrom(TextContent);

		// Handle context propagation
		switch (pdcdmContext)
		{
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromDocument:
				if (ContextFile is not null)
				{
					Context cx = GetContext().Dataset;
					arm.CreateEmbeddedContext();
					ContextCopier.Merge(cx, arm.EmbeddedContext, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromTopics:
				var celoT = ActiveTopics;
				if (celoT.Count > 0)
				{
					arm.CreateEmbeddedContext();
					foreach (Topic to in celoT.Where(to => to.EmbeddedContext is not null))
						ContextCopier.Merge(to.EmbeddedContext, arm.EmbeddedContext, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus:
				if (Owner.EmbeddedContext is not null)
				{
					arm.CreateEmbeddedContext();
					ContextCopier.Merge(Owner.EmbeddedContext, arm.EmbeddedContext, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.DoNotPropagate:
				break;
			default:
				throw new InvalidOperationException($"Unknown propagate dataset on creation for document mode for context '{pdcdmContext}'.");
		}

		// Handle ontology propagation
		switch (pdcdmOntology)
		{
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromDocument:
				if (OntologyFile is not null)
				{
					Ontology on = GetOntology().Dataset;
					arm.CreateEmbeddedOntology();
					OntologyCopier.Merge(on, arm.EmbeddedOntology, true, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromTopics:
				var celoT = ActiveTopics;
				if (celoT.Count > 0)
				{
					arm.CreateEmbeddedOntology();
					foreach (Topic to in celoT.Where(to => to.EmbeddedOntology is not null))
						OntologyCopier.Merge(to.EmbeddedOntology, arm.EmbeddedOntology, false, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus:
				if (Owner.EmbeddedOntology is not null)
				{
					arm.CreateEmbeddedOntology();
					OntologyCopier.Merge(Owner.EmbeddedOntology, arm.EmbeddedOntology, true, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.DoNotPropagate:
				break;
			default:
				throw new InvalidOperationException($"Unknown propagate dataset on creation for document mode for ontology '{pdcdmOntology}'.");
		}

		CacheDataset(new DatasetWithInfo<ArgumentationModel>(arm, new(this), true));

		string strFilename = Path.Combine(Folder.FullPath, GetDependentBaseFilename());
		strFilename = Path.ChangeExtension(strFilename, "lla");
		strFilename = Eldevia.Basics.Infrastructure.FileSystemUtils.MakeFilenameNonExistent(strFilename);

		new ArgumentationModelPersister(Owner.Session.UserName).SaveArgumentationModel(arm, this, strFilename);

		DocumentFile docfiResult = AssignArgumentationModelFile(Path.GetFileName(strFilename));

		return (arm, docfiResult);
	}

	private DatasetWithInfo<ArgumentationModel> m_tuCachedArgumentationModel;
	/// <summary>
	/// Gets a copy of the embedded argumentation model of this document.
	/// </summary>
	/// <returns>The copy, or <see langword="null"/> if there is no embedded argumentation model.</returns>
	/// <remarks>
	/// This implements some internal caching.
	/// </remarks>
	public DatasetWithInfo<ArgumentationModel> GetArgumentationModel()
	{
		if (ArgumentationModelFile is null)
			return null;

		if (m_tuCachedArgumentationModel is null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(GetArgumentationModel), Key, Owner.Session.Identifier, () => "Cache miss; loading.");

			var ap = new ArgumentationModelPersister(Owner.Session.UserName);

			DatasetWithInfo<ArgumentationModel> armwi = ap.LoadArgumentationModel(ArgumentationModelFile.FullPath);

			CacheDataset(armwi);
		}
		else
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(GetArgumentationModel), Key, Owner.Session.Identifier, () => "Cache hit.");
		}

		return m_tuCachedArgumentationModel;
	}

	/// <summary>
	/// Sets or replaces the argumentation model of this document.
	/// </summary>
	public void SetArgumentationModel(ArgumentationModel arm)
	{
		if (ArgumentationModelFile is null)
			_ = CreateArgumentationModel(PropagateDatasetOnCreationForDocumentMode.DoNotPropagate, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate);

		var op = new ArgumentationModelPersister(Owner.Session.UserName);
		op.SaveArgumentationModel(arm, this, ArgumentationModelFile.FullPath);
		CacheDataset(new DatasetWithInfo<ArgumentationModel>(arm, new(this), true));
	}

	/// <summary>
	/// Deletes the argumentation model of this document.
	/// </summary>
	public void DeleteArgumentationModel()
	{
		if (ArgumentationModelFile == null)
			throw new InvalidOperationException("This document has no argumentation model file.");

		string strFilename = ArgumentationModelFile.FullPath;

		UnAssignArgumentationModelFile();
		File.Delete(strFilename);
		UnCacheArgumentationModel();
	}
	#endregion

	#region Handling AgencyModel
	/// <summary>
	/// Creates an agency model for this document.
	/// </summary>
	public (AgencyModel, DocumentFile) CreateAgencyModel(PropagateDatasetOnCreationForDocumentMode pdcdmContext, PropagateDatasetOnCreationForDocumentMode pdcdmOntology, PropagateDatasetOnCreationForDocumentMode pdcdmArgumentationModel, PropagateDatasetOnCreationForDocumentMode pdcdmQuestionSet)
	{
		Owner.Persister.Session.EnsureWriteAccess("Creating an agency model");

		if (AgencyModelFile is not null)
			throw new InvalidOperationException("This document already has an agency model file.");

		var aym = new AgencyModel(DataConversion.TruncateText("Agency model for " + Title, 128, true), Owner.Session.UserName);

		if (TextContent is not null)
			aym.TextContent.CopyFrom(TextContent);

		// Handle context propagation
		switch (pdcdmContext)
		{
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromDocument:
				if (ContextFile is not null)
				{
					Context cx = GetContext().Dataset;
					aym.CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.Blank);
					ContextCopier.Merge(cx, aym.EmbeddedContext, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromTopics:
				var celoT = ActiveTopics;
				if (celoT.Count > 0)
				{
					aym.CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.Blank);
					foreach (Topic to in celoT.Where(to => to.EmbeddedContext is not null))
						ContextCopier.Merge(to.EmbeddedContext, aym.EmbeddedContext, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus:
				if (Owner.EmbeddedContext is not null)
				{
					aym.CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.Blank);
					ContextCopier.Merge(Owner.EmbeddedContext, aym.EmbeddedContext, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.DoNotPropagate:
				break;
			default:
				throw new InvalidOperationException($"Unknown propagate dataset on creation for document mode for context '{pdcdmContext}'.");
		}

		// Handle ontology propagation
		switch (pdcdmOntology)
		{
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromDocument:
				if (OntologyFile is not null)
				{
					Ontology on = GetOntology().Dataset;
					aym.CreateEmbeddedOntology();
					OntologyCopier.Merge(on, aym.EmbeddedOntology, true, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromTopics:
				var celoT = ActiveTopics;
				if (celoT.Count > 0)
				{
					aym.CreateEmbeddedOntology();
					foreach (Topic to in celoT.Where(to => to.EmbeddedOntology is not null))
						OntologyCopier.Merge(to.EmbeddedOntology, aym.EmbeddedOntology, false, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus:
				if (Owner.EmbeddedOntology is not null)
				{
					aym.CreateEmbeddedOntology();
					OntologyCopier.Merge(Owner.EmbeddedOntology, aym.EmbeddedOntology, true, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.DoNotPropagate:
				break;
			default:
				throw new InvalidOperationException($"Unknown propagate dataset on creation for document mode for ontology '{pdcdmOntology}'.");
		}

		// Handle argumentation model propagation
		switch (pdcdmArgumentationModel)
		{
			// Only the document's own argumentation model can be propagated; any other mode ends
			// in the exception.
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromDocument:
				if (ArgumentationModelFile is not null)
				{
					aym.CreateEmbeddedArgumentationModel();
					ArgumentationModelCopier.Copy(GetArgumentationModel().Dataset, aym.EmbeddedArgumentationModel, true);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.DoNotPropagate:
				break;
			default:
				throw new InvalidOperationException($"Unknown propagate dataset on creation for document mode for argumentation model '{pdcdmArgumentationModel}'.");
		}

		// The question set accepts only propagation from topics, from the corpus, or none.
		// PropagateFromDocument ends in the exception.
		switch (pdcdmQuestionSet)
		{
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromTopics:
				var celoT = ActiveTopics;
				if (celoT.Count > 0)
				{
					foreach (Topic to in celoT.Where(to => to.EmbeddedQuestionSet is not null))
						QuestionSetCopier.Merge(to.EmbeddedQuestionSet, aym.EmbeddedQuestionSet, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus:
				if (Owner.EmbeddedQuestionSet is not null)
				{
					QuestionSetCopier.Merge(Owner.EmbeddedQuestionSet, aym.EmbeddedQuestionSet, false);
				}
				break;
			case PropagateDatasetOnCreationForDocumentMode.DoNotPropagate:
				break;
			default:
				throw new InvalidOperationException($"Unknown propagate dataset on creation for document mode for question set '{pdcdmQuestionSet}'.");
		}

		CacheDataset(new DatasetWithInfo<AgencyModel>(aym, new(this), true));

		string strFilename = Path.Combine(Folder.FullPath, GetDependentBaseFilename());
		strFilename = Path.ChangeExtension(strFilename, "lly");
		strFilename = Eldevia.Basics.Infrastructure.FileSystemUtils.MakeFilenameNonExistent(strFilename);

		new AgencyModelPersister(Owner.Session.UserName).SaveAgencyModel(aym, this, strFilename);

		DocumentFile docfiResult = AssignAgencyModelFile(Path.GetFileName(strFilename));

		return (aym, docfiResult);
	}

	private DatasetWithInfo<AgencyModel> m_tuCachedAgencyModel;
	/// <summary>
	/// Gets a copy of the embedded agency model of this document.
	/// </summary>
	/// <returns>The copy, or <see langword="null"/> if there is no embedded agency model.</returns>
	/// <remarks>
	/// This implements some internal caching.
	/// </remarks>
	public DatasetWithInfo<AgencyModel> GetAgencyModel()
	{
		if (AgencyModelFile is null)
			return null;

		if (m_tuCachedAgencyModel is null)
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(GetAgencyModel), Key, Owner.Session.Identifier, () => "Cache miss; loading.");

			var ap = new AgencyModelPersister(Owner.Session.UserName);

			DatasetWithInfo<AgencyModel> aymwi = ap.LoadAgencyModel(AgencyModelFile.FullPath);

			CacheDataset(aymwi);
		}
		else
		{
			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(GetAgencyModel), Key, Owner.Session.Identifier, () => "Cache hit.");
		}

		return m_tuCachedAgencyModel;
	}

	/// <summary>
	/// Sets or replaces the agency model of this document.
	/// </summary>
	public void SetAgencyModel(AgencyModel aym)
	{
		if (AgencyModelFile is null)
			_ = CreateAgencyModel(PropagateDatasetOnCreationForDocumentMode.DoNotPropagate, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate);

		var op = new AgencyModelPersister(Owner.Session.UserName);
		op.SaveAgencyModel(aym, this, AgencyModelFile.FullPath);
		CacheDataset(new DatasetWithInfo<AgencyModel>(aym, new(this), true));
	}

	/// <summary>
	/// Deletes the agency model of this document.
	/// </summary>
	public void DeleteAgencyModel()
	{
		if (AgencyModelFile == null)
			throw new InvalidOperationException("This document has no agency model file.");

		string strFilename = AgencyModelFile.FullPath;

		UnAssignAgencyModelFile();
		File.Delete(strFilename);
		UnCacheAgencyModel();
	}
	#endregion

	#region File Helpers
	/// <summary>
	/// Gets the kind of a specified source file based on its extension.
	/// </summary>
	public static SourceFileKind GetSourceFileKind(string strSourceFilename)
	{
		// Null, as passed by SourceFileKind when no source file is assigned, yields None.
		if (strSourceFilename == null)
			return SourceFileKind.None;

		string strExtension = Eldevia.LogosLink.Common.FileSystemUtils.GetFileNameExtension(strSourceFilename);

		// The checks run in this order, so an extension listed in more than one group takes the
		// first group's kind.
		if (CorpusGlobals.SupportedSourceFileExtensions_PDF.Contains(strExtension))
			return SourceFileKind.PDF;

		if (CorpusGlobals.SupportedSourceFileExtensions_Document.Contains(strExtension))
			return SourceFileKind.Document;

		if (CorpusGlobals.SupportedSourceFileExtensions_XML.Contains(strExtension))
			return SourceFileKind.XML;

		if (CorpusGlobals.SupportedSourceFileExtensions_JSON.Contains(strExtension))
			return SourceFileKind.JSON;

		if (CorpusGlobals.SupportedSourceFileExtensions_Image.Contains(strExtension))
			return SourceFileKind.Image;

		if (CorpusGlobals.SupportedSourceFileExtensions_Audio.Contains(strExtension))
			return SourceFileKind.Audio;

		if (CorpusGlobals.SupportedSourceFileExtensions_Video.Contains(strExtension))
			return SourceFileKind.Video;

		return SourceFileKind.None;
	}

	/// <summary>
	/// Creates a text file for this document.
	/// </summary>
	/// <remarks>
	/// An existing file is overwritten.
	/// </remarks>
	public DocumentFile CreateTextFile(string strText = "")
	{
		PropertyValidator.ValidatePropertyString("strText", strText, 0, int.MaxValue);

		Owner.Persister.Session.EnsureWriteAccess("Creating a file");

		// Only one text file is allowed; the current one must be unassigned first.
		if (TextFile is not null)
			throw new InvalidOperationException("This document already has a text file.");

		string strFilename = Path.Combine(Folder.FullPath, GetDependentBaseFilename());
		// Unlike the dataset files, this name is not made unique. File.CreateText truncates any
		// existing file of this name to zero length, as the remarks state.
		strFilename = Path.ChangeExtension(strFilename, CorpusGlobals.SupportedTextFileExtensions.First());

		using (File.CreateText(strFilename))
		{
		}

		// The file is created empty before assignment so that AssignTextFile finds it. The text is
		// then written through Content, which normalises it and raises TextChanged.
		var docfiResult = AssignTextFile(Path.GetFileName(strFilename));

		Content = strText;

		return docfiResult;
	}

	/// <summary>
	/// Checks whether it is possible to extract text from the source file to a new text file.
	/// </summary>
	public bool CanExtractText()
	{
		if (!Owner.Persister.Session.IsWriteAccess())
			return false;

		if (SourceFile is null)
			return false;

		// Same rule as in ExtractText: only a text file with some content prevents extraction.
		if (TextFile is not null)
			if (TextContent?.Text.Length > 0)
				return false;

		// Image, audio and video sources cannot be extracted here, although titles can be taken
		// from them.
		return
			SourceFileKind switch
			{
				SourceFileKind.Document or SourceFileKind.PDF or SourceFileKind.XML or SourceFileKind.JSON => true,
				_ => false,
			};
	}

	/// <summary>
	/// Attempts to extract text from the source file to a new text file.
	/// </summary>
	public bool ExtractText()
	{
		Owner.Persister.Session.EnsureWriteAccess("Extracting text");

		EnsureSourceFileExists();

		// An assigned but empty text file does not block extraction; one with text does.
		if (TextFile is not null)
			if (TextContent?.Text.Length > 0)
				throw new InvalidOperationException("This document already has a text file with some text in it.");

		// Write access, the source file and the source kind are checked again. A kind that cannot
		// be extracted returns false rather than throwing.
		if (!CanExtractText())
			return false;

		var txex = new TextExtractor(SourceFile.FullPath);
		string strText = txex.ExtractText();

		// The text file takes the source file's path with the text extension, so it sits beside
		// the source file. File.WriteAllText replaces any file already at that path.
		string strNewTextFilename = Path.ChangeExtension(SourceFile.FullPath, CorpusGlobals.SupportedTextFileExtensions.First());

		File.WriteAllText(strNewTextFilename, strText);

		// AssignTextFile normalises the raw extracted text in place and replaces any empty text
		// file assigned before. That earlier file stays on disk.
		AssignTextFile(Path.GetFileName(strNewTextFilename));

		return true;
	}

	/// <summary>
	/// Cleans the document text up.
	/// </summary>
	public void CleanUpText(TextCleaningOptions txcop = null)
	{
		Owner.Persister.Session.EnsureWriteAccess("Text cleanup");

		EnsureTextFileExists();

		// Default options follow the document's current language.
		if (txcop == null)
			txcop = new TextCleaningOptions(Language);

		// Content is read from and written back to the file. The setter checks write access again,
		// normalises the cleaned text and raises TextChanged.
		string strContent = Content;
		strContent = new TextCleaner(strContent, txcop).CleanUp();
		Content = strContent;
	}

	/// <summary>
	/// Normalises the text file of this document.
	/// </summary>
	public void NormaliseTextFile()
	{
		EnsureTextFileExists();

		string strTextFilename = TextFile.Filename;

		// Unassigning and then assigning again rereads the file, normalises and rewrites it, and
		// raises TextChanged and LanguageChanged.
		TextFile.UnAssign();
		AssignTextFile(strTextFilename);
	}
	#endregion

	#region Labels Handling
	/// <summary>
	/// Adds a label to this document.
	/// </summary>
	public void AddLabel(Label la)
	{
		// The label must belong to this corpus, and adding it twice has no effect.
		Validation.ValidatePropertyItem("la", la, false, Owner.AllLabels);

		if (la.AllDocuments.Contains(this))
			return;

		la.AllDocuments.Add(this);
	}

	/// <summary>
	/// Removes a label from this document.
	/// </summary>
	public void RemoveLabel(Label la)
	{
		// Unlike AddLabel, the label is not checked against the corpus. Removing a label that is
		// not assigned does nothing.
		if (!la.AllDocuments.Contains(this))
			return;

		la.AllDocuments.Remove(this);
	}

	/// <summary>
	/// Removes all labels from this document.
	/// </summary>
	public void RemoveAllLabels() => AllLabels.ToList().ForEach(RemoveLabel);
	#endregion

	#region Topics Handling
	/// <summary>
	/// Adds a topic to this document.
	/// </summary>
	public void AddTopic(Topic to)
	{
		Validation.ValidatePropertyItem("to", to, false, Owner.AllTopics);
		if (to.AllDocuments.Contains(this))
			return;

		to.AllDocuments.Add(this);
	}

	/// <summary>
	/// Removes a topic from this document.
	/// </summary>
	public void RemoveTopic(Topic to)
	{
		if (!to.AllDocuments.Contains(this))
			return;

		to.AllDocuments.Remove(this);
	}

	/// <summary>
	/// Removes all topics from this document.
	/// </summary>
	public void RemoveAllTopics() => AllTopics.ToList().ForEach(RemoveTopic);
	#endregion

	#region Authors Handling
	/// <summary>
	/// Adds an author to this document.
	/// </summary>
	public void AddAuthor(Author au)
	{
		Validation.ValidatePropertyItem("au", au, false, Owner.AllAuthors);
		if (au.AllDocuments.Contains(this))
			return;

		au.AllDocuments.Add(this);
	}

	/// <summary>
	/// Removes an author from this document.
	/// </summary>
	public void RemoveAuthor(Author au)
	{
		if (!au.AllDocuments.Contains(this))
			return;

		au.AllDocuments.Remove(this);
	}

	/// <summary>
	/// Removes all authors from this document.
	/// </summary>
	public void RemoveAllAuthors() => AllAuthors.ToList().ForEach(RemoveAuthor);
	#endregion

	#region Document References Handling
	/// <summary>
	/// Creates a reference from this document to a specified document. This reference is to be used as a persistent link.
	/// </summary>
	public DocumentReference AddNewDocumentReference(Document docTarget)
	{
		EnsureIsNotDeleted();

		// Only one reference per target document is allowed.
		if (AllOutgoingDocumentReferences.Any(dref => dref.TargetDocument == docTarget))
			throw new SemanticsException($"Document {Key} already references document {docTarget.Key}.");

		var dref = new DocumentReference(this, Owner.GetNewId(), docTarget);
		AllOutgoingDocumentReferences.Add(dref);
		docTarget.AllIncomingDocumentReferences.Add(dref);

		return dref;
	}

	/// <summary>
	/// Loading skips the duplicate check and keeps the stored id.
	/// </summary>
	internal DocumentReference LoadDocumentReference(int iId, Document docTarget)
	{
		var dref = new DocumentReference(this, iId, docTarget);
		AllOutgoingDocumentReferences.Add(dref);
		docTarget.AllIncomingDocumentReferences.Add(dref);

		return dref;
	}

	/// <summary>
	/// Deletes a document reference with a specified id.
	/// </summary>
	public void DeleteDocumentReference(int iId)
	{
		// Only outgoing references are looked up. An incoming reference must be deleted through
		// the document that owns it.
		Dataset.EnsureIdExists(iId, AllOutgoingDocumentReferences);
		AllOutgoingDocumentReferences[iId].Delete();
	}

	/// <summary>
	/// Deletes all document references of this document.
	/// </summary>
	public void DeleteAllDocumentReferences()
	{
		EnsureIsNotDeleted();

		// A copy of the list is iterated, so the loop is unaffected if deleting changes the
		// reference collections.
		AllDocumentReferences.ToList().ForEach(dref => dref.Delete());
	}

	/// <summary>
	/// Counts the distance (number of hops) between this document and a specified document: from this document to the target document, following outgoing documnt references.
	/// </summary>
	/// <returns>The distance, or 0 if there is no route between the two documents, directly of via intermediary document references.</returns>
	public int CountDocumentReferenceHopsTo(Document docTarget)
	{
		if (docTarget == this)
			throw new InvalidOperationException("Can't count hops from a document to itself.");

		var hsVisited = new HashSet<Document> { this };
		var lidocFrontier = new List<Document> { this };
		int iHops = 0;

		// 0 means there is no route. Example: with A→B and B→C, the hop count from A to C is 2; if
		// A→C also exists, it is 1.
		while (lidocFrontier.Count > 0)
		{
			++iHops;
			var lidocNext = new List<Document>();

			foreach (Document doc in lidocFrontier)
			{
				foreach (DocumentReference dref in doc.AllOutgoingDocumentReferences.ToList())
				{
					if (dref.TargetDocument == docTarget)
						return iHops;

					if (hsVisited.Add(dref.TargetDocument))
						lidocNext.Add(dref.TargetDocument);
				}
			}

			lidocFrontier = lidocNext;
		}

		return 0;
	}
	#endregion

	#region Statistics Handling
	/// <summary>
	/// Creates a TextStatistics object for the content of the text file of this document.
	/// </summary>
	public TextStatistics CreateTextStatistics()
	{
		EnsureTextFileExists();

		return new TextStatistics(TextContent);
	}
	#endregion

	#region Validation Helpers
	/// <summary>
	/// Clears the slot for the file's kind without comparing names.
	/// </summary>
	internal void UnAssignFile(DocumentFile docfi)
	{
		switch (docfi.Kind)
		{
			case DocumentFileKind.Source:
				UnAssignSourceFile();
				break;
			case DocumentFileKind.Text:
				UnAssignTextFile();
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
		// Precedence for the base name is the source file, then the text file, then the last
		// assigned file, then Key. Example: with the source file "report.pdf" and kind Ontology,
		// the result is "report.llo". A document without files and kind Text gives Key with the
		// first supported text extension.
		string strBaseFilename = SourceFile is not null ? SourceFile.Filename
								: TextFile is not null ? TextFile.Filename
								: Files.Any() ? Files.Last().Filename
								: Key;

		string strExtension = dfk switch
		{
			DocumentFileKind.Source => throw new InvalidOperationException("Source file names cannot be generated."),
			DocumentFileKind.Text => CorpusGlobals.SupportedTextFileExtensions.First(),
			DocumentFileKind.Context => "llx",
			DocumentFileKind.Ontology => "llo",
			DocumentFileKind.ArgumentationModel => "lla",
			DocumentFileKind.AgencyModel => "lly",
			_ => throw new InvalidOperationException($"Unknown document file kind '{dfk}'."),
		};

		return Path.ChangeExtension(strBaseFilename, strExtension);
	}
	#endregion

	#region Implementations of Abstract Methods
	protected override void DeleteImpl()
	{
		// Links, collection membership, labels, topics and authors are removed while the document
		// is still listed in its folder and in the corpus.
		DeleteAllDocumentReferences();

		// The matching collections are listed first, so RemoveDocument does not run while the
		// query is still enumerating ManualCollections.
		Owner.ManualCollections.Where(mc => mc.Documents.Contains(this)).ToList().ForEach(mc => mc.RemoveDocument(this));
		RemoveAllLabels();
		RemoveAllTopics();
		RemoveAllAuthors();

		Folder.AllDocuments.Remove(this);

		Owner.AllDocuments.Remove(this);
	}
	#endregion

	#region Handling Caching
	private void CacheDataset(DatasetWithInfo<Context> cxwi)
	{
		Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(CacheDataset), Key, Owner.Session.Identifier, () => cxwi.ToString());

		m_tuCachedContext = cxwi;
		// The handler clears the cache whenever this dataset instance raises Saved. It stays
		// attached after the cache has moved on to another instance, so a later Saved on an older
		// instance also clears whatever is cached then. The other three CacheDataset overloads
		// follow the same rule.
		m_tuCachedContext.Dataset.Saved += (_, _) => UnCacheContext();
	}

	private void CacheDataset(DatasetWithInfo<Ontology> onwi)
	{
		Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(CacheDataset), Key, Owner.Session.Identifier, () => onwi.ToString());

		m_tuCachedOntology = onwi;
		m_tuCachedOntology.Dataset.Saved += (_, _) => UnCacheOntology();
	}

	private void CacheDataset(DatasetWithInfo<ArgumentationModel> armwi)
	{
		Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(CacheDataset), Key, Owner.Session.Identifier, () => armwi.ToString());

		m_tuCachedArgumentationModel = armwi;
		m_tuCachedArgumentationModel.Dataset.Saved += (_, _) => UnCacheArgumentationModel();
	}

	private void CacheDataset(DatasetWithInfo<AgencyModel> aymwi)
	{
		Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(CacheDataset), Key, Owner.Session.Identifier, () => aymwi.ToString());

		m_tuCachedAgencyModel = aymwi;
		m_tuCachedAgencyModel.Dataset.Saved += (_, _) => UnCacheAgencyModel();
	}

	private void UnCacheContext()
	{
		Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(UnCacheContext), Key, Owner.Session.Identifier, () => m_tuCachedContext?.ToString() ?? "");
		m_tuCachedContext = null;
	}

	private void UnCacheOntology()
	{
		Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(UnCacheOntology), Key, Owner.Session.Identifier, () => m_tuCachedOntology?.ToString() ?? "");
		m_tuCachedOntology = null;
	}

	private void UnCacheArgumentationModel()
	{
		Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(UnCacheArgumentationModel), Key, Owner.Session.Identifier, () => m_tuCachedArgumentationModel?.ToString() ?? "");
		m_tuCachedArgumentationModel = null;
	}

	private void UnCacheAgencyModel()
	{
		Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportCaching", nameof(Document), nameof(UnCacheAgencyModel), Key, Owner.Session.Identifier, () => m_tuCachedAgencyModel?.ToString() ?? "");
		m_tuCachedAgencyModel = null;
	}
	#endregion

	/// <summary>
	/// Gets the base name of dependent files.
	/// </summary>
	private string GetDependentBaseFilename()
	{
		NameFilesAfterProperty nfap = Owner.NameFilesAfterProperty;

		switch (nfap)
		{
			case NameFilesAfterProperty.Key:
				return Key;

			case NameFilesAfterProperty.SourceIdOrKey:
				// Path characters are stripped from SourceId or Title so that the result can serve
				// as a file name.
				if (SourceId.Length > 0)
					return DataConversion.RemovePathChars(SourceId, "");
				else
					return Key;

			case NameFilesAfterProperty.Title:
				return DataConversion.RemovePathChars(Title, "");

			default:
				throw new InvalidOperationException("Unexpected value for NameFilesAfterProperty: " + Owner.NameFilesAfterProperty);
		}
	}

	#region Various Validations
	private static void EnsureFilenameWithoutFolder(string strFilename)
	{
		if (Path.GetDirectoryName(strFilename) != string.Empty)
			throw new SemanticsException("The file name cannot include directory information.");
	}

	private static void EnsureFileOfKind(string strFilename, DocumentFileKind dfk)
	{
		if (!Corpus.IsFileNameOfKind(strFilename, dfk))
			throw new SemanticsException("The provided file is not of the right kind.");
	}

	private void EnsureFileNotAssignedToAnother(string strFilename)
	{
		Document doc = Owner.GetDocumentFromFile(strFilename);

		// A file already assigned to this document passes, so the same file can be assigned again;
		// only another owner is rejected.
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
	#endregion
}
