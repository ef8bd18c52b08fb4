/*
 * Hides the base collection's mutators as internal, so only the engine can add, remove or clear
 * team elements.
 */
using System.Collections.Generic;

using Eldevia.LogosLink.Common;



namespace Eldevia.LogosLink.TeamEngine
{
    public class TeamElementCollection<T> : IdentifiedElementCollection<T> where T: TeamElement
    {
        internal new void Add (T e) {base.Add (e); }
        internal new void Add (IEnumerable<T> es) {base.Add (es); }

        internal new void Remove (int iId) {base.Remove (iId); }
        internal new void Remove (T e) {base.Remove (e); }

        internal new void Clear () {base.Clear (); }
    }
}
