/*
 * Defines a collection of ontology elements on top of the shared identified-element collection.
 * Its constructors and its add, remove and clear methods are internal, and each one forwards
 * unchanged to the base implementation.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine
{
    #region SSS

    public class OntologyElementCollection<T> : IdentifiedElementCollection<T>
        where T : OntologyElement
    {
        #region SSS - Constructors

        /// <summary>
        /// Because every constructor is internal, only code in this assembly can create these
        /// collections.
        /// </summary>
        internal OntologyElementCollection() : base() { }

        internal OntologyElementCollection(int iCapacity) : base(iCapacity) { }

        internal OntologyElementCollection(System.Collections.Generic.IEnumerable<T> es) : base(es) { }

        #endregion

        #region SSS - Methods

        internal void Add(T e) => base.Add(e);       

        internal void Add(System.Collections.Generic.IEnumerable<T> es) => base.Add(es);

        /// <summary>
        /// Removes the element by its id rather than by reference, with matching left to the base
        /// collection.
        /// </summary>
        internal void Remove(int iId) => base.Remove(iId);

        internal void Remove(T e) => base.Remove(e);

        internal void Clear() => base.Clear();

        #endregion
    }
    #endregion
}
