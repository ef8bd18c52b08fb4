using Eldevia.LogosLink.ContextEngine;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine;

/// <summary>
/// Represents a response that indicates one or more agents.
/// </summary>
public class AgentResponsePart: ResponsePart
{
    public AgentCollection ResponseAgents { get; } = new AgentCollection();

    internal AgentResponsePart(Response reOwner, Speaker? spSubjectSpeakerScope, Speaker? spObjectSpeakerScope, Agent? agObjectAgentScope, IEnumerable<Entity>? eysObjectEntityScopes):
        base(reOwner, spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, eysObjectEntityScopes) { }

    /// <summary>
    /// Gets the full response text that the response part has as the base for the checking of its supporting text ranges.
    /// </summary>
    /// <remarks>
    /// This applies only when the response part carries plain text. When it returns the empty string,
    /// it will be replaced with a string that blurbs about the problem where the part is being managed.
    /// </remarks>
    public override string FullResponseText
    {
        get
        {
            // Agents are joined in collection order with " / ", and an empty collection gives the
            // empty string that the remarks above describe.
            return DataConversion.MakeList(this.ResponseAgents.Select(sp => sp.FullName), " / ", false);
        }
    }

    /// <summary>Gets a value indicating whether this <see cref="ResponsePart"/> is deemed to be "blank".</summary>
    /// <remarks>
    /// Notice that this property is about the "actual content" and not about the issues about a missing field.
    /// For example, a <see cref="ResponsePart"/> object that has no <see cref="ResponseAgents"/> objects is blank.
    /// </remarks>
    public override bool IsBlank
    {
        get
        {
            return this.ResponseAgents.Count == 0;
        }
    }

    /// <summary>Gets the kind of question that this response part responds to.</summary>
    public new AgentQuestion OwnerQuestion
    {
        get
        {
            // The cast holds as long as the owning response targets an AgentQuestion; any other
            // question type throws InvalidCastException.
            return (AgentQuestion)this.OwnerResponse.TargetQuestion;
        }
    }

    /// <summary>
    /// Adds the specified <see cref="Agent"/> object to those that are referred to by this <see cref="AgentResponsePart"/> object.
    /// </summary>
    /// <param name="agResponse">The agent to add to the agents.</param>
    public void AddResponseAgent(Agent agResponse)
    {
        // The agent must belong to the embedded context's Agents, so a missing context is rejected
        // first, before that collection is used.
        PropertyValidator.ValidatePropertyObject("EmbeddedContext", this.OwnerResponse.Owner.EmbeddedContext, false);
        Validation.ValidatePropertyItem("agResponse", agResponse, false, this.OwnerResponse.Owner.EmbeddedContext.Agents);

        // The single-agent rule is checked before the duplicate test, so re-adding the one
        // existing agent to a single-agent question throws rather than being ignored.
        if (this.ResponseAgents.Count == 1 && this.OwnerQuestion.AllowsMultiple == false)
        {
            throw new SemanticsException("This response part already has an agent, and the associated question does not allow multiple.");
        }

        // Adding an agent that is already present is a silent no-op, so the collection never holds
        // duplicates.
        if (this.ResponseAgents.Contains(agResponse) == true)
        {
            return;
        }

        this.ResponseAgents.Add(agResponse);
    }


    /// <summary>
    /// Remove the specified <see cref="Agent"/> object from those that are referred to by this <see cref="AgentResponsePart"/> object.
    /// </summary>
    /// <param name="agResponse">The agent to remove from the agents.</param>
    /// <remarks>
    /// If the agent is not found in the collection, no exception is thrown.
    /// </remarks>
    public void RemoveResponseAgent(Agent agResponse)
    {
        if (this.ResponseAgents.Contains(agResponse) == false)
        {
            return;
        }

        this.ResponseAgents.Remove(agResponse);
    }

    /// <summary>
    /// Removes all the <see cref="Agent"/> objects in this <see cref="AgentResponsePart"/> object's collection of those.
    /// </summary>
    public void RemoveAllResponseAgents()
    {
        // ToList takes a snapshot first because RemoveResponseAgent changes ResponseAgents while
        // the loop runs.
        this.ResponseAgents.ToList().ForEach(RemoveResponseAgent);
    }
}
