using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.TeamEngine;
using static Eldevia.Basics.DataProcessing.DataConversion;

namespace Eldevia.LogosLink.OntologyEngine
{
    /// <summary>
    /// Represents an ontology which has a set of predefined terms.
    /// </summary>
    public class Ontology : Dataset, IContainsText, ITeamProvider, IDatasetProvider, IContextProvider
    {
        #region Private fields

        private string m_strBaseUrl;
        private TextContent m_tcNotes;
        private Context m_ctxEmbedded;
        private IgnoreTextTokens m_itt = new();

        #endregion

        #region Construction

        /// <summary>
        /// Initialises an instance of the Ontology class as
        /// an alternative constructor initialised with the dataset details
        /// and user name.
        /// </summary>
        /// <param name="strName">The initial name for this dataset.</param>
        /// <param name="strUserName">The current user who has write access.</param>
        /// <param name="edsoi">If not null, defines this dataset as an embedded dataset owned by another dataset.</param>
        public Ontology(string strName, string strUserName, EmbeddedDatasetOwnerInfo? edsoi = null)
          : base(strName, edsoi)
        {
            // The text content is created first. Its setter also starts forwarding TextChanged and
            // LanguageChanged as this ontology's events.
            TextContent = new(this);
            CreateDefaultSession(strUserName);
            RecordCreationDetails();

            // The value is set through the property, so it passes the same URL validation as later
            // assignments.
            BaseUrl = string.Empty;
            // A new ontology starts with exactly one term list of each of the four kinds. The
            // term-list accessors use First, which throws when a kind is missing.
            InitialiseTermLists();
            // Runs after CreateDefaultSession because the team is created for the session's user.
            // The term lists above are created first and take their ids from GetNewId.
            InitialiseEmbeddedTeam();
        }

        /// <summary>
        /// Used when loading. Unlike the public constructor, it records no creation details and
        /// creates no term lists or team. These are supplied through LoadTermList and the internal
        /// EmbeddedTeam setter.
        /// </summary>
        internal Ontology(DatasetDetails dsd, string strUserName, EmbeddedDatasetOwnerInfo? edsoi)
          : base(dsd, edsoi)
        {
            TextContent = new(this);
            CreateDefaultSession(strUserName);

            BaseUrl = string.Empty;
        }

        private void InitialiseEmbeddedTeam()
        {
            // The team name is cut to 128 characters. With the 9-character prefix "Team for ",
            // ontology names of up to 119 characters appear in full.
            EmbeddedTeam = new(DataConversion.TruncateText($"Team for {Name}", 128),
              Session.UserName, new EmbeddedDatasetOwnerInfo(this));
        }

        #endregion

        #region Event handlers

        public event EventHandler? TextContentChanged;

        public event EventHandler? TextReadOnlyChanged;

        public event EventHandler? TextChanged;

        public event EventHandler? LanguageChanged;

