/*
 * Reads and writes agency models as JSON through the DatasetPersister base, either as a
 * stand-alone file or embedded in another dataset's stream. SaveDataset and LoadDataset follow the
 * same layout in the same order: dataset details, text settings and content, five embedded
 * datasets (team, context, ontology, argumentation model, question set), then speakers, entities,
 * responses with their parts, bookmarks and comments. The embedded datasets come first because
 * later sections store references that are resolved on load against their collections, such as
 * agents, entity lists, questions and positions. Each response part is handed by its runtime type
 * to a matching detail block, with four kinds handled on both sides.
 */
using System.IO;

using Newtonsoft.Json;

using Eldevia.Basics.DataProcessing;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.TeamEngine;


namespace Eldevia.LogosLink.AgencyEngine
{
    public class AgencyModelPersister : DatasetPersister
    {

        public const string AgencyModelFileExtension = "lly";



        public AgencyModelPersister(string strUserName) : base(strUserName) { }



        public override DatasetKind DatasetKind => DatasetKind.AgencyModel;

        /// <summary>
        /// Revision this persister writes; the supported list below is empty, so no other revision
        /// is declared as readable.
        /// </summary>
        public override int DatasetFormatRevisionCurrent => 1;

        public override IEnumerable<int> DatasetFormatRevisionSupported => Array.Empty<int>();



        #region Public methods

        /// <summary>
        /// Returns the provider info and the parent-relative-path flag from LoadStandAlone
        /// unchanged, alongside the model.
        /// </summary>
        public (AgencyModel aym, DatasetProviderInfo dspi, bool bIsParentRelPath) LoadAgencyModel(string strFilename, EmbeddedDatasetOwnerInfo edsoi = null)
        {
            (Dataset ds, DatasetProviderInfo dspi, bool bIsParentRelPath) = LoadStandAlone(strFilename, true, edsoi);

            // A null dataset from the base load becomes a PersistenceException, so callers never
            // receive a null model.
            if (ds is null) { throw new PersistenceException($"Could not load the agency model from '{strFilename}'."); }

            // The cast throws InvalidCastException if the loaded dataset is not an AgencyModel.
            return ((AgencyModel)ds, dspi, bIsParentRelPath);
        }

        /// <summary>
        /// Reads a model nested inside another dataset's JSON, with the reader already positioned
        /// at it; edsoi identifies the owning dataset.
        /// </summary>
        public AgencyModel LoadAgencyModel(JsonTextReader jtr, EmbeddedDatasetOwnerInfo edsoi) => (AgencyModel)base.LoadEmbedded(jtr, edsoi);

        public void SaveAgencyModel(AgencyModel aym, IDatasetProvider dsp, string strFilename)
        {
            base.SaveStandAlone(aym, dsp, strFilename, true);
        }

        public void SaveAgencyModel(AgencyModel aym, JsonTextWriter jtw) => base.SaveEmbedded(aym, jtw);

        #endregion


        #region Class methods for tests

        /// <summary>
        /// Test helpers that go through LoadDirect and SaveDirect on in-memory strings instead of
        /// files.
        /// </summary>
        internal AgencyModel LoadAgencyModelDirect(StringReader strr, EmbeddedDatasetOwnerInfo edsoi) => (AgencyModel)base.LoadDirect(strr, edsoi);

        internal void SaveAgencyModelDirect(AgencyModel aym, StringWriter strw) => base.SaveDirect(aym, strw);

        #endregion


        #region Inherited methods

