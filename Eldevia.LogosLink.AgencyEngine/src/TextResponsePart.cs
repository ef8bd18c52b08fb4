using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using System.Collections.Generic;


namespace Eldevia.LogosLink.AgencyEngine
{
  /// <summary>
  /// Represents a text Response Part added by an external Speaker. This is a commentary text provided by a speaker and related to a speaker and an eventual agent.
  /// It's the classic way of debating ideas.
  /// It can also be a semantic response, which a text response with one single external speaker as scope and linked agent.
  /// </summary>
  public class TextResponsePart : ResponsePart
  {

    /// <summary>
    /// Never null: the constructor sets it to empty and the setter validates every value.
    /// </summary>
    private string m_strResponseText;


    internal TextResponsePart(Response reOwner, Speaker spSubjectSpeakerScope, Speaker spObjectSpeakerScope,
      Agent agObjectAgentScope, IEnumerable<Entity> eysObjectEntityScopes)
      : base(reOwner, spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, eysObjectEntityScopes)
    {
      ResponseText = string.Empty;
    }


    /// <summary>
    /// The response text of the text response part.
    /// </summary>
    public string ResponseText
    {
      get { return m_strResponseText; }
      set
      {
        // No upper bound beyond int.MaxValue; the empty string is allowed and means a blank part.
        PropertyValidator.ValidatePropertyString(nameof(ResponseText), value, 0, int.MaxValue);
        m_strResponseText = value;
      }
    }

    /// <summary>
    /// Gets the full text of the response. This property returns the complete text content of
    /// the response, which includes the main response text.
    /// </summary>
    /// <remarks>This property is useful for obtaining the complete response text regardless of the 
    /// current response type.</remarks>
    public override string FullResponseText
    {
      get
      {
        return ResponseText;
      }
    }

    /// <summary>
    /// Blank means empty text; whitespace-only text does not count as blank.
    /// </summary>
    public override bool IsBlank { get { return ResponseText.Length == 0; } }

    /// <summary>
    /// The cast assumes that a text part always belongs to a Response targeting a TextQuestion; any
    /// other question type throws InvalidCastException.
    /// </summary>
    public new TextQuestion OwnerQuestion { get { return (TextQuestion)OwnerResponse.TargetQuestion; } }
    
  }

}
