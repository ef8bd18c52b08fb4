using System.Linq;

namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// A collection of <see cref="Variable"/>.
	/// </summary>
	public class VariableCollection : CollectionBase<Variable>
	{
		/// <summary>
		/// Gets the variable identified by its name.
		/// </summary>
		/// <param name="strName">The name of the variable.</param>
		/// <returns>The variable or <c>null</c> if not found.</returns>
		public Variable this[string strName] { get { return this.FirstOrDefault(va => va.Name == strName); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="VariableCollection"/> class.
		/// </summary>
		public VariableCollection()
		{
		}
	}
}
