/*
 * Reads and writes an agency model as JSON, relying on the DatasetPersister base for the
 * stand-alone, embedded and string-based entry points, which call back into LoadDataset and
 * SaveDataset. The model's embedded team, context, ontology, argumentation model and question set
 * are handed to their own persisters in a fixed order. After them come speakers, entities,
 * responses with their parts, and finally bookmarks and comments. This order matters on load:
 * entities look up their owner in the question set's entity lists, and response parts look up
 * questions, speakers, agents, entities and positions, so each collection must already be filled
 * before anything refers to it. The save side writes exactly the properties, in the same order,
 * that the load side expects, and revision checks in LoadDataset let older files still be read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

using Newtonsoft.Json;

namespace Eldevia.LogosLink.AgencyEngine;

/// <summary>
/// Persister for AgencyModel datasets. Each load or save builds fresh sub-persisters for the
/// embedded datasets, all carrying this persister's user name.
/// </summary>
public class AgencyModelPersister: DatasetPersister
{
    /// <summary>
    /// File extension for stand-alone agency model files, given without a leading dot.
    /// </summary>
    public const string AgencyModelFileExtension = "lly";

    /// <summary>
    /// Format revisions that LoadDataset branches on. Files below revision 2 carry an
    /// IgnoreTextTokens property that is skipped. Files below revision 3 store a response's
    /// environment text under ContextInformation.
    /// </summary>
    private const int km_iDatasetFormatRevisionCurrent_1 = 1;
    private const int km_iDatasetFormatRevisionCurrent_2 = 2;
    private const int km_iDatasetFormatRevisionCurrent_3 = 3;


    public AgencyModelPersister(string strUserName): base(strUserName)
    {
    }

    public override DatasetKind DatasetKind => DatasetKind.AgencyModel;

    /// <summary>
    /// Revision 3 is reported as current. LoadDataset reads revisions 1, 2 and 3 through its
    /// revision checks.
    /// </summary>
    public override int DatasetFormatRevisionCurrent => km_iDatasetFormatRevisionCurrent_3;

    public override IEnumerable<int> DatasetFormatRevisionSupported
        => [
            km_iDatasetFormatRevisionCurrent_1,
            km_iDatasetFormatRevisionCurrent_2
        ];

    /// <summary>
    /// Loads a stand-alone file together with its provider info and whether it was binary. The base
    /// returning no dataset is turned into a PersistenceException naming the file. The cast relies
    /// on the base having produced the dataset through LoadDataset.
    /// </summary>
    public DatasetWithInfo<AgencyModel> LoadAgencyModel(string strFilename
        , EmbeddedDatasetOwnerInfo? edsoi = null)
    {
        (Dataset? ds, DatasetProviderInfo dspi, bool bIsBinary)
            = this.LoadStandAlone(strFilename, bLoadProviderInfo: true, edsoi);

        if (ds == null) {
            throw new PersistenceException($"Could not load the agency "
                + $"model from '{strFilename}'.");
        }

        return new DatasetWithInfo<AgencyModel>((AgencyModel)ds, dspi
            , bIsBinary);
    }

    /// <summary>
    /// Loads a model nested inside another dataset's JSON. The reader must be positioned where the
    /// embedded dataset starts, and the owner info is required here.
    /// </summary>
    public AgencyModel LoadAgencyModel(JsonTextReader jtr
        , EmbeddedDatasetOwnerInfo edsoi)
    {
        return (AgencyModel)this.LoadEmbedded(jtr, edsoi);
    }

    /// <summary>
    /// RaiseSaved runs only after SaveStandAlone returns, so observers are not told of a save that
    /// threw.
    /// </summary>
    public void SaveAgencyModel(AgencyModel aym, IDatasetProvider? dsp
        , string strFilename)
    {
        base.SaveStandAlone(aym, dsp, strFilename, bSaveProviderInfo: true);

        aym.RaiseSaved();
    }

    /// <summary>
    /// Embedded counterpart of the file save; the model is written into the owner's JSON stream
    /// through the given writer.
    /// </summary>
    public void SaveAgencyModel(AgencyModel aym, JsonTextWriter jtw)
    {
        this.SaveEmbedded(aym, jtw);

        aym?.RaiseSaved();
    }

    /// <summary>
    /// String-based load used inside this assembly; paired with SaveAgencyModelDirect for a round
    /// trip through text.
    /// </summary>
    internal AgencyModel LoadAgencyModelDirect(StringReader strr
        , EmbeddedDatasetOwnerInfo edsoi)
    {
        return (AgencyModel)this.LoadDirect(strr, edsoi);
    }

    internal void SaveAgencyModelDirect(AgencyModel aym, StringWriter strw)
    {
        this.SaveDirect(aym, strw);
    }

    /// <summary>
    /// Reads the body of an agency model in the exact order SaveDataset writes it. Every Read call
    /// consumes the next expected property, so reordering any step breaks all reads that follow.
    /// The revision only changes two places: the IgnoreTextTokens skip and the name of the response
    /// environment property.
    /// </summary>
    protected override Dataset LoadDataset(
          int iDatasetRevision
        , EmbeddedDatasetOwnerInfo? edsoi
        )
    {
        TeamPersister tp = new TeamPersister(this.UserName);

        ContextPersister cp = new ContextPersister(this.UserName);

        OntologyPersister op = new OntologyPersister(this.UserName);

        ArgumentationModelPersister amp
            = new ArgumentationModelPersister(this.UserName);

        QuestionSetPersister qsp = new QuestionSetPersister(this.UserName);

        // Expects the "AgencyModel" property wrapping an object, matching the wrapper SaveDataset
        // opens.
        this.ReadPropertyName("AgencyModel");
        this.ReadStartObject();

        DatasetDetails dsdt = this.ReadDatasetDetails();

        // For a revision 1 file, 1 < 2 holds and the leftover IgnoreTextTokens value is stepped
        // over. Revisions 2 and 3 go straight on to TextContent.
        if (iDatasetRevision < km_iDatasetFormatRevisionCurrent_2) {

            this.SkipPropertyValueIgnoreTextTokens("IgnoreTextTokens");
        }

        // The model is created before the text content is read because
        // ReadPropertyValueTextContent takes it as its context.
        AgencyModel aym = new AgencyModel(dsdt, this.UserName, edsoi);

        TextContent tc = this.ReadPropertyValueTextContent(contx: aym
            , "TextContent");

        // The loaded content is copied into the model's existing TextContent object rather than
        // replacing it. The read-only state is then applied separately through
        // MakeTextContextReadOnly.
        aym.TextContent.CopyFrom(tc);

        if (tc.IsTextReadOnly) {

            aym.MakeTextContextReadOnly();
        }

        this.ReadPropertyName("EmbeddedTeam");
        // Each embedded dataset is loaded from the same reader with owner info built from aym, in
        // the order Team, Context, Ontology, ArgumentationModel, QuestionSet.
        aym.EmbeddedTeam = tp.LoadTeam(this.Reader, new (aym));

        this.ReadPropertyName("EmbeddedContext");
        aym.EmbeddedContext = cp.LoadContext(this.Reader, new (aym));

        this.ReadPropertyName("EmbeddedOntology");
        aym.EmbeddedOntology = op.LoadOntology(this.Reader, new (aym));

        this.ReadPropertyName("EmbeddedArgumentationModel");
        aym.EmbeddedArgumentationModel = amp.LoadArgumentationModel(this.Reader
            , new (aym));

        this.ReadPropertyName("EmbeddedQuestionSet");
        aym.EmbeddedQuestionSet = qsp.LoadQuestionSet(this.Reader, new (aym));

        // Load speakers.
        //
        int iCount = this.ReadStartArray("Speakers");

        for (int ii = 0; ii < iCount; ii ++) {

            this.ReadStartObject();

            int iSpeakerId = this.ReadPropertyValue<int>("Id");
            string strSpeakerName = this.ReadPropertyValue<string>("Name");
            string strSpeakerDescription
                = this.ReadPropertyValue<string>("Description");
            // Linked agents are resolved against the context's agents. When there is no embedded
            // context, an empty collection is passed instead, so the property is still consumed.
            List<Agent>? lstLinkedAgents
                = this.ReadPropertyValueItemCollection<Agent>("LinkedAgents"
                , aym.EmbeddedContext?.Agents ?? new ItemCollection<Agent>());
            string strSpeakerBeliefs = this.ReadPropertyValue<string>("Beliefs");
            string strSpeakerDesires = this.ReadPropertyValue<string>("Desires");
            string strSpeakerIntentions
                = this.ReadPropertyValue<string>("Intentions");

            // LoadSpeaker creates the speaker with the stored id, so later SubjectSpeakerScope and
            // ObjectSpeakerScope references can find it in aym.Speakers.
            Speaker spk = aym.LoadSpeaker(iSpeakerId, strSpeakerName);

            spk.Description = strSpeakerDescription;

            // Linked agents are attached only when the model has an embedded context.
            if (aym.EmbeddedContext != null) {

                lstLinkedAgents?.ForEach(spk.AddLinkedAgent);
            }

            spk.Beliefs = strSpeakerBeliefs;
            spk.Desires = strSpeakerDesires;
            spk.Intentions = strSpeakerIntentions;

            this.ReadEndObject();
        }

        this.ReadEndArray();

        // Load entities.
        //
        iCount = this.ReadStartArray("Entities");

        for (int ii = 0; ii < iCount; ii ++) {

            this.ReadStartObject();

            int iEntityId = this.ReadPropertyValue<int>("Id");

            // The owner is resolved from the question set's entity lists, which is why the
            // question set must be loaded before this array.
            EntityList eltOwner
                = this.ReadPropertyValueItem<EntityList>("Owner"
                , aym.EmbeddedQuestionSet.EntityLists);

            string strEntityName = this.ReadPropertyValue<string>("Name");
            string strEntityDescription
                = this.ReadPropertyValue<string>("Description");

            Entity ent = aym.LoadEntity(iEntityId, eltOwner, strEntityName);

            ent.Description = strEntityDescription;

            this.ReadEndObject();
        }

        this.ReadEndArray();


        // Questions are fetched once and reused as the lookup for every response's TargetQuestion.
        QuestionSetElementCollection<Question> colQuestions
            = aym.EmbeddedQuestionSet.Questions;

        iCount = this.ReadStartArray("Responses");

        for (int ii = 0; ii < iCount; ii ++) {

            this.ReadStartObject();

            int iResponseId = this.ReadPropertyValue<int>("Id");

            Question qstTargetQuestion
                = this.ReadPropertyValueItem<Question>("TargetQuestion"
                , colQuestions);

            string strEnvironmentInformation;
            
            // Example: a revision 2 file reads ContextInformation, while a revision 3 file reads
            // EnvironmentInformation. Either value ends up in Response.EnvironmentInformation.
            if (iDatasetRevision >= km_iDatasetFormatRevisionCurrent_3) {

                strEnvironmentInformation
                    = this.ReadPropertyValue<string>("EnvironmentInformation");
            }
            else {

                strEnvironmentInformation
                    = this.ReadPropertyValue<string>("ContextInformation");
            }

            Response res = aym.LoadResponse(iResponseId, qstTargetQuestion);

            res.EnvironmentInformation = strEnvironmentInformation;

            int iResponsePartCount = this.ReadStartArray("Parts");

            for (int jj = 0; jj < iResponsePartCount; jj ++) {

                this.ReadStartObject();

                // Both speaker scopes are resolved against the speakers loaded earlier in this
                // method.
                Speaker spkSubject = this.ReadPropertyValueItem<Speaker>(
                    "SubjectSpeakerScope", aym.Speakers);

                Speaker spkObject = this.ReadPropertyValueItem<Speaker>(
                    "ObjectSpeakerScope", aym.Speakers);

                Agent? agtObject = null;

                // Without an embedded context, the ObjectAgentScope property is skipped, so the
                // next read still lines up, and agtObject stays null.
                if (aym.EmbeddedContext == null) {

                    this.SkipProperty("ObjectAgentScope");
                }
                else {

                    agtObject = this.ReadPropertyValueItem<Agent>(
                        "ObjectAgentScope", aym.EmbeddedContext.Agents);
                }

                // Object entity scopes are resolved against aym.Entities, which the Entities array
                // above has filled.
                List<Entity> lstObjectEntities
                    = this.ReadPropertyValueItemCollection<Entity>(
                        "ObjectEntityScopes", aym.Entities).ToList();

                IReadOnlyList<TextRange> aTextRanges
                    = this.ReadPropertyValueCollection<TextRange>(
                        "SupportingRanges");

                // Create response part.
                //
                ResponsePart rep = res.GetResponsePartForScopeSet(
                    spkSubject, spkObject, agtObject, lstObjectEntities);

                // Load text ranges.
                //
                aTextRanges.ForEach(rep.AddSupportingTextRange);

                // Load linked position adherences.
                //
                this.ReadBlock_LinkedPositionAdherences(rep);

                // Load details by response part kind.
                //
                switch (rep) {

                    // The concrete part type comes from GetResponsePartForScopeSet. Each case
                    // reads only the property its kind writes, and this runs after the linked
                    // position adherences, mirroring the save order.
                    case TextResponsePart trp:
                        this.ReadBlock_ResponsePartDetails_Text(trp);
                        break;

                    case ItemisedResponsePart irp:
                        this.ReadBlock_ResponsePartDetails_Itemised(irp);
                        break;

                    case OptionListResponsePart orp:
                        this.ReadBlock_ResponsePartDetails_OptionList(orp);
                        break;

                    case AgentResponsePart arp:
                        this.ReadBlock_ResponsePartDetails_Agent(arp);
                        break;

                    // Any ResponsePart subclass without a case here stops the load with an
                    // InvalidOperationException.
                    default: {

                        throw new InvalidOperationException("Unknown type of "
                            + $"response part: '{rep.GetType().Name}'.");
                    }
                }

                this.ReadEndObject();
            }

            this.ReadEndArray();

            // Closes the response object, after its Parts array has been closed.
            this.ReadEndObject();
        }

        this.ReadEndArray();

        // Read bookmark and comment sets.
        //
        this.ReadBookmarkSet("Bookmarks", aym);
        // Bookmarks then comments, the same order SaveDataset writes them.
        this.ReadCommentSet("Comments", aym);

        // Closes the object opened after the "AgencyModel" property name.
        this.ReadEndObject();

        return aym;
    }

    /// <summary>
    /// Reads the single free-text answer of a text part.
    /// </summary>
    private void ReadBlock_ResponsePartDetails_Text(TextResponsePart trp)
    {
        string strResponseText
            = this.ReadPropertyValue<string>("ResponseText");

        trp.ResponseText = strResponseText;
    }

    /// <summary>
    /// The texts are appended to the part's existing ResponseTexts collection.
    /// </summary>
    private void ReadBlock_ResponsePartDetails_Itemised(ItemisedResponsePart irp)
    {
        IReadOnlyList<string> astrResponseTexts
            = this.ReadPropertyValueCollection<string>("ResponseTexts");

        irp.ResponseTexts.AddRange(astrResponseTexts);
    }

    /// <summary>
    /// Selected options are resolved against the owner question's option list, so they must name
    /// items that exist in it.
    /// </summary>
    private void ReadBlock_ResponsePartDetails_OptionList(OptionListResponsePart
        orp)
    {
        List<OptionItem> lstOptionItems
            = this.ReadPropertyValueItemCollection<OptionItem>(
                "ResponseItems", orp.OwnerQuestion.OptionList.Items);

        orp.ResponseItems.Add(lstOptionItems);
    }

    /// <summary>
    /// Requires the model to have an embedded context, because the null-forgiving access
    /// dereferences it directly.
    /// </summary>
    private void ReadBlock_ResponsePartDetails_Agent(AgentResponsePart arp)
    {
        List<Agent> lstAgents
            = this.ReadPropertyValueItemCollection<Agent>(
                "ResponseAgents"
                , arp.OwnerResponse.Owner.EmbeddedContext!.Agents);

        arp.ResponseAgents.Add(lstAgents);
    }

    /// <summary>
    /// Reads the position-and-degree pairs for one response part. Positions are looked up in the
    /// model's embedded context, which must therefore be present whenever the array is read.
    /// </summary>
    private void ReadBlock_LinkedPositionAdherences(ResponsePart rep)
    {
        int iCount = this.ReadStartArray("LinkedPositionAdherences");

        for (int ii = 0; ii < iCount; ii ++) {

            this.ReadStartObject();

            Position pstnLink = this.ReadPropertyValueItem<Position>(
                "Position"
                , rep.OwnerResponse.Owner.EmbeddedContext!.Positions);

            AdherenceDegree adhrnc
                = this.ReadPropertyValue<AdherenceDegree>("Degree");

            rep.AddLinkedPositionAdherence(pstnLink, adhrnc);

            this.ReadEndObject();
        }

        this.ReadEndArray();
    }

    /// <summary>
    /// Writes the model in the order LoadDataset reads it. The cast throws InvalidCastException for
    /// any other dataset type.
    /// </summary>
    protected override void SaveDataset(Dataset ds)
    {
        AgencyModel aym = (AgencyModel)ds;

        TeamPersister tp = new TeamPersister(this.UserName);

        ContextPersister cp = new ContextPersister(this.UserName);

        OntologyPersister op = new OntologyPersister(this.UserName);

        ArgumentationModelPersister amp
            = new ArgumentationModelPersister(this.UserName);

        QuestionSetPersister qsp = new QuestionSetPersister(this.UserName);

        // Opens the wrapper object that LoadDataset expects behind the "AgencyModel" property
        // name.
        this.Writer.WritePropertyName("AgencyModel");
        this.Writer.WriteStartObject();

        this.WriteDatasetDetails(aym);

        this.WritePropertyValue("TextContent", aym.TextContent);

        this.Writer.WritePropertyName("EmbeddedTeam");
        tp.SaveTeam(aym.EmbeddedTeam, this.Writer);

        this.Writer.WritePropertyName("EmbeddedContext");
        cp.SaveContext(aym.EmbeddedContext, this.Writer);

        this.Writer.WritePropertyName("EmbeddedOntology");
        op.SaveOntology(aym.EmbeddedOntology, this.Writer);

        this.Writer.WritePropertyName("EmbeddedArgumentationModel");
        amp.SaveArgumentationModel(aym.EmbeddedArgumentationModel, this.Writer);

        this.Writer.WritePropertyName("EmbeddedQuestionSet");
        qsp.SaveQuestionSet(aym.EmbeddedQuestionSet, this.Writer);

        // Write speakers.
        //
        this.WriteStartPropertyArray("Speakers", aym.Speakers.Count);

        // Each array is opened with its element count. On the load side, ReadStartArray returns a
        // count that bounds the matching loop.
        foreach (Speaker spk in aym.Speakers) {

            this.Writer.WriteStartObject();

            this.WritePropertyValue("Id", spk.Id);
            this.WritePropertyValue("Name", spk.Name);
            this.WritePropertyValue("Description", spk.Description);
            this.WritePropertyValue("LinkedAgents", spk.LinkedAgents);
            this.WritePropertyValue("Beliefs", spk.Beliefs);
            this.WritePropertyValue("Desires", spk.Desires);
            this.WritePropertyValue("Intentions", spk.Intentions);

            this.Writer.WriteEndObject();
        }

        this.WriteEndPropertyArray();

        // Write entities.

        this.WriteStartPropertyArray("Entities", aym.Entities.Count);

        foreach (Entity ent in aym.Entities) {

            this.Writer.WriteStartObject();

            this.WritePropertyValue("Id", ent.Id);
            // The owner entity list is written as an item reference that the load side resolves
            // against the question set's entity lists.
            this.WritePropertyValue("Owner", ent.OwnerEntityList);
            this.WritePropertyValue("Name", ent.Name);
            this.WritePropertyValue("Description", ent.Description);

            this.Writer.WriteEndObject();
        }

        this.WriteEndPropertyArray();

        // Write responses.
        //
        this.WriteStartPropertyArray("Responses", aym.Responses.Count);

        foreach (Response res in aym.Responses) {

            this.Writer.WriteStartObject();

            // Write response details.
            //
            this.WritePropertyValue("Id", res.Id);
            // The target question is written as a reference into the embedded question set.
            this.WritePropertyValue("TargetQuestion", res.TargetQuestion);
            // Always written under the revision 3 name, EnvironmentInformation.
            this.WritePropertyValue("EnvironmentInformation"
                , res.EnvironmentInformation);

            // Write response parts.
            //
            this.WriteStartPropertyArray("Parts", res.ResponseParts.Count);

            foreach (ResponsePart rep in res.ResponseParts) {

                this.Writer.WriteStartObject();

                this.WritePropertyValue("SubjectSpeakerScope"
                    , rep.SubjectSpeakerScope);

                this.WritePropertyValue("ObjectSpeakerScope"
                    , rep.ObjectSpeakerScope);

                // Written even when the agent scope is null; the load side skips this property
                // when the model has no embedded context.
                this.WritePropertyValue("ObjectAgentScope"
                    , rep.ObjectAgentScope);

                this.WritePropertyValue("ObjectEntityScopes"
                    , rep.ObjectEntityScopes);

                this.WritePropertyValue("SupportingRanges"
                    , rep.SupportingTextRanges);

                // Write linked position adherences.
                //
                this.WriteBlock_LinkedPositionAdherences(
                    rep.LinkedPositionAdherences);

                // Write details by response part kind.
                //
                switch (rep) {

                    // The cases match those in LoadDataset, so each part kind writes the one
                    // detail property its reader expects.
                    case TextResponsePart trp:
                        this.WriteBlock_ResponsePartDetails_Text(trp);
                        break;

                    case ItemisedResponsePart irp:
                        this.WriteBlock_ResponsePartDetails_Itemised(irp);
                        break;

                    case OptionListResponsePart orp:
                        this.WriteBlock_ResponsePartDetails_OptionList(orp);
                        break;

                    case AgentResponsePart arp:
                        this.WriteBlock_ResponsePartDetails_Agent(arp);
                        break;

                    // Any ResponsePart subclass without a case here stops the save with an
                    // InvalidOperationException.
                    default: {

                        throw new InvalidOperationException("Unknown type "
                            + $"of response part: "
                            + $"'{rep.GetType().Name}'.");
                    }
                }

                this.Writer.WriteEndObject();
            }

            this.WriteEndPropertyArray();

            this.Writer.WriteEndObject();
        }

        this.WriteEndPropertyArray();

        // Write bookmark and comment sets.
        //
        this.WriteBookmarkSet("Bookmarks", aym.Bookmarks);
        // Comments come after bookmarks, the same order ReadCommentSet follows on load.
        this.WriteCommentSet("Comments", aym.Comments);

        // Write the dataset's object closer.
        //
        this.Writer.WriteEndObject();
    }

    private void WriteBlock_ResponsePartDetails_Text(TextResponsePart trp)
    {
        // Paired with ReadBlock_ResponsePartDetails_Text.
        this.WritePropertyValue("ResponseText", trp.ResponseText);
    }

    private void WriteBlock_ResponsePartDetails_Itemised(
        ItemisedResponsePart irp)
    {
        // Writes the whole list of texts as one collection value.
        this.WritePropertyValue("ResponseTexts", irp.ResponseTexts);
    }

    private void WriteBlock_ResponsePartDetails_OptionList(
        OptionListResponsePart orp)
    {
        // Selected options are written as references into the owner question's option list.
        this.WritePropertyValue("ResponseItems", orp.ResponseItems);
    }

    private void WriteBlock_ResponsePartDetails_Agent(AgentResponsePart arp)
    {
        // Agents are written as references into the model's embedded context.
        this.WritePropertyValue("ResponseAgents", arp.ResponseAgents);
    }

    private void WriteBlock_LinkedPositionAdherences(
        IEnumerable<Adherence> ads)
    {
        // Count() walks the sequence once for the array length, and the loop walks it again to
        // write the items.
        this.WriteStartPropertyArray("LinkedPositionAdherences", ads.Count());

        foreach (Adherence adherence in ads) {

            this.Writer.WriteStartObject();

            this.WritePropertyValue("Position", adherence.Position);
            // The degree is written with an explicit type argument and read back with
            // ReadPropertyValue<AdherenceDegree>.
            this.WritePropertyValue<AdherenceDegree>("Degree"
                , adherence.Degree);

            this.Writer.WriteEndObject();
        }

        this.WriteEndPropertyArray();
    }

    /// <summary>
    /// Throws NotImplementedException for every input, so agency model files cannot be located
    /// through a provider.
    /// </summary>
    protected override string? FindProviderPath(IDatasetProvider? dsp
        , string? strInitialDirectory)
    {
        throw new NotImplementedException("Agency model files are not "
            + "locatable.");
    }
}
