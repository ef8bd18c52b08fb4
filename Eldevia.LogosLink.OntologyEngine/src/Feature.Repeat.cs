namespace Eldevia.LogosLink.OntologyEngine;


/// <summary>
/// Feature. It can be either an inherited-derived feature (corresp. to Category) or an association (corresp. to Connection).
/// </summary>
/// <param name="catOwner">Category owning the feature.</param>
/// <param name="iId">Ontology element ID.</param>
/// <param name="strIdentifier">Ontology element identifier.</param>
/// <param name="strName">Feature name.</param>
public abstract class Feature :
    Concept
{
    #region 💣 Private

    private string m_strName;
    private string m_strDefinition;
    private Category m_catOwner;

    #endregion
    #region 🏗 Construction

    private protected Feature( Category catOwner, int iId, string strIdentifier, string strName ):
        base( catOwner.Owner, iId, strIdentifier )
    {
        // The owner category must be set before Name, because name uniqueness is checked against
        // that category's owned features.
        OwnerCategory = catOwner;
        Name = strName;
        // Definition starts empty, which the 0 to 4000 length rule allows, so it is never null.
        Definition = string.Empty;
    }

    #endregion
    #region 🟧 Properties

    public string Name
    {
        get => m_strName;
        set
        {
            // Names are 1 to 128 characters and unique among the owner category's features,
            // excluding this feature.
            PropertyValidator.ValidatePropertyStringUnique( nameof( Name ), value, 1, 128,
                OwnerCategory.OwnedFeatures.Where( fea => fea != this ).Select( fea => fea.Name ) );

            m_strName = value;
        }
    }

    public string FullName
    {
        // For example, category "Person" with feature "Age" gives "Person.Age".
        get => OwnerCategory.Name + "." + Name;
    }

    public string Definition
    {
        get => m_strDefinition;
        set
        {
            PropertyValidator.ValidatePropertyString( nameof( Definition ), value, 0, 4000 );
            m_strDefinition = value;
        }
    }

    public override string SimpleText
    {
        get => FullName; 
    }

    /// <summary>
    /// Category that owns the current feature.   
    /// The <see langword="set"/> accessor has an attached pre-condition - the category must be owned by this ontology.
    /// </summary>
    public Category OwnerCategory
    {
        get => m_catOwner;
        private set
        {
            Validation.ValidatePropertyItem( nameof( OwnerCategory ), value, false, Owner.Categories );
            m_catOwner = value;
        }
    }

    #endregion
    #region 🟧 Methods

    /// <summary>
    /// Indicates whether one of the properties of the current ontology element matches the specified text criterion.
    /// </summary>
    /// <param name="strText">Text criterion.</param>
    /// <param name="bIncludeAllProperties">Specifies if all textual properties of the element should be considered, or if only those that are part of the default text metadata.</param>
    /// <param name="bIncludeRelatedItems">Specifies if related items (i.e., owner) should match the filter as well.</param>
    /// <returns>Assertion of a text match.</returns>
    public override bool MatchesText( string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems )
    {
        return
            base.MatchesText( strText, bIncludeAllProperties, bIncludeRelatedItems ) ||
            Name.Contains( strText, StringComparison.OrdinalIgnoreCase ) ||
            ( bIncludeAllProperties && Definition.Contains( strText, StringComparison.OrdinalIgnoreCase ) ) ||
            ( bIncludeRelatedItems && OwnerCategory.MatchesText( strText, bIncludeAllProperties, false ) );
    }

    #endregion
    #region ➤ 🗄 Objects

    #endregion
    #region ➤ 🗄 Modification operations

    #endregion

    #region ➤ 🗄 Deletion operations

    #endregion
}
