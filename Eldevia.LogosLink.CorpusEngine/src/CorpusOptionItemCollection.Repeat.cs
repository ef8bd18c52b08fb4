/*
 * Collects option items for a corpus, fixed to OptionItem rather than generic. It declares no
 * constructor, so the base's parameterless one is used. Its add, remove and clear methods are
 * internal and forward unchanged to ItemCollection.
 */
using System.Collections;
using System.Collections.Generic;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine
{
    public class CorpusOptionItemCollection : ItemCollection<OptionItem>
    {
        #region Add()
        internal void Add(OptionItem opi)
        {
            base.Add(opi);
        }
        #endregion

        #region Add()
        internal void Add(IEnumerable<OptionItem> opis)
        {
            base.Add(opis);
        }
        #endregion

        #region Remove()
        internal void Remove(int iId)
        {
            base.Remove(iId);
        }
        #endregion

        #region Remove()
        internal void Remove(OptionItem opi)
        {
            base.Remove(opi);
        }
        #endregion

        #region Clear()
        /// <summary>
        /// Empties the collection through the base, with no extra work here on the removed items.
        /// </summary>
        internal void Clear()
        {
            base.Clear();
        }
        #endregion
    }
}
