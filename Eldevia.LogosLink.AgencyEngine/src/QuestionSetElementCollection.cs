/*
 * Typed collection of question set elements whose constructors and mutating methods are internal,
 * so code outside the assembly can read it but cannot build or change it through this type. The
 * methods hide the base ones with new and only forward to them, so a call made through a
 * base-typed reference still reaches the base methods.
 */
using System.Collections.Generic;

using Eldevia.LogosLink.Common;


namespace Eldevia.LogosLink.AgencyEngine
{
    public class QuestionSetElementCollection<T> : IdentifiedElementCollection<T> where T : QuestionSetElement
    {
        #region constructors

        internal QuestionSetElementCollection () : base()
        {
        }

        internal QuestionSetElementCollection (int iCapacity) : base(iCapacity)
        {
        }

        internal QuestionSetElementCollection (IEnumerable<T> es) : base (es)
        {
        }
        #endregion // constructors

        #region methods

        internal new void Add (T e)
        {
            base.Add(e);
        }

        internal new void Add (IEnumerable<T> es)
        {
            base.Add(es);
        }

        internal new void Remove (int iId)
        {
            base.Remove(iId);
        }

        internal new void Remove (T e)
        {
            base.Remove(e);
        }

        internal new void Clear ()
        {
            base.Clear();
        }
        #endregion
    }
}
