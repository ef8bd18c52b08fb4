using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace Eldevia.LogosLink.AgencyEngine
{

  /// <summary>
  /// Represents the kind of Response Part of a Response added by an external Speaker.
  /// </summary>
  public abstract class ResponsePart
  {

    /// <summary>
    /// Kept private so every addition goes through AddSupportingTextRange, which validates the
    /// range against the owner's text content and locks that content.
    /// </summary>
    private readonly List<TextRange> m_trsSupporting = new List<TextRange>();

    /// <summary>
    /// List of Entity scopes for the object.
    /// </summary>
    public OrderedAgencyModelElementCollection<Entity> ObjectEntityScopes { get; } = new OrderedAgencyModelElementCollection<Entity>();

    /// <summary>
    /// At most one Adherence per Position; AddLinkedPositionAdherence skips a Position that is
    /// already linked.
    /// </summary>
    private readonly List<Adherence> m_adsLinked = new List<Adherence>();

    private Response m_reOwner;


    /// <summary>
    /// The owner must be non-null, as the OwnerResponse setter validates it; the scopes may be
    /// null. A null entity sequence leaves ObjectEntityScopes empty.
    /// </summary>
    internal ResponsePart(Response reOwner, Speaker spSubjectSpeakerScope, Speaker spObjectSpeakerScope,
      Agent agObjectAgentScope, IEnumerable<Entity> eysObjectEntityScopes)
    {
      OwnerResponse = reOwner;
      SubjectSpeakerScope = spSubjectSpeakerScope;
      ObjectSpeakerScope = spObjectSpeakerScope;
      ObjectAgentScope = agObjectAgentScope;
      if (eysObjectEntityScopes != null)
      {
        ObjectEntityScopes.Add(eysObjectEntityScopes);
      }
    }


    /// <summary>
    /// Determines whether this Response is blank, as defined for each Question type.
    /// </summary>
    public abstract bool IsBlank { get; }

    /// <summary>
    /// Gets the full text of the response. This property returns the complete text content of the response, which may include the main response text and any other relevant text associated with the specific question type.
    /// </summary>
    /// <remarks>This property is useful for obtaining the complete response text regardless of the current response type.</remarks>
    public abstract string FullResponseText { get; }

    /// <summary>
    /// Gets the question associated with a specific response object.
    /// </summary>
    /// <remarks>Each type of response derives from <see cref="ResponsePart"/> and contains a
    /// strongly-typed property referencing a question object of the associated type.</remarks>
    public abstract Question OwnerQuestion { get; }

    /// <summary>
    /// Returns the text of this response.
    /// </summary>
    /// <returns>A textual representation of this object.</returns>
    public override string ToString()
    {
      return $"{GetType().Name} ({ScopeSetText}): {FullResponseText}";
    }

    /// <summary>
    /// List of text ranges from the external text source supporting the response.
    /// </summary>
    public IReadOnlyList<TextRange> SupportingTextRanges
    {
      get { return m_trsSupporting; }
    }

    /// <summary>
    /// Returns a text representation of the "Speaker/Agent/Entity" scope set of this part.
    /// NULL items are left out.
    /// </summary>
    public string ScopeSetText
    {
      get
      {
        // A null scope yields a null string here, so it is dropped below instead of printing an
        // empty item.
        string strSubject = SubjectSpeakerScope?.SimpleText;
        // An empty entity collection becomes null rather than an empty string, so the filter below
        // removes it and no stray separator appears.
        string[] astrObject = new string[] { ObjectSpeakerScope?.SimpleText, ObjectAgentScope?.SimpleText,
          ObjectEntityScopes.Count == 0 ? null : ObjectEntityScopes.Select(ey => ey.SimpleText).MakeList(", ") };
        StringBuilder sb = new StringBuilder();
        // The subject keeps its trailing "; " even when no object part follows, for example
        // "subject Ann; ".
        if (strSubject != null)
        {
          sb.Append("subject ");
          sb.Append(strSubject);
          sb.Append("; ");
        }
        // Joins only the non-null object scopes: speaker, agent and entities give "object Bob,
        // Agent1, E1, E2".
        string strObject = astrObject.Where(str => str != null).Cast<string>().MakeList(", ");
        if (strObject.Length > 0)
        {
          sb.Append("object ");
          sb.Append(strObject);
        }
        return sb.ToString();
      }
    }

    /// <summary>
    /// The Response that owns this object. This property can only be set once on
    /// initialization.
    /// </summary>
    public Response OwnerResponse
    {
      get { return m_reOwner; }
      // Private and called only from the constructor, which is why the owner cannot change after
      // construction.
      private set
      {
        PropertyValidator.ValidatePropertyObject(nameof(OwnerResponse), value);
        m_reOwner = value;
      }
    }

    /// <summary>
    /// The Speaker involved in the Response that owns this object.
    /// </summary>
    public Speaker SubjectSpeakerScope { get; }

    /// <summary>
    /// The Speaker scope of the Response that owns this object, null if not applicable.
    /// </summary>
    public Speaker ObjectSpeakerScope { get; }

    /// <summary>
    /// The Agent scope of the Response that owns this object, null if not applicable.
    /// </summary>
    public Agent ObjectAgentScope { get; }

    /// <summary>
    /// List of Position Adherence objects from the embedded context linked to this object.
    /// This only applies to Responses that are semantic and that are about Position scopes.
    /// </summary>
    public IReadOnlyList<Adherence> LinkedPositionAdherences
    {
      get { return m_adsLinked; }
    }

    /// <summary>
    /// Associates a Position from the CPoiRA embedded context with the speaker referenced
    /// by this object. Possibly a new adherence degree may be applied.
    /// If the Position is already linked, nothing is done.
    /// </summary>
    /// <param name="po">The Position to be included in this object.</param>
    /// <param name="add">The new adherence degree to apply.</param>
    public void AddLinkedPositionAdherence(Position po, AdherenceDegree add)
    {
      // Fails when the owning model has no embedded context, since the Position must be checked
      // against that context's Positions.
      PropertyValidator.ValidatePropertyObject(nameof(EmbeddedContext), OwnerResponse.Owner.EmbeddedContext);
      Validation.ValidatePropertyItem(nameof(po), po, false, OwnerResponse.Owner.EmbeddedContext.Positions);
      // Matches on Position only, so relinking a Position with a different degree keeps the first
      // degree.
      if (m_adsLinked.Any(ad => ad.Position == po))
      {
        return;
      }
      // Each link gets its own Adherence pairing the Position with the given degree.
      m_adsLinked.Add(new Adherence(po, add));
    }

    /// <summary>
    /// Removes an Adherence from the list of linked Adherences.
    /// </summary>
    /// <param name="ad">An Adherence.</param>
    public void RemoveLinkedPositionAdherence(Adherence ad)
    {
      if (!m_adsLinked.Contains(ad))
      {
        return;
      }
      m_adsLinked.Remove(ad);
    }

    /// <summary>
    /// Removes an Adherence belonging to a Position from the list of linked Adherences.
    /// If there is none for that Position, nothing is done.
    /// </summary>
    /// <param name="po">A Position.</param>
    public void RemoveLinkedPositionAdherence(Position po)
    {
      Adherence adFound = m_adsLinked.FirstOrDefault(ad => ad.Position == po);
      if (adFound == null)
      {
        return;
      }
      m_adsLinked.Remove(adFound);
    }

    /// <summary>
    /// Deletes the "LinkedPositions" list.
    /// </summary>
    public void ClearLinkedPositionAdherences()
    {
      m_adsLinked.Clear();
    }

    /// <summary>
    /// Adds a TextRange object to the list of supporting text ranges.
    /// This operation can only be performed if a text content is associated with the element.
    /// When calling this method, the TextContent is set as read-only.
    /// </summary>
    /// <param name="tr">The TextRange to be included in this object.</param>
    public void AddSupportingTextRange(TextRange tr)
    {
      // Validated against the owner's text content before being stored, so a range from another
      // text never enters the list.
      Validation.ValidatePropertyTextRange(nameof(tr), tr, false, OwnerResponse.Owner.TextContent);
      m_trsSupporting.Add(tr);
      // Locks the shared text content so that the stored ranges stay consistent with the text they
      // point into.
      OwnerResponse.Owner.MakeTextContextReadOnly();
    }

    /// <summary>
    /// Deletes a TextRange object from the list of supporting text ranges.
    /// When no text range is left, the TextContent is set as read-write.
    /// </summary>
    public void RemoveSupportingTextRange(TextRange tr)
    {
      m_trsSupporting.Remove(tr);
      // The check is model-wide, so the text stays read-only while any other part still holds a
      // range.
      if (!OwnerResponse.Owner.AreThereTextRanges())
      {
        OwnerResponse.Owner.MakeTextContextReadWrite();
      }
    }

    /// <summary>
    /// Deletes all the TextRange objects from the list of supporting text ranges.
    /// When no text range is left in the model, the TextContent is set as read-write.
    /// </summary>
    public void RemoveAllSupportingTextRanges()
    {
      m_trsSupporting.Clear();
      // The check is model-wide, so the text stays read-only while any other part still holds a
      // range.
      if (!OwnerResponse.Owner.AreThereTextRanges())
      {
        OwnerResponse.Owner.MakeTextContextReadWrite();
      }
    }


  }

}
