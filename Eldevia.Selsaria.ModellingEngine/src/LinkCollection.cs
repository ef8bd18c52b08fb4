/*
 * A typed collection of links that adds nothing to its generic instance-model base.
 */
namespace Eldevia.Selsaria.ModellingEngine
{
    public class LinkCollection : InstanceModelElementCollectionBase<Link>
    {
    }
}
