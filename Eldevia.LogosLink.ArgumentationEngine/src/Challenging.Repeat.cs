/*
 * Represents a locution-anchored challenging force; it adds only its element kind and the "CH"
 * prefix and takes all other behaviour from the base class.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Represents a locution-anchored illocutionary force of type Challenging.
    /// </summary>
    public class Challenging : LocutionAnchoredIllocutionaryForce
    {
        #region Internal constructors

        internal Challenging(ArgumentationModel amOwner, int iId, Locution locAnchor, 
            Proposition propContent) : base(amOwner, iId, locAnchor, propContent)
        { }

        #endregion Internal constructors

        #region Public properties

        public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Challenging; 
        public override string TypePrefix => "CH"; 

        #endregion Public properties
    }
}
