namespace Eldevia.LogosLink.OntologyEngine;


/// <summary>
/// Model entity. It can be an individual concept (indiv. concept), a universal individual (univ. individual), a quantity (qtity), a subjective frame of reference (SFR), or a margin indicator (MI).
/// </summary>
/// <param name="onOwner">Owner ontology.</param>
/// <param name="iId">Id.</param>
/// <param name="strIdentifier">Identifier.</param>
/// <param name="catType">Type.</param>
/// <param name="strName">Name.</param>
public abstract class Entity :
    Concept
{
    #region 💣 Private

    private string m_strName;
    private string m_strExistenceTemporalQualifier;
    private string m_strExistenceSubjectiveQualifier;
    private Theme? m_thLinked;
    private Category? m_catType;
    private readonly List<Adherence> m_adsLinked = [];
    private readonly List<Agent> m_agsLinked = [];

    #endregion
    #region 🏗 Construction

    /// <summary>
    /// Type is set before Name, and the entity is registered with its type only once Name has
    /// passed validation. Qualifiers start empty so they are never null.
    /// </summary>
    private protected Entity( Ontology onOwner, int iId, string strIdentifier, Category? catType, string strName ):
        base( onOwner, iId, strIdentifier )
    {
        Type = catType;

        Name = strName;
        // Only typed entities are listed as direct instances; a null type registers nothing.
        Type?.DirectInstances.Add( this );

        ExistenceTemporalQualifier = string.Empty;
        ExistenceSubjectiveQualifier = string.Empty;
    }

    #endregion
    #region 🟦 Values and references

    /// <summary>
    /// Values directly owned by this entity.
    /// </summary>
    public OntologyElementCollection<Value> OwnedValues
    {
        get;
    } = [];

    public abstract OntologyElementCollection<Value> AllValues
    {
        get;
    }

    /// <summary>
    /// References directly owned by this entity.
    /// </summary>
    public OntologyElementCollection<Reference> OwnedReferences
    {
        get;
    } = [];

    public abstract OntologyElementCollection<Reference> AllReferences
    {
        get;
    }

    #endregion
    #region 🟦 Properties

    public string Name
    {
        get => m_strName;
        set
        {
            // The name must be 1 to 128 characters and differ from every category name in the
            // ontology, excluding this element itself.
            PropertyValidator.ValidatePropertyStringUnique( nameof( Name ), value, 1, 128,
                Owner.Categories.Where( cat => cat != this ).Select( cat => cat.Name ) );

            m_strName = value;
        }
    }

    public override string SimpleText
    {
        get => Name; 
    }

    /// <summary>
    /// Yes/no answer to the question of whether the existence of the entity is timeless or temporal. Optional.
    /// </summary>
    public string ExistenceTemporalQualifier
    {
        get => m_strExistenceTemporalQualifier;
        set
        {
            PropertyValidator.ValidatePropertyString( nameof( ExistenceTemporalQualifier ), value, 0, 128 );
            m_strExistenceTemporalQualifier = value;
        }
    }

    /// <summary>
    /// Yes/no answer to the question of whether the existence of the entity is descriptive or subjective, at least partially, or merely subjective. Optional.
    /// </summary>
    public string ExistenceSubjectiveQualifier
    {
        get => m_strExistenceSubjectiveQualifier;
        set
        {
            PropertyValidator.ValidatePropertyString( nameof( ExistenceSubjectiveQualifier ), value, 0, 128 );
            m_strExistenceSubjectiveQualifier = value;
        }
    }

    /// <summary>
    /// Theme linked to concept.
    /// The <see langword="set"/> accessor has an attached pre-condition - all of the following must be satisfied:
    /// <list type="bullet">
    /// <item>the ontology has a non-null embedded context</item>
    /// <item>the new value is a theme in this ontology's embedded context</item>
    /// </list>
    /// </summary>
    public Theme? LinkedTheme
    {
        get => m_thLinked;
        set
        {
            // Both checks need the embedded context, so a null context throws before the theme is
            // looked up. A null theme is allowed, clearing the link.
            PropertyValidator.ValidatePropertyObject( nameof( EmbeddedContext ), Owner.EmbeddedContext, false );
            Validation.ValidatePropertyItem( nameof( LinkedTheme ), value, true, Owner.EmbeddedContext.Themes );

            m_thLinked = value;
        }
    }

    /// <summary>
    /// All linked position adherences.
    /// </summary>
    public IReadOnlyList<Adherence> LinkedPositionAdherences =>
        m_adsLinked;

    /// <summary>
    /// All linked agents.
    /// </summary>
    public IReadOnlyList<Agent> LinkedAgents =>
        m_agsLinked;
  
    /// <summary>
    /// Type of which the element is a specific instance. May be <see langword="null"/> for entities that have been marked as types of themselves.
    /// The <see langword="set"/> accessor has an attached pre-condition - if not <see langword="null"/>, the type must be a category in this ontology.
    /// </summary>
    public Category? Type
    {
        get => m_catType;
        private set
        {
            Validation.ValidatePropertyItem( nameof( Type ), value, true, Owner.Categories );
            m_catType = value;
        }
    }

    #endregion
    #region 🟦 Facets

    /// <summary>
    /// Facets directly owned by this entity.
    /// </summary>
    public OntologyElementCollection<Facet> OwnedFacets
    {
        get
        {
            // A fresh collection is built on each read; adding to it does not change the entity.
            var coll = new OntologyElementCollection<Facet>();

            coll.Add( OwnedValues );
            coll.Add( OwnedReferences );

            return coll;
        }
    }

    /// <summary>
    /// Inherited and owned facets.
    /// </summary>
    public IEnumerable<Facet> AllFacets
    {
        get
        {
            var coll = new OntologyElementCollection<Facet>();

            coll.Add( AllValues );
            coll.Add( AllReferences );

            return coll;
        }
    }

    /// <summary>
    /// Links directly owned by this entity.
    /// </summary>
    public OntologyElementCollection<Link> OwnedLinks
    {
        get
        {
            // Each link is listed once even if several owned references share it.
            return new( OwnedReferences.Select( rf => rf.OwnerLink ).Distinct() );
        }
    }

    /// <summary>
    /// Inherited and owned links.
    /// </summary>
    public OntologyElementCollection<Link> AllLinks
    {
        get
        {
            return new( AllReferences.Select( rf => rf.OwnerLink ).Distinct() );
        }
    }

    #endregion
    #region 🟧 Basic operations

    /// <summary>
    /// Checks whether the current entity conforms to the specified category type.
    /// </summary>
    /// <param name="catTarget">Target type.</param>
    /// <returns>Assertion of conformance.</returns>
    public bool ConformsTo( Category catTarget )
    {
        EnsureIsNotDeleted();
        // True for the exact type or any category the type descends from; an untyped entity
        // conforms to nothing.
        return catTarget == Type || ( Type is not null && Type.IsDescendantOf( catTarget ) );
    }

    /// <summary>
    /// Indicates whether one of the properties of the current ontology element matches the specified criterion.
    /// </summary>
    /// <param name="strText">Text criterion.</param>
    /// <param name="bIncludeAllProperties">Specifies if all textual properties of the element should be considered, or if only those that are part of the default text metadata.</param>
    /// <param name="bIncludeRelatedItems">Specifies if properties of related items should be considered as well.</param>
    /// <returns>Assertion of a text match.</returns>
    public override bool MatchesText( string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems )
    {
        return base.MatchesText( strText, bIncludeAllProperties, bIncludeRelatedItems ) ||
            Name.Contains( strText, StringComparison.OrdinalIgnoreCase ) ||
            ( bIncludeRelatedItems && Type is not null && Type.MatchesText( strText, bIncludeAllProperties, false ) ) ||
            ( bIncludeRelatedItems && OwnedFacets.Any( fa => fa.MatchesText( strText, bIncludeAllProperties, false ) ) );
    }

    #endregion
    #region 🟧 Linking personae

    /// <summary>
    /// Connects a position adherence to this entity.
    /// </summary>
    /// <param name="po">Linked position.</param>
    /// <param name="add">Adherence degree.</param>
    public void AddLinkedPositionAdherence( Position po, AdherenceDegree add )
    {
        // Requires an embedded context holding the position. Adding a position already linked is
        // ignored, and the first adherence degree is kept.
        PropertyValidator.ValidatePropertyObject( nameof( EmbeddedContext ), Owner.EmbeddedContext, false );
        Validation.ValidatePropertyItem( nameof( po ), po, false, Owner.EmbeddedContext.Positions );

        if( m_adsLinked.Any( ad => ad.Position == po ) )
            return;

        m_adsLinked.Add( new( po, add ) );
    }

    /// <summary>
    /// Removes a linked position adherence.
    /// </summary>
    /// <param name="ad">Linked adherence.</param>
    public void RemoveLinkedPositionAdherence( Adherence ad )
    {
        // Removing an adherence that is not linked is a no-op.
        if( !m_adsLinked.Contains( ad ) )
            return;

        m_adsLinked.Remove( ad );
    }

    /// <summary>
    /// Removes a linked position adherence.
    /// </summary>
    /// <param name="po">Linked position.</param>
    public void RemoveLinkedPositionAdherence( Position po )
    {
        // Removes only the first adherence for the position; adding keeps at most one per
        // position.
        Adherence? i = m_adsLinked.FirstOrDefault( ad => ad.Position == po );
        if( i is null )
            return;

        m_adsLinked.Remove( i );
    }

    /// <summary>
    /// Removes all connected position adherences.
    /// </summary>
    public void ClearLinkedPositionAdherences()
    {
        m_adsLinked.Clear();
    }

    /// <summary>
    /// Links an agent to this entity.
    /// </summary>
    /// <param name="ag">Linked agent.</param>
    public void AddLinkedAgent( Agent ag )
    {
        PropertyValidator.ValidatePropertyObject( nameof( EmbeddedContext ), Owner.EmbeddedContext, false );
        Validation.ValidatePropertyItem( nameof( ag ), ag, false, Owner.EmbeddedContext.Agents );

        // Linking an agent twice is ignored, so each agent appears once.
        if( m_agsLinked.Contains( ag ) )
            return;

        m_agsLinked.Add( ag );
    }

    /// <summary>
    /// Removes a linked agent.
    /// </summary>
    /// <param name="ag">Linked agent.</param>
    public void RemoveLinkedAgent( Agent ag )
    {
        if( !m_agsLinked.Contains( ag ) )
            return;

        m_agsLinked.Remove( ag );
    }

    /// <summary>
    /// Removes all connected agents.
    /// </summary>
    public void ClearLinkedAgents()
    {
        m_agsLinked.Clear();
    }

    #endregion
    #region 🟧 Basics of work with facets

    /// <summary>
    /// Looks up a facet by facet identifier.
    /// </summary>
    /// <param name="strIdentifier">Identifier.</param>
    /// <param name="bIncludeInherited">Specifies whether inherited facets should be considered as well.</param>
    /// <returns>Found facet.</returns>
    public Facet? FindFacet( string strIdentifier, bool bIncludeInherited )
    {
        // Identifier comparison ignores case; with inherited facets included, the first match in
        // values-then-references order wins.
        return
            ( bIncludeInherited ? AllFacets : OwnedFacets )
            .FirstOrDefault( fa => fa.Identifier.Equals( strIdentifier, StringComparison.OrdinalIgnoreCase ) );
    }

    #endregion
    #region 🟧 Work with values

    /// <summary>
    /// Finds a value by identifier that can be either owned or inherited.
    /// </summary>
    /// <param name="strIdentifier">Identifier.</param>
    /// <param name="bIncludeInherited">Specifies whether inherited values should be considered as well.</param>
    /// <returns>Value.</returns>
    public Value? FindValue( string strIdentifier, bool bIncludeInherited )
    {
        return
            ( bIncludeInherited ? AllValues : OwnedValues )
            .FirstOrDefault( va => va.Identifier.Equals( strIdentifier, StringComparison.OrdinalIgnoreCase ) );
    }

    /// <summary>
    /// Adds a new fact (i.e., value).
    /// </summary>
    /// <param name="pyType">Type of fact.</param>
    /// <param name="strContent">Content of fact.</param>
    /// <returns>Created fact.</returns>
    public Value AddNewValue( Property pyType, string strContent )
    {
        // A new identifier is generated from the ontology; the numeric id is allocated separately
        // in the overload.
        return AddNewValue( Owner.GetNewIdentifier(), pyType, strContent );
    }

    /// <summary>
    /// Adds a new fact (i.e., value).
    /// </summary>
    /// <param name="strIdentifier">Fact identifier.</param>
    /// <param name="pyType">Type of fact.</param>
    /// <param name="strContent">Content of fact.</param>
    /// <returns>Created fact.</returns>
    public Value AddNewValue( string strIdentifier, Property pyType, string strContent )
    {
        EnsureIsNotDeleted();

        // A deleted entity cannot receive values; the check precedes id allocation so no id is
        // used up.
        var va = new Value( this, Owner.GetNewId(), strIdentifier, pyType, strContent );
        OwnedValues.Add( va );

        return va;
    }

    /// <summary>
    /// Loads a value from an external data source.
    /// </summary>
    /// <param name="iId">ID.</param>
    /// <param name="strIdentifier">Identifier.</param>
    /// <param name="pyType">Type.</param>
    /// <param name="strContent">Content.</param>
    /// <returns>Created value.</returns>
    internal Value LoadValue( int iId, string strIdentifier, Property pyType, string strContent )
    {
        // Takes the id as given and skips the deleted check, for building the model from stored
        // data.
        var va = new Value( this, iId, strIdentifier, pyType, strContent );
        OwnedValues.Add( va );

        return va;
    }

    /// <summary>
    /// Deletes a fact.
    /// </summary>
    /// <param name="iId">ID of fact.</param>
    public void DeleteValue( int iId )
    {
        // Throws when the id is not among this entity's owned values, so inherited values cannot
        // be deleted here.
        Dataset.EnsureIdExists( iId, OwnedValues );
        OwnedValues[ iId ].Delete();
    }

    /// <summary>
    /// Deletes all owned facts.
    /// </summary>
    public void DeleteAllValues()
    {
        EnsureIsNotDeleted();
        // Copied to a list first because each Delete can remove the value from the collection
        // being iterated.
        OwnedValues.ToList().ForEach( va => va.Delete() );
    }

    #endregion
    #region 🟧 Work with references

    /// <summary>
    /// Finds a reference by identifier that can be either owned or inherited.
    /// </summary>
    /// <param name="strIdentifier">Identifier.</param>
    /// <param name="bIncludeInherited">Specifies whether inherited references should be considered as well.</param>
    /// <returns>Reference.</returns>
    public Reference? FindReference( string strIdentifier, bool bIncludeInherited )
    {
        return
            ( bIncludeInherited ? AllReferences : OwnedReferences )
            .FirstOrDefault( rf => rf.Identifier.Equals( strIdentifier, StringComparison.OrdinalIgnoreCase ) );
    }

    /// <summary>
    /// Creates reference from data source (used when an ontology is loaded).
    /// </summary>
    /// <param name="iId">Link ID.</param>
    /// <param name="strIdentifier">Link identifier.</param>
    /// <param name="cnType">Link type.</param>
    /// <returns>Reference.</returns>
    internal Reference LoadReference( int iId, string strIdentifier, Connection cnType )
    {
        var rf = new Reference( this, iId, strIdentifier, cnType );
        OwnedReferences.Add( rf );

        return rf;
    }

    /// <summary>
    /// Deletes all owned links.
    /// </summary>
    public void DeleteAllLinks()
    {
        EnsureIsNotDeleted();
        // Links are de-duplicated and copied before deletion, since deleting a link removes its
        // references from this collection.
        OwnedReferences.Select( rf => rf.OwnerLink ).Distinct().ToList().ForEach( lk => lk.Delete() );
    }

    #endregion
}
