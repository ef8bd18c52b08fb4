namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Represents an illocutionary force (change of epistemic, doxastic, practical or emotive state).
/// </summary>
public abstract class IllocutionaryForce : ArgumentationModelElement
{
  /// <remarks>
  /// This constructor is internal since it does not validate the owner (and will consequently cause a crash 
  /// if the owner does not have a reference to this item in its corresponding collection).
  /// This behaviour is by design: it is the user’s responsibility to ensure consistency when using this method 
  /// from within the library, and end users must always rely on the <see cref="ArgumentationModel"/> API.
  /// </remarks>
  internal IllocutionaryForce(ArgumentationModel amOwner, int iId)
    : base(amOwner, iId)
  {
  }

  /// <summary>
  /// Gets the discourse element to which this illocutionary force is anchored, which can either be a locution or a transition.
  /// </summary>
  public abstract DiscourseElement AbstractAnchor { get; }

  /// <summary>
  /// Gets the argumentation element to which this illocutionary force points to, which can either be a proposition or an argumentation relation.
  /// </summary>
  public abstract ArgumentationElement AbstractContent { get; }

  /// <inheritdoc />
  public override int Index => AbstractAnchor.Index;

  /// <inheritdoc />
  public override string SortKey => AbstractAnchor.SortKey;

  /// <inheritdoc />
  public override string SimpleText => AbstractAnchor.SimpleText + " -> " + AbstractContent.SimpleText;

  /// <inheritdoc />
  public override bool MatchesText(string strText, bool bIncludeAllProperties = false, bool bIncludeRelatedItems = false)
  {
    // A match on this force's own properties is enough to return true.
    if (base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems))
      return true;

    // The anchor and the content are searched only when related items are requested.
    if (bIncludeRelatedItems)
    {
      // The anchor and content search only their own text, because bIncludeRelatedItems is passed
      // as false, so the search goes no further.
      if (AbstractAnchor.MatchesText(strText, bIncludeAllProperties, false))
        return true;

      if (AbstractContent.MatchesText(strText, bIncludeAllProperties, false))
        return true;
    }

    return false;
  }
}
