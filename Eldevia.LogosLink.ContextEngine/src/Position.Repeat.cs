namespace Eldevia.LogosLink.ContextEngine;

#region using ...

using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;

#endregion

/// <summary>
/// Represents a position that one or more agents may hold.
/// </summary>

public class Position: ContextElement
{
  private string m_strStatement = null;
  private string m_strDescription = null;
  private Theme m_thOwner = null;

  /// <summary>
  /// Creates all positions that first have to pass integrity verification. Not to be used to create a completely new position.
  /// </summary>
  /// <param name="thOwner">Owner theme.</param>
  /// <param name="iId">Item id.</param>
  /// <param name="strIdentifier">Item identifier.</param>
  /// <param name="strStatement">Statement of the position.</param>
  internal Position(Theme thOwner, int iId, string strIdentifier, string strStatement): base(thOwner.Owner, iId, strIdentifier)
  {
    // The owner theme is set before the statement, because the uniqueness check on Statement reads
    // the positions of OwnerTheme, and this setter already adds the position to that theme.
    OwnerTheme = thOwner;
    try
      { Statement = strStatement; }
    catch
    {
      // Removes the half-built position, which is already in the theme's Positions after
      // OwnerTheme was assigned, then rethrows the original validation error.
      OwnerTheme.DeletePosition(iId);     // We end up here if there's a validation/semantics problem, leaving a Position which no longer has its Theme assigned, which has to be removed from collections.
      throw;
    }

    // Description must be non-null, so it starts as an empty string, which passes the 0 to 4000
    // length check.
    Description = string.Empty;
  }      // Position

  /// <summary>
  /// Statement of the position. Must be unique within the owner theme.
  /// </summary>
  public string Statement
  {
    get => m_strStatement;
    set
    {
      // Length must be 1 to 1024 and unique among the other positions of the same theme only;
      // positions of other themes may repeat a statement.
      PropertyValidator.ValidatePropertyStringUnique("Statement", value, 1, 1024, OwnerTheme.Positions.Where(po => po != this).Select(po => po.Statement));
      m_strStatement = value;
    }
  }      // Statement

  /// <summary>
  /// Description of the position. Optional for data validation. Must be non-null, therefore can be string.Empty. Use string.IsNullOrWhiteSpace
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
  /// Indicates whether the position is dominant. This has to be enquired because it is not a known property but a static assumption. Dominance is necessary for a position
  /// to be acquiescing or resisting.
  /// </summary>
  public TriValue IsDominant
  {
    get;
    set;
  }

  /// <summary>
  /// Is the position resisting? It is, if it has at least one incompatible position that is dominant. It is not, if all incompatible positions are non-dominant.
  /// </summary>
  public TriValue IsResisting
  {
    get
    {
      // A single incompatible position known to be dominant is enough; an empty incompatible set
      // falls through to the All test and yields False.
      if (IncompatiblePositions.Any(po => po.IsDominant.IsTrue))
        return TriValue.True;
      // Reached only when no incompatible position is surely dominant; any Indeterminate dominance
      // among them leaves the result Indeterminate.
      if (IncompatiblePositions.All(po => po.IsDominant.IsFalse))
        return TriValue.False;
      return TriValue.Indeterminate;
    }
  }      // IsResisting

  /// <summary>
  /// Is the position acquiescing? It is, if it is compatible with at least one dominant position.
  /// </summary>
  public TriValue IsAcquiescing
  {
    get
    {
      // Compatible positions span the whole context, so a dominant position in any theme makes
      // this True; indeterminate dominance never gives Indeterminate here.
      if (CompatiblePositions.Any(po => po.IsDominant.IsTrue))
        return TriValue.True;
      return TriValue.False;
    }
  }      // IsAcquiescing

  /// <summary>
  /// Returns the item kind.
  /// </summary>
  public override ContextElementKind ElementKind => ContextElementKind.Position;

  /// <summary>
  /// Returns the handle type prefix.
  /// </summary>
  public override string TypePrefix => "PO";

  /// <summary>
  /// Returns the text string which uniquely identifies the item for users in textual representation.
  /// </summary>
  public override string SimpleText => Statement;

  /// <summary>
  /// The theme which owns the position.
  /// </summary>
  public Theme OwnerTheme
  {
    get => m_thOwner;
    set
    {
      // Validated before the old theme is touched, so a rejected value leaves the position in its
      // current theme.
      Validation.ValidatePropertyItem("OwnerTheme", value, false, Owner.Themes);
      // Moves the position: removes it from the old theme's collection before adding it to the new
      // one; the null check covers the first assignment from the constructor.
      m_thOwner?.Positions.Remove(this);
      m_thOwner = value;
      m_thOwner.Positions.Add(this);
    }
  }      // OwnerTheme

  /// <summary>
  /// Items incompatible with this. This is a writable collection.
  /// </summary>
  public ContextElementCollection<Position> IncompatiblePositions
  {
    // Writing to this collection directly skips the symmetric update; AddIncompatiblePosition and
    // RemoveIncompatiblePosition keep both sides in step.
    get;
  } = new ContextElementCollection<Position>();

  /// <summary>
  /// Positions compatible with this.
  /// </summary>
  public ContextElementCollection<Position> CompatiblePositions => new ContextElementCollection<Position>(Owner.Positions.Where(po => po != this && !IncompatiblePositions.Contains(po)));

