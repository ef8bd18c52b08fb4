/*
 * Represents a link instance that joins up to two references under an association type. New links
 * come from Create and links read back come from Load, which also marks the instance as loading.
 * The private constructor validates each reference against the owning model and requires at least
 * one of them. Display properties borrow from the primary reference. The digest combines the key,
 * the comments, the type and whichever references exist. Deletion is handed to the owning model.
 */
using System;

namespace Eldevia.Selsaria.ModellingEngine
{
    public class Link : Instance
    {
        public override string Kind
        { 
            get
            {
                return "Link";
            }
        }

        public override long Digest
        {
            get
            {
                // Each part multiplies the running code by 23 and then adds that part's hash. For
                // key hash k the code so far is 17*23+k, and every later part repeats the step, so
                // the order of the parts matters.
                long lCode = 17L;

                lCode = lCode * 23L + CryptoUtils.GetHash(Key);
                lCode = lCode * 23L + CryptoUtils.GetHash(CommentsML);

                lCode = lCode * 23L + CryptoUtils.GetHash(Type.Key);
                // An absent reference contributes nothing. The digest therefore does not record
                // whether it was the primary or the secondary reference that was missing.
                if (Primary != null)
                    lCode = lCode * 23L + CryptoUtils.GetHash(Primary.Key);
                if (Secondary != null)
                    lCode = lCode * 23L + CryptoUtils.GetHash(Secondary.Key);
                
                return lCode;
            }
        }

        public override MultilingualString FullNameML 
        { 
            get
            {
                if (Primary != null)
                    return Primary.FullNameML;
                // With no primary reference, the display name is a fresh multilingual string
                // reading "unknown", built through the owner model. This matches the "unknown"
                // fallback in FullName and AsText.
                return m_imoOwner.NewMultilingualString("unknown");
            }
        }

        public override string FullName 
        { 
            get
            {
                if (Primary != null)
                    return Primary.FullName;
                return "unknown";
            }
        }

        public override string AsText
        {
            get
            {
                if (Primary != null)
                    return Primary.AsText;
                return "unknown";
            }
        }

        public Association Type
        { 
            get
            {
                return m_asoType;
            }
        }

        public Reference Primary
        { 
            get
            {
                return m_rfPrimary;
            }
        }

        public Reference Secondary
        { 
            get
            {
                return m_rfSecondary;
            }
        }

        /// <summary>
        /// Hands the association to base-class code as its abstract type.
        /// </summary>
        internal override Eldevia.Selsaria.ModellingEngine.Type TypeAbstract
        { 
            get
            {
                return Type;
            }
        }

        /// <summary>
        /// Compares the owner of each reference's owner with the object. The primary is checked
        /// first, so if both references lead to the same object the primary wins. Returns null when
        /// neither reference matches or both are absent.
        /// </summary>
        public Reference GetReferenceFor(Object ob)
        {
            if (m_rfPrimary?.Owner.Owner == ob) return m_rfPrimary;
            if (m_rfSecondary?.Owner.Owner == ob) return m_rfSecondary;
            
            return null;
        }

        public void Delete()
        {
            OwnerModel.DeleteLink(this);
        }

		/// <summary>
		/// Clears this link's own tags first, then cascades to each reference that exists.
		/// </summary>
		internal override void UnTagAllAndDependents()
		{
			UnTagAll();
			m_rfPrimary?.UnTagAllAndDependents();
			m_rfSecondary?.UnTagAllAndDependents();
		}
		
        internal static Link Create(InstanceModel imoOwner, int iId, Association asoType, Reference rfPrimary, Reference rfSecondary)
        {
            return new Link(imoOwner, iId, asoType, rfPrimary, rfSecondary);
        }

        /// <summary>
        /// Differs from Create only in setting IsLoading, which the object initializer does after
        /// the constructor's checks have already run.
        /// </summary>
        internal static Link Load(InstanceModel imoOwner, int iId, Association asoType, Reference rfPrimary, Reference rfSecondary)
        {
            return new Link(imoOwner, iId, asoType, rfPrimary, rfSecondary) {IsLoading = true};
        }

        private Link(InstanceModel imoOwner, int iId, Association asoType, Reference rfPrimary, Reference rfSecondary)
            : base(imoOwner, iId)
        {
            // Both references are validated against the owning model before the null check below,
            // so a foreign reference is rejected even when the other reference is null.
            SemanticsChecker.ValidateModelPartProperty(imoOwner, rfPrimary, true);            
            SemanticsChecker.ValidateModelPartProperty(imoOwner, rfSecondary, true);            

            // Exactly one null reference is allowed; only the case where both are null is refused.
            if (rfPrimary == null && rfSecondary == null)
                throw new SemanticsException($"Both the provided primary and secondary references are null; at least one of them must be non-null");

            m_asoType = asoType;
            m_rfPrimary = rfPrimary;
            m_rfSecondary = rfSecondary;
        }

        private readonly Association m_asoType;
        private readonly Reference m_rfPrimary;
        private readonly Reference m_rfSecondary;
    }
}
