namespace Eldevia.LogosLink.ContextEngine;

#region using ...

using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

#endregion

/// <summary>
/// Represents a theme. 
/// </summary>

public class Theme: ContextElement
{
  private string m_strName = null;
  private string m_strDescription = null;
  private Theme m_thParent = null;

  /// <summary>
  /// Sub-themes of the theme.
  /// </summary>
  public ContextElementCollection<Theme> SubThemes { get; } = new ContextElementCollection<Theme>();

  /// <summary>
  /// Positions created for the theme.
  /// </summary>
  public ContextElementCollection<Position> Positions { get; } = new ContextElementCollection<Position>();

  /// <summary>
  /// Agents created for the theme.
  /// </summary>
  public ContextElementCollection<Agent> Agents { get; } = new ContextElementCollection<Agent>();

  /// <summary>
  /// Creates all themes that first have to pass integrity verification. Not to be used to create a completely new theme.
  /// </summary>
  /// <param name="cxOwner">Context which contains the theme.</param>
  /// <param name="iId">Theme id.</param>
  /// <param name="strIdentifier">Theme identifier.</param>
  /// <param name="strName">Theme name.</param>
  internal Theme(Context cxOwner, int iId, string strIdentifier, string strName): base(cxOwner, iId, strIdentifier)
  {
    // Name runs its uniqueness check against every theme in the context, not just siblings.
    Name = strName;
    Description = string.Empty;
  }      // Theme

  /// <summary>
  /// Name of the theme. Must be unique and cannot contain the separator character.
  /// </summary>
  public string Name
  {
    get => m_strName;
    set
    {
      // Length 1 to 128, unique across the whole context; the '/' check below keeps FullName
      // splittable.
      PropertyValidator.ValidatePropertyStringUnique("Name", value, 1, 128, Owner.Themes.Where(th => th != this).Select(th => th.Name));
      if (value.Contains("/"))
        throw new DataValidationException("Theme names cannot contain the '/' character, which is reserved as a separator.");
      m_strName = value;
    }
  }      // Name

  /// <summary>
  /// Flags whether the theme is a root theme, rather than a sub-theme.
  /// </summary>
  public bool IsRoot => ParentTheme == null;

  /// <summary>
  /// Depth of the theme in the hierarchy.
  /// </summary>
  public int Depth
  {
    get
    {
      // Recursive; depth 0 for a root, so a theme under a root under nothing has depth 1.
      if (!IsRoot)
        return 1 + ParentTheme.Depth;
      return 0;
    }
  }

  /// <summary>
  /// Full hierarchic name of the theme.
  /// </summary>
  public string FullName
  {
    get
    {
      // Example: root "A" with child "B" gives "A/B"; unique names without '/' make this
      // unambiguous.
      if (!IsRoot)
        return ParentTheme.FullName + "/" + Name;
      return Name;
    }
  }      // FullName

  /// <summary>
  /// Description of the theme. Optional for data validation. Must be non-null, therefore can be string.Empty. Use string.IsNullOrWhiteSpace
  /// wherever appropriate.
  /// </summary>
  public string Description
  {
    get => m_strDescription;
    set
    {
      PropertyValidator.ValidatePropertyString("Description", value, 0, 4000);
      m_strDescription = value;
    }
  }      // Description

  /// <summary>
  /// Returns the item kind.
  /// </summary>
  public override ContextElementKind ElementKind => ContextElementKind.Theme;

  /// <summary>
  /// Returns the handle type prefix.
  /// </summary>
  public override string TypePrefix => "TH";

  /// <summary>
  /// Returns the text string which uniquely identifies the item for users in textual representation.
  /// </summary>
  public override string SimpleText => FullName;

  /// <summary>
  /// Returns a sort key built from the keys of the ancestors and this theme, so that themes sort after their ancestors.
  /// </summary>
  public string DependencySortKey
  {
    get
    {
      // Built from keys rather than names, so example keys K1 and K5 give "K1/K5" for a child,
      // sorting after "K1".
      if (ParentTheme == null)
        return Key;
      else
        return ParentTheme.DependencySortKey + "/" + Key;
    }
  }      // DependencySortKey

