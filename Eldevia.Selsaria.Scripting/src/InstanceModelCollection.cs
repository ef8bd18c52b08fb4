using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// A collection of <see cref="InstanceModel"/>.
	/// </summary>
	public class InstanceModelCollection : ModelCollectionBase<InstanceModel>
	{
		/// <summary>
		/// Initializes a new instance of <see cref="InstanceModel"/>.
		/// </summary>
		public InstanceModelCollection()
		{
		}
	}
}
