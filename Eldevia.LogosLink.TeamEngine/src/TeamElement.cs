/*
 * Base for elements owned by a Team, giving them a Team-typed Owner; the private protected
 * constructor lets only subclasses in this assembly derive from it.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.TeamEngine;

    public abstract class TeamElement : IdentifiedElement
    {
        // -------- //
        // Creation //
        // -------- //

        // Called only by child classes.
        private protected TeamElement(Team tmOwner, int iId, string strIdentifier) : base(tmOwner, iId, strIdentifier)
        {
        }

        // ----------- //
        // Properties  //
        // ----------- //

        public new Team Owner => (Team)base.Owner;
    }