  /// <summary>
  /// Parent theme if any, or null if this is a root theme. You can change the parent theme if semantics is maintained: a theme cannot be parent of an ancestor.
  /// </summary>
  public Theme ParentTheme
  {
    get => m_thParent;
    set
    {
      // Null is allowed and makes the theme a root.
      Validation.ValidatePropertyItem("ParentTheme", value, true, Owner.Themes);
      if (value != null)
      {
        // Refuses self-parenting and parenting by a descendant, either of which would make the
        // hierarchy cyclic and the recursive properties endless.
        if (value == this || value.IsDescendantOf(this))    // Is 'value' a descendant of 'this' (meaning that 'this' is an ancestor)?
          throw new SemanticsException($"The theme {value.Key} cannot be parent of {Key} because it is already its descendant.");
      }
      // Validation runs first, so a refused value leaves the old parent and SubThemes unchanged.
      m_thParent?.SubThemes.Remove(this);
      m_thParent = value;
      if (m_thParent != null)
        m_thParent.SubThemes.Add(this);
    }
  }      // ParentTheme

  /// <summary>
  /// Agents of the theme which don't have parents.
  /// </summary>
  public ContextElementCollection<Agent> RootAgents => new ContextElementCollection<Agent>(Agents.Where(ag => ag.IsRoot));

