using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Represents a conflict between two <see cref="ArgumentationElement"/> instances 
/// on co-creating an argumentation model.
/// </summary>
public class Conflict : ArgumentationRelation
{
  internal Conflict(ArgumentationModel amOwner, int iId, Proposition propSource, ArgumentationElement areTarget)
    : base(amOwner, iId)
  {
    // Source is assigned while Target is still null, so the same-element rule is enforced by the
    // Target setter on the next line.
    Source = propSource;
    Target = areTarget;
  }

  /// <inheritdoc />
  public override string SortKey => Source.SortKey;

  /// <inheritdoc />
  public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Conflict;

  /// <inheritdoc />
  public override string TypePrefix => "CF";

  /// <summary>
  /// Gets the source <see cref="Proposition"/> that is in conflict.
  /// </summary>
  public Proposition Source
  {
    get => _eSource;
    internal set
    {
      Validation.ValidatePropertyItem(nameof(Source), value, false, Owner.Propositions);

      // Source and Target may not refer to the same element. Each setter checks against the other
      // side.
      if (Target == value)
      {
        throw new SemanticsException("The source and target cannot be the same.");
      }

      _eSource = value;
    }
  }

  /// <summary>
  /// Gets the target of the conflict, which can either be a <see cref="Proposition"/> or an <see cref="Inference"/>.
  /// </summary>
  public ArgumentationElement Target
  {
    get => _eTarget;
    internal set
    {
      Validation.ValidatePropertyItem(nameof(Target), value, false, Owner.ArgumentationElements);

      if (Source == value)
      {
        throw new SemanticsException("The target and source cannot be the same.");
      }

      _eTarget = value;
    }
  }

  /// <inheritdoc />
  public override ArgumentationModelElementCollection<Proposition> AbstractSources
    => new ArgumentationModelElementCollection<Proposition> { Source };

  /// <inheritdoc />
  public override ArgumentationElement AbstractTarget => Target;

  /// <inheritdoc />
  protected override void DeleteImpl()
  {
    // The force that expresses this conflict is deleted first.
    IncomingIllocutionaryForce?.Delete();

    // A snapshot is taken because deleting a conflict that targets this one removes it from this
    // collection during the loop.
    IncomingArgumentationRelations.ToList().ForEach(arel => arel.Delete());

    // This unlinks the conflict from both ends and from the owner, so nothing still refers to it.
    Source.OutgoingArgumentationRelations.Remove(this);
    Target.IncomingArgumentationRelations.Remove(this);
    Owner.Conflicts.Remove(this);
  }

  private Proposition _eSource;
  private ArgumentationElement _eTarget;
}
