using System.Collections.Generic;

using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine
{
    ///
    /// <summary>
    /// Provides a collection to handle <see cref="ContextElement"/> objects.
    /// </summary>
    ///
    public class ContextElementCollection<T> : IdentifiedElementCollection<T>
        where T : ContextElement
    {
        #region construction

        ///
        /// <summary>
        /// Initialises a new instance of the ContextElementCollection class.
        /// </summary>
        ///
        internal ContextElementCollection() { }

        ///
        /// <summary>
        /// Initialises a new instance of the ContextElementCollection class
        /// that has the specified initial capacity.
        /// </summary>
        ///
        internal ContextElementCollection(int iCapacity) : base(iCapacity) { }

        ///
        /// <summary>
        /// Initialises a new instance of the ContextElementCollection class
        /// containing elements copied from the specified enumerable.
        /// </summary>
        ///
        internal ContextElementCollection(IEnumerable<T> es) : base(es) { }
        #endregion

        #region specific

        ///
        /// <summary>
        /// Adds the specified element to the end of this collection.
        /// </summary>
        ///
        internal void Add(T e)
        {
            // These wrappers are internal, so code outside this assembly can read the collections
            // but not change them. Add(IEnumerable<T>) is also what the collection initializer in
            // Context.ContextElements calls for each sequence.
            base.Add(e);
        }

        ///
        /// <summary>
        /// Adds the specified elements to the end of this collection.
        /// </summary>
        ///
        internal void Add(IEnumerable<T> es)
        {
            base.Add(es);
        }

        ///
        /// <summary>
        /// Removes the element with the specified Id from the collection.
        /// </summary>
        ///
        internal void Remove(int iId)
        {
            // This removes by Id, while the overload below removes a given instance. Both defer to
            // the base collection.
            base.Remove(iId);
        }

        ///
        /// <summary>
        /// Removes the specified element from the collection.
        /// </summary>
        ///
        internal void Remove(T e)
        {
            base.Remove(e);
        }

        ///
        /// <summary>
        /// Removes all the elements from this collection.
        /// </summary>
        ///
        internal void Clear()
        {
            // This empties the collection itself only. It does not call Delete on the elements
            // removed.
            base.Clear();
        }

        #endregion
    }
}
