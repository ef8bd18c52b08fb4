using System;


#nullable disable

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// A collection of attribute objects. Access is by case-insensitive name (if translatable) or ID.
	/// </summary>
	public class AttributeCollection : TypeModelElementCollectionBase<Attribute> 
	{

		/// <summary>
		/// Adds nothing; all lookup behaviour comes from the base collection.
		/// </summary>
		public AttributeCollection() {}

	}

}
