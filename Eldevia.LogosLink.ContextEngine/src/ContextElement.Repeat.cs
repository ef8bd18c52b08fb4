using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine
{
    ///
    /// <summary>
    /// Represents an element of the decision making 
    /// context. This is used to record themes, issues and positions that
    /// are involved in the decision making process.
    /// </summary>
    ///
    public abstract class ContextElement : IdentifiedElement
    {
        #region construction

        ///
        /// <summary>
        /// Initialises a new instance of the ContextElement class.
        /// </summary>
        ///
        private protected ContextElement(Context cxOwner, 
                                         int iId, string strIdentifier)
            : base(cxOwner, iId, strIdentifier)
        {
        }
        #endregion

        #region public properties

        ///
        /// <summary>
        /// Gets the context element kind.
        /// </summary>
        ///
        public virtual ContextElementKind ElementKind => ContextElementKind.ContextElement;

        ///
        /// <summary>
        /// Gets the context owning this element.
        /// </summary>
        ///
        public override Context Owner => (Context)base.Owner;
        #endregion
    }
}
