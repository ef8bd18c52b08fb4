/*
 * Collects elements of one corpus element type on top of ElementCollection. Every constructor and
 * mutator here is internal and forwards unchanged to the base. Instances are therefore built and
 * changed inside this assembly, while the type itself is public.
 */
using System.Collections;
using System.Collections.Generic;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine
{
    public class CorpusElementCollection<T> : ElementCollection<T> where T : CorpusElement
    {
        #region CorpusElementCollection()
        internal CorpusElementCollection() : base()
        {
        }
        #endregion

        #region CorpusElementCollection(int iCapacity)
        internal CorpusElementCollection(int iCapacity) : base(iCapacity)
        {
        }
        #endregion

        #region CorpusElementCollection()
        /// <summary>
        /// Starts the collection already filled from the given sequence, as the base constructor
        /// handles it.
        /// </summary>
        internal CorpusElementCollection(IEnumerable<T> es) : base(es)
        {
        }
        #endregion

        #region Add()
        internal void Add(T e)
        {
            base.Add(e);
        }
        #endregion

        #region Add()
        internal void Add(IEnumerable<T> es)
        {
            base.Add(es);
        }
        #endregion

        #region Remove()
        /// <summary>
        /// Removes by element id rather than by reference; what happens for an unknown id is
        /// decided by the base.
        /// </summary>
        internal void Remove(int iId)
        {
            base.Remove(iId);
        }
        #endregion

        #region Remove()
        internal void Remove(T e)
        {
            base.Remove(e);
        }
        #endregion

        #region Clear()
        internal void Clear()
        {
            base.Clear();
        }
        #endregion
    }
}
