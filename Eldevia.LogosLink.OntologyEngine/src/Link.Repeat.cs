namespace Eldevia.LogosLink.OntologyEngine;

/// <summary>
/// Link between two references.
/// It can be an instance of links (corresp. to Association),
/// an instance of transitive links (corresp. to TransitiveAssociation),
/// an instance of general concepts (corresp. to ConceptualizationAssociation),
/// or an instance of individual concepts (corresp. to ObjectificationAssociation).
/// </summary>
/// <param name="anType">Association defining the link type.</param>
/// <param name="rfPrimary">Primary reference.</param>
/// <param name="rfSecondary">Secondary reference.</param>
/// <param name="iId">ID.</param>
/// <param name="strIdentifier">Identifier.</param>
public class Link :
    Concept
{
    #region 💣 Private

    private Association m_anType;
    private Reference m_rfPrimary;
    private Reference m_rfSecondary;

    #endregion
    #region 🏗 Construction

    internal Link( Association anType, Reference rfPrimary, Reference rfSecondary, int iId, string strIdentifier ):
        base( rfPrimary.Owner, iId, strIdentifier )
    {
        // Type comes first because registering in its Instances at the end uses it. The primary
        // reference is set while the secondary is still null, so its equality check passes.
        Type = anType;
        PrimaryReference = rfPrimary;
        SecondaryReference = rfSecondary;

        Type.Instances.Add( this );
    }

    #endregion
    #region ⚙ Properties

    public override OntologyElementKind ElementKind
    {
        get
        {
            return OntologyElementKind.Link;
        }
    }

    public override string TypePrefix
    {
        get
        {
            return "LK";
        }
    }

    public override string SimpleText => PrimaryReference.SimpleText;

    /// <summary>
    /// Association defining the link type.
    /// The <see langword="set"/> accessor has an attached precondition - the association must be in this ontology.
    /// </summary>
    public Association Type
    {
        get => m_anType;
        private set
        {
            // This allows null, but the constructor then dereferences Type when adding to
            // Instances.
            Validation.ValidatePropertyItem( nameof( Type ), value, true, Owner.Associations );
            m_anType = value;
        }
    }

    public Reference PrimaryReference
    {
        get => m_rfPrimary;
        private set
        {
            // The references are compared by reference equality; the same Reference object cannot
            // fill both ends.
            if( value == SecondaryReference )
                throw new DataValidationException( "The primary and secondary references must be different." );

            m_rfPrimary = value;
        }
    }

    public Reference SecondaryReference
    {
        get => m_rfSecondary;
        private set
        {
            if( value == PrimaryReference )
                throw new DataValidationException( "The primary and secondary references must be different." );

            m_rfSecondary = value;
        }
    }

    #endregion
    #region ⚙ Methods

    /// <summary>
    /// Indicates whether one of the properties of the current ontology element matches the specified criterion.
    /// </summary>
    /// <param name="strText">Text criterion.</param>
    /// <param name="bIncludeAllProperties">Specifies if all textual properties of the element should be considered, or if only those that are part of the default text metadata.</param>
    /// <param name="bIncludeRelatedItems">Specifies if properties of related items should be considered as well.</param>
    /// <returns>Assertion of a text match.</returns>
    public override bool MatchesText( string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems )
    {
        return
            base.MatchesText( strText, bIncludeAllProperties, bIncludeRelatedItems ) ||
            ( bIncludeRelatedItems && PrimaryReference.MatchesText( strText, bIncludeAllProperties, true ) ) ||
            ( bIncludeRelatedItems && SecondaryReference.MatchesText( strText, bIncludeAllProperties, true ) );
    }

    /// <summary>
    /// Always yields exactly two items, primary then secondary.
    /// </summary>
    public IEnumerable<Reference> References
    {
        get
        {
            yield return PrimaryReference;
            yield return SecondaryReference;
        }
    }

    #endregion
    #region ⚙ Basics of modification

    #endregion
    #region ⛔ Deletion

    protected override void DeleteImpl()
    {
        // Denotations of the link go first, then both references, and the link leaves the ontology
        // last.
        Owner.GetDenotationsOf( this ).ForEach( den => den.Delete() );
        PrimaryReference.DeleteInternal();
        SecondaryReference.DeleteInternal();
        Type.Instances.Remove( this );
        Owner.Links.Remove( this );
    }
    #endregion
    #region ⛔ Verification
    #endregion
}
