using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine;

/// <summary>
/// Represents an agency question, i.e. a question that is answered by indicating an agent.
/// </summary>
public class AgentQuestion: Question
{
    private bool m_bAllowsMultiple;
    internal AgentQuestion(QuestionGroup qgOwner, int iId, string strIdentifier, string strWording, bool bAllowsMultiple):
        base(qgOwner, iId, strIdentifier, strWording)
    {
        this.AllowsMultiple = bAllowsMultiple;
    }

    /// <summary>Gets or sets a value indicating whether this <see cref="Question"/> allows for many agents in the responses.</summary>
    public bool AllowsMultiple
    {
        get
        {
            return this.m_bAllowsMultiple;
        }
        set
        {
            // Only the change from allowing multiple to allowing one is checked; narrowing is
            // refused while any existing part still names two or more agents, so stored data never
            // breaks the new rule.
            if (this.m_bAllowsMultiple == true && value == false && this.Response != null)
            {
                // The cast assumes every part of an agent question's response is an
                // AgentResponsePart; any other part type would throw InvalidCastException.
                if (this.Response.ResponseParts.Cast<AgentResponsePart>().Any(arp => arp.ResponseAgents.Count > 1))
                    throw new SemanticsException("The question has at least one response with multiple agents.");
            }
            this.m_bAllowsMultiple = value;
        }
    }

    /// <summary>Gets the kind of this question element.</summary>
    public override QuestionSetElementKind ElementKind { get { return QuestionSetElementKind.AgentQuestion; } }

    /// <summary>Gets a short string that the <see cref="Response"/> objects related to this <see cref="Question"/> prepend to their text.</summary>
    public override string TypePrefix { get { return "AQ"; } }
}
