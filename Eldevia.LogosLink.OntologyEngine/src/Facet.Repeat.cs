namespace Eldevia.LogosLink.OntologyEngine;

/// <summary>
/// Facet owned by an entity.
/// </summary>
public abstract class Facet :
    Concept
{
    #region 💣 Private

    private string m_strPredicationTemporalQualifier;
    private string m_strPredicationSubjectiveQualifier;
    private Entity m_enOwner;

    #endregion
    #region 🏗 Construction

    private protected Facet( Entity enOwner, int iId, string strIdentifier ):
        base( enOwner.Owner, iId, strIdentifier )
    {
        // Untyped entities cannot own facets; the check runs before OwnerEntity is set, so nothing
        // is assigned on failure.
        if( enOwner.Type is null )
            throw new SemanticsException( "A facet cannot be added to entity " + enOwner.Key + " as it is untyped." );

        OwnerEntity = enOwner;

        // Qualifiers start as empty strings, which pass the 0 to 128 length rule.
        PredicationTemporalQualifier = string.Empty;
        PredicationSubjectiveQualifier = string.Empty;
    }

    #endregion
    #region 🟧 Properties

    public string Name
    {
        // The facet's name is always that of its abstract type, so renaming the feature renames
        // every facet of it.
        get => AbstractType.Name;
    }

    public string FullName
    {
        // For example, entity "Car" with facet type "Color" gives "Car.Color".
        get => OwnerEntity.Name + "." + Name;
    }

    public abstract Feature AbstractType
    {
        get;
    }

    /// <summary>
    /// Yes/no answer to the question of whether the attribution of the subordinate property is timeless or temporal. Optional.
    /// </summary>
    public string PredicationTemporalQualifier
    {
        get => m_strPredicationTemporalQualifier;
        set
        {
            PropertyValidator.ValidatePropertyString( nameof( PredicationTemporalQualifier ), value, 0, 128 );
            m_strPredicationTemporalQualifier = value;
        }
    }

    /// <summary>
    /// Yes/no answer to the question of whether the attribution of the subordinate property is descriptive or subjective, at least partially, or merely subjective. Optional.
    /// </summary>
    public string PredicationSubjectiveQualifier
    {
        get => m_strPredicationSubjectiveQualifier;
        set
        {
            PropertyValidator.ValidatePropertyString( nameof( PredicationSubjectiveQualifier ), value, 0, 128 );
            m_strPredicationSubjectiveQualifier = value;
        }
    }

    /// <summary>
    /// Entity owning the facet.
    /// </summary>
    public Entity OwnerEntity
    {
        get => m_enOwner;
        private set
        {
            Validation.ValidatePropertyItem( nameof( OwnerEntity ), value, false, Owner.Entities );
            m_enOwner = value;
        }
    }

    #endregion
}
