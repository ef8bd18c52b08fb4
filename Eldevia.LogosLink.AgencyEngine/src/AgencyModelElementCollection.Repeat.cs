/*
 * A typed collection of agency model elements that re-declares Add, Remove and Clear as internal,
 * so only this assembly can change its contents through this type.
 */
using Eldevia.LogosLink.Common;


namespace Eldevia.LogosLink.AgencyEngine
{

    public class AgencyModelElementCollection<T> : ElementCollection<T> where T : AgencyModelElement
    {

        internal AgencyModelElementCollection() { }
        
        internal AgencyModelElementCollection(int iCapacity) : base(iCapacity) { }

        internal AgencyModelElementCollection(IEnumerable<T> es) : base(es) { }



        /// <summary>
        /// Because these use new rather than override, a reference typed as the base
        /// ElementCollection still resolves to the base members.
        /// </summary>
        internal new void Add(T e) => base.Add(e);

        internal new void Add(IEnumerable<T> es) => base.Add(es);

        internal new void Remove(int iId) => base.Remove(iId);

        internal new void Remove(T e) => base.Remove(e);

        internal new void Clear() => base.Clear();
        
    }

}