        /// <summary>
        /// Rebuilds a model by reading the properties in exactly the order SaveDataset writes them;
        /// any change to one side has to be made to the other.
        /// </summary>
        protected override Dataset LoadDataset(EmbeddedDatasetOwnerInfo edsoi)
        {
            // The five embedded datasets are read with their own persisters, each created with
            // this persister's user name.
            TeamPersister tp = new TeamPersister(this.UserName);
            ContextPersister cp = new ContextPersister(this.UserName);
            OntologyPersister op = new OntologyPersister(this.UserName);
            ArgumentationModelPersister amp = new ArgumentationModelPersister(this.UserName);
            QuestionSetPersister qsp = new QuestionSetPersister(this.UserName);



            ReadPropertyName("AgencyModel");
            ReadStartObject();


            DatasetDetails dd = ReadDatasetDetails();

            var oit = ReadPropertyValueIgnoreTextTokens("IgnoreTextTokens");
            var otc = ReadPropertyValueTextContent("TextContent");


            // IgnoreTextTokens is set in the initializer, while the text content is copied in
            // after construction.
            var aym = new AgencyModel(dd, this.UserName, edsoi) { IgnoreTextTokens = oit };

            aym.TextContent.CopyFrom(otc);

            // The read-only state is applied only after the text has been copied in, and only if
            // the stored content was read-only.
            if (otc.IsTextReadOnly) { aym.MakeTextContextReadOnly(); }



            // Each embedded dataset receives owner info pointing at this model, and all five are
            // read before speakers, entities and responses, which look items up in them.
            ReadPropertyName("EmbeddedTeam");

            aym.EmbeddedTeam = tp.LoadTeam(this.Reader, new EmbeddedDatasetOwnerInfo(aym));

            ReadPropertyName("EmbeddedContext");

            aym.EmbeddedContext = cp.LoadContext(this.Reader, new EmbeddedDatasetOwnerInfo(aym));

            ReadPropertyName("EmbeddedOntology");

            aym.EmbeddedOntology = op.LoadOntology(this.Reader, new EmbeddedDatasetOwnerInfo(aym));

            ReadPropertyName("EmbeddedArgumentationModel");

            aym.EmbeddedArgumentationModel = amp.LoadArgumentationModel(this.Reader, new EmbeddedDatasetOwnerInfo(aym));

            ReadPropertyName("EmbeddedQuestionSet");

            aym.EmbeddedQuestionSet = qsp.LoadQuestionSet(this.Reader, new EmbeddedDatasetOwnerInfo(aym));



            // ReadStartArray returns the element count that drives the loop below; the same
            // pattern is used for every array in this method.
            int iSpeakerCount = ReadStartArray("Speakers");

            for (int iSpeaker = 0; iSpeaker < iSpeakerCount; ++iSpeaker)
            {
                ReadStartObject();

                int iId = ReadPropertyValue<int>("Id");
                string strName = ReadPropertyValue<string>("Name");
                string strDescription = ReadPropertyValue<string>("Description");
                // Linked agents are resolved against the embedded context's agents; when there is
                // no context an empty collection stands in, so the property is still consumed from
                // the reader.
                IEnumerable<Agent> oas = ReadPropertyValueItemCollection("LinkedAgents", aym.EmbeddedContext?.Agents ?? new ItemCollection<Agent>());
                string strBeliefs = ReadPropertyValue<string>("Beliefs");
                string strDesires = ReadPropertyValue<string>("Desires");
                string strIntentions = ReadPropertyValue<string>("Intentions");


                // The stored Id is passed to LoadSpeaker so that response parts read later can
                // refer to this speaker by it.
                Speaker spk = aym.LoadSpeaker(iId, strName);

                spk.Description = strDescription;

                // Linked agents are attached only when both the context and the resolved
                // collection exist; otherwise they are dropped.
                if (aym.EmbeddedContext is not null && oas is not null) { oas.ForEach(spk.AddLinkedAgent); }

                spk.Beliefs = strBeliefs;
                spk.Desires = strDesires;
                spk.Intentions = strIntentions;


                ReadEndObject();
            }

            ReadEndArray();





            int iEntityCount = ReadStartArray("Entities");

            for (int iEntity = 0; iEntity < iEntityCount; ++iEntity)
            {
                ReadStartObject();

                int iId = ReadPropertyValue<int>("Id");
                // The owner is looked up among the embedded question set's entity lists, which
                // were read above.
                EntityList oel = ReadPropertyValueItem("Owner", aym.EmbeddedQuestionSet.EntityLists);
                string strName = ReadPropertyValue<string>("Name");
                string strDescription = ReadPropertyValue<string>("Description");


                var ent = aym.LoadEntity(iId, oel, strName);

                ent.Description = strDescription;



                ReadEndObject();
            }

            ReadEndArray();





            // The question collection is fetched once and used to resolve every response's target
            // question.
            QuestionSetElementCollection<Question> oqs = aym.EmbeddedQuestionSet.Questions;



            int iResponseCount = ReadStartArray("Responses");

            for (int iResponse = 0; iResponse < iResponseCount; ++iResponse)
            {
                ReadStartObject();

                int iId = ReadPropertyValue<int>("Id");
                Question oqnTarget = ReadPropertyValueItem("TargetQuestion", oqs);
                string strContextInformation = ReadPropertyValue<string>("ContextInformation");


                var res = aym.LoadResponse(iId, oqnTarget);

                res.ContextInformation = strContextInformation;



                // Each response holds its own nested Parts array, closed before the response
                // object ends.
                int iResponsePartCount = ReadStartArray("Parts");

                for (int iResponsePart = 0; iResponsePart < iResponsePartCount; ++iResponsePart)
                {
                    ReadStartObject();

                    // Speaker scopes resolve against aym.Speakers, which is why the speaker
                    // section must be read before responses.
                    Speaker ospsSubject = ReadPropertyValueItem("SubjectSpeakerScope", aym.Speakers);
                    Speaker ospsObject = ReadPropertyValueItem("ObjectSpeakerScope", aym.Speakers);
                    Agent oagObject;

                    // Without a context the ObjectAgentScope property is skipped rather than
                    // resolved, keeping the reader aligned with the next property and leaving the
                    // scope null.
                    if (aym.EmbeddedContext is null) { SkipProperty("ObjectAgentScope"); oagObject = null; }
                    else oagObject = ReadPropertyValueItem("ObjectAgentScope", aym.EmbeddedContext.Agents);

                    // Entity scopes resolve against aym.Entities, loaded in the section above.
                    IEnumerable<Entity> oesObjects = ReadPropertyValueItemCollection("ObjectEntityScopes", aym.Entities);
                    IEnumerable<TextRange> otrSrts = ReadPropertyValueCollection<TextRange>("SupportingRanges");


                    // The part is obtained from the response for this combination of scopes, and
                    // its concrete type decides which detail block is read next.
                    ResponsePart rsp = res.GetResponsePartForScopeSet(ospsSubject, ospsObject, oagObject, oesObjects);

                    otrSrts.ForEach(rsp.AddSupportingTextRange);

                    // Adherences are read before the type-specific details, matching the order in
                    // which SaveDataset writes them.
                    ReadBlock_LinkedPositionAdherences(rsp);


                    // Type checks are tried in this order; a part type outside the four listed
                    // throws and stops the load.
                    switch (rsp)
                    {
                        case TextResponsePart trp: { ReadBlock_ResponsePartDetails_Text(trp); break; }

                        case ItemisedResponsePart irp: { ReadBlock_ResponsePartDetails_Itemised(irp); break; }

                        case OptionListResponsePart orp: { ReadBlock_ResponsePartDetails_OptionList(orp); break; }

                        case AgentResponsePart arp: { ReadBlock_ResponsePartDetails_Agent(arp); break; }

                        default: throw new InvalidOperationException($"Unknown type of response part: '{rsp.GetType().Name}'.");
                    }


                    ReadEndObject();
                }


                ReadEndArray();

                ReadEndObject();
            }

            ReadEndArray();





            // Bookmarks and comments come last, after all the elements they may refer to have been
            // created.
            ReadBookmarkSet("Bookmarks", aym);

            ReadCommentSet("Comments", aym);



            ReadEndObject();


            return aym;
        }
        
