#nullable disable

namespace Eldevia.Selsaria.ModellingEngine
{
	// <summary>
	// A collection of association objects. Access is by case-insensitive name (if translatable) or ID.
	// </summary>
	public class AssociationCollection : TypeModelElementCollectionBase<Association> 
	{

		/// <summary>
		/// Adds nothing; all lookup behaviour comes from the base collection.
		/// </summary>
		public AssociationCollection() {}

	}

}
