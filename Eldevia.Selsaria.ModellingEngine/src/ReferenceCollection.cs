/*
 * Typed collection of references that adds nothing beyond its generic base.
 */
namespace Eldevia.Selsaria.ModellingEngine
{
    public class ReferenceCollection : InstanceModelElementCollectionBase<Reference>
    {
        public ReferenceCollection()
        {
        }
    }
}
