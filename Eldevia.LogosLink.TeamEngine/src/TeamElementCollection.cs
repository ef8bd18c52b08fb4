/*
 * Collection of team elements whose Add, Remove and Clear are re-declared as internal and forward
 * to the base. Calls through this type are therefore possible only inside this assembly, such as
 * Team's own additions and removals.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.TeamEngine;

    public class TeamElementCollection<T> : IdentifiedElementCollection<T> where T : TeamElement
    {
        internal new void Add(T e)
        {
            base.Add(e);
        }

        internal new void Add(IEnumerable<T> es)
        {
            base.Add(es);
        }

        internal new void Remove(int iId)
        {
            base.Remove(iId);
        }

        internal new void Remove(T e)
        {
            base.Remove(e);
        }

        internal new void Clear()
        {
            base.Clear();
        }
    }