        private void WireUpTextContentEvents()
        {
            // Forwarded events carry this ontology as sender, not the text content.
            TextContent.TextChanged += (_, _) => TextChanged?.Invoke(this, EventArgs.Empty);
            TextContent.LanguageChanged += (_, _) => LanguageChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Dataset overrides

        public override DatasetKind Kind => DatasetKind.Ontology;

        #endregion

        #region Properties

        /// <summary>
        /// Tokens marking text of this ontology that is not to be parsed.
        /// </summary>
        public IgnoreTextTokens IgnoreTextTokens
        {
            get => m_itt;
            set
            {
                PropertyValidator.ValidatePropertyObject(nameof(IgnoreTextTokens), value, false);
                m_itt = value;
            }
        }

        /// <summary>
        /// Gets or sets the base URL containing information about this dataset.
        /// </summary>
        public string BaseUrl
        {
            get => m_strBaseUrl;
            set
            {
                PropertyValidator.ValidatePropertyUrl(nameof(BaseUrl), value, true);
                m_strBaseUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        public TextContent TextContent
        {
            get => m_tcNotes;
            private set
            {
                m_tcNotes = value;
                // Every replacement rewires forwarding, so subscribers to this ontology's
                // TextChanged and LanguageChanged follow the new text content. The read-only and
                // read-write switches replace the object this way.
                WireUpTextContentEvents();
            }
        }

        /// <summary>
        /// Gets the collection of term lists.
        /// </summary>
        public OntologyItemCollection<TermList> TermLists { get; } = new();

        /// <summary>
        /// Gets the collection of categories.
        /// </summary>
        public OntologyElementCollection<Category> Categories { get; } = new();

        /// <summary>
        /// Gets the collection of atoms.
        /// </summary>
        public OntologyElementCollection<Atom> Atoms { get; } = new();

        /// <summary>
        /// Gets the collection of associations.
        /// </summary>
        public OntologyElementCollection<Association> Associations { get; } = new();

        /// <summary>
        /// Gets the collection of links.
        /// </summary>
        public OntologyElementCollection<Link> Links { get; } = new();

        /// <summary>
        /// Gets the collection of denotations.
        /// </summary>
        public OntologyElementCollection<Denotation> Denotations { get; } = new();

        /// <summary>
        /// Gets the total worked time for all embedded teams.
        /// </summary>
        public TimeSpan TotalWorkedTime => EmbeddedTeam.TotalWorkedTime;

        /// <summary>
        /// Gets a team embedded within this ontology.
        /// </summary>
        public Team EmbeddedTeam { get; internal set; }

        /// <summary>
        /// Gets of embeds a context within this ontology.
        /// </summary>
        public Context? EmbeddedContext
        {
            get => m_ctxEmbedded;
            internal set
            {
                m_ctxEmbedded = value;
                // Removing a theme, position or agent from this context also removes the matching
                // links from entities. A null value subscribes nothing.
                m_ctxEmbedded?.ItemDeleting += EmbeddedContext_ItemDeleting;
                m_ctxEmbedded?.ItemsMerging += EmbeddedContext_ItemsMerging;
            }
        }

        #endregion

        #region OntologyElement manipulation

        /// <summary>
        /// Returns the term list containing the atom nouns.
        /// </summary>
        public TermList AtomNounTermList => TermLists.First(tl => tl.Kind == TermListKind.AtomNouns);

        /// <summary>
        /// Returns the term list containing the category nouns.
        /// </summary>
        public TermList CategoryNounTermList => TermLists.First(tl => tl.Kind == TermListKind.CategoryNouns);

        /// <summary>
        /// Returns the term list containing the adjectives.
        /// </summary>
        public TermList AdjectiveTermList => TermLists.First(tl => tl.Kind == TermListKind.Adjectives);

        /// <summary>
        /// Returns the term list containing the verbs.
        /// </summary>
        public TermList VerbTermList => TermLists.First(tl => tl.Kind == TermListKind.Verbs);

        /// <summary>
        /// Returns all terms in all term lists.
        /// </summary>
        public IEnumerable<Term> Terms => TermLists.SelectMany(tl => tl.Terms);

        /// <summary>
        /// Returns all term occurrences in all terms in all term lists.
        /// </summary>
        public IEnumerable<TermOccurrence> TermOccurrences => Terms.SelectMany(te => te.TermOccurrences);

        #endregion

        #region Element managers

        /// <summary>
        /// Gets the collection of ontology elements.
        /// </summary>
        public OntologyElementCollection<OntologyElement> OntologyElements
        {
            get
            {
                // Built anew on each access, with concepts first and then denotations. Term lists
                // and terms are not included.
                OntologyElementCollection<OntologyElement> oeco = new();

                foreach (Concept con in Concepts)
                    oeco.Add(con);

                foreach (Denotation den in Denotations)
                    oeco.Add(den);

                return oeco;
            }
        }

        /// <summary>
        /// Gets a collection of elements.
        /// </summary>
        public override ElementCollection<Element> Elements =>
          new(OntologyElements.Cast<Element>());

        /// <summary>
        /// Gets all identifiers in this dataset.
        /// </summary>
        protected override IEnumerable<string> AllIdentifiers =>
          OntologyElements.Select(oe => oe.Identifier);

        /// <summary>
        /// Gets the aggregated collection of concepts.
        /// </summary>
        public OntologyElementCollection<Concept> Concepts
        {
            get
            {
                // Built anew on every access, in the order categories, atoms, facets, features,
                // associations, links. Lookups that take the first match follow this order.
                OntologyElementCollection<Concept> coco = new();

                foreach (Category cat in Categories)
                    coco.Add(cat);

                foreach (Atom at in Atoms)
                    coco.Add(at);

                foreach (Facet fa in Entities.SelectMany(en => en.OwnedFacets))
                    coco.Add(fa);

                foreach (Feature fe in Categories.SelectMany(cat => cat.OwnedFeatures))
                    coco.Add(fe);

                foreach (Association an in Associations)
                    coco.Add(an);

                foreach (Link li in Links)
                    coco.Add(li);

                return coco;
            }
        }

        /// <summary>
        /// Gets the collection of root categories.
        /// </summary>
        public OntologyElementCollection<Category> RootCategories
        {
            get
            {
                OntologyElementCollection<Category> rco = new();

                foreach (Category cat in Categories.Where(cat => cat.IsRoot))
                {
                    rco.Add(cat);
                }

                return rco;
            }
        }

        /// <summary>
        /// Gets the aggregated collection of entities.
        /// </summary>
        public OntologyElementCollection<Entity> Entities
        {
            get
            {
                // Categories then atoms, built anew on each access.
                OntologyElementCollection<Entity> enco = new();

                foreach (Category cat in Categories)
                    enco.Add(cat);

                foreach (Atom at in Atoms)
                    enco.Add(at);

                return enco;
            }
        }

        #endregion

        #region Element management

        /// <summary>
        /// Removes the specified category, property, association from a dataset.
        /// </summary>
        /// <param name="onpop">The pruning options to apply.</param>
        public void Prune(OntologyPruneOptions onpop)
        {
            // Prune categories.
            if (onpop.PruneCategories)
            {
                // Categories in this set are never candidates for deletion. It holds every
                // category that types an entity, together with all of their supertypes.
                HashSet<Category> hshRegistry = [];

                foreach (Entity en in Entities)
                {
                    Category? caType = en.Type;

                    if (caType != null)
                    {
                        hshRegistry.Add(caType); // Covers types of entities.
                        // Supertypes are registered recursively, so a category used only as an
                        // ancestor of an entity's type is also kept.
                        RegisterCategoriesUpTree(caType.SuperTypes, hshRegistry);
                    }
                }

                // Iteratively go up from categories not registered,
                // and check which have no subtypes yet.
                List<Category> lstCategories = [.. Categories.Except(hshRegistry)];

                while (lstCategories.Count > 0)
                {
                    // Delete categories without subtypes.

                    foreach (Category cat in lstCategories.Where(ca => ca.SubTypes.Count == 0).ToList())
                    {
                        cat.Delete();
                        lstCategories.Remove(cat);
                    }
                }
            }

            // Prune properties.
            if (onpop.PruneProperties)
            {
                // Properties are collected into a list first, so deleting one does not change the
                // sequence being enumerated. Only properties with no instances are deleted.
                foreach (Property prop in Categories.SelectMany(ca => ca.OwnedProperties).ToList())
                {
                    if (prop.Instances.Count == 0)
                        prop.Delete();
                }
            }

            // Prune associations.
            if (onpop.PruneAssociations)
            {
                // Associations are snapshotted for the same reason. Only those with no instances
                // are deleted.
                foreach (Association an in Associations.ToList())
                {
                    if (an.Instances.Count == 0)
                        an.Delete();
                }
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Adds each category and then, depth first, all of its supertypes. Adding to a HashSet
        /// ignores categories that are already registered.
        /// </summary>
        private static void RegisterCategoriesUpTree(IEnumerable<Category> cas, HashSet<Category> hshRegistry)
        {
            foreach (Category cat in cas)
            {
                hshRegistry.Add(cat);
                RegisterCategoriesUpTree(cat.SuperTypes, hshRegistry);
            }
        }

        #endregion

        #region Team

        /// <summary>
        /// Propagates the team in this dataset to all embedded teams.
        /// </summary>
        /// <returns>A collection of messages that reflects modifications to embedded teams.</returns>
        public IReadOnlyList<CopyMessage> PropagateEmbeddedTeam()
        {
            // Every logger call is skipped when Globals.Logger is null. The tagged-message id
            // returned here ties the later entries to this request.
            int? iTaggedMessage = Globals.Logger?.MayLogTaggedMessageRequest(
              TaggedMessageGroups.Dataset.Propagate, nameof(Ontology), nameof(PropagateEmbeddedTeam),
              String.Empty, Session.Identifier, null, null);

            Globals.Logger?.IncreaseNestingLevel();
            List<CopyMessage> lstCopies = [ ];

            // Only the context's team receives the merge. Without an embedded context, the
            // returned list is empty.
            if (EmbeddedContext != null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation(
                  TaggedMessageGroups.Dataset.Propagate, nameof(Ontology), nameof(PropagateEmbeddedTeam),
                  String.Empty, Session.Identifier, () => "Propagating team to context",
                  iTaggedMessage);
                lstCopies.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedContext.EmbeddedTeam, false));
            }

            Globals.Logger?.DecreaseNestingLevel();
            Globals.Logger?.MayLogTaggedMessageSuccess(
              TaggedMessageGroups.Dataset.Propagate, nameof(Ontology), nameof(PropagateEmbeddedTeam),
              String.Empty, Session.Identifier, null, iTaggedMessage);

            return lstCopies;
        }

        #endregion

        #region Context

        /// <summary>
        /// Creates and embeds a context within this dataset, disposing of any existing context in the process. 
        /// The new context is empty.
        /// </summary>
        /// <returns>The newly created and embedded context.</returns>
        public Context CreateEmbeddedContext()
        {
            // The context name is cut to 128 characters. With the 12-character prefix "Context for
            // ", ontology names of up to 116 characters appear in full.
            Context ctx = new(TruncateText($"Context for {Name}", 128), Session.UserName, new EmbeddedDatasetOwnerInfo(this));
            EmbeddedContext = ctx;
            return ctx;
        }


        /// <summary>
        /// Creates and embeds a context within this dataset by reading a local file,
        /// disposing of any existing context in the process.
        /// The new context is generated from the backup.
        /// </summary>
        /// <param name="strFilename">The filename to insert the context from.</param>
        /// <returns>The newly created and embedded context.</returns>
        public Context InsertEmbeddedContext(string strFilename)
        {
            // The file is loaded before the new context is created, so a failed load leaves the
            // current embedded context in place.
            Context ctxSource = new ContextPersister(Session.UserName).LoadContext(strFilename).Dataset;
            Context ctxTarget = CreateEmbeddedContext();

            // The target is created with this ontology as its owner, and the loaded content is
            // merged into it.
            ContextCopier.Merge(ctxSource, ctxTarget);
            return ctxTarget;
        }


        /// <summary>
        /// Deletes the embedded context in this ontology (if any), clearing all tokens of context on all entities.
        /// </summary>
        public void DeleteEmbeddedContext()
        {
            // Clear all tokens of context on entities.
            Entities.ForEach(en => en.LinkedTheme = null);
            Entities.ForEach(en => en.ClearLinkedPositionAdherences());
            Entities.ForEach(en => en.ClearLinkedAgents());

            // Entity links to themes, positions and agents are cleared before the context is
            // dropped. This way no entity keeps a link into a context that is no longer embedded.
            EmbeddedContext = null;
        }

        #endregion

        #region Term management

        internal TermList LoadTermList(int iId, TermListKind tlk)
        {
            TermList tl = new TermList(this, iId, tlk);
            TermLists.Add(tl);

            return tl;
        }

        /// <summary>
        /// Finds a term across all term lists by the specified name, or returns null if no term is found.
        /// The name is the element.
        /// </summary>
        /// <param name="strName">The name of the term to search for, as the parent element.</param>
        /// <returns>The term or null if no such term exists.</returns>
        public Term? FindTerm(string strName)
        {
            // The first match wins when terms in different lists share a name. Lists are searched
            // in collection order, which for a new ontology is atom nouns, category nouns,
            // adjectives, then verbs.
            return Terms.FirstOrDefault(te => te.Name.Equals(strName,
              StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Deletes all terms, clearing out the term list in the process. Requires user interaction.
        /// </summary>
        public void DeleteAllTerms()
        {
            TermLists.ForEach(tl => tl.DeleteAllTerms());
        }

        #endregion

        #region Concept management

        /// <summary>
        /// Finds a concept based on the identifier or name, including searching entities and feature/facets.
        /// </summary>
        /// <param name="strIdentifierOrName">The case-insensitive identifier or name to search for.</param>
        /// <returns>Null if no match or the concept (which includes entities, associations, links, and feature/facets).</returns>
        public Concept? FindConcept(string strIdentifierOrName)
        {
            // Null input returns null instead of reaching the lookups.
            if (strIdentifierOrName == null)
                return null;

            // Entities are tried first, so an entity match wins over a feature, facet, association
            // or link with the same identifier or name. The remaining kinds follow in the order
            // below.
            Concept? co = FindEntity(strIdentifierOrName);

            if (co != null)
                return co;

            // Direct feature search.
            foreach (Category cat in Categories)
            {
                co = cat.FindFeature(strIdentifierOrName, false);
                if (co != null)
                    return co;
            }

            // Direct facets search.
            foreach (Entity en in Entities)
            {
                co = en.FindFacet(strIdentifierOrName, false);
                if (co != null)
                    return co;
            }

            co = FindAssociation(strIdentifierOrName);

            if (co != null)
                return co;

            co = FindLink(strIdentifierOrName);

            if (co != null)
                return co;

            return null;
        }

        /// <summary>
        /// Gets the concepts by kind.
        /// </summary>
        /// <param name="bGetTypes">Add categories or features.</param>
        /// <param name="bGetInstances">Add associations or links.</param>
        /// <param name="bGetNonEntities">Also add remaining concepts.</param>
        /// <returns>A collection of concepts.</returns>
        public OntologyElementCollection<Concept> GetConceptsByKind(bool bGetTypes,
          bool bGetInstances, bool bGetNonEntities)
        {
            OntologyElementCollection<Concept> oeco = new OntologyElementCollection<Concept>();

            // bGetNonEntities only adds to what bGetTypes or bGetInstances select. With both
            // false, the result is empty whatever its value.
            if (bGetTypes)
            {
                oeco.Add(Categories);

                if (bGetNonEntities)
                {
                    oeco.Add(Categories.SelectMany(cat => cat.OwnedProperties));
                    oeco.Add(Categories.SelectMany(cat => cat.OwnedConnections));
                    oeco.Add(Associations);
                }
            }

            if (bGetInstances)
            {
                oeco.Add(Atoms);

                if (bGetNonEntities)
                {
                    oeco.Add(Atoms.SelectMany(at => at.OwnedValues));
                    oeco.Add(Atoms.SelectMany(at => at.OwnedReferences));
                    oeco.Add(Links);
                }
            }

            return oeco;
        }

        #endregion

        #region Entity management

        /// <summary>
        /// Finds an entity based on the identifier or name.
        /// </summary>
        /// <param name="strIdentifierOrName">The case-insensitive identifier to search for.</param>
        /// <returns>Null if no match or the concept.</returns>
        public Entity? FindEntity(string strIdentifierOrName)
        {
            Entity? en = Entities.FirstOrDefault(en => en.Identifier.Equals(
              strIdentifierOrName, StringComparison.OrdinalIgnoreCase));

            if (en == null)
                en = Entities.FirstOrDefault(en => en.Name.Equals(
                  strIdentifierOrName, StringComparison.OrdinalIgnoreCase));

            return en;
        }

        /// <summary>
        /// Gets a selection of entities of a given type. If <paramref name="bDirectOnly"/> is true,
        /// the selection is based on the specific type. Otherwise, the selection is also based on
        /// generalisations.
        /// </summary>
        /// <param name="catType">The type of entity being searched for, or null for all entities.</param>
        /// <param name="bDirectOnly">True if the selection should be confined to direct instances of the type,
        /// false if generalisations should be included.</param>
        /// <returns>The collection of entities.</returns>
        public OntologyElementCollection<Entity> GetEntitiesOfType(Category? catType, bool bDirectOnly)
        {
            // A null type always takes the direct branch, which selects only entities whose Type
            // is null. With a type and bDirectOnly false, ConformsTo decides.
            if (bDirectOnly || catType == null)
            {
                OntologyElementCollection<Entity> enco = new();

                foreach (Entity en in Entities.Where(en => en.Type == catType))
                    enco.Add(en);

                return enco;
            }
            else
            {
                OntologyElementCollection<Entity> enco = new();

                foreach (Entity en in Entities.Where(en => en.ConformsTo(catType)))
                    enco.Add(en);

                return enco;
            }
        }

        /// <summary>
        /// Gets all linked entities by linked theme. The index used
        /// is the linked theme.
        /// </summary>
        /// <returns>The index by theme.</returns>
        public IReadOnlyDictionary<Theme, IReadOnlyList<Entity>> GetEntitiesByLinkedTheme()
        {
            // Entities without a linked theme are left out. Each theme maps to its linked entities
            // in entity order.
            return Entities.Where(en => en.LinkedTheme != null)
                .GroupBy(en => en.LinkedTheme!).ToDictionary(grp => grp.Key, grp =>
                (IReadOnlyList<Entity>)new List<Entity>(grp));
        }


        /// <summary>
        /// Gets all linked entities by linked position. The index used
        /// is the position, and positions are aggregated across entities.
        /// </summary>
        /// <returns>The index by position.</returns>
        public IReadOnlyDictionary<Position, IReadOnlyList<Entity>> GetEntitiesByLinkedPosition()
        {
            // An entity appears once per adherence, so an entity adhering twice to the same
            // position is listed twice under it. Positions without adherent entities are absent.
            return Entities.SelectMany(en => en.LinkedPositionAdherences, (en, ad) => (
              ad.Position, en)).GroupBy(tu => tu.Position, tu => tu.en).ToDictionary(
              grp => grp.Key, grp => (IReadOnlyList<Entity>)new List<Entity>(grp));
        }


        /// <summary>
        /// Gets all linked entities by linked agent. The index used
        /// is the agent.
        /// </summary>
        /// <returns>The index by agent.</returns>
        public IReadOnlyDictionary<Agent, IReadOnlyList<Entity>> GetEntitiesByLinkedAgent()
        {
            // Each key is an agent linked to at least one entity.
            return Entities.SelectMany(en => en.LinkedAgents, (en, ag) => (ag,
              en)).GroupBy(tu => tu.ag, tu => tu.en).ToDictionary(grp => grp.Key,
              grp => (IReadOnlyList<Entity>)new List<Entity>(grp));
        }

        #endregion

        #region Category management

        /// <summary>
        /// Gets a category by name.
        /// </summary>
        /// <param name="strIdentifierOrName">The identifier or name to search for.</param>
        /// <returns>Null if no match or the item.</returns>
        public Category? FindCategory(string strIdentifierOrName)
        {
            // Identifier matches are searched across all categories before any name match. A
            // category whose identifier equals the text therefore wins over another whose name
            // does. Both comparisons ignore case.
            return Categories.FirstOrDefault(cat => cat.Identifier.Equals(strIdentifierOrName,
              StringComparison.OrdinalIgnoreCase)) ?? Categories.FirstOrDefault(cat =>
              cat.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Gets a selection of categories for a particular type.
        /// </summary>
        /// <param name="catType">The type of category to search for. If this is null, all selections are made that
        /// are of the type Category. If it is not null, it refers specifically to the type of types.</param>
        /// <param name="bDirectOnly">True if the selection should be confined to direct instances of the category type,
        /// false if generalisations should be included.</param>
        /// <returns>The collection of entities.</returns>
        public OntologyElementCollection<Category> GetCategoriesOfType(Category? catType, bool bDirectOnly)
        {
            // As for entities, a null type selects only categories whose Type is null.
            if (bDirectOnly || catType == null)
            {
                OntologyElementCollection<Category> enco = new OntologyElementCollection<Category>();

                foreach (Category cat in Categories.Where(cat => cat.Type == catType))
                    enco.Add(cat);

                return enco;
            }
            else
            {
                OntologyElementCollection<Category> enco = new OntologyElementCollection<Category>();

                foreach (Category cat in Categories.Where(cat => cat.ConformsTo(catType)))
                    enco.Add(cat);

                return enco;
            }
        }

        /// <summary>
        /// Adds a new category. 
        /// </summary>
        /// <param name="strIdentifier">The proposed identifier.</param>
        /// <param name="catType">The specified type, or null if unspecified.</param>
        /// <param name="strName">The name to give the category.</param>
        /// <returns>The newly created category.</returns>
        public Category AddNewCategory(string strIdentifier, Category? catType, string strName)
        {
            // No checks for name duplications.
            Category cat = new Category(this, GetNewId(), strIdentifier, catType, strName);
            // The int id comes from GetNewId, while the identifier is the caller's string.
            // Duplicate names are accepted.
            Categories.Add(cat);

            // ItemCreated is raised only by the AddNew methods; the Load methods add silently.
            RaiseItemCreated(cat);
            return cat;
        }

        /// <summary>
        /// Adds a new category, given a specific type. 
        /// </summary>
        /// <param name="catType">The specified type, or null if unspecified.</param>
        /// <param name="strName">The name to give the category.</param>
        /// <returns>The newly created category.</returns>
        public Category AddNewCategory(Category? catType, string strName)
        {
            // No checks for name duplications.
            return AddNewCategory(GetNewIdentifier(), catType, strName);
        }

        /// <summary>
        /// Adds a new category with no specified type. 
        /// </summary>
        /// <param name="strIdentifier">The proposed identifier.</param>
        /// <param name="strName">The name to give the category.</param>
        /// <returns>The newly created category.</returns>
        public Category AddNewCategory(string strIdentifier, string strName)
        {
            // No checks for name duplications.
            return AddNewCategory(strIdentifier, null, strName);
        }

        /// <summary>
        /// Adds a new category, generating an appropriate identifier.
        /// </summary>
        /// <param name="strName">The name to give the category.</param>
        /// <returns>The newly created category.</returns>
        public Category AddNewCategory(string strName)
        {
            return AddNewCategory(GetNewIdentifier(), null, strName);
        }

        internal Category LoadCategory(int iId, string strIdentifier, Category? catType, string strName)
        {
            Category cat = new(this, iId, strIdentifier, catType, strName);
            Categories.Add(cat);
            return cat;
        }

        /// <summary>
        /// Deletes the specified category from the collection based on the supplied identifier.
        /// </summary>
        /// <param name="iId">The identifier of the category to remove.</param>
        public void DeleteCategory(int iId)
        {
            EnsureIdExists(iId, Categories);
            Categories[iId].Delete();
        }

        /// <summary>
        /// Deletes all categories. 
        /// By default, all categories are deleted sorted by 
        /// depth. Use alternate lambda to override. Requires user interaction.
        /// </summary>
        public void DeleteAllCategories()
        {
            // Categories are deleted from a snapshot in descending DependencySortKey order, so
            // deleting does not change the sequence being enumerated.
            Categories.OrderByDescending(cat => cat.DependencySortKey).ToList().ForEach(cat
              => cat.Delete());
        }
        #endregion

        #region Atom management

        /// <summary>
        /// Gets an atom based on identifier or name.
        /// </summary>
        /// <param name="strIdentifierOrName">The identifier or name to search for.</param>
        /// <returns>Null if no match or the item.</returns>
        public Atom? FindAtom(string strIdentifierOrName)
        {
            // Same order as FindCategory: identifier across all atoms first, then name, both
            // ignoring case.
            return Atoms.FirstOrDefault(at => at.Identifier.Equals(strIdentifierOrName,
              StringComparison.OrdinalIgnoreCase)) ?? Atoms.FirstOrDefault(at =>
              at.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Gets a selection of atoms for a particular category.
        /// </summary>
        /// <param name="catType">The type of atom to search for. If this is null, all selections are made, that
        /// are of the type Atom. If it is not null, it refers specifically to the type of entity and hence
        /// category.</param>
        /// <param name="bDirectOnly">True if the selection should be confined to direct instances of the category,
        /// false if generalisations should be included.</param>
        /// <returns>The collection of entities.</returns>
        public OntologyElementCollection<Atom> GetAtomsOfType(Category? catType, bool bDirectOnly)
        {
            // As for entities, a null type selects only atoms whose Type is null.
            if (bDirectOnly || catType == null)
            {
                OntologyElementCollection<Atom> enco = new OntologyElementCollection<Atom>();

                foreach (Atom at in Atoms.Where(at => at.Type == catType))
                    enco.Add(at);

                return enco;
            }
            else
            {
                OntologyElementCollection<Atom> enco = new OntologyElementCollection<Atom>();

                foreach (Atom at in Atoms.Where(at => at.ConformsTo(catType)))
                    enco.Add(at);

                return enco;
            }
        }

        /// <summary>
        /// Adds a new atom with a specified identifier and type. 
        /// </summary>
        /// <param name="strIdentifier">The proposed identifier.</param>
        /// <param name="catType">The category that the atom belongs to, or null if unspecified.</param>
        /// <param name="strName">The name to give the atom.</param>
        /// <returns>The newly created atom.</returns>
        public Atom AddNewAtom(string strIdentifier, Category? catType, string strName)
        {
            // No checks for name duplications.
            Atom at = new Atom(this, GetNewId(), strIdentifier, catType, strName);
            Atoms.Add(at);

            RaiseItemCreated(at);
            return at;
        }

        /// <summary>
        /// Adds a new atom with a specific type. 
        /// The identifier is generated automatically.
        /// </summary>
        /// <param name="catType">The category that the atom belongs to, or null if unspecified.</param>
        /// <param name="strName">The name to give the atom.</param>
        /// <returns>The newly created atom.</returns>
        public Atom AddNewAtom(Category? catType, string strName)
        {
            // No checks for name duplications.
            return AddNewAtom(GetNewIdentifier(), catType, strName);
        }

        /// <summary>
        /// Adds a new atom with an unspecified type. 
        /// </summary>
        /// <param name="strIdentifier">The proposed identifier.</param>
        /// <param name="strName">The name to give the atom.</param>
        /// <returns>The newly created atom.</returns>
        public Atom AddNewAtom(string strIdentifier, string strName)
        {
            // No checks for name duplications.
            return AddNewAtom(strIdentifier, null, strName);
        }

        /// <summary>
        /// Adds a new atom with an unspecified type. The identifier is automatically generated
        /// internally.
        /// </summary>
        /// <param name="strName">The name to give the atom.</param>
        /// <returns>The newly created atom.</returns>
        public Atom AddNewAtom(string strName)
        {
            return AddNewAtom(GetNewIdentifier(), null, strName);
        }

        internal Atom LoadAtom(int iId, string strIdentifier, Category? catType, string strName)
        {
            Atom at = new(this, iId, strIdentifier, catType, strName);
            Atoms.Add(at);
            return at;
        }

        /// <summary>
        /// Deletes the specified atom from the collection based on the supplied identifier.
        /// </summary>
        /// <param name="iId">The identifier of the atom to remove.</param>
        public void DeleteAtom(int iId)
        {
            EnsureIdExists(iId, Atoms);
            Atoms[iId].Delete();
        }

        /// <summary>
        /// Deletes all atoms.
        /// By default, all atoms have no dependencies.
        /// Use alternate lambda to override. Requires user interaction.
        /// </summary>
        public void DeleteAllAtoms()
        {
            // ToList takes a snapshot, so the deletions do not run over the live collection.
            Atoms.ToList().ForEach(at => at.Delete());
        }

        #endregion

        #region Association management

        /// <summary>
        /// Finds an association by case-insensitive identifier or name match or returns null
        /// if no match.
        /// </summary>
        /// <param name="strIdentifierOrName">The case-insensitive identifier or name to match.</param>
        /// <returns>The association or null if not found.</returns>
        public Association? FindAssociation(string strIdentifierOrName)
        {
            // Identifier across all associations first, then name, both ignoring case.
            return Associations.FirstOrDefault(an => an.Identifier.Equals(strIdentifierOrName,
              StringComparison.OrdinalIgnoreCase)) ?? Associations.FirstOrDefault(an =>
              an.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Adds a new association with a known identifier together with the two primary
        /// connections and their category associates.
        /// </summary>
        /// <param name="strIdentifier">The proposed association identifier.</param>
        /// <param name="strPrimaryIdentifier">The identifier of the primary connection.</param>
        /// <param name="catPrimary">The primary category that the primary connection belongs to.</param>
        /// <param name="strPrimaryName">The name of the primary connection.</param>
        /// <param name="strSecondaryIdentifier">The identifier of the secondary connection.</param>
        /// <param name="catSecondary">The secondary category that the primary connection belongs to.</param>
        /// <param name="strSecondaryName">The name of the secondary connection.</param>
        /// <returns>The newly created association.</returns>
        public Association AddNewAssociation(string strIdentifier, string strPrimaryIdentifier,
          Category catPrimary, string strPrimaryName, string strSecondaryIdentifier, Category catSecondary, string strSecondaryName)
        {
            // Each connection is added to its category before the association exists.
            // OwnerAssociation is set on both once the association has been added, so both refer
            // to the same association.
            Connection cnPrimary = new Connection(catPrimary, GetNewId(), strPrimaryIdentifier, strPrimaryName);
            catPrimary.OwnedConnections.Add(cnPrimary);

            Connection cnSecondary = new Connection(catSecondary, GetNewId(), strSecondaryIdentifier, strSecondaryName);
            catSecondary.OwnedConnections.Add(cnSecondary);

            Association an = new Association(cnPrimary, cnSecondary, GetNewId(), strIdentifier);
            Associations.Add(an);
            cnPrimary.OwnerAssociation = an;
            cnSecondary.OwnerAssociation = an;

            RaiseItemCreated(an);
            return an;
        }

        /// <summary>
        /// Adds a new association with an automatic identifier generation for both the primary
        /// connections and their category associates.
        /// </summary>
        /// <param name="catPrimary">The primary category that the primary connection belongs to.</param>
        /// <param name="strPrimaryName">The name of the primary connection.</param>
        /// <param name="catSecondary">The secondary category that the primary connection belongs to.</param>
        /// <param name="strSecondaryName">The name of the secondary connection.</param>
        /// <returns>The newly created association.</returns>
        public Association AddNewAssociation(Category catPrimary, string strPrimaryName,
          Category catSecondary, string strSecondaryName)
        {
            // Three identifiers are requested: one for the association and one for each
            // connection.
            return AddNewAssociation(GetNewIdentifier(), GetNewIdentifier(), catPrimary, strPrimaryName,
              GetNewIdentifier(), catSecondary, strSecondaryName);
        }

        /// <summary>
        /// Loading wires the owner back-references the same way as AddNewAssociation, but it takes
        /// the id from stored data and raises no event.
        /// </summary>
        internal Association LoadAssociation(int iId, string strIdentifier, Connection cnPrimary, Connection cnSecondary)
        {
            Association an = new(cnPrimary, cnSecondary, iId, strIdentifier);
            Associations.Add(an);
            cnPrimary.OwnerAssociation = an;
            cnSecondary.OwnerAssociation = an;
            return an;
        }

        /// <summary>
        /// Deletes the specified association from the collection based on the supplied identifier.
        /// </summary>
        /// <param name="iId">The identifier of the association to remove.</param>
        public void DeleteAssociation(int iId)
        {
            EnsureIdExists(iId, Associations);
            Associations[iId].Delete();
        }

        /// <summary>
        /// Deletes all associations.
        /// By default, all associations are deleted sorted by 
        /// depth. Use alternate lambda to override. Requires user interaction.
        /// </summary>
        public void DeleteAllAssociations()
        {
            Associations.ToList().ForEach(cat => cat.Delete());
        }
        #endregion

        #region Link management

        /// <summary>
        /// Finds a link by case-insensitive identifier match or returns null
        /// if no match.
        /// </summary>
        /// <param name="strIdentifier">The case-insensitive identifier to match.</param>
        /// <returns>The link or null if not found.</returns>
        public Link? FindLink(string strIdentifier)
        {
            // Only identifiers are compared, so a link is never found by name.
            return Links.FirstOrDefault(lk => lk.Identifier.Equals(strIdentifier,
              StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Adds a new link with an explicitly supplied identifier.
        /// </summary>
        /// <param name="strIdentifier">The proposed identifier to give the link.</param>
        /// <param name="anType">The generalised association that this link is an instance of.</param>
        /// <param name="strPrimaryIdentifier">The identifier of the primary reference.</param>
        /// <param name="enPrimary">The entity that the primary reference belongs to.</param>
        /// <param name="strSecondaryIdentifier">The identifier of the secondary reference.</param>
        /// <param name="enSecondary">The entity that the secondary reference belongs to.</param>
        /// <returns>The newly created link.</returns>
        /// <exception cref="SemanticsException">If there is already a link between the primary and secondary entities for that association.</exception>
        public Link AddNewLink(string strIdentifier,
          Association anType, string strPrimaryIdentifier, Entity enPrimary,
          string strSecondaryIdentifier, Entity enSecondary)
        {
            // The duplicate check is directional: a link from A to B and one from B to A for the
            // same association are both allowed. It runs before any reference is created, so a
            // rejected link leaves both entities unchanged.
            if (Links.Any(lk => lk.Type == anType && lk.PrimaryReference.OwnerEntity == enPrimary
              && lk.SecondaryReference.OwnerEntity == enSecondary))
                throw new SemanticsException($"There is already a link between '{enPrimary}' and '{enSecondary}' for association '{anType}'.");

            // Each reference attaches to the connection on its own side of the association and
            // belongs to its entity before the link exists. OwnerLink is set only once the link
            // has been added.
            Reference rfPrimary = new Reference(enPrimary, GetNewId(), strPrimaryIdentifier, anType.PrimaryConnection);
            enPrimary.OwnedReferences.Add(rfPrimary);

            Reference rfSecondary = new Reference(enSecondary, GetNewId(), strSecondaryIdentifier, anType.SecondaryConnection);
            enSecondary.OwnedReferences.Add(rfSecondary);

            Link li = new Link(anType, rfPrimary, rfSecondary, GetNewId(), strIdentifier);
            Links.Add(li);
            rfPrimary.OwnerLink = li;
            rfSecondary.OwnerLink = li;

            RaiseItemCreated(li);
            return li;
        }

        /// <summary>
        /// Adds a new link with automatically generated indentifier.
        /// </summary>
        /// <param name="anType">The generalised association that this link is an instance of.</param>
        /// <param name="enPrimary">The entity that the primary reference belongs to.</param>
        /// <param name="enSecondary">The entity that the secondary reference belongs to.</param>
        /// <returns>The newly created link.</returns>
        /// <exception cref="SemanticsException">If there is already a link between the primary and secondary entities for that association.</exception>
        public Link AddNewLink(Association anType, Entity enPrimary, Entity enSecondary)
        {
            // Three identifiers are requested: one for the link and one for each reference.
            return AddNewLink(GetNewIdentifier(), anType, GetNewIdentifier(), enPrimary, GetNewIdentifier(), enSecondary);
        }

        /// <summary>
        /// Loading wires OwnerLink on both references as AddNewLink does, but without the duplicate
        /// check or an ItemCreated event.
        /// </summary>
        internal Link LoadLink(int iId, string strIdentifier, Association anType, Reference rfPrimary, Reference rfSecondary)
        {
            Link li = new(anType, rfPrimary, rfSecondary, iId, strIdentifier);
            Links.Add(li);
            rfPrimary.OwnerLink = li;
            rfSecondary.OwnerLink = li;
            return li;
        }

        /// <summary>
        /// Deletes the specified link from the collection based on the supplied identifier.
        /// </summary>
        /// <param name="iId">The identifier of the link to remove.</param>
        public void DeleteLink(int iId)
        {
            EnsureIdExists(iId, Links);
            Links[iId].Delete();
        }

        /// <summary>
        /// Deletes all links.
        /// By default, all links are deleted sorted by 
        /// depth. Use alternate lambda to override. Requires user interaction.
        /// </summary>
        public void DeleteAllLinks()
        {
            Links.ToList().ForEach(cat => cat.Delete());
        }
        #endregion

        #region Denotation management

        /// <summary>
        /// Finds a denotation by case-insensitive identifier or textual match 
        /// or returns null if no match.
        /// </summary>
        /// <param name="strIdentifierOrText">The case-insensitive identifier or text to match.</param>
        /// <returns>The association or null if not found.</returns>
        public Denotation? FindDenotation(string strIdentifierOrText)
        {
            // Identifier across all denotations first, then the label text, both ignoring case.
            return Denotations.FirstOrDefault(den => den.Identifier.Equals(strIdentifierOrText,
              StringComparison.OrdinalIgnoreCase)) ?? Denotations.FirstOrDefault(den =>
              den.Content.Equals(strIdentifierOrText, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Gets all denotations that targets a given ontology element.
        /// </summary>
        /// <param name="conTarget">The target ontology element.</param>
        /// <returns>The collection of denotations or an empty collection if no such denotations.</returns>
        public OntologyElementCollection<Denotation> GetDenotationsOf(Concept conTarget)
        {
            // The target is validated against this ontology's elements before denotations are
            // matched to it by reference.
            Validation.ValidatePropertyItem(nameof(conTarget), conTarget, false, OntologyElements);

            return new OntologyElementCollection<Denotation>(
              Denotations.Where(den => den.Target == conTarget));
        }

        /// <summary>
        /// Adds a new denotation with an explicitly supplied identifier.
        /// </summary>
        /// <param name="strIdentifier">The proposed identifier to give the denotation.</param>
        /// <param name="tr">The text range of the denotation.</param>
        /// <param name="conTarget">The ontology element that is denoted by the label.</param>
        /// <returns>The newly created denotation which is also inserted in the collection.</returns>
        public Denotation AddNewDenotation(string strIdentifier, TextRange tr,
          Concept conTarget)
        {
            Denotation den = new(this, GetNewId(), strIdentifier, tr, conTarget);
            Denotations.Add(den);
            // Adding any denotation puts the text into read-only mode. Both AddNewDenotation forms
            // and LoadDenotation do this.
            MakeTextContextReadOnly();
            RaiseItemCreated(den);
            return den;
        }

        /// <summary>
        /// Adds a new denotation based on the text range.
        /// </summary>
        /// <param name="tr">The text range of the denotation.</param>
        /// <param name="conTarget">The ontology element that is denoted by the label.</param>
        /// <returns>The newly created denotation which is also inserted in the collection.</returns>
        public Denotation AddNewDenotation(TextRange tr, Concept conTarget)
        {
            return AddNewDenotation(GetNewIdentifier(), tr, conTarget);
        }

        /// <summary>
        /// Adds a new denotation with an explicitly supplied identifier using a given
        /// string as the denoting label.
        /// </summary>
        /// <param name="strIdentifier">The proposed identifier to give the denotation.</param>
        /// <param name="strContent">The denoting label text (must be unique).</param>
        /// <param name="conTarget">The ontology element that is denoted by the label.</param>
        /// <returns>The newly created denotation which is also inserted in the collection.</returns>
        public Denotation AddNewDenotation(string strIdentifier, string strContent,
          Concept conTarget)
        {
            Denotation den = new(this, GetNewId(), strIdentifier, strContent, conTarget);
            Denotations.Add(den);
            MakeTextContextReadOnly();

            RaiseItemCreated(den);
            return den;
        }

        /// <summary>
        /// Adds a new denotation using a given string as the denoting label.
        /// </summary>
        /// <param name="strContent">The denoting label text (must be unique).</param>
        /// <param name="conTarget">The ontology element that is denoted by the label.</param>
        /// <returns>The newly created denotation which is also inserted in the collection.</returns>
        public Denotation AddNewDenotation(string strContent, Concept conTarget)
        {
            return AddNewDenotation(GetNewIdentifier(), strContent, conTarget);
        }

        internal Denotation LoadDenotation(int iId, string strIdentifier, TextRange tr, Concept conTarget)
        {
            Denotation den = new(this, iId, strIdentifier, tr, conTarget);
            Denotations.Add(den);
            // A loaded ontology with at least one denotation therefore opens with read-only text.
            // No ItemCreated event is raised while loading.
            MakeTextContextReadOnly();
            return den;
        }

        /// <summary>
        /// Deletes the specified denotation from the collection based on the supplied identifier.
        /// </summary>
        /// <param name="iId">The identifier of the denotation to remove.</param>
        public void DeleteDenotation(int iId)
        {
            EnsureIdExists(iId, Denotations);
            Denotations[iId].Delete();
        }

        /// <summary>
        /// Deletes all denotations.
        /// By default, all denotations are deleted sorted by 
        /// depth. Use alternate lambda to override. Requires user interaction.
        /// </summary>
        public void DeleteAllDenotations()
        {
            Denotations.ToList().ForEach(den => den.Delete());
        }
        #endregion

        #region Functions

        /// <summary>
        /// Gets a concept reference for the specified concept using abstraction rules.
        /// The element in the reference will either be the queried concept or one of its supertypes.
        /// If no such concept exists, a null reference is returned instead.
        /// </summary>
        /// <param name="conTarget">The concept to consider.</param>
        /// <param name="bUseAbstraction">If true, use abstraction to find a match.</param>
        /// <returns>The reference or a null reference if no reference found.</returns>
        public ConceptReference GetConceptReferenceFor(Concept? conTarget, bool bUseAbstraction)
        {
            // A null target yields a null reference rather than an exception. The recursive calls
            // below rely on this for categories and atoms without a type.
            if (conTarget == null)
                return ConceptReference.CreateNull();

            // Direct instance of a concept.
            Concept? conMatch = Concepts.FirstOrDefault(con => con.Identifier == conTarget.Identifier);

            // Matching uses exact, case-sensitive identifier equality against every concept of
            // this ontology, so the target may come from another ontology. The Find methods in
            // this class ignore case instead. Concepts is rebuilt on every call, including each
            // recursive step below.
            if (conMatch != null)
                return ConceptReference.Create(conMatch);

            // Abstraction route.
            if (!bUseAbstraction)
                return ConceptReference.CreateNull();

            // Values, references, properties and connections are resolved through their owner, and
            // the step to the member is appended after the owner's path. Example: a value of atom
            // Rex of type Dog, with Dog present here but not Rex, gives [InstanceOf, ValueOf].
            if (conTarget is Value va)
            {
                ConceptReference conrEn = GetConceptReferenceFor(va.OwnerEntity, true);

                if (!conrEn.IsNull)
                {
                    conrEn.AddToAbstractionPath(AbstractionOperation.ValueOf);
                    conrEn.Type = OntologyElementKind.Value;
                }

                return conrEn;
            }
            else if (conTarget is Reference rf)
            {
                ConceptReference conrEn = GetConceptReferenceFor(rf.OwnerEntity, true);

                if (!conrEn.IsNull)
                {
                    conrEn.AddToAbstractionPath(AbstractionOperation.ReferenceOf);
                    conrEn.Type = OntologyElementKind.Reference;
                }

                return conrEn;
            }
            else if (conTarget is Property prop)
            {
                ConceptReference conrPr = GetConceptReferenceFor(prop.OwnerCategory, true);

                if (!conrPr.IsNull)
                {
                    conrPr.AddToAbstractionPath(AbstractionOperation.PropertyOf);
                    conrPr.Type = OntologyElementKind.Property;
                }

                return conrPr;
            }
            else if (conTarget is Connection cn)
            {
                ConceptReference conrCt = GetConceptReferenceFor(cn.OwnerCategory, true);

                if (!conrCt.IsNull)
                {
                    conrCt.AddToAbstractionPath(AbstractionOperation.ConnectionOf);
                    conrCt.Type = OntologyElementKind.Connection;
                }

                return conrCt;
            }
            else if (conTarget is Category cat)
            {
                // A category's own type is tried before its supertypes. When the type resolves,
                // the result is InstanceOf and the supertypes are not examined.
                ConceptReference conr = GetConceptReferenceFor(cat.Type, true);

                if (!conr.IsNull)
                {
                    conr.AddToAbstractionPath(AbstractionOperation.InstanceOf);
                    conr.Type = OntologyElementKind.Category;
                    return conr;
                }

                // Supertypes are tried in their stored order and the first one that resolves wins.
                // A category with no resolvable type and no resolvable supertype gives a null
                // reference.
                conr = cat.SuperTypes.Select(caSuper => GetConceptReferenceFor(caSuper,
                  true)).FirstOrDefault(conr => !conr.IsNull) ?? ConceptReference.CreateNull();

                if (!conr.IsNull)
                {
                    // DescendantFrom is added only when the path does not already end with it, so
                    // climbing several supertype levels records a single step. Example: untyped
                    // categories Puppy → Dog → Animal, with only Animal present here. Dog yields
                    // [DescendantFrom], and Puppy keeps that same path instead of gaining a second
                    // entry.
                    if (conr.AbstractionPath.Count == 0)
                        conr.AddToAbstractionPath(AbstractionOperation.DescendantFrom);
                    else if (conr.AbstractionPath[^1] != AbstractionOperation.DescendantFrom)
                        conr.AddToAbstractionPath(AbstractionOperation.DescendantFrom);

                    conr.Type = OntologyElementKind.Category;
                }

                return conr;
            }
            else if (conTarget is Atom at)
            {
                ConceptReference conr = GetConceptReferenceFor(at.Type, true);

                if (!conr.IsNull)
                {
                    // The reference built for the atom's type may begin with DescendantFrom when
                    // that type was matched only through a supertype. That leading step is dropped
                    // so that the atom reads as a direct instance of the matched category.
                    // Example: atom Rex of type Dog, where only Dog's supertype Animal exists
                    // here. Dog yields [DescendantFrom], which becomes [InstanceOf] for Rex.
                    if (conr.AbstractionPath.Count > 0 && conr.AbstractionPath[0] == AbstractionOperation.DescendantFrom)
                        conr.RemoveFirstFromAbstractionPath();

                    conr.AddToAbstractionPath(AbstractionOperation.InstanceOf);
                    conr.Type = OntologyElementKind.Atom;
                }

                return conr;
            }
            else if (conTarget is Link li)
            {
                // The primary owner entity is tried first, and the secondary only when the primary
                // does not resolve. Either way, a single LinkInvolving step is appended.
                ConceptReference conr = GetConceptReferenceFor(li.PrimaryReference.OwnerEntity, true);

                if (conr.IsNull)
                    conr = GetConceptReferenceFor(li.SecondaryReference.OwnerEntity, true);

                if (!conr.IsNull)
                {
                    conr.AddToAbstractionPath(AbstractionOperation.LinkInvolving);
                    conr.Type = OntologyElementKind.Link;
                    return conr;
                }

                return ConceptReference.CreateNull();
            }
            else if (conTarget is Association an)
            {
                // The primary connection's category is tried first, and the secondary only when
                // the primary does not resolve. Either way, a single AssociationInvolving step is
                // appended.
                ConceptReference conr = GetConceptReferenceFor(an.PrimaryConnection.OwnerCategory, true);

                if (conr.IsNull)
                    conr = GetConceptReferenceFor(an.SecondaryConnection.OwnerCategory, true);

                if (!conr.IsNull)
                {
                    conr.AddToAbstractionPath(AbstractionOperation.AssociationInvolving);
                    conr.Type = OntologyElementKind.Association;
                    return conr;
                }

                return ConceptReference.CreateNull();
            }

            // Any concept kind not handled above ends here when its identifier was not found
            // directly.
            throw new ArgumentOutOfRangeException(nameof(conTarget));
        }

        /// <summary>
        /// Creates the text lexical statistics for this document.
        /// </summary>
        /// <returns>The text statistics.</returns>
        public TextStatistics CreateTextStatistics() => new TextStatistics(TextContent, IgnoreTextTokens);


        /// <summary>
        /// For a kind of ontology element, returns the suggested kinds of term lists.
        /// </summary>
        /// <param name="oek">The kind of ontology element being considered.</param>
        /// <returns>A collection of zero or more term list kinds.</returns>
        /// <exception cref="InvalidOperationException">If the kind of ontology element is not recognised.</exception>
        public static IEnumerable<TermListKind> GetSuggestedTermKinds(OntologyElementKind oek)
        {
            // This mapping is kept as the inverse of GetSuggestedOntologyElementKinds: each
            // pairing listed here appears there the other way round. A change to one needs the
            // matching change in the other. Kinds not listed throw.
            return oek switch
            {
                OntologyElementKind.Category => [TermListKind.CategoryNouns],
                OntologyElementKind.Property => [TermListKind.CategoryNouns, TermListKind.Adjectives],
                OntologyElementKind.Connection => [TermListKind.CategoryNouns, TermListKind.Verbs],
                OntologyElementKind.Association => [TermListKind.CategoryNouns, TermListKind.Verbs],
                OntologyElementKind.Atom => [TermListKind.AtomNouns],
                OntologyElementKind.Value => [TermListKind.Adjectives],
                OntologyElementKind.Reference => [TermListKind.AtomNouns, TermListKind.Verbs],
                OntologyElementKind.Link => [TermListKind.AtomNouns, TermListKind.Verbs],
                _ => throw new InvalidOperationException($"Unknown ontology element kind: {oek}"),
            };
        }

        /// <summary>
        /// For a kind of term list, returns the suggested kinds of ontology elements.
        /// </summary>
        /// <param name="telk">The kind of term list being considered.</param>
        /// <returns>A collection of zero or more ontology element kinds.</returns>
        /// <exception cref="InvalidOperationException">If the kind of term list is not recognised.</exception>
        public static IEnumerable<OntologyElementKind> GetSuggestedOntologyElementKinds(TermListKind telk)
        {
            // This is the inverse of GetSuggestedTermKinds, and both must change together. Term
            // list kinds not listed throw.
            return telk switch
            {
                TermListKind.CategoryNouns => [OntologyElementKind.Category,
          OntologyElementKind.Property, OntologyElementKind.Connection, OntologyElementKind.Association],
                TermListKind.AtomNouns => [OntologyElementKind.Atom, OntologyElementKind.Reference,
          OntologyElementKind.Link],
                TermListKind.Adjectives => [OntologyElementKind.Property, OntologyElementKind.Value],
                TermListKind.Verbs => [OntologyElementKind.Connection, OntologyElementKind.Association,
          OntologyElementKind.Reference, OntologyElementKind.Link],
                _ => throw new InvalidOperationException($"Unknown term list kind: {telk}"),
            };
        }

        #endregion

        #region Internal management

        internal void SetNewGuid(Guid guidNew) => ChangeGuid(guidNew);

        /// <summary>
        /// Returns true if there are denotations and term ocurrences.
        /// </summary>
        /// <returns>True if there is at least one denotation or term occurrence.</returns>
        internal bool AreThereTextRanges() =>
          Denotations.Any() || TermOccurrences.Any();

        /// <summary>
        /// Confines editing to read only mode for text.
        /// </summary>
        internal void MakeTextContextReadOnly()
        {
            if (!TextContent.IsTextReadOnly)
            {
                // Read-only mode is reached by replacing the text content with a copy built with
                // the read-only flag, not by changing the existing object. The event fires only on
                // an actual change.
                TextContent = new TextContent(TextContent, true, true);
                TextReadOnlyChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Allows text editing to raw mode for text.
        /// </summary>
        internal void MakeTextContextReadWrite()
        {
            if (TextContent.IsTextReadOnly)
            {
                // Read-write mode is reached the same way, by replacing the object, and the event
                // fires only on an actual change.
                TextContent = new TextContent(TextContent, false, true);
                TextReadOnlyChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Helper functions

        private void InitialiseTermLists()
        {
            TermList tlAtomNouns = new(this, GetNewId(), TermListKind.AtomNouns);
            TermLists.Add(tlAtomNouns);

            TermList tlCategoryNouns = new(this, GetNewId(), TermListKind.CategoryNouns);
            TermLists.Add(tlCategoryNouns);

            TermList tlAdjectives = new(this, GetNewId(), TermListKind.Adjectives);
            TermLists.Add(tlAdjectives);

            TermList tlVerbs = new(this, GetNewId(), TermListKind.Verbs);
            TermLists.Add(tlVerbs);
        }

        #endregion

        #region Interface implementations

        TextContent IContainsText.TextContent => this.TextContent;

        /// <summary>
        /// Each entry pairs a range getter with a setter that moves the range by iAdd. This lets
        /// term occurrences and denotations be shifted together.
        /// </summary>
        IReadOnlyList<StoredTextRangeInfoAbstract> IContainsText.GetOwnerStoredTextRangeInfos() => [
          new StoredTextRangeInfo<TermOccurrence>(this.TermOccurrences,
            toc => toc.TextRange, (toc, iAdd) => toc.TextRange = toc.TextRange.Shift(iAdd)),
          new StoredTextRangeInfo<Denotation>(this.Denotations,
            den => den.Range, (den, iAdd) => den.Range = den.Range.Shift(iAdd))
        ];

        DatasetKind IDatasetProvider.ProviderDatasetKind => DatasetKind.Ontology;

        Guid IDatasetProvider.ProviderDatasetGuid => Guid;

        string IDatasetProvider.ProviderDatasetName => Name;

        string? IDatasetProvider.ProviderElementKind => null;

        int? IDatasetProvider.ProviderElementId => null;

        string? IDatasetProvider.ProviderElementName => null;

        /// <summary>
        /// This ontology provides its team and context through other interfaces, so asking for a
        /// single dataset throws. ProviderDatasetGuid and ProviderDatasetName still identify the
        /// ontology.
        /// </summary>
        Dataset IDatasetProvider.ProvidedDataset => throw new InvalidOperationException(
          "This provider provides multiple types of datasets. Please use a type-specific property.");

        Team ITeamProvider.ProvidedTeam => EmbeddedTeam;

        Context? IContextProvider.ProvidedContext => EmbeddedContext;

        #endregion

        #region Embedded context management

        /// <summary>
        /// Runs before an item is deleted from the embedded context and drops entity links to it,
        /// so that no entity is left pointing at a removed theme, position or agent. Other item
        /// kinds are ignored.
        /// </summary>
        private void EmbeddedContext_ItemDeleting(object? sender, CancelItemEventArgs e)
        {
            switch (e.Item)
            {
                case Theme thm:
                    this.Entities.Where(en => en.LinkedTheme == thm).ForEach(en => en.LinkedTheme = null);
                    break;
                case Position pos:
                    // Only the adherences to the deleted position are removed. An entity's other
                    // adherences stay.
                    this.Entities.Where(en => en.LinkedPositionAdherences.Any(ad => ad.Position == pos)).ForEach(prop => prop.RemoveLinkedPositionAdherence(pos));
                    break;
                case Agent ag:
                    this.Entities.Where(en => en.LinkedAgents.Contains(ag)).ForEach(en => en.RemoveLinkedAgent(ag));
                    break;
            }
        }

        private void EmbeddedContext_ItemsMerging(object? sender, CancelItemMergeEventArgs e)
        {

        }

        #endregion
    }
}