        private void ReadBlock_ResponsePartDetails_Text(TextResponsePart trp)
        {
            string strResponseText = ReadPropertyValue<string>("ResponseText");

            trp.ResponseText = strResponseText;
        }

        private void ReadBlock_ResponsePartDetails_Itemised(ItemisedResponsePart irp)
        {
            IEnumerable<string> oss = ReadPropertyValueCollection<string>("ResponseTexts");

            // Strings are appended to whatever ResponseTexts already holds.
            irp.ResponseTexts.AddRange(oss);
        }

        private void ReadBlock_ResponsePartDetails_OptionList(OptionListResponsePart orp)
        {
            // Chosen items are resolved against the option list of the question this part belongs
            // to.
            IEnumerable<OptionItem> ois = ReadPropertyValueItemCollection("ResponseItems", orp.OwnerQuestion.OptionList.Items);

            orp.ResponseItems.Add(ois);
        }

        private void ReadBlock_ResponsePartDetails_Agent(AgentResponsePart arp)
        {
            // Response agents are resolved through the response's owning model and its embedded
            // context.
            IEnumerable<Agent> ofs = ReadPropertyValueItemCollection("ResponseAgents", arp.OwnerResponse.Owner.EmbeddedContext.Agents);

            arp.ResponseAgents.Add(ofs);
        }

