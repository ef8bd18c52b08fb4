/*
 * Base for concepts that carry a name unique in the ontology, two existence qualifiers, owned
 * values and references, and links to themes, positions and agents of the ontology's embedded
 * context. Derived classes supply AllValues and AllReferences, which the inherited lookups,
 * AllFacets and AllLinks read, while the owned collections hold only what this entity created or
 * loaded. Facets and links are computed on each read from values and references. Linking to the
 * embedded context requires one to exist; the lists keep at most one adherence per position and
 * one entry per agent.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using System.Diagnostics.CodeAnalysis;

namespace Eldevia.LogosLink.OntologyEngine
{
    public abstract class Entity : Concept
    {
        private string m_strName;
        private string m_strExistenceTemporalQualifier;
        private string m_strExistenceSubjectiveQualifier;
        private Theme? m_thLinked;
        private Category? m_catType;

        public OntologyElementCollection<Value> OwnedValues { get; } = [];
        public OntologyElementCollection<Reference> OwnedReferences { get; } = [];

        public abstract OntologyElementCollection<Value> AllValues { get; }
        public abstract OntologyElementCollection<Reference> AllReferences { get; }

        private readonly List<Adherence> m_adsLinked = [];
        private readonly List<Agent> m_agsLinked = [];

        private protected Entity(Ontology onOwner, int iId, string strIdentifier, Category? catType, string strName) : base(onOwner, iId, strIdentifier)
        {
            // Type is validated and assigned before Name, and the entity joins the category's
            // DirectInstances only after Name passes, so a rejected name leaves the category
            // untouched.
            Type = catType;

            Name = strName;
            Type?.DirectInstances.Add(this);
            ExistenceTemporalQualifier = string.Empty;
            ExistenceSubjectiveQualifier = string.Empty;
        }

        public string Name
        {
            get => m_strName;
            set
            {
                // Names run from 1 to 128 characters and must differ from every other entity's
                // name; this entity is excluded so reassigning its current name passes.
                PropertyValidator.ValidatePropertyStringUnique("Name", value, 1, 128, Owner.Entities.Where(en => en != this).Select(en => en.Name));
                m_strName = value;
            }
        }

        public override string SimpleText => Name;
        public string ExistenceTemporalQualifier
        {
            get => m_strExistenceTemporalQualifier;
            set
            {
                PropertyValidator.ValidatePropertyString("ExistenceTemporalQualifier", value, 0, 128);
                m_strExistenceTemporalQualifier = value;
            }
        }

        public string ExistenceSubjectiveQualifier
        {
            get => m_strExistenceSubjectiveQualifier;
            set
            {
                PropertyValidator.ValidatePropertyString("ExistenceSubjectiveQualifier", value, 0, 128);
                m_strExistenceSubjectiveQualifier = value;
            }
        }

        public Theme? LinkedTheme
        {
            get => m_thLinked;
            set
            {
                // Fails when the ontology has no embedded context, before the theme is checked
                // against that context's themes.
                PropertyValidator.ValidatePropertyObject("EmbeddedContext", Owner.EmbeddedContext, false);
                Validation.ValidatePropertyItem("LinkedTheme", value, true, Owner.EmbeddedContext.Themes);
                m_thLinked = value;
            }
        }

        public IReadOnlyList<Adherence> LinkedPositionAdherences => m_adsLinked;
        public IReadOnlyList<Agent> LinkedAgents => m_agsLinked;

        public Category? Type
        {
            get => m_catType;
            // Private, and called only from the constructor, so the type is fixed once the entity
            // exists.
            private set
            {
                Validation.ValidatePropertyItem("Type", value, true, Owner.Categories);
                m_catType = value;
            }
        }

        public OntologyElementCollection<Facet> OwnedFacets
        {
            get
            {
                // A new collection is built on every read, values first and then references, so
                // changing it does not change the entity.
                OntologyElementCollection<Facet> fas = [.. OwnedValues, .. OwnedReferences];

                return fas;
            }
        }
        public IEnumerable<Facet> AllFacets => [.. AllValues, .. AllReferences];
        public OntologyElementCollection<Link> OwnedLinks
        {
            get
            {
                // Distinct keeps one entry per link even when both of a link's references are
                // owned by this entity.
                OntologyElementCollection<Link> lks = [.. OwnedReferences.Select(rf => rf.OwnerLink).Distinct()];

                return lks;
            }
        }
        public OntologyElementCollection<Link> AllLinks
        {
            get
            {
                OntologyElementCollection<Link> lks = [.. AllReferences.Select(rf => rf.OwnerLink).Distinct()];

                return lks;
            }
        }

        public bool ConformsTo(Category catTarget)
        {
            EnsureIsNotDeleted();

            // An exact match succeeds, including null against an untyped entity; otherwise the
            // entity conforms only when its type descends from the target.
            if (catTarget == Type) return true;

            return Type is not null && Type.IsDescendantOf(catTarget);
        }

        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            // Type and facets are searched with bIncludeRelatedItems false, so the search goes
            // only one level deep.
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
                   Name.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
                   (bIncludeRelatedItems && Type?.MatchesText(strText, bIncludeAllProperties, false) == true) ||
                   (bIncludeRelatedItems && OwnedFacets.Any(fa => fa.MatchesText(strText, bIncludeAllProperties, false)));
        }

        public void AddLinkedPositionAdherence(Position po, AdherenceDegree add)
        {
            PropertyValidator.ValidatePropertyObject("EmbeddedContext", Owner.EmbeddedContext, false);
            Validation.ValidatePropertyItem("po", po, false, Owner.EmbeddedContext.Positions);

            // A second adherence for the same position is ignored; the existing degree is not
            // replaced.
            if (m_adsLinked.Any(ad => ad.Position == po)) return;

            m_adsLinked.Add(new Adherence(po, add));
        }
        public void RemoveLinkedPositionAdherence(Adherence ad)
        {
            if (!m_adsLinked.Contains(ad)) return;

            m_adsLinked.Remove(ad);
        }
        public void RemoveLinkedPositionAdherence(Position po)
        {
            // The add method keeps at most one adherence per position, so removing the first match
            // removes it completely.
            Adherence? ad = m_adsLinked.FirstOrDefault(ad => ad.Position == po);

            if (ad is null) return;

            m_adsLinked.Remove(ad);
        }
        public void ClearLinkedPositionAdherences() => m_adsLinked.Clear();

        public void AddLinkedAgent(Agent ag)
        {
            PropertyValidator.ValidatePropertyObject("EmbeddedContext", Owner.EmbeddedContext, false);
            Validation.ValidatePropertyItem("ag", ag, false, Owner.EmbeddedContext.Agents);

            // Adding an agent that is already linked does nothing.
            if (m_agsLinked.Contains(ag)) return;

            m_agsLinked.Add(ag);
        }
        public void RemoveLinkedAgent(Agent ag)
        {
            if (!m_agsLinked.Contains(ag)) return;

            m_agsLinked.Remove(ag);
        }
        public void ClearLinkedAgents() => m_agsLinked.Clear();

        /// <summary>
        /// Identifiers are compared ignoring case; the inherited search reads AllFacets, built from
        /// the derived classes' full lists.
        /// </summary>
        public Facet? FindFacet(string strIdentifier, bool bIncludeInherited) => (!bIncludeInherited ? OwnedFacets : AllFacets).FirstOrDefault(fa => fa.Identifier.Equals(strIdentifier, StringComparison.OrdinalIgnoreCase));

        public Value? FindValue(string strIdentifier, bool bIncludeInherited) => (bIncludeInherited ? AllValues : OwnedValues).FirstOrDefault(va => va.Identifier.Equals(strIdentifier, StringComparison.OrdinalIgnoreCase));
        /// <summary>
        /// Draws a fresh identifier from the ontology; pyType may be null.
        /// </summary>
        public Value AddNewValue([AllowNull] Property pyType, string strContent) => AddNewValue(Owner.GetNewIdentifier(), pyType, strContent);
        public Value AddNewValue(string strIdentifier, [AllowNull] Property pyType, string strContent)
        {
            EnsureIsNotDeleted();

            // The id always comes from the ontology, even when the caller gives the identifier.
            Value va = new Value(this, Owner.GetNewId(), strIdentifier, pyType, strContent);
            OwnedValues.Add(va);

            return va;
        }
        internal Value LoadValue(int iId, string strIdentifier, [AllowNull] Property pyType, string strContent)
        {
            // Loading path: the stored id is used as given and no deletion check is made.
            Value va = new Value(this, iId, strIdentifier, pyType, strContent);
            OwnedValues.Add(va);

            return va;
        }
        public void DeleteValue(int iId)
        {
            // Throws if iId is not among this entity's own values, so inherited values cannot be
            // deleted here.
            Dataset.EnsureIdExists(iId, OwnedValues);
            OwnedValues[iId].Delete();
        }
        public void DeleteAllValues()
        {
            EnsureIsNotDeleted();

            // The values are copied to a list first so the loop does not enumerate OwnedValues
            // while deletions run.
            OwnedValues.ToList().ForEach(va => va.Delete());
        }

        public Reference? FindReference(string strIdentifier, bool bIncludeInherited) => (bIncludeInherited ? AllReferences : OwnedReferences).FirstOrDefault(rf => rf.Identifier.Equals(strIdentifier, StringComparison.OrdinalIgnoreCase));
        internal Reference LoadReference(int iId, string strIdentifier, [AllowNull] Connection cnType)
        {
            Reference rf = new Reference(this, iId, strIdentifier, cnType);
            OwnedReferences.Add(rf);

            return rf;
        }

        public void DeleteAllLinks()
        {
            EnsureIsNotDeleted();

            // Links are gathered, made distinct and copied to a list before any is deleted, since
            // deleting a link acts on both of its references.
            OwnedReferences
                .Select(rf => rf.OwnerLink)
                .Distinct()
                .ToList()
                .ForEach(lk => lk.Delete());
        }
    }
}
