using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

using System;
using System.Collections.Generic;
using System.Linq;


namespace Eldevia.LogosLink.AgencyEngine
{

  /// <summary>
  /// Represents a speaker, a person or a collective entity involved in a debate regarding an
  /// argumentative context, being internal or external.
  /// </summary>
  public class Speaker : AgencyModelElement
  {

    private string m_strName;
    private string m_strDescription;
    private string m_strBeliefs;
    private string m_strDesires;
    private string m_strIntentions;

    /// <summary>
    /// Holds each Agent once; AddLinkedAgent ignores duplicates and accepts only Agents of the
    /// embedded context.
    /// </summary>
    private readonly List<Agent> m_agsLinked = new List<Agent>();


    /// <summary>
    /// Sets the name first, so uniqueness is checked against the owner's Speakers; the free-text
    /// fields start empty, not null.
    /// </summary>
    internal Speaker(AgencyModel aymOwner, int iId, string strName)
      : base(aymOwner, iId)
    {
      Name = strName;
      Description = string.Empty;
      Beliefs = string.Empty;
      Desires = string.Empty;
      Intentions = string.Empty;
    }


    /// <summary>
    /// The name of a Speaker.
    /// </summary>
    public string Name
    {
      get { return m_strName; }
      set
      {
        // Requires 1 to 128 characters, distinct from every other Speaker's name; this Speaker is
        // excluded so it can reassign its own name.
        PropertyValidator.ValidatePropertyStringUnique(nameof(Name), value, 1, 128,
          Owner.Speakers.Where(sp => sp != this).Select(sp => sp.Name));
        m_strName = value;
      }
    } // Name

    /// <summary>
    /// A free text description of a Speaker object.
    /// </summary>
    public string Description
    {
      get { return m_strDescription; }
      set
      {
        PropertyValidator.ValidatePropertyString(nameof(Description), value, 0, 4000);
        m_strDescription = value;
      }
    } // Description

    /// <summary>
    /// A free text description of the beliefs of the Speaker object.
    /// </summary>
    public string Beliefs
    {
      get { return m_strBeliefs; }
      set
      {
        PropertyValidator.ValidatePropertyString(nameof(Beliefs), value, 0, 4000);
        m_strBeliefs = value;
      }
    } // Beliefs

    /// <summary>
    /// A free text description of the desires of the Speaker object.
    /// </summary>
    public string Desires
    {
      get { return m_strDesires; }
      set
      {
        PropertyValidator.ValidatePropertyString(nameof(Desires), value, 0, 4000);
        m_strDesires = value;
      }
    } // Desires

    /// <summary>
    /// A free text description of the intentions of the Speaker object.
    /// </summary>
    public string Intentions
    {
      get { return m_strIntentions; }
      set
      {
        PropertyValidator.ValidatePropertyString(nameof(Intentions), value, 0, 4000);
        m_strIntentions = value;
      }
    } // Intentions


    public override AgencyModelElementKind ElementKind { get { return AgencyModelElementKind.Speaker; } }

    public override string TypePrefix { get { return "SP"; } }

    public override string SimpleText { get { return Name; } }


    /// <summary>
    /// List of external Agents linked to the Speaker.
    /// </summary>
    public IReadOnlyList<Agent> LinkedAgents { get { return m_agsLinked; } }


