using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// A collection of <see cref="TypeModel"/>.
	/// </summary>
	public class TypeModelCollection : ModelCollectionBase<TypeModel>
	{
		/// <summary>
		/// Initializes a new instance of <see cref="TypeModel"/>.
		/// </summary>
		public TypeModelCollection()
		{
		}
	}
}
