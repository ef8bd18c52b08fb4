/*
 * Base for one scoped portion of a Response. It records the subject speaker, object speaker,
 * object agent and object entities it applies to, together with linked position adherences and
 * supporting text ranges. Subclasses supply blankness and the full response text. Adding a
 * supporting range makes the owning model's text read-only. Removing ranges makes it read-write
 * again once the model reports that no ranges remain.
 */
using System.Text;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.AgencyEngine;

public abstract class ResponsePart
{
  private Response? m_reOwner;
  public Response OwnerResponse
  {
    get => m_reOwner!;
    private set
    {
      PropertyValidator.ValidatePropertyObject(nameof(OwnerResponse), value, false);
      m_reOwner = value;
    }
  }
  
  public Speaker? SubjectSpeakerScope { get; }
  public Speaker? ObjectSpeakerScope { get; }
  public Eldevia.LogosLink.ContextEngine.Agent? ObjectAgentScope { get; }
  public OrderedAgencyModelElementCollection<Entity> ObjectEntityScopes { get; } = new();

  /// <summary>
  /// Builds a readable scope label. For example, subject Ann, object agent Bob and entities X and Y
  /// give "subject Ann; object Bob, X, Y". An unscoped part gives an empty string.
  /// </summary>
  public string ScopeSetText
  {
    get
    {
      var strSubject = SubjectSpeakerScope?.SimpleText;
      string?[] astrObjects =
      [
        ObjectSpeakerScope?.SimpleText,
        ObjectAgentScope?.SimpleText,
        ObjectEntityScopes.Count == 0 ? null : DataConversion.MakeList(ObjectEntityScopes.Select(ey => ey.SimpleText), ", ")
      ];
      var sb = new StringBuilder();
      if (strSubject != null)
      {
        sb.Append("subject ");
        sb.Append(strSubject);
      }
      // Null slots for missing object scopes are dropped, so only the scopes that are present
      // appear in the label.
      var strObjects = DataConversion.MakeList(astrObjects.Where(str => str != null).Cast<string>(), ", ");
      if (strObjects.Length > 0)
      {
        // The "; " separator is added only when a subject part was written before it.
        if (sb.Length > 0)
          sb.Append("; ");
        sb.Append("object ");
        sb.Append(strObjects);
      }
      return sb.ToString();
    }
  }

  private readonly List<Adherence> m_adsLinked = [];
  public IReadOnlyList<Adherence> LinkedPositionAdherences => m_adsLinked;

  private readonly List<TextRange> m_trsSupporting = [];

  public IReadOnlyList<TextRange> SupportingTextRanges => m_trsSupporting;

  public abstract bool IsBlank { get; }

  public abstract string FullResponseText { get; }

  public virtual Question OwnerQuestion => OwnerResponse.TargetQuestion;

  internal ResponsePart(Response reOwner, Speaker? spSubjectSpeakerScope, Speaker? spObjectSpeakerScope,
    Eldevia.LogosLink.ContextEngine.Agent? agObjectAgentScope, IEnumerable<Entity>? eysObjectEntityScopes)
  {
    OwnerResponse = reOwner;
    SubjectSpeakerScope = spSubjectSpeakerScope;
    ObjectSpeakerScope = spObjectSpeakerScope;
    ObjectAgentScope = agObjectAgentScope;
    if (eysObjectEntityScopes != null)
      ObjectEntityScopes.Add(eysObjectEntityScopes);
  }

  public override string ToString()
  {
    return $"{GetType().Name} ({ScopeSetText}): {FullResponseText}";
  }

  public void AddLinkedPositionAdherence(Position po, AdherenceDegree add)
  {
    // Requires the owning model to have an embedded context, and requires the position to be one
    // of that context's positions.
    PropertyValidator.ValidatePropertyObject(nameof(OwnerResponse.Owner.EmbeddedContext),
      OwnerResponse.Owner.EmbeddedContext, false);
    Validation.ValidatePropertyItem(nameof(po), po, false, OwnerResponse.Owner.EmbeddedContext!.Positions);
    // A position that is already linked is ignored, so the first adherence degree given for it is
    // kept.
    if (m_adsLinked.Any(ad => ad.Position == po))
      return;
    m_adsLinked.Add(new Adherence(po, add));
  }

  public void RemoveLinkedPositionAdherence(Adherence ad)
  {
    // Removing an adherence that is not linked does nothing.
    if(!m_adsLinked.Contains(ad))
      return;
    m_adsLinked.Remove(ad);
  }

  public void RemoveLinkedPositionAdherence(Position po)
  {
    var ad = m_adsLinked.FirstOrDefault(ad => ad.Position == po);
    if(ad == null)
      return;
    m_adsLinked.Remove(ad);
  }

  public void ClearLinkedPositionAdherences()
  {
    m_adsLinked.Clear();
  }

  /// <summary>
  /// The range must be valid against the owning model's text content. A range that is already
  /// present is not added twice.
  /// </summary>
  public void AddSupportingTextRange(TextRange tr)
  {
    Validation.ValidatePropertyTextRange(nameof(tr), tr, false, OwnerResponse.Owner.TextContent);
    if (m_trsSupporting.Contains(tr))
      return;
    m_trsSupporting.Add(tr);
    // Once any supporting range exists, the model's text is made read-only so that the ranges keep
    // pointing at the same text.
    OwnerResponse.Owner.MakeTextContextReadOnly();
  }

  public void RemoveSupportingTextRange(TextRange tr)
  {
    m_trsSupporting.Remove(tr);
    // The text becomes editable again only when the whole model has no text ranges left, not
    // merely this part.
    if(!OwnerResponse.Owner.AreThereTextRanges())
      OwnerResponse.Owner.MakeTextContextReadWrite();
  }

  public void RemoveAllSupportingTextRanges()
  {
    m_trsSupporting.Clear();
    if(!OwnerResponse.Owner.AreThereTextRanges())
      OwnerResponse.Owner.MakeTextContextReadWrite();
  }
}
