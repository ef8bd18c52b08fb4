/*
 * Holds the references one object has for one semi-association, optionally qualified by phase and
 * perspective objects. The semi-association supplies the cardinality checked by IsValid and
 * SingleReference. The text forms and digest combine owner, type, qualifiers and the references.
 * Loading goes through LoadReference, which creates each reference in loading state, adds it, then
 * clears the flag.
 */
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
    public class ReferenceSet : FacetSet
    {
        /// <summary>
        /// The semi-association that types this set; it fixes the opposite class and the
        /// cardinality bounds.
        /// </summary>
        protected SemiAssociation m_sasoType;
        protected ReferenceCollection m_rfs;

        #region Creation and Loading

        internal static ReferenceSet Create(Object obOwner, int iId, SemiAssociation sasoType, Object obPhaseQualifier, Object obPerspectiveQualifier)
        {
            return new ReferenceSet(obOwner, iId, sasoType, obPhaseQualifier, obPerspectiveQualifier);
        }

        /// <summary>
        /// Marks the set as loading; clearing the flag is left to the loader.
        /// </summary>
        internal static ReferenceSet Load(Object obOwner, int iId, SemiAssociation sasoType, Object obPhaseQualifier, Object obPerspectiveQualifier)
        {
            ReferenceSet rfset = new ReferenceSet(obOwner, iId, sasoType, obPhaseQualifier, obPerspectiveQualifier);
            rfset.IsLoading = true;

            return rfset;
        }

        /// <summary>
        /// The collection is created first so References is never null, even if the later
        /// semi-association validation throws.
        /// </summary>
        private ReferenceSet(Object obOwner, int iId, SemiAssociation sasoType, Object obPhaseQualifier, Object obPerspectiveQualifier) : base(obOwner, iId, obPhaseQualifier, obPerspectiveQualifier)
        {
            m_rfs = new ReferenceCollection();

            SemanticsChecker.ValidateModelTypeProperty(obOwner.OwnerModel, sasoType, false);
            m_sasoType = sasoType;
        }

        #endregion

        #region Public Properties

        public override string Kind
        {
            get
            {
                return "Reference set";
            }
        }

        public override long Digest
        {
            get
            {
                        // Reference digests are added raw and in collection order, so reordering
                        // references changes the result. Qualifiers are folded in only when
                        // present, perspective before phase.
                        unchecked
                {
                    long lResult = 17;
                    lResult = lResult * 23 + CryptoUtils.GetHash(this.Key);
                    lResult = lResult * 23 + CryptoUtils.GetHash(this.FullyQualifiedNameML);
                    lResult = lResult * 23 + CryptoUtils.GetHash(this.CommentsML);
                    lResult = lResult * 23 + CryptoUtils.GetHash(this.Owner.Key);
                    lResult = lResult * 23 + CryptoUtils.GetHash(this.Type.Key);
                    if (this.PerspectiveQualifier != null)
                        lResult = lResult * 23 + CryptoUtils.GetHash(this.PerspectiveQualifier.Key);
                    if (this.PhaseQualifier != null)
                        lResult = lResult * 23 + CryptoUtils.GetHash(this.PhaseQualifier.Key);
                    foreach (Reference rf in this.References)
                        lResult = lResult * 23 + rf.Digest;

                    return lResult;
                }
            }
        }

        /// <summary>
        /// An empty set counts as null whatever its minimum cardinality.
        /// </summary>
        public override bool IsNull
        {
            get
            {
                return References.Count == 0;
            }
        }

        public override MultilingualString FullNameML
        {
            get
            {
                // Unlike FullName, this multilingual form leaves out the qualifiers.
                return MultilingualString.Format("{0}{1}{2}", Owner.FullNameML, MultilingualString.FromStringAll(this.OwnerModel, "."), Type.NameML.CopyTo(this.OwnerModel));
            }
        }

        public override string FullName
        {
            get
            {
                // For owner "Car1", type "Owner", perspective P and phase Q this yields
                // "Car1.Owner $P @Q".
                string strResult = Owner.FullName + "." + Type.Name;
                if (PerspectiveQualifier != null)
                    strResult += " $" + PerspectiveQualifier.FullyQualifiedName;
                if (PhaseQualifier != null)
                    strResult += " @" + PhaseQualifier.FullyQualifiedName;

                return strResult;
            }
        }

        public override string AsText
        {
            get
            {
                // Gives for example "Car1.Owner = null" when empty, or "Car1.Owner = A,B" with
                // each reference's text; unknown references show as "unknown" and opposites may be
                // lazy-loaded here.
                string strResult = FullName + " = ";
                if (References.Count == 0)
                    strResult += "null";
                else
                    strResult += string.Join(",", References.Select((Reference rf) => rf.AsText));

                return strResult;
            }
        }

        public SemiAssociation Type
        {
            get
            {
                return m_sasoType;
            }
        }

        public ReferenceCollection References
        {
            get
            {
                return m_rfs;
            }
        }

        /// <summary>
        /// Throws unless the maximum cardinality is exactly 1; returns null both when the set is
        /// empty and when it holds more than one reference.
        /// </summary>
        public Reference SingleReference
        {
            get
            {
                if (Type.Cardinality.Maximum != 1)
                    throw new SemanticsException("This reference set is not single-valued.");

                return (m_rfs.Count == 1) ? (m_rfs.ElementAt(0)) : null;
            }
        }

        internal override Type TypeAbstract { get { return Type; } }

        #endregion

        #region Consistency Checking

        public override bool IsValid()
        {
            // Bounds are inclusive; with minimum 1 and maximum 1, zero references or two
            // references make the set invalid.
            if (m_rfs.Count < m_sasoType.Cardinality.Minimum || m_rfs.Count > m_sasoType.Cardinality.Maximum)
                return false;

            return true;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Clears this set's tags first, then each reference's tags and theirs in turn.
        /// </summary>
        internal override void UnTagAllAndDependents()
        {
            this.UnTagAll();
            m_rfs.ForEach((Reference rf) => rf.UnTagAllAndDependents());
        }

        #endregion

        #region Loading Methods

        /// <summary>
        /// The sealed-model guard runs before anything is created. The reference stays in loading
        /// state while it is added and is switched out of it only afterwards.
        /// </summary>
        internal Reference LoadReference(int iId, Object obOpposite)
        {
            this.OwnerModel.AvoidIfSealed();

            Reference rf = Reference.Load(this, iId, obOpposite);
            m_rfs.Add(rf);

            rf.IsLoading = false;

            return rf;
        }

        #endregion
    }
}
