using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using System.Diagnostics;
using static Eldevia.Basics.DataProcessing.PropertyValidator;

namespace Eldevia.LogosLink.OntologyEngine
{
    /// <summary>
    /// Associates a link to an entity. It thereby inherits the connection typed by its category. 
    /// </summary>
    public class Reference : Facet
    {
        private Link m_lkOwner;
        private Connection m_cnType;

        internal Reference(Entity enOwner, int iId, string strIdentifier, Connection cnType)
            : base(enOwner, iId, strIdentifier)
        {
            // Type is set before the instance is registered, so a connection outside the owner
            // entity's category throws before the reference is ever added to its instances.
            Type = cnType;
            Type.Instances.Add(this);
            return;
        }

        /// <value>
        /// <para><c>true</c>: the reference is a primary reference of its link. </para>
        /// <para><c>false</c>: the reference is a secondary reference of its link. </para>
        /// </value>
        public bool IsPrimary => OwnerLink.PrimaryReference == this;

        /// <value>
        /// <para><c>true</c>: the reference is a secondary reference of its link. </para>
        /// <para><c>false</c>: the reference is a primary reference of its link. </para>
        /// </value>
        public bool IsSecondary => OwnerLink.SecondaryReference == this;

        /// <inheritdoc/>
        /// <value><see cref="OntologyElementKind.Reference"/></value>
        public override OntologyElementKind ElementKind => OntologyElementKind.Reference;

        /// <inheritdoc/>
        /// <value><c>RF</c></value>
        public override string TypePrefix => "RF";

        /// <inheritdoc/>
        /// <remarks>
        /// <para> e.g. "IMSLP5 = Mozart" </para>
        /// </remarks>
        public override string SimpleText => FullName + " = " + Inverse.OwnerEntity.SimpleText;

        /// <value>
        /// The link that owns the reference. 
        /// </value>
        /// <exception cref="DataValidationException">
        /// <inheritdoc cref="ValidatePropertyItem{TItem}(string, TItem?, bool, IEnumerable{TItem})" path="/exception"/>
        /// </exception>
        public Link OwnerLink 
        { 
            // This is null until the owner link assigns it, so IsPrimary, IsSecondary, Inverse and
            // TargetEntity are only usable after the link is set.
            get => m_lkOwner;
            internal set
            {
                // The link must be one of the ontology's links and may not be null.
                Validation.ValidatePropertyItem("OwnerLink", value, false, Owner.Links);
                m_lkOwner = value;
            }
        }

        /// <value>
        /// The connection that types the reference. 
        /// </value>
        /// <exception cref="DataValidationException">
        /// <inheritdoc cref="ValidatePropertyItem{TItem}(string, TItem?, bool, IEnumerable{TItem})" path="/exception"/>
        /// </exception>
        public Connection Type 
        { 
            get => m_cnType;
            private set
            {
                // The connection must be among all connections of the owner entity's category,
                // inherited ones included, and null is accepted here.
                Validation.ValidatePropertyItem("Type", value, true, OwnerEntity.Type.AllConnections);
                m_cnType = value;
            }
        }

        /// <inheritdoc/>
        public override Feature AbstractType => Type;

        /// <summary>
        /// The entity that is referenced. 
        /// </summary>
        public Entity TargetEntity => Inverse.OwnerEntity;

        /// <summary>
        /// The inverse reference; that is, the reference that also points to this link. 
        /// </summary>
        public Reference Inverse => IsPrimary ? OwnerLink.SecondaryReference : OwnerLink.PrimaryReference;

        #region Query

        /// <inheritdoc/>
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            // Related entities are searched with related items switched off, so the search never
            // recurses beyond one hop.
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
                   (bIncludeRelatedItems && OwnerEntity.MatchesText(strText, bIncludeAllProperties, false)) ||
                   (bIncludeRelatedItems && TargetEntity.MatchesText(strText, bIncludeAllProperties, false));
        }

        #endregion

        #region Process

        /// <summary>
        /// Only the owning link calls this, because CanDelete refuses a direct deletion of a
        /// reference.
        /// </summary>
        internal void DeleteInternal()
        {
            Owner.GetDenotationsOf(this).ForEach(den => den.Delete());
            Owner.DeleteBookmarkOfCurrentFor(this);
            Type.Instances.Remove(this);
            // The reference is a composite part of its entity, so it is removed from the owned
            // collection rather than deleted through the normal path.
            OwnerEntity.OwnedReferences.Remove(this); // since it is a composite 

            // The flag is set only after all cleanup, so it means the reference is fully detached.
            IsDeleted = true;

            return;
        }

        /// <inheritdoc/>
        protected override Exception? CanDelete()
        {
            return new InvalidOperationException("A reference cannot be deleted by itself. Please delete the owner link.");
        }

        #endregion
    }
}
