/*
 * Reads and writes a question set as one JSON object, and wraps a stand-alone file load, an
 * embedded read or write inside another JSON document, and a direct string-based read or write in
 * typed entry points. Saving and loading mirror each other property by property: details, embedded
 * team, embedded context, option lists, entity lists, question groups with their questions, then
 * bookmarks and comments. Loading depends on that order, because questions resolve their option
 * list and entity list scopes, and groups resolve their parent, against items already read into
 * the question set. A small options record beside the persister carries three pruning switches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink.ContextEngine;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.AgencyEngine
{
    /// <summary>Persists question sets in the JSON `.llq` format.</summary>
    public class QuestionSetPersister : DatasetPersister
    {

        // Constants
        public const string QuestionSetFileExtension = "llq";

        // Constructors

        /// <summary>Initialises an instance of the persister, with the provided user name.</summary>
        public QuestionSetPersister (string strUserName) :
            base(strUserName)
        {
        }

        // Properties

        public override DatasetKind DatasetKind => DatasetKind.QuestionSet;

        /// <summary>
        /// The format revision this persister reports as current is 1.
        /// </summary>
        public override int DatasetFormatRevisionCurrent => 1;
        public override IEnumerable<int> DatasetFormatRevisionSupported => new int[]{ };


        // Question Set

        /// <summary>Loads the question set in the file at the provided relative path.</summary>
        /// <returns>question set</returns>
        public (QuestionSet Dataset, DatasetProviderInfo ProviderInfo, bool IsNewlyIdentified) LoadQuestionSet (string strFilename,
            EmbeddedDatasetOwnerInfo edsoi = null)
        {
            // The tuple from the base loader is unpacked below, and its provider info and
            // IsNewlyIdentified flag are passed through unchanged.
            var tplDatasetDetails = LoadStandAlone(strFilename, dtaKind: true, edsoi);
            // A load that yields no dataset is turned into a PersistenceException that names the
            // file, so callers never receive a null question set.
            if (tplDatasetDetails.Dataset == null) {
                throw new PersistenceException("Could not load the question set from '" + strFilename + "'.");
            }
            return ((QuestionSet)tplDatasetDetails.Dataset, tplDatasetDetails.ProviderInfo, tplDatasetDetails.IsNewlyIdentified);
        }

        /// <summary>Reads a question set from the provided JSON reader.</summary>
        public QuestionSet LoadQuestionSet (JsonTextReader jtr, EmbeddedDatasetOwnerInfo edsoi)
        {
            // The caller supplies the reader and the owner info; the result is cast to
            // QuestionSet.
            return (QuestionSet)LoadEmbedded(jtr, edsoi);
        }

        /// <summary>Saves the provided question set to a file with the provided relative path, in the
        /// provider of the question set.</summary>
        public void SaveQuestionSet (QuestionSet qst, IDatasetProvider dsp, string strFilename)
        {
            // Stand-alone counterpart of the file load above; the target provider is passed in by
            // the caller.
            SaveStandAlone(qst, dsp, strFilename, dtaKind: true);
        }

        /// <summary>Writes the provided question set as a JSON object with the provided writer.</summary>
        public void SaveQuestionSet (QuestionSet qst, JsonTextWriter jtw)
        {
            // Embedded counterpart of LoadQuestionSet(JsonTextReader, ...), writing through a
            // writer that the caller owns.
            SaveEmbedded(qst, jtw);
        }

        // - Machine

        internal QuestionSet LoadQuestionSetDirect (StringReader strr, EmbeddedDatasetOwnerInfo edsoi)
        {
            // Internal string-based read, cast to QuestionSet like the other loaders.
            return (QuestionSet)LoadDirect(strr, edsoi);
        }

        internal void SaveQuestionSetDirect (QuestionSet qst, StringWriter strw)
        {
            // Internal string-based counterpart of LoadQuestionSetDirect.
            SaveDirect(qst, strw);
        }

        // Common defined protocol

        protected override Dataset LoadDataset (EmbeddedDatasetOwnerInfo edsoi)
        {
            // Fresh team and context persisters with the same user name read the embedded team and
            // context from this persister's shared Reader.
            var pst = new TeamPersister(UserName);
            var pcx = new ContextPersister(UserName);

            // Every read below follows the exact property order that SaveDataset writes, so the
            // two methods must change together.
            ReadPropertyName("QuestionSet");
            ReadStartObject();

            // The question set is built from the dataset details first, because the embedded team
            // and context are created with owner info that points back to it.
            var qst = new QuestionSet(ReadDatasetDetails(), UserName, edsoi);

            ReadPropertyName("EmbeddedTeam");
            qst.EmbeddedTeam = pst.LoadTeam(Reader, new EmbeddedDatasetOwnerInfo(qst));

            ReadPropertyName("EmbeddedContext");
            qst.EmbeddedContext = pcx.LoadContext( Reader, new EmbeddedDatasetOwnerInfo(qst) );

            // Option lists and entity lists are loaded before any question, since questions look
            // up their option list and entity list scopes in qst.OptionLists and qst.EntityLists.
            ReadOptionListSet("OptionLists", qst, qst.LoadOptionList);

            // ReadStartArray returns the element count stored ahead of the array by
            // WriteStartPropertyArray, and the loop reads exactly that many objects.
            int intLength = ReadStartArray("EntityLists");
            for (int i = 0; i < intLength; i++) {
                ReadStartObject();
                int intEntityListId = ReadPropertyValue<int>("Id");
                string strIdentifier = ReadPropertyValue<string>("Identifier");
                string strName = ReadPropertyValue<string>("Name");
                string strDescription = ReadPropertyValue<string>("Description");
                // Description is not a constructor argument of the entity list, so it is assigned
                // after the list is created.
                qst.LoadEntityList(intEntityListId, strIdentifier, strName).Description = strDescription;
                ReadEndObject();
            }
            ReadEndArray();

            intLength = ReadStartArray("QuestionGroups");
            for (int i = 0; i < intLength; i++) {

                // Question Group

                ReadStartObject();
                int intQuestionGroupId = ReadPropertyValue<int>("Id");
                // Parent is resolved against the groups loaded so far, so a group's parent must
                // appear earlier in the file; SaveDataset's ordering provides this.
                var qgpParent = ReadPropertyValueItem<QuestionGroup>("Parent", qst.QuestionGroups);
                string strIdentifier = ReadPropertyValue<string>("Identifier");
                string strCode = ReadPropertyValue<string>("Code");
                string strName = ReadPropertyValue<string>("Name");
                string strDescription = ReadPropertyValue<string>("Description");
                // The group is created before its questions are read, because each question is
                // loaded through the group.
                var qgp = qst.LoadQuestionGroup(intQuestionGroupId, strIdentifier, strCode, strName, qgpParent);
                qgp.Description = strDescription;

                // - Questions

                int intQuestionsLength = ReadStartArray("Questions");
                for (int j = 0; j < intQuestionsLength; j++) {
                    ReadStartObject();
                    intQuestionGroupId = ReadPropertyValue<int>("Id");
                    string strSubType = ReadPropertyValue<string>("SubType");
                    strIdentifier = ReadPropertyValue<string>("Identifier");
                    string strWording = ReadPropertyValue<string>("Wording");
                    bool bolHasSubjectSpeakerScope = ReadPropertyValue<bool>("HasSubjectSpeakerScope");
                    bool bolHasObjectSpeakerScope = ReadPropertyValue<bool>("HasObjectSpeakerScope");
                    bool bolHasObjectAgentScope = ReadPropertyValue<bool>("HasObjectAgentScope");
                    // Scopes are resolved here but only attached after the concrete question
                    // exists, near the end of this object.
                    IEnumerable<EntityList> colObjectEntityListScopes =
                        ReadPropertyValueItemCollection<EntityList>("ObjectEntityListScopes", qst.EntityLists);
                    string strConceptualGuidance = ReadPropertyValue<string>("ConceptualGuidance");
                    string strResponseGuidance = ReadPropertyValue<string>("ResponseGuidance");
                    string strBeliefsGuidance = ReadPropertyValue<string>("BeliefsGuidance");
                    string strDesiresGuidance = ReadPropertyValue<string>("DesiresGuidance");
                    string strIntentionsGuidance = ReadPropertyValue<string>("IntentionsGuidance");
                    
                    Question qne;
                    // SubType must match a question class name exactly as SaveDataset wrote it
                    // through GetType().Name, so renaming one of these classes makes existing
                    // files unreadable.
                    switch (strSubType) {
                        case "TextQuestion":
                            qne = qgp.LoadTextQuestion(intQuestionGroupId, strIdentifier, strWording);
                            break;
                        case "ItemisedQuestion":
                            qne = qgp.LoadItemisedQuestion(intQuestionGroupId, strIdentifier, strWording);
                            break;
                        case "OptionListQuestion":
                            // Only option list and agent questions carry extra properties, read
                            // after the guidance fields, which is where WriteBlock_* places them.
                            var (olt, bolAllowsMultiple) = ReadBlock_QuestionDetails_OptionList(qst);
                            qne = qgp.LoadOptionListQuestion(intQuestionGroupId, strIdentifier, strWording, olt, bolAllowsMultiple);
                            break;
                        case "AgentQuestion":
                            bool bolAaM = ReadBlock_QuestionDetails_Agent();
                            qne = qgp.LoadAgentQuestion(intQuestionGroupId, strIdentifier, strWording, bolAaM);
                            break;
                        default:
                            // An unrecognised subtype stops the whole load with an exception
                            // rather than skipping the question.
                            throw new InvalidOperationException("Unknown subtype of question '" + strSubType + "'.");
                    }
                    // Scope flags and guidance texts are common to every subtype, so they are
                    // applied once after the switch.
                    qne.HasSubjectSpeakerScope = bolHasSubjectSpeakerScope;
                    qne.HasObjectSpeakerScope = bolHasObjectSpeakerScope;
                    qne.HasObjectAgentScope = bolHasObjectAgentScope;
                    qne.ConceptualGuidance = strConceptualGuidance;
                    qne.ResponseGuidance = strResponseGuidance;
                    qne.BeliefsGuidance = strBeliefsGuidance;
                    qne.DesiresGuidance = strDesiresGuidance;
                    qne.IntentionsGuidance = strIntentionsGuidance;
                    // Each resolved entity list is added to the question through
                    // AddObjectEntityListScope.
                    colObjectEntityListScopes.ForEach(qne.AddObjectEntityListScope);
                    ReadEndObject();
                }
                ReadEndArray();
                ReadEndObject();
            }
            ReadEndArray();

            // Bookmarks and comments come last, after every group and question they could refer to
            // has been loaded.
            ReadBookmarkSet("Bookmarks", qst);
            ReadCommentSet("Comments", qst);

            ReadEndObject();
            return qst;
        }

        /// <summary>
        /// Reads the option list reference, resolved against the set's option lists, and the
        /// multiple-selection flag, in the order WriteBlock_QuestionDetails_OptionList writes them.
        /// </summary>
        private (OptionList optLst, bool bolAllowsMultiple) ReadBlock_QuestionDetails_OptionList (QuestionSet qst)
        {
            var optLst = ReadPropertyValueItem<OptionList>("OptionList", qst.OptionLists);
            bool bolAllowsMultiple = ReadPropertyValue<bool>("AllowsMultiple");
            return (optLst, bolAllowsMultiple);
        }

        private bool ReadBlock_QuestionDetails_Speaker ()
        {
            return ReadPropertyValue<bool>("AllowsMultiple");
        }

        /// <summary>
        /// Reads the single extra property that WriteBlock_QuestionDetails_Agent writes.
        /// </summary>
        private bool ReadBlock_QuestionDetails_Agent ()
        {
            return ReadPropertyValue<bool>("AllowsMultiple");
        }

        protected override void SaveDataset (Dataset ds)
        {
            // The cast throws InvalidCastException if a dataset of another kind is passed in.
            var qst = (QuestionSet)ds;
            var pst = new TeamPersister(UserName);
            var pcx = new ContextPersister(UserName);

            Writer.WritePropertyName("QuestionSet");
            Writer.WriteStartObject();
            WriteDatasetDetails(qst);

            Writer.WritePropertyName("EmbeddedTeam");
            pst.SaveTeam(qst.EmbeddedTeam, Writer);

            Writer.WritePropertyName("EmbeddedContext");
            pcx.SaveContext(qst.EmbeddedContext, Writer);

            WriteOptionListSet("OptionLists", qst.OptionLists);

            // The count is written before the elements so that the loader knows how many objects
            // to read.
            WriteStartPropertyArray("EntityLists", qst.EntityLists.Count);
            foreach (var elt in qst.EntityLists) {
                Writer.WriteStartObject();
                WritePropertyValue("Id", elt.Id);
                WritePropertyValue("Identifier", elt.Identifier);
                WritePropertyValue("Name", elt.Name);
                WritePropertyValue("Description", elt.Description);
                Writer.WriteEndObject();
            }
            WriteEndPropertyArray();

            var qspgs = qst.QuestionGroups;

            WriteStartPropertyArray("QuestionGroups", qspgs.Count);
            // Groups are written in DependencySortKey order rather than collection order, and the
            // loader can only resolve a group's Parent if that parent was written earlier.
            foreach (var qspg in qspgs.OrderBy(qspg => qspg.DependencySortKey) ) {
                Writer.WriteStartObject();
                WritePropertyValue("Id", qspg.Id);
                // The parent group is written as a reference, which the loader turns back into a
                // group through ReadPropertyValueItem.
                WritePropertyValue("Parent", qspg.ParentQuestionGroup);
                WritePropertyValue("Identifier", qspg.Identifier);
                WritePropertyValue("Code", qspg.Code);
                WritePropertyValue("Name", qspg.Name);
                WritePropertyValue("Description", qspg.Description);

                WriteStartPropertyArray("Questions", qspg.Questions.Count);
                foreach (var qne in qspg.Questions) {
                    Writer.WriteStartObject();
                    WritePropertyValue("Id", qne.Id);
                    // The runtime class name becomes the SubType string that LoadDataset switches
                    // on.
                    WritePropertyValue("SubType", qne.GetType().Name);
                    WritePropertyValue("Identifier", qne.Identifier);
                    WritePropertyValue("Wording", qne.Wording);
                    WritePropertyValue("HasSubjectSpeakerScope", qne.HasSubjectSpeakerScope);
                    WritePropertyValue("HasObjectSpeakerScope", qne.HasObjectSpeakerScope);
                    WritePropertyValue("HasObjectAgentScope", qne.HasObjectAgentScope);
                    // Entity list scopes are written as references and are resolved on load
                    // against the set's entity lists.
                    WritePropertyValue("ObjectEntityListScopes", qne.ObjectEntityListScopes);
                    WritePropertyValue("ConceptualGuidance", qne.ConceptualGuidance);
                    WritePropertyValue("ResponseGuidance", qne.ResponseGuidance);
                    WritePropertyValue("BeliefsGuidance", qne.BeliefsGuidance);
                    WritePropertyValue("DesiresGuidance", qne.DesiresGuidance);
                    WritePropertyValue("IntentionsGuidance", qne.IntentionsGuidance);
                    // Text and itemised questions add nothing beyond the common fields, which
                    // matches the loader reading no extra properties for them.
                    switch (qne) {
                        case TextQuestion tqu:
                        case ItemisedQuestion iqu:
                            break;
                        case OptionListQuestion oqu:
                            WriteBlock_QuestionDetails_OptionList(oqu);
                            break;
                        case AgentQuestion aqu:
                            WriteBlock_QuestionDetails_Agent(aqu);
                            break;
                        default:
                            // A question subclass with no case here cannot be saved, and it would
                            // also need a matching case in LoadDataset.
                            throw new InvalidOperationException("Unknown type of question '" + qne.GetType().Name + "'.");
                    }
                    Writer.WriteEndObject();
                }
                WriteEndPropertyArray();
                Writer.WriteEndObject();
            }
            WriteEndPropertyArray();

            WriteBookmarkSet("Bookmarks", qst.Bookmarks);
            WriteCommentSet("Comments", qst.Comments);

            // Closes the QuestionSet object opened at the start of this method.
            Writer.WriteEndObject();
        }

        private void WriteBlock_QuestionDetails_OptionList (OptionListQuestion oqu)
        {
            // The option list is written as a reference, and the loader resolves it in
            // qst.OptionLists.
            WritePropertyValue("OptionList", oqu.OptionList);
            WritePropertyValue("AllowsMultiple", oqu.AllowsMultiple);
        }

        private void WriteBlock_QuestionDetails_Agent (AgentQuestion aqu)
        {
            WritePropertyValue("AllowsMultiple", aqu.AllowsMultiple);
        }

        protected override string FindProviderPath (IDatasetProvider dsp, string strInitialDirectory)
        {
            // Any attempt to locate a provider path for question set files throws
            // NotImplementedException.
            throw new NotImplementedException("Question set files are not locatable.");
        }

    }

    /// <summary>Encapsulates an options set of a pruning operation on question sets.</summary>
    public record QuestionSetPruneOptions
    {
        // Constructors
        public QuestionSetPruneOptions ()
        {
            // All three switches default to true, so a freshly constructed options record prunes
            // option lists, entity lists and question groups until a caller turns one off.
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
