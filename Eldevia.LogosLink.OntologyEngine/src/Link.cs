/*
 * Represents one instance of an association: a pair of distinct references, with the ontology
 * taken from the primary reference. The constructor registers the link in its association's
 * Instances. DeleteImpl removes the link's denotations, both references, the Instances entry and
 * the ontology's Links entry. Text matching and the sort key are derived from the two references.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine
{
    public class Link : Concept
    {
        private Association m_anType;
        private Reference m_rfPrimary;
        private Reference m_rfSecondary;

        internal Link(Association anType, Reference rfPrimary, Reference rfSecondary, int iId, string strIdentifier) : base(rfPrimary.Owner, iId, strIdentifier)
        {
            Type = anType;
            // PrimaryReference is set while SecondaryReference is still null, so the real
            // distinctness check happens when the secondary is assigned next.
            PrimaryReference = rfPrimary;
            SecondaryReference = rfSecondary;

            Type.Instances.Add(this);
        }

        public override OntologyElementKind ElementKind => OntologyElementKind.Link;

        public override string TypePrefix => "LK";

        public override string SimpleText => PrimaryReference.SimpleText;

        /// <summary>
        /// Takes the greater of the two references' keys, so the link sorts after both of them.
        /// </summary>
        public override string DependencySortKey => new Reference[] { PrimaryReference, SecondaryReference }.Max(rf => rf.DependencySortKey) + "/" + Key;

        public Association Type
        {
            get => m_anType;
            private set
            {
                Validation.ValidatePropertyItem("Type", value, true, Owner.Associations);
                m_anType = value;
            }
        }
        public Reference PrimaryReference
        {
            get => m_rfPrimary;
            private set
            {
                if (value == SecondaryReference) throw new DataValidationException("The primary and secondary references must be different.");

                m_rfPrimary = value;
            }
        }
        public Reference SecondaryReference
        {
            get => m_rfSecondary;
            private set
            {
                if (value == PrimaryReference) throw new DataValidationException("The primary and secondary references must be different.");

                m_rfSecondary = value;
            }
        }
        public IEnumerable<Reference> References
        {
            get
            {
                yield return PrimaryReference;
                yield return SecondaryReference;
            }
        }
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            // Passes bIncludeRelatedItems true on to both references, unlike the other overrides
            // here, which search related items with it false.
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || (bIncludeRelatedItems && PrimaryReference.MatchesText(strText, bIncludeAllProperties, true)) ||
                   (bIncludeRelatedItems && SecondaryReference.MatchesText(strText, bIncludeAllProperties, true));
        }

        protected override void DeleteImpl()
        {
            // Denotations of the link go first; then both references are removed before the link
            // leaves its association and the ontology.
            Owner.GetDenotationsOf(this).ForEach(den => den.Delete());

            PrimaryReference.DeleteInternal();
            SecondaryReference.DeleteInternal();

            Type.Instances.Remove(this);
            Owner.Links.Remove(this);
        }
    }
}
