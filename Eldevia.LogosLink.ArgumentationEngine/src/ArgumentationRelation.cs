using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Represents an argumentation relation of a certain kind that connects one or more <see cref="Proposition"/> instances.
/// </summary>
public abstract class ArgumentationRelation : ArgumentationElement
{
  /// <summary>
  /// Gets the set of abstract source properties of this argumentation relation.
  /// </summary>
  public abstract ArgumentationModelElementCollection<Proposition> AbstractSources { get; }

  /// <summary>
  /// Gets the abstract target of this argumentation relation.
  /// </summary>
  public abstract ArgumentationElement AbstractTarget { get; }

  internal ArgumentationRelation(ArgumentationModel amOwner, int iId)
    : base(amOwner, iId)
  {
  }

  /// <inheritdoc />
  public override int Index => AbstractSources.Min(prop => prop.Index);

  /// <inheritdoc />
  public override string SimpleText
    => DataConversion.MakeList(AbstractSources.Select(prop => prop.SimpleText), " / ") + " -> " + AbstractTarget.SimpleText;

  /// <summary>
  /// Gets the discourse orientation of core relation expressed by this argumentation relation,
  /// which can either be <see cref="DiscourseOrientation.Downstream"/>, <see cref="DiscourseOrientation.Upstream"/>
  /// or <see cref="DiscourseOrientation.Combined"/> if it's impossible to determine an orientation.
  /// </summary>
  public DiscourseOrientation Orientation
  {
    get
    {
      // Positions are compared by discourse index. With sources at 2 and 3, a target at 5 gives
      // Downstream, a target at 1 gives Upstream, and a target at 3 gives Combined. A source with
      // the same index as the target also gives Combined.
      if (AbstractSources.All(propSource => propSource.Index < AbstractTarget.Index))
      {
        return DiscourseOrientation.Downstream;
      }

      // If there are no sources, the first All is already true and Downstream is returned, so this
      // is never reached.
      if (AbstractSources.All(propSource => propSource.Index > AbstractTarget.Index))
      {
        return DiscourseOrientation.Upstream;
      }

      return DiscourseOrientation.Combined;
    }
  }

  /// <summary>
  /// Gets the <see cref="TransitionAnchoredIllocutionaryForce"/> to which this argumentation relation is connected,
  /// if any.
  /// </summary>
  public TransitionAnchoredIllocutionaryForce? IncomingIllocutionaryForce
  {
    get => _aifIncomingIllocutionaryForce;
    internal set
    {
      // The force is checked against the owner's collection before the field is assigned.
      Validation.ValidatePropertyItem(nameof(IncomingIllocutionaryForce), value, true, Owner.IllocutionaryForces);
      _aifIncomingIllocutionaryForce = value;
    }
  }

  /// <inheritdoc />
  public override IllocutionaryForce? AbstractIncomingIllocutionaryForce => IncomingIllocutionaryForce;

  /// <summary>
  /// Gets the transition associated to this argumentation relation by the incoming <see cref="TransitionAnchoredIllocutionaryForce"/>,
  /// if any.
  /// </summary>
  public Transition? AssociatedTransition => IncomingIllocutionaryForce?.Anchor;

  /// <inheritdoc />
  public override bool MatchesText(string strText, bool bIncludeAllProperties = false, bool bIncludeRelatedItems = false)
  {
    if (base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems))
      return true;

    // Related items are searched only on request. They get no bIncludeRelatedItems argument, so
    // the search stops one step away.
    if (bIncludeRelatedItems)
    {
      if (AbstractSources.Any(prop => prop.MatchesText(strText, bIncludeAllProperties, false)))
        return true;

      if (AbstractTarget.MatchesText(strText, bIncludeAllProperties, false))
        return true;
    }

    return false;
  }

  private TransitionAnchoredIllocutionaryForce? _aifIncomingIllocutionaryForce;
}
