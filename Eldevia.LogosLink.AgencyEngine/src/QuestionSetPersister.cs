/*
 * Reads and writes question sets as JSON through the DatasetPersister base class. LoadDataset and
 * SaveDataset must handle properties in exactly the same order, because the reader checks each
 * property name in sequence. Embedded teams and contexts are handed to their own persisters, with
 * the question set recorded as their owner. Files of revision 1 lack the Addresses* flags. On
 * load, each flag is derived from whether its guidance text is non-empty.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using System.IO;
using Eldevia.LogosLink.TeamEngine;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.AgencyEngine
{
	public class QuestionSetPersister : DatasetPersister
	{
		//
		// Construction

		public QuestionSetPersister(string strUserName) : base(strUserName)
		{}

		//
		// Public types properties

		public override DatasetKind DatasetKind => DatasetKind.QuestionSet;

		/// <summary>
		/// New files are written as revision 2, which adds the AddressesBeliefs, AddressesDesires
		/// and AddressesIntentions flags.
		/// </summary>
		public override int DatasetFormatRevisionCurrent => km_iDatasetFormatRevisionCurrent_2;

		/// <summary>
		/// Revision 1 is listed here as an older format that LoadDataset can still read.
		/// </summary>
		public override IEnumerable<int> DatasetFormatRevisionSupported => [km_iDatasetFormatRevisionCurrent_1];

		//
		// Public constants

		public const string QuestionSetFileExtension = "llq";

		//
		// Private constants

		private const int km_iDatasetFormatRevisionCurrent_1 = 1;
		private const int km_iDatasetFormatRevisionCurrent_2 = 2;

		//
		// Public methods

		public DatasetWithInfo<QuestionSet> LoadQuestionSet(string strFilename, EmbeddedDatasetOwnerInfo edsoi = null)
		{
			(Dataset ds, DatasetProviderInfo dsp, bool bLoadedFromDefaultProvider) = LoadStandAlone(strFilename, true, edsoi);
			// A null dataset from the base loader is turned into a PersistenceException naming the
			// file.
			if (ds == null)
			{
				throw new PersistenceException("Could not load the question set from '" + strFilename + "'.");
			}
			return new DatasetWithInfo<QuestionSet>((QuestionSet)ds, dsp, bLoadedFromDefaultProvider);
		}

		public QuestionSet LoadQuestionSet(JsonTextReader jtr, EmbeddedDatasetOwnerInfo edsoi)
		{
			return (QuestionSet)LoadEmbedded(jtr, edsoi);
		}

		public void SaveQuestionSet(QuestionSet qst, IDatasetProvider dsp, string strFilename)
		{
			SaveStandAlone(qst, dsp, strFilename, true);
			// The Saved event is raised only after SaveStandAlone returns. If saving throws,
			// listeners are not told of a save.
			qst.RaiseSaved();
		}

		public void SaveQuestionSet(QuestionSet qst, JsonTextWriter jtw)
		{
			SaveEmbedded(qst, jtw);
			// The null-conditional call allows a null question set; in that case no Saved event is
			// raised.
			qst?.RaiseSaved();
		}

		//
		// Internal methods

		internal QuestionSet LoadQuestionSetDirect(StringReader strr, EmbeddedDatasetOwnerInfo edsoi)
		{
			return (QuestionSet)LoadDirect(strr, edsoi);
		}

		internal void SaveQuestionSetDirect(QuestionSet qst, StringWriter strw)
		{
			SaveDirect(qst, strw);
		}

		//
		// Protected methods

		protected override Dataset LoadDataset(int iDatasetRevision, EmbeddedDatasetOwnerInfo edsoi)
		{
			var tpr = new TeamPersister(UserName);
			var cpr = new ContextPersister(UserName);

			// Question set
			ReadPropertyName("QuestionSet");
			ReadStartObject();
			var qst = new QuestionSet(ReadDatasetDetails(), UserName, edsoi);

			// Embedded team
			ReadPropertyName("EmbeddedTeam");
			// The team and context are given owner info pointing at the new question set, so they
			// load as embedded datasets.
			qst.EmbeddedTeam = tpr.LoadTeam(Reader, new EmbeddedDatasetOwnerInfo(qst));

			// Embedded context
			ReadPropertyName("EmbeddedContext");
			qst.EmbeddedContext = cpr.LoadContext(Reader, new EmbeddedDatasetOwnerInfo(qst));

			// Option lists
			ReadOptionListSet("OptionLists", qst, qst.LoadOptionList);

			// Entity lists
			int iCount;
			iCount = ReadStartArray("EntityLists");
			for (int i = 0; i < iCount; i++)
			{
				ReadStartObject();
				int iId = ReadPropertyValue<int>("Id");
				string strIdentifier = ReadPropertyValue<string>("Identifier");
				string strName = ReadPropertyValue<string>("Name");
				string strDescription = ReadPropertyValue<string>("Description");
				var el = qst.LoadEntityList(iId, strIdentifier, strName);
				el.Description = strDescription;
				ReadEndObject();
			}
			ReadEndArray();

			// Question groups and their questions

			iCount = ReadStartArray("QuestionGroups");
			for (int i = 0; i < iCount; i++)
			{
				// Question group
				ReadStartObject();
				int iId = ReadPropertyValue<int>("Id");
				// The lookup only searches groups loaded so far. SaveDataset writes groups sorted
				// by DependencySortKey so that each parent comes before its children.
				var qgParent = ReadPropertyValueItem<QuestionGroup>("Parent", qst.QuestionGroups);
				string strQGIdentifier = ReadPropertyValue<string>("Identifier");
				string strQGCode = ReadPropertyValue<string>("Code");
				string strQGName = ReadPropertyValue<string>("Name");
				string strQGDescription = ReadPropertyValue<string>("Description");
				var qg = qst.LoadQuestionGroup(iId, strQGIdentifier, strQGCode, strQGName, qgParent);
				qg.Description = strQGDescription;
				int iCount2 = ReadStartArray("Questions");
				for (int j = 0; j < iCount2; j++)
				{
					// Question
					Question qu;
					ReadStartObject();
					iId = ReadPropertyValue<int>("Id");
					string strSubType = ReadPropertyValue<string>("SubType");
					string strIdentifier = ReadPropertyValue<string>("Identifier");
					string strWording = ReadPropertyValue<string>("Wording");
					bool bHasSubjectSpeakerScope = ReadPropertyValue<bool>("HasSubjectSpeakerScope");
					bool bHasObjectSpeakerScope = ReadPropertyValue<bool>("HasObjectSpeakerScope");
					bool bHasObjectAgentScope = ReadPropertyValue<bool>("HasObjectAgentScope");
					var ells = ReadPropertyValueItemCollection<EntityList>("ObjectEntityListScopes", qst.EntityLists);
					string strConceptualGuidance = ReadPropertyValue<string>("ConceptualGuidance");
					string strResponseGuidance = ReadPropertyValue<string>("ResponseGuidance");
					bool bAddressesBeliefs = false;
					// In revision 2, each Addresses* flag is stored just before its guidance text,
					// as written by SaveDataset.
					if (iDatasetRevision >= km_iDatasetFormatRevisionCurrent_2)
					{
						bAddressesBeliefs = ReadPropertyValue<bool>("AddressesBeliefs");
					}
					string strBeliefsGuidance = ReadPropertyValue<string>("BeliefsGuidance");
					if (iDatasetRevision < km_iDatasetFormatRevisionCurrent_2)
					{
						// Revision 1 has no flag, so it is derived from the text. For example,
						// BeliefsGuidance "Consider trust" gives true, and "" gives false.
						bAddressesBeliefs = strBeliefsGuidance.Length > 0;
					}
					bool bAddressesDesires = false;
					if (iDatasetRevision >= km_iDatasetFormatRevisionCurrent_2)
					{
						bAddressesDesires = ReadPropertyValue<bool>("AddressesDesires");
					}
					string strDesiresGuidance = ReadPropertyValue<string>("DesiresGuidance");
					if (iDatasetRevision < km_iDatasetFormatRevisionCurrent_2)
					{
						bAddressesDesires = strDesiresGuidance.Length > 0;
					}
					bool bAddressesIntentions = false;
					if (iDatasetRevision >= km_iDatasetFormatRevisionCurrent_2)
					{
						bAddressesIntentions = ReadPropertyValue<bool>("AddressesIntentions");
					}
					string strIntentionsGuidance = ReadPropertyValue<string>("IntentionsGuidance");
					if (iDatasetRevision < km_iDatasetFormatRevisionCurrent_2)
					{
						bAddressesIntentions = strIntentionsGuidance.Length > 0;
					}
					// The subtype is the class name written by SaveDataset through GetType().Name.
					// Renaming a question class would stop files that use the old name from
					// loading.
					switch (strSubType)
					{
						case "TextQuestion":
							qu = qg.LoadTextQuestion(iId, strIdentifier, strWording);
							break;
						case "ItemisedQuestion":
							qu = qg.LoadItemisedQuestion(iId, strIdentifier, strWording);
							break;
						case "OptionListQuestion":
							(var ol, var ToM) = ReadBlock_QuestionDetails_OptionList(qst);
							qu = qg.LoadOptionListQuestion(iId, strIdentifier, strWording, ol, ToM);
							break;
						case "AgentQuestion":
							var bAllowsMultiple = ReadBlock_QuestionDetails_Agent();
							qu = qg.LoadAgentQuestion(iId, strIdentifier, strWording, bAllowsMultiple);
							break;
						default:
							throw new InvalidOperationException("Unknown subtype of question '" + strSubType + "'.");
					}
					qu.HasSubjectSpeakerScope = bHasSubjectSpeakerScope;
					qu.HasObjectSpeakerScope = bHasObjectSpeakerScope;
					qu.HasObjectAgentScope = bHasObjectAgentScope;
					qu.ConceptualGuidance = strConceptualGuidance;
					qu.ResponseGuidance = strResponseGuidance;
					qu.AddressesBeliefs = bAddressesBeliefs;
					qu.BeliefsGuidance = strBeliefsGuidance;
					qu.AddressesDesires = bAddressesDesires;
					qu.DesiresGuidance = strDesiresGuidance;
					qu.AddressesIntentions = bAddressesIntentions;
					qu.IntentionsGuidance = strIntentionsGuidance;
					// Scopes are added after the question exists. The entity lists were already
					// resolved against the loaded entity lists by the reader above.
					ells.ForEach(qu.AddObjectEntityListScope);
					ReadEndObject();
				}
				ReadEndArray();
				ReadEndObject();
			}
			ReadEndArray();

			// Bookmarks and comments
			ReadBookmarkSet("Bookmarks", qst);
			ReadCommentSet("Comments", qst);
			ReadEndObject();

			return qst;
		}

		/// <summary>
		/// Reads the option list reference, then AllowsMultiple. This is the same order
		/// WriteBlock_QuestionDetails_OptionList uses.
		/// </summary>
		private (OptionList OptionList, bool AllowsMultiple) ReadBlock_QuestionDetails_OptionList(QuestionSet qst)
		{
			var ol = ReadPropertyValueItem<OptionList>("OptionList", qst.OptionLists);
			bool bAllowsMultiple = ReadPropertyValue<bool>("AllowsMultiple");
			return (ol, bAllowsMultiple);
		}

		/// <summary>
		/// Reads the single extra field written by WriteBlock_QuestionDetails_Agent.
		/// </summary>
		private bool ReadBlock_QuestionDetails_Agent()
		{
			return ReadPropertyValue<bool>("AllowsMultiple");
		}

		/// <summary>
		/// The mirror of LoadDataset. Each property written here must be read there in the same
		/// position.
		/// </summary>
		protected override void SaveDataset(Dataset ds)
		{
			var qst = (QuestionSet)ds;
			var tpr = new TeamPersister(UserName);
			var cpr = new ContextPersister(UserName);

			// Question set
			Writer.WritePropertyName("QuestionSet");
			Writer.WriteStartObject();
			WriteDatasetDetails(qst);

			// Embedded team
			Writer.WritePropertyName("EmbeddedTeam");
			// The team is written with its own persister. The team and context are written for
			// every question set, and LoadDataset reads them back through TeamPersister and
			// ContextPersister.
			tpr.SaveTeam(qst.EmbeddedTeam, Writer);

			// Embedded context
			Writer.WritePropertyName("EmbeddedContext");
			cpr.SaveContext(qst.EmbeddedContext, Writer);

			// Option lists
			WriteOptionListSet("OptionLists", qst.OptionLists);

			// Entity lists
			WriteStartPropertyArray("EntityLists", qst.EntityLists.Count);
			foreach (var el in qst.EntityLists)
			{
				Writer.WriteStartObject();
				WritePropertyValue("Id", el.Id);
				WritePropertyValue("Identifier", el.Identifier);
				WritePropertyValue("Name", el.Name);
				WritePropertyValue("Description", el.Description);
				Writer.WriteEndObject();
			}
			WriteEndPropertyArray();

			// Question groups and their questions
			var qgCol = qst.QuestionGroups;
			WriteStartPropertyArray("QuestionGroups", qgCol.Count);
			// Sorting puts each parent group before its sub-groups, which LoadDataset needs in
			// order to resolve "Parent".
			foreach (var qg in qgCol.OrderBy(qg => qg.DependencySortKey))  // Ensure that top-level question groups are processed before any others
			{
				// Question group
				Writer.WriteStartObject();
				WritePropertyValue("Id", qg.Id);
				WritePropertyValue("Parent", qg.ParentQuestionGroup);
				WritePropertyValue("Identifier", qg.Identifier);
				WritePropertyValue("Code", qg.Code);
				WritePropertyValue("Name", qg.Name);
				WritePropertyValue("Description", qg.Description);
				WriteStartPropertyArray("Questions", qg.Questions.Count);
				foreach (var qu in qg.Questions)
				{
					// Question
					Writer.WriteStartObject();
					WritePropertyValue("Id", qu.Id);
					// The class name is the discriminator that LoadDataset switches on.
					WritePropertyValue("SubType", qu.GetType().Name);
					WritePropertyValue("Identifier", qu.Identifier);
					WritePropertyValue("Wording", qu.Wording);
					WritePropertyValue("HasSubjectSpeakerScope", qu.HasSubjectSpeakerScope);
					WritePropertyValue("HasObjectSpeakerScope", qu.HasObjectSpeakerScope);
					WritePropertyValue("HasObjectAgentScope", qu.HasObjectAgentScope);
					WritePropertyValue("ObjectEntityListScopes", qu.ObjectEntityListScopes);
					WritePropertyValue("ConceptualGuidance", qu.ConceptualGuidance);
					WritePropertyValue("ResponseGuidance", qu.ResponseGuidance);
					WritePropertyValue("AddressesBeliefs", qu.AddressesBeliefs);
					WritePropertyValue("BeliefsGuidance", qu.BeliefsGuidance);
					WritePropertyValue("AddressesDesires", qu.AddressesDesires);
					WritePropertyValue("DesiresGuidance", qu.DesiresGuidance);
					WritePropertyValue("AddressesIntentions", qu.AddressesIntentions);
					WritePropertyValue("IntentionsGuidance", qu.IntentionsGuidance);
					// Text and itemised questions have no extra fields. An unknown subclass throws
					// rather than writing a question that LoadDataset could not read back.
					switch (qu)
					{
						case TextQuestion:
						case ItemisedQuestion:
							break;
						case OptionListQuestion oqu:
							WriteBlock_QuestionDetails_OptionList(oqu);
							break;
						case AgentQuestion aqu:
							WriteBlock_QuestionDetails_Agent(aqu);
							break;
						default:
							throw new InvalidOperationException("Unknown type of question '" + qu.GetType().Name + "'.");
					}
					Writer.WriteEndObject();
				}
				WriteEndPropertyArray();
				Writer.WriteEndObject();
			}
			WriteEndPropertyArray();

			// Bookmarks and comments
			WriteBookmarkSet("Bookmarks", qst.Bookmarks);
			WriteCommentSet("Comments", qst.Comments);
			Writer.WriteEndObject();
		}

		private void WriteBlock_QuestionDetails_OptionList(OptionListQuestion oqu)
		{
			// The option list is written as a reference. On load, it is resolved against the
			// option lists written earlier in the same file.
			WritePropertyValue("OptionList", oqu.OptionList);
			WritePropertyValue("AllowsMultiple", oqu.AllowsMultiple);
		}

		private void WriteBlock_QuestionDetails_Agent(AgentQuestion aqu)
		{
			WritePropertyValue("AllowsMultiple", aqu.AllowsMultiple);
		}

		/// <summary>
		/// Always throws, so this persister can't locate question set files through a provider
		/// path.
		/// </summary>
		protected override string FindProviderPath(IDatasetProvider dsp, string strInitialDirectory)
		{
			throw new NotImplementedException("Question set files are not locatable.");
		}
	}

    /// <summary>Encapsulates an options set of a pruning operation on question sets.</summary>
    public record QuestionSetPruneOptions
    {
        // Constructors
        public QuestionSetPruneOptions ()
        {
            // All three flags start true, so a new options object prunes option lists, entity
            // lists and question groups unless a caller turns one off.
            PruneOptionLists = true;
            PruneEntityLists = true;
            PruneQuestionGroups = true;
        }

        // Properties
        /// <summary>Whether the optional option lists that are unused by questions are to be pruned, too.</summary>
        public bool PruneOptionLists { get; set; }
        /// <summary>Whether the optional entity lists that are unused by questions are to be pruned, too.</summary>
        public bool PruneEntityLists { get; set; }
        /// <summary>Whether the question groups are to be pruned, too.</summary>
        public bool PruneQuestionGroups { get; set; }
    }
}
