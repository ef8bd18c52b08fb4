using System;

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Represents a collection of objects.
	/// </summary>
	public class ObjectCollection : InstanceModelElementCollectionBase<Object>
	{
		/// <summary>
		/// Creates an empty collection; objects are added afterwards, as the collection
		/// initializers in ObjectProxy do.
		/// </summary>
		public ObjectCollection() : base() {}
	}
}
