/*
 * Reads a legacy corpus database stream in JSON and rebuilds it as a Corpus with its option lists,
 * custom properties, embedded ontologies, folders, labels, topics, authors, documents, document
 * references and manual and smart collections. Load drives the sequential reader of the
 * JsonSerializer base, so the order of Read calls must match the stored layout, and fields added
 * in later format revisions are read only when the stored revision is high enough. Loaded element
 * ids that clash with an element already in the corpus get fresh ids. The dicMapIds table, shared
 * by the FixId helpers, then redirects each reference read through FixIdForReference. Smart
 * collection filters are rebuilt by a recursive reader for compound criteria.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink2VersionConvert.Settings;
using Label = Eldevia.LogosLink.CorpusEngine.Label;
namespace Eldevia.LogosLink2VersionConvert.Legacy;

internal class OldCorpusSerializer : JsonSerializer
{
	#region Private constants.
	/// <summary>
	/// Each revision constant marks the point where the stored layout changed: 4 adds EditTime and
	/// DateOfBirth, 5 adds WholeWord and IgnoreDiacritics to text criteria, 6 adds Nickname, 7 adds
	/// embedded ontologies, 8 adds document reference kinds and references, and 9 renames
	/// ModelFile.
	/// </summary>
	private const int ks_iPersistentFormatRevision_Corpus_3 = 3;
	private const int ks_iPersistentFormatRevision_Corpus_4 = 4;
	private const int ks_iPersistentFormatRevision_Corpus_5 = 5;
	private const int ks_iPersistentFormatRevision_Corpus_6 = 6;
	private const int ks_iPersistentFormatRevision_Corpus_7 = 7;
	private const int ks_iPersistentFormatRevision_Corpus_8 = 8;
	private const int ks_iPersistentFormatRevision_Corpus_9 = 9;
	/// <summary>
	/// Only a stream at this revision makes Load report bReadyForUse as true; older accepted
	/// revisions still load but return false.
	/// </summary>
	private const int ks_iPersistentFormatRevision_Corpus_Current = ks_iPersistentFormatRevision_Corpus_9;
	#endregion Private constants.
	#region Private fields.
  	/// <summary>
  	/// Maps a stored id to the id it received in the corpus, either because it clashed with an
  	/// existing element or because it is the stored root folder. Load does not clear it, so entries
  	/// persist for the life of the instance.
  	/// </summary>
  	private readonly Dictionary<int, int> dicMapIds = new();
	#endregion Private fields.
   #region Internal methods.
	/// <summary>
	/// Returns the rebuilt corpus and whether the stream was at the current revision. It returns
	/// (null, false) when an embedded ontology load reports a fatal error. A SerializationException
	/// passes through unchanged, and any other exception is wrapped by NewSerializationException.
	/// </summary>
	internal (Corpus? corResult, bool bReadyForUse) Load(StreamReader srr
	   , List<(string strText, bool bMayIgnore)> tusMessages
	   , string strFolder, DateTime dtCreation, Func<string, IEnumerable<AssociationSpec>
	   , List<(int iSourceId, int iDestId)>> funcPairAssociations, AnalystOptions opt)
	{
		// Prepare.
		Corpus? cor = null;
		// Declared outside the try because the return statement needs the revision after the try
		// ends.
		int iPR = 0;
		try
		{
			// Binds the base reader to the stream; every later Read call, including those of the
			// nested ontology serializer, consumes from this same position.
			SetUpForRead(srr);
			ReadStartObject();
			// LogosLink information.
			ReadPropertyName("LogosLinkInfo");
			ReadStartObject();
			// A revision of 2 or 10 fails the check below, because only 3 through 9 are accepted,
			// and the whole load stops.
			iPR = ReadPropertyValue<int>("PersistentFormatRevision");
			ReadEndObject();
			// Check.
			if (iPR != ks_iPersistentFormatRevision_Corpus_Current && !ks_isPersistentFormatRevisionOld_Corpus.Contains(iPR))
				throw new SerializationException($"The corpus database file uses persistent format revision {iPR}, which is not supported.");
			// Main data container - view data processed here directly on property Corpus.
			ReadPropertyName("Corpus");
			ReadStartObject();
			// Corpus level properties.
			var strGuid = ReadPropertyValue<string>("Guid");
			var strCorpusName = ReadPropertyValue<string>("Name");
			var strCorpusDescription = ReadPropertyValue<string>("Description");
			var iLastId = ReadPropertyValue<int>("LastAssignedId");
			TimeSpan timeEditTime = TimeSpan.Zero;
			// Before revision 4 there is no EditTime, so the analyst's worked time stays zero.
			if (iPR >= ks_iPersistentFormatRevision_Corpus_4)
				timeEditTime = ReadPropertyValue<TimeSpan>("EditTime");
			// The corpus name is truncated to 112 characters before it is stored in the dataset
			// details.
			DatasetDetails dt = new(Guid.Parse(strGuid), DataConversion.TruncateText(strCorpusName, 112, false), opt.UserName, dtCreation, opt.UserName, DateTime.UtcNow, strCorpusDescription, iLastId);
			// Assume that folder existence has been tested before.
			cor = new Corpus(dt, strFolder, opt.UserName, AccessMode.ReadWrite);
			cor.EmbeddedTeam = new($"Team for {cor.Name}", opt.UserName);
			// The embedded team gets one analyst built from the options, whose worked time carries
			// the stored edit time.
			cor.EmbeddedTeam.AddNewAnalyst(opt.UserName, opt.AnalystGivenName, opt.AnalystFamilyName, opt.AnalystEmail).WorkedTime = timeEditTime;
			// Option lists.
			ReadPropertyName("OptionLists");
			ReadStartObject();
			// Option lists are loaded before authors, documents and filters because those look up
			// genders, countries and kinds by their stored ids.
			LoadOptionItems(cor.GendersOptionList);
			LoadOptionItems(cor.CountriesOptionList);
			LoadOptionItems(cor.DocumentKindsOptionList);
			// The document reference kinds list exists only from revision 8, together with the
			// DocumentReferences array read later.
			if (iPR >= ks_iPersistentFormatRevision_Corpus_8)
				LoadOptionItems(cor.DocumentReferenceKindsOptionList);
			ReadEndObject();
			// Custom properties.
			ReadPropertyName("CustomProperties");
			ReadStartObject();
			var strNCustomAuthors = ReadPropertyValue<string?>("Author");
			var strNCustomDocuments = ReadPropertyValue<string?>("Document");
			ReadEndObject();
			// Add custom properties to corpus.
			cor.CustomPropertyManager.DeserialiseProperties(strNCustomAuthors);
			cor.CustomPropertyManager.DeserialiseProperties(strNCustomDocuments);
			// Corpus embedded ontology.
			if (iPR >= ks_iPersistentFormatRevision_Corpus_7)
			{
				ReadPropertyName("EmbeddedOntology");
				var osr = new OldOntologySerializer();
				// Passing Reader lets the ontology serializer continue from the current stream
				// position; its second result is discarded and a null ontology leaves the corpus
				// default in place.
				var (onEmbedded, _, bFatal) = osr.Load(Reader, tusMessages, dtCreation, "Ontology embedded in Corpus", funcPairAssociations, opt);
				// Exit program on severe error.
				if (bFatal) return (null, false);
				if (onEmbedded != null)
					cor.EmbeddedOntology = onEmbedded;
			}
			// Folder tree.
			int iCount = ReadStartArray("Folders");
			for (int i = 0; i < iCount; i++)
			{
				ReadStartObject();
				var iId = ReadPropertyValue<int>("Id");
            var iqParentId = ReadPropertyValue<int?>("Parent");
            // The parent reference is remapped before this folder's own id is fixed, so it can
            // only resolve to folders read earlier in the array.
            iqParentId = FixIdForReference(iqParentId);
				var strName = ReadPropertyValue<string>("Name");
				var strDescription = ReadPropertyValue<string>("Description");
				ReadEndObject();
				// A folder with no parent is the stored root: it is not created again, its id is
				// mapped onto the existing root folder's id, and only its description is copied.
				if (iqParentId != null)
				{
					iId = FixIdForNew(iId, cor, tusMessages);
					// A parent id not found among loaded folders falls back to the root folder
					// instead of failing.
					var parent = cor.AllFolders.Contains(iqParentId.Value)
						? cor.AllFolders[iqParentId.Value] : cor.RootFolder;
					var folder = cor.LoadFolder(iId, strName, parent);
					folder.Description = strDescription;
				}
				else
				{
					dicMapIds.Add(iId, cor.RootFolder.Id);
					cor.RootFolder.Description = strDescription;
				}
			}
			ReadEndArray();
			// Label collection.
			iCount = ReadStartArray("Labels");
			for (int i = 0; i < iCount; i++)
			{
				ReadStartObject();
				var iId = ReadPropertyValue<int>("Id");
            // Example: if stored label id 5 is already used in the corpus and GetNewId returns 42,
            // the label is loaded as 42 and later references to 5 resolve to 42.
            iId = FixIdForNew(iId, cor, tusMessages);
            var strName = ReadPropertyValue<string>("Name");
				var strDescription = ReadPropertyValue<string>("Description");
				ReadEndObject();
				var label = cor.LoadLabel(iId, strName);
				label.Description = strDescription;
			}
			ReadEndArray();
			// Topic Tree.
			iCount = ReadStartArray("Topics");
			for (int i = 0; i < iCount; i++)
			{
				ReadStartObject();
				var iId = ReadPropertyValue<int>("Id");
            iId = FixIdForNew(iId, cor, tusMessages);
            var iqParentId = ReadPropertyValue<int?>("Parent");
            iqParentId = FixIdForReference(iqParentId);
            var strName = ReadPropertyValue<string>("Name");
				var strDescription = ReadPropertyValue<string>("Description");
				// A topic's parent is looked up directly in AllTopics, so a parent must appear
				// earlier in the array than its children.
				var top = cor.LoadTopic(iId, strName, (iqParentId == null) ? null : cor.AllTopics[iqParentId.Value]);
				top.Description = strDescription;
				// Topic embedded ontology.
				if (iPR >= ks_iPersistentFormatRevision_Corpus_7)
				{
					// The topic's embedded ontology is read inside the topic object, so the
					// closing ReadEndObject comes only after it.
					ReadPropertyName("EmbeddedOntology");
					var osr = new OldOntologySerializer();
					var (onEmbedded, _, bFatal) = osr.Load(Reader, tusMessages, dtCreation,
						$"Ontology embedded in Topic '{top.FullName}'", funcPairAssociations, opt);
					// Exit program on severe error.
					if (bFatal) return (null, false);
					if (onEmbedded != null)
						top.EmbeddedOntology = onEmbedded;
				}
				ReadEndObject();
			}
			ReadEndArray();
			// Authors.
			var dicAuthorCustomValues = new Dictionary<Author, string?>();
			iCount = ReadStartArray("Authors");
			for (int i = 0; i < iCount; i++)
			{
				ReadStartObject();
				var iId = ReadPropertyValue<int>("Id");
            iId = FixIdForNew(iId, cor, tusMessages);
            var strGivenName = ReadPropertyValue<string>("GivenName");
				var strFamilyName = ReadPropertyValue<string>("FamilyName");
				var iqGenderId = ReadPropertyValue<int?>("Gender");
				// Missing member prior to persistent format revision 4.
				FuzzyDateTime fdtDateOfBirth = FuzzyDateTime.Empty;
				// Before revision 4 the date of birth is absent and stays FuzzyDateTime.Empty.
				if (iPR >= ks_iPersistentFormatRevision_Corpus_4)
					fdtDateOfBirth = ReadPropertyValue<FuzzyDateTime>("DateOfBirth");
				var strOrganisation = ReadPropertyValue<string>("Organization");
				var iqCountryId = ReadPropertyValue<int?>("Country");
				var strURL = ReadPropertyValue<string>("URL");
				// Missing member prior to persistent format revision 6.
				var strNickname = string.Empty;
				// Before revision 6 the nickname is absent and stays an empty string.
				if (iPR >= ks_iPersistentFormatRevision_Corpus_6)
				   strNickname = ReadPropertyValue<string>("Nickname");
				var strDescription = ReadPropertyValue<string>("Description");
				var strNCustomValues = ReadPropertyValue<string?>("CustomValues");
				ReadEndObject();
				Author auth = cor.LoadAuthor(iId, strGivenName, strFamilyName);
				// Gender and country use the stored option item ids unmapped, since
				// LoadOptionItems keeps item ids as stored.
				auth.Gender = (iqGenderId != null) ? cor.GendersOptionList.Items[iqGenderId.Value] : null;
				auth.DateOfBirth = fdtDateOfBirth;
				auth.Organisation = strOrganisation;
				auth.Country = (iqCountryId != null) ? cor.CountriesOptionList.Items[iqCountryId.Value] : null;
				auth.URL = strURL;
				auth.Nickname = strNickname;
				auth.Description = strDescription;
				dicAuthorCustomValues.Add(auth, strNCustomValues);
			}
			ReadEndArray();
			// Add custom values.
			dicAuthorCustomValues.ForEach(kvp
				=> cor.CustomPropertyManager.AddObject(kvp.Key, cor.CorpusElements, kvp.Value));

			// Documents.
			var dicDocCustomValues = new Dictionary<Document, string?>();
			iCount = ReadStartArray("Documents");
			for (int i = 0; i < iCount; i++)
			{
				ReadStartObject();
				var iId = ReadPropertyValue<int>("Id");
            iId = FixIdForNew(iId, cor, tusMessages);
            var dtInclusion = ReadPropertyValue<DateTime>("InclusionDate");
				var iSourceId = ReadPropertyValue<int>("Folder");
            // The folder id is an int, so FixIdForReference never returns null here and Value is
            // safe to take.
            iSourceId = FixIdForReference(iSourceId).Value;
				var lanLanguage = ReadPropertyValue<Language>("Language");
				var strTitle = ReadPropertyValue<string>("Title");
				var fdtPublication = ReadPropertyValue<FuzzyDateTime>("PublicationDate");
				var iqKindId = ReadPropertyValue<int?>("Kind");
				var strSourceId = ReadPropertyValue<string>("SourceId");
				var strSourceDetails = ReadPropertyValue<string>("SourceDetails");
				var strSourceURL = ReadPropertyValue<string>("SourceURL");
				var strSourceDOI = ReadPropertyValue<string>("SourceDOI");
				var strDescription = ReadPropertyValue<string>("Description");
				var strNCustomValues = ReadPropertyValue<string?>("CustomValues");
				var isLabelsIds = ReadPropertyValueCollection<int>("Labels");
            // The remapping is a lazy Select, so each id is looked up in dicMapIds only when the
            // foreach below enumerates it, after all labels, topics and authors are loaded.
            isLabelsIds = FixIdsForReference(isLabelsIds);
				var lsTopicsIds = ReadPropertyValueCollection<int>("Topics");
            lsTopicsIds = FixIdsForReference(lsTopicsIds);
				var iesTextFileAuthorsIds = ReadPropertyValueCollection<int>("Authors");
            iesTextFileAuthorsIds = FixIdsForReference(iesTextFileAuthorsIds);
				ReadPropertyName("TextFile");
				ReadStartObject();
				var strTextFileFileName = ReadPropertyValue<string?>("FileName");
				ReadEndObject();
				ReadPropertyName("SourceFile");
				ReadStartObject();
				var strSourceFileFileName = ReadPropertyValue<string?>("FileName");
				ReadEndObject();
				// Revisions up to 8 store the model file under ModelFile; revision 9 uses
				// ArgumentationModelFile.
				if (iPR <= ks_iPersistentFormatRevision_Corpus_8)
					ReadPropertyName("ModelFile");
				else
					ReadPropertyName("ArgumentationModelFile");  // Name changed.
				ReadStartObject();
				var strArgumentationModelFileFileName = ReadPropertyValue<string?>("FileName");
				ReadEndObject();
				ReadEndObject();
				// Add document.
				var doc = cor.LoadDocument(iId, DataConversion.TruncateText(strTitle, 128, false), cor.AllFolders[iSourceId]);
				doc.InclusionDate = dtInclusion;
				doc.PublicationDate = fdtPublication;
				doc.Kind = (iqKindId != null) ? cor.DocumentKindsOptionList.Items[iqKindId.Value] : null;
				doc.Language = lanLanguage;
				doc.SourceId = strSourceId;
				doc.SourceDetails = strSourceDetails;
				doc.SourceURL = strSourceURL;
				doc.SourceDOI = strSourceDOI;
				doc.Description = strDescription;
				if (strTextFileFileName != null)
					doc.AssignTextFile(strTextFileFileName);
				if (strSourceFileFileName != null)
					doc.AssignSourceFile(strSourceFileFileName);
				if (strArgumentationModelFileFileName != null)
				{
			      // Semantic model files (llm) are replaced by their
					// semantic-argumentation counterpart (lla).
               if (Path.GetExtension(strArgumentationModelFileFileName).Equals(".llm", StringComparison.CurrentCultureIgnoreCase))
                  strArgumentationModelFileFileName = Path.ChangeExtension(strArgumentationModelFileFileName, "lla");
					doc.AssignArgumentationModelFile(strArgumentationModelFileFileName);
				}
				dicDocCustomValues.Add(doc, strNCustomValues);
				// Associate labels.
            foreach (int id in isLabelsIds)
					doc.AddLabel(cor.AllLabels[id]);
				// Associate topics.
				foreach (int id in lsTopicsIds)
					doc.AddTopic(cor.AllTopics[id]);
				// Associate authors.
				foreach (int id in iesTextFileAuthorsIds)
					doc.AddAuthor(cor.AllAuthors[id]);
			}
			ReadEndArray();
			// Add custom property values.
			foreach (var kvp in dicDocCustomValues)
				cor.CustomPropertyManager.AddObject(kvp.Key, cor.CorpusElements, kvp.Value);

         // Document references.
			if (iPR >= ks_iPersistentFormatRevision_Corpus_8)
			{
				// Source and target are remapped, so both documents must already be loaded from
				// the Documents array.
				iCount = ReadStartArray("DocumentReferences");
				for (int i = 0; i < iCount; i++)
				{
					ReadStartObject();
					var iId = ReadPropertyValue<int>("Id");
               iId = FixIdForNew(iId, cor, tusMessages);
					var iSourceId = ReadPropertyValue<int>("Source");
               iSourceId = FixIdForReference(iSourceId).Value;
					var iTargetId = ReadPropertyValue<int>("Target");
               iTargetId = FixIdForReference(iTargetId).Value;
					var ksKindsIds = ReadPropertyValueCollection<int>("Kinds");
					ReadEndObject();
					// Add document reference.
					var dref = cor.LoadDocumentReference(iId, cor.AllDocuments[iSourceId], cor.AllDocuments[iTargetId]);
					// Kind ids are matched against option item ids without remapping; stored ids
					// with no matching item are silently skipped.
					cor.DocumentReferenceKindsOptionList.Items.Where(opi => ksKindsIds.Contains(opi.Id))
						.ForEach(opi => dref.AddKind(opi));
				}
				ReadEndArray();
			}

			// Manual collections.
			iCount = ReadStartArray("ManualDocumentCollections");
			for (int i = 0; i < iCount; i++)
			{
				ReadStartObject();
				var iId = ReadPropertyValue<int>("Id");
            iId = FixIdForNew(iId, cor, tusMessages);
            var strName = ReadPropertyValue<string>("Name");
				var strDescription = ReadPropertyValue<string>("Description");
				var ksDocIds = ReadPropertyValueCollection<int>("Documents");
            // Document ids are remapped lazily and enumerated only after the collection is loaded.
            ksDocIds = FixIdsForReference(ksDocIds);
				ReadEndObject();
				var mdc = cor.LoadManualCollection(iId, strName);
				mdc.Description = strDescription;
				foreach (int id in ksDocIds)
					mdc.AddDocument(cor.AllDocuments[id]);
			}
			ReadEndArray();
			// Smart collections.
			iCount = ReadStartArray("SmartDocumentCollections");
			for (int i = 0; i < iCount; i++)
			{
				ReadStartObject();
				var iId = ReadPropertyValue<int>("Id");
            iId = FixIdForNew(iId, cor, tusMessages);
            var strName = ReadPropertyValue<string>("Name");
				var strDescription = ReadPropertyValue<string>("Description");
				// The collection is created before its filter is read, because the filter reader
				// reaches the corpus through sdc.Filter and its owner.
				var sdc = cor.LoadSmartCollection(iId, strName);
				sdc.Description = strDescription;
				ReadPropertyName("Filter");
				ReadStartObject();
				ReadPropertyName("Compound");
				// The stored root criterion fills the existing RootCriterion in place rather than
				// replacing it.
				ReadCompoundFilterCriterion(iPR, sdc.Filter.RootCriterion);
				ReadEndObject();
				ReadEndObject();
			}
			ReadEndArray();
			ReadEndObject();
			// Corpus.
			ReadEndObject();
		}
		catch (SerializationException)
		{
			// Exceptions raised by this serializer already carry a readable message, so they are
			// rethrown without wrapping.
			throw;        // Already made understandable.
		}
		catch (Exception e)
		{
			// Everything else, including an ArgumentOutOfRangeException from the filter reader or
			// a failed lookup, becomes a SerializationException.
			throw NewSerializationException("Unexpected error", e);
		}
		return (cor, iPR == ks_iPersistentFormatRevision_Corpus_Current);
	}
	#endregion Internal methods.
	#region Private properties and methods.
	/// <summary>
	/// Older revisions still accepted; together with the current revision they form the supported
	/// range 3 through 9.
	/// </summary>
	private static readonly int[] ks_isPersistentFormatRevisionOld_Corpus =
		[ks_iPersistentFormatRevision_Corpus_3, ks_iPersistentFormatRevision_Corpus_4, ks_iPersistentFormatRevision_Corpus_5,
      	ks_iPersistentFormatRevision_Corpus_6, ks_iPersistentFormatRevision_Corpus_7, ks_iPersistentFormatRevision_Corpus_8];
	#region FixIds
	/// <summary>
	/// Returns the stored id unchanged when no corpus element uses it. Otherwise it allocates a new
	/// id, records the mapping and adds a message marked as ignorable. A stored id that clashes
	/// twice would hit Dictionary.Add again and throw.
	/// </summary>
	private int FixIdForNew (int iSourceId, Corpus cor, List<(string strText, bool bMayIgnore)> tusMessages)
	{
		if (cor.CorpusElements.Any(core => core.Id == iSourceId))
		{
			int iDestId = cor.GetNewId();
			dicMapIds.Add(iSourceId, iDestId);
			tusMessages.Add(($"Mapping source id {iSourceId} to target id {iDestId}.", true));
			return iDestId;
		}
		else
			return iSourceId;
	}
   /// <summary>
   /// Null stays null and unmapped ids pass through unchanged, so ids that never clashed keep their
   /// stored value.
   /// </summary>
   private int? FixIdForReference(int? iqSourceId)
   {
		if (iqSourceId is null)
			return null;
      if (dicMapIds.TryGetValue(iqSourceId.Value, out int iTargetId))
         return iTargetId;
      else
         return iqSourceId;
   }
   /// <summary>
   /// Lazy projection: the result reflects dicMapIds at the time it is enumerated, not at the time
   /// of the call.
   /// </summary>
   private IEnumerable<int> FixIdsForReference(IEnumerable<int> iSourceIds)
      => iSourceIds.Select(i => FixIdForReference(i).Value);
	#endregion FixIds
	/// <summary>
	/// The JSON property name is the list's Name with spaces removed; for example, a list named
	/// "Document Kinds" is read under "DocumentKinds". Items keep their stored ids.
	/// </summary>
	void LoadOptionItems(OptionList opl)
	{
		ReadPropertyName(opl.Name.Replace(" ", string.Empty));
		ReadStartObject();
		int iCount = ReadStartArray("OptionItems");
		for (int i = 0; i < iCount; i++)
		{
			ReadStartObject();
			var iId = ReadPropertyValue<int>("Id");
			var strName = ReadPropertyValue<string>("Name");
			ReadEndObject();
			opl.LoadItem(iId, strName);
		}
		ReadEndArray();
		ReadEndObject();
	}
	/// <summary>
	/// Fills cfc with its negation flag, its bool operator and one part per stored entry, recursing
	/// for nested compounds. Only ids of corpus elements and collections are remapped; option test
	/// values are looked up by their stored ids.
	/// </summary>
	private void ReadCompoundFilterCriterion(int iPersistentFormatRevision, CompoundFilterCriterion cfc)
	{
		ReadStartObject();
		// First all standard properties of side class.
		cfc.IsNegated = ReadPropertyValue<bool>("IsNegated");
		cfc.PartBoolOperator = ReadPropertyValue<CompoundCriterionPartBoolOp>("PartBoolOperator");
		// Then our recursive property Parts.
		int iCount = ReadStartArray("Parts");
		for (int i = 0; i < iCount; i++)
		{
			ReadStartObject();
			// The single property name inside each part object selects which criterion type is
			// read; an unknown name throws.
			var strName = PeekPropertyName();
			FilterCriterion fc;
			switch (strName)
			{
				case "Integer":
					ReadStartObject();    // Starting Filter properties.
					var boIsNegated0 = ReadPropertyValue<bool>("IsNegated");
					var eicprop0 = ReadPropertyValue<IntegerCriterionProperty>("Property");
					var eicop0 = ReadPropertyValue<IntegerCriterionOp>("Operator");
					var iqTestValue0 = ReadPropertyValue<int?>("TestValue");
					ReadEndObject();      // Ending Filter properties.
					fc = new IntegerFilterCriterion(cfc, eicprop0, eicop0, iqTestValue0) { IsNegated = boIsNegated0 };
					break;
				case "DateTime":
					ReadStartObject();    // Starting Filter properties.
					var boIsNegated1 = ReadPropertyValue<bool>("IsNegated");
					var edtprop = ReadPropertyValue<DateTimeCriterionProperty>("Property");
					var edtop = ReadPropertyValue<DateTimeCriterionOp>("Operator");
					var fdtTestValue = ReadPropertyValue<FuzzyDateTime>("TestValue");
					ReadEndObject();      // Ending Filter properties.
					fc = new DateTimeFilterCriterion(cfc, edtprop, edtop, fdtTestValue) { IsNegated = boIsNegated1 };
					break;
				case "Enum":
					ReadStartObject();    // Starting Filter properties.
					var boIsNegated2 = ReadPropertyValue<bool>("IsNegated");
					var eecprop = ReadPropertyValue<EnumCriterionProperty>("Property");
					var eecop = ReadPropertyValue<EnumCriterionOp>("Operator");
					// Only the Language property is supported; any other enum property throws and
					// aborts the load.
					Enum eTestValue = (eecprop switch
					{
						EnumCriterionProperty.Language => ReadPropertyValue<Language>("TestValue"),
						_ => throw new ArgumentOutOfRangeException("efcprop"),
					});

					ReadEndObject();      // Ending Filter properties.
					fc = new EnumFilterCriterion(cfc, eecprop, eecop, eTestValue) { IsNegated = boIsNegated2 };
					break;
				case "ExistenceFile":
					ReadStartObject();    // Starting Filter properties.
					var boIsNegated3 = ReadPropertyValue<bool>("IsNegated");
					var efcprop = ReadPropertyValue<FileCriterionProperty>("Property", ("ModelFile", "ArgumentationModelFile"));
						// Enum member FileCriterionProperty.ModelFile renamed to ArgumentationModelFile.
					var efcop = ReadPropertyValue<FileCriterionOp>("Operator");
					ReadEndObject();      // Ending Filter properties.
					fc = new FileFilterCriterion(cfc, efcprop, efcop) { IsNegated = boIsNegated3 };
					break;
				case "Option":
					ReadStartObject();    // Starting Filter properties.
					var boIsNegated4 = ReadPropertyValue<bool>("IsNegated");
					// The extra pair maps the stored member name DocumentKind to Kind, the only
					// property resolved below.
					var eofcprop = ReadPropertyValue<OptionCriterionProperty>("Property", ("DocumentKind", "Kind"));
					var eofcop = ReadPropertyValue<OptionCriterionOp>("Operator");
					var iqOptionTestValue = ReadPropertyValue<int?>("TestValue");
					ReadEndObject();      // Ending Filter properties.
					// We just have one single OptionList available.
					OptionList opl = (eofcprop switch
					{
						OptionCriterionProperty.Kind => cfc.OwnerFilter.OwnerCorpus.DocumentKindsOptionList,
						_ => throw new ArgumentOutOfRangeException("ofcprop"),
					});
					fc = new OptionFilterCriterion(cfc, eofcprop, eofcop, (iqOptionTestValue != null) ? opl.Items[iqOptionTestValue.Value] : null) { IsNegated = boIsNegated4 };
					break;
				case "Reference":
					ReadStartObject();    // Starting Filter properties.
					var boIsNegated5 = ReadPropertyValue<bool>("IsNegated");
					// These pairs map older member names onto current ones, for example
					// CollectedIn is read as Folder.
					var erefcprop = ReadPropertyValue<ReferenceCriterionProperty>("Property", ("Author", "Authors"), ("Label", "Labels"), ("Topic", "Topics"), ("CollectedIn", "Folder"));
					var erefcop = ReadPropertyValue<ReferenceCriterionOp>("Operator");
					var iqTestValueId = ReadPropertyValue<int?>("TestValue");
					iqTestValueId = FixIdForReference(iqTestValueId);
					ReadEndObject();      // Ending Filter properties.
					IEnumerable<CorpusElement> ces = (erefcprop switch
					{
						ReferenceCriterionProperty.Authors => cfc.OwnerFilter.OwnerCorpus.AllAuthors,
						ReferenceCriterionProperty.Labels => cfc.OwnerFilter.OwnerCorpus.AllLabels,
						ReferenceCriterionProperty.Topics => cfc.OwnerFilter.OwnerCorpus.AllTopics,
						ReferenceCriterionProperty.Folder => cfc.OwnerFilter.OwnerCorpus.AllFolders,
						_ => throw new ArgumentOutOfRangeException("rfcprop"),
					});
					// First throws when no element has the remapped id, so a reference criterion
					// must point at an element that was loaded.
					FilterCriterion fcRef = (erefcprop switch
					{
						ReferenceCriterionProperty.Authors => new ReferenceFilterCriterion<Author>(cfc, erefcprop, erefcop, (iqTestValueId != null) ? (Author)ces.First(ce => ce.Id == iqTestValueId) : null),
						ReferenceCriterionProperty.Labels => new ReferenceFilterCriterion<Label>(cfc, erefcprop, erefcop, (iqTestValueId != null) ? (Label)ces.First(ce => ce.Id == iqTestValueId) : null),
						ReferenceCriterionProperty.Topics => new ReferenceFilterCriterion<Topic>(cfc, erefcprop, erefcop, (iqTestValueId != null) ? (Topic)ces.First(ce => ce.Id == iqTestValueId) : null),
						ReferenceCriterionProperty.Folder => new ReferenceFilterCriterion<Folder>(cfc, erefcprop, erefcop, (iqTestValueId != null) ? (Folder)ces.First(ce => ce.Id == iqTestValueId) : null),
						_ => throw new ArgumentOutOfRangeException("rfcprop"),
					});
					fcRef.IsNegated = boIsNegated5;
					fc = fcRef;
					break;
				case "Text":
					ReadStartObject();    // Starting Filter properties.
					var boIsNegated6 = ReadPropertyValue<bool>("IsNegated");
					var etxtprop = ReadPropertyValue<TextCriterionProperty>("Property");
					var etxtop = ReadPropertyValue<TextCriterionOp>("Operator");
					var strTestValue = ReadPropertyValue<string>("TestValue");
					var boCaseSensitive = ReadPropertyValue<bool>("CaseSensitive");
					var boWholeWord = false;
					var boIgnoreDiacritics = false;
					// Before revision 5 these two flags are absent and stay false.
					if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_Corpus_5)
					{
						boWholeWord = ReadPropertyValue<bool>("WholeWord");
						boIgnoreDiacritics = ReadPropertyValue<bool>("IgnoreDiacritics");
					}
					ReadEndObject();      // Ending Filter properties.
					fc = new TextFilterCriterion (cfc, etxtprop, etxtop, strTestValue)
						{ IsNegated = boIsNegated6, CaseSensitive = boCaseSensitive, WholeWord = boWholeWord
							, IgnoreDiacritics = boIgnoreDiacritics };
					break;
				case "Collection":
					ReadStartObject();    // Starting Filter properties.
					var boIsNegated7 = ReadPropertyValue<bool>("IsNegated");
					var ccfcop = ReadPropertyValue<CollectionCriterionOp>("Operator");
					var iqColTestValue = ReadPropertyValue<int?>("TestValue");
					iqColTestValue = FixIdForReference(iqColTestValue);
					ReadEndObject();      // Ending Filter properties.
					// FirstOrDefault yields a null test value rather than throwing when no
					// collection has the id.
					fc = new CollectionFilterCriterion (cfc, ccfcop
						, (iqColTestValue is null) ? null : cfc.OwnerFilter.OwnerCorpus.Collections.FirstOrDefault(dc => dc.Id == iqColTestValue.Value))
							{ IsNegated = boIsNegated7 };
					break;
				case "SimpleCustomProperty":
					ReadStartObject();    // Starting Filter properties.
					var boIsNegated8 = ReadPropertyValue<bool>("IsNegated");
					var strScpcprop = ReadPropertyValue<string>("Property");
					var escpcop = ReadPropertyValue<SimpleCustomPropertyCriterionOp>("Operator");
					var objTestValue = cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.DeserialiseContent(
						ReadPropertyValue<string>("TestValue"), cfc.OwnerFilter.OwnerCorpus.CorpusElements);
					var boCaseSensitive2 = ReadPropertyValue<bool>("CaseSensitive");
					ReadEndObject();      // Ending Filter properties.
					fc = new SimpleCustomPropertyFilterCriterion (cfc, cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.GetSimpleProperties<Document>()[strScpcprop], escpcop, objTestValue)
						{ IsNegated = boIsNegated8, CaseSensitive = boCaseSensitive2 };
					break;
				case "OptionListCustomProperty":
					ReadStartObject();    // Starting Filter properties.
					var boIsNegated9 = ReadPropertyValue<bool>("IsNegated");
					var strOlcpcprop = ReadPropertyValue<string>("Property");
					var eolcpcop = ReadPropertyValue<OptionListCustomPropertyCriterionOp>("Operator");
					var objOlcTestValue = cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.DeserialiseContent(
						ReadPropertyValue<string>("TestValue"), cfc.OwnerFilter.OwnerCorpus.CorpusElements);
					// An empty stored value is treated as no test value, so the criterion receives
					// null instead of an empty string.
					if ((string)objOlcTestValue == string.Empty)
						objOlcTestValue = null;
					ReadEndObject();      // Ending Filter properties.
					fc = new OptionListCustomPropertyFilterCriterion (cfc, cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.GetOptionListProperties<Document>()[strOlcpcprop], eolcpcop, (objOlcTestValue != null) ? objOlcTestValue.ToString() : null)
						{ IsNegated = boIsNegated9 };
					break;
				case "CollectionCustomProperty":
					ReadStartObject();    // Starting Filter properties.
					var boIsNegated10 = ReadPropertyValue<bool>("IsNegated");
					var strCcpcprop = ReadPropertyValue<string>("Property");
					var eccpcop = ReadPropertyValue<CollectionCustomPropertyCriterionOp>("Operator");
					var objCcTestValue = cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.DeserialiseContent(
						ReadPropertyValue<string>("TestValue"), cfc.OwnerFilter.OwnerCorpus.CorpusElements);
					ReadEndObject();      // Ending Filter properties.
					fc = new CollectionCustomPropertyFilterCriterion (cfc, cfc.OwnerFilter.OwnerCorpus.CustomPropertyManager.GetCollectionProperties<Document>()[strCcpcprop], eccpcop, objCcTestValue)
						{ IsNegated = boIsNegated10 };
					break;
				case "DocumentReference":
					ReadStartObject();    // Starting Filter properties.
					var boIsNegated11 = ReadPropertyValue<bool>("IsNegated");
					var ercop = ReadPropertyValue<DocumentReferenceCriterionOp>("Operator");
					var iqOtherOperandId = ReadPropertyValue<int?>("TestValue");
					iqOtherOperandId = FixIdForReference(iqOtherOperandId);
					ReadEndObject();      // Ending Filter properties.
					fc = new DocumentReferenceFilterCriterion(cfc, ercop, (iqOtherOperandId != null) ? cfc.OwnerFilter.OwnerCorpus.AllDocuments[iqOtherOperandId.Value] : null) { IsNegated = boIsNegated11 };
					break;
				case "Compound":
					// The And operator is only a starting value; the recursive call overwrites
					// PartBoolOperator with the stored one.
					var cfcPart = new CompoundFilterCriterion(cfc.OwnerFilter, cfc, CompoundCriterionPartBoolOp.And);
					ReadCompoundFilterCriterion(iPersistentFormatRevision, cfcPart);
					fc = cfcPart;
					break;
				default:
					throw new ArgumentOutOfRangeException("strName");
			}
			cfc.Parts.Add(fc);
			// Closes the wrapper object opened at the start of this part, after the chosen branch
			// has read its inner object.
			ReadEndObject();
		}
		ReadEndArray();
		ReadEndObject();
	}
	#endregion Private methods.
}
