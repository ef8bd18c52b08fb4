/*
 * Holds an ontology dataset: term lists, categories, atoms, associations, links and denotations,
 * plus a discourse text, a mandatory embedded team and an optional embedded context. Public Add
 * methods allocate ids, attach owned parts to their owners and raise item-created notifications.
 * Internal Load methods rebuild the same objects from stored ids without notifications, and the
 * reconstitution constructor leaves term lists and the team to those loaders. Composite views such
 * as Concepts, Entities and OntologyElements are rebuilt from the stored collections on every
 * access. Adding denotations forces the text read-only, events from the current TextContent are
 * re-raised with the ontology as sender, and GetConceptReferenceFor walks ownership and type
 * chains recursively to express a foreign concept through one held here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;

using Eldevia.Selsaria.ModellingEngine.XEntityRelationshipModel;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.TeamEngine;

using Newtonsoft.Json;

namespace Eldevia.LogosLink.OntologyEngine
{
    /// <summary>
    /// Groups together term lists, categories and entities, with the optional addition of a stand-alone discourse text.
    /// </summary>

    public class Ontology : Dataset, IContainsText, TeamEngine.ITeamProvider, Common.IDatasetProvider, ContextEngine.IContextProvider
    {

        #region Private fields

        /// <summary>
        /// Backing store for BaseUrl; both constructors assign it through the validating setter
        /// rather than leaving it unset.
        /// </summary>
        private string m_strBaseUrl;
        /// <summary>
        /// Starts as the TextContent created by this initialiser; every later replacement goes
        /// through the private TextContent setter, which wires events to the new instance.
        /// </summary>
        private TextContent m_txcon = new TextContent();
        /// <summary>
        /// Backing field for IgnoreTextTokens, created here so every ontology starts with its own
        /// instance.
        /// </summary>
        private Eldevia.LogosLink.Common.TextProcessing.IgnoreTextTokens m_itt = new Common.TextProcessing.IgnoreTextTokens();
        /// <summary>
        /// Backing field for EmbeddedContext; null until CreateEmbeddedContext or the internal
        /// setter supplies a context, and set back to null by DeleteEmbeddedContext.
        /// </summary>
        private Context m_cxEmbedded;

        #endregion

        #region Public properties (collections)

        /// <summary>
        /// The collection of term lists.
        /// </summary>

        public OntologyItemCollection<TermList> TermLists { get; } = new OntologyItemCollection<TermList>();


        /// <summary>
        /// The collection of categories.
        /// </summary>

        public OntologyElementCollection<Category> Categories { get; } = new OntologyElementCollection<Category>();

        /// <summary>
        /// The collection of atoms.
        /// </summary>

        public OntologyElementCollection<Atom> Atoms { get; } = new OntologyElementCollection<Atom>();

        /// <summary>
        /// The collection of associations.
        /// </summary>

        public OntologyElementCollection<Association> Associations { get; } = new OntologyElementCollection<Association>();

        /// <summary>
        /// The collection of links.
        /// </summary>

        public OntologyElementCollection<Link> Links { get; } = new OntologyElementCollection<Link>();

        /// <summary>
        /// The collection of denotations.
        /// </summary>

        public OntologyElementCollection<Denotation> Denotations { get; } = new OntologyElementCollection<Denotation>();

        #endregion

        #region Constructors

        /// <summary>
        /// see Dataset
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strUserName"></param>
        /// <param name="edsoi"></param>
        public Ontology(string strName, string strUserName, EmbeddedDatasetOwnerInfo edsoi = null) : base(strName, edsoi)
        {
            // The session is created first because InitialiseEmbeddedTeam reads Session.UserName;
            // the team and term lists come last so they are built on a fully set-up dataset.
            this.CreateDefaultSession(strUserName);
            this.RecordCreationDetails();
            this.BaseUrl = string.Empty;
            // The field initialiser's TextContent has no handlers yet, so each constructor wires
            // it here; without this call TextChanged and LanguageChanged stay silent until the
            // text is first replaced.
            this.WireUpTextContentEvents();
            // Creates the four fixed term lists; the kind-specific properties such as VerbTermList
            // rely on them and throw when a kind is missing.
            this.InitialiseTermLists();

            // The team created here is what TotalWorkedTime and ITeamProvider.ProvidedTeam read,
            // so an ontology built by this constructor always has a team.
            this.InitialiseEmbeddedTeam();
        }

        /// <summary>
        /// Used to reconstitute an ontology from a stored version.
        /// </summary>
        /// <param name="dsd"></param>
        /// <param name="strUserName"></param>
        /// <param name="edsoi"></param>
        internal Ontology(DatasetDetails dsd, string strUserName, EmbeddedDatasetOwnerInfo edsoi)
            : base(dsd, edsoi)
        {
            // Unlike the public constructor, this one records no creation details and creates no
            // term lists and no embedded team: TermLists stays empty and EmbeddedTeam null until
            // LoadTermList and the internal EmbeddedTeam setter are used, and until then the term
            // list properties throw and TotalWorkedTime cannot read a team.
            this.CreateDefaultSession(strUserName);
            this.BaseUrl = string.Empty;
            this.WireUpTextContentEvents();
        }

        /// <summary>
        /// Creates the embedded team for this dataset.
        /// </summary>
        void InitialiseEmbeddedTeam()
        {
            // The team name is "Team for " plus the ontology name, cut to 128 characters by
            // TruncateText; the owner info points back at this ontology so the team is marked as
            // embedded in it.
            this.EmbeddedTeam = new Team(DataConversion.TruncateText("Team for " + this.Name, 128, true),
                                    this.Session.UserName,
                                    new EmbeddedDatasetOwnerInfo(this));
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised only by AppendDiscourseText, after the TextContent instance has been replaced.
        /// </summary>
        public event EventHandler TextContentChanged;
        /// <summary>
        /// Raised by MakeTextContextReadOnly and MakeTextContextReadWrite, and only when the
        /// read-only flag actually changes.
        /// </summary>
        public event EventHandler TextReadOnlyChanged;
        /// <summary>
        /// Re-raised from the current TextContent's TextChanged with this ontology as sender and
        /// empty event args.
        /// </summary>
        public event EventHandler TextChanged;
        /// <summary>
        /// Re-raised from the current TextContent's LanguageChanged in the same way as TextChanged.
        /// </summary>
        public event EventHandler LanguageChanged;

        /// <summary>
        /// Wire up text-content events
        /// </summary>

        void WireUpTextContentEvents()
        {
            // The anonymous handlers attach to whichever instance TextContent returns at the time
            // of the call and forward with this ontology as sender, so subscribers never see the
            // TextContent instance itself.
            this.TextContent.TextChanged += delegate (object sender, EventArgs e)
            {
                this.TextChanged?.Invoke(this, System.EventArgs.Empty);
            };

            this.TextContent.LanguageChanged += delegate (object sender, EventArgs e)
            {
                this.LanguageChanged?.Invoke(this, System.EventArgs.Empty);
            };
        }

        #endregion

        #region Public properties

        public override DatasetKind Kind
        {
            get
            {
                // Fixed value, also returned through IDatasetProvider.ProviderDatasetKind.
                return DatasetKind.Ontology;
            }
        }

        /// <summary>
        /// The base URL to be used in any anchor tags added to an HTML document in connection to this
        /// ontology. This is only used in concept markup providers.
        /// </summary>

        public string BaseUrl
        {
            get
            {
                return this.m_strBaseUrl;
            }
            set
            {
                // Validation runs before the assignment, so the field only changes once the
                // validator has returned.
                PropertyValidator.ValidatePropertyUrl("BaseUrl", value, true);
                this.m_strBaseUrl = value;
            }
        }

        /// <summary>
        /// The text content (discourse text) of this ontology.
        /// </summary>

        public TextContent TextContent
        {
            get
            {
                return this.m_txcon;
            }
            // Private, so outside code changes the text only through AppendDiscourseText or the
            // read-only switches, each of which replaces the whole instance.
            private set
            {
                this.m_txcon = value;
                // Events are wired whenever the property is assigned; the instance created by
                // the field initialiser is wired by the constructors.
                this.WireUpTextContentEvents();
            }
        }

        /// <summary>
        /// An IgnoreTextTokens instance associated with this ontology. This may be used
        /// by textcontent presenters when viewing this ontology's text. A text token
        /// processor can combine any respectively registered token-ignore collections.
        /// </summary>
        public Eldevia.LogosLink.Common.TextProcessing.IgnoreTextTokens IgnoreTextTokens
        {
            get
            {
                return this.m_itt;
            }
            set
            {
                // The new instance is validated before it replaces the old one;
                // CreateTextStatistics reads whichever instance is current when it is called.
                PropertyValidator.ValidatePropertyObject("IgnoreTextTokens", value, false);
                this.m_itt = value;
            }
        }

        /// <summary>
        /// The total time worked on this ontology. This property returns the total duration registered for the embedded team.
        /// </summary>
        public TimeSpan TotalWorkedTime
        {
            get
            {
                // Delegates entirely to the embedded team, so it needs EmbeddedTeam to be set: the
                // public constructor guarantees that, the loading path sets it afterwards.
                return this.EmbeddedTeam.TotalWorkedTime;
            }
        }

        /// <summary>
        /// The embedded (and mandatory) team for this ontology.
        /// </summary>
        public Team EmbeddedTeam
        {
            // Settable only inside the assembly, which is how an ontology built from stored
            // details receives its team; ITeamProvider.ProvidedTeam returns this same object.
            get; internal set;
        }

        /// <summary>
        /// An embedded (and optional) context for this ontology.
        /// </summary>

        public Context EmbeddedContext {

            get {
                return this.m_cxEmbedded;
            }
            internal set {

                // Assigning a context subscribes this ontology to its ItemDeleting and
                // ItemsMerging events; assigning null only clears the field.
                this.m_cxEmbedded = value;

                if (this.m_cxEmbedded != null)
                {
                    // The deleting handler keeps entity links consistent by removing references to
                    // themes, positions and agents that the context is about to delete.
                    this.m_cxEmbedded.ItemDeleting += new CancelItemEventHandler(this.EmbeddedContext_ItemDeleting);
                    this.m_cxEmbedded.ItemsMerging += new CancelItemMergeEventHandler(this.EmbeddedContext_ItemsMerging);
                }
            }
        }

        #endregion

        #region Hierarchical grouping

        public TermList AtomNounTermList
        {
            get
            {
                // Returns the first term list of kind AtomNouns; First throws
                // InvalidOperationException when none exists, as in an ontology built from stored
                // details before LoadTermList has added that kind.
                return this.TermLists.Where((tl) => tl.Kind == TermListKind.AtomNouns).First();
            }
        }

        public TermList CategoryNounTermList
        {
            get
            {
                // Same lookup for CategoryNouns, with the same exception when the list is absent.
                return this.TermLists.Where((tl) => tl.Kind == TermListKind.CategoryNouns).First();
            }
        }

        public TermList AdjectiveTermList
        {
            get
            {
                // Same lookup for Adjectives.
                return this.TermLists.Where((tl) => tl.Kind == TermListKind.Adjectives).First();
            }
        }

        public TermList VerbTermList
        {
            get
            {
                // Same lookup for Verbs.
                return this.TermLists.Where((tl) => tl.Kind == TermListKind.Verbs).First();
            }
        }

        public IEnumerable<Term> Terms
        {
            get
            {
                // Lazily flattens the terms of all lists in TermLists order; for a new ontology
                // that is AtomNouns, CategoryNouns, Adjectives, then Verbs, which is also the
                // order in which FindTerm meets them.
                return this.TermLists.SelectMany((tl) => tl.Terms);
            }
        }

        public IEnumerable<TermOccurrence> TermOccurrences
        {
            get
            {
                // Lazily flattens the occurrences of every term; AreThereTextRanges checks it
                // after the denotations.
                return this.Terms.SelectMany((te) => te.TermOccurrences);
            }
        }

        public OntologyElementCollection<OntologyElement> OntologyElements
        {
            get
            {
                // A new collection on every access, holding all concepts followed by all
                // denotations; term lists are not elements and are not included.
                return new OntologyElementCollection<OntologyElement>
                {
                    this.Concepts,
                    this.Denotations
                };
            }
        }

        #endregion

        #region Element collections

        public override ElementCollection<Element> Elements
        {
            get
            {
                // Wraps the ontology elements as base elements, so the dataset-level view covers
                // concepts and denotations only.
                return new ElementCollection<Element>(this.OntologyElements);
            }
        }

        protected override IEnumerable<string> AllIdentifiers
        {
            get
            {
                // Identifiers of every concept and denotation, lazily projected from a freshly
                // built OntologyElements collection.
                return this.OntologyElements.Select((oe) => oe.Identifier);
            }
        }

        public OntologyElementCollection<Concept> Concepts
        {
            get
            {
                // Rebuilt on every access in this order: categories, atoms, facets owned by every
                // entity (categories and atoms alike), features owned by categories, associations,
                // links. Callers that scan it inside loops rebuild it on each pass.
                return new OntologyElementCollection<Concept>
                {
                    this.Categories,
                    this.Atoms,
                    from Entity en in this.Entities
                    from Facet fa in en.OwnedFacets
                    select fa,
                    from Category cat in this.Categories
                    from Feature fe in cat.OwnedFeatures
                    select fe,
                    this.Associations,
                    this.Links
                };
            }
        }

        public OntologyElementCollection<Category> RootCategories
        {
            get
            {
                // Keeps the categories whose own IsRoot reports true, in Categories order.
                return new OntologyElementCollection<Category>(from Category cat in this.Categories
                                                                where cat.IsRoot
                                                                select cat);
            }
        }

        #endregion

        #region Entity support

        /// <summary>
        /// Convenience property for obtaining both categories and atoms as Entity instances.
        ///
        /// Note that Entity instances are immutable, so this is a read-only collection.
        /// </summary>

        public OntologyElementCollection<Entity> Entities
        {
            get
            {
                // A fresh collection on every get, categories first and then atoms, so identifier
                // lookups such as FindEntity meet categories before atoms.
                return new OntologyElementCollection<Entity>
                {
                    this.Categories,
                    this.Atoms
                };
            }
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Appends the given text to the end of the existing discourse.
        /// </summary>
        /// <param name="strText"></param>

        public void AppendDiscourseText(string strText)
        {
            // Replaces the text content with a new instance rather than editing it, keeping
            // language and read-only flag. Example: existing "A" plus "B" gives "A",
            // Environment.NewLine, "B"; an empty existing text still gets the leading line break.
            // The private setter wires events to the new instance.
            this.TextContent = new TextContent(this.TextContent.Text + Environment.NewLine + strText, this.TextContent.Language, this.TextContent.IsTextReadOnly, false);
            // Raised after the replacement, so handlers already see the new TextContent.
            this.TextContentChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Prunes the ontology of unwanted items.
        /// </summary>
        /// <param name="onpop">Indication of what should be pruned.</param>

        public void Prune(OntologyPruneOptions onpop)
        {
            // Categories are pruned first, so the property pass below only visits categories that
            // survived.
            if (onpop.PruneCategories)
            {
                // Collects the categories that must survive: the type of any entity and all of
                // that type's supertypes, recursively.
                HashSet<Category> hshProtectedCategories = new HashSet<Category>();

                // Entities includes categories as well as atoms, so a category serving as another
                // category's type is protected too.
                foreach (Entity en in this.Entities)
                {
                    Category catType = en.Type;
                    if (catType != null)
                    {
                        hshProtectedCategories.Add(catType);
                        Ontology.RegisterCategoriesUpTree(catType.SuperTypes, hshProtectedCategories);
                    }
                }

                // Snapshot of unprotected categories; an unwanted category never has a protected
                // subtype, because every supertype of a protected type is itself protected.
                var lstUnwantedCategories = this.Categories.Except(hshProtectedCategories).ToList();

                // Each pass deletes the unwanted categories that currently report no subtypes and
                // drops them from the list, so parents become deletable in later passes. Example:
                // unwanted chain A, B under A, C under B: the first pass deletes C, and B and A
                // follow once their subtypes are gone. The loop ends only when every listed
                // category has been deleted.
                while (lstUnwantedCategories.Count > 0)
                {
                    // ToList snapshots the leaves before deleting, since Delete and Remove change
                    // the collections being queried.
                    foreach (Category cat in (from Category ca in lstUnwantedCategories
                                              where ca.SubTypes.Count == 0
                                              select ca).ToList())
                    {
                        cat.Delete();
                        lstUnwantedCategories.Remove(cat);
                    }
                }
            }

            if (onpop.PruneProperties)
            {
                // Snapshot of all properties owned by the remaining categories, taken before any
                // Delete changes those collections.
                foreach (Property prop in (from Category ca in this.Categories
                                           from Property pr in ca.OwnedProperties
                                           select pr).ToList())
                {
                    // A property with no instances is deleted; one with at least one instance
                    // stays.
                    if (prop.Instances.Count == 0)
                    {
                        prop.Delete();
                    }
                }
            }

            if (onpop.PruneAssociations)
            {
                // Snapshot for the same reason; associations with zero instances are deleted, the
                // rest stay.
                foreach (Association an in this.Associations.ToList())
                {
                    if (an.Instances.Count == 0)
                    {
                        an.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first walk up the supertype graph. It does not stop at categories already in the
        /// set, so an ancestor shared by several paths is visited once per path while the set still
        /// holds it once.
        /// </summary>
        private static void RegisterCategoriesUpTree(IEnumerable<Category> cas, HashSet<Category> hshRegistry)
        {
            foreach (Category cat in cas)
            {
                hshRegistry.Add(cat);
                Ontology.RegisterCategoriesUpTree(cat.SuperTypes, hshRegistry);
            }
        }

        #endregion

        #region Embedded team propagation

        /// <summary>
        /// Propagates the details of the ontology's embedded team to the embedded context. This is a destructive operation and cannot be undone.
        /// </summary>
        public IReadOnlyList<Message> PropagateEmbeddedTeam()
        {
            // Opens a tagged log request; when Globals.Logger is null nothing is logged and
            // iRequestId stays null.
            int? iRequestId = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_Propagate", "Ontology", "PropagateEmbeddedTeam", this.Session.Identifier, "");
            Globals.Logger?.IncreaseNestingLevel();

            var lstMessages = new List<Message>();
            // Without an embedded context the method only logs and returns an empty list.
            if (this.EmbeddedContext != null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate", "Ontology", "PropagateEmbeddedTeam", this.Session.Identifier, "Propagating team to context", iRequestId);
                // Merges the ontology's team into the context's team, in that direction, and
                // collects the messages TeamCopier.Merge produced.
                lstMessages.AddRange(TeamCopier.Merge(this.EmbeddedTeam, this.EmbeddedContext.EmbeddedTeam));
            }

            // The nesting level is restored before the success message so it is logged at the same
            // level as the request.
            Globals.Logger?.DecreaseNestingLevel();
            Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate", "Ontology", "PropagateEmbeddedTeam", this.Session.Identifier, string.Empty, iRequestId);

            return lstMessages;
        }

        #endregion

        #region Embedded context

        /// <summary>
        /// Creates an embedded context for this ontology.
        /// </summary>

        public Context CreateEmbeddedContext()
        {
            // The name is "Context for " plus the ontology name, cut to 128 characters; the owner
            // info marks the context as embedded in this ontology.
            Context cxNew = new Context(DataConversion.TruncateText("Context for " + this.Name, 128, true), this.Session.UserName, new EmbeddedDatasetOwnerInfo(this));
            // Goes through the internal setter, which subscribes to the new context's events; an
            // earlier context is replaced without clearing entity links to it.
            this.EmbeddedContext = cxNew;
            return cxNew;
        }

        /// <summary>
        /// Deletes the embedded context, if present.
        /// </summary>
        public void DeleteEmbeddedContext()
        {
            // Entity links to themes, position adherences and agents are cleared before the
            // context is dropped, so no entity keeps references into a context the ontology no
            // longer holds. Each ForEach runs over a freshly built Entities collection.
            this.Entities.ForEach((en) => en.LinkedTheme = null);
            this.Entities.ForEach((en) => en.ClearLinkedPositionAdherences());
            this.Entities.ForEach((en) => en.ClearLinkedAgents());

            // Assigning null only clears the field; the setter subscribes to nothing in that case.
            this.EmbeddedContext = null;
        }

        #endregion

        #region Term list collection management

        internal TermList LoadTermList(int iId, TermListKind tlk)
        {
            // Loading path: the id comes from storage instead of GetNewId and no creation
            // notification is raised; the order of calls decides the order of TermLists and
            // therefore of Terms.
            TermList tl = new TermList(this, iId, tlk);
            this.TermLists.Add(tl);
            return tl;
        }

        #endregion

        #region Term management

        public Term FindTerm(string strName)
        {
            // Case-insensitive match on Name across all term lists; returns the first match in
            // list order, or null when none matches.
            return this.Terms.FirstOrDefault((te) => te.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
        }

        public void DeleteAllTerms()
        {
            // Each term list deletes its own terms; the lists themselves remain.
            this.TermLists.ForEach((tl) => tl.DeleteAllTerms());
        }

        #endregion

        #region Concept management

        /// <summary>
        /// Retrieve the concept with the given identifier or name.
        /// </summary>
        /// <param name="strIdentifierOrName"></param>
        /// <returns></returns>

        public Concept FindConcept(string strIdentifierOrName)
        {
            // A null argument returns null at once rather than reaching the lookups below.
            if (strIdentifierOrName == null)
            {
                return null;
            }

            // Search order: entities (identifier, then category name), category features, entity
            // facets, associations, links; the first hit wins, so text matching items in two
            // groups resolves to the earlier group.
            Concept con = this.FindEntity(strIdentifierOrName);
            if (con != null)
            {
                return con;
            }

            foreach (Category cat in this.Categories)
            {
                con = cat.FindFeature(strIdentifierOrName, false);
                if (con != null)
                {
                    return con;
                }
            }

            foreach (Entity en in this.Entities)
            {
                con = en.FindFacet(strIdentifierOrName, false);
                if (con != null)
                {
                    return con;
                }
            }

            con = this.FindAssociation(strIdentifierOrName);
            if(con!=null) {
                return con;
            }

            con = this.FindLink(strIdentifierOrName);
            if(con!=null) {
                return con;
            }

            return null;
        }

        public OntologyElementCollection<Concept> GetConceptsByKind(bool bGetTypes, bool bGetInstances, bool bGetNonEntities)
        {
            // Types add categories and, with bGetNonEntities, their properties, connections and
            // the associations; instances add atoms and, with bGetNonEntities, their values,
            // references and the links. Example: (true, false, true) returns categories,
            // properties, connections and associations; (false, false, anything) returns an empty
            // collection.
            OntologyElementCollection<Concept> conout = new OntologyElementCollection<Concept>();

            if (bGetTypes)
            {
                conout.Add(this.Categories);
                if (bGetNonEntities)
                {
                    conout.Add(from Category cat in this.Categories
                               from Property prop in cat.OwnedProperties
                               select prop);

                    conout.Add(from Category cat in this.Categories
                               from Connection conn in cat.OwnedConnections
                               select conn);

                    conout.Add(this.Associations);
                }
            }

            if (bGetInstances)
            {
                conout.Add(this.Atoms);
                if (bGetNonEntities)
                {
                    conout.Add(from Atom at in this.Atoms
                               from Value val in at.OwnedValues
                               select val);

                    conout.Add(from Atom at in this.Atoms
                               from Reference rf in at.OwnedReferences
                               select rf);

                    conout.Add(this.Links);
                }
            }

            return conout;
        }

        #endregion

        #region Entity management

        public Entity FindEntity(string strIdentifierOrName)
        {
            // First matches identifiers across categories and atoms, ignoring case; only if that
            // fails does it match names, and then only among categories, so atom names are not
            // searched here.
            Entity en = this.Entities.FirstOrDefault((en) => en.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            if (en == null)
            {
                en = this.Categories.FirstOrDefault((en) => en.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            }

            return en;
        }

        /// <summary>
        /// Gets all entities of the given type.
        /// </summary>
        /// <param name="catType"></param>
        /// <param name="bDirectOnly"></param>
        /// <returns></returns>

        public OntologyElementCollection<Entity> GetEntitiesOfType(Category catType, bool bDirectOnly)
        {
            // Null category works as 'all types'
            if (bDirectOnly || catType == null)
            {
                // The equality keeps entities whose Type is exactly catType; when catType is null
                // it keeps only entities whose Type is null.
                return new OntologyElementCollection<Entity>(from Entity en in this.Entities
                                                             where en.Type == catType
                                                             select en);
            }
            else
            {
                // Otherwise ConformsTo decides for each entity, so entities typed by a subtype of
                // catType are included as far as that method accepts them.
                return new OntologyElementCollection<Entity>(from Entity en in this.Entities
                                                             where en.ConformsTo(catType)
                                                             select en);
            }
        }

        /// <summary>
        /// Returns all entities by their linked theme. This is effectively a dictionary with the linked theme as 
        /// the key and a collection of entities as its value. It prevents the user from having to re-iterates over
        /// the full entity collection multiple times.
        /// </summary>

        public IReadOnlyDictionary<Theme, IReadOnlyList<Entity>> GetEntitiesByLinkedTheme()
        {
            // Skips entities with no theme, then groups the rest by theme in one pass. Example: E1
            // and E2 on theme T, E3 on U, E4 on none gives {T: [E1, E2], U: [E3]}; each value is a
            // read-only list.
            return (from en in this.Entities where en.LinkedTheme != null select en).GroupBy((en) => en.LinkedTheme)
                                                                                    .ToDictionary((grp) => grp.Key, (grp) => (IReadOnlyList<Entity>)(new List<Entity>(grp).AsReadOnly()));
        }

        public IReadOnlyDictionary<Position, IReadOnlyList<Entity>> GetEntitiesByLinkedPosition()
        {
            // Flattens every entity and adherence pair before grouping by position, so an entity
            // adhering to two positions is listed under both, and one with two adherences to the
            // same position appears twice in that list. Entities without adherences are absent.
            return (from en in this.Entities from ad in en.LinkedPositionAdherences select new { Position = ad.Position, Entity = en }).GroupBy((tu) => tu.Position, (tu) => tu.Entity, (pos, en) => new {Position = pos, Entities=en.ToList() } )
                                                                         .ToDictionary((tu) => tu.Position, (tu) => (IReadOnlyList<Entity>)(new List<Entity>(tu.Entities).AsReadOnly()));
        }

        public IReadOnlyDictionary<Agent, IReadOnlyList<Entity>> GetEntitiesByLinkedAgent()
        {
            // Same scheme as the position grouping, keyed by agent: each entity appears under
            // every agent in its LinkedAgents, once per occurrence.
            return (from en in this.Entities from ag in en.LinkedAgents select new { Agent = ag, Entity = en }).GroupBy((tu) => tu.Agent, (tu) => tu.Entity, (ag, en) => new { Agent = ag, Entities = en.ToList() })
                                                                     .ToDictionary((tu) => tu.Agent, (tu) => (IReadOnlyList<Entity>)(new List<Entity>(tu.Entities).AsReadOnly()));
        }

        #endregion

        #region Category management

        /// <summary>
        /// Retrieve the category with the given identifier or name.
        /// </summary>
        /// <param name="strIdentifierOrName"></param>

        public Category FindCategory(string strIdentifierOrName)
        {
            // Identifier match first, then name match, both ignoring case; an identifier match
            // wins over a different category whose name equals the same text.
            Category catOut = this.Categories.FirstOrDefault((cat) => cat.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            if (catOut == null)
            {
                catOut = this.Categories.FirstOrDefault((cat) => cat.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            }
            return catOut;
        }

        /// <summary>
        /// Gets all sub-categories of a certain type. Passing null means categories of any type, in which case
        /// 'bDirectOnly' is ignored.
        /// </summary>
        /// <param name="catType"></param>
        /// <param name="bDirectOnly"></param>

        public OntologyElementCollection<Category> GetCategoriesOfType(Category catType, bool bDirectOnly)
        {
            // Null category works as 'all types'
            if (bDirectOnly || catType == null)
            {
                // Exact type match; a null catType keeps only categories whose Type is null, as in
                // the entity and atom variants.
                return new OntologyElementCollection<Category>(from cat in this.Categories
                                                               where cat.Type == catType
                                                               select cat);
            }
            else
            {
                // Otherwise each category's ConformsTo decides.
                return new OntologyElementCollection<Category>(from cat in this.Categories
                                                               where cat.ConformsTo(catType)
                                                               select cat);
            }
        }

        /// <summary>
        /// Adds a new category.
        /// </summary>
        /// <param name="strIdentifier"></param>
        /// <param name="catType"></param>
        /// <param name="strName"></param>
        /// <returns></returns>

        public Category AddNewCategory(string strIdentifier, Category catType, string strName)
        {
            // Takes a fresh numeric id from GetNewId, adds the category, and only then raises the
            // created notification, so handlers already find it in Categories.
            Category catOut = new Category(this, this.GetNewId(), strIdentifier, catType, strName);
            this.Categories.Add(catOut);
            this.RaiseItemCreated(catOut);
            return catOut;
        }

        public Category AddNewCategory(Category catType, string strName)
        {
            // Generates the identifier; catType and strName pass through unchanged.
            return this.AddNewCategory(this.GetNewIdentifier(), catType, strName);
        }

        public Category AddNewCategory(string strIdentifier, string strName)
        {
            // A null type gives an untyped category, which GetCategoriesOfType(null, ...) returns.
            return this.AddNewCategory(strIdentifier, null, strName);
        }

        public Category AddNewCategory(string strName)
        {
            return this.AddNewCategory(this.GetNewIdentifier(), null, strName);
        }

        /// <summary>
        /// Loads a category from a stored version.
        /// </summary>
        /// <param name="iId"></param>
        /// <param name="strIdentifier"></param>
        /// <param name="catType"></param>
        /// <param name="strName"></param>

        internal Category LoadCategory(int iId, string strIdentifier, Category catType, string strName)
        {
            // Loading path: keeps the stored id and raises no creation notification, unlike
            // AddNewCategory.
            Category catOut = new Category(this, iId, strIdentifier, catType, strName);
            this.Categories.Add(catOut);
            return catOut;
        }

        /// <summary>
        /// Deletes a category.
        /// </summary>
        /// <param name="iId"></param>
        public void DeleteCategory(int iId)
        {
            // EnsureIdExists rejects an id absent from Categories; otherwise the category found by
            // that id deletes itself.
            Dataset.EnsureIdExists(iId, this.Categories);
            this.Categories[iId].Delete();
        }

        public void DeleteAllCategories()
        {
            // Delete all types bottom-up (i.e. not base types first, which could cause orphaned subtypes)
            this.Categories.OrderByDescending((cat) => cat.DependencySortKey).ToList().ForEach((cat) => cat.Delete());
        }

        #endregion

        #region Atom management

        public Atom FindAtom(string strIdentifierOrName)
        {
            // Same two-stage lookup as FindCategory: identifier first, then name, both ignoring
            // case.
            Atom atOut = this.Atoms.FirstOrDefault((at) => at.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            if (atOut == null)
            {
                atOut = this.Atoms.FirstOrDefault((at) => at.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            }
            return atOut;
        }

        /// <summary>
        /// Gets all instances of a certain category. Passing null means instance of any category, in which case
        /// 'bDirectOnly' is ignored.
        /// </summary>
        /// <param name="catType"></param>
        /// <param name="bDirectOnly"></param>
        /// <returns></returns>

        public OntologyElementCollection<Atom> GetAtomsOfType(Category catType, bool bDirectOnly)
        {
            // Null category works as 'all types'
            if (bDirectOnly || catType == null)
            {
                // Exact type match; a null catType keeps only untyped atoms.
                return new OntologyElementCollection<Atom>(from Atom at in this.Atoms
                                                           where at.Type == catType
                                                           select at);
            }
            else
            {
                // Otherwise each atom's ConformsTo decides.
                return new OntologyElementCollection<Atom>(from Atom at in this.Atoms
                                                           where at.ConformsTo(catType)
                                                           select at);
            }
        }

        /// <summary>
        /// Adds a new atom.
        /// </summary>
        /// <param name="strIdentifier"></param>
        /// <param name="catType"></param>
        /// <param name="strName"></param>
        /// <returns></returns>

        public Atom AddNewAtom(string strIdentifier, Category catType, string strName)
        {
            // Same sequence as AddNewCategory: new id, add to Atoms, then notify.
            Atom atOut = new Atom(this, this.GetNewId(), strIdentifier, catType, strName);
            this.Atoms.Add(atOut);
            this.RaiseItemCreated(atOut);
            return atOut;
        }

        public Atom AddNewAtom(Category catType, string strName)
        {
            return this.AddNewAtom(this.GetNewIdentifier(), catType, strName);
        }

        public Atom AddNewAtom(string strIdentifier, string strName)
        {
            return this.AddNewAtom(strIdentifier, null, strName);
        }

        public Atom AddNewAtom(string strName)
        {
            return this.AddNewAtom(this.GetNewIdentifier(), null, strName);
        }

        /// <summary>
        /// Loads an atom from a stored version.
        /// </summary>
        /// <param name="iId"></param>
        /// <param name="strIdentifier"></param>
        /// <param name="catType"></param>
        /// <param name="strName"></param>
        /// <returns></returns>

        internal Atom LoadAtom(int iId, string strIdentifier, Category catType, string strName)
        {
            // Loading path: stored id, no notification.
            Atom atOut = new Atom(this, iId, strIdentifier, catType, strName);
            this.Atoms.Add(atOut);
            return atOut;
        }

        /// <summary>
        /// Deletes an atom.
        /// </summary>
        /// <param name="iId"></param>

        public void DeleteAtom(int iId)
        {
            // EnsureIdExists rejects an id absent from Atoms before the atom deletes itself.
            Dataset.EnsureIdExists(iId, this.Atoms);
            this.Atoms[iId].Delete();
        }

        public void DeleteAllAtoms()
        {
            // Can be done in any order: types don't apply and data types are not included here
            this.Atoms.ToList().ForEach((at) => at.Delete());
        }

        #endregion

        #region Association management

        public Association FindAssociation(string strIdentifierOrName)
        {
            // Identifier first, then name, both ignoring case.
            Association asOut = this.Associations.FirstOrDefault((an) => an.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            if (asOut == null)
            {
                asOut = this.Associations.FirstOrDefault((an) => an.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            }
            return asOut;
        }

        /// <summary>
        /// Adds a new association.
        /// </summary>
        /// <param name="strIdentifier"></param>
        /// <param name="strPrimaryIdentifier"></param>
        /// <param name="catPrimary"></param>
        /// <param name="strPrimaryName"></param>
        /// <param name="strSecondaryIdentifier"></param>
        /// <param name="catSecondary"></param>
        /// <param name="strSecondaryName"></param>
        /// <returns></returns>

        public Association AddNewAssociation(string strIdentifier,
                                             string strPrimaryIdentifier, Category catPrimary, string strPrimaryName,
                                             string strSecondaryIdentifier, Category catSecondary, string strSecondaryName)
        {
            // catPrimary and catSecondary must not be null, since each new connection is added to
            // its category's OwnedConnections. Ids are taken for the primary connection, the
            // secondary connection and then the association, in that order.
            Connection cnPrimary = new Connection(catPrimary, this.GetNewId(), strPrimaryIdentifier, strPrimaryName);
            catPrimary.OwnedConnections.Add(cnPrimary);

            Connection cnSecondary = new Connection(catSecondary, this.GetNewId(), strSecondaryIdentifier, strSecondaryName);
            catSecondary.OwnedConnections.Add(cnSecondary);

            // The association needs both connections, and each connection then points back to it;
            // the back-pointers are set after construction because neither side can be built after
            // the other.
            Association anOut = new Association(cnPrimary, cnSecondary, this.GetNewId(), strIdentifier);
            this.Associations.Add(anOut);

            cnPrimary.OwnerAssociation = anOut;
            cnSecondary.OwnerAssociation = anOut;

            // Only the association is announced; the two connections are added without a
            // notification.
            this.RaiseItemCreated(anOut);
            return anOut;
        }

        public Association AddNewAssociation(Category catPrimary, string strPrimaryName, Category catSecondary, string strSecondaryName)
        {
            // Generates three identifiers: one for the association and one for each connection.
            return this.AddNewAssociation(this.GetNewIdentifier(),
                                          this.GetNewIdentifier(), catPrimary, strPrimaryName,
                                          this.GetNewIdentifier(), catSecondary, strSecondaryName);
        }

        /// <summary>
        /// Loads an association from a stored version.
        /// </summary>
        /// <param name="iId"></param>
        /// <param name="strIdentifier"></param>
        /// <param name="cnPrimary"></param>
        /// <param name="cnSecondary"></param>

        internal Association LoadAssociation(int iId, string strIdentifier, Connection cnPrimary, Connection cnSecondary)
        {
            // Loading path: the connections arrive already built and owned; only the association
            // is created and the back-pointers set, without notification.
            Association anOut = new Association(cnPrimary, cnSecondary, iId, strIdentifier);
            this.Associations.Add(anOut);

            cnPrimary.OwnerAssociation = anOut;
            cnSecondary.OwnerAssociation = anOut;
            return anOut;
        }

        /// <summary>
        /// Deletes an association.
        /// </summary>
        /// <param name="iId"></param>

        public void DeleteAssociation(int iId)
        {
            // EnsureIdExists rejects an id absent from Associations before the association deletes
            // itself.
            Dataset.EnsureIdExists(iId, this.Associations);
            this.Associations[iId].Delete();
        }

        public void DeleteAllAssociations()
        {
            // Can be done in any order: types don't apply and data types are not included here
            this.Associations.ToList().ForEach((cat) => cat.Delete());
        }

        #endregion

        #region Link management

        public Link FindLink(string strIdentifier)
        {
            // Matches identifiers only, ignoring case, so FindConcept finds links only by
            // identifier.
            return this.Links.FirstOrDefault((lk) => lk.Identifier.Equals(strIdentifier, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Adds a new link.
        /// </summary>
        /// <param name="strIdentifier"></param>
        /// <param name="anType"></param>
        /// <param name="strPrimaryIdentifier"></param>
        /// <param name="enPrimary"></param>
        /// <param name="strSecondaryIdentifier"></param>
        /// <param name="enSecondary"></param>
        /// <returns></returns>

        public Link AddNewLink(string strIdentifier,
                               Association anType,
                               string strPrimaryIdentifier, Entity enPrimary,
                               string strSecondaryIdentifier, Entity enSecondary)
        {
            // A link counts as a duplicate only with the same association and the same primary and
            // secondary owners in that order. Example: with a link P to S present, adding S to P
            // for the same association succeeds, while adding P to S again throws
            // SemanticsException.
            if (this.Links.Any((lk) => lk.Type == anType && lk.PrimaryReference.OwnerEntity == enPrimary && lk.SecondaryReference.OwnerEntity == enSecondary))
            {
                throw new Common.SemanticsException($"There is already a link between '{enPrimary}' and '{enSecondary}' for association '{anType}'.");
            }

            // Each reference is tied to the matching connection of the association and added to
            // its entity's OwnedReferences; ids go to the primary reference, the secondary
            // reference and then the link.
            Reference rfPrimaryLink = new Reference(enPrimary, this.GetNewId(), strPrimaryIdentifier, anType.PrimaryConnection);
            enPrimary.OwnedReferences.Add(rfPrimaryLink);

            Reference rfSecondaryLink = new Reference(enSecondary, this.GetNewId(), strSecondaryIdentifier, anType.SecondaryConnection);
            enSecondary.OwnedReferences.Add(rfSecondaryLink);

            Link lkOut = new Link(anType, rfPrimaryLink, rfSecondaryLink, this.GetNewId(), strIdentifier);
            this.Links.Add(lkOut);

            // The references point back to the link once it exists, mirroring how connections
            // point to their association.
            rfPrimaryLink.OwnerLink = lkOut;
            rfSecondaryLink.OwnerLink = lkOut;

            this.RaiseItemCreated(lkOut);
            return lkOut;
        }

        public Link AddNewLink(Association anType, Entity enPrimary, Entity enSecondary)
        {
            // Three new identifiers: link, primary reference, secondary reference.
            return this.AddNewLink(this.GetNewIdentifier(), anType, this.GetNewIdentifier(), enPrimary, this.GetNewIdentifier(), enSecondary);
        }

        /// <summary>
        /// Loads a link from a stored version.
        /// </summary>
        /// <param name="iId"></param>
        /// <param name="strIdentifier"></param>
        /// <param name="anType"></param>
        /// <param name="rfPrimary"></param>
        /// <param name="rfSecondary"></param>
        /// <returns></returns>

        internal Link LoadLink(int iId, string strIdentifier, Association anType, Reference rfPrimary, Reference rfSecondary)
        {
            // Loading path: the references arrive already attached to their entities; only the
            // link and the back-pointers are set, and no notification is raised.
            Link lkOut = new Link(anType, rfPrimary, rfSecondary, iId, strIdentifier);
            this.Links.Add(lkOut);

            rfPrimary.OwnerLink = lkOut;
            rfSecondary.OwnerLink = lkOut;
            return lkOut;
        }

        /// <summary>
        /// Deletes a link.
        /// </summary>
        /// <param name="iId"></param>

        public void DeleteLink(int iId)
        {
            // EnsureIdExists rejects an id absent from Links before the link deletes itself.
            Dataset.EnsureIdExists(iId, this.Links);
            this.Links[iId].Delete();
        }

        public void DeleteAllLinks()
        {
            // Can be done in any order: types don't apply and data types are not included here
            this.Links.ToList().ForEach((cat) => cat.Delete());
        }

        #endregion

        #region Denotation management

        public Denotation FindDenotation(string strIdentifierOrText)
        {
            // Identifier first, then Content, both ignoring case.
            Denotation denOut = this.Denotations.FirstOrDefault((den) => den.Identifier.Equals(strIdentifierOrText, StringComparison.OrdinalIgnoreCase));
            if (denOut == null)
            {
                denOut = this.Denotations.FirstOrDefault((den) => den.Content.Equals(strIdentifierOrText, StringComparison.OrdinalIgnoreCase));
            }
            return denOut;
        }

        public OntologyElementCollection<Denotation> GetDenotationsOf(Concept conTarget)
        {
            // The target is checked against the ontology's elements before any filtering.
            Validation.ValidatePropertyItem(nameof(conTarget), conTarget, false, this.OntologyElements);

            // Compares Target by reference, so only denotations pointing at this exact object are
            // returned.
            return new OntologyElementCollection<Denotation>(from Denotation den in this.Denotations
                                                             where den.Target == conTarget
                                                             select den);
        }

        public Denotation AddNewDenotation(string strIdentifier, TextRange tr, Concept conTarget)
        {
            // A new denotation locks the discourse text: MakeTextContextReadOnly runs after the
            // add and before the notification, so handlers already see read-only text.
            Denotation denOut = new Denotation(this, this.GetNewId(), strIdentifier, tr, conTarget);
            this.Denotations.Add(denOut);
            this.MakeTextContextReadOnly();
            this.RaiseItemCreated(denOut);
            return denOut;
        }

        public Denotation AddNewDenotation(TextRange tr, Concept conTarget)
        {
            return this.AddNewDenotation(this.GetNewIdentifier(), tr, conTarget);
        }

        public Denotation AddNewDenotation(string strIdentifier, string strContent, Concept conTarget)
        {
            // The content-based overload locks the text in the same way, though it receives a
            // plain string instead of a range.
            Denotation denOut = new Denotation(this, this.GetNewId(), strIdentifier, strContent, conTarget);
            this.Denotations.Add(denOut);
            this.MakeTextContextReadOnly();
            this.RaiseItemCreated(denOut);
            return denOut;
        }

        public Denotation AddNewDenotation(string strContent, Concept conTarget)
        {
            return this.AddNewDenotation(this.GetNewIdentifier(), strContent, conTarget);
        }

        /// <summary>
        /// Loads a denotation from a stored version.
        /// </summary>
        /// <param name="iId"></param>
        /// <param name="strIdentifier"></param>
        /// <param name="tr"></param>
        /// <param name="conTarget"></param>
        /// <returns></returns>

        internal Denotation LoadDenotation(int iId, string strIdentifier, TextRange tr, Concept conTarget)
        {
            Denotation denOut = new Denotation(this, iId, strIdentifier, tr, conTarget);
            this.Denotations.Add(denOut);
            // Loading also locks the text, so an ontology loaded with denotations ends up with
            // read-only text.
            this.MakeTextContextReadOnly();
            return denOut;
        }

        /// <summary>
        /// Deletes a denotation.
        /// </summary>
        /// <param name="iId"></param>

        public void DeleteDenotation(int iId)
        {
            // EnsureIdExists rejects an id absent from Denotations before the denotation deletes
            // itself.
            Dataset.EnsureIdExists(iId, this.Denotations);
            this.Denotations[iId].Delete();
        }

        public void DeleteAllDenotations()
        {
            // Snapshot first because each Delete changes Denotations; the text stays read-only
            // afterwards, since only MakeTextContextReadWrite unlocks it.
            this.Denotations.ToList().ForEach((den) => den.Delete());
        }

        #endregion

        /// <summary>
        /// Expresses conTarget as a concept held here plus an abstraction path from that concept to
        /// the target. Each recursive call resolves an owner or type; on the way back each level
        /// appends its own operation and sets Type to its kind. Example: a value on an atom not
        /// held here, whose type category is held: the category gives an empty path, the atom level
        /// adds InstanceOf, the value level adds ValueOf, giving [InstanceOf, ValueOf] with Type
        /// Value.
        /// </summary>
        public ConceptReference GetConceptReferenceFor(Concept conTarget, bool bUseAbstraction)
        {
            // A null target, including a missing owner or type reached through recursion, yields a
            // null reference; the ownership check that follows compares identifiers with ==, which
            // is case-sensitive unlike the Find methods.
            if (conTarget == null)
                return ConceptReference.CreateNull();

            // Check if the element itself is in this ontology
            Concept conOwned = this.Concepts.FirstOrDefault((con) => con.Identifier == conTarget.Identifier);

            // If so, no abstraction needed
            if (conOwned != null)
                return ConceptReference.Create(conOwned);

            // If not, check if we can get the concept by using abstraction
            if (!bUseAbstraction)
                return ConceptReference.CreateNull();
                
            // Values resolve through their owner entity and add ValueOf; each branch appends only
            // when the recursion resolved, so a null result passes up unchanged.
            if (conTarget is Value valOwned)
            {
                // We can get a value's owner using the 'ValueOf' operator
                ConceptReference crBasedOn = this.GetConceptReferenceFor(valOwned.OwnerEntity, true);
                if (!crBasedOn.IsNull)
                {
                    crBasedOn.AddToAbstractionPath(AbstractionOperation.ValueOf);
                    crBasedOn.Type = OntologyElementKind.Value;
                }
                return crBasedOn;
            }
            else if (conTarget is Reference rfOwned)
            {
                // References resolve through their owner entity and add ReferenceOf.
                ConceptReference crBasedOn = this.GetConceptReferenceFor(rfOwned.OwnerEntity, true);
                if (!crBasedOn.IsNull)
                {
                    crBasedOn.AddToAbstractionPath(AbstractionOperation.ReferenceOf);
                    crBasedOn.Type = OntologyElementKind.Reference;
                }
                return crBasedOn;
            }
            else if (conTarget is Property propOwned)
            {
                // Properties resolve through their owning category and add PropertyOf.
                ConceptReference crBasedOn = this.GetConceptReferenceFor(propOwned.OwnerCategory, true);
                if (!crBasedOn.IsNull)
                {
                    crBasedOn.AddToAbstractionPath(AbstractionOperation.PropertyOf);
                    crBasedOn.Type = OntologyElementKind.Property;
                }
                return crBasedOn;
            }
            else if (conTarget is Connection cnOwned)
            {
                // Connections also resolve through their owning category, adding ConnectionOf.
                ConceptReference crBasedOn = this.GetConceptReferenceFor(cnOwned.OwnerCategory, true);
                if(!crBasedOn.IsNull)
                {
                    crBasedOn.AddToAbstractionPath(AbstractionOperation.ConnectionOf);
                    crBasedOn.Type = OntologyElementKind.Connection;
                }
                return crBasedOn;
            }
            else if (conTarget is Category caOwned)
            {
                // We can get a category's type using the type property
                ConceptReference crBasedOn = this.GetConceptReferenceFor(caOwned.Type, true);
                // The category's own type is tried first and gives InstanceOf; only when that
                // fails are the supertypes tried.
                if (!crBasedOn.IsNull)
                {
                    crBasedOn.AddToAbstractionPath(AbstractionOperation.InstanceOf);
                    crBasedOn.Type = OntologyElementKind.Category;
                    return crBasedOn;
                }
                else
                {
                    // If we cannot get an instance's type, try to get a super type ('DescendantFrom' operator).
                    crBasedOn = caOwned.SuperTypes.Select((caSuper) => this.GetConceptReferenceFor(caSuper, true)).FirstOrDefault((conr) => !conr.IsNull) ?? ConceptReference.CreateNull();
                    // Supertypes are tried in order and the first one that resolves is used.
                    if (!crBasedOn.IsNull)
                    {
                        // DescendantFrom is appended only when the path does not already end with
                        // it, so a chain of supertypes collapses into one step. Example: C under B
                        // under A, only A held and none typed: A gives [], B adds DescendantFrom,
                        // C finds it last and adds nothing, so C yields [DescendantFrom].
                        if (crBasedOn.AbstractionPath.Count == 0)
                        {
                            crBasedOn.AddToAbstractionPath(AbstractionOperation.DescendantFrom);
                        }
                        else if (crBasedOn.AbstractionPath[crBasedOn.AbstractionPath.Count - 1] != AbstractionOperation.DescendantFrom)
                        {
                            crBasedOn.AddToAbstractionPath(AbstractionOperation.DescendantFrom);
                        }

                        crBasedOn.Type = OntologyElementKind.Category;
                    }

                    return crBasedOn;
                }
            }
            else if (conTarget is Atom atOwned)
            {
                // We can get a concept's type using the type property
                ConceptReference crBasedOn = this.GetConceptReferenceFor(atOwned.Type, true);
                if (!crBasedOn.IsNull)
                {
                    // A leading DescendantFrom means the atom's type only descends from a held
                    // category; dropping it expresses the atom as an instance of that ancestor.
                    // Example: an atom typed C from the chain above turns [DescendantFrom] into []
                    // and then adds InstanceOf.
                    if (crBasedOn.AbstractionPath.Count > 0 && crBasedOn.AbstractionPath[0] == AbstractionOperation.DescendantFrom)
                    {
                        // Change the category into its instance type
                        crBasedOn.RemoveFirstFromAbstractionPath();
                    }

                    crBasedOn.AddToAbstractionPath(AbstractionOperation.InstanceOf);
                    crBasedOn.Type = OntologyElementKind.Atom;
                }

                return crBasedOn;
            }
            else if (conTarget is Link lkOwned)
            {
                // We can get a link from one of it's two references
                ConceptReference crBasedOn = this.GetConceptReferenceFor(lkOwned.PrimaryReference.OwnerEntity, true);

                // If the above didn't work, try the other operand
                if (crBasedOn.IsNull)
                {
                    // The secondary owner is tried only when the primary fails, so a link whose
                    // owners both resolve is expressed through its primary entity.
                    crBasedOn = this.GetConceptReferenceFor(lkOwned.SecondaryReference.OwnerEntity, true);
                }

                if (!crBasedOn.IsNull)
                {
                    crBasedOn.AddToAbstractionPath(AbstractionOperation.LinkInvolving);
                    crBasedOn.Type = OntologyElementKind.Link;
                    return crBasedOn;
                }

                // Neither reference owner resolved.
                return ConceptReference.CreateNull();
            }
            else if (conTarget is Association anOwned)
            {
                // We can get an association from one of it's two connections
                ConceptReference crBasedOn = this.GetConceptReferenceFor(anOwned.PrimaryConnection.OwnerCategory, true);

                // If the above didn't work, try the other operand
                if (crBasedOn.IsNull)
                {
                    // Same fallback for associations, through the categories owning the two
                    // connections.
                    crBasedOn = this.GetConceptReferenceFor(anOwned.SecondaryConnection.OwnerCategory, true);
                }

                if (!crBasedOn.IsNull)
                {
                    crBasedOn.AddToAbstractionPath(AbstractionOperation.AssociationInvolving);
                    crBasedOn.Type = OntologyElementKind.Association;
                    return crBasedOn;
                }

                return ConceptReference.CreateNull();
            }

            // --- Concept not supported ---

            throw new ArgumentOutOfRangeException(nameof(conTarget));
        }

        public Common.TextProcessing.TextStatistics CreateTextStatistics()
        {
            // Built from the TextContent and IgnoreTextTokens current at the time of the call.
            return new Common.TextProcessing.TextStatistics(this.TextContent, this.IgnoreTextTokens);
        }

        /// <summary>
        /// Gets a collection of suggested term kinds for the given ontology element kind
        /// </summary>
        /// <param name="oek"></param>
        /// <returns></returns>

        public static IEnumerable<TermListKind> GetSuggestedTermKinds(OntologyElementKind oek)
        {
            // Maps an element kind to the term list kinds suited to naming it; other kinds throw
            // InvalidOperationException. The mapping is the exact inverse of
            // GetSuggestedOntologyElementKinds: every pair returned here also appears there.
            switch (oek)
            {
                case OntologyElementKind.Category:
                    return new TermListKind[] { TermListKind.CategoryNouns };
                case OntologyElementKind.Property:
                    return new TermListKind[] { TermListKind.CategoryNouns, TermListKind.Adjectives };
                case OntologyElementKind.Connection:
                case OntologyElementKind.Association:
                    return new TermListKind[] { TermListKind.CategoryNouns, TermListKind.Verbs };
                case OntologyElementKind.Atom:
                    return new TermListKind[] { TermListKind.AtomNouns };
                case OntologyElementKind.Value:
                    return new TermListKind[] { TermListKind.Adjectives };
                case OntologyElementKind.Reference:
                case OntologyElementKind.Link:
                    return new TermListKind[] { TermListKind.AtomNouns, TermListKind.Verbs };
                default:
                    throw new InvalidOperationException("Unknown ontology element kind: " + oek);
            }
        }

        /// <summary>
        /// Gets a collection of suggested ontology kinds for the given term list kind
        /// </summary>
        /// <param name="telk"></param>
        /// <returns></returns>

        public static IEnumerable<OntologyElementKind> GetSuggestedOntologyElementKinds(TermListKind telk)
        {
            // Inverse of GetSuggestedTermKinds: for each term list kind it returns every element
            // kind whose suggestions include it. Example: Verbs is suggested for Connection,
            // Association, Reference and Link, so all four are returned. Other values throw.
            switch (telk)
            {
                case TermListKind.CategoryNouns:
                    return new OntologyElementKind[] {
                        OntologyElementKind.Category,
                        OntologyElementKind.Property,
                        OntologyElementKind.Connection,
                        OntologyElementKind.Association
                    };
                case TermListKind.AtomNouns:
                    return new OntologyElementKind[] {
                        OntologyElementKind.Atom,
                        OntologyElementKind.Reference,
                        OntologyElementKind.Link
                    };
                case TermListKind.Adjectives:
                    return new OntologyElementKind[] {
                        OntologyElementKind.Property,
                        OntologyElementKind.Value
                    };
                case TermListKind.Verbs:
                    return new OntologyElementKind[] {
                        OntologyElementKind.Connection,
                        OntologyElementKind.Association,
                        OntologyElementKind.Reference,
                        OntologyElementKind.Link
                    };
                default:
                    throw new InvalidOperationException("Unknown term list kind: " + telk);
            }
        }

        #region Internal methods

        internal void SetNewGuid(Guid guidNew)
        {
            // Passes straight through to the base class's ChangeGuid.
            this.ChangeGuid(guidNew);
        }

        internal bool AreThereTextRanges()
        {
            // True when any denotation exists or any term has an occurrence; Any stops at the
            // first denotation without touching term occurrences.
            return this.Denotations.Any() || this.TermOccurrences.Any();
        }

        internal void MakeTextContextReadOnly()
        {
            // Replaces the text with a read-only copy only when it is writable, so repeated calls
            // raise TextReadOnlyChanged once; the copy goes through the private setter and gets
            // its events wired.
            if (!this.TextContent.IsTextReadOnly)
            {
                this.TextContent = new TextContent(this.TextContent, true, true);
                this.TextReadOnlyChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        internal void MakeTextContextReadWrite()
        {
            // Mirror image: acts only when the text is read-only, producing a writable copy and
            // one notification.
            if (this.TextContent.IsTextReadOnly)
            {
                this.TextContent = new TextContent(this.TextContent, false, true);
                this.TextReadOnlyChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Initialises the term lists.
        /// </summary>

        void InitialiseTermLists()
        {
            // These must be added in this order!
            TermList tl = new TermList(this, this.GetNewId(), TermListKind.AtomNouns);
            // Each list takes the next id from GetNewId, so ids rise in the order AtomNouns,
            // CategoryNouns, Adjectives, Verbs.
            this.TermLists.Add(tl);

            tl = new TermList(this, this.GetNewId(), TermListKind.CategoryNouns);
            this.TermLists.Add(tl);

            tl = new TermList(this, this.GetNewId(), TermListKind.Adjectives);
            this.TermLists.Add(tl);

            tl = new TermList(this, this.GetNewId(), TermListKind.Verbs);
            this.TermLists.Add(tl);
        }

        #endregion

        #region Interface implementation

        TextContent IContainsText.TextContent
        {
            get
            {
                // Returns the same instance as the public TextContent property.
                return this.TextContent;
            }
        }

        Common.DatasetKind LogosLink.Common.IDatasetProvider.ProviderDatasetKind
        {
            get
            {
                return this.Kind;
            }
        }

        Guid LogosLink.Common.IDatasetProvider.ProviderDatasetGuid
        {
            get
            {
                return this.Guid;
            }
        }

        string LogosLink.Common.IDatasetProvider.ProviderDatasetName
        {
            get
            {
                return this.Name;
            }
        }

        string LogosLink.Common.IDatasetProvider.ProviderElementKind
        {
            get
            {
                // The ontology provides itself as a whole dataset, so the element kind, id and
                // name are all null.
                return null;
            }
        }

        int? LogosLink.Common.IDatasetProvider.ProviderElementId
        {
            get
            {
                return null;
            }
        }

        string LogosLink.Common.IDatasetProvider.ProviderElementName
        {
            get
            {
                return null;
            }
        }

        Common.Dataset LogosLink.Common.IDatasetProvider.ProvidedDataset
        {
            // Every call throws InvalidOperationException; the team and context are reached
            // through ITeamProvider and IContextProvider instead.
            get
            {
                // Ontologies can be provided as sub-elements of categories, atoms and associations, but they don't use the Dataset property.
                throw new InvalidOperationException("This provider provides multiple types of datasets. Please use a type-specific property.");
            }
        }

        TeamEngine.Team ITeamProvider.ProvidedTeam
        {
            get
            {
                return this.EmbeddedTeam;
            }
        }

        Context IContextProvider.ProvidedContext
        {
            get
            {
                // Null when no embedded context exists.
                return this.EmbeddedContext;
            }
        }

        #endregion
        #region Event handlers

        private void EmbeddedContext_ItemDeleting(object sender, Common.CancelItemEventArgs e)
        {
            // Runs before the context deletes an item and does not cancel it; it detaches the item
            // from every entity that refers to it, and other item kinds pass through unchanged.
            switch (e.Item)
            {
                case Theme thn:
                    // Clears the theme on each entity linked to the theme being deleted.
                    this.Entities.Where((en) => en.LinkedTheme == thn).ForEach((en) => en.LinkedTheme = null);
                    break;
                case Position pos:
                    // Removes the adherences to the deleted position from each entity that has
                    // one.
                    this.Entities.Where((en) => en.LinkedPositionAdherences.Any((ad) => ad.Position == pos)).ForEach((prop) => prop.RemoveLinkedPositionAdherence(pos));
                    break;
                case Agent agn:
                    // Removes the deleted agent from each entity that lists it.
                    this.Entities.Where((en) => en.LinkedAgents.Contains(agn)).ForEach((en) => en.RemoveLinkedAgent(agn));
                    break;
            }
        }

        private void EmbeddedContext_ItemsMerging(object sender, Common.CancelItemMergeEventArgs e)
        {
        }

        #endregion
    }
}
