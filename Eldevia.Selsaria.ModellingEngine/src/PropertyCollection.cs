/*
 * Typed collection of properties, used by Property to hold the properties that directly redefine
 * it.
 */
namespace Eldevia.Selsaria.ModellingEngine
{
	public class PropertyCollection : TypeModelElementCollectionBase<Property>
	{
		public PropertyCollection() : base() { }
	}
}
