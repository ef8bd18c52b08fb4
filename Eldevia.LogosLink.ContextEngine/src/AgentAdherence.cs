/*
 * Ties an Adherence to the Agent holding it; Agent is not part of Equals or GetHashCode, so
 * identical adherences of two agents compare equal.
 */
namespace Eldevia.LogosLink.ContextEngine;

public class AgentAdherence : Adherence
{
    internal AgentAdherence(Agent ag, Position po, AdherenceDegree add) : base(po, add)
    {
        Agent = ag;
    }

    public override string ToString()
    {
        return $"{base.ToString()} of {Agent}";
    }

    public Agent Agent { get; }
}