  /// <summary>
  /// Tests whether the element matches a keyword text.
  /// </summary>
  /// <param name="strText">String to match.</param>
  /// <param name="bIncludeAllProperties">Search in all properties.</param>
  /// <param name="bIncludeRelatedItems">Search in related items.</param>
  /// <returns>Returns a value indicating whether the element matches a keyword text.</returns>
  public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems) => !(!base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) && !Name.Contains(strText, StringComparison.OrdinalIgnoreCase) && !(bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase)) && !(bIncludeRelatedItems && SubThemes.Any(thSub => thSub.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems))) && !(bIncludeRelatedItems && Positions.Any(po => po.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems))) && !(bIncludeRelatedItems && Agents.Any(ag => ag.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems))));

  /// <summary>
  /// Ancestor at root level.
  /// </summary>
  public Theme RootAncestor
  {
    get
    {
      if (ParentTheme != null)
        return ParentTheme.RootAncestor;
      else
        return this;
    }
  }      // RootAncestor

  /// <summary>
  /// Returns all ancestors of this theme.
  /// </summary>
  public IEnumerable<Theme> GetAncestors()
  {
    EnsureIsNotDeleted();
    var llAncestors = new List<Theme>();
    // Walks up to the root; the list is ordered nearest parent first.
    for (var thAncestor = ParentTheme; thAncestor != null; thAncestor = thAncestor.ParentTheme)
      llAncestors.Add(thAncestor);
    return llAncestors;
  }      // GetAncestors

  /// <summary>
  /// Returns all descendants of this theme.
  /// </summary>
  public IEnumerable<Theme> GetDescendants()
  {
    EnsureIsNotDeleted();
    var llDescendants = new List<Theme>();
    foreach (var thSub in SubThemes)
    {
      llDescendants.Add(thSub);
      // Depth-first: each sub-theme is followed by its own descendants.
      llDescendants.AddRange(thSub.GetDescendants());
    }
    return llDescendants;
  }      // GetDescendants

  /// <summary>
  /// Tests whether this theme is an ancestor of the target.
  /// </summary>
  /// <param name="thTarget">Theme of which this might be an ancestor.</param>
  /// <returns>Returns a value indicating whether this theme is an ancestor of the target.</returns>
  public bool IsAncestorOf(Theme thTarget) => thTarget.GetAncestors().Contains(this);

  /// <summary>
  /// Tests whether this theme is a desendant of the target.
  /// </summary>
  /// <param name="thTarget">Theme of who this might be a desendant.</param>
  /// <returns>Returns a value indicating whether this theme is an desendant of the target.</returns>
  public bool IsDescendantOf(Theme thTarget) => GetAncestors().Contains(thTarget);

  /// <summary>
  /// Returns all positions, including those of sub-themes.
  /// </summary>
  /// <returns>Collection of all positions in this theme, including sub-themes.</returns>
  public ContextElementCollection<Position> GetOwnOrDescendantPositions()
  {
    var col = new ContextElementCollection<Position>(Positions);
    foreach (var thSub in GetDescendants())
    {
      col.Add(thSub.Positions);
    }
    return col;
  }      // GetOwnOrDescendantPositions

  /// <summary>
  /// Finds a position from its identifier or just the statement.
  /// </summary>
  /// <param name="strIdentifierOrStatement">Identifier or statement to search.</param>
  /// <param name="bIncludeSubThemes">Include sub-themes in the search.</param>
  /// <returns>Position found, or null if it doesn't exist.</returns>
  public Position FindPosition(string strIdentifierOrStatement, bool bIncludeSubThemes)
  {
    var col = bIncludeSubThemes ? GetOwnOrDescendantPositions() : Positions;
    var po = col.FirstOrDefault(po => po.Identifier.Equals(strIdentifierOrStatement, StringComparison.OrdinalIgnoreCase));
    // Identifier matches win over statement matches, even if a statement match appears earlier in
    // the collection.
    po ??= col.FirstOrDefault(po => po.Statement.Equals(strIdentifierOrStatement, StringComparison.OrdinalIgnoreCase));
    return po;
  }      // FindPosition

  /// <summary>
  /// Adds a new position without identifier, in which case the next unique sequential identifier is assigned.
  /// </summary>
  /// <param name="strStatement">Position statement.</param>
  /// <returns>Newly added position.</returns>
  public Position AddNewPosition(string strStatement) => AddNewPosition(Owner.GetNewIdentifier(), strStatement);

  /// <summary>
  /// Adds a new position.
  /// </summary>
  /// <param name="strIdentifier">Position identifier.</param>
  /// <param name="strStatement">Position statement.</param>
  /// <returns>Newly added position.</returns>
  public Position AddNewPosition(string strIdentifier, string strStatement)
  {
    EnsureIsNotDeleted();
    // The id comes from the context, so it is unique across all element kinds; a failing statement
    // makes the constructor remove the position again.
    var po = new Position(this, Owner.GetNewId(), strIdentifier, strStatement);
    Owner.RaiseItemCreated(po);
    return po;
  }      // AddNewPosition

  /// <summary>
  /// Loads an existing position from a file. Only called internally.
  /// </summary>
  /// <param name="iId">Item id of the position.</param>
  /// <param name="strIdentifier">Position identifier.</param>
  /// <param name="strStatement">Position statement.</param>
  /// <returns>Newly loaded position.</returns>
  internal Position LoadPosition(int iId, string strIdentifier, string strStatement) => new Position(this, iId, strIdentifier, strStatement);

  /// <summary>
  /// Removes a position from the theme.
  /// </summary>
  /// <param name="iId">Id of the position to be removed.</param>
  public void DeletePosition(int iId)
  {
    // Throws if the id is not a position of this theme, even if it exists elsewhere in the
    // context.
    Dataset.EnsureIdExists(iId, Positions);
    Positions[iId].Delete();
  }      // DeletePosition

  /// <summary>
  /// Removes all positions.
  /// </summary>
  public void DeleteAllPositions()
  {
    EnsureIsNotDeleted();
    // Iterates over a copy because each Delete removes the position from Positions.
    Positions.ToList().ForEach(po => po.Delete());
  }      // DeleteAllPositions

  /// <summary>
  /// Returns all agents, including those of sub-themes.
  /// </summary>
  /// <returns>Collection of all agents in this theme, including sub-themes.</returns>
  public ContextElementCollection<Agent> GetOwnOrDescendantAgents()
  {
    var col = new ContextElementCollection<Agent>(Agents);
    foreach (var thSub in GetDescendants())
    {
      col.Add(thSub.Agents);
    }
    return col;
  }      // GetOwnOrDescendantAgents

  /// <summary>
  /// Finds an agent from its identifier or just name.
  /// </summary>
  /// <param name="strIdentifierOrName">Identifier or name to search.</param>
  /// <param name="bIncludeSubThemes">Include sub-themes in the search.</param>
  /// <returns>Agent found, or null if it doesn't exist.</returns>
  public Agent FindAgent(string strIdentifierOrName, bool bIncludeSubThemes)
  {
    var col = bIncludeSubThemes ? GetOwnOrDescendantAgents() : Agents;
    var ag = col.FirstOrDefault(ag => ag.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
    // Lookup order is identifier, then name, then full name; the first stage with a match wins.
    ag ??= col.FirstOrDefault(ag => ag.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
    ag ??= col.FirstOrDefault(ag => ag.FullName.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
    return ag;
  }      // FindAgent

  /// <summary>
  /// Adds a new agent without identifier, in which case the next unique sequential identifier is assigned.
  /// </summary>
  /// <param name="strName">Agent's name.</param>
  /// <returns>Newly added agent.</returns>
  public Agent AddNewAgent(string strName) => AddNewAgent(Owner.GetNewIdentifier(), strName);

  /// <summary>
  /// Adds a new agent.
  /// </summary>
  /// <param name="strIdentifier">Agent identifier.</param>
  /// <param name="strName">Agent's name.</param>
  /// <returns>Newly added agent.</returns>
  public Agent AddNewAgent(string strIdentifier, string strName)
  {
    EnsureIsNotDeleted();
    var ag = new Agent(this, Owner.GetNewId(), strIdentifier, strName);
    Owner.RaiseItemCreated(ag);
    return ag;
  }      // AddNewAgent

  /// <summary>
  /// Loads an existing agent from a file. Only called internally.
  /// </summary>
  /// <param name="iId">Item id of the agent.</param>
  /// <param name="strIdentifier">Agent identifier.</param>
  /// <param name="strName">Agent name.</param>
  /// <param name="agParent">Parent of the agent to be created.</param>
  /// <returns>Newly loaded agent.</returns>
  internal Agent LoadAgent(int iId, string strIdentifier, string strName, Agent agParent) => new Agent(this, iId, strIdentifier, strName)
  {
    ParentAgent = agParent
  };

  /// <summary>
  /// Removes an agent from the theme.
  /// </summary>
  /// <param name="iId">Id of the agent to be removed.</param>
  public void DeleteAgent(int iId)
  {
    Dataset.EnsureIdExists(iId, Agents);
    Agents[iId].Delete();
  }      // DeleteAgent

  /// <summary>
  /// Removes all agents.
  /// </summary>
  public void DeleteAllAgents()
  {
    EnsureIsNotDeleted();
    Agents.ToList().ForEach(ag => ag.Delete());
  }      // DeleteAllAgents

  /// <summary>
  /// Removes all relationships, then the whole element.
  /// </summary>
  protected override void DeleteImpl()
  {
    // Positions and agents are deleted before sub-themes are re-parented, so only this theme's own
    // content is removed; sub-themes survive.
    DeleteAllPositions();
    DeleteAllAgents();
    // Sub-themes move up to this theme's parent, or become roots if this is a root.
    if (ParentTheme != null)
      SubThemes.ToList().ForEach(thSub => thSub.ParentTheme = ParentTheme);
    else
      SubThemes.ToList().ForEach(thSub => thSub.ParentTheme = null);
    ParentTheme?.SubThemes.Remove(this);
    Owner.Themes.Remove(this);
  }      // DeleteImpl
}      // class Theme
