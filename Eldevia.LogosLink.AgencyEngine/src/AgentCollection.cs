/*
 * Keeps a set of Agent elements whose constructors and mutators (Add, Remove by id or element,
 * Clear) are internal and forward to ElementCollection, so only this assembly can change it
 * through this type.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.AgencyEngine;

/// <summary>
/// Represents a collection of <see cref="Agent"/> objects.
/// </summary>
public class AgentCollection: ElementCollection<Agent>
{
    internal AgentCollection() { }
    internal AgentCollection(int iCapacity): base(iCapacity) { }
    internal AgentCollection(IEnumerable<Agent> ags): base(ags) { }
    /// <summary>
    /// The new modifier hides the base member only for references typed as AgentCollection.
    /// </summary>
    internal new void Add(Agent ag)
    {
        base.Add(ag);
    }
    internal new void Add(IEnumerable<Agent> ags)
    {
        base.Add(ags);
    }
    internal new void Remove(int iId)
    {
        base.Remove(iId);
    }
    internal new void Remove(Agent ag)
    {
        base.Remove(ag);
    }
    internal new void Clear()
    {
        base.Clear();
    }
}
