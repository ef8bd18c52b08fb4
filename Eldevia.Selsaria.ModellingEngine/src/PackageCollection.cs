/*
 * Typed collection of packages, used by Package to hold its sub-packages and to gather its
 * descendants and ancestors.
 */
namespace Eldevia.Selsaria.ModellingEngine
{
	public class PackageCollection : TypeModelElementCollectionBase<Package>
	{
		public PackageCollection() : base() { }
	}
}
