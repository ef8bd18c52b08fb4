using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Represents a target, substring or a word within the content of a <see cref="Locution"/>, 
/// which is labelled by a concept of <see cref="OntologyEngine"/>.
/// </summary>
public class Denotation : ArgumentationModelElement
{
  internal Denotation(Locution locOwner, int iId, TextRange tr, Concept conTarget)
    : base(locOwner.Owner, iId)
  {
    // An embedded ontology is required because Target is validated against its concepts.
    if (Owner.EmbeddedOntology is null)
    {
      throw new SemanticsException("Denotations cannot be created unless there is an embedded ontology.");
    }

    // OwnerLocution must be set first, because both the range validation and the text lookup read
    // the owner locution's content.
    OwnerLocution = locOwner;
    RangeInLocution = tr;
    Target = conTarget;
  }

  internal Denotation(Locution locOwner, int iId, string strContent, Concept conTarget)
    : base(locOwner.Owner, iId)
  {
    if (Owner.EmbeddedOntology is null)
    {
      throw new SemanticsException("Denotations cannot be created unless there is an embedded ontology.");
    }

    OwnerLocution = locOwner;
    // The range is derived from the first match. For example, "no" in "no, no" yields the range
    // starting at 0.
    Content = strContent;
    Target = conTarget;
  }

  /// <inheritdoc />
  public override int Index => OwnerLocution.Index;

  /// <summary>
  /// Gets or sets the text range of this denotation within its owner locution.
  /// </summary>
  public TextRange RangeInLocution
  {
    get => _trRangeInLocution;
    set
    {
      Validation.ValidatePropertyTextRange(nameof(RangeInLocution), value, false, OwnerLocution.Content);
      _trRangeInLocution = value;
    }
  }

  /// <summary>
  /// Gets the text range of this denotation within the whole content of the owner dataset.
  /// </summary>
  public TextRange RangeInContent => RangeInLocution.RelativeToAbsolute(OwnerLocution.Range);

  /// <summary>
  /// Gets or sets the content of this denotation.
  /// </summary>
  /// <remarks>
  /// The 'content' property is actually a text/string property and not an object/array/collection property.
  /// By setting this property, the first occurrence of the specified text will be located in the locution content
  /// and stored as the <see cref="RangeInLocution"/>.
  /// </remarks>
  public string Content
  {
    // Content is never stored; it is always read back from the owner locution through the range.
    get => OwnerLocution.Content.GetSubstringFromRange(RangeInLocution);
    set
    {
      PropertyValidator.ValidatePropertyString(nameof(Content), value, 1, int.MaxValue);
      
      TextRange tr = OwnerLocution.Content.FindFirstOccurrence(value, false);

      // An empty range means the text does not occur in the locution, so the range is left
      // unchanged.
      if (tr.IsEmpty)
      {
        throw new SemanticsException("The text cannot be found in the locution content.");
      }

      RangeInLocution = tr;
    }
  }

  /// <inheritdoc />
  public override string SortKey => OwnerLocution.SortKey + ":" + RangeInLocution.Start.ToString("D10");

  /// <inheritdoc />
  public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Denotation;

  /// <inheritdoc />
  public override string TypePrefix => "DN";

  /// <remarks>
  /// The simple text of a denotation is its <see cref="Content"/>.
  /// </remarks>
  public override string SimpleText => Content;

  /// <summary>
  /// Gets the owner locution of this denotation.
  /// </summary>
  public Locution OwnerLocution
  {
    get => _locOwnerLocution;
    private set
    {
      Validation.ValidatePropertyItem(nameof(OwnerLocution), value, false, Owner.Locutions);
      _locOwnerLocution = value;
    }
  }

  /// <summary>
  /// Gets the concept in the embedded ontology of the core project the owner dataset depends on
  /// that this denotation points at.
  /// </summary>
  public Concept Target
  {
    get => _conTarget;
    set
    {
      // The constructors have already rejected a model without an embedded ontology.
      Validation.ValidatePropertyItem(nameof(Target), value, false, Owner.EmbeddedOntology!.Concepts);
      _conTarget = value;
    }
  }

  /// <inheritdoc />
  public override bool MatchesText(string strText, bool bIncludeAllProperties = false, bool bIncludeRelatedItems = false)
  {
    return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)
      || Content.Contains(strText, StringComparison.OrdinalIgnoreCase);
  }

  /// <inheritdoc />
  protected override void DeleteImpl()
  {
    // Only the owner locution's list is updated; the concept keeps no link back to the denotation.
    OwnerLocution.Denotations.Remove(this);
  }

  private TextRange _trRangeInLocution;
  private Locution _locOwnerLocution;
  private Concept _conTarget;
}
