/*
 * Base class for team elements, exposing the owning Team instead of the general owner.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.TeamEngine
{
    public abstract class TeamElement : IdentifiedElement
    {

        #region Construction

            private protected TeamElement (Team tmOwner, int iId, string strIdentifier)
                : base (tmOwner, iId, strIdentifier)
            {}

        #endregion

        #region Inherited Members

            /// <summary>
            /// The cast throws if the base owner is not a Team.
            /// </summary>
            public override Team Owner => (Team)base.Owner;

        #endregion
    }
}