  /// <summary>
  /// Dominant positions incompatible with this. Semantically: dominant positions this one resists.
  /// </summary>
  public ContextElementCollection<Position> ResistingDominantPositions => new ContextElementCollection<Position>(IncompatiblePositions.Where(po => po.IsDominant.IsTrue));

  /// <summary>
  /// Dominant positions compatible with this, which are in the same theme hierarchy. Semantically: dominant positions this one acquiesces to.
  /// </summary>
  public ContextElementCollection<Position> AcquiescingToDominantPositions => new ContextElementCollection<Position>(CompatiblePositions.Where(po => po.OwnerTheme.RootAncestor == OwnerTheme.RootAncestor && po.IsDominant.IsTrue));

  /// <summary>
  /// Holds at most one adherence per agent, enforced by AddNewAdherence.
  /// </summary>
  private readonly List<AgentAdherence> m_aads = new List<AgentAdherence>();

  /// <summary>
  /// Adherences of this position to different agents, each in its own adherence.
  /// </summary>
  public IReadOnlyList<AgentAdherence> Adherences => m_aads;

  /// <summary>
  /// Tests whether the element matches a keyword text.
  /// </summary>
  /// <param name="strText">String to match.</param>
  /// <param name="bIncludeAllProperties">Search in all properties.</param>
  /// <param name="bIncludeRelatedItems">Search in related items.</param>
  /// <returns>Returns a value indicating whether the element matches a keyword text.</returns>
  public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems) => base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || Statement.Contains(strText, StringComparison.OrdinalIgnoreCase) || bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase);

  /// <summary>
  /// Adds an item to the set of incompatible positions.
  /// </summary>
  /// <param name="po">Incompatible position.</param>
  public void AddIncompatiblePosition(Position po)
  {
    // The other position must belong to the same context; it may lie in any theme.
    Validation.ValidatePropertyItem("po", po, false, Owner.Positions);
    // The relation is kept symmetric, so one side containing it means both do; repeats are
    // ignored.
    if (IncompatiblePositions.Contains(po))
      return;
    IncompatiblePositions.Add(po);
    po.IncompatiblePositions.Add(this);
  }      // AddIncompatiblePosition

  /// <summary>
  /// Removes an incompatible position.
  /// </summary>
  /// <param name="po">Incompatible position to be removed.</param>
  public void RemoveIncompatiblePosition(Position po)
  {
    if (!IncompatiblePositions.Contains(po))
      return;
    // Both sides are removed so the relation stays symmetric.
    IncompatiblePositions.Remove(po);
    po.IncompatiblePositions.Remove(this);
  }      // RemoveIncompatiblePosition

  /// <summary>
  /// Removes all incompatible positions.
  /// </summary>
  public void RemoveAllIncompatiblePositions() => IncompatiblePositions.ToList().ForEach(RemoveIncompatiblePosition);

  /// <summary>
  /// Adds a new adherence of this position to an agent.
  /// </summary>
  /// <param name="ag">Agent which is adhering with the position.</param>
  /// <param name="add">Degree of adherence.</param>
  /// <returns>Newly added adherence.</returns>
  public AgentAdherence AddNewAdherence(Agent ag, AdherenceDegree add)
  {
    // Duplicate agents are rejected rather than replaced, so changing a degree needs a delete
    // first.
    if (m_aads.Any(aad => aad.Agent == ag))
      throw new SemanticsException($"This position already has an adherence for agent '{ag}'.");
    var ad = new AgentAdherence(ag, this, add);
    m_aads.Add(ad);
    // The agent side is linked too, so the adherence is reachable from both ends.
    ag.LinkAdherence(ad);
    return ad;
  }      // AddNewAdherence

  /// <summary>
  /// Deletes an adherence of this position to an agent.
  /// </summary>
  /// <param name="ag">Agent who had been adhering with the position.</param>
  public void DeleteAdherence(Agent ag)
  {
    var ad = m_aads.FirstOrDefault(ad => ad.Agent == ag);
    if (ad == null)
      return;
    m_aads.Remove(ad);
    ag.UnLinkAdherence(ad);
  }      // DeleteAdherence

  /// <summary>
  /// Deletes all adherences of this position.
  /// </summary>
  public void DeleteAllAdherences() => Adherences.ToList().ForEach(aad =>
  {
    DeleteAdherence(aad.Agent);
  });

  /// <summary>
  /// Removes all relationships, then the whole element.
  /// </summary>
  protected override void DeleteImpl()
  {
    // Relations and adherences are cleared first so no other position or agent keeps a reference
    // to the deleted position.
    RemoveAllIncompatiblePositions();
    DeleteAllAdherences();
    OwnerTheme.Positions.Remove(this);
  }      // DeleteImpl

  /// <summary>
  /// Called by Adherence's constructor to link the adherence to the position. Low-level method not to be called in application code.
  /// </summary>
  /// <param name="aad">Adherence to link.</param>
  internal void LinkAdherence(AgentAdherence aad) => m_aads.Add(aad);

  /// <summary>
  /// Called by Adherence's Delete to unlink the adherence from the position. Low-level method not to be called in application code.
  /// </summary>
  /// <param name="aad">Adherence to unlink.</param>
  internal void UnLinkAdherence(AgentAdherence aad) => m_aads.Remove(aad);
}      // class Position
