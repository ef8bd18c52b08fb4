/*
 * Serves as the base for items owned by a Corpus. The constructor takes only a Corpus owner, and
 * Owner returns the base owner cast to Corpus.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine
{
    public abstract class CorpusItem : Item
    {
        #region CorpusItem()
        private protected CorpusItem(Corpus corOwner, int iId) : base(corOwner, iId)
        {
        }
        #endregion

        #region Owner
        public override Corpus Owner { get { return (Corpus)base.Owner; } }
        #endregion
    }


}