        private void ReadBlock_LinkedPositionAdherences(ResponsePart rep)
        {
            int iAdherenceCount = ReadStartArray("LinkedPositionAdherences");

            for (int iAdherence = 0; iAdherence < iAdherenceCount; ++iAdherence)
            {
                ReadStartObject();

                // Each Position resolves against the embedded context's positions, reached through
                // the response and its model.
                Position psn = ReadPropertyValueItem("Position", rep.OwnerResponse.Owner.EmbeddedContext.Positions);

                AdherenceDegree adr = ReadPropertyValue<AdherenceDegree>("Degree");


                // Each position is added with the degree read next to it, in stored order.
                rep.AddLinkedPositionAdherence(psn, adr);

                ReadEndObject();
            }

            ReadEndArray();
        }

        /// <summary>
        /// Writes the model in the layout LoadDataset expects; the embedded datasets are written
        /// before the sections whose references point into them.
        /// </summary>
        protected override void SaveDataset(Dataset ds)
        {
            AgencyModel aym = (AgencyModel)ds;

            TeamPersister tp = new TeamPersister(this.UserName);
            ContextPersister cp = new ContextPersister(this.UserName);
            OntologyPersister op = new OntologyPersister(this.UserName);
            ArgumentationModelPersister amp = new ArgumentationModelPersister(this.UserName);
            QuestionSetPersister qsp = new QuestionSetPersister(this.UserName);



            Writer.WritePropertyName("AgencyModel");
            Writer.WriteStartObject();

            WriteDatasetDetails(aym);

            // TextContent is written as a single value, including its read-only state, which
            // LoadDataset reapplies.
            WritePropertyValue("IgnoreTextTokens", aym.IgnoreTextTokens);
            WritePropertyValue("TextContent", aym.TextContent);


            Writer.WritePropertyName("EmbeddedTeam");

            tp.SaveTeam(aym.EmbeddedTeam, Writer);


            Writer.WritePropertyName("EmbeddedContext");

            cp.SaveContext(aym.EmbeddedContext, Writer);


            Writer.WritePropertyName("EmbeddedOntology");

            op.SaveOntology(aym.EmbeddedOntology, Writer);


            Writer.WritePropertyName("EmbeddedArgumentationModel");

            amp.SaveArgumentationModel(aym.EmbeddedArgumentationModel, Writer);


            Writer.WritePropertyName("EmbeddedQuestionSet");

            qsp.SaveQuestionSet(aym.EmbeddedQuestionSet, Writer);



            // Speakers are written before responses so that on load the speaker scopes of response
            // parts can be resolved.
            WriteStartPropertyArray("Speakers", aym.Speakers.Count);

            foreach (Speaker spk in aym.Speakers)
            {
                Writer.WriteStartObject();


                WritePropertyValue("Id", spk.Id);
                WritePropertyValue("Name", spk.Name);
                WritePropertyValue("Description", spk.Description);
                // Linked agents are written as references into the embedded context's agents, not
                // as full agent objects.
                WritePropertyValue("LinkedAgents", spk.LinkedAgents);
                WritePropertyValue("Beliefs", spk.Beliefs);
                WritePropertyValue("Desires", spk.Desires);
                WritePropertyValue("Intentions", spk.Intentions);


                Writer.WriteEndObject();
            }

            WriteEndPropertyArray();





            WriteStartPropertyArray("Entities", aym.Entities.Count);

            foreach (Entity ent in aym.Entities)
            {
                Writer.WriteStartObject();


                WritePropertyValue("Id", ent.Id);
                // The owning entity list is written as a reference that LoadDataset resolves
                // against the question set's entity lists.
                WritePropertyValue("Owner", ent.OwnerEntityList);
                WritePropertyValue("Name", ent.Name);
                WritePropertyValue("Description", ent.Description);


                Writer.WriteEndObject();
            }

            WriteEndPropertyArray();





            WriteStartPropertyArray("Responses", aym.Responses.Count);

            foreach (Response res in aym.Responses)
            {
                Writer.WriteStartObject();


                WritePropertyValue("Id", res.Id);
                WritePropertyValue("TargetQuestion", res.TargetQuestion);
                WritePropertyValue("ContextInformation", res.ContextInformation);


                WriteStartPropertyArray("Parts", res.ResponseParts.Count);

                foreach (ResponsePart rsp in res.ResponseParts)
                {
                    Writer.WriteStartObject();


                    WritePropertyValue("SubjectSpeakerScope", rsp.SubjectSpeakerScope);
                    WritePropertyValue("ObjectSpeakerScope", rsp.ObjectSpeakerScope);
                    // ObjectAgentScope is always written, even when there is no context;
                    // LoadDataset then skips this property.
                    WritePropertyValue("ObjectAgentScope", rsp.ObjectAgentScope);
                    WritePropertyValue("ObjectEntityScopes", rsp.ObjectEntityScopes);
                    WritePropertyValue("SupportingRanges", rsp.SupportingTextRanges);

                    // Adherences precede the type-specific details, the order
                    // ReadBlock_LinkedPositionAdherences and the switch expect on load.
                    WriteBlock_LinkedPositionAdherences(rsp.LinkedPositionAdherences);


                    switch (rsp)
                    {
                        case TextResponsePart trp: { WriteBlock_ResponsePartDetails_Text(trp); break; }

                        case ItemisedResponsePart irp: { WriteBlock_ResponsePartDetails_Itemised(irp); break; }

                        case OptionListResponsePart orp: { WriteBlock_ResponsePartDetails_OptionList(orp); break; }

                        case AgentResponsePart arp: { WriteBlock_ResponsePartDetails_Agent(arp); break; }

                        // As on load, a part type outside the four handled cases throws
                        // InvalidOperationException.
                        default: throw new InvalidOperationException($"Unknown type of response part: '{rsp.GetType().Name}'.");
                    }


                    Writer.WriteEndObject();
                }

                WriteEndPropertyArray(); // Parts



                Writer.WriteEndObject();
            }

            WriteEndPropertyArray(); // Responses






            WriteBookmarkSet("Bookmarks", aym.Bookmarks);

            WriteCommentSet("Comments", aym.Comments);



            Writer.WriteEndObject(); // AgencyModel
        }

