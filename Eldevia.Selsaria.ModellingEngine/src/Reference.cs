/*
 * One entry in a reference set that points at an opposite object. It stores only the opposite's
 * id, and the object itself is fetched from the model when first read, with the persister loading
 * it if one is attached. Each reference is tied to a Link as its primary or secondary end; Link
 * and Inverse are derived from whichever side is set and throw when neither is.
 */
namespace Eldevia.Selsaria.ModellingEngine
{
    public class Reference : Facet
    {
        /// <summary>
        /// Null means the opposite is unknown; IsUnknown, AsText and Digest all branch on this.
        /// </summary>
        protected internal int? m_iqOppositeId = null;

        protected ReferenceSet m_rfsetOwner = null;

        /// <summary>
        /// Set through AsPrimaryIn by link code; Link and Inverse check this side before the
        /// secondary one.
        /// </summary>
        protected Link m_lkAsPrimary = null;

        protected Link m_lkAsSecondary = null;

        #region Creation and Loading

        internal static Reference Create(ReferenceSet rfsetOwner, int iId, Object obOpposite)
        {
            return new Reference(rfsetOwner, iId, obOpposite);
        }

        /// <summary>
        /// Load leaves IsLoading set; ReferenceSet.LoadReference clears it only after adding the
        /// reference to its collection.
        /// </summary>
        internal static Reference Load(ReferenceSet rfsetOwner, int iId, Object obOpposite)
        {
            Reference rf = new Reference(rfsetOwner, iId, obOpposite);
            rf.IsLoading = true;

            return rf;
        }

        /// <summary>
        /// Validation runs before any field is assigned, so a rejected opposite leaves no
        /// half-built reference. A null opposite passes the conformance check and yields an unknown
        /// reference.
        /// </summary>
        private Reference(ReferenceSet rfsetOwner, int iId, Object obOpposite) : base(rfsetOwner.OwnerModel, iId)
        {
            SemanticsChecker.ValidateModelPartProperty(rfsetOwner.OwnerModel, rfsetOwner, false);
            SemanticsChecker.ValidateModelPartProperty(rfsetOwner.OwnerModel, obOpposite, true);
            if (obOpposite != null && !obOpposite.ConformsTo(rfsetOwner.Type.OppositeClass))
                throw new SemanticsException("The opposite object for this reference must conform to class " + rfsetOwner.Type.OppositeClass.FullyQualifiedName + ", but the provided object does not.");

            m_rfsetOwner = rfsetOwner;
            // Only the id is kept, which lets Opposite defer loading the object.
            m_iqOppositeId = (obOpposite != null) ? (int?)obOpposite.Id : null;
        }

        #endregion

        #region Public Properties

        public override string Kind
        {
            get
            {
                return "Reference";
            }
        }

        public override long Digest
        {
            get
            {
                unchecked
                {
                    // Multiply-and-add with 17 and 23 inside unchecked, so overflow wraps instead
                    // of throwing. Reading Link throws if the reference is in no link, so Digest
                    // needs the reference to be linked first.
                    long lResult = 17;
                    lResult = lResult * 23 + CryptoUtils.GetHash(this.Key);
                    lResult = lResult * 23 + CryptoUtils.GetHash(this.FullyQualifiedNameML);
                    lResult = lResult * 23 + CryptoUtils.GetHash(this.CommentsML);
                    lResult = lResult * 23 + CryptoUtils.GetHash(this.Owner.Key);
                    // A missing certainty hashes as 0.
                    lResult = lResult * 23 + CryptoUtils.GetHash((int)this.Certainty.GetValueOrDefault());
                    lResult = lResult * 23 + CryptoUtils.GetHash(this.Link.Key);
                    // The opposite id is folded in only when known, so an unknown reference and a
                    // linked one with the same other fields still differ.
                    if (this.OppositeId.HasValue)
                        lResult = lResult * 23 + CryptoUtils.GetHash(this.OppositeId.Value);

                    return lResult;
                }
            }
        }

        public int? OppositeId
        {
            get
            {
                return m_iqOppositeId;
            }
        }

        public override bool IsUnknown
        {
            get
            {
                return OppositeId == null;
            }
        }

        public override MultilingualString FullNameML { get { return Owner.FullNameML; } }

        public override string FullName { get { return Owner.FullName; } }

        public override string AsText
        {
            get
            {
                return FormatContent();
            }
        }

        public ReferenceSet Owner
        {
            get
            {
                return m_rfsetOwner;
            }
        }

        public override FacetSet OwnerAbstract { get { return Owner; } }

        /// <summary>
        /// With a persister, EnsureLoadObjects is called on every read and a false result becomes a
        /// SemanticsException. Without one, the object must already be in the model's Objects.
        /// </summary>
        public Object Opposite
        {
            get
            {
                // If this reference has been loaded lazily, check if the opposite object is already loaded in the model. If not, ask the persister to take care of it.
                if (m_iqOppositeId != null)
                {
                    if (this.OwnerModel.Persister != null)
                    {
                        if (!this.OwnerModel.Persister.EnsureLoadObjects(m_iqOppositeId.Value))
                            throw new SemanticsException($"Could not lazy-load opposite object with id {m_iqOppositeId.Value}.");
                    }

                    return this.OwnerModel.Objects[m_iqOppositeId.Value];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The reference at the other end of the same link: the secondary when this is primary,
        /// otherwise the primary.
        /// </summary>
        public Reference Inverse
        {
            get
            {
                if (AsPrimaryIn != null)
                    return AsPrimaryIn.Secondary;
                else if (AsSecondaryIn != null)
                    return AsSecondaryIn.Primary;
                else
                    throw new System.InvalidOperationException("Unexpected reference state: neither primary nor secondary in any link.");
            }
        }

        public Link Link
        {
            get
            {
                if (AsPrimaryIn != null)
                    return AsPrimaryIn;
                else if (AsSecondaryIn != null)
                    return AsSecondaryIn;
                else
                    throw new System.InvalidOperationException("Unexpected reference state: neither primary nor secondary in any link.");
            }
        }

        internal override Feature TypeAbstract { get { return Owner.Type; } }

        #endregion

        #region Internal Properties

        internal Link AsPrimaryIn
        {
            get
            {
                return m_lkAsPrimary;
            }
            set
            {
                // The model's sealed-state guard runs before the field changes.
                this.OwnerModel.AvoidIfSealed();

                m_lkAsPrimary = value;
            }
        }


        internal Link AsSecondaryIn
        {
            get
            {
                return m_lkAsSecondary;
            }
            set
            {
                // Same sealed-state guard as the primary side.
                this.OwnerModel.AvoidIfSealed();

                m_lkAsSecondary = value;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns "unknown" for a null opposite id; otherwise reads Opposite, which may trigger a
        /// lazy load.
        /// </summary>
        private string FormatContent()
        {
            if (IsUnknown)
                return "unknown";
            else
                return Opposite.FullyQualifiedName;
        }

        #endregion
    }
}
