/*
 * Models one end of an association as a feature of its owner category; the other end, reached
 * through OwnerAssociation, supplies the target category. Primary or secondary status comes from
 * comparing this object with the association's two connections, so OwnerAssociation must be set
 * before IsPrimary, Inverse or TargetCategory are read. Direct deletion is refused by CanDelete,
 * and DeleteInternal does the cleanup instead.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine
{
    public class Connection : Feature
    {
        private Association m_anOwner;
        public OntologyElementCollection<Reference> Instances { get; } = [];

        internal Connection(Category catOwner, int iId, string strIdentifier, string strName) : base(catOwner, iId, strIdentifier, strName) { }

        public bool IsPrimary => OwnerAssociation.PrimaryConnection == this;
        public bool IsSecondary => OwnerAssociation.SecondaryConnection == this;

        public override OntologyElementKind ElementKind => OntologyElementKind.Connection;

        public override string TypePrefix => "CN";

        /// <summary>
        /// Takes the greater of the owner and target categories' sort keys, so the connection sorts
        /// after both of its ends.
        /// </summary>
        public override string DependencySortKey => new Category[] { OwnerCategory, TargetCategory }.Max(cat => cat.DependencySortKey) + "/" + Key;

        public Association OwnerAssociation
        {
            get => m_anOwner;
            internal set
            {
                Validation.ValidatePropertyItem("OwnerAssociation", value, false, Owner.Associations);
                m_anOwner = value;
            }
        }

        public Category TargetCategory => Inverse.OwnerCategory;

        /// <summary>
        /// A connection that is neither primary nor secondary falls to the else branch and gets the
        /// primary connection.
        /// </summary>
        public Connection Inverse => IsPrimary ? OwnerAssociation.SecondaryConnection : OwnerAssociation.PrimaryConnection;

        internal void DeleteInternal()
        {
            // Denotations that point at this connection are deleted before it is unlinked from its
            // category.
            Owner.GetDenotationsOf(this).ForEach(den => den.Delete());

            Owner.DeleteBookmarkOfCurrentFor(this);
            OwnerCategory.OwnedConnections.Remove(this);
            IsDeleted = true;
        }

        protected override Exception CanDelete() => new InvalidOperationException("A connection cannot be deleted by itself. Please delete the owner association.");
    }
}
