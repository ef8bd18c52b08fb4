/*
 * Base type for the elements an agency model holds: it passes the owning model to the Element base
 * as a Dataset and casts Owner back to AgencyModel, while ElementKind is virtual and defaults to
 * AgencyModelElement.
 */
using Eldevia.LogosLink.Common;


namespace Eldevia.LogosLink.AgencyEngine
{

    public abstract class AgencyModelElement : Element
    {
        
        private protected AgencyModelElement(AgencyModel aymOwner, int iId) : base((Dataset)aymOwner, iId) {}



        public virtual AgencyModelElementKind ElementKind 
        { 
            get => AgencyModelElementKind.AgencyModelElement;
        }



        public override AgencyModel Owner { get => (AgencyModel)base.Owner; }
    }

}
