using System.Collections.Generic;
using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// A collection of <see cref="Model"/>-derived objects.
	/// </summary>
	public class ModelCollection : ModelCollectionBase<Model>
	{
		/// <summary>
		/// Initializes a new isntance of <see cref="ModelCollection"/>.
		/// </summary>
		/// <param name="items">The elements to add to the collection.</param>
		internal ModelCollection(IEnumerable<Model> items) : base(items)
		{ 
		}
	}
}
