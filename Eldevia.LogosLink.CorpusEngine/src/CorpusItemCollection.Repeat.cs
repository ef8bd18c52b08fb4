/*
 * Collects corpus items of one type. It declares no constructor, so the compiler's parameterless
 * one calls the base's. Each add, remove and clear method is internal and forwards unchanged to
 * ItemCollection.
 */
using System.Collections;
using System.Collections.Generic;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine
{
    public class CorpusItemCollection<T> : ItemCollection<T> where T : CorpusItem
    {
        #region Add()
        internal void Add(T it)
        {
            base.Add(it);
        }
        #endregion

        #region Add()
        internal void Add(IEnumerable<T> its)
        {
            base.Add(its);
        }
        #endregion

        #region Remove()
        /// <summary>
        /// Removes by item id; a missing id is handled however the base handles it.
        /// </summary>
        internal void Remove(int iId)
        {
            base.Remove(iId);
        }
        #endregion

        #region Remove()
        internal void Remove(T it)
        {
            base.Remove(it);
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