        private void WriteBlock_ResponsePartDetails_Text(TextResponsePart trp)
        {
            WritePropertyValue("ResponseText", trp.ResponseText);
        }
        
        private void WriteBlock_ResponsePartDetails_Itemised(ItemisedResponsePart irp)
        {
            WritePropertyValue("ResponseTexts", irp.ResponseTexts);
        }

        private void WriteBlock_ResponsePartDetails_OptionList(OptionListResponsePart orp)
        {
            WritePropertyValue("ResponseItems", orp.ResponseItems);
        }

        private void WriteBlock_ResponsePartDetails_Agent(AgentResponsePart arp)
        {
            WritePropertyValue("ResponseAgents", arp.ResponseAgents);
        }

        private void WriteBlock_LinkedPositionAdherences(IEnumerable<Adherence> ads)
        {
            // Count() walks the sequence once for the array length, and the foreach below walks it
            // again.
            WriteStartPropertyArray("LinkedPositionAdherences", ads.Count());

            foreach (Adherence adr in ads)
            {
                Writer.WriteStartObject();


                // The position is written as a reference, resolved on load against the embedded
                // context's positions.
                WritePropertyValue("Position", adr.Position);
                WritePropertyValue("Degree", adr.Degree);


                Writer.WriteEndObject();
            }

            WriteEndPropertyArray();
        }

        /// <summary>
        /// Always throws, so no provider path can be found for an agency model file.
        /// </summary>
        protected override string FindProviderPath(IDatasetProvider dsp, string strInitialDirectory)
        {
            throw new NotImplementedException("Agency model files are not locatable.");
        }

        #endregion
    }



}
