/*
 * Base for concepts attached to an entity; a facet's name comes from the feature that the derived
 * class returns as AbstractType. The owner entity must be typed and belong to the ontology, and
 * the ontology is taken from that entity. Both predication qualifiers start empty and accept up to
 * 128 characters.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine
{
    public abstract class Facet : Concept
    {
        private string m_strPredicationTemporalQualifier;
        private string m_strPredicationSubjectiveQualifier;
        private Entity m_enOwner;

        private protected Facet(Entity enOwner, int iId, string strIdentifier) : base(enOwner.Owner, iId, strIdentifier)
        {
            // The check runs before anything is assigned, so an untyped owner leaves no partly
            // built facet state.
            if (enOwner.Type is null) throw new SemanticsException("A facet cannot be added to entity " + enOwner.Key + " as it is untyped.");

            OwnerEntity = enOwner;
            PredicationTemporalQualifier = string.Empty;
            PredicationSubjectiveQualifier = string.Empty;
        }

        public string Name => AbstractType.Name;
        /// <summary>
        /// Joins entity and feature names, for example an entity "Rome" with a feature "Population"
        /// gives "Rome.Population".
        /// </summary>
        public string FullName => OwnerEntity.Name + "." + Name;

        /// <summary>
        /// Sorts after its owner entity.
        /// </summary>
        public override string DependencySortKey => OwnerEntity.DependencySortKey + "/" + Key;
        public string PredicationTemporalQualifier
        {
            get => m_strPredicationTemporalQualifier;
            set
            {
                PropertyValidator.ValidatePropertyString("PredicationTemporalQualifier", value, 0, 128);
                m_strPredicationTemporalQualifier = value;
            }
        }

        public string PredicationSubjectiveQualifier
        {
            get => m_strPredicationSubjectiveQualifier;
            set
            {
                PropertyValidator.ValidatePropertyString("PredicationSubjectiveQualifier", value, 0, 128);
                m_strPredicationSubjectiveQualifier = value;
            }
        }

        public Entity OwnerEntity
        {
            get => m_enOwner;
            // Set only in the constructor, so a facet never moves to another entity.
            private set
            {
                Validation.ValidatePropertyItem("OwnerEntity", value, false, Owner.Entities);
                m_enOwner = value;
            }
        }

        public abstract Feature AbstractType { get; }
    }
}
