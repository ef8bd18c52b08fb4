/*
 * Reads and writes an ontology dataset as JSON, either as a stand-alone file or embedded in a JSON
 * stream owned by another dataset. The public load and save methods hand off to the base
 * persister, and the LoadDataset and SaveDataset overrides read and write the body of one
 * "Ontology" object through the base reader and writer. Fields and arrays are written and read in
 * the same fixed order: details, base URL, ignored tokens, text content, embedded team and
 * context, then term lists, categories, associations, atoms, links, denotations, bookmarks and
 * comments. That order matters on load because later sections resolve item references by looking
 * them up in collections filled by earlier sections.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.OntologyEngine;

public class OntologyPersister:DatasetPersister
{
    /// <summary>
    /// The extension is stored without a leading dot.
    /// </summary>
    public const string OntologyFileExtension="llo";


    // Constructor
    public OntologyPersister(string strUserName):base(strUserName)
    {}


    // Access
    public override DatasetKind DatasetKind // override
    {get{return DatasetKind.Ontology;}}

    /// <summary>
    /// Revision number that identifies the current layout produced by SaveDataset and expected by
    /// LoadDataset.
    /// </summary>
    public override int DatasetFormatRevisionCurrent // override
    {get{return 1;}}

    /// <summary>
    /// An empty sequence, so no revision besides the current one is listed as supported.
    /// </summary>
    public override IEnumerable<int> DatasetFormatRevisionSupported // override
    {get{return Array.Empty<int>();}}


    // Boundary operators (stand-alone datasets)
    public (Ontology,DatasetProviderInfo,bool) LoadOntology(string strFilename,EmbeddedDatasetOwnerInfo? edsoi=null)
    /* Returns the loaded ontology, plus information about the dataset provider (or null if '.llo' file was chosen
       directly), plus a flag indicating whether the user elected to cancel the operation. */
    {
        // We must check the result for being null!
        var (onResult,prov,bRes) = base.LoadStandAlone(strFilename,true,edsoi);
        // A null dataset is turned into a PersistenceException that names the file. Otherwise the
        // result is cast to Ontology and returned together with the provider info and the cancel
        // flag, both unchanged.
        if (onResult==null)
            throw new PersistenceException("Could not load the ontology from '"+strFilename+"'.");
        else
            return ((Ontology)onResult,prov,bRes);
    }


    // Boundary operators (embedded datasets)
    public Ontology LoadOntology(Newtonsoft.Json.JsonTextReader jtr,
                                 EmbeddedDatasetOwnerInfo edsoi)
    {
        // Reads from a JSON reader that the caller has already positioned inside an enclosing
        // document; the owner info ties the loaded ontology to that enclosing dataset.
        return (Ontology)base.LoadEmbedded(jtr,edsoi);
    }


    // Boundary operators (stand-alone datasets)
    public void SaveOntology(Ontology on,
                             IDatasetProvider dsp,string strFilename)
    {
        // The provider and file name are passed through unchanged; the constant true is passed as
        // given.
        base.SaveStandAlone(on,dsp,strFilename,true);
    }


    // Boundary operators (embedded datasets)
    public void SaveOntology(Ontology on,Newtonsoft.Json.JsonTextWriter jtw)
    {
        // Writes into a JSON writer that is already producing an enclosing document, so the
        // ontology becomes one value inside it.
        base.SaveEmbedded(on,jtw);
    }


    // Boundary operators (visible for derived classes)
    internal Ontology LoadOntologyDirect(StringReader strr,
                                         EmbeddedDatasetOwnerInfo edsoi)
    {
        // Reads from an in-memory string rather than from a file or a shared JSON reader; internal
        // makes this visible to the whole assembly.
        return (Ontology)base.LoadDirect(strr,edsoi);
    }


    // Boundary operators (visible for derived classes)
    internal void SaveOntologyDirect(Ontology on,StringWriter strw)
    {
        // Counterpart of LoadOntologyDirect: writes the ontology into a StringWriter instead of a
        // file.
        base.SaveDirect(on,strw);
    }


    // Component function implementations
    protected override Dataset LoadDataset(EmbeddedDatasetOwnerInfo edsoi) // override
    {
        // Both helper persisters share this persister's user name and read from the same
        // base.Reader below, so each consumes its own part of the stream and leaves the reader on
        // the next property.
        var tp=new TeamPersister(this.UserName);
        var cp=new ContextPersister(this.UserName);

        // Ontology object
        base.ReadPropertyName("Ontology");
        base.ReadStartObject();

        // Dataset details come first in the object, as WriteDatasetDetails writes them first.
        var dtldetails=base.ReadDatasetDetails();

        var strBaseUrl=base.ReadPropertyValue<string>("BaseUrl");
        var itts=base.ReadPropertyValueIgnoreTextTokens("IgnoreTextTokens");
        var tcontent=base.ReadPropertyValueTextContent("TextContent");

        // The ontology is created before any of its elements, because every later section loads
        // items through methods on it.
        var on=new Ontology(dtldetails,this.UserName,edsoi)
                  {BaseUrl=strBaseUrl,
                   IgnoreTextTokens=itts};
        // The loaded text content is copied into the ontology's own TextContent. Read-only state
        // is applied only afterwards, and only when the loaded content was marked read-only.
        on.TextContent.CopyFrom(tcontent);

        if (tcontent.IsTextReadOnly)
            on.MakeTextContextReadOnly();

        base.ReadPropertyName("EmbeddedTeam");
        // A new owner info wrapping the ontology is passed so the embedded team is attached to
        // this ontology.
        on.EmbeddedTeam=tp.LoadTeam(base.Reader,new EmbeddedDatasetOwnerInfo(on));

        base.ReadPropertyName("EmbeddedContext");
        // The embedded context may be null; later sections check it with ?. before looking up
        // themes, agents or positions.
        on.EmbeddedContext=cp.LoadContext(base.Reader,new EmbeddedDatasetOwnerInfo(on));

        #pragma warning disable CS0219
        int intCount;

        // TermList objects
        intCount=base.ReadStartArray("TermLists");
        for (int ti1=0;ti1<intCount;ti1++)
        {
            base.ReadStartObject();
            var intId=base.ReadPropertyValue<int>("Id");
            var tlk=base.ReadPropertyValue<TermListKind>("Kind");

            // The id comes from the file rather than being newly assigned, so references to this
            // term list stay valid.
            TermList tl=on.LoadTermList(intId,tlk);

            int intTCount;

            // Term sub-objects
            intTCount=base.ReadStartArray("Terms");
            for (int ti2=0;ti2<intTCount;ti2++)
            {
                base.ReadStartObject();
                // intId is reused for each nested level; the value read here is the term's id, not
                // the list's.
                intId=base.ReadPropertyValue<int>("Id");
                var strName=base.ReadPropertyValue<string>("Name");
                var strDescription=base.ReadPropertyValue<string>("Description");
                // The term is created with its id and name first; the description is set
                // afterwards from the value already read.
                Term te=tl.LoadTerm(intId,strName);
                te.Description=strDescription;

                int intTOCount;

                // TermOccurrence sub-objects
                intTOCount=base.ReadStartArray("Occurrences");
                for (int ti3=0;ti3<intTOCount;ti3++)
                {
                    base.ReadStartObject();
                    intId=base.ReadPropertyValue<int>("Id");
                    var trg=base.ReadPropertyValue<TextRange>("Range");
                    // Each occurrence keeps its stored id and text range on its term.
                    te.LoadTermOccurrence(intId,trg);
                    base.ReadEndObject();
                }
                base.ReadEndArray(); // Occurrences

                base.ReadEndObject();
            }
            base.ReadEndArray(); // Terms

            base.ReadEndObject();
        }
        base.ReadEndArray(); // TermLists

        // Built only after every term list is loaded, this collection gathers on.Terms through its
        // Add method, so every Anchor lookup below can resolve any term read above.
        var ies=new OntologyItemCollection<Term>() {on.Terms};

        // Category objects
        intCount=base.ReadStartArray("Categories");
        for (int ti1=0;ti1<intCount;ti1++)
        {
            base.ReadStartObject();
            var intId=base.ReadPropertyValue<int>("Id");
            var strIdentifier=base.ReadPropertyValue<string>("Identifier");
            // Anchor is resolved by lookup in the term collection; Type and SuperTypes are looked
            // up in on.Categories as it stands now, so they can only match categories earlier in
            // this array.
            var teAnchor=base.ReadPropertyValueItem<Term>("Anchor",ies);
            var caType=base.ReadPropertyValueItem<Category>("Type",on.Categories);
            var strName=base.ReadPropertyValue<string>("Name");
            var strDefinition=base.ReadPropertyValue<string>("Definition");
            var strExistenceTemporalQualifier=base.ReadPropertyValue<string>("ExistenceTemporalQualifier");
            var strExistenceSubjectiveQualifier=base.ReadPropertyValue<string>("ExistenceSubjectiveQualifier");
            var caSuperTypes=base.ReadPropertyValueItemCollection<Category>("SuperTypes",on.Categories);
            // With no embedded context, an empty collection is used for the lookup. The field is
            // still read so the reader moves past it, but the result is discarded by the check
            // below.
            var thLinkedTheme=base.ReadPropertyValueItem<Theme>("LinkedTheme",on.EmbeddedContext?.Themes??new ItemCollection<Theme>());
            var agsLinkedAgents=base.ReadPropertyValueItemCollection<Agent>("LinkedAgents",on.EmbeddedContext?.Agents??new ItemCollection<Agent>());

            // LoadCategory needs the already-resolved type; the remaining fields are assigned
            // after the category exists.
            Category ca=on.LoadCategory(intId,strIdentifier,caType,strName);
            ca.Definition=strDefinition;
            ca.Anchor=teAnchor;
            ca.ExistenceTemporalQualifier=strExistenceTemporalQualifier;
            ca.ExistenceSubjectiveQualifier=strExistenceSubjectiveQualifier;
            // Each resolved super type is added one at a time through AddSuperType.
            caSuperTypes.ForEach(ca.AddSuperType);

            // Theme and agent links are kept only when an embedded context exists to own those
            // items.
            if (on.EmbeddedContext!=null)
            {
                ca.LinkedTheme=thLinkedTheme;
                agsLinkedAgents.ForEach(ca.AddLinkedAgent);
            }

            // Adherences sit between LinkedAgents and Properties in the stream, matching the order
            // in SaveDataset.
            this.ReadBlock_LinkedPositionAdherences(ca);

            int intPCount;

            // Property sub-objects
            intPCount=base.ReadStartArray("Properties");
            for (int ti2=0;ti2<intPCount;ti2++)
            {
                base.ReadStartObject();
                intId=base.ReadPropertyValue<int>("Id");
                strIdentifier=base.ReadPropertyValue<string>("Identifier");
                teAnchor=base.ReadPropertyValueItem<Term>("Anchor",ies);
                strName=base.ReadPropertyValue<string>("Name");
                strDefinition=base.ReadPropertyValue<string>("Definition");

                Property pt=ca.LoadProperty(intId,strIdentifier,strName);
                pt.Definition=strDefinition;
                pt.Anchor=teAnchor;

                base.ReadEndObject();
            }
            base.ReadEndArray(); // Properties

            // Values come after properties because value types are looked up among the properties
            // of the entity's type.
            this.ReadBlock_Values("Values",ca,ies);

            base.ReadEndObject();
        }
        base.ReadEndArray(); // Categories

        // Association objects
        intCount=base.ReadStartArray("Associations");
        for (int ti1=0;ti1<intCount;ti1++)
        {
            base.ReadStartObject();
            var intId=base.ReadPropertyValue<int>("Id");
            var strIdentifier=base.ReadPropertyValue<string>("Identifier");
            var teAnchor=base.ReadPropertyValueItem<Term>("Anchor",ies);

            // Both connections are fully read and created on their owner categories before the
            // association itself exists; primary must precede secondary, as written by
            // SaveDataset.
            Connection cnPrimary=this.ReadBlock_Connection("PrimaryConnection",on,ies);
            Connection cnSecondary=this.ReadBlock_Connection("SecondaryConnection",on,ies);

            // The association takes both connection objects created above.
            Association asn=on.LoadAssociation(intId,strIdentifier,cnPrimary,cnSecondary);
            asn.Anchor=teAnchor;

            base.ReadEndObject();
        }
        base.ReadEndArray(); // Associations

        // Atom objects
        intCount=base.ReadStartArray("Atoms");
        for (int ti1=0;ti1<intCount;ti1++)
        {
            base.ReadStartObject();
            var intId=base.ReadPropertyValue<int>("Id");
            var strIdentifier=base.ReadPropertyValue<string>("Identifier");
            var teAnchor=base.ReadPropertyValueItem<Term>("Anchor",ies);
            // Atom types are looked up among the categories, which are all loaded by this point.
            var caType=base.ReadPropertyValueItem<Category>("Type",on.Categories);
            var strName=base.ReadPropertyValue<string>("Name");
            var strExistenceTemporalQualifier=base.ReadPropertyValue<string>("ExistenceTemporalQualifier");
            var
            strExistenceSubjectiveQualifier=base.ReadPropertyValue<string>("ExistenceSubjectiveQualifier");
            var thLinkedTheme=base.ReadPropertyValueItem<Theme>("LinkedTheme",on.EmbeddedContext?.Themes??new ItemCollection<Theme>());
            var
            agsLinkedAgents=base.ReadPropertyValueItemCollection<Agent>("LinkedAgents",on.EmbeddedContext?.Agents??new ItemCollection<Agent>());

            // Creates the atom with its resolved type; the qualifiers and anchor are set
            // afterwards.
            Atom at=on.LoadAtom(intId,strIdentifier,caType,strName);
            at.Anchor=teAnchor;
            at.ExistenceTemporalQualifier=strExistenceTemporalQualifier;
            at.ExistenceSubjectiveQualifier=strExistenceSubjectiveQualifier;

            // As with categories, theme and agent links are assigned only when there is an
            // embedded context.
            if (on.EmbeddedContext!=null)
            {
                at.LinkedTheme=thLinkedTheme;
                if (agsLinkedAgents!=null)
                    agsLinkedAgents.ForEach(at.AddLinkedAgent);
            }

            // Adherences then values, the same order in which SaveDataset writes them for atoms.
            this.ReadBlock_LinkedPositionAdherences(at);
            this.ReadBlock_Values("Values",at,ies);

            base.ReadEndObject();
        }
        base.ReadEndArray(); // Atoms

        // Link objects
        intCount=base.ReadStartArray("Links");
        for (int ti1=0;ti1<intCount;ti1++)
        {
            base.ReadStartObject();
            var intId=base.ReadPropertyValue<int>("Id");
            var strIdentifier=base.ReadPropertyValue<string>("Identifier");
            var teAnchor=base.ReadPropertyValueItem<Term>("Anchor",ies);
            // The link type is looked up among the associations loaded above, and its two
            // connections define what each reference below is bound to.
            var asnType=base.ReadPropertyValueItem<Association>("Type",on.Associations);

            // Primary reference pairs with the type's primary connection and secondary with
            // secondary; swapping them in the file would bind each reference to the wrong
            // connection.
            Reference rfPrimary=this.ReadBlock_Reference("PrimaryReference",asnType.PrimaryConnection,ies);
            Reference rfSecondary=this.ReadBlock_Reference("SecondaryReference",asnType.SecondaryConnection,ies);

            Link ln=on.LoadLink(intId,strIdentifier,asnType,rfPrimary,rfSecondary);
            ln.Anchor=teAnchor;

            base.ReadEndObject();
        }
        base.ReadEndArray(); // Links

        // Denotation objects
        intCount=base.ReadStartArray("Denotations");
        for (int ti1=0;ti1<intCount;ti1++)
        {
            base.ReadStartObject();
            var intId=base.ReadPropertyValue<int>("Id");
            var strIdentifier=base.ReadPropertyValue<string>("Identifier");
            var trgRange=base.ReadPropertyValue<TextRange>("Range");
            // Denotations are read after every other element array, so a target can be any concept
            // loaded earlier in this method.
            var cpTarget=base.ReadPropertyValueItem<Concept>("Target",on.Concepts);

            on.LoadDenotation(intId,strIdentifier,trgRange,cpTarget);
            base.ReadEndObject();
        }
        base.ReadEndArray(); // Denotations

        #pragma warning restore CS0219

        // Bookmarks and comments are attached to the ontology after all its elements exist.
        base.ReadBookmarkSet("Bookmarks",on);
        base.ReadCommentSet("Comments",on);

        // Closes the "Ontology" object opened at the start, leaving the reader after it for an
        // enclosing caller.
        base.ReadEndObject();

        return on;
    }


    // Helpers
    void ReadBlock_Values(string strBlockName,Entity en,OntologyItemCollection<Term> tes)
    {
        // Same count-prefixed array layout as the other sections; strBlockName is always "Values"
        // in this file.
        int intValCount=base.ReadStartArray(strBlockName);
        for (int ti=0;ti<intValCount;ti++)
        {
            base.ReadStartObject();
            var intId=base.ReadPropertyValue<int>("Id");
            var strIdentifier=base.ReadPropertyValue<string>("Identifier");
            var teAnchor=base.ReadPropertyValueItem<Term>("Anchor",tes);
            // The value's type is looked up in the AllProperties collection of the entity's type,
            // not of the entity itself; that type and its properties must already be loaded.
            var pptType=base.ReadPropertyValueItem<Property>("Type",en.Type.AllProperties);
            var strContent=base.ReadPropertyValue<string>("Content");
            var strPredicationTemporalQualifier=base.ReadPropertyValue<string>("PredicationTemporalQualifier");
            var strPredicationSubjectiveQualifier=base.ReadPropertyValue<string>("PredicationSubjectiveQualifier");

            // Created on the owning entity; the anchor and qualifiers are set after creation.
            Value va=en.LoadValue(intId,strIdentifier,pptType,strContent);
            va.Anchor=teAnchor;
            va.PredicationTemporalQualifier=strPredicationTemporalQualifier;
            va.PredicationSubjectiveQualifier=strPredicationSubjectiveQualifier;
            
            base.ReadEndObject();
        }
        base.ReadEndArray(); // strBlockName
    }


    // Helpers
    Connection ReadBlock_Connection(string strBlockName,Ontology onOwner,OntologyItemCollection<Term> tes)
    {
        // Unlike the arrays, this block is a named single object; all fields are read and the
        // object closed before anything is created.
        base.ReadPropertyName(strBlockName); // "strBlockName"
        base.ReadStartObject();
        var intId=base.ReadPropertyValue<int>("Id");
        var strIdentifier=base.ReadPropertyValue<string>("Identifier");
        var teAnchor=base.ReadPropertyValueItem<Term>("Anchor",tes);
        var caType=base.ReadPropertyValueItem<Category>("OwnerCategory",onOwner.Categories);
        var strName=base.ReadPropertyValue<string>("Name");
        var strDefinition=base.ReadPropertyValue<string>("Definition");
        base.ReadEndObject();

        // The connection is created by its owner category, which must have been read in the
        // Categories section.
        Connection cn=caType.LoadConnection(intId,strIdentifier,strName);
        cn.Definition=strDefinition;
        cn.Anchor=teAnchor;

        return cn;
    }


    // Helpers
    Reference ReadBlock_Reference(string strBlockName,Connection cnType,OntologyItemCollection<Term> tes)
    {
        base.ReadPropertyName(strBlockName); // "strBlockName"
        base.ReadStartObject();
        var intId=base.ReadPropertyValue<int>("Id");
        var strIdentifier=base.ReadPropertyValue<string>("Identifier");
        var teAnchor=base.ReadPropertyValueItem<Term>("Anchor",tes);
        // The owning entity is looked up in the Entities collection reached through the
        // connection's Owner.
        var enType=base.ReadPropertyValueItem<Entity>("OwnerEntity",cnType.Owner.Entities);
        var strPredicationTemporalQualifier=base.ReadPropertyValue<string>("PredicationTemporalQualifier");
        var strPredicationSubjectiveQualifier=base.ReadPropertyValue<string>("PredicationSubjectiveQualifier");
        base.ReadEndObject();

        // The reference is created on its owning entity and bound to the connection that was
        // passed in.
        Reference rf=enType.LoadReference(intId,strIdentifier,cnType);
        rf.Anchor=teAnchor;
        rf.PredicationTemporalQualifier=strPredicationTemporalQualifier;
        rf.PredicationSubjectiveQualifier=strPredicationSubjectiveQualifier;

        return rf;
    }


    // Helpers
    void ReadBlock_LinkedPositionAdherences(Entity en)
    {
        // The array name is fixed here, so both categories and atoms use the same
        // "LinkedPositionAdherences" key.
        int intAdherenceCount=base.ReadStartArray("LinkedPositionAdherences");

        for (int ti1=0;ti1<intAdherenceCount;ti1++)
        {
            base.ReadStartObject();
            // Positions are looked up in the embedded context of the entity's owner.
            var poPosition=base.ReadPropertyValueItem<Position>("Position",en.Owner.EmbeddedContext.Positions);
            var adgeDegree=base.ReadPropertyValue<AdherenceDegree>("Degree");
            // Each entry adds one adherence pairing a position with its degree.
            en.AddLinkedPositionAdherence(poPosition,adgeDegree);
            base.ReadEndObject();
        }

        base.ReadEndArray(); // LinkedPositionAdherences
    }


    // Component function implementations
    protected override void SaveDataset(Dataset ds) // override
    {
        // The cast throws InvalidCastException if a dataset of another kind is passed.
        var on=(Ontology)ds;

        var tp=new TeamPersister(this.UserName);
        var cp=new ContextPersister(this.UserName);

        // Ontology object
        base.Writer.WritePropertyName("Ontology");
        base.Writer.WriteStartObject();

        // Every field below must keep the order LoadDataset reads them in, since the reader
        // expects each property name in sequence.
        base.WriteDatasetDetails(on);

        this.WritePropertyValue("BaseUrl",on.BaseUrl);
        this.WritePropertyValue("IgnoreTextTokens",on.IgnoreTextTokens);
        this.WritePropertyValue("TextContent",on.TextContent);

        base.Writer.WritePropertyName("EmbeddedTeam");
        // The team and context are written with the same writer, nested inside the ontology object
        // under their property names.
        tp.SaveTeam(on.EmbeddedTeam,base.Writer);

        base.Writer.WritePropertyName("EmbeddedContext");
        cp.SaveContext(on.EmbeddedContext,base.Writer);

        // TermList objects
        this.WriteStartPropertyArray("TermLists",on.TermLists.Count);
        foreach (var ti1 in on.TermLists)
        {
            base.Writer.WriteStartObject();
            this.WritePropertyValue("Id",ti1.Id);
            this.WritePropertyValue("Kind",ti1.Kind);

            // Term sub-objects
            this.WriteStartPropertyArray("Terms",ti1.Terms.Count);
            foreach (var ti2 in ti1.Terms)
            {
                base.Writer.WriteStartObject();
                this.WritePropertyValue("Id",ti2.Id);
                this.WritePropertyValue("Name",ti2.Name);
                this.WritePropertyValue("Description",ti2.Description);

                // TermOccurrence sub-objects
                this.WriteStartPropertyArray("Occurrences",ti2.TermOccurrences.Count);
                foreach (var ti3 in ti2.TermOccurrences)
                {
                    base.Writer.WriteStartObject();
                    this.WritePropertyValue("Id",ti3.Id);
                    this.WritePropertyValue("Range",ti3.TextRange);
                    base.Writer.WriteEndObject();
                }
                this.WriteEndPropertyArray();

                base.Writer.WriteEndObject();
            }
            this.WriteEndPropertyArray();

            base.Writer.WriteEndObject();
        }
        this.WriteEndPropertyArray();

        // Category objects
        this.WriteStartPropertyArray("Categories",on.Categories.Count);
        // Categories are ordered by DependencySortKey, and that order must place any category used
        // as a Type or SuperType before those that refer to it, because the reader resolves those
        // fields only against categories already loaded.
        foreach (Category ca in on.Categories.OrderBy(cat=>cat.DependencySortKey))
        {
            base.Writer.WriteStartObject();
            this.WritePropertyValue("Id",ca.Id);
            this.WritePropertyValue("Identifier",ca.Identifier);
            // Item-valued fields such as Anchor and Type are read back with ReadPropertyValueItem
            // lookups, so they depend on the referenced items being loaded earlier.
            this.WritePropertyValue("Anchor",ca.Anchor);
            this.WritePropertyValue("Type",ca.Type);
            this.WritePropertyValue("Name",ca.Name);
            this.WritePropertyValue("Definition",ca.Definition);
            this.WritePropertyValue("ExistenceTemporalQualifier",ca.ExistenceTemporalQualifier);
            this.WritePropertyValue("ExistenceSubjectiveQualifier",ca.ExistenceSubjectiveQualifier);
            this.WritePropertyValue("SuperTypes",ca.SuperTypes);
            this.WritePropertyValue("LinkedTheme",ca.LinkedTheme);
            this.WritePropertyValue("LinkedAgents",ca.LinkedAgents);
            // Written before the Properties array, where the reader expects it.
            WriteBlock_LinkedPositionAdherences(ca.LinkedPositionAdherences);

            // Property sub-objects
            this.WriteStartPropertyArray("Properties",ca.OwnedProperties.Count);
            // Only the category's own properties are written; each is recreated on this category
            // by LoadProperty.
            foreach (var ti2 in ca.OwnedProperties)
            {
                base.Writer.WriteStartObject();
                this.WritePropertyValue("Id",ti2.Id);
                this.WritePropertyValue("Identifier",ti2.Identifier);
                this.WritePropertyValue("Anchor",ti2.Anchor);
                this.WritePropertyValue("Name",ti2.Name);
                this.WritePropertyValue("Definition",ti2.Definition);
                base.Writer.WriteEndObject();
            }
            this.WriteEndPropertyArray();

            // Only the values the category owns are written.
            WriteBlock_Values("Values",ca.OwnedValues);
            base.Writer.WriteEndObject();
        }
        this.WriteEndPropertyArray();

        // Association objects
        this.WriteStartPropertyArray("Associations",on.Associations.Count);
        foreach (Association asn in on.Associations)
        {
            base.Writer.WriteStartObject();
            this.WritePropertyValue("Id",asn.Id);
            this.WritePropertyValue("Identifier",asn.Identifier);
            this.WritePropertyValue("Anchor",asn.Anchor);
            // Each connection is written in full here, since the reader recreates connections from
            // this block.
            this.WriteBlock_Connection("PrimaryConnection",asn.PrimaryConnection);
            this.WriteBlock_Connection("SecondaryConnection",asn.SecondaryConnection);
            base.Writer.WriteEndObject();
        }
        this.WriteEndPropertyArray();

        // Atom objects
        this.WriteStartPropertyArray("Atoms",on.Atoms.Count);
        foreach (Atom at in on.Atoms)
        {
            base.Writer.WriteStartObject();
            this.WritePropertyValue("Id",at.Id);
            this.WritePropertyValue("Identifier",at.Identifier);
            this.WritePropertyValue("Anchor",at.Anchor);
            this.WritePropertyValue("Type",at.Type);
            this.WritePropertyValue("Name",at.Name);
            this.WritePropertyValue("ExistenceTemporalQualifier",at.ExistenceTemporalQualifier);
            this.WritePropertyValue("ExistenceSubjectiveQualifier",at.ExistenceSubjectiveQualifier);
            this.WritePropertyValue("LinkedTheme",at.LinkedTheme);
            this.WritePropertyValue("LinkedAgents",at.LinkedAgents);

            // Adherences before values, matching the read order for atoms.
            this.WriteBlock_LinkedPositionAdherences(at.LinkedPositionAdherences);
            this.WriteBlock_Values("Values",at.OwnedValues);
            base.Writer.WriteEndObject();
        }
        this.WriteEndPropertyArray();

        // Link objects
        this.WriteStartPropertyArray("Links",on.Links.Count);
        foreach (Link ln in on.Links)
        {
            base.Writer.WriteStartObject();
            this.WritePropertyValue("Id",ln.Id);
            this.WritePropertyValue("Identifier",ln.Identifier);
            this.WritePropertyValue("Anchor",ln.Anchor);
            this.WritePropertyValue("Type",ln.Type);
            // Primary then secondary, matching the reader's pairing with the type's connections.
            this.WriteBlock_Reference("PrimaryReference",ln.PrimaryReference);
            this.WriteBlock_Reference("SecondaryReference",ln.SecondaryReference);
            base.Writer.WriteEndObject();
        }
        this.WriteEndPropertyArray();

        // Denotation objects
        this.WriteStartPropertyArray("Denotations",on.Denotations.Count);
        foreach (Denotation dn in on.Denotations)
        {
            base.Writer.WriteStartObject();
            this.WritePropertyValue("Id",dn.Id);
            this.WritePropertyValue("Identifier",dn.Identifier);
            this.WritePropertyValue("Range",dn.Range);
            // Target is written as an item reference and is resolved among on.Concepts when read.
            this.WritePropertyValue("Target",dn.Target);
            base.Writer.WriteEndObject();
        }
        this.WriteEndPropertyArray();

        // Written last, after the element arrays, as ReadBookmarkSet and ReadCommentSet are called
        // last.
        this.WriteBookmarkSet("Bookmarks",on.Bookmarks);
        this.WriteCommentSet("Comments",on.Comments);

        // Closes the "Ontology" object opened at the start of this method.
        base.Writer.WriteEndObject();
    }


    // Helpers
    void WriteBlock_Values(string strBlockName,OntologyElementCollection<Value> vas)
    {
        // The count comes from vas.Count and is read back as the loop bound in ReadBlock_Values.
        this.WriteStartPropertyArray(strBlockName,vas.Count);
        foreach (Value va in vas)
        {
            base.Writer.WriteStartObject();
            this.WritePropertyValue("Id",va.Id);
            this.WritePropertyValue("Identifier",va.Identifier);
            this.WritePropertyValue("Anchor",va.Anchor);
            this.WritePropertyValue("Type",va.Type);
            this.WritePropertyValue("Content",va.Content);
            this.WritePropertyValue("PredicationTemporalQualifier",va.PredicationTemporalQualifier);
            this.WritePropertyValue("PredicationSubjectiveQualifier",va.PredicationSubjectiveQualifier);
            base.Writer.WriteEndObject();
        }
        this.WriteEndPropertyArray();
    }


    // Helpers
    void WriteBlock_Connection(string strBlockName,Connection cn)
    {
        // Writes the property name itself, because ReadBlock_Connection reads the name before the
        // object.
        base.Writer.WritePropertyName(strBlockName);
        base.Writer.WriteStartObject();
        this.WritePropertyValue("Id",cn.Id);
        this.WritePropertyValue("Identifier",cn.Identifier);
        this.WritePropertyValue("Anchor",cn.Anchor);
        this.WritePropertyValue("OwnerCategory",cn.OwnerCategory);
        this.WritePropertyValue("Name",cn.Name);
        this.WritePropertyValue("Definition",cn.Definition);
        base.Writer.WriteEndObject();
    }


    // Helpers
    void WriteBlock_Reference(string strBlockName,Reference rf)
    {
        // Field order must match ReadBlock_Reference, which reads the owner entity before the two
        // qualifiers.
        base.Writer.WritePropertyName(strBlockName);
        base.Writer.WriteStartObject();
        this.WritePropertyValue("Id",rf.Id);
        this.WritePropertyValue("Identifier",rf.Identifier);
        this.WritePropertyValue("Anchor",rf.Anchor);
        this.WritePropertyValue("OwnerEntity",rf.OwnerEntity);
        this.WritePropertyValue("PredicationTemporalQualifier",rf.PredicationTemporalQualifier);
        this.WritePropertyValue("PredicationSubjectiveQualifier",rf.PredicationSubjectiveQualifier);
        base.Writer.WriteEndObject();
    }


    // Helpers
    void WriteBlock_LinkedPositionAdherences(IEnumerable<Adherence> ads)
    {
        // Count() walks the sequence once for the count, and the foreach walks it again.
        this.WriteStartPropertyArray("LinkedPositionAdherences",ads.Count());

        foreach (Adherence adge in ads)
        {
            base.Writer.WriteStartObject();
            this.WritePropertyValue("Position",adge.Position);
            this.WritePropertyValue("Degree",adge.Degree);
            base.Writer.WriteEndObject();
        }

        this.WriteEndPropertyArray();
    }


    // Helper functions (file operations)
    protected override string? FindProviderPath(IDatasetProvider dsp,
                                                string? strInitialDirectory)
    {
        // Ontology files don't have symbolic paths, so...
        throw new NotImplementedException("Ontology files are not locatable.");
    }
}
