/*
 * Connection is one of the two ends of an association, owned by a category like any other feature.
 * A connection finds its role by comparing itself with the owner association's primary and
 * secondary connections. Inverse returns the opposite end, and TargetCategory is read from that
 * end. CanDelete always refuses direct deletion, so a connection is removed through DeleteInternal
 * instead.
 */
namespace Eldevia.LogosLink.OntologyEngine;

/// <summary>
/// Connection between entities. A type of association cannot simultaneously be a generic concept, a generic individual concept, and a transitive connection.
/// </summary>
/// <param name="iId">Ontology element ID.</param>
/// <param name="strIdentifier">Ontology element identifier.</param>
/// <param name="catOwner">Owner category.</param>
/// <param name="strName">Name.</param>
public class Connection :
    Feature
{
    #region ⚙ Properties

    public OntologyElementCollection<Reference> Instances
    {
        get;

    } = [];

    #endregion

    #region ⚙ Construction

    internal Connection( Category catOwner, int iId, string strIdentifier, string strName ):
        base( catOwner, iId, strIdentifier, strName )
    {}

    #endregion
    #region ⚙ Methods

    public bool IsPrimary => OwnerAssociation.PrimaryConnection == this;
    public bool IsSecondary => OwnerAssociation.SecondaryConnection == this;

    #endregion
    #region ⚙ Base overrides

    public override OntologyElementKind ElementKind
    {
        get
        {
            return OntologyElementKind.Connection;
        }
    }

    public override string TypePrefix
    {
        get
        {
            return "CN";
        }
    }

    #endregion
    #region ➤ Properties

    public  Association OwnerAssociation
    {
        get => m_anOwner;
        internal set
        {
            // The new owner must be one of the ontology's associations, checked before the field
            // is assigned.
            Validation.ValidatePropertyItem( nameof( OwnerAssociation ), value, false, Owner.Associations );
            m_anOwner = value;
        }
    }
        private Association m_anOwner;

    /// <summary>
    /// This is the category that owns the opposite end. For example, if the primary end is owned by
    /// Person and the secondary by Company, the primary's target is Company.
    /// </summary>
    public Category TargetCategory => Inverse.OwnerCategory;

    public Connection Inverse
    {
        get
        {
            // A secondary connection's inverse is the primary one. Any connection not recognised
            // as primary also gets the primary connection.
            if( !IsPrimary )
                return OwnerAssociation.PrimaryConnection;

            return OwnerAssociation.SecondaryConnection;
        }
    }

    #endregion
    #region ➤ Methods

    internal void DeleteInternal()
    {
        // Denotations of this connection and the current bookmark are cleared first. The
        // connection then leaves its category's OwnedConnections and is marked deleted.
        Owner.GetDenotationsOf( this ).ForEach( den => den.Delete() );
        Owner.DeleteBookmarkOfCurrentFor( this );
        OwnerCategory.OwnedConnections.Remove( this );
        IsDeleted = true;
    }

    #endregion
    #region ➤ Validation

    protected override Exception CanDelete()
    {
        return new InvalidOperationException( "A connection cannot be deleted by itself. Please delete the owner association." );
    }

    #endregion
}