    /// <summary>
    /// Determines whether a string is present somewhere in the properties of the class, be them scalar or object ones.
    /// The comparison is case-insensitive.
    /// </summary>
    /// <param name="strText">The string to look for.</param>
    /// <param name="bIncludeAllProperties">Specifies whether all the scalar properties must be included in the search.</param>
    /// <param name="bIncludeRelatedItems">Specifies whether item collections owned by this one must also be matched.</param>
    /// <returns>True if the string is found, false otherwise.</returns>
    public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
    {
      // The name is always searched; the description is searched only when bIncludeAllProperties
      // is set. Beliefs, desires and intentions are never searched.
      return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || Name.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
        bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Merges Speakers into this Speaker.
    /// </summary>
    /// <param name="sps">The Speakers to be merged.</param>
    public void Merge(IEnumerable<Speaker> sps)
    {
      MergeItems(sps, Owner.Speakers);
    }

    /// <summary>
    /// Associates an existing Agent from the CPoiRA embedded context to that Speaker.
    /// </summary>
    /// <param name="ag">An Agent from the embedded CPoiRA context.</param>
    public void AddLinkedAgent(Agent ag)
    {
      // Fails when the owning model has no embedded context, since the Agent is checked against
      // that context's Agents.
      PropertyValidator.ValidatePropertyObject(nameof(AgencyModel.EmbeddedContext), Owner.EmbeddedContext, false);
      Validation.ValidatePropertyItem(nameof(ag), ag, false, Owner.EmbeddedContext.Agents);
      if (m_agsLinked.Contains(ag))
      {
        return;
      }
      m_agsLinked.Add(ag);
    }

    /// <summary>
    /// Removes an external Agent from the list of linked Agents.
    /// </summary>
    /// <param name="ag">An external Agent.</param>
    public void RemoveLinkedAgent(Agent ag)
    {
      if (!m_agsLinked.Contains(ag))
      {
        return;
      }
      m_agsLinked.Remove(ag);
    }

    /// <summary>
    /// Deletes the "LinkedAgents" list.
    /// </summary>
    public void ClearLinkedAgents()
    {
      m_agsLinked.Clear();
    }

    /// <summary>
    /// Parts whose subject or object speaker is a merged source are folded into the part that has
    /// this Speaker in that role and the same remaining scopes; the sources are deleted afterwards.
    /// </summary>
    protected override void MergeItemsImpl<T>(IEnumerable<T> itsSources)
    {

      // With the merge, some responses may loose their unicity since only a pair of speakers is
      // used as a unique key.

      // Make a list of all speakers that will disappear.

      List<Speaker> spsMerged = itsSources.Cast<Speaker>().ToList();
      // Only responses to speaker-scoped questions can have parts scoped to a source speaker.
      foreach (Response reExisting in Owner.Responses.Where(re => re.TargetQuestion.HasSubjectSpeakerScope ||
        re.TargetQuestion.HasObjectSpeakerScope))
      {
        foreach (Speaker spSource in spsMerged)
        {

          // Adjust all first-speaker occurrences.

          foreach (ResponsePart repFirst in reExisting.ResponseParts.Where(rep => rep.SubjectSpeakerScope == spSource))
          {
            // Gets the part for the same scope set with this Speaker as subject, then folds the
            // source's part into it.
            ResponsePart repMerged = reExisting.GetResponsePartForScopeSet(this, repFirst.ObjectSpeakerScope, repFirst.ObjectAgentScope, repFirst.ObjectEntityScopes);
            reExisting.AdjustResponsePartsAfterMerge(repMerged, repFirst);
          }

          // Adjust all second-speaker occurrences.

          foreach (ResponsePart repSecond in reExisting.ResponseParts.Where(rep => rep.ObjectSpeakerScope == spSource))
          {
            // Same as above for the object role; the subject and the remaining scopes are kept.
            ResponsePart repMerged = reExisting.GetResponsePartForScopeSet(repSecond.SubjectSpeakerScope, this, repSecond.ObjectAgentScope, repSecond.ObjectEntityScopes);
            reExisting.AdjustResponsePartsAfterMerge(repMerged, repSecond);
          }
        }
      }

      // Delete all speakers that disappeared.

      spsMerged.ForEach(sp => sp.Delete());
    }

    protected override Exception CanDelete()
    {
      // Only the last Speaker is protected: deleting it would leave answered subject-scoped
      // questions without any speaker.
      if (Owner.Speakers.Count == 1)
      {
        if (Owner.EmbeddedQuestionSet.Questions.Any(qu => qu.HasSubjectSpeakerScope && qu.Response != null))
        {
          return new SemanticsException("The speaker cannot be deleted because there are responses to speaker-scoped questions.");
        }
      }
      return null;
    }

    protected override void DeleteImpl()
    {

      // Responses involving the speaker may or may not have to go, depending on the existence of other speakers.

      Owner.Responses.ForEach(re => re.RemovePartsForScope(this));
      Owner.Speakers.Remove(this);
    }


  }

}
