/*
 * Narrows OrderedElementCollection to question set elements and redeclares its mutators as
 * internal with new, so code outside this assembly cannot change the collection through this type.
 * Hiding with new does not affect calls made through a reference of the base type.
 */
using System.Collections.Generic;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine
{
    public class OrderedQuestionSetElementCollection<T> : OrderedElementCollection<T>
        where T : QuestionSetElement
    {
        /// <summary>
        /// The constructors are internal, so only this assembly creates these collections.
        /// </summary>
        internal OrderedQuestionSetElementCollection()
        {
        }

        internal OrderedQuestionSetElementCollection(int iCapacity)
            : base(iCapacity)
        {
        }

        internal OrderedQuestionSetElementCollection(IEnumerable<T> es)
            : base(es)
        {
        }

        

        internal new void Add(T e)
        {
            base.Add(e);
        }

        internal new void Add(IEnumerable<T> es)
        {
            base.Add(es);
        }

        internal new void Set(T e, int iIndex)
        {
            base.Set(e, iIndex);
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

        internal new void MoveElement(int iIndex, int iNewIndex)
        {
            base.MoveElement(iIndex, iNewIndex);
        }
    }
}
