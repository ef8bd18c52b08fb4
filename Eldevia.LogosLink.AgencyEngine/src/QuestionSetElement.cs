/*
 * Abstract base for the elements a QuestionSet owns, such as entity lists, question groups and
 * questions. It narrows Owner to QuestionSet and lets subclasses override ElementKind and
 * DependencySortKey, the key QuestionSetCopier sorts groups by.
 */
using Eldevia.LogosLink.Common;


namespace Eldevia.LogosLink.AgencyEngine
{
    public abstract class QuestionSetElement : IdentifiedElement
    {
        #region private or protected constructors

        private protected QuestionSetElement (QuestionSet qsOwner, int iId, string strIdentifier) : base(qsOwner, iId, strIdentifier)
        {

        }

        #endregion // constructors

        internal const string FullIndexFormat = "0000";
		
		internal const string FullIndexSeparator = "/";

		public virtual QuestionSetElementKind ElementKind
		{
			get
			{
				return QuestionSetElementKind.QuestionSetElement;
			}
		}

		public virtual string DependencySortKey { get; }

		public new QuestionSet Owner
		{
			get
			{
				return (QuestionSet) base.Owner;
			}
		}	
	}
}
